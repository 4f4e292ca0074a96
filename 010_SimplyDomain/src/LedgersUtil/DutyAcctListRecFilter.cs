using Sage.Simply.Domain;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.DataTypes;

namespace Simply.Domain.LedgersUtil
{
    /// <summary>
    /// When converted from a visual studio windows form, Duty had a userControl, which could only be added to a
    /// windows form (based upon BaseForm), or some other control (dispite it dervied from UserControl).  With the
    /// new visual studio, this is no longer possible.  So now the Duty Account selection filter has its own listmodel
    /// so it can exist in the controls library in its new format.
    /// </summary>
    public class DutyAcctListRecFilter : AcctListRecFilter
    {

        #region constructors
        /// <summary>
        /// Starts from a filter that excludes inactive accounts and is limited to home-currency
        /// accounts.
        /// </summary>
        public DutyAcctListRecFilter()
            : base(false)
        {
            this.HomeOnly = true;
        }
        #endregion


        #region overrides
        public override bool IsValidListRecToFill(ListRec listRec)
        {
            if (!base.IsValidListRecToFill(listRec))
                return false;

            AccountListRec acctRec = (AccountListRec)listRec;
            // Only sub accounts and group accounts qualify, and of those any account with Invent
            // set is rejected.
            if (acctRec.AccountType == AccountType.SubAccount || acctRec.AccountType == AccountType.GroupAccount)
            {
                // The linked receivable and payable accounts are also rejected.
                if (acctRec.Invent == false && acctRec.AcctNum.EqualsNumAsID(LinkedAccounts.Instance.AccountReceivable) == false &&
                    acctRec.AcctNum.EqualsNumAsID(LinkedAccounts.Instance.AccountPayable) == false)
                    return true;
            }
            return false;
        }
        #endregion
    }

}
