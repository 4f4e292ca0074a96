/*
 * Draws a total row in which cells of chosen columns get a double underline instead of a single
 * one. CreateRowComponents opens a per-row cell list. Cells created through CreateCellForColumn
 * while the list is open are collected when their column ID appears in the summary's
 * ColumnsToDoubleUnderline. After the base builds the row, the collected single-underlined cells
 * are upgraded and the list is dropped.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Simply.Domain.Reports.FinancialReports.DepartmentalFinancialReport
{
    public class DeptBalanceTrialTotalTableRowInfo : TotalTableRowInfo
    {
        private List<CellComponent> m_cellsToDoubleUnderline;

        public DeptBalanceTrialTotalTableRowInfo(TabularReportViewer viewer, Dictionary<int, object> totals, ReportSummary summary)
            : base(viewer, totals, summary)
        {
        }

        private List<int> ColumnsToDoubleUnderline
        {
            // Summary must be a DeptBalanceTrialReportSummary with a non-null list, or this getter
            // throws.
            get { return (Summary as DeptBalanceTrialReportSummary).ColumnsToDoubleUnderline; }
        }

        private List<CellComponent> CellsToDoubleUnderline
        {
            get { return m_cellsToDoubleUnderline; }
            set { m_cellsToDoubleUnderline = value; }
        }

        protected override RowComponent CreateRowComponents(DisplayComponent parent, RawData data, DisplayInfo displayInfo)
        {
            CellsToDoubleUnderline = new List<CellComponent>();
            RowComponent row = base.CreateRowComponents(parent, data, displayInfo);

            // turn the single underline of the collected cells into a double one
            foreach (CellComponent cell in CellsToDoubleUnderline)
            {
                // Only single underlines are upgraded; cells with no underline or an existing
                // double underline stay as they are.
                if (cell.Underlining == CellUnderline.Single)
                {
                    cell.Underlining = CellUnderline.Double;
                }
            }

            CellsToDoubleUnderline.Clear();
            // With the list nulled, CreateCellForColumn throws if it matches a column outside a
            // CreateRowComponents call.
            CellsToDoubleUnderline = null;
            return row;
        }

        protected override CellComponent CreateCellForColumn(RawData data, TableColumn col, int x, int y, DisplayInfo displayInfo)
        {
            CellComponent cell = base.CreateCellForColumn(data, col, x, y, displayInfo);
            if (cell != null && ColumnsToDoubleUnderline.Contains(col.ID))
            {
                CellsToDoubleUnderline.Add(cell);
            }
            return cell;
        }
    }
}
