using System;
using System.Collections.Generic;
using System.Drawing;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
	/// <summary>
	///  Base class for all tabular data viewers
	/// </summary>
	public class TabularReportViewer : ReportDataViewer
	{
		#region --Delegates--

		public delegate void OnDisplayCompleteEventHandler(ScrollInfo maxInfo, ScrollInfo pageInfo);

		#endregion

		#region --Events--

		public event OnDisplayCompleteEventHandler OnDisplayComplete;
		public event EventHandler OnColumnsChanged;

		#endregion

		#region --Fields--

		private TextualStyle m_headerStyle = ReportDataViewer.DEFAULTTEXTUALSTYLE;

		private Dictionary<int, TextualStyle> m_columnDataStyles;
		private Dictionary<int, TextualStyle> m_columnHeaderStyles;

		private List<TableColumn> m_displayedColumns = null;

		private int m_columnGap;
		private int m_maxColumnWidth;
		private int m_minColumnWidth;
		private int m_detailIndent;//distance from left edge to left edge of columns
		private bool m_detailIndentOnHorizontalPage; //Only indent of first page (false) or all horizontal pages (true)

		private bool m_createEmptyCells = false; // If true, defaults to createing empty cell, instead of a group seperator.

		#endregion

		#region --Constructors--		

		public TabularReportViewer(RawData rawData, DataViewerDescriptor descriptor) :
			base(rawData, descriptor)
		{
			FormulaCellMap = new TabularFormulaCellMap(this);
		}

		#endregion

		#region --Properties--

		/// <summary>
		/// If the start of each column should have a header.
		/// </summary>
		public virtual Boolean ShowColumnHeader
		{
			get { return true; }
		}

		public int ColumnGap
		{
			get { return m_columnGap; }
			set { m_columnGap = value; }
		}

		/// <summary>
		/// Maximum size of a column.
		/// </summary>
		public int MaxColumnWidth
		{
			get { return m_maxColumnWidth; }
			set { m_maxColumnWidth = value; }
		}

		/// <summary>
		/// Minimum size of a column.
		/// </summary>
		public int MinColumnWidth
		{
			get { return m_minColumnWidth; }
			set { m_minColumnWidth = value; }
		}

		/// <summary>
		/// This is the defalt header style.
		/// </summary>
		public TextualStyle HeaderStyle
		{
			get { return m_headerStyle; }
			set { m_headerStyle = value; }
		}

		/// <summary>
		/// The amout of indentation for the detail rows.
		/// If the tabular viewer is a grouping, the indentation
		/// of a grouping is subtracted from this indent.
		/// </summary>
		public int DetailIndent
		{
			get { return m_detailIndent; }
			set { m_detailIndent = value; }

		}

		/// <summary>
		/// Determines if the indentation for the Tabular Viewer
		/// per page, or all horizontal pages.
		/// </summary>
		public bool DetailIndentOnHorizontalPage
		{
			get { return m_detailIndentOnHorizontalPage; }
			set { m_detailIndentOnHorizontalPage = value; }

		}

		/// <summary>
		/// Empty Cells vs. Grouping Boundary
		/// </summary>
		public bool CreateEmptyCells
		{
			get { return m_createEmptyCells; }
			set { m_createEmptyCells = value; }
		}

		/// <summary>
		/// The tabular descriptor
		/// </summary>
		public TabularDescriptor TabularDescriptor
		{
			get { return Descriptor as TabularDescriptor; }
		}

		/// <summary>
		/// Overrides the default 'DefaultStyle'. Updates the DefaultStyle,
		/// and reconstructs the TabularStyles used for the tabular data viewer.
		/// </summary>
		public override TextualStyle DefaultStyle
		{
			get
			{
				return base.DefaultStyle;
			}

			set
			{
				base.DefaultStyle = value;
				CreateStyles();
			}
		}

		/// <summary>
		/// Return the number of rows, components, before the data rows start
		/// </summary>
		public override int RowsBeforeData()
		{
			return base.RowsBeforeData() + 1; //column headers
		}

		#endregion

		#region --Methods--

		/// <summary>
		/// Given a export row/col id, return a rect in terms of the GV's displays.
		/// </summary>
		/// <param name="row">Row index, row number idx, of GV row.</param>
		/// <param name="exportColumn">Column index, column number idx, of GV column.</param>
		/// <returns>Returns a rect, with the 'row' being represented by 'Y', and 'height' being a constant 0. 
		///  The 'column' is represented by 'X', and 'width' is the width of the column. </returns>
		public Rectangle GetScrollRectForCell(int row, int exportColumn)
		{
			Rectangle rectCol = new Rectangle();

			rectCol.Y = row;
			rectCol.Height = 0;

			// Export columns are the group columns first, then the displayed detail columns.
			var groupColList = TotalGroupExportColumns();
			int groupCount = groupColList.Count;

			rectCol.X = 0;
			rectCol.Width = 0;
			if (exportColumn < groupCount)
			{
				//Groups only account for the first n cols. So if group > column, we only need
				// the first n cols.
				// Group 0 will always be columnId=-1, and will always have, an indent = 0.
				int i = 0;
				// Only groupings that are not built from existing columns advance the export
				// column index, by their group column count. The matching grouping's indent
				// becomes X, and group columns have no width.
				foreach (TabularReportGrouping group in TabularDescriptor.Groupings)
				{
					if (group.GroupOnlyByExistingColumns == false)
					{
						if (i == exportColumn)
						{
							rectCol.X = group.Indent;
						}
						i = i + group.GroupColumns.Count;
					}
				}
			}
			else
			{
				exportColumn -= groupCount;
				var displayedColumns = GetDisplayedColumns();

				// X is the sum of the widths and gaps of all earlier displayed columns. An
				// exportColumn past the displayed columns throws.
				for (int i = 0; i < exportColumn; i++)
				{
					rectCol.X += displayedColumns[i].Width + ColumnGap;
				}
				rectCol.Width = displayedColumns[exportColumn].Width;
			}

			//convert to scroll values
			rectCol.X /= 20;
			rectCol.Width /= 20;

			return rectCol;
		}

		/// <summary>
		/// Returns the item consuming the point. Checks for header columns and drill items.
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public override ReportItemEventArgs HasDrill(Int32 x, Int32 y)
		{
			ReportItemEventArgs args = base.HasDrill(x, y);
			if (args == null)
			{
				return args;
			}

			int detailColumnStart = GetDetailStartExportColumn();
			//convert from the export column to the actual column
			if (args.Column != -1)
			{
				// The export column is mapped back to a column ID, only when it falls on a
				// displayed detail column. Group columns keep their export index.
				int colIDX = args.Column - detailColumnStart;
				if (colIDX >= 0 && colIDX < m_displayedColumns.Count)
				{
					args.Column = m_displayedColumns[colIDX].ID;
				}
			}

			RowInfo info = null;
			// Group rows also report which grouping was hit.
			if (args.Row >= 0 && args.Row <= GeneratedRowInfos.Count - 1)
			{
				info = GeneratedRowInfos[args.Row];
				if (info is GroupTableRowInfo)
				{
					args.Group = (info as GroupTableRowInfo).GroupIdx;
				}
			}

			return args;
		}

		/// <summary>
		/// HACK to get the the sums and summary to work
		/// </summary>
		public override void CreateStructureInternal()
		{
			// Styles and the displayed-column list must exist before the base builds rows, because
			// row creation reads m_displayedColumns and the per-column styles.
			CreateStyles();
			GenerateAllColumns();
			base.CreateStructureInternal();
		}

		/// <summary>
		/// Overides Display. Displays the number of columns that
		/// can fit on the page. If: Printing or Creating PDF,
		/// forces the columns to fit on the page under control of
		/// print page setup and/or pdf page setup.
		/// </summary>
		public override void Display(DisplayInfo displayInfo)
		{
			// PaginateInfo.DisplayCols restricts this one paginated display to the current
			// horizontal page's columns. It is cleared afterwards so it does not leak into later
			// displays.
			if (displayInfo.Paginating())
			{
				displayInfo.PaginateInfo.DisplayCols = CreateDisplayCols(displayInfo);
			}

			base.Display(displayInfo);

			if (displayInfo.Paginating())
			{
				displayInfo.PaginateInfo.DisplayCols = null;
			}

			ScreenDisplayInfo sdInfo = displayInfo as ScreenDisplayInfo;
			if (OnDisplayComplete != null && sdInfo != null)
			{
				OnDisplayComplete(displayInfo.MaxScroll, displayInfo.ScrollPage);
			}
		}

		/// <summary>
		/// Calculates the additional column header height. For PDF convertions.
		/// </summary>
		public int CalcAdditionalColumnHeadersHeight(DisplayInfo displayInfo)
		{
			// Returns 0 before the displayed columns are generated. Otherwise the height is the Y
			// that the extra header rows advance a fresh DrawState to.
			if (GetDisplayedColumns() == null)
				return 0;

			TableComponent tmp = new TableComponent(null, new Bounds(0, 0, 0, 0));
			tmp.Style = DefaultStyle;
			DrawState drawState = new DrawState();
			GenerateAdditionalColumnHeaderRows(tmp, displayInfo, drawState);
			return drawState.CurrY;
		}

		/// <summary>
		/// Allows a subclass to control what happens to the additional column headers.
		/// Column headers are not column headers, but rather Row Headers which do not
		/// scroll as the columns shift to the left.
		/// </summary>
		public void DisplayAdditionalColumnHeaders(DisplayInfo displayInfo)
		{
			if (!ShowColumnHeader)
				return;

			DrawState drawState = new DrawState();
			TableComponent tmp = new TableComponent(null, new Bounds(0, drawState.CurrY, 0, 0));
			tmp.Style = DefaultStyle;
			GenerateAdditionalColumnHeaderRows(tmp, displayInfo, drawState);
			tmp.Display(displayInfo);
		}

		/// <summary>
		/// Retrieves the columns that are displayed.
		/// </summary>
		public List<TableColumn> GetDisplayedColumns()
		{
			return m_displayedColumns;
		}

		/// <summary>
		/// Retrieves the speciic data column id.
		/// </summary>
		public TextualStyle GetColumnDataStyleByID(int colID)
		{
			if (m_columnDataStyles.ContainsKey(colID))
			{
				return m_columnDataStyles[colID];
			}
			return DefaultStyle;
		}

		/// <summary>
		/// Retrieves the style for the specified header column id.
		/// </summary>
		public TextualStyle GetColumnHeaderStyleByID(int colID)
		{
			if (m_columnHeaderStyles.ContainsKey(colID))
			{
				return m_columnHeaderStyles[colID];
			}
			return DefaultStyle;
		}

		/// <summary>
		/// Find an original column by id.  (Original: Not hidden)
		/// </summary>
		public TableColumn FindColumnByID(int colID)
		{
			List<TableColumn> columns = TabularDescriptor.Columns;
			foreach (TableColumn column in columns)
			{
				if (column.ID == colID)
					return column;
			}
			return null;
		}

		/// <summary>
		/// Modifies the columns to be hidden.
		/// </summary>
		/// <param name="columnID">The column to hide or show</param>
		/// <param name="hidden">If the column should be hidden or shown.</param>
		public virtual void ShowHideColumn(int columnID, bool hidden)
		{
			//find the column to be hidden
			TableColumn col = FindOrigColumn(columnID);
			if (col != null)
			{
				//go over every column row and sharing them all the desired state.
				List<TableColumn> columns = GetColumnsAttached(col);
				foreach (TableColumn column in columns)
				{
					column.Hidden = hidden;
				}
			}
		}

		/// <summary>
		/// Resizes a column.
		/// </summary>
		/// <param name="columnID">The column to resize.</param>
		/// <param name="size">the new width to apply to the column.</param>
		public virtual void SizeColumn(int columnID, int size)
		{
			//find the column to be resized
			TableColumn col = FindOrigColumn(columnID);
			if (col != null)
			{
				//go over every column row, counting the total width and
				//how many columns are resizable.
				int numResizable = 0;
				int totalColumnWidths = 0;
				List<TableColumn> columns = GetColumnsSharingHeader(col);

				//tricky, size is used as the width + the gap. GV calculates
				//the column widths off by the gap*num_columns
				size += ColumnGap;
				foreach (TableColumn column in columns)
				{
					totalColumnWidths += column.Width;
					if (column.Resizable)
						numResizable++;

					size -= ColumnGap;
				}

				//check to see everything has a sane value
				if (numResizable > 0)
				{
					//based on the # of resizable cols, figure out how much to give each column
					int totalExtra = size - totalColumnWidths;

					//if the size is the same, we don't need to redo everything like a schmuck
					//THIS IS BECAUSE WINDOWS WILL SEND US 10 RESIZE EVENTS FOR EVERY PIXEL!!!
					if (totalExtra == 0)
						return;

					// Integer division truncates toward zero, so the remainder keeps the sign of
					// totalExtra. For example, +10 over 3 columns gives 3 each plus 1 to the first
					// resizable column, and -10 gives -3 each plus -1.
					int extra = totalExtra / numResizable;
					int remainder = totalExtra - (extra * numResizable);

					//redo the columns based on the settings
					foreach (TableColumn column in columns)
					{
						if (column.Resizable)
						{
							// Widths are clamped to MinColumnWidth and MaxColumnWidth per column,
							// so the group's total can end up different from the requested size.
							column.Width = column.Width + extra + remainder;
							if (column.Width < MinColumnWidth)
							{
								column.Width = MinColumnWidth;
							}
							if (column.Width > MaxColumnWidth)
							{
								column.Width = MaxColumnWidth;
							}
							remainder = 0; //just give the remainder to the first col
						}
					}
				}
			}
		}

		/// <summary>
		/// Checks to see if a column can be sorted
		/// </summary>
		/// <param name="columnID">THe column id To check</param>
		/// <param name="sortState">The desired sort state</param>
		/// <returns></returns>
		public virtual bool CanSortColumn(int columnID, SortState sortState)
		{
			return true; //by default everything can be sorted
		}

		/// <summary>
		/// Sorts the specified column by the specified state.
		/// </summary>
		public virtual void SortColumn(int columnID, SortState sortState, bool clearOtherColsState)
		{
			// Clearing AdditionalSort lets the column sort states take effect in AddColumnSort.
			AdditionalSort = null; //clear any current sort
			foreach (TableColumn column in GetOrigColumns())
			{
				if (column.ID == columnID)
				{
					column.SortState = sortState;
					// Only a column given a sort state other than Unsorted becomes the primary
					// sort.
					column.IsPrimarySort = sortState != SortState.Unsorted;
				}
				else
				{
					if (clearOtherColsState)
					{
						column.SortState = SortState.Unsorted;
						column.IsPrimarySort = false;
					}
				}
			}
		}

		public void SortColumn(int columnID, SortState sortState)
		{
			SortColumn(columnID, sortState, true);
		}

		/// <summary>
		/// Reorders the columns as specified.
		/// </summary>
		/// <param name="columnIds">The list of columns to reorder them by.</param>
		public void ReorderColumns(List<int> columnIds)
		{
			var groupColList = TotalGroupExportColumns();
			int groupCount = groupColList.Count;
			//find the column focus, and save it, as we will update this later.
			int currIdColFocus = -1;
			// The find focus is remembered by column ID before the reorder and remapped to the new
			// display index afterwards. Group export columns sit before the detail columns, so
			// indices below groupCount are left alone.
			if (FindInfo != null && FindInfo.IsFound)
			{
				if (FindInfo.CurrentCol >= groupCount)
				{
					List<TableColumn> displayedColumns = GetDisplayedColumns();
					currIdColFocus = displayedColumns[FindInfo.CurrentCol - groupCount].ID;
				}
			}

			List<TableColumn> origColumns = new List<TableColumn>();
			foreach (Int32 id in columnIds)
			{
				TableColumn column = FindColumnByID(id);

				//some user scenarios could cause id scheme to get really screwed up
				//just don't do the reorder and give up
				if (column != null && !origColumns.Contains(column))
				{
					//BR: DE1231 - Tabular Printing choked as specified column didn't have correct left break aligned.
					if (column.AttachLeft == null
						|| (origColumns.Count > 0
							&& origColumns[origColumns.Count - 1].Equals(column.AttachLeft)))
					{
						origColumns.Add(column);

						while (column.AttachRight != null)
						{
							column = column.AttachRight;
							origColumns.Add(column);
						}
					}
				}
			}

			// The reorder is applied only when every descriptor column was placed exactly once.
			// Otherwise the old order stays, the find focus is untouched, and no columns-changed
			// notification is sent.
			if (origColumns.Count != TabularDescriptor.Columns.Count)
			{
				//some user scenarios could cause id scheme to get really screwed up
				//just don't do the reorder and give up
				return;
			}
			else
			{
				//yea!  someone finally did it correctly, you so smart!
				SetNewColumns(origColumns);

				//update the column in the find
				if (FindInfo != null && FindInfo.IsFound && FindInfo.CurrentCol >= groupCount)
				{
					List<TableColumn> displayedColumns = GetDisplayedColumns();
					for (int i = 0; i < displayedColumns.Count; i++)
					{
						if (displayedColumns[i].ID == currIdColFocus)
						{
							FindInfo.CurrentCol = i + groupCount;
						}
					}
				}
			}
		}

		/// <summary>
		/// Reorders the columns in the GV as the user sees fit.
		/// </summary>
		/// <param name="columns">List of columns id's in the order in which the columns are to be displayed</param>
		public void SetNewColumns(List<TableColumn> columns)
		{
			TabularDescriptor.Columns = columns;
			GenerateAllColumns();
		}

		/// <summary>
		/// Retrieves the current column display order as dictated by 'SetNewColumns'
		/// </summary>
		/// <returns></returns>
		public List<TableColumn> GetOrigColumns()
		{
			return TabularDescriptor.Columns;
		}

		/// <summary>
		/// Returns the pairings of shared headers
		/// </summary>
		public List<ColumnGroup> GetColumnGroups()
		{
			return TabularDescriptor.ColumnGroups;
		}

		/// <summary>
		/// Converts teh given column id to a export column index,
		/// or export column number.
		/// </summary>
		/// <param name="columnID"></param>
		/// <returns>-1 if the column does not exists, otherwise, the export column number.</returns>
		public int GetExportColumnIdx(int columnID)
		{
			// -1 means the column is not displayed. Otherwise the detail index is offset past the
			// group export columns.
			int idx = ColIdxFromDisplayColumns(columnID);
			if (idx == -1)
				return -1;
			return GetDetailStartExportColumn() + ColIdxFromDisplayColumns(columnID);
		}

		/// <summary>
		/// Refreshes the columns.
		/// </summary>
		public void RefreshColumns()
		{
			NotifyColumnsChanged();
		}

		/// <summary>
		/// Retrieves the size of the column sizes specified by the auto size regiems.
		/// The length of the text of the header row and the length of the largest
		/// text in the detail rows.
		/// </summary>
		/// <returns></returns>
		public int GetAutoSize(int columnID, DisplayInfo displayInfo)
		{
			TableColumn col = FindColumnByID(columnID);
			if (col == null)
				return 0;

			int detailWidth = 0;
			int headerWidth = 0;
			ColumnHeaderRowInfo headerRow = CreateColumnHeaderRowInfo(this);

			if (headerRow != null)
			{
				// The header width gets a fixed 8 units of padding, plus 6 more when the column is
				// sortable.
				headerWidth = headerRow.GetMinWidth(col, displayInfo) + 6 + 2;

				if (col.Sortable)
					headerWidth = headerWidth + 6;
			}
			// Only table rows are measured. Blank and other rows are ignored.
			foreach (RowInfo row in GeneratedRowInfos)
			{
				TableRowInfo tableRow = row as TableRowInfo;
				if (tableRow != null)
				{
					int width = tableRow.GetMinWidth(col, displayInfo);
					if (width > detailWidth)
						detailWidth = width;

				}
			}
			detailWidth += 2; //a little bit white space after the data

			//when we sharing header columns, we do not want to detmine the header or detail by what we think is good,
			//rather by what the header span and the details span. So we use the original column width, always the number 
			//of columns (1 given to rest of columns)
			List<TableColumn> columnsSharingHeader = GetColumnsSharingHeader(col);
			// For columns sharing a header, the detail width is scaled to the whole span: the
			// measured width times the resizable columns, plus the gaps and the fixed widths. For
			// example, 3 columns with one fixed at 50, a detail of 80 and a gap of 10 give 80*2 +
			// 20 + 50 = 230.
			if (columnsSharingHeader != null && columnsSharingHeader.Count > 1)
			{
				int columnsGapsTotal = ColumnGap * (columnsSharingHeader.Count - 1);
				int numFixedColumns = 0;
				int fixedWidthsTotal = 0;
				foreach (TableColumn curCol in columnsSharingHeader)
				{
					if (!curCol.Resizable)
					{
						numFixedColumns++;
						fixedWidthsTotal += curCol.Width;
					}
				}
				detailWidth = (detailWidth * (columnsSharingHeader.Count - numFixedColumns)) + columnsGapsTotal + fixedWidthsTotal;
			}

			if (headerWidth > detailWidth)
				return headerWidth;
			else
				return detailWidth;
		}

		/// <summary>
		/// Auto fits the columns until all columns fits on the page.
		/// Takes up a considerable amount of the CPU. This method is no 
		/// speedy by any means.
		/// </summary>
		public void AutoFitColumnsToPage()
		{
			int totalWidth = 0;
			int indentWidth = DetailIndent;
			List<TableColumn> displayedColumns = GetDisplayedColumns();
			List<TableColumn> resizableColumns = new List<TableColumn>();
			// Fixed columns and every gap count toward the space that cannot shrink. Only
			// resizable widths are scaled.
			foreach (TableColumn column in displayedColumns)
			{
				if (column.Resizable)
				{
					resizableColumns.Add(column);
					totalWidth += column.Width;
				}
				else
				{
					indentWidth += column.Width;
				}

				indentWidth += ColumnGap;
			}

			// n columns have n-1 gaps, so the gap added for the last column is taken back.
			if (displayedColumns.Count > 0)
			{
				indentWidth -= ColumnGap;
			}

			//if the columns all fit on a single page, then skip, 
			if (PageSetupInfo.PrintableArea.Width >= totalWidth + indentWidth)
			{
				return;
			}

			// With no resizable width there is nothing to scale, and this avoids dividing by zero
			// below.
			if (totalWidth <= 0)
			{
				return;
			}

			//how wide the columns can be to fit on the page
			double colsStartTotal = PageSetupInfo.PrintableArea.Width - indentWidth;
			if (colsStartTotal < 0)
			{
				colsStartTotal = 0;
			}

			foreach (TableColumn column in resizableColumns)
			{
				// Each resizable column keeps its share of the resizable total, floored, with a
				// minimum of 1. For example, widths 100 and 300 into 200 units of space become 50
				// and 150.
				double pct = column.Width / (double)totalWidth;
				double newWidth = Math.Floor(colsStartTotal * pct);
				if (newWidth < 1)
				{
					newWidth = 1; //minimum column width
				}
				column.Width = (int)newWidth;
			}
		}

		#endregion

		#region --Helpers--

		protected override void SetScrollSizes(DisplayInfo displayInfo, TableComponent body, TableComponent footer, DrawState drawState)
		{
			base.SetScrollSizes(displayInfo, body, footer, drawState);

			// The 20 added to the width leaves one scroll item of slack. For example, a report
			// 1000 wide with a visible width of 800 gives (1000 + 20 - 800) / 20 = 11 scroll
			// items.
			int extraWidth = GetTotalReportWidth(displayInfo, true) + 20 - displayInfo.VisibleRect.Width;
			if (extraWidth > 0)
			{
				displayInfo.MaxScroll.HScrollItems = extraWidth / 20;
			}
			else
			{
				displayInfo.MaxScroll.HScrollItems = 0;
			}

			// One page of horizontal scroll is the visible width in 20-unit items.
			displayInfo.ScrollPage.HScrollItems = displayInfo.VisibleRect.Width / 20;
		}

		/// <summary>
		/// Overrides CreateExportDisplayInfo to create the correct ExportDisplayInfo for Excel exports, and
		/// to add tabular specific parameters to the PDF ExportDisplayInfo
		/// </summary>
		protected override ExportDisplayInfo CreateExportDisplayInfo(EXPORTTYPE exportType, string fileName)
		{
			ExportDisplayInfo displayInfo = null;
			if ((exportType == EXPORTTYPE.Excel) || (exportType == EXPORTTYPE.ExcelBinary))
			{
				List<TableColumn> exportColumns = TotalGroupExportColumns();
				List<HAlign> headerRowAlignment = CreateHeaderRowsAlignmentList();
				List<HAlign> footerRowAlignment = CreateFooterRowsAlignmentList();
				// This counts the header rows that are not page-header rows, such as the column
				// header row.
				int nonColumnRows = headerRowAlignment.Count - GetPageHeaderInfo().Count;
				displayInfo = new ExcelDisplayInfo(fileName, (exportType == EXPORTTYPE.Excel), headerRowAlignment, nonColumnRows, footerRowAlignment, exportColumns, GetDisplayedColumns());
			}
			else
			{
				displayInfo = base.CreateExportDisplayInfo(exportType, fileName);
			}
			//calculate and set the width param
			if (displayInfo.CalculateWidth())
			{
				displayInfo.VisibleRect = new Rectangle(displayInfo.VisibleRect.X, displayInfo.VisibleRect.Y,
					GetTotalReportWidth(displayInfo, false), displayInfo.VisibleRect.Height);
			}

			displayInfo.ExportDisplayColumns = GetDisplayedColumns();
			return displayInfo;
		}

		/// <summary>
		/// Creates the DataSort list that will sort the data view tabular.
		/// </summary>
		/// <returns></returns>
		protected override List<DataSort> CreateSort()
		{
			//first the summary's sort, pull out stuff for the rawdata and then see if the column
			//has a secondary sort and sort ascending / descending
			List<DataSort> summarySort = base.CreateSort();
			AddColumnSort(summarySort);
			if (OrigSort != null)
			{
				foreach (DataSort sortOrder in OrigSort)
				{
					summarySort.Add(sortOrder);
				}
			}
			return summarySort;
		}

		protected virtual void AddColumnSort(List<DataSort> sort)
		{
			// Column sort states apply only when no additional sort is set. The summary sort runs
			// first, then these column sorts, then the original sort as tie-breakers.
			if ((AdditionalSort == null) || ((AdditionalSort != null) && (AdditionalSort.Count == 0))) //turn on sorting again when sorting back to original, default
			{
				foreach (TableColumn column in TabularDescriptor.Columns)
				{
					if (column.SortState != SortState.Unsorted)
					{
						if (column.SortState == SortState.Ascending)
						{
							sort.Add(new DataSort(column, DataSort.SORT_DIRECTION.ASCENDING));
						}
						else if (column.SortState == SortState.Descending)
						{
							sort.Add(new DataSort(column, DataSort.SORT_DIRECTION.DESCENDING));
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds the column headers for sharing header columns.
		/// </summary>
		protected virtual void GenerateAdditionalColumnHeaderRows(TableComponent mainTable, DisplayInfo displayInfo, DrawState drawState)
		{
			if (!ShowColumnHeader)
				return;
		}

		/// <summary>
		/// Creates the header row information with the column header information.
		/// </summary>
		protected override void GenerateAdditionalHeaderRows(TableComponent mainTable, DisplayInfo displayInfo, DrawState drawState)
		{
			if (!ShowColumnHeader)
				return;

			GenerateAdditionalColumnHeaderRows(mainTable, displayInfo, drawState);

			int exportColStart = GetDetailStartExportColumn();

			ColumnHeaderRowInfo headerRow = CreateColumnHeaderRowInfo(this);

			headerRow.ColsToUnderline = new List<int>();
			foreach (TableColumn tmpCol in m_displayedColumns)
			{
				// Only active, non-hidden headers with non-blank text are underlined.
				if (tmpCol.ActiveHeader == true && !displayInfo.Hidden(tmpCol.ID))
				{
					if (tmpCol.Header.Trim().Length > 0)
					{
						headerRow.ColsToUnderline.Add(tmpCol.ID);
					}
				}
			}

			headerRow.ExportIdStart = exportColStart;
			headerRow.Indent = DetailIndent;

			RowComponent comp = headerRow.CreateRow(mainTable, RawData, displayInfo);
			// The header row gets a fixed width of 1000.
			comp.Bounds = new Bounds(0, drawState.CurrY, 1000, comp.Bounds.Height);
			comp.RowNum = comp.RowID = drawState.CurrExportRow;
			// The header occupies one export row, matching the extra row counted by
			// RowsBeforeData.
			drawState.CurrY += comp.Bounds.Height + RowGap;
			drawState.CurrExportRow++;
			mainTable.Components.Add(comp);
		}

		/// <summary>
		/// Creates the formula lookup for the detail rows.
		/// </summary>
		protected virtual Dictionary<int, Formula> CreateDetailRowFormula()
		{
			Dictionary<int, Formula> formula = new Dictionary<int, Formula>();
			foreach (TableColumn col in GetDisplayedColumns())
			{
				CalculatedColumn calcCol = col as CalculatedColumn;
				if (calcCol != null)
				{
					// Each calculated column's formula is built against the export row this detail
					// row will occupy: the rows generated so far plus the rows before data. A
					// duplicate column ID throws from Add.
					formula.Add(calcCol.ID, calcCol.CreateFormula(GeneratedRowInfos.Count + RowsBeforeData(), this));
				}
			}
			return formula;
		}

		/// <summary>
		/// Adds the detail rows. Notes this code is called more than once, so it is
		/// not efficient at all. Perhaps there are hidden bugs, or it might be a brain
		/// twister to debug.
		/// </summary>
		protected override void AddDetailRowInfo(int rawDataIdx)
		{
			TableRowInfo row = CreateDetailRowInfo(rawDataIdx);
			row.Indent = DetailIndent;
			row.ExportIdStart = GetDetailStartExportColumn();
			row.FormulaLookup = CreateDetailRowFormula();

			//Need to check to see if report grouping is grouped only by column(s) in the report.
			//Need to take out that column(s) from column(s) to include
			if (Descriptor.Groupings != null)
			{
				foreach (TabularReportGrouping group in Descriptor.Groupings)
				{
					if (group.GroupOnlyByExistingColumns == true)
					{
						foreach (TableColumn col in group.GroupColumns)
						{
							// Columns a grouping is built from are dropped from detail rows, since
							// the group header already shows them.
							row.ColumnsToInclude.Remove(col.ID);
						}
					}
				}
			}

			AddGeneratedRowInfo(row);
		}

		/// <summary>
		/// Creates the header row.
		/// </summary>
		protected virtual ColumnHeaderRowInfo CreateColumnHeaderRowInfo(TabularReportViewer viewer)
		{
			return new ColumnHeaderRowInfo(viewer);
		}

		/// <summary>
		/// Creates the group header row.
		/// </summary>
		protected virtual GroupTableRowInfo CreateGroupTableRowInfo(int origRowIdx, int grpIdx, short colIdx, TabularReportViewer viewer)
		{
			return new GroupTableRowInfo(origRowIdx, grpIdx, colIdx, viewer);
		}

		/// <summary>
		/// Creates the detail row info.
		/// </summary>
		protected virtual TableRowInfo CreateDetailRowInfo(int rawDataIdx)
		{
			return new TableRowInfo(rawDataIdx, this);
		}

		/// <summary>
		/// Creates the group header row infromation.
		/// </summary>
		protected override void AddGroupHeaderRowInfo(int rawDataIdx, int groupIdx)
		{
			TabularReportGrouping grping = Descriptor.Groupings[groupIdx] as TabularReportGrouping;
			//check to see if the group search is by indent or by what
			//find the group column indexes, if any that were on the left hand side of first group with columns showing
			int detailsStartExportCol = 0;
			// The group row's export start counts the columns of earlier groupings that have a
			// display property. For example, two earlier groups with 1 and 2 group columns place
			// this group at export column 3.
			if (groupIdx != 0 && Descriptor.Groupings.Count > 1)
			{
				for (int i = 0; i < groupIdx; i++)
				{
					if ((Descriptor.Groupings[i] as TabularReportGrouping).DisplayProperty != "")
					{
						detailsStartExportCol += (Descriptor.Groupings[i] as TabularReportGrouping).GroupColumns.Count;
					}
				}
			}

			if (grping.DisplayProperty != "")
			{
				GroupTableRowInfo row = CreateGroupTableRowInfo(rawDataIdx, groupIdx, (short)groupIdx, this);
				foreach (TableColumn grpCol in grping.GroupColumns)
				{
					// Columns with ID -1 are group-only export columns and are never included as
					// detail columns.
					if (grpCol.ID != -1)
						row.ColumnsToInclude.Add(grpCol.ID);
				}
				row.ExportIdStart = GetDetailStartExportColumn();
				row.GroupExportIdStart = detailsStartExportCol;

				// A grouping built only from existing columns lines up with the detail rows rather
				// than using its own indent.
				if (grping.GroupOnlyByExistingColumns == true)
					row.Indent = DetailIndent;
				else
					row.Indent = grping.Indent;

				AddGeneratedRowInfo(row);
			}
		}

		/// <summary>
		/// Creates the summaries.
		/// </summary>
		protected override void AddSummaryRowInfo(int groupIdx, int startDataId, int count, int groupStartRowID, int subItems)
		{
			TabularReportGrouping grping = null;
			int exportIdStart = GetDetailStartExportColumn();
			if (groupIdx >= 0)
			{
				grping = TabularDescriptor.Groupings[groupIdx] as TabularReportGrouping;
			}

			List<ReportSummary> summaries = TabularDescriptor.ReportSummmaries;
			List<TableColumn> columns = TabularDescriptor.Columns;
			if (columns.Count == 0)
				return;

			if (grping != null)
			{
				summaries = grping.Summaries;
			}
			if (summaries == null || summaries.Count == 0)
				return;

			// Remove summaries marked SuppressForSingleItem if there is only 1 item in the group.
			var originalSummaries = summaries;
			summaries = new List<ReportSummary>();
			foreach (ReportSummary reportSummary in originalSummaries)
			{
				// Summaries flagged SuppressForSingleItem are dropped only when the group has
				// exactly one sub item. A count of 0 keeps them.
				if (subItems != 1 || (subItems == 1 && !reportSummary.SuppressForSingleItem))
				{
					summaries.Add(reportSummary);
				}
			}
			if (summaries == null || summaries.Count == 0)
				return;

			//tally up data
			ReportTally tally = new ReportTally(summaries);

			//pull out summaries and put them in a total row
			PreAccumulateAll(summaries);
			for (int i = startDataId; i < startDataId + count; i++)
			{
				object data = RawData.GetData(i);

				//don't accumulate things like a sumary or a 
				//blank row that just wants to be spaced out, not accumulated
				IReportRow reportRow = data as IReportRow;
				// Plain data and normal report rows are accumulated. Group-header-only rows are
				// accumulated only when they ask to include totals.
				if (reportRow == null || reportRow.IsGroupHeaderOnly == false ||
					 (reportRow.IsGroupHeaderOnly == true && reportRow.IsGroupHeaderOnlyIncludeTotals == true))
				{
					foreach (ReportSummary summary in summaries)
					{
						foreach (ColSummary colSummary in summary.Summaries)
						{
							colSummary.Accumulate(data);
						}
					}
				}
			}

			//create a row for the totals
			int summaryCount = 0;
			foreach (ReportSummary summary in summaries)
			{
				Dictionary<int, Formula> formulaForTotals = new Dictionary<int, Formula>();
				List<int> colsToUnderline = new List<int>(summary.Summaries.Count);
				foreach (ColSummary colSummary in summary.Summaries)
				{
					if (!(colSummary is CalculatedSummary))
					{
						colsToUnderline.Add(colSummary.ColumnUnderlineID);
					}

					tally.SetTally(summaryCount, colSummary.ColumnID, colSummary.PostAccumulateDisplay(summary.Summaries));

					summary.GetOtherInformation(colSummary);

					//Don't add formula for subtotals.  They are added in GroupSubTotal.CreateSubTotalRow
					if (subItems != 0)
					{
						//create a formula for this
						int endRowId = GeneratedRowInfos.Count + RowsBeforeData();
						if (summary.BlankRowBefore) endRowId++;
						Formula tmpFormula =
							colSummary.CreateFormula(groupStartRowID, GeneratedRowInfos.Count + RowsBeforeData() - 1, endRowId, this);

						if (tmpFormula != null)
						{
							formulaForTotals.Add(colSummary.ColumnID, tmpFormula);
						}
					}
				}
				// summaryCount indexes the tally in the same order the summaries are iterated
				// here.
				AddSummaryRowInfo(summary, groupIdx, startDataId, exportIdStart, tally.GetDictionary(summaryCount), formulaForTotals, colsToUnderline);
				summaryCount++;
			}
		}

		/// <summary>
		/// Creats the total summary and blank row before and after the summary.
		/// </summary>
		protected void AddSummaryRowInfo(ReportSummary summary, int groupIndex, int startIndex, int exportIdStart,
			Dictionary<Int32, object> totals, Dictionary<Int32, Formula> formulas, List<Int32> colsToUnderline)
		{
			if (summary.SingleLineBefore)
			{
				TableRowInfo lastRowInfo = null;
				if (summary.SearchForUnderlineRow)
				{
					// Walks back from the newest row to the nearest table row that has included
					// columns, so a blank or other non-table row does not take the underline. The
					// walk stops before index 0.
					for (int ifor = GeneratedRowInfos.Count - 1; ifor > 0; ifor--)
					{
						lastRowInfo = GeneratedRowInfos[ifor] as TableRowInfo;
						if (lastRowInfo != null && lastRowInfo.ColumnsToInclude.Count > 0)
							break;
					}

				}
				else
				{

					// When the last generated row is not a table row, it is replaced by an
					// underline-only row. This keeps the line above the total without adding an
					// extra row.
					lastRowInfo = GeneratedRowInfos[GeneratedRowInfos.Count - 1] as TableRowInfo;
					if (lastRowInfo == null)
					{
						GeneratedRowInfos.RemoveAt(GeneratedRowInfos.Count - 1);
						lastRowInfo = new TotalUnderLineRowInfo(this, colsToUnderline);
						lastRowInfo.ExportIdStart = exportIdStart;
						AddGeneratedRowInfo(lastRowInfo);
					}
				}

				//'lastRowInfo' may come in as null if no total line exists! DE859
				if (lastRowInfo != null && lastRowInfo.ColumnsToInclude.Count > 0)
				{
					lastRowInfo.ColsToUnderline = colsToUnderline;
					lastRowInfo.SingleUnderline = true;
				}
			}
			if (summary.BlankRowBefore)
			{
				AddGeneratedRowInfo(new BlankRowInfo(DefaultStyle));
			}

			TotalTableRowInfo total = summary.CreateRowInfo(this, totals);
			total.GroupIndex = groupIndex;
			total.StartIndex = startIndex;
			total.ExportIdStart = exportIdStart;
			total.Indent = DetailIndent;
			total.FormulaLookup = formulas;
			AddGeneratedRowInfo(total);

			// Underline flags are set after the row is added. The row is held by reference, so the
			// settings still apply.
			total.DoubleUnderline = summary.DoubleLineAfter;
			total.SingleUnderline = summary.SingleLineAfter;
			total.ColsToUnderline = colsToUnderline;

			AfterTotalRowInfoCreated(total);

			if (summary.BlankRowAfter)
			{
				AddGeneratedRowInfo(new BlankRowInfo(DefaultStyle));
			}
		}

		protected virtual void AfterTotalRowInfoCreated(TotalTableRowInfo totalRow) { }

		/// <summary>
		/// Draws the column separator for display. Drawn in the body of the report.
		/// </summary>
		/// <param name="displayInfo"></param>
		protected override void DisplayPageBreaks(DisplayInfo displayInfo, TableComponent body)
		{
			base.DisplayPageBreaks(displayInfo, body);
			ScreenDisplayInfo sdInfo = displayInfo as ScreenDisplayInfo;
			if (sdInfo == null || PageSetupInfo.PrintableArea.Width == 0)
				return;

			System.Drawing.Pen penDash = new System.Drawing.Pen(System.Drawing.Color.LightGray);
			try
			{
				penDash.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

				//draw the column seperator lines
				var currX = -(displayInfo.CurrentScroll.HScrollItems * 20);
				currX += DetailIndent;

				List<List<TableColumn>> columnSplit = SplitColumnsIntoHorzPages();
				int curPageCol = 0;
				foreach (List<TableColumn> columns in columnSplit)
				{
					for (; curPageCol <= TabularDescriptor.Columns.Count - 1; curPageCol++)
					{
						// Hidden columns add no width. A visible column that is on the current
						// page advances currX; the first visible column not on this page ends the
						// page.
						if (!(TabularDescriptor.Columns[curPageCol].Hidden == true))
						{
							bool skipCol = false;
							foreach (TableColumn col in columns)
							{
								if (col.ID == TabularDescriptor.Columns[curPageCol].ID)
								{
									skipCol = true;
								}
							}
							if (skipCol == false)
								break;
							currX += TabularDescriptor.Columns[curPageCol].Width + ColumnGap;
						}
					}

					// Draws a full-height dashed line at the left edge of the next page's first
					// column, in screen coordinates.
					displayInfo.DrawLine(penDash, new Point(currX, displayInfo.VisibleRect.Y), new Point(currX, displayInfo.VisibleRect.Y + displayInfo.VisibleRect.Height));
				}
			}
			finally
			{
				penDash.Dispose();
			}
		}

		/// <summary>
		/// Creates a style for each tabular column in the report.
		/// </summary>
		protected void CreateStyles()
		{
			// The style maps are rebuilt from scratch, so a change to DefaultStyle, or any column,
			// takes effect only after this runs again.
			m_columnDataStyles = new Dictionary<int, TextualStyle>();
			m_columnHeaderStyles = new Dictionary<int, TextualStyle>();

			foreach (TableColumn col in TabularDescriptor.Columns)
			{
				// Dictionary.Add throws if two descriptor columns share an ID.
				m_columnDataStyles.Add(col.ID, new TextualStyle(
					DefaultStyle.FontColor,
					DefaultStyle.FontFamily,
					DefaultStyle.FontSize,
					col.DataAlign,
					DefaultStyle.IsBold,
					DefaultStyle.IsItalic,
					System.Drawing.Color.White));

				m_columnHeaderStyles.Add(col.ID, new TextualStyle(
					HeaderStyle.FontColor,
					HeaderStyle.FontFamily,
					HeaderStyle.FontSize,
					col.HeaderAlign,
					HeaderStyle.IsBold,
					HeaderStyle.IsItalic,
					System.Drawing.Color.White));
			}
		}

		/// <summary>
		/// Getes a list of columns based on the visibility set by the user.
		/// </summary>
		protected void GenerateAllColumns()
		{
			m_displayedColumns = new List<TableColumn>();
			if (TabularDescriptor.Columns != null)
			{
				foreach (TableColumn tmp in TabularDescriptor.Columns)
				{
					if (!tmp.Hidden)
					{
						m_displayedColumns.Add(tmp);
					}
				}
			}
		}

		/// <summary>
		/// Calculates the number of horizontal pages the report contains.
		/// </summary>
		protected override int CalcHorzPages()
		{
			return SplitColumnsIntoHorzPages().Count;
		}

		/// <summary>
		/// Gets the offset to the start of the detail columns. 
		/// Returns: the export column to start the details at when exporting to excel
		/// </summary>
		protected virtual int GetDetailStartExportColumn()
		{
			return TotalGroupExportColumns().Count;
		}

		/// <summary>
		/// Sends out the notification...
		/// </summary>
		protected void NotifyColumnsChanged()
		{
			if (OnColumnsChanged != null)
			{
				OnColumnsChanged(this, new EventArgs());
			}
		}

		#endregion

		#region --Helpers--

		/// <summary>
		/// Finds the number of columns that can show per horzPage, this does not currently calc print area.
		/// </summary>
		/// <returns></returns>
		private List<List<TableColumn>> SplitColumnsIntoHorzPages()
		{
			List<List<TableColumn>> ret = new List<List<TableColumn>>();
			int currPage = 0;
			// Every horizontal page starts with DetailIndent plus all RepeatHorizontal columns and
			// their gaps. Those columns are therefore skipped in the loop below, because they are
			// already on each page.
			int totalWidth = StartNewPageForSplit(ret);
			foreach (TableColumn column in GetDisplayedColumns())
			{
				if (column.RepeatHorizontal == false)
				{
					//skip if it is a break all nine yards
					if ((totalWidth + column.Width) > PageSetupInfo.PrintableArea.Width)
					{
						currPage++;
						totalWidth = StartNewPageForSplit(ret);
					}
					ret[currPage].Add(column);
					totalWidth = totalWidth + column.Width + ColumnGap;
				}
			}

			return ret;
		}

		//starts a new page for the splitting logic, 
		//resets to the list to (0,0), returns the 
		//added width of the new page
		private int StartNewPageForSplit(List<List<TableColumn>> ret)
		{
			List<TableColumn> list = new List<TableColumn>();
			// Repeated columns are taken from all descriptor columns, hidden ones included.
			var totalWidth = DetailIndent;
			foreach (TableColumn column in TabularDescriptor.Columns)
			{
				if (column.RepeatHorizontal == true)
				{
					totalWidth += column.Width + ColumnGap;
					list.Add(column);
				}
			}
			ret.Add(list);
			return totalWidth;
		}

		/// <summary>
		/// Determines the number of columns that can be displayed per page.
		/// </summary>
		/// <param name="displayInfo"></param>
		/// <returns></returns>
		private List<int> CreateDisplayCols(DisplayInfo displayInfo)
		{
			if (displayInfo.Paginating() == false)
			{
				return null;
			}
			if (NotesPage(displayInfo) == true)
			{
				//No column numbers on the Notes page.
				return null;
			}

			//Ensure PageSetupInfo is current and correct for 
			//the display type, and page size before columns are calculated.
			CalcHorzPages();
			var numVertPages = CalcVertPages(displayInfo);
			// Pages run through every vertical page of one horizontal page before moving to the
			// next. For example, with 2 vertical pages, page numbers 1 and 2 map to index 0, 3 and
			// 4 to index 1, and 5 to index 2.
			var horzPageIndex = (int)Math.Ceiling((double)displayInfo.PaginateInfo.PageNum / (double)numVertPages) - 1;
			displayInfo.PaginateInfo.HorzPageIdx = horzPageIndex;

			//split the columns into pages
			List<List<TableColumn>> splitColumns = SplitColumnsIntoHorzPages();

			//grab our page
			List<int> displayCols = new List<int>();
			// horzPageIndex must fall within the split produced from the same PageSetupInfo, or
			// the indexer throws.
			List<TableColumn> colsForPage = splitColumns[horzPageIndex];
			foreach (TableColumn col in colsForPage)
			{
				displayCols.Add(col.ID);
			}

			return displayCols;
		}

		// Useful functions
		private int ColIdxFromDisplayColumns(int colID)
		{
			int i = 0;
			foreach (TableColumn col in GetDisplayedColumns())
			{
				if (col.ID == colID)
					return i;
				i++;
			}
			return -1;
		}

		/// <summary>
		/// Tricky, certain summaries need to be able pre accumulate the first row data
		/// before they can start to accumulate correctly (the first row can take the values
		/// of the aggregate operations, rather than creating the average,max,min values.
		/// This Pass 0's is used to "initialize" the template.
		/// </summary>
		/// <param name="summaries"></param>
		private void PreAccumulateAll(List<ReportSummary> summaries)
		{
			foreach (ReportSummary summary in summaries)
			{
				foreach (ColSummary col in summary.Summaries)
				{
					col.PreAccumulate();
				}
			}
		}

		/// <summary>
		/// Retrieves the original column based on the column id.
		/// </summary>
		private TableColumn FindOrigColumn(int columnID)
		{
			foreach (TableColumn col in GetOrigColumns())
			{
				if (col.ID == columnID)
					return col;
			}
			return null;
		}

		/// <summary>
		/// Returns a list of the columns that are sharing the header.
		/// </summary>
		private List<TableColumn> GetColumnsSharingHeader(TableColumn column)
		{
			List<TableColumn> ret = new List<TableColumn>(GetOrigColumns().Count);
			TableColumn tmp = column;

			ret.Insert(0, tmp);

			//find anything to the left
			while (tmp.AttachLeft != null && tmp.SharedLeftHeader)
			{
				tmp = tmp.AttachLeft;
				ret.Insert(0, tmp);
			}

			tmp = column;
			while (tmp.AttachRight != null && tmp.AttachRight.SharedLeftHeader)
			{
				tmp = tmp.AttachRight;
				ret.Add(tmp);
			}
			return ret;
		}

		/// <summary>
		/// Returns a list of the columns that attached on the left and rght.
		/// </summary>
		private List<TableColumn> GetColumnsAttached(TableColumn column)
		{
			List<TableColumn> ret = new List<TableColumn>(GetOrigColumns().Count);
			TableColumn tmp = column;

			ret.Insert(0, tmp);

			//find anything to the left
			while (tmp.AttachLeft != null)
			{
				tmp = tmp.AttachLeft;
				ret.Insert(0, tmp);
			}

			tmp = column;
			while (tmp.AttachRight != null)
			{
				tmp = tmp.AttachRight;
				ret.Add(tmp);
			}

			return ret;
		}

		/// <summary>
		/// Retrieves the list of all group columns for grouping by actual columns.
		/// </summary>
		private List<TableColumn> TotalGroupExportColumns()
		{
			List<TableColumn> retCol = new List<TableColumn>();
			if (TabularDescriptor.Groupings == null)
			{
				return retCol;
			}
			foreach (TabularReportGrouping group in TabularDescriptor.Groupings)
			{
				if (group.DisplayProperty != "")
				{
					foreach (TableColumn col in group.GroupColumns)
					{
						// Only group columns with ID -1 count as extra export columns. These sit
						// before the detail columns, and their count is the detail start column.
						if (col.ID == -1)
						{
							retCol.Add(col);
						}
					}
				}
			}

			return retCol;
		}

		/// <summary>
		/// Returns the width of the report. Adds to 'info' width and height, but does not
		/// effect the bounds.
		/// </summary>
		/// <param name="info">DisplayInfo containing the bounds and visible rect.</param>
		/// <param name="columnsOnly">To get the width of only the columns, or the other data.</param>
		private int GetTotalReportWidth(DisplayInfo info, bool columnsOnly)
		{
			int width = DetailIndent;
			// The loop adds a gap after every column, the last included.
			foreach (TableColumn col in m_displayedColumns)
			{
				width += col.Width + ColumnGap;
			}

			// The screen scroll width uses only the indent and the columns. Exports also widen to
			// the longest header, footer or note text.
			if (columnsOnly)
				return width;

			width = GetMaxWidth(width, GetPageHeaderInfo(), info);
			width = GetMaxWidth(width, GetPageFooterInfo(), info);
			width = GetMaxWidth(width, GetReportFooterInfo(), info);
			width = GetMaxWidth(width, GetAdditionalRows(), info);
			width = GetMaxWidth(width, GetNotesInfo(), info);

			return width;
		}

		/// <summary>
		/// Helper function, slightly ugly.
		/// </summary>
		private int GetMaxWidth(int total, List<AdditionalRowInfo> list, DisplayInfo info)
		{
			foreach (AdditionalRowInfo row in list)
			{

				// Measured text widths are rounded down and then padded by 1 unit.
				var stringWidth = (int)(info.MeasureString(row.Text, row.Style).Width) + 1;
				if (stringWidth > total)
				{
					total = stringWidth;
				}
			}
			return total;
		}

		private List<HAlign> CreateHeaderRowsAlignmentList()
		{
			List<HAlign> headerRowAlignment = new List<HAlign>();

			foreach (AdditionalRowInfo rowInfo in GetPageHeaderInfo())
			{
				headerRowAlignment.Add(rowInfo.Style.HAlignment);
			}
			int totalRows = RowsBeforeData();
			// Rows before data that are not page headers are left-aligned in exports.
			int nonColumnRows = totalRows - headerRowAlignment.Count;
			for (int i = 0; i < nonColumnRows; i++)
			{
				headerRowAlignment.Add(HAlign.Left);
			}

			return headerRowAlignment;
		}

		private List<HAlign> CreateFooterRowsAlignmentList()
		{
			List<HAlign> footerRowAlignment = new List<HAlign>();

			foreach (AdditionalRowInfo rowInfo in GetPageFooterInfo())
			{
				footerRowAlignment.Add(rowInfo.Style.HAlignment);
			}
			foreach (AdditionalRowInfo rowInfo in GetReportFooterInfo())
			{
				footerRowAlignment.Add(rowInfo.Style.HAlignment);
			}

			return footerRowAlignment;
		}

		#endregion

		protected class TabularFormulaCellMap : ReportFormulaCellMap
		{
			public TabularFormulaCellMap(ReportDataViewer viewer) : base(viewer) { }

			protected TabularReportViewer TabularViewer { get { return Viewer as TabularReportViewer; } }

			public override Int32 GetColumnNumber(Int32 columnId)
			{
				// Formula cells address columns by their export column index. This returns -1 for
				// columns not displayed.
				return TabularViewer.GetExportColumnIdx(columnId);
			}
		}
	}
}
