namespace Simply.Domain.Reports.Support
{
    using System;
    using Sage.Simply.Common;

    /// <summary>
    /// DrillDownInfo class that can be used to drill down to customer account.
    /// </summary>
    [Serializable]
    public class DrillDownToCustomer : DrillDownToLedger
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DrillDownToCustomer(int id)
            : base(SIMPLY_BOOK_ID.SL, id)
        {
        }
    }
}
