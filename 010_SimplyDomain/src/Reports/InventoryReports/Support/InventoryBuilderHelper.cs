/*
 * Creates the cells of sub-detail rows for inventory reports, where one data object fans out into
 * several sub-rows. Subclasses name the location column, the columns shown only on the first
 * sub-row, and the columns that get no sum. On the second-last sub-row, plain columns are
 * underlined; on the last, they get a SUM formula over the rows above. Calculated columns get
 * their own per-row formula instead.
 */
#region Using directives

using System;
using System.Collections.Generic;
using Simply.Domain.Data;
using Simply.Domain.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
using Simply.Framework.Domain.Reports.DataViewers;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.TransientObjects.Reports;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;

#endregion

namespace Simply.Domain.Reports.InventoryReports.Support
{
    #region class InventoryBuilderHelper
    /// <summary>
    /// creates the cells of the sub detail rows and adds underlines and sum formulas
    /// </summary>
    public abstract class InventoryBuilderHelper : ISubDetailCellCreator
    {
        /// <summary>
        /// Can be replaced through the Viewer setter once the real viewer exists; all formulas are
        /// built against it.
        /// </summary>
        TabularReportViewer m_viewer;

        protected abstract int LocColId
        {
            get;
        }

        protected abstract List<int> NonSummarizedCols
        {
            get;
        }

        public InventoryBuilderHelper(TabularReportViewer viewer)
        {
            m_viewer = viewer;
        }

        public TabularReportViewer Viewer
        {
            get { return m_viewer; }
            set { m_viewer = value; }
        }

        protected virtual List<int> NonFormulaCols
        {
            get
            {
                return new List<int>();
            }
        }

        public virtual CellComponent CreateCellForColumn(SubDetailRowInfo parentRowInfo, IDataWithSubDetail dataObj, int dataObjIdx, TableColumn col)
        {
            int colId = col.ID;
            // Both flags need at least two sub-rows, so a single sub-row gets neither an underline
            // nor a sum.
            bool isLastItem = dataObj.SubDetailItems.Count >= 2 && dataObjIdx == dataObj.SubDetailItems.Count - 1;
            bool isSecondLastItem = dataObj.SubDetailItems.Count >= 2 && dataObjIdx == dataObj.SubDetailItems.Count - 2;
            // Example: RowIdx 10 with 3 sub-items gives rowIndex 14. The last item's sum then
            // covers rows 12 to 13 and is placed for row 14.
            int rowIndex = parentRowInfo.RowIdx + 4;

            // Later sub-rows get no cell in these columns, so the value shows once per data
            // object.
            if (dataObjIdx != 0 && NonSummarizedCols.Contains(colId))
            {
                return null;
            }

            object item = dataObj.SubDetailItems[dataObjIdx];
            CellComponent cell = col.CreateCell(item);
            CalculatedColumn calcCol = col as CalculatedColumn;
            DateColumn dateCol = col as DateColumn;
            // Calculated, date and location columns are kept out of underlining and summing.
            if (calcCol == null && dateCol == null && colId != LocColId)
            {
                if (isSecondLastItem)
                {
                    if (parentRowInfo.ColsToUnderline == null)
                    {
                        parentRowInfo.ColsToUnderline = new List<int>();
                    }
                    parentRowInfo.ColsToUnderline.Add(col.ID);
                    parentRowInfo.SingleUnderline = true;
                }
                if (isLastItem && !NonFormulaCols.Contains(colId))
                {
                    ColSummary summary = new SumSummary(colId, col as ISummaryValue);
                    cell.Formula = summary.CreateFormula(rowIndex - dataObj.SubDetailItems.Count + 1, rowIndex - 1, rowIndex, m_viewer);
                }
            }

            if (calcCol != null)
            {
                // Uses the same rowIndex as the sum formula, whichever sub-row this is.
                cell.Formula = calcCol.CreateFormula(rowIndex, m_viewer);
            }
            return cell;
        }
    }
    #endregion
}
