/*
 * Carries a project ID and an employee ID from a clicked summary row into the options of the
 * report being opened. It switches those options to detail mode and narrows both category
 * selections to that one pair. When the source options are of this same report type, their date
 * range is copied across. An employee ID of zero keeps the source's employee selection instead.
 */
using System;
using System.Collections.Generic;
using Simply.Domain.Utility;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities.Reports;

namespace Simply.Domain.Reports.ProjectReports.ProjectHoursByEmployeeReport
{
    /// <summary>
    /// Drill to the proj hours by employee detail report
    /// </summary>
    [Serializable()]
    public class DrillDownToProjHoursByEmpDetail : DrillDownToDetail
    {
        private int m_projId;
        private int m_empId;

        public DrillDownToProjHoursByEmpDetail(int projId, int empId)
        {
            m_projId = projId;
            m_empId = empId;
        }

        public override void InitializeDrillToWithDrillFrom(ReportOptionsModel drillTo, ReportOptionsModel drillFrom)
        {
            // drillTo must be a ProjHoursByEmpReportOptions; any other type makes this cast yield
            // null and the assignments below throw.
            ProjHoursByEmpReportOptions repOptions = drillTo as ProjHoursByEmpReportOptions;

            repOptions.IsSummary = false;
            repOptions.ProjectCategory.SelectedItemIdList.Clear();
            repOptions.ProjectCategory.SelectedItemIdList.Add(m_projId);
            repOptions.EmployeeCategory.SelectedItemIdList.Clear();
            repOptions.EmployeeCategory.SelectedItemIdList.Add(m_empId);

            // Only a source of this report type provides a date range and employee selection to
            // copy; otherwise the target keeps its own dates.
            if (drillFrom is ProjHoursByEmpReportOptions)
            {
                ProjHoursByEmpReportOptions drillFromOptions = drillFrom as ProjHoursByEmpReportOptions;
                repOptions.DateRange.StartDate = drillFromOptions.DateRange.StartDate;
                repOptions.DateRange.EndDate = drillFromOptions.DateRange.EndDate;

                // The summary builder passes zero when a project group header is clicked, so the
                // single zero entry added above is replaced by every employee the summary had
                // selected.
                if (m_empId == 0)
                {
                    repOptions.EmployeeCategory.SelectedItemIdList.Clear();
                    repOptions.EmployeeCategory.SelectedItemIdList.AddRange(drillFromOptions.EmployeeCategory.SelectedItemIdList);
                }
            }
        }
    }
}
