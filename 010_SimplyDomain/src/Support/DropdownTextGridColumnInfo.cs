/*
 * A text column typed as DropdownTextColumn; its constructor replaces the base TextColumn type and
 * keeps left data alignment.
 */
namespace Simply.Domain.Support {
    public class DropdownTextGridColumnInfo:TextGridColumnInfo {
        /// <summary>
        /// Constructor
        /// </summary>
        public DropdownTextGridColumnInfo()
            : base() {

            GridColumnType = ColumnType.DropdownTextColumn;
            this.DataAlign = GridColumnAlign.Left;
        }
    }
}
