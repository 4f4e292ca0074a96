namespace Simply.Domain.Support
{
    /// <summary>
    /// Date grid column
    /// </summary>
    public class DateGridColumnInfo : TextGridColumnInfo
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DateGridColumnInfo()
        {
            // This marks the column as a date column, so the grid uses date formatting on top of
            // the text column settings.
            this.GridColumnType = ColumnType.DateGridColumn;
        }
    }
}
