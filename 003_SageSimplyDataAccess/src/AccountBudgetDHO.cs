/*
 * Makes the budget record concrete by keying it on its account and department ids through
 * BgtActKey, whose Equals compares both ids. It also supplies an AuditStampRevision for each new
 * revision.
 */
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.DataAccess
{
    #region AccountBudgetDHO Class

    /// <summary>
    /// A data transfer object class that represents the <b>actbgt</b> table.
    /// </summary>
    [System.Serializable]
    public class AccountBudgetDHO : AccountBudgetBaseDHO
    {
        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        public AccountBudgetDHO()
        {
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        public AccountBudgetDHO(int acctId, int deptId)
            : base()
        {
            // Both ids are set through the properties, and the thirteen periods keep their default
            // of 0.0.
            this.AcctNum = acctId;
            this.DeptId = deptId;
        }
        #endregion // Constructors

        #region Framework methods
        /// <inheritdoc />
        public override KeyInfoBase Key
        {
            get
            {
                // The key is built anew from the current AcctNum and DeptId on every read, so
                // changing either id after the key has been used yields a different key.
                return new KeyInfo<BgtActKey>(new BgtActKey(this.AcctNum, this.DeptId));
            }
        }
        /// <inheritdoc />
        public override object Clone()
        {
            AccountBudgetDHO accountBudgetDHOClone = (AccountBudgetDHO)base.Clone();
            return accountBudgetDHOClone;
        }
        /// <inheritdoc />
        public override Revision CreateNewRevision()
        {
            return new AuditStampRevision();
        }
        #endregion // Framework methods

    }

    #endregion // AccountBudgetDHO Class
}
