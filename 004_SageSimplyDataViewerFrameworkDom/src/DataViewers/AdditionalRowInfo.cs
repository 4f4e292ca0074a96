/*
 * Builds a report row holding one line of text that spans the visible width minus the parent's
 * offset and an indent; the row has no source record index (-1) and no viewer.
 */
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
	public class AdditionalRowInfo : RowInfo
	{
		private string m_text;
		private TextualStyle m_style;
		private int m_indent;
		private bool m_repeatHorizontal;

		public AdditionalRowInfo(string text, TextualStyle style, int indent)
			: base(-1, null)
		{
			m_text = text;
			m_style = style;
			m_indent = indent;
			m_repeatHorizontal = true;
		}

		public AdditionalRowInfo(string text, TextualStyle style, int indent, bool repeatHorizontal)
			: this(text, style, indent)
		{
			m_repeatHorizontal = repeatHorizontal;
		}

		public string Text
		{
			get { return m_text; }
		}

		new public TextualStyle Style
		{
			get { return m_style; }
			set { m_style = value; }
		}

		public int Indent
		{
			get { return m_indent; }
		}

		protected override RowComponent CreateRowComponents(DisplayComponent parent, RawData data, DisplayInfo displayInfo)
		{
			// Example: visible width 800, parent ActualX 50 and indent 20 give width 750, a row at
			// X 20 that is 730 wide, and a text cell at X 0 inside that row.
			int width = displayInfo.VisibleRect.Width;
			if (parent != null)
				width -= parent.ActualX;

			int height = displayInfo.GetHeight(Style);

			Bounds strBounds = new Bounds(0, 0, width - Indent, height);
			Bounds rowBounds = new Bounds(Indent, 0, width - Indent, height);

			RowComponent row = new RowComponent(parent, rowBounds, 0);
			row.Style = Style;

			TextCell txt = new TextCell(row, Text, strBounds, 0);
			// When repeating is off, later horizontal pages get the row with its height but
			// without the text.
			if (!m_repeatHorizontal && displayInfo.Paginating() && displayInfo.PaginateInfo.HorzPageIdx > 0)
				return row;
			row.Components.Add(txt);
			return row;
		}
	}
}
