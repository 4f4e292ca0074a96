/*
 * Keeps only account records that pass the base account filter, which is built with the AIVALID
 * type flag, and whose Invent flag is set.
 */
using Sage.Simply.Domain;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.LedgersUtil
{
    public class AssetAcctListRecFilter : AcctListRecFilter
    {

        #region constructors
        public AssetAcctListRecFilter(bool includeInactive, bool postableOnly)
            : base(includeInactive, postableOnly, (int)EtchedActTypes.AIVALID)
        { }
        #endregion


        #region overrides
        public override bool IsValidListRecToFill(ListRec listRec)
        {
            // A record the base rejects stops here; otherwise Invent alone decides.
            if (!base.IsValidListRecToFill(listRec))
                return false;

            AccountListRec acctRec = (AccountListRec)listRec;
            if( acctRec.Invent == false) //limited by the group's attributes
                return false;
            return true;
        }
        #endregion
    }
}
