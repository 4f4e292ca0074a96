using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.ProjectReports
{
    public class ProjectIncomeSumReportInfo<BUILDER, COLS> : ReportInfoConcreteGeneric<BUILDER, COLS> 
        where BUILDER : ReportBuilder, new()
        where COLS : ReportColumns, new()
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectIncomeSumReportInfo{BUILDER, COLS}"/> class.
        /// </summary>
        /// <param name="option">The option.</param>
        /// <param name="exportNameFile">The export name file.</param>
        /// <param name="exportNameID">The export name ID.</param>
        /// <param name="reportTitleFile">The report title file.</param>
        /// <param name="reportTitleID">The report title ID.</param>
        /// <param name="reportID">The report ID.</param>
        public ProjectIncomeSumReportInfo(ReportOptionsModel option, 
                                        string exportNameFile, string exportNameID,
                                        string reportTitleFile, string reportTitleID,
                                        int reportID)
            : base(option, exportNameFile, exportNameID, reportTitleFile, reportTitleID, reportID)
        {
        }

        /// <summary>
        /// Shows the hide columns.
        /// </summary>
        public override void ShowHideColumns()
        {
            // Assumes the first column set is the summary columns and that OptionsModel is a
            // ProjectIncomeReportOptionsBase; otherwise the casts give null.
            ReportColumns reportCols = ReportColumnsColl[0] as ReportColumns;

            bool bDepManagerActive = (OptionsModel as ProjectIncomeReportOptionsBase).ShowDepartments;
            
            // Columns 0 and 1 show only without departments and column 2 only with them, so
            // exactly one of the two layouts is visible.
            reportCols.HideColumn(0, 
                                  bDepManagerActive);
            reportCols.HideColumn(1, 
                                  bDepManagerActive);
            reportCols.HideColumn(2, 
                                  !bDepManagerActive);

            // Runs last so that column 0 stays hidden when AcctInRpt is off, regardless of the
            // department setting.
            if (!CompOther.Instance.AcctInRpt)
                reportCols.HideColumn(0, true);
        }
    }

    public class ProjectIncomeDetReportInfo<BUILDER, COLS> : ReportInfoConcreteGeneric<BUILDER, COLS> 
        where BUILDER : ReportBuilder, new()
        where COLS : ReportColumns, new()
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectIncomeDetReportInfo{BUILDER, COLS}"/> class.
        /// </summary>
        /// <param name="option">The option.</param>
        /// <param name="exportNameFile">The export name file.</param>
        /// <param name="exportNameID">The export name ID.</param>
        /// <param name="reportTitleFile">The report title file.</param>
        /// <param name="reportTitleID">The report title ID.</param>
        /// <param name="reportID">The report ID.</param>
        public ProjectIncomeDetReportInfo(ReportOptionsModel option,
                                        string exportNameFile, string exportNameID,
                                        string reportTitleFile, string reportTitleID,
                                        int reportID)
            : base(option, exportNameFile, exportNameID, reportTitleFile, reportTitleID, reportID)
        {
        }

        /// <summary>
        /// Creates the report sort filter.
        /// </summary>
        /// <returns></returns>
        public override Simply.Framework.Domain.Reports.ReportSortFilter CreateReportSortFilter()
        {
            ReportSortFilter sortFilter = new ProjectIncomeDetSortFilter();
            
            return sortFilter;
        }
    }

}
