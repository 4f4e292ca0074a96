/*
 * Exports the viewer's pages to a PDF file through the PDF creator library, turning each cell and
 * line into a text or line object positioned in twips. The constructor runs its steps in order:
 * first a device context and Graphics for measuring, then the page margins, then the library and
 * an open output file. Print asks the viewer for the page count and redraws the viewer once per
 * page, saving each page as it goes. CleanUp ends the save, closes the file and releases the
 * library and the device context, whether or not the export was aborted.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using Amyuni.PDFCreator;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
	public class PdfDisplayInfo : ExportDisplayInfo, IPrintDisplayInfo
	{		
		#region Constructors

		public PdfDisplayInfo( string fileName, DataViewer viewer ) : base ( fileName )
		{
            m_viewer = viewer;
			
			InitializeGraphics( viewer );
			InitializeMargins( viewer );
			InitializePDFCreator( viewer );
			// The drawing and visible areas both start as the whole printable area of the page
			// setup.
			PaintRect = VisibleRect = m_viewer.PageSetupInfo.PrintableArea;
			this.PaginateInfo= new PaginateInfo();
			}

        	#endregion

		#region Private Properties
		/// <summary>
		/// Progress runs up to the page count set in Print.
		/// </summary>
		protected override int MaxProgress
		{
			get{ return this.PaginateInfo.Pages; }
		}

		IacDocument Document
		{
			get{ return m_document; }
			set{ m_document = value; }
		}

		IacPage Writer
		{
			get{ return m_writer; }
			set{ m_writer = value; }
		}


		Graphics Graphics
		{
			get{ return m_graphics; }
			set{ m_graphics = value; }
		}

		Point TopLeftMargin
		{
			get{ return m_pageMargins; }
		}
		#endregion

		#region IPrintDisplayInfo Members
		public void Print()
		{
			this.PaginateInfo.Pages = m_viewer.CalcPages( this );
			
			// Pages are numbered from 1; Display draws the current page into Writer through
			// DrawCell and DrawLine, and that page is saved and cleared before the next one.
			for( int i = 1; i <= this.PaginateInfo.Pages; ++i )
			{
				this.PaginateInfo.PageNum = i;
				Document.AddPage( i );
				Writer = Document.GetPage( i );
				InitializeWriter();
				m_viewer.Display( this );
				Document.SavePageNumber( i );
				UpdateProgress( i );
				Writer.Clear();
			}
		}
		#endregion

		#region DisplayInfo Overrides
		public override void DrawLine( System.Drawing.Pen pen, System.Drawing.Point from, System.Drawing.Point to )
		{
			IacObject lineObject = Writer.CreateObject( IacObjectType.iacObjectTypeLine, "" );

			// Coordinates are points relative to the printable area, so the margin is added before
			// converting to twips.
			lineObject.Attribute( "Left" ).Value = PointTwipHelper.ConvertXPointToTwip( from.X + TopLeftMargin.X );
			lineObject.Attribute( "Right" ).Value = PointTwipHelper.ConvertXPointToTwip( to.X + TopLeftMargin.X );
			lineObject.Attribute( "Top" ).Value = PointTwipHelper.ConvertYPointToTwip( from.Y + TopLeftMargin.Y );
			lineObject.Attribute( "Bottom" ).Value = PointTwipHelper.ConvertYPointToTwip( to.Y + TopLeftMargin.Y  );
			lineObject.Attribute( "StrokeColor" ).Value = GetColorValue( pen.Color );
			lineObject.Attribute( "StrokeWidth" ).Value = Math.Max( pen.Width - 1, 0); //PDF creator doesn't undertand lines of with 1;
			// 0 is solid; only Dash and Dot map to 1 and 2, and any other dash style draws solid.
			int strokeStyle = 0;

			if( pen.DashStyle == System.Drawing.Drawing2D.DashStyle.Dash )
				strokeStyle = 1;
			else if( pen.DashStyle == System.Drawing.Drawing2D.DashStyle.Dot )
				strokeStyle = 2;
			
			lineObject.Attribute( "StrokeStyle" ).Value = strokeStyle;
		}

		public override void CleanUp( bool aborted )
		{
			// The document finishes saving before its stream is closed, and the Graphics is
			// disposed before the DC it was built on is deleted.
			Document.EndSave();
			m_fileStream.Close();
			
			acPDFCreatorLib.Terminate();
			m_graphics.Dispose();
			Win32GdiInterop.DeleteDC( m_hDC );
		}

		public override void DrawCell( CellComponent cell )
		{
			if( IsAborted )
			{
				// An abort is signalled by throwing from the middle of the page being drawn.
				throw new ExportAbortedException();
			}

			string fontString = CreateFontString( cell.TextStyle );
			int textColor = GetColorValue( cell.TextStyle.FontColor );

			string printText = cell.DisplayString;

			printText = SplitAndCheckStringLength( printText, cell.Bounds.Width,
											   cell.TextStyle );
			
			System.Collections.Generic.List<string> lines = DisplayInfo.SplitStrings( printText, System.Environment.NewLine );
			
			int cellTopPosition = cell.ActualY + TopLeftMargin.Y;
			int height = cell.Bounds.Height;

			// Multi-line text gives each line an equal share of the cell height; e.g. height 30
			// with 3 lines gives 10 per line, with tops at y, y+10 and y+20, and integer division
			// drops any remainder.
			if ( lines.Count>1)
			{
				height /= lines.Count;
			}

			for (int count = 0; count < lines.Count; count++)
			{
				IacObject pdfTextObject = Writer.CreateObject( IacObjectType.iacObjectTypeText, "" );
				pdfTextObject.Attribute( "TextFont" ).Value = fontString;
				pdfTextObject.Attribute( "Left" ).Value = PointTwipHelper.ConvertXPointToTwip( cell.ActualX + TopLeftMargin.X );
				pdfTextObject.Attribute( "Right" ).Value = PointTwipHelper.ConvertXPointToTwip( cell.ActualX + cell.Bounds.Width + TopLeftMargin.X );
				pdfTextObject.Attribute( "Top" ).Value = PointTwipHelper.ConvertYPointToTwip( cellTopPosition);
				pdfTextObject.Attribute( "Bottom" ).Value = PointTwipHelper.ConvertYPointToTwip( cellTopPosition + height );
				pdfTextObject.Attribute( "HorzAlign" ).Value = GetAlignmentValue( cell.TextStyle );
				pdfTextObject.Attribute( "VertAlign" ).Value = 2; //AlignmentVertTop
				pdfTextObject.Attribute( "Text" ).Value = lines[count];
				pdfTextObject.Attribute( "TextColor" ).Value = textColor;

				cellTopPosition += height;
			}

			// draw the underlining if we have it
			AddUnderlining( cell );
		}

		public override int GetHeight( TextualStyle style )
		{
			return GetHeight( Graphics, style );
		}

		public override Dimension MeasureString( string str, TextualStyle style )
		{
			// An empty string measures as a default Dimension without creating a font.
			if (str == "")
				return new Dimension();

			System.Drawing.SizeF stringSize = new SizeF();
			Font font =style.CreateFont();
				try
				{
				stringSize = Graphics.MeasureString( str, font);
				}
				finally
				{
				  // The font is disposed even if measuring throws.
				  if (font!= null)
					  font.Dispose();
				}

			Dimension dim = new Dimension( stringSize.Width, stringSize.Height );
		
			return dim;
		}
		#endregion
			
		#region Public Static methods
		public static int GetColorValue( Color color )
		{
			// Packs the color as 0x00BBGGRR with red in the low byte; e.g. pure red gives 255 and
			// pure blue 16711680.
			return ( color.B << 16 ) | ( color.G << 8 ) | color.R;
		}
		#endregion

		#region Protected methods
		protected override int ConvertHeightToPoint( Graphics graphics, int height )
		{
			if( m_usePrinter )
			{
				// Scales by 72/100; e.g. 100 becomes 72.
				return height * 72/100;
			}
			else
			{
				return base.ConvertHeightToPoint( graphics, height );
			}
		}
		#endregion

		#region Private Methods

		private void InitializeGraphics( DataViewer viewer)
		{
			m_usePrinter = false;
			// Uses the page setup's DC when there is one, otherwise a screen DC; only a real page
			// setup DC can set m_usePrinter, taken from IsPrinter.
			m_hDC = viewer.PageSetupInfo.CreateDC();
			
			if( m_hDC == IntPtr.Zero )
			{
				m_hDC = Win32GdiInterop.CreateDC("DISPLAY",null,null,IntPtr.Zero);
			}
			else
			{
				m_usePrinter = viewer.PageSetupInfo.IsPrinter;
			}

			m_graphics = Graphics.FromHdc( m_hDC );
			// Makes Graphics.MeasureString return sizes in points.
			m_graphics.PageUnit = GraphicsUnit.Point;
		}

		private void InitializeMargins( DataViewer viewer)
		{
		 	PageSetupInfo info = viewer.PageSetupInfo;

			PrinterPageSetupInfo printInfo = info as PrinterPageSetupInfo;

			if( printInfo != null )
			{
				Margins margin = printInfo.PrinterSettings.DefaultPageSettings.Margins.Clone() as Margins;
				// Margins are hundredths of an inch converted to points, so a 1-inch margin of 100
				// becomes 72; other page setups get no margin.
				m_pageMargins = new Point( margin.Left * 72/100, margin.Top * 72/100);
			}
			else
			{
				m_pageMargins = new Point( 0, 0 );
			}

			m_pageSize = new Size( info.PageSize.Width, info.PageSize.Height );
		}

		private void InitializePDFCreator( DataViewer viewer)
		{
			acPDFCreatorLib.Initialize();
			acPDFCreatorLib.SetLicenseKey("Example Licensee", "YOUR_LICENSE_KEY");
			m_document = new IacDocument();
			
			// FileMode.Create overwrites any existing file; StartSave ties the document to this
			// stream so Print can save the pages one by one.
			m_fileStream = new FileStream( this.FileName, FileMode.Create );
			Document.StartSave( m_fileStream, IacFileSaveOption.acFileSaveView );
		}

		private void InitializeWriter()
		{
			Writer.Attribute( "Width" ).Value = PointTwipHelper.ConvertXPointToTwip( m_pageSize.Width );
			Writer.Attribute( "Length" ).Value = PointTwipHelper.ConvertYPointToTwip( m_pageSize.Height );
			// Every page gets the page setup size, in portrait.
			Writer.Attribute("Landscape" ).Value = false;
		}

		private void AddUnderlining( CellComponent cell )
		{
			int textHeight = cell.Bounds.Height;

			if ( cell.Underlining == CellUnderline.Single ||
				 cell.Underlining == CellUnderline.Double )
			{
				int yLine = cell.ActualY + textHeight + 1;
				int xStart = cell.ActualX + 1;

				Point lineStartPoint = new Point( xStart, yLine );
				Point lineEndPoint = new Point( cell.ActualX + cell.Bounds.Width -1, yLine );

				using ( Pen pen = new Pen( Color.Black ) )
				{
					DrawLine( pen, lineStartPoint, lineEndPoint );
				}
			}

			if ( cell.Underlining == CellUnderline.Double )
			{
				int yLine = cell.ActualY + textHeight + 3;
				int xStart = cell.ActualX + 1;

				Point lineStartPoint = new Point( xStart, yLine );
				Point lineEndPoint = new Point( cell.ActualX + cell.Bounds.Width -1, yLine );


				using ( Pen pen = new Pen( Color.Black ) )
				{
					DrawLine( pen, lineStartPoint, lineEndPoint );
				}
			}
		}

		private string CreateFontString( TextualStyle style )
		{
            // Family, size, weight 700 or 400, italic flag and underline flag; e.g.
            // Arial,10,700,0,0 for bold 10 point Arial.
            return string.Format( "{0},{1},{2},{3},{4}", style.FontFamily, style.FontSize,
                                  ( style.IsBold ? 700 : 400 ), ( style.IsItalic ? 1 : 0 ),
                                  ( style.IsUnderLine ? 1 : 0 ) );
		}

		private int GetAlignmentValue( TextualStyle style )
		{
			int alignment = 1; //left

			// Any alignment other than Left, Right or Center stays left.
			if (style.HAlignment == HAlign.Left )
			{
				alignment = 1; //left
			}
			else if (style.HAlignment == HAlign.Right )
			{
				alignment = 3; //right
			}
			else if ( style.HAlignment == HAlign.Center )
			{
				alignment = 2; //center
			}

			return alignment;
		}
		#endregion
			
		#region Fields

        private FileStream m_fileStream;
        private IacDocument m_document;
        #region PDF Creator stuff
        private IacPage m_writer;
        #endregion
		#region members used for measuring
        private Sage.Simply.DataViewerFramework.Domain.DataViewers.DataViewer m_viewer;
        private IntPtr m_hDC;
		private Graphics m_graphics;
		private Size m_pageSize;
		private Point m_pageMargins;
		#endregion

		private bool m_usePrinter;
		#endregion
			
			
	}
}
