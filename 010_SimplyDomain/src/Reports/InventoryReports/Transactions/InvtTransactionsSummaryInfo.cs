/*
 * Provides the report definition for the inventory transactions summary report. It supplies the
 * localized title, export file name and report ID, and it creates InvtTransactionSummaryColumns
 * and InvtTransSummaryBuilder. ShowHideColumns hides columns by numeric ID according to the
 * transaction options.
 */
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.InventoryReports.Transactions
{
	/// <summary>
	/// Report Info class for Inventory Transactions Summary Report
	/// </summary>
	public class InvtTransactionsSummaryInfo : InventoryReportInfoBase
    {
        public InvtTransactionsSummaryInfo(ReportOptionsModel option)
            : base(option)
        {
        }

        /// <summary>
        /// Export file name
        /// </summary>
        public override string ExportFileName
        {
			get { return SimplyLanguage.Instance.GetString("Expfiles", "INVACTSUM_FILE"); }
		}

		/// <summary>
		/// Report Title
		/// </summary>
		public override string ReportTitle
		{
			get { return SimplyLanguage.Instance.GetString("Invact", "INVACTSUMREP"); }
		}

        public override int CreateReportID()
        {
            return (int)ReportIdKey.rtInventoryTransactionSummaryReport;
        }

		/// <summary>
		/// Create ReportColumns COllection
		/// </summary>
		/// <returns></returns>
		public override IBasicList CreateReportColumnsColl()
		{
			IBasicList columnDefinitionList = new BasicList<ReportColumns>();

			columnDefinitionList.Add(new InvtTransactionSummaryColumns());
			return columnDefinitionList;
		}

		/// <summary>
		/// Create ReportBuilder
		/// </summary>
		/// <returns></returns>
		public override ReportBuilder CreateReportBuilder()
		{
			return new InvtTransSummaryBuilder();
		}

		/// <summary>
		/// Show/Hide Column 
		/// </summary>
		public override void ShowHideColumns()
		{
			base.ShowHideColumns();
			var columns = ReportColumnsColl[0] as ReportColumns;
            // If the first entry is not ReportColumns, only the base rules apply.
            if (columns != null)
			{
				// These numeric IDs belong to the summary column set, not the detail constants; in
				// the detail set, 5 would be quantity in. Columns 5 and 8 are hidden when balances
				// are excluded, and the summary viewer treats column 5 as quantity on hand. Column
				// 9 follows the detail report's location rule: it is hidden unless location info
				// is shown without grouping.
				columns.HideColumn(5, !((InvtTransactionsOptionsModel)OptionsModel).IncludeBalance);
				columns.HideColumn(8, !((InvtTransactionsOptionsModel)OptionsModel).IncludeBalance);
                columns.HideColumn(9,
                                   !((InvtTransactionsOptionsModel) OptionsModel).InvtSelectWithLocUnit.ShowLocationInfo ||
				                   ((InvtTransactionsOptionsModel)OptionsModel).InvtSelectWithLocUnit.GroupByLocation);
			}
		}

	}
}
