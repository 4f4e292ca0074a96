/*
 * Base description of one report row, which builds its RowComponent when asked and sizes it.
 * GetMaxHeight measures a row without keeping it; CreateRow builds the row to draw, and while
 * paginating it first builds a throwaway copy with no PaginateInfo so the row gets its unsplit
 * height. Both take the tallest of the style height and the cell heights and add extra room for
 * underlines; subclasses supply the cells through CreateRowComponents.
 */
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.DataViewerFramework.Data;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
	public class RowInfo
	{
		private int m_origRowIdx = -1;
		private int m_exportIdStart = 0;
		private ReportDataViewer m_viewer;
		private bool m_firstDetInGroup = false;
		private bool m_isHidden = false;
		private bool m_isSeperator = false;
		private bool m_isGroupRow = true;
		private CollapseGroupNode m_parentNode = null;

		/// <summary>
		/// Extra height added under a row whose cells have double or single underlines; double wins
		/// when both appear.
		/// </summary>
		protected const int DOUBLE_UNDERLINE_ADDITIONAL_SPACE = 4;
		protected const int SINGLE_UNDERLINE_ADDITIONAL_SPACE = 2;

		public RowInfo(int origRowIdx, ReportDataViewer viewer)
		{
			m_origRowIdx = origRowIdx;
			m_viewer = viewer;
		}

		public bool FirstDetInGroup
		{
			get { return m_firstDetInGroup; }
			set { m_firstDetInGroup = value; }
		}

		public int OrigRowIdx
		{
			get { return m_origRowIdx; }
		}

		public int ExportIdStart
		{
			get { return m_exportIdStart; }
			set { m_exportIdStart = value; }
		}

		public bool IsHidden
		{
			get { return m_isHidden; }
			set { m_isHidden = value; }
		}

		public bool IsSeperator
		{
			get { return m_isSeperator; }
			set { m_isSeperator = value; }
		}

		public bool IsGroupRow
		{
			get { return m_isGroupRow; }
			set { m_isGroupRow = value; }
		}

		public CollapseGroupNode ParentNode
		{
			get { return m_parentNode; }
			set { m_parentNode = value; }
		}

		protected DataViewer Viewer
		{
			get { return m_viewer; }
		}

		/// <summary>
		/// Unless this is true, Cells are shortened so that they do not overlap the next cell
		/// </summary>
		protected virtual bool AllowCellsOverlap
		{
			get { return false; }
		}

		public int GetMaxHeight(DisplayComponent parent, RawData data, DisplayInfo displayInfo)
		{
			if (IsHidden)
				return 0;

			// The current PaginateInfo is saved and put back after building, so whatever
			// CreateRowComponents leaves there does not outlast this measurement.
			PaginateInfo info = null;
			if (displayInfo.Paginating())
				info = displayInfo.PaginateInfo;

			RowComponent row = CreateRowComponents(parent, data, displayInfo);

			if (info != null)
				displayInfo.PaginateInfo = info;

			if (row == null)
				return 0;

			int minHeight = displayInfo.GetHeight(row.Style);

			bool singleUnderline = false;
			bool doubleUnderline = false;
			// Every component of the row must be a CellComponent, because the foreach casts each
			// one. Example: style height 14, cells 12 and 18 high and one single underline give 18
			// + 2 = 20.
			foreach (CellComponent cell in row.Components)
			{
				minHeight = System.Math.Max(minHeight, cell.Bounds.Height);
				 
				if (cell.Underlining == CellUnderline.Single)
					singleUnderline = true;
				if (cell.Underlining == CellUnderline.Double)
					doubleUnderline = true;
			}

			if (doubleUnderline)
				minHeight += DOUBLE_UNDERLINE_ADDITIONAL_SPACE;
			else if (singleUnderline)
				minHeight += SINGLE_UNDERLINE_ADDITIONAL_SPACE;

			return minHeight;
		}

		public RowComponent CreateRow(DisplayComponent parent, RawData data, DisplayInfo displayInfo)
		{
			if (IsHidden)
				return null;

			RowComponent row = CreateRowComponents(parent, data, displayInfo);

			if (row == null)
				return null;

			int minHeight = displayInfo.GetHeight(row.Style);
			if (displayInfo.Paginating())
			{
				// we have to create the components with no Paginate info because we want to know how
				// big the cell should be for the normal case, not when it's being spread among
				// multipages.
				PaginateInfo oldInfo = displayInfo.PaginateInfo;
				displayInfo.PaginateInfo = null;

				RowComponent tempRow = CreateRowComponents(parent, data, displayInfo);

				minHeight = ResizeComponents(tempRow, minHeight);

				// create previous row info again
				displayInfo.PaginateInfo = oldInfo;
				// The temporary row's final height replaces minHeight, so each page of a split row
				// gets the height of the whole row.
				minHeight = tempRow.Bounds.Height;
			}

			// Resizing runs before the underline room is added, so cells are bottom-aligned to the
			// height without that room.
			ResizeComponents(row, minHeight);

			AddAdditionalHeight(row);

			return row;
		}

		protected virtual void AddAdditionalHeight(RowComponent row)
		{
			bool singleUnderline = false;
			bool doubleUnderline = false;
			foreach (CellComponent cell in row.Components)
			{
				if (cell.Underlining == CellUnderline.Single)
					singleUnderline = true;
				if (cell.Underlining == CellUnderline.Double)
				{
					doubleUnderline = true;
					// A double underline decides the result, so the scan can stop here.
					break;
				}
			}

			if (doubleUnderline)
				row.Bounds.Height += DOUBLE_UNDERLINE_ADDITIONAL_SPACE;
			else if (singleUnderline)
				row.Bounds.Height += SINGLE_UNDERLINE_ADDITIONAL_SPACE;
		}

		protected virtual int ResizeComponents(RowComponent row, int minRowHeight)
		{
			int rowHeight = minRowHeight;
			foreach (DisplayComponent dispComponent in row.Components)
			{
				if (dispComponent.Bounds.Height > rowHeight)
					rowHeight = dispComponent.Bounds.Height;
			}

			// Clipping compares each component only with the next one in the list, so the list
			// must run left to right. Example: a cell at X 10 that is 50 wide ends at 60; if the
			// next starts at X 40, the cell is cut to 30 wide.
			for (int c = 0; c < row.Components.Count; ++c)
			{
				DisplayComponent cell = row.Components[c];

				if (!AllowCellsOverlap)
				{
					if (c < row.Components.Count - 1) 
					{
						int curRight = row.Components[c].Bounds.X + row.Components[c].Bounds.Width;
						int nextLeft = row.Components[c + 1].Bounds.X;
						if (curRight > nextLeft)
							row.Components[c].Bounds.Width = row.Components[c + 1].Bounds.X - cell.Bounds.X;
					}
				}
				// Shorter cells move down to share the row's bottom edge: a row of 20 and a cell
				// of 14 give Y 6; cells already as tall keep their Y.
				if (cell.Bounds.Height < rowHeight)
					cell.Bounds.Y = rowHeight - cell.Bounds.Height;
			}
			row.Bounds.Height = rowHeight;
			return rowHeight;
		}

		/// <summary>
		/// This will be implemented by any subclasses which need to create the RowComponents.  Each different
		/// type will have their own way of creating components.
		/// </summary>
		protected virtual RowComponent CreateRowComponents(DisplayComponent parent, RawData data, DisplayInfo displayInfo)
		{
			// The default gives an empty, zero-sized row, which CreateRow and GetMaxHeight then
			// size to the style height.
			return new RowComponent(parent, new Bounds(0, 0, 0, 0), 0);
		}

        /// <summary>
        /// CollapseGroupNode calls this on its collapsed row with true or false; the base does
        /// nothing.
        /// </summary>
        public virtual void CollapseToThisRow(bool collapse)
        { }
	}
}
