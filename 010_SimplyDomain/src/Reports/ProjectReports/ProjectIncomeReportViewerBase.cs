using System;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Framework.Domain.Reports.DataViewers;

namespace Simply.Domain.Reports.ProjectReports
{
    /// <summary>
    /// Base project income viewer
    /// </summary>
    public abstract class ProjectIncomeReportViewerBase : SimplyTabularReportViewer
    {
        /// <summary>
        /// Project row indices
        /// </summary>
        private List<int> m_projectLastRows = null;
    
        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectIncomeReportViewerBase"/> class.
        /// </summary>
        /// <param name="rawData">The raw data.</param>
        /// <param name="descriptor">The descriptor.</param>
        public ProjectIncomeReportViewerBase(RawData rawData, DataViewerDescriptor descriptor) 
                : base(rawData, descriptor)
        {
            m_projectLastRows = new List<int>();
        }

        /// <summary>
        /// Does the data pre-processing for all the information in this report. This generates all the
        /// information needed to write out the report, count pages, body blocks, stub lines, etc.
        /// The information calculated here will be available to method GetPageDisplayInfo.
        /// </summary>
        public override void CreateStructure()
        {
            // Reset on every structure pass so break rows from an earlier pass do not carry over.
            m_projectLastRows = new List<int>();
            base.CreateStructure();
        }


        protected override void AddColumnSort(List<DataSort> sort)
        {
            // The first original sort key goes ahead of any column sort, so rows stay grouped by
            // it before the user's column order applies.
            sort.Add(OrigSort[0]);
            base.AddColumnSort(sort);
        }
        /// <summary>
        /// Calculates the horizontal page breaks.
        /// </summary>
        protected override void CalculateHorizontalPageBreaks(List<int> pageBreaksOn)
        {
            // The passed list is ignored; pages break only at the rows recorded before each new
            // project group.
            base.CalculateHorizontalPageBreaks(m_projectLastRows);
        }

        protected override void AddGroupHeaderRowInfo(int idx, int groupIdx)
        {
            // Records the row count before each top-level group header except the first, so a page
            // break falls just before every project after the first.
            if ((idx > 0) && (groupIdx == 0))
            {
                m_projectLastRows.Add(GeneratedRowInfos.Count);
            }
            base.AddGroupHeaderRowInfo(idx, groupIdx);
        }
    }
}
