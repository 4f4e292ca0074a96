using System;
using System.Collections.Generic;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.DataViewers;
using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.ProjectReports.ProjectHoursByEmployeeReport
{
    /// <summary>
    /// Primarily used to add some number spacing after every project
    /// </summary>
    public class ProjHoursByEmpReportViewer : SimplyTabularReportViewer
    {
        private List<int> m_projectLastRows;
        
        public ProjHoursByEmpReportViewer(RawData rawData, DataViewerDescriptor descriptor)
                    : base(rawData, descriptor)
        {
            // The page break & number spacing calculations are done in SimplyTabularReportViewer.CalculateHorizontalPageBreaks
            // Sometimes the row gets split up between pages so calculating the number spacing is proving difficult
            // Added this viewer to use the funcationality in SimplyTabularReportViewer but add the number spacing after every projecct in 
            // case the project row is on second page.
            m_projectLastRows = new List<int>();
        }

        /// <summary>
        /// The incoming list is replaced by the rows collected in AddGroupHeaderRowInfo, so page
        /// breaks and number spacing fall after each project rather than where the caller chose.
        /// </summary>
        protected override void CalculateHorizontalPageBreaks(List<int> pageBreaksOn)
        {
            pageBreaksOn = m_projectLastRows;
            base.CalculateHorizontalPageBreaks(pageBreaksOn);
        }

        protected override void AddGroupHeaderRowInfo(int idx, int groupIdx)
        {
            // Only outer (project) group headers after the first row count; the current generated
            // row count is where the previous project ends.
            if (idx > 0 && groupIdx == 0)
            {
                // group header, add the last row of previous group
                m_projectLastRows.Add(this.GeneratedRowInfos.Count);
            }
            base.AddGroupHeaderRowInfo(idx, groupIdx);
        }
    }
}
