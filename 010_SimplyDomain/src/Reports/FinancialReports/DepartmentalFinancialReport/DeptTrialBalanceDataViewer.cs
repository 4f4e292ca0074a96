/*
 * Lays out the departmental trial balance table in two parts. The first part is the ordinary
 * detail rows, closed by the unadjusted summary. The second part is a blank row, an
 * adjusted-balance header and the last two data lines as adjustment rows, closed by a grand total
 * from the adjusted summary. Both summaries arrive through the constructor and are kept in fields.
 * RemoveTotalColumnForAdjustmentRow always acts on the most recently generated row, so it must be
 * called right after the row it should change is added.
 */
using System.Collections.Generic;
using System.Text;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;

namespace Simply.Domain.Reports.FinancialReports.DepartmentalFinancialReport
{
    public class DeptTrialBalanceDataViewer : TrialBalanceDataViewer
    {
        private ReportSummary m_adjustedSummary;
        private ReportSummary m_unadjustedSummary;

        public DeptTrialBalanceDataViewer(RawData rawData, Sage.Simply.DataViewerFramework.Domain.DataViewers.DataViewerDescriptor descriptor, bool twoBalanceColumns,
            ReportSummary adjustedSummary, ReportSummary unadjustedSummary)
            : base(rawData, descriptor, twoBalanceColumns)
        {
            m_adjustedSummary = adjustedSummary;
            m_unadjustedSummary = unadjustedSummary;
        }

        protected override int AddDetailRowInfo(int startIdx, int count)
        {
            int rowCount = 0;
            int exportIdStart = GetNextExportRow();
            rowCount = base.AddDetailRowInfo(startIdx, count - 2); // count - 2 the size to dataLines are to remove the AcctTypeIndAdjst and ProfitsAdjust rows

            // Number of export rows the base rows used, so the summary can refer to that range.
            int exportIdCount = GetNextExportRow() - exportIdStart;
            AddSingleSummary(m_unadjustedSummary, -1, startIdx, count - 2, exportIdStart, exportIdCount);
            // The summary row counts toward the returned total; the blank row and header added
            // next do not.
            rowCount++;

            // Add a blank row
            AddGeneratedRowInfo(new BlankRowInfo(DefaultStyle));

            TableRowInfo headerRowInfo = new AdjustedHeaderRowInfo(startIdx, this);
            // CreateRowComponents uses this value as the export ID of the header's text cell.
            headerRowInfo.ExportIdStart = 0;
            AddGeneratedRowInfo(headerRowInfo);

            startIdx = count - 2;
            // Insert adjustment rows at the bottom of the table
            // -2 will create 2 rows, AcctTypeIndAdjst and ProfitsAdjust
            for (int i = startIdx; i < startIdx + 2; i++)
            {
                // Each adjustment row is added through the single-row overload and is then the
                // last generated row, which is why its total columns can be stripped straight
                // away.
                AddDetailRowInfo(i);
                RemoveTotalColumnForAdjustmentRow();
                rowCount++;
            }

            return rowCount;
        }

        protected override void AddGrandTotalSummaryRowInfo(int groupIdx, int startDataId, int count, int groupStartRowID, int subItems)
        {
            // The grand total is built from the adjusted summary and then stripped like the
            // adjustment rows, because it is the last generated row at that point.
            AddSingleSummary(m_adjustedSummary, groupIdx, startDataId, count, groupStartRowID, subItems);
            RemoveTotalColumnForAdjustmentRow();
        }

        private void RemoveTotalColumnForAdjustmentRow()
        {
            // Nothing is removed if the last row is not a TableRowInfo or if the unadjusted
            // summary is not a DeptBalanceTrialReportSummary.
            TableRowInfo tableRowInfo = GeneratedRowInfos[GeneratedRowInfos.Count - 1] as TableRowInfo;
            DeptBalanceTrialReportSummary unadjustedSummary = m_unadjustedSummary as DeptBalanceTrialReportSummary;

            if (tableRowInfo != null && unadjustedSummary != null)
            {
                // Takes the double-underlined summary columns and every displayed calculated
                // column out of the row, so those cells are not included for it.
                foreach (int columnID in unadjustedSummary.ColumnsToDoubleUnderline)
                {
                    tableRowInfo.ColumnsToInclude.Remove(columnID);
                }
                foreach (TableColumn column in base.GetDisplayedColumns())
                {
                    if (column is CalculatedColumn)
                    {
                        tableRowInfo.ColumnsToInclude.Remove(column.ID);
                    }
                }
            }
        }

        /// <summary>
        /// Header row holding one text cell with the localized adjusted-balance caption, styled
        /// like the text of the first report summary.
        /// </summary>
        private class AdjustedHeaderRowInfo : TableRowInfo
        {
            public AdjustedHeaderRowInfo(int origRowIdx, TabularReportViewer viewer)
                : base (origRowIdx, viewer)
            {
            }

            protected override Sage.Simply.DataViewerFramework.Domain.RowComponent CreateRowComponents(Sage.Simply.DataViewerFramework.Domain.DisplayComponent parent, RawData data, Sage.Simply.DataViewerFramework.Domain.DisplayInfos.DisplayInfo displayInfo)
            {
                RowComponent comp = new RowComponent(parent, new Sage.Simply.DataViewerFramework.Domain.Bounds(0, 0, 0, 0), 0);

                string balance = Utility.SimplyLanguage.Instance.GetString("Balance", "ADJDEPT");

                comp.Style = (Viewer as TabularReportViewer).TabularDescriptor.ReportSummmaries[0].SummaryTextStyle;
                Sage.Simply.DataViewerFramework.Domain.DisplayInfos.Dimension size = displayInfo.MeasureString(balance, comp.Style);
                // The cell is as wide as the measured text plus 10 and as high as the text; the
                // row's own bounds stay at zero.
                Sage.Simply.DataViewerFramework.Domain.Bounds cellBounds = new Sage.Simply.DataViewerFramework.Domain.Bounds(0, 0, (int)size.Width + 10, (int)size.Height);
                comp.Components.Add(new Sage.Simply.DataViewerFramework.Domain.TextCell(comp, balance, cellBounds, (short)ExportIdStart));
                return comp;
            }
        }
    }
}
