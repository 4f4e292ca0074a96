namespace Sage.Simply.DataTypes
{
	public enum ReportOptionsIDType
	{
		/// <summary>
		/// RPTOPTTYPE_OTHER is -1 so it stays outside the 0 to 10 range.
		/// </summary>
		RPTOPTTYPE_OTHER = -1,
		RPTOPTTYPE_ACCT = 0,
		RPTOPTTYPE_VEND = 1, 
		RPTOPTTYPE_CUST = 2, 
		RPTOPTTYPE_EMP = 3, 
		RPTOPTTYPE_INV = 4, 
		RPTOPTTYPE_PROJ = 5, 
		RPTOPTTYPE_DEPT = 6,
		RPTOPTTYPE_COMP = 7,
		RPTOPTTYPE_PRICELIST = 8,
		RPTOPTTYPE_INVLOC = 9,
		RPTOPTTYPE_COLLAPSE = 10,

	}
}
