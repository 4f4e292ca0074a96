/*
 * Supplies the module selection list for the report options. Each of the six items pairs the
 * resource label that ModuleName also uses with the matching module constant. The IDs the user
 * selects are therefore the codes that the builder's InModuleList compares with each row's Module.
 * MODULE_INVALID is not offered, and Initialize selects every item, which the options'
 * InitAsDefaultTemplate relies on.
 */
using Sage.Simply.Common;
using Simply.Domain.Utility;
using Sage.Simply.DataTypes;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.ProjectReports.UnallocatedProjectAmountsReport;

namespace Simply.Domain.Reports.Support
{
	public class UnallocModuleCategory: SelectCategory
	{
		/// <summary>
		/// The report options pass 0 as the inactive checkbox ID.
		/// </summary>
		public UnallocModuleCategory(ReportOptionsModel opts, int includeInactiveChkID) : base(opts, includeInactiveChkID)
		{
		}

		public override string SelectString
		{
			get {return SimplyLanguage.Instance.GetString("Net_UnallocatedProjectAmounts", "UNALLOCATEDPROJECT_RPT_MODULEBOXLABEL");}
		}

		public override ReportOptionsIDType ReportOptionsIDType
		{	
			get {return ReportOptionsIDType.SelectUnallocModules;}
		}

		/// <summary>
		/// Builds a new collection on each call; the order here is the order shown.
		/// </summary>
		public override ListItemCollection CreateList()
		{	
			ListItemCollection itemList = new ListItemCollection();

			itemList.AddOneDataLine(SimplyLanguage.Instance.GetString("Misc", "MISC_PRJUNALLO_GEN"), UnallocatedProjectAmountsReportData.MODULE_GENERAL);
			itemList.AddOneDataLine(SimplyLanguage.Instance.GetString("Misc", "MISC_PRJUNALLO_PUR"), UnallocatedProjectAmountsReportData.MODULE_PURCHASE);
			itemList.AddOneDataLine(SimplyLanguage.Instance.GetString("Misc", "MISC_PRJUNALLO_PAY"), UnallocatedProjectAmountsReportData.MODULE_PAYMENT);
			itemList.AddOneDataLine(SimplyLanguage.Instance.GetString("Misc", "MISC_PRJUNALLO_SAL"), UnallocatedProjectAmountsReportData.MODULE_SALES);
			itemList.AddOneDataLine(SimplyLanguage.Instance.GetString("Misc", "MISC_PRJUNALLO_ROL"), UnallocatedProjectAmountsReportData.MODULE_PAYROLL);
			itemList.AddOneDataLine(SimplyLanguage.Instance.GetString("Misc", "MISC_PRJUNALLO_ADJ"), UnallocatedProjectAmountsReportData.MODULE_INVADJUST);

			return itemList;
		}

		//Select All(checkboxes initially all checked on)
		public override void Initialize()
		{
			SelectAll();
		}


	}	//*************** End of UnallocModuleCategory ***************
}
