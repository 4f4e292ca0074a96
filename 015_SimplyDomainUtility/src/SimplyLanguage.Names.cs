namespace Simply.Domain.Utility
{
	/// <summary>
	/// Names of the string resource files (..._STRING_SET and the file names) and keys the report
	/// models read through SimplyLanguage. Each constant is the name the resource lookup takes.
	/// </summary>
	public abstract partial class SimplyLanguage
	{
		public const string ALERT_STRING_SET = "Alert";
		public const string CDMENREP_STRING_SET = "Cdmenrep";
		public const string EXPFILES_STRING_SET = "Expfiles";
		public const string OPTNS_STRING_SET = "Optns";
		public const string STATUS_STRING_SET = "Status";

		public const string CATEGORY = "Category";
		public const string CDMENREP = "Cdmenrep";
		public const string LEDGER = "Ledger";
		public const string MISC = "Misc";
		public const string NET_CDMENREP = "NET_Cdmenrep";
		public const string RPT_OPTIONS = "rpt_options";

		public const string ALRTNOJOB = "ALRTNOJOB";
		public const string CDJOBCATREP = "CDJOBCATREP";
		public const string CDJOBDET = "CDJOBDET";
		public const string CDJOBSUM = "CDJOBSUM";
		public const string CDMBIRTHDATE = "CDMBIRTHDATE";
		public const string CDMPERYEAR = "CDMPERYEAR";
		public const string CDMSIN = "CDMSIN";
		public const string INCLUDEINACTIVE_JOBCATEGORY = "INCLUDEINACTIVE_JOBCATEGORY";
		public const string JOBDET_FILE = "JOBDET_FILE";
		public const string JOBLYSUM_FILE = "JOBLYSUM_FILE";
		public const string JOBSUM_FILE = "JOBSUM_FILE";
		public const string SELECT_JOBCATEGORY = "SELECT_JOBCATEGORY";
		public const string STAT_DD_DETAIL = "STAT_DD_DETAIL";
	}

	/// <summary>
	/// Names of string resource files, by section. Each constant is the name the resource lookup takes.
	/// </summary>
	public static class LanguageSections
	{
		public const string Status = "Status";
	}

	/// <summary>
	/// Keys of the Status resource file. Each constant is the name the resource lookup takes.
	/// </summary>
	public static class STAT
	{
		public const string STAT_DD_DETAIL = "STAT_DD_DETAIL";
	}
}
