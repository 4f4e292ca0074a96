/*
 * Page setup for drawing on screen: the page size is either zero or the given width and height,
 * and the printable area covers the whole page from the origin.
 */
using System;
using System.Drawing;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
	/// <summary>
	/// Encapsulates information about displaying dataviewers on the screen.
	/// </summary>
	public class ScreenPageSetupInfo : PageSetupInfo
	{
		#region Public Methods

		public ScreenPageSetupInfo()
		{
			// This zero-sized setup is the DataViewer default.
			PageSize = new Size(0, 0);
			PrintableArea = new Rectangle(0, 0, 0, 0);
		}

		public ScreenPageSetupInfo(int width, int height)
		{
			PageSize = new Size(width, height);
			PrintableArea = new Rectangle(0, 0, width, height);
		}

        public override bool IsPrinter
        {
            get { return false; }
        }

        public override IntPtr CreateDC()
        { 
            // Returns a display device context, not a printer one.
            return Win32GdiInterop.CreateDC("DISPLAY", null, null, IntPtr.Zero);
        }

		#endregion
	}
}
