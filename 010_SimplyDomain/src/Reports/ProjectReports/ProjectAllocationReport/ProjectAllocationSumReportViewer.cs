/*
 * Viewer for the project allocation summary report; beyond its base viewer it only stores the
 * footer text that the builder chose.
 */
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Simply.Domain.Reports.ProjectReports.ProjectAllocationReport
{
    public class ProjectAllocationSumReportViewer : ProjectIncomeReportViewerBase
    {
        string m_footerString;

        public ProjectAllocationSumReportViewer(RawData rawData, DataViewerDescriptor descriptor, string footerString)
            : base(rawData, descriptor)
        {
            m_footerString = footerString;
        }
    }
}
