/*
 * Sets up the consolidated General Ledger report, adding the company name column to the columns
 * the standard report shows.
 */
namespace Simply.Domain.Reports.FinancialReports.GeneralLedgerReport
{
    using Sage.Simply.Common;
    using Sage.Simply.DataTypes;
    using Sage.Simply.Domain.Entities;
    using Reporting = Simply.Framework.Domain.Reports;
    using Data = Simply.Domain.Data;
    using Sage.Simply.Common.Interfaces;
    using Simply.Domain.Utility;
    using Sage.Simply.DataViewerFramework.Domain.DataViewers;
    using Sage.Simply.DataViewerFramework.Data;
    using Simply.Framework.Domain.Reports;
    using Simply.Domain.Reports.Support;

    
     public class GeneralLedgerReportInfoConsd : GeneralLedgerReportInfo
    {
        public GeneralLedgerReportInfoConsd(GeneralLedgerOptionsModel option)
            : base(option)
        {
        }

        /// <summary>
        /// The base rules run first, and then the company name column is un-hidden in the first
        /// column set. If that set is not a ReportColumns, nothing changes.
        /// </summary>
        public override void ShowHideColumns()
        {
            base.ShowHideColumns();
            ReportColumns columns = ReportColumnsColl[0] as ReportColumns;
            if (columns != null)
                columns.HideColumn((int)GeneralLedgerReportColumns.ColumnID.CompanyName, false);
        }
    }
}
