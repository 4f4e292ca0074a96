using System;
using System.Drawing.Printing;
using System.Drawing;
using GetDeviceCapsType = Sage.Simply.DataViewerFramework.Domain.Win32GdiInterop.DeviceCapIndex;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
    /// <summary>
    /// Encapsulates the PageSetupInformation when the target is a printer.
    /// 
    /// Stores off printer based page settings in its own points estimation.
    /// This is because the printer will generally request that the width of
    /// anything printed is based on 1/72nd of an inch bsed on their conversion
    /// system.  
    /// 
    /// Therefore in this class we store off the pageSize and such in the printer
    /// enumerated conversion system.  This means that a 1200x1600 300 DPI page
    /// would be stored in the pagesize as 850x1100 (8.5in x 11.0in @ 100 Units/Inch).
    /// Both the page size and printable area need to have this printer conversion
    /// system.
    /// 
    /// On the other side in PrintPreview.cs we create a separate graphics object
    /// which controls the drawing in the preview window, the components on the preview window
    /// will have mapped them to the 85x1100 system (inherited from PageSetupInfo) and
    /// automatically convert to the 100x100 system and then handled by the DisplayInfo.
    /// (PrintDisplayInfo).
    /// </summary>
    public class PrinterPageSetupInfo : PageSetupInfo
    {
        #region Private members

        private PrinterSettings m_printerSettings;
        private String m_printerName;

        private PointF m_cacheHardMargins;
        private SizeF m_cachePrintSize;
        private SizeF m_cachePageSize;

        private bool m_isValidPrinterName = true;
        #endregion

        #region Construction/Destruction
        public PrinterPageSetupInfo(PrinterSettings printerSettings)
        {
            // Letter size in hundredths of an inch is the fallback when no valid printer supplies
            // a size.
            m_cachePageSize = new SizeF(850, 1100);
            PrinterSettings = printerSettings;
        }	

        #endregion

        #region Properties

        public override bool IsPrinter
        {
            get { return true; }
        }

        public PrinterSettings PrinterSettings
        {
            get { return m_printerSettings; }
            set
            {
                // Invalid settings are not stored; a named but invalid printer is flagged through
                // IsValidPrinterName instead.
                if (value != null && value.IsValid)
                {
                    m_printerSettings = value;
                    IntPtr hDC = CreateDC();
                    if (hDC != IntPtr.Zero)
                    {
                        CachePageSettings(hDC);
                        CalculateSizesFromCache();
                    }
                    // Called even when the handle is zero.
                    Win32GdiInterop.DeleteDC(hDC);
                }
                else
                {
                    if (value != null && value.PrinterName != String.Empty)
                    {
                        m_isValidPrinterName = false;
                    }
                }
            }
        }

        public bool IsValidPrinterName
        {
            get { return m_isValidPrinterName; }

        }
        #endregion

        public override IntPtr CreateDC()
        {
            if ((m_printerSettings == null) || (m_printerSettings.IsValid == false))
                return IntPtr.Zero;

            // GetHdevmode returns a newly allocated global block, which is locked only while the
            // DC is made and then freed.
            IntPtr hHandle = m_printerSettings.GetHdevmode();
            IntPtr ptr = Win32GdiInterop.GlobalLock(hHandle);
            IntPtr hDC = Win32GdiInterop.CreateDC(m_printerSettings.PrinterName, m_printerSettings.PrinterName, null, ptr);
            Win32GdiInterop.GlobalUnlock(hHandle);
            Win32GdiInterop.GlobalFree(hHandle);

            return hDC;
        }

        public void SetPrintMargins(int left, int top, int right, int bottom)
        {
            Margins margins = new Margins();
            // Each requested margin is raised to at least the printer's hard margin, since the
            // device cannot print inside it.
            margins.Left = Math.Max((int)m_cacheHardMargins.X, left);
            margins.Top = Math.Max((int)m_cacheHardMargins.Y, top);
            // The hard right margin is page width minus printable width minus the left offset; for
            // example 850 - 800 - 25 gives 25.
            margins.Right = Math.Max((int)(m_cachePageSize.Width - m_cachePrintSize.Width - m_cacheHardMargins.X), right);
            margins.Bottom = Math.Max((int)(m_cachePageSize.Height - m_cachePrintSize.Height - m_cacheHardMargins.Y), bottom);

            m_printerSettings.DefaultPageSettings.Margins = margins;

            // Convert values from 100 units per inch back to points
            int printableWidth = ((int)m_cachePageSize.Width - margins.Left - margins.Right) * 72 / 100;
            int printableHeight = ((int)m_cachePageSize.Height - margins.Top - margins.Bottom) * 72 / 100;
            PrintableArea = new Rectangle(0, 0, printableWidth, printableHeight);
        }

        #region Private Methods

        private void CachePageSettings(IntPtr hDC)
        {
            // Cache the values so that we don't have to look it up later (need to
            // be able to convert to points in case the printer name is removed.
            m_printerName = m_printerSettings.PrinterName;

            int xDpi = Win32GdiInterop.GetDeviceCaps(hDC, (int)GetDeviceCapsType.LOGPIXELSX);
            int yDpi = Win32GdiInterop.GetDeviceCaps(hDC, (int)GetDeviceCapsType.LOGPIXELSY);
            int pageWidth = Win32GdiInterop.GetDeviceCaps(hDC, (int)GetDeviceCapsType.PHYSICALWIDTH);
            int pageHeight = Win32GdiInterop.GetDeviceCaps(hDC, (int)GetDeviceCapsType.PHYSICALHEIGHT);
            int hardLeftMargin = Win32GdiInterop.GetDeviceCaps(hDC, (int)GetDeviceCapsType.PHYSICALOFFSETX);
            int hardTopMargin = Win32GdiInterop.GetDeviceCaps(hDC, (int)GetDeviceCapsType.PHYSICALOFFSETY);
            int printableWidth = Win32GdiInterop.GetDeviceCaps(hDC, (int)GetDeviceCapsType.HORZRES);
            int printableHeight = Win32GdiInterop.GetDeviceCaps(hDC, (int)GetDeviceCapsType.VERTRES);

            // Cache the page size and printable area using a 100 units per inch conversion off the DPI
            m_cachePageSize = new SizeF(pageWidth * 100 / xDpi, pageHeight * 100 / yDpi);
            m_cacheHardMargins = new PointF(hardLeftMargin * 100 / xDpi, hardTopMargin * 100 / yDpi);
            m_cachePrintSize = new SizeF(printableWidth * 100 / xDpi, printableHeight * 100 / yDpi);
        }

        private void CalculateSizesFromCache()
        {
            // Convert values from 100 units per inch back to points.
            PrintableArea = new Rectangle(0, 0,
                (int)(m_cachePrintSize.Width * 72 / (100)),
                (int)(m_cachePrintSize.Height * 72 / (100)));
            // For example 850 x 1100 hundredths becomes 612 x 792 points.
            PageSize = new Size((int)(m_cachePageSize.Width * 72 / (100)), (int)(m_cachePageSize.Height * 72 / (100)));
        }
        #endregion
    }
}
