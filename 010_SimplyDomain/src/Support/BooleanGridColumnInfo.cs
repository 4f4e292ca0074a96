/*
 * Describes a boolean grid column that keeps the text column settings, sets its column type to
 * boolean, and carries an optional cell-click handler.
 */
using Simply.Domain.Support;
using Simply.Domain.Utility;
using Sage.Simply.Common;

namespace Simply.Domain.Support
{
    public class BooleanGridColumnInfo : TextGridColumnInfo
    {
        public BooleanGridColumnInfo() : base()
        {
            this.GridColumnType = ColumnType.BooleanGridColumn;
        }
        
        private GridEventHandler m_cellClicked;
        public GridEventHandler CellClicked { get { return m_cellClicked; } set { m_cellClicked = value; } }

    }
}
