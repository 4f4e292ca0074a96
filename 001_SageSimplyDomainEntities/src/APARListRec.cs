/*
 * Abstract base for list records that carry a phone number, year-to-date and as-at amounts, a
 * balance owing, a currency id and a default department id. Subclasses decide how each of these is
 * stored. The class's own logic is small. It builds a localized one-time record name from a string
 * id that each subclass supplies, and CopyFromOldListRec carries BalanceOwing over from an older
 * record only when both records have the same ID.
 */
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Simply.Domain.Utility;
using System;

namespace Sage.Simply.Domain.Entities
{
    public abstract class APARListRec : ListRec
    {
        #region constructors
        public APARListRec()
        {
        }

        public APARListRec(Sage.DALRONO.RALNONO.Framework.DataAccess.TransientDHO dho) : base(dho) { }
        #endregion

        #region abstract members
        public abstract string Phone { get; set; }

        public abstract double AmtYtd { get; set; }
        public abstract double AmtYtdHm { get; set; }
        public abstract int CurrncyId { get; set; }
        public abstract double BalanceOwing { get; set; }
        public abstract int DfltDptId { get; set; }

        #region Money properties
        public abstract Money Balance
        {
            get;
            set;
        }

        public abstract double BalanceOwingAsAt { get; set; }

        public abstract Money BalanceAsAt
        {
            get;
            set;
        }

        public abstract double AmtAsAt { get; set; }
        public abstract double AmtAsAtHm { get; set; }
        #endregion
        #endregion

        /// <summary>
        /// Looks up the string in the "Journal" section of SimplyLanguage.Instance, using the key
        /// the subclass returns from OneTimeRecNameStringID.
        /// </summary>
        public string GetOneTimeLedgerRecName()
        {
            return SimplyLanguage.Instance.GetString("Journal", OneTimeRecNameStringID);
        }

        #region protected abstract properties
        protected abstract string OneTimeRecNameStringID { get; }
        #endregion


        #region SetFromLedgRec
        /// <summary>
        /// The body is empty, so calling this on an APARListRec-derived record changes nothing
        /// unless a subclass overrides it again.
        /// </summary>
        public override void SetFromLedgRec(object ledgerRec)
        {
        }
        #endregion

        #region CopyFromOldListRec
        /// <summary>
        /// oldRec must be a non-null APARListRec, or the cast throws. When the IDs differ, nothing
        /// is copied, not even the base fields.
        /// </summary>
        public override void CopyFromOldListRec(ListRec oldRec)
        {
            if (this.ID == ((APARListRec)oldRec).ID)
            {
                base.CopyFromOldListRec(oldRec);
                this.BalanceOwing = ((APARListRec)oldRec).BalanceOwing;
            }
        }
        #endregion

        #region overide system methods
        /// <summary>
        /// The result is exactly base.Equals. GetHashCode below also defers to the base, so the two
        /// stay consistent.
        /// </summary>
        public override bool Equals(object o)
        {
            if (!base.Equals(o))
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override object Clone()
        {
            APARListRec myClone = (APARListRec)base.Clone();
            return myClone;
        }
        #endregion
    }
}
