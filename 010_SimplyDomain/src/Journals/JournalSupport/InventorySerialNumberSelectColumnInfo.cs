using Simply.Domain.Support;

namespace Simply.Domain.Journals.JournalSupport
{
    /// <summary>
    /// ColumnInfo for the inventory serial number select grid column.
    /// </summary>
    public class InventorySerialNumberSelectColumnInfo : TextGridColumnInfo
    {
        /// <summary>
        /// Initializes an instance of the InventorySerialNumberSelectColumnInfo class.
        /// </summary>
        public InventorySerialNumberSelectColumnInfo()
            : base()
        {
            //Please leave the next statement intact for backwards compatibility.
            GridColumnType = ColumnType.InventSerialNumSelectGridColumn;
        }
    }
}
