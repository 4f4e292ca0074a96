namespace Sage.Simply.Common
{
	/// <summary>
	/// The font of one kind of report row: colour (a Win32 RGB value), face, size in points, bold
	/// and italic.
	/// </summary>
	public interface ITextStyle
	{
		int Color { get; set; }
		string FontFace { get; set; }
		short FontSize { get; set; }
		bool IsBold { get; set; }
		bool IsItalic { get; set; }
	}

	/// <summary>
	/// The text style of a report row as the report display options store it.
	/// </summary>
	public class ReportTextStyle : ITextStyle
	{
		public ReportTextStyle(int color, string fontFace, short fontSize, bool isBold, bool isItalic)
		{
			Color = color;
			FontFace = fontFace;
			FontSize = fontSize;
			IsBold = isBold;
			IsItalic = isItalic;
		}

		public int Color { get; set; }
		public string FontFace { get; set; }
		public short FontSize { get; set; }
		public bool IsBold { get; set; }
		public bool IsItalic { get; set; }
	}
}
