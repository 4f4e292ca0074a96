/*
 * On-screen renderer that reuses the shared screen/print drawing, skips cells lying wholly left or
 * right of the visible rectangle, and never shows the page header.
 */
using System.Drawing;
using Sage.Simply.DataViewerFramework.Domain;


namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
    public class ScreenDisplayInfo : ScreenPrintDisplayInfo
    {
        public ScreenDisplayInfo(Graphics g)
            : base(g)
        {

        }

        public override void DrawCell(CellComponent cell)
        {
            // If the cell component can not be seen,
            // quit.
            if (cell.ActualX + cell.Bounds.Width <
                VisibleRect.Left)
            {
                return;
            }

            if (cell.ActualX > VisibleRect.Right)
            {
                return;
            }
            base.DrawCell(cell);
        }

        public override bool ShowPageHeader()
        {
            return false;
        }
    }
}
