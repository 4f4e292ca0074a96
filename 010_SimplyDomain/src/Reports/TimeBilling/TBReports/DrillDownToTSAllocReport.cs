using System;
using Simply.Domain.Reports.Support;
using Simply.Domain.Reports.TimeBilling.TimeSlipAlloc;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Common;
using Simply.Domain.Reports.TimeBilling;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.TimeBilling.TBReports
{
    /// <summary>
    /// This type displays the Grouping on the Drill-Down Page based on the Group that 
    /// the user selected on the Time Billing reports.
    /// </summary>
    [Serializable]
    public class DrillDownToTSAllocReport : DrillDownToDetail
    {
        /// <summary>
        /// -1 means no group chosen; InitializeDrillToWithDrillFrom tests this exact value to
        /// choose between a single second-group ID and selecting all.
        /// </summary>
        private int m_group1 = -1;
        private int m_group2 = -1;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="group1"></param>
        public DrillDownToTSAllocReport(int group1)
        {
            // Only the first group is set, so the drill target keeps every second-group item,
            // later narrowed to what the source report had selected.
            m_group1 = group1;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="group1"></param>
        /// <param name="group2"></param>
        public DrillDownToTSAllocReport(int group1, int group2)
        {
            m_group1 = group1;
            m_group2 = group2;
        }

        /// <summary> This moves the selection from the original Report to the new Report</summary>
        public override void InitializeDrillToWithDrillFrom(ReportOptionsModel drillTo, ReportOptionsModel drillFrom)
        {
            // The drill target must be a TimeSlipAllocOptions; the result of the cast is used
            // without a null check.
            TimeSlipAllocOptions drillToOpts = drillTo as TimeSlipAllocOptions;

            // Drilling always opens the detail version, even from a summary report.
            drillToOpts.IsSummary = false;

            // Inactive employees and projects are included so that the chosen group ID still
            // matches after the drill, whatever the source report's setting.
            drillToOpts.ProjCategory.IncludeInactive = true;
            drillToOpts.EmpCategory.IncludeInactive = true;

            // The clicked first-group row becomes the only first-group selection.
            drillToOpts.FirstCategory().ClearAndAddSelectedID(m_group1);
            if (m_group2 != -1)
            {
                drillToOpts.SecondCategory().ClearAndAddSelectedID(m_group2);
            }
            else
            {//Select all
                drillToOpts.SecondCategory().SelectAll();
            }

            // The source may be another report type; in that case the date range, selections and
            // exchange rates are not copied over.
            TimeSlipAllocOptions drillFromOpts = drillFrom as TimeSlipAllocOptions;
            if (drillFromOpts != null)
            {
                drillToOpts.DateRange.StartDate = drillFromOpts.DateRange.StartDate;
                drillToOpts.DateRange.EndDate = drillFromOpts.DateRange.EndDate;

                // With no second group chosen, the select-all from above is narrowed to the source
                // report's second-group selection.
                if (m_group2 == -1)
                {
                    drillToOpts.SecondCategory().CopyOverSelectedIDs(drillFromOpts.SecondCategory().SelectedItemIdList);
                }

                if (CompOther.Instance.UseMultiCurr)
                {
                    drillToOpts.CopyExchRates(drillFromOpts);
                }
            }
        }
    }
}
