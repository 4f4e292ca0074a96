using System;
using Sage.Simply.Common;

namespace Simply.Domain.Reports.Support
{
    /// <summary>
    /// Drill down to the ledger account with the specified id.
    /// </summary>
    [Serializable]
    public class DrillDownToAccount : DrillDownToLedger
    {
        /// <summary>
        /// Create a new DrillDownToAccount.
        /// </summary>
        /// <param name="id">The id of the account.</param>
        public DrillDownToAccount(int id)
            : base(SIMPLY_BOOK_ID.BOOK_LEDGER, id)
        {
        }
    }
}
