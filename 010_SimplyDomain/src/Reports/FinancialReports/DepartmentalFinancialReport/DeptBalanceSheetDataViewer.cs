/*
 * Lays out a departmental balance sheet on top of the plain balance sheet viewer. It treats rows
 * of account group 100 specially and builds a grand total over a range recorded earlier.
 * AddAccountGroupSummaryRowInfo records the first data index of the group 16 summary, and the
 * export row just before the unadjusted summary it adds for group 32. AddGrandTotalSummaryRowInfo
 * later reads both fields, so those group summaries must be processed first.
 * RemoveTotalColumnForAdjustmentRow strips columns from the newest generated row after each group
 * 100 row and after the grand total row.
 */
using System.Collections.Generic;
using System.Linq;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;

namespace Simply.Domain.Reports.FinancialReports.DepartmentalFinancialReport
{
    public class DeptBalanceSheetDataViewer : BalanceSheetDataViewer
    {
        /// <summary>
        /// The adjusted summary feeds the grand total row. The unadjusted one is added after the
        /// group 32 summary and, when it is a DeptBalanceTrialReportSummary, supplies the column
        /// ids to strip.
        /// </summary>
        private ReportSummary m_adjustedSummary;
        private ReportSummary m_unadjustedSummary;
        /// <summary>
        /// These mark the start of the grand total range: a data index taken from the group 16
        /// summary and an export row taken at the group 32 summary. Both stay 0 if those groups
        /// never appear.
        /// </summary>
        private int m_totalStartDataId; 
        private int m_totalStartExportRow;

        public DeptBalanceSheetDataViewer(RawData rawData, DataViewerDescriptor descriptor, bool twoBalanceColumns, ReportSummary adjustedSummary, ReportSummary unadjustedSummary)
            : base(rawData, descriptor, twoBalanceColumns)
        {
            m_adjustedSummary = adjustedSummary;
            m_unadjustedSummary = unadjustedSummary;
        }

        protected override int AddDetailRowInfo(int startIdx, int count)
        {
            // The whole batch is routed by the group of its first row. Group 100 rows are added
            // one at a time so each stripping call acts on the row just generated, and returning
            // count reports all of them as handled.
            int acctGroup = (RawData.GetData(startIdx) as FinancialStateRptLine).AccountGroup;
            if (acctGroup == 100)
            {
                for (int i = startIdx; i < startIdx + count; i++)
                {
                    base.AddDetailRowInfo(i); // only 1 at a time for adjustment column
                    RemoveTotalColumnForAdjustmentRow();
                }
                return count;
            }
            return base.AddDetailRowInfo(startIdx, count);
        }

        protected override void AddGrandTotalSummaryRowInfo(int groupIdx, int startDataId, int count, int groupStartRowID, int subItems)
        {
            // Widens the range to begin at the recorded start. Example: startDataId 40, count 10
            // and m_totalStartDataId 20 give count 30 from 20; groupStartRowID 60, subItems 5 and
            // m_totalStartExportRow 50 give subItems 15 from 50.
            count = (startDataId + count) - m_totalStartDataId;
            subItems = (groupStartRowID + subItems) - m_totalStartExportRow;
            startDataId = m_totalStartDataId;
            groupStartRowID = m_totalStartExportRow;
            AddSingleSummary(m_adjustedSummary, groupIdx, startDataId, count, groupStartRowID, subItems);
            RemoveTotalColumnForAdjustmentRow();
        }

        protected override void AddAccountGroupSummaryRowInfo(int groupIdx, int startDataId, int count, int groupStartRowID, int subItems)
        {
            int acctGroup = (RawData.GetData(startDataId) as FinancialStateRptLine).AccountGroup;
            // Group 100 gets no summary row of its own. Group 8 and any group other than 16 or 32
            // get only the base summary.
            if (acctGroup == 100)
            {
                return; // this row is handled in AddDetailRowInfo and RemoveTotalColumnForAdjustmentRow;
            }
            base.AddAccountGroupSummaryRowInfo(groupIdx, startDataId, count, groupStartRowID, subItems);
            if (acctGroup == 8)
            {
                return;
            }
            if (acctGroup == 16)
            {
                m_totalStartDataId = startDataId;
            }
            else if (acctGroup == 32)
            {
                m_totalStartExportRow = this.GetNextExportRow();
                AddSingleSummary(m_unadjustedSummary, groupIdx, startDataId, count, groupStartRowID, subItems);
            }
        }

        /// <summary>
        /// Add summaries for the last 2 total columns, but remove them from the most recent data row 
        /// (the adjustment row).  That row should only contain the adjustment value.
        /// </summary>
        private void RemoveTotalColumnForAdjustmentRow()
        {
            // Works on whatever row was generated last. Nothing happens unless that row is a
            // TableRowInfo and the unadjusted summary is a DeptBalanceTrialReportSummary;
            // otherwise the double-underline columns and every displayed CalculatedColumn are
            // dropped from the row.
            TableRowInfo rowInfo = GeneratedRowInfos[GeneratedRowInfos.Count - 1] as TableRowInfo;
            DeptBalanceTrialReportSummary summary = m_unadjustedSummary as DeptBalanceTrialReportSummary;

            if (rowInfo != null && summary != null)
            {
                foreach (int colToRemove in summary.ColumnsToDoubleUnderline)
                {
                    rowInfo.ColumnsToInclude.Remove(colToRemove);
                }

                foreach (TableColumn col in GetDisplayedColumns())
                {
                    if (col is CalculatedColumn)
                    {
                        rowInfo.ColumnsToInclude.Remove(col.ID);
                    }
                }
            }
        }
    }
}
