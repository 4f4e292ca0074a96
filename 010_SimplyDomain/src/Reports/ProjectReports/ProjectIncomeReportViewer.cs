/*
 * Viewer for project income reports. It keeps a running Cumulative amount on detail lines and
 * suppresses group rows and summaries around balance forward and balance adjustment lines.
 * CreateDetailRowInfo holds state across calls (the running total, the last project and the last
 * revenue/expense group), so rows must be created in raw data order.
 */
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

using Simply.Domain.Data;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.ProjectReports
{
    public class ProjectIncomeReportViewer : ProjectIncomeReportViewerBase
    {
        private ProjectIncomeReportOptionsBase m_options;
        /// <summary>
        /// Running total for the current project and RevExpGroup. m_revOrExp starts at -1 so that
        /// no real group matches before the first row.
        /// </summary>
        private double m_cumulative;
        private int m_revOrExp;
        private int m_projID;

        public ProjectIncomeReportViewer(RawData rawData, DataViewerDescriptor descriptor, ProjectIncomeReportOptionsBase options)
            : base(rawData, descriptor)
        {
            m_options = options;
            m_revOrExp = -1;
            this.CreateEmptyCells = true;
        }

        protected override TableRowInfo CreateDetailRowInfo(int rawDataIdx)
        {
            TableRowInfo rowInfo = base.CreateDetailRowInfo(rawDataIdx);

            ProjectIncomeDetRptLine rptLine = this.RawData.GetData(rawDataIdx) as ProjectIncomeDetRptLine;
            if (rptLine != null)
            {
                // The running total restarts at the first row or when the project or group
                // changes. For example, amounts 10 and 5 in one group give 10 and 15, then a new
                // group starting with 7 gives 7.
                if (rawDataIdx == 0 || m_projID != rptLine.ProjectID || m_revOrExp != rptLine.RevExpGroup)
                {
                    m_cumulative = rptLine.Amount;
                    m_revOrExp = rptLine.RevExpGroup;
                    m_projID = rptLine.ProjectID;
                }
                else
                {
                    m_cumulative += rptLine.Amount;
                }

                rptLine.Cumulative = m_cumulative;

                string balAdj = SimplyLanguage.Instance.GetString("Misc", "MISCFBALADJ");
                string balFwd = SimplyLanguage.Instance.GetString("Projrep", "PRJRBALFORWARD");

                // For a balance forward or balance adjustment line, the last generated row is
                // removed if it is a GroupTableRowInfo.
                if (rptLine.Description == balFwd ||
                    rptLine.Description == balAdj)
                {
                    GroupTableRowInfo summaryRow = this.GeneratedRowInfos[this.GeneratedRowInfos.Count - 1] as GroupTableRowInfo;
                    if (summaryRow != null)
                    {
                        this.GeneratedRowInfos.Remove(summaryRow);
                    }
                }
            }

            return rowInfo;
        }

        protected override void AddSummaryRowInfo(int groupIdx, int startDataId, int count, int groupStartRowID, int subItems)
        {
            // A group 1 summary is skipped when its first line is a summary line whose DeptName is
            // the balance forward or adjustment label.
            if (groupIdx == 1)
            {
                ProjectIncomeSumRptLine rptLine = this.RawData.GetData(startDataId) as ProjectIncomeSumRptLine;
                if (rptLine != null)
                {
                    string balAdj = SimplyLanguage.Instance.GetString("Misc", "MISCFBALADJ");
                    string balFwd = SimplyLanguage.Instance.GetString("Projrep", "PRJRBALFORWARD");

                    if (rptLine.DeptName == balFwd ||
                        rptLine.DeptName == balAdj)
                    {
                        return;
                    }
                }
            }

            // Group 2 and 3 summaries are skipped when the first detail line's Description is one
            // of those labels. All other summaries go to the base viewer.
            if (groupIdx == 2 || groupIdx == 3)
            {
                ProjectIncomeDetRptLine rptLine = this.RawData.GetData(startDataId) as ProjectIncomeDetRptLine;
                if (rptLine != null)
                {
                    string balAdj = SimplyLanguage.Instance.GetString("Misc", "MISCFBALADJ");
                    string balFwd = SimplyLanguage.Instance.GetString("Projrep", "PRJRBALFORWARD");

                    if (rptLine.Description == balFwd ||
                        rptLine.Description == balAdj)
                    {
                        return;
                    }
                }
            }

            base.AddSummaryRowInfo(groupIdx, startDataId, count, groupStartRowID, subItems);
        }
    }
}
