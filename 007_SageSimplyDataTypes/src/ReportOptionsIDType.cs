/*
 * Numbers report-option ID types from -1 to 20: the RPTOPTTYPE_ members take -1 to 10, and the
 * extra names either reuse those values or add 11 to 20.
 */
namespace Sage.Simply.DataTypes
{
	public enum ReportOptionsIDType
	{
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

		// The names the report models (010) use for these lists, and the lists only they name.
		None = RPTOPTTYPE_OTHER,
		/// <summary>
		/// Ledger, AssetAccount and CashFlow all equal 0, so converting 0 back to a name cannot
		/// tell them apart.
		/// </summary>
		Ledger = RPTOPTTYPE_ACCT,
		AssetAccount = RPTOPTTYPE_ACCT,
		CashFlow = RPTOPTTYPE_ACCT,
		VendorID = RPTOPTTYPE_VEND,
		VENDORID = RPTOPTTYPE_VEND,
		Customer = RPTOPTTYPE_CUST,
		CUSTOMER = RPTOPTTYPE_CUST,
		Employee = RPTOPTTYPE_EMP,
		Inventory = RPTOPTTYPE_INV,
		Department = RPTOPTTYPE_DEPT,
		Companies = RPTOPTTYPE_COMP,
		PRICE_LIST = RPTOPTTYPE_PRICELIST,
		Locations = RPTOPTTYPE_INVLOC,
		/// <summary>
		/// Explicit values resume at 11, after RPTOPTTYPE_COLLAPSE's 10, which keeps these members
		/// distinct from every earlier one.
		/// </summary>
		JobCategory = 11,
		TAXAUTH = 12,
		SelectUnallocModules = 13,
		ReportOptions_1 = 14,
		RecTransCategory = 15,
		ProjectTransListOptions = 16,
		INVENTORYCATEGORYLIST = 17,
		CURRENCY = 18,
		BudgetMaintReportOpts = 19,
		ItemAccountIDList = 20,

	}
}
