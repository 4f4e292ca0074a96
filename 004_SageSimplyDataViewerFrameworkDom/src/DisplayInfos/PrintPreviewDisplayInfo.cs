/*
 * Sends printing to a preview instead of a printer: Print hands the PrintDocument to the preview,
 * each page's offset is widened by the hard margins before the base handler rescales it, and the
 * last page number reached is reported to the preview as its page count.
 */
using System.Drawing;
using System.Drawing.Printing;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
	public class PrintPreviewDisplayInfo : PrintDisplayInfo
	{
		public PrintPreviewDisplayInfo( IPrintPreview printPreview, PrinterSettings printSettings, DataViewer viewer, string documentName ) : base( printSettings, viewer, documentName )
		{
			m_printPreview = printPreview;
		}


		public override void Print()
		{
			if( this.PrinterSettings != null )
			{
				CalculatePrintArea();
				m_printPreview.Document = this.PrinterDocument;
			}
		}
	
		protected override void OnPrintPage( object sender, PrintPageEventArgs e )
		{
			float oldXform = e.Graphics.Transform.OffsetX;
			float oldYform = e.Graphics.Transform.OffsetY;

			e.Graphics.TranslateTransform( -oldXform, -oldYform );

			oldXform += e.PageSettings.HardMarginX;
			oldYform += e.PageSettings.HardMarginY;

			e.Graphics.TranslateTransform( oldXform, oldYform );

			base.OnPrintPage (sender, e);
		}

		protected override void OnEndPrint( object sender, PrintEventArgs e )
		{
			if( m_printPreview != null )
			{
				// Unlike the base handler, this one does not reset PaginateInfo.
				m_printPreview.NumOfPages = this.PaginateInfo.PageNum;
			}
		}

		#region Fields
		private IPrintPreview m_printPreview;
		#endregion
	}
}
