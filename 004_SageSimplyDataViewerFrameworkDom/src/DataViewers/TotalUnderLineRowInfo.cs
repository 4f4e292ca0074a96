using System;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
    /// <summary>
    /// This object is a special case of basic TableRowInfo class.  It exists basically to provide
    /// single and double underline in a StandardReport setting since those row usually only contain columns
    /// to underline and have otherwise blank value.
    /// </summary>
    public class TotalUnderLineRowInfo : TableRowInfo
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public TotalUnderLineRowInfo(TabularReportViewer viewer, List<int> colsToInclude) : 
            base(-1, viewer, colsToInclude)
        {
        }
        #endregion

        #region Create Row Components

        /// <summary>
        /// Creates a cell if outputting to screen, printer or exporter.
        /// By overriding this method is defers Idx calculation 
        /// </summary>
        /// <param name="data">representation of query</param>
        /// <param name="col">TableColumn the cell is being generated for</param>
        /// <param name="x">x coordinate where the cell should be placed</param>
        /// <param name="y">y coordinate where the cell is placed</param>
        /// <param name="displayInfo">the display info that will generate the cell</param>
        /// <returns></returns>
        protected override CellComponent CreateCellForColumn(RawData data, TableColumn col, int x, int y, DisplayInfos.DisplayInfo displayInfo)
        {
            // Underline rows carry no data, so only underlined columns get an empty text cell to
            // hold the line; ColsToUnderline must be set before rows are built.
            if (ColsToUnderline.Contains(col.ID))
                return CreateTextCell("", x, y, col.Width, displayInfo, col.ID);
            else
                return null; 
        }

        #endregion
    }
}
