/*
 * Row component that formats the row through the display info and draws its cells in order. For
 * each cell flagged ConnectLineToNext, it draws a dashed line, dotted when printing, from the end
 * of that cell's text to the start of the next cell's text, along the bottom of the cell.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using System.Diagnostics;

namespace Sage.Simply.DataViewerFramework.Domain
{
	[DebuggerDisplay("rowID:{m_rowID} cells:{Components.Count}")]
	public class RowComponent : CompositeComponent
	{
		private int m_rowID;
		private int m_rowNum;

		public RowComponent(DisplayComponent parent, Bounds bounds, int rowID) : base(parent, bounds)
		{
			m_rowID = rowID;
		}

		public int RowID
		{
			get { return m_rowID; }
			set { m_rowID = value; }
		}

		public int RowNum
		{
			get { return m_rowNum; }
			set { m_rowNum = value; }
		}

		public override void Display(DisplayInfo displayInfo)
		{
			displayInfo.FormatRow(this);

			if (Components.Count <= 0)
				return;

			// i is the index of the component after the current one, so the last component never
			// connects; that next component must be a CellComponent.
			int i = 1;
			foreach (DisplayComponent dispComponent in Components)
			{
				// This will not update the position because the parent
				// is already known.
				dispComponent.Display(displayInfo);

				CellComponent cell = dispComponent as CellComponent;
				if (cell != null && cell.ConnectLineToNext && i < Components.Count)
				{
					CellComponent nextCell = Components[i] as CellComponent;
					string cellString = displayInfo.SplitAndCheckStringLength(cell.DisplayString,
						cell.Bounds.Width, cell.Style);
					string nextCellString = displayInfo.SplitAndCheckStringLength(nextCell.DisplayString,
						nextCell.Bounds.Width, nextCell.Style);
					
					Dimension strDim = displayInfo.MeasureString(cellString, cell.Style);
					int width = (int)strDim.Width;
					Pen p = new Pen(Color.Black);
					try
					{
						p.DashStyle = DashStyle.Dash;

						int msgHeight = cell.ActualY + cell.Bounds.Height;
						Point pt1 = new Point(cell.ActualX + width, msgHeight);
						// The next cell's text is taken to end at its right edge: a next cell at
						// ActualX 200 that is 80 wide, with text 30 wide, gives an end point at X
						// 250.
						Point pt2 = new Point(nextCell.ActualX + nextCell.Bounds.Width - (int)displayInfo.MeasureString(nextCellString, cell.Style).Width, msgHeight);

						if (displayInfo is IPrintDisplayInfo)
							p.DashStyle = DashStyle.Dot;

						displayInfo.DrawLine(p, pt1, pt2);
					}
					finally
					{
						p.Dispose();
					}
				}
				++i;
			}
		}
	}
}
