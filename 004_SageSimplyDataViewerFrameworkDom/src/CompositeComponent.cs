/*
 * Container component that keeps child components in list order and passes drawing, hit-testing
 * and text search on to them. A point is tested against the container's own bounds first and then
 * against each child until one answers.
 */
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using System.Collections.Generic;

namespace Sage.Simply.DataViewerFramework.Domain
{
	public class CompositeComponent : DisplayComponent
	{
		List<DisplayComponent> m_compents;

		public CompositeComponent(DisplayComponent parent, Bounds bounds)
			: base(parent, bounds)
		{
			m_compents = new List<DisplayComponent>();
		}

		public List<DisplayComponent> Components
		{
			get { return m_compents; }
		}

		public override TextualStyle Style
		{
			get { return base.Style; }
			// Setting a style also sets the height of every child whose resolved style is the new
			// one; this includes children with no style of their own whose Parent is this
			// container.
			set
			{
				base.Style = value;
				foreach (DisplayComponent dComp in Components)
				{
					if (dComp.Style == Style)
						dComp.Bounds.Height = Bounds.Height;
				}
			}
		}

		public override void Display(DisplayInfo displayInfo)
		{
			foreach (DisplayComponent component in Components)
			{
				component.Display(displayInfo);
			}
		}

		public override DisplayComponent FindComponent(int x, int y)
		{
			if (base.FindComponent(x, y) == this)
			{
				foreach (DisplayComponent child in Components)
				{
					if (child.FindComponent(x, y) != null)
						return child.FindComponent(x, y);
				}
				return this;
			}
			return null;
		}

		public override List<CellComponent> FindComponentsFromFindInfo(ScreenPrintDisplayInfo displayInfo)
		{
			if (displayInfo.FindInfo == null)
				return null;
			List<CellComponent> returnValues = new List<CellComponent>();
			foreach (DisplayComponent component in Components)
			{
				List<CellComponent> cells = component.FindComponentsFromFindInfo(displayInfo);
				if (cells != null)
					returnValues.AddRange(cells);
			}

			if (returnValues.Count > 0)
				return returnValues;
			// Returns null rather than an empty list when no child matched, so callers must check
			// for null.
			return null;
		}
	}
}
