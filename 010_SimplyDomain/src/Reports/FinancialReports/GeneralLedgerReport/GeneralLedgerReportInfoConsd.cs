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
    using Sage.Simply.Domain.DataViews;
    using Sage.Simply.DataViewerFramework.Domain.Printing;
    using Simply.Framework.Domain.Reports;
    using Simply.Domain.Reports.Support;
    using Sage.Simply.DataViewer.Domain.Filtering;
    using Sage.Simply.DataViewerFramework.Domain.DataSource;

    
     public class GeneralLedgerReportInfoConsd : GeneralLedgerReportInfo
    {
        public GeneralLedgerReportInfoConsd(GeneralLedgerOptionsModel option)
            : base(option)
        {
        }

        public override void ShowHideColumns()
        {
            base.ShowHideColumns();
            ReportColumns columns = ReportColumnsColl[0] as ReportColumns;
            // Always shows the company name column in the consolidated report, whatever the base
            // class decided.
            if (columns != null)
                columns.HideColumn((int)GeneralLedgerReportColumns.ColumnID.CompanyName, false);
        }
    }
}
