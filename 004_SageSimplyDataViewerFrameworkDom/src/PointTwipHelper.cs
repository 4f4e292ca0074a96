/*
 * Converts between twips and points at 20 twips per point, using the same factor on both axes.
 */
namespace Sage.Simply.DataViewerFramework.Domain
{
    public class PointTwipHelper
    {
        public static int ConvertXTwipToPoint(int twips)
        {
            // Integer division truncates, so 39 twips gives 1 point.
            return twips/20;
        }

        public static int ConvertYTwipToPoint(int twips)
        {
            return twips/20;
        }

        public static int ConvertXPointToTwip(int point)
        {
            return point*20;
        }

        public static int ConvertYPointToTwip(int point)
        {
            return point*20;
        }
    }
}
