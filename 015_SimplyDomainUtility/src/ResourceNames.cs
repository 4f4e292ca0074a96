namespace Simply.Domain.Utility
{
	/// <summary>
	/// Names of the string resource files the report models read. Each constant is the name the resource lookup takes.
	/// </summary>
	public static class LangFolders
	{
		public const string Category = "Category";
		public const string Expfiles = "Expfiles";
		public const string Status = "Status";
		public const string regl = "regl";
		public const string rpt_options = "rpt_options";
		public const string sbl_filter = "sbl_filter";
	}

	/// <summary>
	/// Keys of report strings in their resource files. Each constant is the name the resource lookup takes.
	/// </summary>
	public static class LangKeys
	{
		public const string CNTINVCATEGORY = "CNTINVCATEGORY";
		public const string REGLREPTITLE = "REGLREPTITLE";
		public const string REGL_FILE = "REGL_FILE";
		public const string RPTCOL_CENGRP_BALANCE = "RPTCOL_CENGRP_BALANCE";
		public const string RPTCOL_CENGRP_CITY = "RPTCOL_CENGRP_CITY";
		public const string RPTCOL_CENGRP_CONTACT = "RPTCOL_CENGRP_CONTACT";
		public const string RPTCOL_CENGRP_COUNTRY = "RPTCOL_CENGRP_COUNTRY";
		public const string RPTCOL_CENGRP_DEPT = "RPTCOL_CENGRP_DEPT";
		public const string RPTCOL_CENGRP_EMAIL = "RPTCOL_CENGRP_EMAIL";
		public const string RPTCOL_CENGRP_FAX = "RPTCOL_CENGRP_FAX";
		public const string RPTCOL_CENGRP_NAME = "RPTCOL_CENGRP_NAME";
		public const string RPTCOL_CENGRP_PHONE = "RPTCOL_CENGRP_PHONE";
		public const string RPTCOL_CENGRP_PHONE2 = "RPTCOL_CENGRP_PHONE2";
		public const string RPTCOL_CENGRP_POST = "RPTCOL_CENGRP_POST";
		public const string RPTCOL_CENGRP_PROV = "RPTCOL_CENGRP_PROV";
		public const string RPTCOL_CENGRP_STREET = "RPTCOL_CENGRP_STREET";
		public const string RPTCOL_CENGRP_STREET2 = "RPTCOL_CENGRP_STREET2";
		public const string RPTCOL_CENGRP_WEB = "RPTCOL_CENGRP_WEB";
		public const string RPTOPTN_GRPCENLIST_DEPT = "RPTOPTN_GRPCENLIST_DEPT";
		public const string RPTOPTN_GRPCENLIST_SALESPERSON = "RPTOPTN_GRPCENLIST_SALESPERSON";
		public const string RPTOPTN_GRPINVLIST_INVLOC = "RPTOPTN_GRPINVLIST_INVLOC";
		public const string RPTOPTN_GRPINVLIST_TYPE = "RPTOPTN_GRPINVLIST_TYPE";
		public const string RPTOPTN_GRPMENLIST_CITY = "RPTOPTN_GRPMENLIST_CITY";
		public const string RPTOPTN_GRPVENLIST_CITY = "RPTOPTN_GRPVENLIST_CITY";
		public const string RPTOPTN_GRPVENLIST_COUNTRY = "RPTOPTN_GRPVENLIST_COUNTRY";
		public const string SBL_RPTFLTR_GRPCEN_DEPT = "SBL_RPTFLTR_GRPCEN_DEPT";
		public const string SBL_RPTFLTR_GRPCEN_DEPT_FR = "SBL_RPTFLTR_GRPCEN_DEPT_FR";
		public const string SBL_RPTFLTR_GRPCEN_SALESPERSON = "SBL_RPTFLTR_GRPCEN_SALESPERSON";
		public const string SBL_RPTFLTR_GRPINV_CATEGORY = "SBL_RPTFLTR_GRPINV_CATEGORY";
		public const string SBL_RPTFLTR_GRPINV_INVLOC = "SBL_RPTFLTR_GRPINV_INVLOC";
		public const string SBL_RPTFLTR_GRPINV_TYPE = "SBL_RPTFLTR_GRPINV_TYPE";
		public const string SBL_RPTFLTR_GRPMEN_CITY = "SBL_RPTFLTR_GRPMEN_CITY";
		public const string SBL_RPTFLTR_GRPMEN_PROVSTAT = "SBL_RPTFLTR_GRPMEN_PROVSTAT";
		public const string SBL_RPTFLTR_GRPVEN_CITY = "SBL_RPTFLTR_GRPVEN_CITY";
		public const string SBL_RPTFLTR_GRPVEN_COUNTRY = "SBL_RPTFLTR_GRPVEN_COUNTRY";
		public const string SBL_RPTFLTR_GRPVEN_PROVSTAT = "SBL_RPTFLTR_GRPVEN_PROVSTAT";
		public const string SBL_RPTSRTFLTR_USRDEF_FIELD = "SBL_RPTSRTFLTR_USRDEF_FIELD";
		public const string STAT_DD_DETAIL = "STAT_DD_DETAIL";
	}

	/// <summary>
	/// Names of the string resource files the banking and deposit reports read. Each constant is the name the resource lookup takes.
	/// </summary>
	public static class eStrFileHandles
	{
		public const string Brec = "Brec";
		public const string Expfiles = "Expfiles";
		public const string Misc = "Misc";
		public const string NET_rpt_options = "NET_rpt_options";
		public const string brec = "brec";
		public const string depositslip = "depositslip";
		public const string rpt_options = "rpt_options";
	}

	/// <summary>
	/// Keys of report column and label strings in their resource files. Each constant is the name the resource lookup takes.
	/// </summary>
	public static class eStrKeyId
	{
		public const string BRRESOLVED_FILE = "BRRESOLVED_FILE";
		public const string BRRESOLVTRANSRPT = "BRRESOLVTRANSRPT";
		public const string BR_DEPOSITS = "BR_DEPOSITS";
		public const string BR_RPTJOURNUM = "BR_RPTJOURNUM";
		public const string BR_RPTTRANSNUM = "BR_RPTTRANSNUM";
		public const string BR_WITHDRAWALS = "BR_WITHDRAWALS";
		public const string DSDETRPTEXGAMT = "DSDETRPTEXGAMT";
		public const string DS_SRTBY_CHQNO = "DS_SRTBY_CHQNO";
		public const string DS_SRTBY_CURR = "DS_SRTBY_CURR";
		public const string DS_SRTBY_DATE = "DS_SRTBY_DATE";
		public const string DS_SRTBY_DESC = "DS_SRTBY_DESC";
		public const string DS_SRTBY_FORGNAMT = "DS_SRTBY_FORGNAMT";
		public const string DS_SRTBY_HOMEAMT = "DS_SRTBY_HOMEAMT";
		public const string MISCDU = "MISCDU";
		public const string MISCTO = "MISCTO";
		public const string RPTCOL_ACCTRECDETAIL_CMT = "RPTCOL_ACCTRECDETAIL_CMT";
		public const string RPTCOL_ACCTRECDETAIL_DATE = "RPTCOL_ACCTRECDETAIL_DATE";
		public const string RPTCOL_ACCTRECDETAIL_SRC = "RPTCOL_ACCTRECDETAIL_SRC";
		public const string RPTCOL_ACCTRECOUTSTAND_JE = "RPTCOL_ACCTRECOUTSTAND_JE";
		public const string RPTCOL_ACCTRECTRANS_HEAD_SRC = "RPTCOL_ACCTRECTRANS_HEAD_SRC";
		public const string RPTCOL_ACCTRECTRANS_TRANSNUM = "RPTCOL_ACCTRECTRANS_TRANSNUM";
		public const string RPTCOL_DS_CASHAMT = "RPTCOL_DS_CASHAMT";
		public const string RPTCOL_DS_CHQAMT = "RPTCOL_DS_CHQAMT";
		public const string RPTCOL_DS_COMMENT = "RPTCOL_DS_COMMENT";
		public const string RPTCOL_DS_DATE = "RPTCOL_DS_DATE";
		public const string RPTCOL_DS_DSNUM = "RPTCOL_DS_DSNUM";
		public const string RPTCOL_DS_TOTALAMT = "RPTCOL_DS_TOTALAMT";
		public const string RPTCOL_JE_FORAMT = "RPTCOL_JE_FORAMT";
	}

	/// <summary>
	/// Names of the bank reconciliation string resource files. Each constant is the name the resource lookup takes.
	/// </summary>
	public static class LangModule
	{
		public const string BREC = "Brec";
		public const string NET_BREC = "NET_Brec";
	}

	/// <summary>
	/// Resource file names (FILE_) and string keys (ID_) of the time and billing reports. Each constant is the name the resource lookup takes.
	/// </summary>
	public static class LangSimplyNW
	{
		public const string FILE_MISC = "Misc";
		public const string FILE_TIMERPTS = "TimeRep";
		public const string ID_TBNONPAYROLL = "TBNONPAYROLL";
		public const string ID_TBR_DATE = "TBR_DATE";
		public const string ID_TBR_GRANDTOT = "TBR_GRANDTOT";
		public const string ID_TBR_SUBTOT = "TBR_SUBTOT";
		public const string ID_TBR_TIMESHTDET = "TBR_TIMESHTDET";
		public const string ID_TBR_TOTAL = "TBR_TOTAL";
		public const string ID_TRR_TIMESLIP = "TRR_TIMESLIP";
		public const string ID_TSHDR_DATERANGE = "TSHDR_DATERANGE";
	}
}
