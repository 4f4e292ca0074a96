using System.Drawing;

namespace Sage.Simply.DataViewerFramework.Domain
{
    /// <summary>
    /// Static class for converting point to pixles, and vice versa.
    /// </summary>
    public class PointPixelHelper
    {
        /// <summary>
        /// At 96 DPI a point is 1.333 pixels, so 100 pixels becomes 75 points; results truncate
        /// toward zero.
        /// </summary>
        public static int ConvertXPixelToPoint(int pixels, Graphics g)
        {
            // DPI X pixels per inch, 72 points per inch.
            double pixelsPerPoint = (g.DpiX/72);
            return (int)(pixels/pixelsPerPoint);
        }

        public static int ConvertYPixelToPoint(int pixels, Graphics g)
        {
            // DPI Y pixels per inch, 72 points per inch.
            double pixelsPerPoint = (g.DpiY/72);
            return (int)(pixels/pixelsPerPoint);
        }

        /// <summary>
        /// At 96 DPI, 75 points becomes 100 pixels; fractions are dropped.
        /// </summary>
        public static int ConvertXPointToPixel(int point, Graphics g)
        {
            // DPI X pixels per inch, 72 points per inch.
            double pixelsPerPoint = (g.DpiX/72);
            return (int)(point*pixelsPerPoint);
        }

        public static int ConvertYPointToPixel(int point, Graphics g)
        {
            // DPI Y pixels per inch, 72 points per inch.
            double pixelsPerPoint = (g.DpiY/72);
            return (int)(point*pixelsPerPoint); 
        }
    }
}
