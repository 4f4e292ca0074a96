/*
 * Converts widths between counts of a font's average character width and points, measured on a
 * display device context. Each method selects the font's GDI handle into a new display DC, reads
 * its text metrics and converts through PointPixelHelper at the DC's horizontal DPI. It then frees
 * the font handle and the DC. If GetTextMetrics fails, width is returned unchanged.
 */
using System;
using System.Drawing;
using Sage.Simply.DataViewerFramework.Domain;

namespace Sage.Simply.DataViewerFramework.Domain
{
    public class PointAvgCharHelper
    {
        public static int AvgCharWidthsToPoints(Font font, int width)
        {
            IntPtr hDC = Win32GdiInterop.CreateDC("DISPLAY", null, null, IntPtr.Zero);
            IntPtr hPrev = Win32GdiInterop.SelectObject(hDC, font.ToHfont());
            Win32GdiInterop.TEXTMETRIC textMetric = new Win32GdiInterop.TEXTMETRIC();
            if (Win32GdiInterop.GetTextMetrics(hDC, ref textMetric))
            {
                using(Graphics g = Graphics.FromHdc(hDC))
                {
                    // For example, 10 characters at tmAveCharWidth 7 is 70 pixels; at 96 DPI that
                    // is 70/(96/72), truncated to 52 points.
                    width = width*textMetric.tmAveCharWidth;
                    width = PointPixelHelper.ConvertXPixelToPoint(width, g);
                }
            }
            // Reselecting hPrev takes the font out of the DC and returns the ToHfont handle so it
            // can be deleted.
            IntPtr hFont = Win32GdiInterop.SelectObject(hDC, hPrev);
            Win32GdiInterop.DeleteObject(hFont);
            Win32GdiInterop.DeleteDC(hDC);
            return width;
        }

        public static int PointsToAvgCharWidths(Font font, int width)
        {
            IntPtr hDC = Win32GdiInterop.CreateDC("DISPLAY", null, null, IntPtr.Zero);
            IntPtr hPrev = Win32GdiInterop.SelectObject(hDC, font.ToHfont());
            Win32GdiInterop.TEXTMETRIC textMetric = new Win32GdiInterop.TEXTMETRIC();
            if (Win32GdiInterop.GetTextMetrics(hDC, ref textMetric))
            {
                using(Graphics g = Graphics.FromHdc(hDC))
                {
                    width = PointPixelHelper.ConvertXPointToPixel(width, g);
                    width = (int) Math.Round(((double) width/(double) textMetric.tmAveCharWidth));
                }
            }
            IntPtr hFont = Win32GdiInterop.SelectObject(hDC, hPrev);
            Win32GdiInterop.DeleteObject(hFont);
            Win32GdiInterop.DeleteDC(hDC);
            return width;
        }
    }
}
