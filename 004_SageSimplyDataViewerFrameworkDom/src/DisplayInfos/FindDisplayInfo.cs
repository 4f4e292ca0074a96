using ds=Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using System.Drawing;
namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
    /// <summary>
    /// Display used only to run find logic. It has no Graphics, so every drawing or measuring
    /// member is overridden to skip the Graphics.
    /// </summary>
    public class FindDisplayInfo : ScreenPrintDisplayInfo
    {
        public FindDisplayInfo(FindInfo findInfo)
            : base(null)
        {
            this.FindInfo = findInfo;
        }

        /// <summary>
        /// This function is just to make sure that the error 'graphics is null' does not occur in some view like JobCostDetails and PayrollStateUI view.
        /// </summary>
        public override Dimension MeasureString(string str, TextualStyle style)
        {
            // A fixed size stands in for measurement, because there is no Graphics to measure
            // with.
            return new Dimension(10,10);
        }

        public override void DrawLine(Pen pen, Point point1, Point point2)
        {
            //Do nothing here;
        }

        public override void FillRectangle(Color fillColor, Rectangle rect)
        {
            //Do nothing here;
        }

        public override void DrawRectangle(Color borderColor, Rectangle rect)
        {
            //Do nothing here;
        }

        public override void FillPie(Color color, Rectangle rect, double startDeg, double endDeg)
        {
            //Do nothing here;
        }

        public override void DrawCell(CellComponent cell)
        {
            //Do nothing here;
        }

        /// <summary>
        /// This function is just to make sure that the error 'graphics is null' does not occur in some view like JobCostDetails and PayrollStateUI view.
        /// </summary>
        public override int GetHeight(TextualStyle style)
        {
            return 10;
        }
    }
}
