using System;
using Sage.Simply;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Reports.Support
{
    /// <summary>
    /// This is a drill to Report class for the IT Journal
    /// </summary>
    [Serializable]
    public class DrillDownToPurchaseJournal : DrillDownToITJournal
    {
        #region DrillDownToPurchaseJournal constructor

        /// <summary>
        /// Constructor called from a Report with the ID of the entry to drill to.
        /// </summary>
        /// <param name="id">the id to drill to</param>
        public DrillDownToPurchaseJournal(int id) : base()
        {
            // A purchase entry opens in the payables book.
            base.BookToOpen = SIMPLY_BOOK_ID.PAYABLES;
            base.DrillToID = id;
        }

        #endregion

        #region DrillDown To ShowStatus string

        /// <summary>
        /// Shows Entry status.
        /// </summary>
        public override string StatusString
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Status", "STAT_DD_ENTRY");
            }
        }

        #endregion

        /// <summary>
        /// Determines whether or not the drill down object can access it's drill to point.
        /// </summary>
        /// <returns>True if drill down can drill to it's point, false otherwise.</returns>
        public override bool CanAccess()
        {
            // Check for security.
            if (!Sage.Simply.Domain.Entities.User.Instance.CanViewPurchaseJournal())
            {
                return false;
            }

            return base.CanAccess();
        }
    }
}
