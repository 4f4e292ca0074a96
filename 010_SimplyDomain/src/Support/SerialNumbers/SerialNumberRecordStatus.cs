namespace Simply.Domain.Support.SerialNumbers
{
    /// <summary>
    /// Latest stored status (nStatus) of a serial number as the duplicate checks compare it.
    /// </summary>
    public static class SerialNumberRecordStatus
    {
        /// <summary>
        /// No history: SerialNumbersUtil.GetLatestStatus leaves 0 when the number is on no latest
        /// entry.
        /// </summary>
        public const short Unknown = 0;

        /// <summary>
        /// The status a reversed purchase gives its numbers (SerialNumberInvoiceUtilAPDiff: "AP bill
        /// is 2 reversed status"; 2 shows as returned to vendor).
        /// </summary>
        public const short SOLD = 2;

        /// <summary>
        /// A number taken out through the purchases journal (returned to vendor, status 2); the only
        /// status whose re-adding depends on the build flag.
        /// </summary>
        public const short POSTED_TO_PUR = 2;
    }

    /// <summary>
    /// Status of the serial number held by a grid line.
    /// </summary>
    public static class SerialStatus
    {
        /// <summary>
        /// A new line's number has no status yet (SerialNumberLine.Initialize sets 0).
        /// </summary>
        public const short Undefined = 0;
    }

    /// <summary>
    /// Sort choices of the enter and select serial number dialogs (list item ids; numbered in the
    /// order the dialogs list them).
    /// </summary>
    public enum E_SortType
    {
        ST_BySerialNumberAsceding = 1,
        ST_BySerialNumberStatus = 2
    }

    /// <summary>
    /// Sort choices of the assign-and-select dialog (list item ids; numbered in the order the
    /// dialog lists them).
    /// </summary>
    public enum Modes
    {
        SORT_BY_SELECTEDBUTNOTASSIGNED = 1,
        SORT_BY_SERIALNUMSTRING = 2,
        SORT_BY_ISSELECTED = 3,
        SORT_BY_DATE = 4
    }
}
