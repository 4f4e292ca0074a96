namespace Sage.Simply.Common
{
    #region TimeSlipStatus enum

    /// <summary>
    /// Status of a time slip.
    /// </summary>
    public enum TimeSlipStatus : int
    {
        /// <summary>
        /// The numbers are explicit, so reordering the names does not change a stored value.
        /// Changing a number does change it.
        /// </summary>
        BILLABLE = 0,
        NONBILLABLE = 1,
        NOCHARGE = 2,
        INPROGRESS = 3,
        INVOICED = 4
    }

    #endregion
}
