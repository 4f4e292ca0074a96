/*
 * Builds the display row for a grouping header in a tabular report. It first asks the base table
 * row for its components. Then, for the grouping at the stored index in the viewer's descriptor,
 * it places a cell for each group column whose ID is -1, starting at the grouping's indent and
 * moving right, and appends the base row's children after them. The group cells get consecutive
 * export column numbers starting at GroupExportIdStart, which must be set before rows are created.
 * Each cell is made through an overridable hook that reads the data at the original row index.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
    //
    // Summary:
    //     Class for defining the information in a group data row of a table layout.
    public class GroupTableRowInfo : TableRowInfo
    {
        /// <summary>
        /// Index into the viewer descriptor's Groupings list; that entry is expected to be a
        /// TabularReportGrouping.
        /// </summary>
        private int m_grpIdx;
        private int m_groupExportIdStart;

        //
        // Summary:
        //     Initializes a new instance of the Sage.Simply.DataViewerFramework.Domain.DataViewers.GroupTableRowInfo
        //     class.
        //
        // Parameters:
        //   origRowIdx:
        //     The origianal descriptor's row index.
        //
        //   grpIdx:
        //     The index of grouping.
        //
        //   colIdx:
        //     The start column index.
        //
        //   viewer:
        //     The viewer of the specified row.
        public GroupTableRowInfo(int origRowIdx, int grpIdx, short colIdx, TabularReportViewer viewer)
            : base(origRowIdx, viewer, new List<int>())
        {
            m_grpIdx = grpIdx;
        }

        //
        // Summary:
        //     The index of the grouping of this row.
        public int GroupIdx
        {
            get { return m_grpIdx; }
        }

        public int GroupExportIdStart
        {
            get { return m_groupExportIdStart; }
            set { m_groupExportIdStart = value; }
        }

        protected override RowComponent CreateRowComponents(DisplayComponent parent, RawData data, DisplayInfo displayInfo)
        {
            RowComponent row = new RowComponent(parent, new Bounds(0, 0, 0, 0), 0);
            RowComponent baseRow = base.CreateRowComponents(parent, data, displayInfo);

            TabularReportGrouping grp = TabularViewer.Descriptor.Groupings[m_grpIdx] as TabularReportGrouping;
            // On horizontal pages after the first, a grouping that does not repeat horizontally
            // contributes only the base row, without the group cells or the grouping style.
            if (displayInfo.Paginating() && displayInfo.PaginateInfo.HorzPageIdx>0 && !(grp.RepeatHorizontal))
            {
                return baseRow;
            }

            List<TableColumn> tcs = grp.GroupColumns;

            int height = row.Bounds.Height;
            int x = grp.Indent;
            int exportId = GroupExportIdStart;
            // Example: with indent 10, column widths 550 and 100, and a gap of 5, the cells start
            // at x 10 and 565, and x ends at 670, which becomes the minimum row width.
            foreach (TableColumn col in tcs)
            {
                if (col.ID == -1)
                {
                    CellComponent cell = CreateCellForGroupTableColumn(data, col, x, 0, displayInfo);
                    // A null cell, such as one for empty text, still uses up its export ID and its
                    // width, so the cells after it keep their positions.
                    if (cell != null)
                    {
                        cell.Parent = row;
                        cell.ExportColumn = exportId;
                        row.Components.Add(cell);
                        int tocheight = displayInfo.GetHeight(cell.Style);
                        cell.Bounds = new Bounds(x, 0, col.Width, tocheight);
                        if (tocheight > height) height = tocheight;
                    }
                    exportId++;
                    x += col.Width + TabularViewer.ColumnGap;
                }
            }
            row.Bounds.Height = Math.Max(height, row.Bounds.Height);
            row.Bounds.Width = Math.Max(x, row.Bounds.Width);
            // A grouping style replaces the height computed from the cells, even when a cell is
            // taller.
            if (grp.Style != null)
            {
                row.Bounds.Height = displayInfo.GetHeight(grp.Style);
                row.Style = grp.Style;
            }

            if (baseRow.Components.Count > 0)
            {
                foreach (DisplayComponent child in baseRow.Components)
                {
                    row.Components.Add(child);
                    child.Parent = row;
                }
                row.Bounds.Width = Math.Max(baseRow.Bounds.Width, row.Bounds.Width);
            }

            return row;
        }

        protected virtual CellComponent CreateCellForGroupTableColumn(RawData data, TableColumn col, int x, int y,
            DisplayInfo displayInfo)
        {
            CellComponent cell = col.CreateCell(data.GetData(OrigRowIdx));

            return cell;
        }
    }
}
