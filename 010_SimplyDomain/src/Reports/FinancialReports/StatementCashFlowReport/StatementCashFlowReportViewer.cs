using System.Collections.Generic;

using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Simply.Domain.Reports.FinancialReports.StatementCashFlowReport
{
    /// <summary>
    /// The total under each section of the statement (operating, investing, financing, ...),
    /// labelled with the section's name.
    /// </summary>
    public class StatementCFReportSummary : ReportSummaryProperty
    {
        public StatementCFReportSummary(List<ColSummary> summaries)
            : base("{0}", summaries, "AccountGroupName")
        {
        }
    }

    /// <summary>
    /// The statement's viewer: after the total of the last cash section it adds the net increase
    /// (decrease) in cash, the sum of every section up to and including that one, before the
    /// beginning-cash group.
    /// </summary>
    public class StatementCashFlowReportViewer : TabularReportViewer
    {
        private ReportSummary m_increaseCashSummary;
        private StatementCashFlowDataBuilder.BodySection m_lastSection;

        public StatementCashFlowReportViewer(RawData rawData, DataViewerDescriptor descriptor,
            ReportSummary increaseCashSummary, StatementCashFlowDataBuilder.BodySection lastSection)
            : base(rawData, descriptor)
        {
            m_increaseCashSummary = increaseCashSummary;
            m_lastSection = lastSection;
        }

        protected override void AddSummaryRowInfo(int groupIdx, int startDataId, int count, int groupStartRowID, int subItems)
        {
            base.AddSummaryRowInfo(groupIdx, startDataId, count, groupStartRowID, subItems);

            if (groupIdx != 0 || m_increaseCashSummary == null || count <= 0)
                return;

            StatementCashFlowRptLine firstLine = RawData.GetData(startDataId) as StatementCashFlowRptLine;
            if (firstLine == null || firstLine.AccountGroup != (int)m_lastSection)
                return;

            List<ReportSummary> summaries = new List<ReportSummary>();
            summaries.Add(m_increaseCashSummary);
            ReportTally tally = new ReportTally(summaries);
            List<int> colsToUnderline = new List<int>(m_increaseCashSummary.Summaries.Count);

            foreach (ColSummary colSummary in m_increaseCashSummary.Summaries)
            {
                colSummary.PreAccumulate();
            }

            // Every line of the cash sections counts; the beginning-cash line and the lines kept
            // out of display (negative group) do not.
            for (int i = 0; i < RawData.Count(); i++)
            {
                StatementCashFlowRptLine line = RawData.GetData(i) as StatementCashFlowRptLine;
                if (line == null || line.AccountGroup < 0 || line.AccountGroup > (int)m_lastSection)
                    continue;

                foreach (ColSummary colSummary in m_increaseCashSummary.Summaries)
                {
                    colSummary.Accumulate(line);
                }
            }

            foreach (ColSummary colSummary in m_increaseCashSummary.Summaries)
            {
                colsToUnderline.Add(colSummary.ColumnUnderlineID);
                tally.SetTally(0, colSummary.ColumnID, colSummary.PostAccumulateDisplay(m_increaseCashSummary.Summaries));
            }

            AddSummaryRowInfo(m_increaseCashSummary, -1, startDataId, GetDetailStartExportColumn(), tally.GetDictionary(0),
                new Dictionary<int, Formula>(), colsToUnderline);
        }
    }
}
