/*
 * Display info whose drawing overrides all do nothing. Both constructors set the paint and visible
 * rectangles to the same region from the origin, either int.MaxValue wide and high or the given
 * width by height.
 */
using System.Drawing;
using Sage.Simply.DataViewerFramework.Domain;

namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
    public class TestDisplayInfo : DisplayInfo
    {
        public TestDisplayInfo()
        {
            m_paintRect = m_visibleRect = new Rectangle(0, 0, int.MaxValue, int.MaxValue);
        }

        public TestDisplayInfo(int width, int height)
        {
            m_paintRect = m_visibleRect = new Rectangle(0, 0, width, height);
        }

        public override void DrawLine(Pen pen, Point from, Point to)
        {
            // Do nothing here.
        }

        public override void FillRectangle(Color fillColor, Rectangle rect)
        {
            // Do nothing here.
        }

        public override void DrawRectangle(Color borderColor, Rectangle rect)
        {
            // Do nothing here.
        }


        public override void FillPie(Color color, Rectangle rect, double startDeg, double endDeg)
        {
            // Do nothing here.
        }

        public override void DrawCell(CellComponent cell)
        {
            // Do nothing here.
        }
    }
}
