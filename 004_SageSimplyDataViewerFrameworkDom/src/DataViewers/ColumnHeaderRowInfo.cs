using System;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;


namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
    /// <summary>
    /// This object contains all the information about the particular column
    /// header row that will be exported
    /// </summary>
    public class ColumnHeaderRowInfo : TableRowInfo
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ColumnHeaderRowInfo(TabularReportViewer viewer) : base(-1, viewer)
        {
            SingleUnderline = true;
        }

        #endregion

        #region Create Row Components

        /// <summary>
        /// Creates a cell if outputting to screen, printer or exporter.
        /// </summary>
        /// <param name="data">representation of query</param>
        /// <param name="col">TableColumn the cell is being generated for</param>
        /// <param name="x">x coordinate where the cell should be placed</param>
        /// <param name="y">y coordinate where the cell is placed</param>
        /// <param name="displayInfo">the display info that will generate the cell</param>
        /// <returns></returns>
        protected override CellComponent CreateCellForColumn(RawData data, TableColumn col, int x, int y, DisplayInfos.DisplayInfo displayInfo)
        {
            // A null header gives a line count of zero, so the cell is sized for one line.
            String header = col.Header;
            // A column sharing its left neighbour's header gets no header cell when printing; the
            // neighbour's cell is widened to span it instead.
            if (displayInfo is IPrintDisplayInfo && col.SharedLeftHeaderOnPrint && col.AttachLeft != null)
                return null;

            if (displayInfo is ExportDisplayInfo && col.SharedLeftHeaderOnExport && col.AttachLeft != null)
                return null;

            CellComponent column = new TextCell(header);
            column.Style = TabularViewer.GetColumnHeaderStyleByID(col.ID);
            int height = displayInfo.GetHeight(column.Style);
            // Height grows with the line count: a header holding one line break at a style height
            // of 12 gives (12 + 2) * 2 = 28.
            column.Bounds = new Bounds(x, y, col.Width, (height + 2) * (CharacterInstances(header, Environment.NewLine) + 1));

            if (displayInfo is IPrintDisplayInfo && col.AttachRight != null && col.AttachRight.SharedLeftHeaderOnPrint)
            {
                // The neighbour's width is added only when that column is actually on the current
                // page, so a header never spans a column printed on another page.
                if (!displayInfo.Paginating() || displayInfo.PaginateInfo.DisplayCols == null || displayInfo.PaginateInfo.DisplayCols.Contains(col.AttachRight.ID))
                    column.Bounds.Width += col.AttachRight.Width + TabularViewer.ColumnGap;
            }

            // Export does not paginate, so the shared header is always widened here.
            if (displayInfo is ExportDisplayInfo && col.AttachRight != null && col.AttachRight.SharedLeftHeaderOnExport)
                column.Bounds.Width += col.AttachRight.Width + TabularViewer.ColumnGap;

            return column;
        }

        /// <summary>
        /// Calculates the number of newline characters instances within a string. 
        /// </summary>
        /// <param name="str">string to be examined</param>
        /// <param name="findStr">string to do the counting with</param>
        /// <returns> the count of finStr instances in str </returns>
        private int CharacterInstances(string str, string findStr)
        {
            // Counting starts at index 0 on the first pass because index begins at -1; matches may
            // overlap when findStr repeats its own prefix.
            if (str == null) return 0;
            int count = 0;
            int index = -1;
            while ((index = str.IndexOf(findStr, index + 1)) != -1) count++;
            return count;
        }

        #endregion 
    }
}
