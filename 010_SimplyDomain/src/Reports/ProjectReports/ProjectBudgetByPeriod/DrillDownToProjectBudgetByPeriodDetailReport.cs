/*
 * Copies the project selection from a budget-by-period report onto the detail report it drills
 * into. The target is switched to detail mode and keeps the source's inactive-project setting. It
 * then selects either the single project in ProjectId or, when ProjectId is still -1, every
 * project the source had selected.
 */
using System.Collections.Generic;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.ProjectReports.ProjectBudgetByPeriod
{
    public class DrillDownToProjectBudgetByPeriodDetailReport : DrillDownToDetail
    {
        public int ProjectId
        {
            get
            {
                return m_projectId;
            }
            set
            {
                m_projectId = value;
            }
        }

        public override void InitializeDrillToWithDrillFrom(ReportOptionsModel drillTo, ReportOptionsModel drillFrom)
        {
            ProjectBudgetByPeriodReportOptions projectDrillTo = drillTo as ProjectBudgetByPeriodReportOptions;
            ProjectBudgetByPeriodReportOptions projectDrillFrom = drillFrom as ProjectBudgetByPeriodReportOptions;
            
            // drillTo is cast with as and then used without a null check, so it must be a
            // ProjectBudgetByPeriodReportOptions.
            projectDrillTo.IsSummary = false;

            if (projectDrillFrom != null)
            {
                projectDrillTo.ProjectCategory.IncludeInactive = projectDrillFrom.ProjectCategory.IncludeInactive; ;

                // The list is cleared first so the target ends up with only the copied selection
                // and none of its earlier items.
                projectDrillTo.ProjectCategory.SelectedItemIdList.Clear();
                // -1 is the field's initial value and means no single project was set. Any other
                // value, say 42, becomes the only selected ID.
                if (ProjectId == -1)
                    projectDrillTo.ProjectCategory.SelectedItemIdList.AddRange(projectDrillFrom.ProjectCategory.SelectedItemIdList);
                else
                    projectDrillTo.ProjectCategory.SelectedItemIdList.Add(ProjectId);
            }
        }
        int m_projectId = -1;
    }
}
