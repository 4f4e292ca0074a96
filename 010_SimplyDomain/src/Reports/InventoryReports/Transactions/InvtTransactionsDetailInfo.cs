/*
 * Provides the report definition for the inventory transactions detail report. It supplies the
 * localized title and export file name and the report ID, and it creates the column set, sort
 * filter and builder. ShowHideColumns then hides columns according to the transaction options.
 */
using Sage.Simply.Common.Interfaces;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.InventoryReports.Transactions
{
	/// <summary>
	/// Report Info class for Inventory Transactions Detail Report
	/// </summary>
	public class InvtTransactionsDetailInfo : InventoryReportInfoBase
    {
		public InvtTransactionsDetailInfo(ReportOptionsModel option)
            :base(option)
		{ 
		
		}

        /// <summary>
        /// Export file name
        /// </summary>
        public override string ExportFileName
        {
			get { return SimplyLanguage.Instance.GetString("Expfiles", "INVACT_FILE"); }
		}

		/// <summary>
		/// Report Title
		/// </summary>
		public override string ReportTitle
		{
			get { return SimplyLanguage.Instance.GetString("Invact", "INVACTDETREP"); }
		}

        public override int CreateReportID()
        {
            return (int)ReportIdKey.rtInvtTransDetailReport;
		}

		/// <summary>
		/// Create ReportColumns collection
		/// </summary>
		/// <returns></returns>
		public override IBasicList CreateReportColumnsColl()
		{
			IBasicList columnDefinitionList = new BasicList<ReportColumns>();

			columnDefinitionList.Add(new InvtTransactionDetailColumns());
			return columnDefinitionList;
		}

        /// <summary>
        /// Create Report SortFilter Instance
        /// </summary>
        /// <returns></returns>
        public override ReportSortFilter CreateReportSortFilter()
        {
            // This sort filter registers the date, source, journal number and quantity fields.
            ReportSortFilter sortFilter = new InvtTransDetSortFilter();


            return sortFilter;
        }

		/// <summary>
		/// Create ReportBuilder
		/// </summary>
		/// <returns></returns>
		public override ReportBuilder CreateReportBuilder()
		{
			return new InvtTransDetailBuilder();
		}

		/// <summary>
		/// Show/Hide Column 
		/// </summary>
		public override void ShowHideColumns()
		{
			// The base rules run first and these hides are applied on top. Quantity on hand and
			// balance are hidden when balances are excluded. The location column is hidden unless
			// location info is shown without grouping by location. For example, with
			// ShowLocationInfo and GroupByLocation both true, the location column is hidden.
			base.ShowHideColumns();
			// Only the first entry is adjusted, which is the single InvtTransactionDetailColumns
			// added by CreateReportColumnsColl. If that entry is not ReportColumns, nothing beyond
			// the base rules is hidden.
			var columns = ReportColumnsColl[0] as ReportColumns;
            if (columns == null)
			{
				return;
			}
			columns.HideColumn(InvtTransactionDetailColumns.RPTCOL_INVTRANDET_QTYONHAND, !((InvtTransactionsOptionsModel)OptionsModel).IncludeBalance);
			columns.HideColumn(InvtTransactionDetailColumns.RPTCOL_INVTRANDET_BALANCE, !((InvtTransactionsOptionsModel)OptionsModel).IncludeBalance);
            columns.HideColumn(InvtTransactionDetailColumns.RPTCOL_INVTRANDET_INVLOC, !((InvtTransactionsOptionsModel)OptionsModel).InvtSelectWithLocUnit.ShowLocationInfo
			                   || ((InvtTransactionsOptionsModel)OptionsModel).InvtSelectWithLocUnit.GroupByLocation);
		}
    }
}
