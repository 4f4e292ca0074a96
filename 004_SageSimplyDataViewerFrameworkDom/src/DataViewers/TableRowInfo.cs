using System;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.DataViewerFramework.Data;


namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
    /// <summary>
    /// This object encapsulates information to display rows for tabular table report,
    /// including detail information, subtotal information, and total information
    /// </summary>
    public class TableRowInfo : RowInfo
    {
        #region Private Fields

        /// <summary>
        /// Rows are kept as a list of column ids rather than positions, so hiding or reordering
        /// columns does not shift them.
        /// </summary>
        private int m_indent;
        private List<int> m_colsToInclude;    // Lists the columns (by id) that will be exported to Excel or displayed on page or printed
        private List<int> m_colsToUnderline;  // Lists the Columns (by id) that will have the single or double underline
        private bool m_doubleUnderline; 
        private bool m_singleUnderline; 
        private Dictionary<int, Formula> m_formulaLookup = null; 

        #endregion

        #region Constructors 

        /// <summary>
        /// Constructor ...
        /// </summary>
        /// <param name="origRowIdx"></param>
        /// <param name="viewer"></param>
        public TableRowInfo(int origRowIdx, TabularReportViewer viewer) : base(origRowIdx, viewer)
        {
            // By default every displayed column is included; the second constructor replaces this
            // list outright.
            m_colsToInclude = new List<int>(); 
            foreach (TableColumn col in viewer.GetDisplayedColumns())
            {
                m_colsToInclude.Add(col.ID); 
            }
        }

        /// <summary>
        /// Constructor ...
        /// </summary>
        /// <param name="origRowIdx"></param>
        /// <param name="viewer"></param>
        /// <param name="colsToInclude"></param>
        public TableRowInfo(int origRowIdx, TabularReportViewer viewer, List<int> colsToInclude) :
            this(origRowIdx, viewer)
        {
            // The caller's list is stored by reference, not copied, so later changes to it affect
            // this row.
            m_colsToInclude = colsToInclude; 
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// List of columns that must underine this row
        /// </summary>
        public List<int> ColsToUnderline
        {
            get { return m_colsToUnderline;  }
            set { m_colsToUnderline = value;  }
        }

        /// <summary>
        /// flag indicating that this row has a double underline 
        /// </summary>
         public bool DoubleUnderline
        {
            get { return m_doubleUnderline; }
            set { m_doubleUnderline = value; }
        }

        /// <summary>
        /// flag indicating that this row has a single underline
        /// </summary>
        public virtual bool SingleUnderline
        {
            get { return m_singleUnderline; }
            set { m_singleUnderline = value; }
        }

        /// <summary>
        /// the level of indentation for this row
        /// </summary>
        public int Indent
        {
            get { return m_indent; }
            set { m_indent = value; }
        }

        /// <summary>
        /// List of columns that should be exported to excel for this row
        /// </summary>
        public List<int> ColumnsToInclude
        {
            get { return m_colsToInclude; }
            set { m_colsToInclude = value; }
        }


        /// <summary>
        /// Map of table column ids to formulas for all columns on row
        /// </summary>
        public Dictionary<int, Formula> FormulaLookup
        {
            get { return m_formulaLookup;  }
            set { m_formulaLookup = value;  }
        }

        /// <summary>
        /// Check status of collapse before using formulas since formulas are using visible rows
        /// calculations
        /// </summary>
        protected bool UseFormula
        {
            get
            {
                // Formulas reference visible spreadsheet rows, so a collapsed group's rows would
                // be summed wrongly; the plain values are used instead.
                if(ParentNode!=null && ParentNode.IsCollapsed) 
                    return false; 

                return true; 
            }
        }

        /// <summary>
        /// hack for type conversion
        /// </summary>
        protected TabularReportViewer TabularViewer
        {
            get { return this.Viewer as TabularReportViewer; }
        }
        #endregion

        #region Public Methods 

        /// <summary>
        /// Updates the formula's cell formula to take into account of newly inserted row
        /// </summary>
        /// <param name="startIndex">the row index of the newly inserted row</param>
        /// <param name="rowDiff">normally one</param>
        public void UpdateFormulaRow(int startIndex, int rowDiff)
        {
            if (FormulaLookup != null && FormulaLookup.Count > 0)
            {
                foreach (KeyValuePair<int, Formula> pair in FormulaLookup)
                {
                    pair.Value.UpdateFormulaRow(startIndex, rowDiff);
                }
            }
        }

        /// <summary>
        /// calculates the minimum width that the specified column must display
        /// </summary>
        /// <param name="col">column whose minimum width is calculated</param>
        /// <param name="displayInfo">object that specifies the height</param>
        public int GetMinWidth(TableColumn col, DisplayInfos.DisplayInfo displayInfo)
        {
            // Columns not included in this row need no width, and neither do cells suppressed by
            // CreateCellForColumn.
            if (!ColumnsToInclude.Contains(col.ID))
                return 0;

            CellComponent cell = CreateCellForColumn(TabularViewer.RawData, col, 0, 0, displayInfo);
            if (cell == null)
                return 0;

            // Style falls back from the cell's own style to the column data style and then to the
            // viewer default, so MeasureString always gets a style.
            if (cell.Style == null)
                cell.Style = TabularViewer.GetColumnDataStyleByID(col.ID);
            if (cell.Style == null)
                cell.Style = TabularViewer.DefaultStyle;

            // The measured width is rounded up so text never gets clipped by truncation.
            return (int)Math.Ceiling((double)displayInfo.MeasureString(cell.DisplayString, cell.Style).Width);
        }


        #endregion
        #region Create Components

        /// <summary>
        /// Creates a cell if outputting to screen, printer or exporter.
        /// Can be called by inheriting classe in implementation of
        /// CreateCellForColumn for CompoundRowInfo
        /// </summary>
        /// <param name="text">value of cell</param>
        /// <param name="x">x coordinate where the cell should be placed</param>
        /// <param name="y">y coordinate where the cell is placed</param>
        /// <param name="width">the width of the cell</param>
        /// <param name="displayInfo">the display info that will generate the cell</param>
        /// <returns>the new text cell object</returns>
        protected CellComponent CreateTextCell(String text, int x, int y, int width, 
            DisplayInfos.DisplayInfo displayInfo, int columnID)
        {
            CellComponent cell = new TextCell(text);
            cell.Style = TabularViewer.GetColumnDataStyleByID(columnID);
            cell.Bounds = new Bounds(x, y, width, displayInfo.GetHeight(cell.Style));
            cell.ExportColumn = TabularViewer.GetExportColumnIdx(columnID);

            return cell;
        }

        /// <summary>
        /// Creates a row if outputting to screen, printer or exporter.
        /// </summary>
        /// <param name="parent">DisplayComponent for cells parent</param>
        /// <param name="data">representation of query</param>        
        /// <param name="displayInfo">the display info that will generate the cell</param>
        protected override RowComponent CreateRowComponents(DisplayComponent parent, RawData data, DisplayInfos.DisplayInfo displayInfo)
        {
            RowComponent row = base.CreateRowComponents(parent, data, displayInfo);

            // Determine standard height.  Use it to uniformaly space all cells within row  
            List<TableColumn> cols = TabularViewer.GetDisplayedColumns();
            int stdHeight = row.Bounds.Height;
            TabularReportViewer viewer = this.Viewer as TabularReportViewer;
            // Cells start at the detail indent, and x advances by column width plus gap for every
            // visible column.
            int x = viewer.DetailIndent;
            // Suppress all the ident on horizontal pages after the first page
            if (!viewer.DetailIndentOnHorizontalPage && displayInfo.Paginating() && displayInfo.PaginateInfo.HorzPageIdx>0)
            {
                x = 0;
            }
            // The export index advances for every visible column even when no cell is made, so
            // spreadsheet columns stay aligned across rows.
            int localExportIdx = ExportIdStart;
            foreach (TableColumn col in cols)
            {
                if (!displayInfo.Hidden(col.ID))
                {
                    // to keep all cells aligned properly (border and formatting), the TextCell is
                    // still created, but with an empty text string (DisplayString = "");
                    // this allows TextCell to format the cell appropriately (by column style) without
                    // the need to hard code a class such as EmptyCell.
                    // Added a flag to enforce not creating empty cells
                    bool createEmptyCell = viewer.CreateEmptyCells && m_colsToUnderline != null && m_colsToUnderline.Contains(col.ID);
                    // An empty cell is only forced for underlined columns, so the underline is
                    // still drawn where there is no value.
                    if ((m_colsToInclude.Contains(col.ID) || createEmptyCell))
                    {
                        CellComponent cell = null;
                        if (m_colsToInclude.Contains(col.ID))
                            cell =  CreateCellForColumn(data, col, x, 0, displayInfo);
                        if (cell == null)
                        {
                            if (createEmptyCell)
                                // Use detail indent for everything until supression of detail indent
                                // is supported
                                cell = new TextCell(null, "", new Bounds(x, 0, col.Width, 0), (short)localExportIdx);
                        }

                        if (cell != null)
                        {
                            // The running export index overrides any index set while the cell was
                            // created.
                            cell.ExportColumn = localExportIdx;
                            if (this.UseFormula && m_formulaLookup!=null && m_formulaLookup.ContainsKey(col.ID))
                            {
                                cell.Formula = m_formulaLookup[col.ID];
                            }

                            // if a style wasn't specified within CreateCellForColumn, use default table style
                            if (cell.Style == null)
                                cell.Style = TabularViewer.GetColumnDataStyleByID(col.ID);

                            if (m_colsToUnderline != null && m_colsToUnderline.Contains(col.ID))
                            {
                                // Double is applied after single, so a row flagged both ways ends
                                // up with a double underline.
                                if (SingleUnderline && !IsHidden)
                                {
                                    cell.Underlining = CellUnderline.Single;
                                }
                                if (DoubleUnderline && !IsHidden)
                                {
                                    cell.Underlining = CellUnderline.Double;
                                }
                            }
                            cell.Parent = row;
                            // A height of zero means the creator left it to the style height.
                            if (cell.Bounds.Height == 0)
                            {
                                cell.Bounds.Height = displayInfo.GetHeight(cell.Style);
                            }
                            // Keep track of the tallest cell.  That is the standard height.
                            row.Components.Add(cell);
                            // The tallest cell sets the row height so every cell can later be made
                            // uniform.
                            if (cell.Bounds.Height > stdHeight)
                            {
                                stdHeight = cell.Bounds.Height;
                            }
                        }
                    }

                    // if column wasn't to be included in row, there is still a need
                    // to increment column position
                    localExportIdx++;
                    x += col.Width + viewer.ColumnGap;
                }
            }

            // Now that we have measured the tallest cell, make sure all the cells are uniform in height.
            row.Bounds.Height = stdHeight;
            // The row width includes the trailing column gap of the last visible column.
            row.Bounds.Width = x;
            return row;
        }

        /// <summary>
        /// this method adds a increment to the height of the row to allow for printing of underlines  
        /// </summary>
        /// <param name="row">Row to modify</param>
        protected override void AddAdditionalHeight(RowComponent row)
        {
            // Underlines need space only when some column is underlined; double takes precedence
            // over single.
            if (m_colsToUnderline != null && m_colsToUnderline.Count > 0)
            {
                // Double underline
                if (m_doubleUnderline)
                {
                    // All for top, bot pad + separation gap between underlines
                    row.Bounds.Height += 4;
                }
                else if (m_singleUnderline)
                {
                    // One line plus padding needs two units, against four for a double line with
                    // its gap.
                    row.Bounds.Height += 2;
                }
            }
        }

        /// <summary>
        /// Creates a cell if outputting to screen, printer or exporter.
        /// </summary>
        /// <param name="data">representation of query</param>
        /// <param name="col">TableColumn the cell is being generated for</param>
        /// <param name="x">x coordinate where the cell should be placed</param>
        /// <param name="y">y coordinate where the cell is placed</param>
        /// <returns>the completed CellComponent</returns>
        /// <param name="displayInfo">the display info that will generate the cell</param>
        protected virtual CellComponent CreateCellForColumn(RawData data, TableColumn col, int x, int y, DisplayInfos.DisplayInfo displayInfo)
        {
            // Row index -1, used by header and underline rows, is passed straight to GetData;
            // those subclasses override this method.
            CellComponent cell = col.CreateCell(data.GetData(OrigRowIdx));

            // Only create cell if its contents is not the same as the previous one (if col specifies this logic)
            if (!FirstDetInGroup && col.SuppressSameValue && OrigRowIdx >= 1)
            {
                CellComponent prevCell = col.CreateCell(data.GetData(OrigRowIdx - 1));
                // A repeated value is blanked only within a group; the first detail of a group
                // always shows it.
                if (prevCell != null && cell != null && prevCell.DisplayString == cell.DisplayString)
                    return null;
            }

            if (cell != null)
            {
                if (col.AttachRight != null && col.ConnectLineToAttached)
                    cell.ConnectLineToNext = true;
                // Height zero is filled in from the style by CreateRowComponents.
                cell.Bounds = new Bounds(x, y, col.Width, 0);
            }
            return cell;
        }

        #endregion
    }
}
