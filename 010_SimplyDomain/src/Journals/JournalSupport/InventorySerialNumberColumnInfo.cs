/*
 * Grid column description that marks itself as an inventory serial-number column.
 */
using Simply.Domain.Support;

namespace Simply.Domain.Journals.JournalSupport
{
    public class InventorySerialNumberColumnInfo : DoubleGridColumnInfo
    {
        public InventorySerialNumberColumnInfo()
        {
            base.GridColumnType = ColumnType.InventSerialNumGridColumn;
        }
    }
}
