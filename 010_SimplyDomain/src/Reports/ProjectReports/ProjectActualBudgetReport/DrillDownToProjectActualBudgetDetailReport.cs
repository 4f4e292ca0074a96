/*
 * Prepares the detail version of the project actual-versus-budget report when the user drills down
 * from the summary. The target is forced to detail mode and takes the source's fiscal year, period
 * range, include-inactive flag, report type and grand-total setting. ProjectId decides the
 * selection: at its default of -1 the detail keeps every project selected in the summary;
 * otherwise it covers only that one project.
 */
using System.Collections.Generic;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.ProjectReports.ProjectActualBudgetReport
{
    public class DrillDownToProjectActualBudgetDetailReport : Support.DrillDownToDetail
    {
        public int ProjectId
        {
            get { return m_projectId; }
            set { m_projectId = value; }
        }
        private int m_projectId = -1;
        public override void InitializeDrillToWithDrillFrom(ReportOptionsModel drillTo, ReportOptionsModel drillFrom)
        {
            // Both casts use 'as', but 'to' is used without a null check, so drillTo must be a
            // ProjectActualBudgetReportOptions. A drillFrom of another type only skips the
            // copying.
            ProjectActualBudgetReportOptions to = drillTo as ProjectActualBudgetReportOptions;
            ProjectActualBudgetReportOptions from = drillFrom as ProjectActualBudgetReportOptions;
            to.IsSummary = false;
            if (from != null)
            {
                // copy options from the summary to the specified detail item
                to.PeriodRange.FiscalYear = from.PeriodRange.FiscalYear;
                to.PeriodRange.StartPeriod = from.PeriodRange.StartPeriod;
                to.PeriodRange.EndPeriod = from.PeriodRange.EndPeriod;
                to.ProjectCategory.IncludeInactive = from.ProjectCategory.IncludeInactive;
                // The target's old selection is cleared first, so only the summary's projects or
                // the single ProjectId remain.
                to.ProjectCategory.SelectedItemIdList.Clear();
                if (ProjectId == -1)
                {
                    to.ProjectCategory.SelectedItemIdList.AddRange(from.ProjectCategory.SelectedItemIdList);
                }
                else
                {
                    to.ProjectCategory.SelectedItemIdList.Add(ProjectId);
                }
                to.ReportType = from.ReportType;
                to.IncludeGrandTotal = from.IncludeGrandTotal;
            }
        }
    }
}
