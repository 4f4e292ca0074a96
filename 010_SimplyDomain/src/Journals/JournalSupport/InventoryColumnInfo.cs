/*
 * Grid column description for an inventory column. It marks itself as an inventory grid column and
 * adds a settable property name for the item number.
 */
using Simply.Domain.Support;

namespace Simply.Domain.Journals.JournalSupport
{
    public class InventoryColumnInfo : LedgerColumnInfo
    {
        private string m_invtNumberProperty;

        public InventoryColumnInfo()
        {
            base.GridColumnType = ColumnType.InventGridColumn;
        }

        public string InvtNumberProperty
        {
            get
            {
                return m_invtNumberProperty;
            }
            set
            {
                m_invtNumberProperty = value;
            }
        }
    }
}
