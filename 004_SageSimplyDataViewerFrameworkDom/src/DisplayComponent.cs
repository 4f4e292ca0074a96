/*
 * Base of the display tree: each component keeps bounds relative to its parent, finds its absolute
 * position by adding up the parent offsets, and takes the nearest ancestor's style when it has
 * none of its own.
 */
using System.Drawing;

using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using System.Collections.Generic;

namespace Sage.Simply.DataViewerFramework.Domain
{
	public abstract class DisplayComponent
	{
		private Bounds m_bounds;
		private DisplayComponent m_parent;
		private TextualStyle m_style = null;
		private readonly Color DefaultBackground = Color.White;

		public DisplayComponent(DisplayComponent parent, Bounds bounds)
		{
			m_bounds = bounds;
			m_parent = parent;
		}

		public DisplayComponent Parent
		{
			get { return m_parent; }
			set { m_parent = value; }
		}

		public Bounds Bounds
		{
			get { return m_bounds; }
			set { m_bounds = value; }
		}

		public int ActualX
		{
			// Example: a parent at X 100 holding a child at X 10 gives the child an ActualX of
			// 110.
			get
			{
				if (m_parent == null)
					return this.Bounds.X;
				return m_parent.ActualX + this.Bounds.X;
			}
		}

		public int ActualY
		{
			get
			{
				if (m_parent == null)
					return this.Bounds.Y;
				return m_parent.ActualY + this.Bounds.Y;
			}
		}

		public virtual TextualStyle Style
		{
			get
			{
				return this.m_style != null ? m_style : m_parent != null ? m_parent.Style : null;
			}
			set { m_style = value; }
		}

		public virtual void Display(DisplayInfo displayInfo)
		{
		    
		}

		public virtual DisplayComponent FindComponent(int x, int y)
		{
			// The test includes the right and bottom edges, so a point on an edge that two
			// neighbours share hits both of them.
			if (x >= ActualX && x <= ActualX + Bounds.Width && y >= ActualY && y <= ActualY + Bounds.Height)
				return this;
			return null;
		}

		public virtual List<CellComponent> FindComponentsFromFindInfo(ScreenPrintDisplayInfo displayInfo)
		{
			return null;
		}
	}
}
