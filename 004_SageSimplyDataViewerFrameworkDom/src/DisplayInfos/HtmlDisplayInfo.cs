/*
 * Builds an HTML page in which every cell becomes an absolutely positioned DIV placed in points,
 * with its font settings in a shared CSS class. Initialize writes the head and opens the style
 * block; DrawCell buffers the body markup and registers style classes; CleanUp then writes the
 * collected classes, closes the head and writes the buffered body and closing tags. The body has
 * to be buffered because the style block that comes before it is complete only after every cell is
 * drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
	public class HtmlDisplayInfo : TextualDisplayInfo 
	{
		#region Constants
		/// <summary>
		/// Takes the title as {0} and leaves the STYLE block open for the classes written in
		/// CleanUp.
		/// </summary>
		private const string szStyle1 = "<HTML>\r\n<HEAD>\r\n<TITLE>{0}</TITLE>\r\n<STYLE TYPE=\"text/css\" MEDIA=\"print, screen\">\r\n<!--\r\n";
		private const string szStyle2 = "-->\r\n</STYLE>\r\n</HEAD>\r\n<BODY>\r\n<P>\r\n";
		private const string szEnd = "</P>\r\n</BODY>\r\n</HTML>\r\n";
		#endregion

		public HtmlDisplayInfo( string fileName, string title ) : base( fileName )
		{
			m_title = title;
		}
		#region Public Members

		public string Title
		{
			get{ return m_title; }
			set{ m_title = value; }
		}

		protected override bool UseHeightCache
		{
			get{ return true; }
		}
		#endregion
			
		#region Translatable overrides
		public override void Initialize ()
		{
			base.Initialize ();

			string finalStyle = string.Format( szStyle1,
										m_title );

			Writer.Write( finalStyle );
		}
		public override void CleanUp ( bool aborted )
		{		
			// Each entry maps a CSS declaration block to its class name, producing lines such as
			// span.s0{font-size: 10pt;...}.
			foreach ( KeyValuePair<string, string> style in m_styleLookup)
			{
				Writer.Write( "span." + style.Value );
				Writer.WriteLine( style.Key );
			}

			// Fixed classes for the three underline kinds DrawCell picks from: none, a single
			// border and a double border.
			Writer.WriteLine("div.u0{position: absolute;}");
			Writer.WriteLine("div.u1{position: absolute;border-bottom: 1px solid}");
			Writer.WriteLine("div.u2{position: absolute;border-bottom: 3px double}");

			Writer.Write( szStyle2  );
			Writer.Write( m_stringBuilder.ToString() );
			Writer.Write( szEnd );

			base.CleanUp (aborted);
		}

		public override void DrawCell ( CellComponent cell )
		{
			base.DrawCell ( cell );

			TextualStyle style = cell.TextStyle;

			string cssStyle = GetCssStyle( style );

			string printText = cell.DisplayString;

			// Text is wrapped to the cell width before escaping, so the character references don't
			// count toward the width.
			printText = SplitAndCheckStringLength( printText, cell.Bounds.Width, style );

			printText = EscapeText( printText );

			string cellStyle = "";

			cellStyle += string.Format( "left: {0}pt;", cell.ActualX );
			cellStyle += string.Format( "top: {0}pt;", cell.ActualY );
			cellStyle += string.Format( "width: {0}pt;", cell.Bounds.Width );
			cellStyle += string.Format( "height: {0}pt;", cell.Bounds.Height );

			// no need to do anything for left align since its default
			if( style.HAlignment != HAlign.Left )
			{
				cellStyle += string.Format( "text-align: {0};", AlignString( style.HAlignment ) );
			}

			// Double underline wins because it is tested last; this underline is a border on the
			// DIV, separate from the font underline applied below.
			string divStyle = "u0";
			if ( cell.Underlining == CellUnderline.Single )
			{
				divStyle = "u1";
			}
			if ( cell.Underlining == CellUnderline.Double )
			{
				divStyle = "u2";
			}


			if( style.IsUnderLine )
			{
				printText = string.Format("<u>{0}</u>", printText );
			}


			string stringFormat = "<DIV NOWRAP style=\"{0}\" CLASS=\"{1}\"><SPAN NOWRAP CLASS=\"{2}\">{3}</SPAN></DIV>";

			string formattedString = string.Format( stringFormat, cellStyle, divStyle, cssStyle, printText );

			m_stringBuilder.Append( formattedString );

			// A line break goes into the buffer after the first cell drawn for each new row.
			if( cell.Row != LastExportRow )
			{
				m_stringBuilder.Append( Environment.NewLine );
			}

			LastExportRow = cell.Row;
		}

		public override Dimension MeasureString ( string str, TextualStyle style )
		{
			return MeasureStringBasedOnDisplay( str, style );
		}

		public override int GetHeight ( TextualStyle style )
		{
			//get the screen device context
			IntPtr screenDC = Win32GdiInterop.CreateDC("DISPLAY",null,null,IntPtr.Zero);
			Graphics gScreen = Graphics.FromHdc( screenDC );

			int retVal = GetHeight( gScreen, style );

			//clean up the hdc
			gScreen.Dispose();
			Win32GdiInterop.DeleteDC( screenDC );

			return retVal;
		}
		#endregion

		#region Private Members

		private string EscapeText( string printText )
		{
			string escapedText = "";
			foreach ( char c in printText )
			{
				// Only ASCII letters, digits and line breaks pass through unchanged; everything
				// else becomes a numeric character reference, so "<" turns into &#60;.
				if( DontFixChar( c ) )
				{
					escapedText += c;
				}
				else
				{
					int i = c;
					escapedText += "&#" + i.ToString()  + ";";
				}
			}
			
			// This works because DontFixChar lets \r and \n through unescaped, while an & has
			// already become &#38; and a space &#32;.
			escapedText = escapedText.Replace( Environment.NewLine, "<BR/>" );

			return escapedText;
		}

		private bool DontFixChar( char c )
		{
			if ( Char.IsDigit( c ) )
			{
				return true;
			}

			if ( c == '\r' || c == '\n' )
			{
				return true;
			}

			if ( c >= 'a' && c <= 'z' )
			{
				return true;				
			}

			if ( c >= 'A' && c <= 'Z' )
			{
				return true;				
			}


			return false;
		}

		private string ConvertToHtmlColor( Color color )
		{
			int red = color.R;
			int green = color.G;
			int blue = color.B;

			return string.Format( "rgb({0}, {1}, {2})", red, green, blue );		

		}

		private string AlignString( HAlign hAlign )
		{
			switch (hAlign)
			{
				case HAlign.Center:
					return "center";
		
				case HAlign.Left:
					return "left";
					
				case HAlign.Right:
					return "right";
					
				default:
					return "";
					
			}
		}

		private string GetCssStyle( TextualStyle style )
		{
			// The next class name is computed before the lookup but used only for a new
			// declaration block; e.g. two cells with the same style both get s0, and the next
			// distinct style gets s1.
			string retVal = "s" + m_styleLookup.Count.ToString();
			
			string fontStyle = "normal";
			string fontWeight = "normal";

			if( style.IsItalic )
			{
				fontStyle = "italic";
			}

			if( style.IsBold )
			{
				fontWeight = "bold";
			}


			string htmlFont = ConvertToHtmlColor( style.FontColor );

			string cssClass = "{";

			cssClass += string.Format( "font-size: {0}pt;", style.FontSize );
			cssClass += string.Format( "font-style: {0};", fontStyle );
			cssClass += string.Format( "font-weight: {0};", fontWeight );
			cssClass += string.Format( "font-family: {0};", style.FontFamily );
			cssClass += string.Format( "color: {0};", htmlFont );
			cssClass += "vertical-align: center;";

			cssClass += "}";


			// see if we already have a font like this, share it if we do
			if( m_styleLookup.ContainsKey( cssClass ) )
			{
				return m_styleLookup[ cssClass ];
			}
			
			m_styleLookup.Add( cssClass, retVal );

			return retVal;
		}

		private string m_title;
		private Dictionary<string, string> m_styleLookup = new Dictionary<string, string>();
		private StringBuilder m_stringBuilder = new StringBuilder();

		#endregion
	}
}
