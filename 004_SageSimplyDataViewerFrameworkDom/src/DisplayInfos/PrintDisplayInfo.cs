/*
 * Prints the viewer's pages through a PrintDocument, letting the viewer draw each page into the
 * Graphics supplied by the print event. Print sets the printable area and starts printing;
 * OnPrintPage adjusts the page transform, counts the pages once, picks the page number and decides
 * whether more pages follow; OnEndPrint resets the pagination so the next run starts fresh.
 * DrawLine works in pixel units so lines land where the point-based cell drawing expects them.
 */
using System.Drawing;
using System.Drawing.Printing;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
    public class PrintDisplayInfo : ScreenPrintDisplayInfo, IPrintDisplayInfo
	{		
		#region CONVERTFACTOR

		/*
         * for some reason the win32 pInvoke functions don't apply the proper transform to the 
         * print preview or print dc.  This must be the printer taking care of the printer transform on its
         * own... we must factor it out again in our printable area calcs (fortunately the printer transforms seem
         * to be the same every time, revisit this if we start seeing issues with the paper not being the right size
        **/

		public const float	CONVERTFACTOR = 0.72f;

		#endregion

		#region Constructor
		/// <summary>
		/// Passes a null Graphics to the base; the real one is taken from each PrintPage event.
		/// </summary>
		public PrintDisplayInfo(PrinterSettings printSettings, DataViewer viewer, string documentName) : this( null )
		{
			m_printSettings = printSettings;
			m_viewer = viewer;

			m_printDoc = new PrintDocument();

			m_printDoc.DocumentName = documentName;
			m_printDoc.PrintPage += new PrintPageEventHandler( OnPrintPage );
			m_printDoc.QueryPageSettings += new QueryPageSettingsEventHandler( OnQueryPageSettings );
			m_printDoc.EndPrint += new PrintEventHandler( OnEndPrint );

			// Puts the drawing origin at the page margins.
			m_printDoc.OriginAtMargins = true;

			m_printDoc.PrinterSettings = m_printSettings;
		}

		public PrintDisplayInfo( System.Drawing.Graphics g ) : base( g )
		{
			this.PaginateInfo = new PaginateInfo();
		}
		#endregion

		protected PrintDocument PrinterDocument
		{
			get { return m_printDoc; }
		}

		protected PrinterSettings PrinterSettings
		{
			get { return m_printSettings; }
		}

		#region IPrintDisplayInfo Members

		public virtual void Print()
		{
			// Does nothing unless a viewer and valid printer settings are present; the printable
			// area is set first because OnPrintPage uses it.
			if( ( m_viewer != null ) && ( m_printSettings != null ) && ( m_printSettings.IsValid ) )
			{
				CalculatePrintArea();
				m_printDoc.Print();
			}
		}
		#endregion

		#region DisplayInfo Overrides

		public override void DrawLine( System.Drawing.Pen pen, System.Drawing.Point point1, System.Drawing.Point point2 )
		{
			GraphicsUnit oldUnits = Graphics.PageUnit;

			// The line is drawn in device pixels with the translation removed, and the removed
			// offset, taken as points, is then added back in pixels; e.g. 36 at 600 dpi adds 300
			// pixels.
			Graphics.PageUnit = GraphicsUnit.Pixel;

			float oldXform = Graphics.Transform.OffsetX;
			float oldYform = Graphics.Transform.OffsetY;

			Graphics.TranslateTransform( -oldXform, -oldYform );

			try
			{

				Point fromPoint = new Point( PointPixelHelper.ConvertXPointToPixel( point1.X, Graphics ),
											 PointPixelHelper.ConvertYPointToPixel( point1.Y, Graphics ) );

				Point toPoint = new Point( PointPixelHelper.ConvertXPointToPixel( point2.X, Graphics ),
										   PointPixelHelper.ConvertYPointToPixel( point2.Y, Graphics ) );

				int oldXformPixel = (int)( oldXform * Graphics.DpiX / 72 );
				int oldYformPixel = (int)( oldYform * Graphics.DpiY / 72 );

				fromPoint.X += oldXformPixel;
				fromPoint.Y += oldYformPixel;

				toPoint.X += oldXformPixel;
				toPoint.Y += oldYformPixel;

				Graphics.DrawLine( pen, fromPoint, toPoint );
			}
			finally
			{
				// Units and translation are restored even if drawing throws.
				Graphics.PageUnit = oldUnits;
				Graphics.TranslateTransform( oldXform, oldYform );
			}
		}
		#endregion
			
		#region Protected Methods

		protected override int ConvertHeightToPoint( Graphics graphics, int height )
		{
			return height * 72 / 100;
		}

		protected void CalculatePrintArea()
		{
			m_printableArea = m_viewer.PageSetupInfo.PrintableArea;
		}
		#endregion
			
		#region Event Handlers

		protected virtual void OnQueryPageSettings( object sender, QueryPageSettingsEventArgs e )
		{
		}

		protected virtual void OnPrintPage( object sender, PrintPageEventArgs e )
		{
			Graphics = e.Graphics;

			float oldXform = Graphics.Transform.OffsetX;
			float oldYform = Graphics.Transform.OffsetY;

			Graphics.TranslateTransform( -oldXform, -oldYform );

			// The offset is scaled by CONVERTFACTOR before it is applied again; e.g. an offset of
			// 100 becomes 72.
			oldXform *= CONVERTFACTOR;
			oldYform *= CONVERTFACTOR;

			Graphics.TranslateTransform( oldXform, oldYform );

			m_paintRect = m_visibleRect = m_printableArea;

			// The page count is computed on the first page only and reset by OnEndPrint.
			if( this.PaginateInfo.Pages == 0 )
			{
				this.PaginateInfo.Pages = m_viewer.CalcPages( this );
			}
					   
			++this.PaginateInfo.PageNum;
			// For a page range, the first call jumps to FromPage; e.g. with FromPage 3, page 1
			// becomes page 3.
			if( m_printSettings.PrintRange == PrintRange.SomePages )
			{
				if( this.PaginateInfo.PageNum < m_printSettings.FromPage )
				{
					this.PaginateInfo.PageNum = m_printSettings.FromPage;
				}
			}

			if( this.PaginateInfo.PageNum <= this.PaginateInfo.Pages )
			{
				m_viewer.Display( this );
			}

			// A range stops printing at ToPage; otherwise printing stops after the last page. E.g.
			// with 5 pages and ToPage 4, the fourth page ends the job.
			if( ( m_printSettings.PrintRange == PrintRange.SomePages ) && 
				( this.PaginateInfo.PageNum >= m_printSettings.ToPage ))
			{
				e.HasMorePages = false;
			}
			else
			{
				e.HasMorePages = this.PaginateInfo.PageNum < this.PaginateInfo.Pages;
			}
		}

		protected virtual void OnEndPrint( object sender, PrintEventArgs e )
		{
			this.PaginateInfo = new PaginateInfo();
		}
		#endregion
			
		#region Fields
		private System.Drawing.Printing.PrinterSettings m_printSettings;
		private System.Drawing.Rectangle m_printableArea;
		private System.Drawing.Printing.PrintDocument m_printDoc;
		private Sage.Simply.DataViewerFramework.Domain.DataViewers.DataViewer m_viewer;
		#endregion
			
	}
}
