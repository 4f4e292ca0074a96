using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.DALRONO.RALNONO.Framework.Common;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Contains last year's budget information related to accounts.
    /// </summary>
    [Serializable]
    public class AccountBudgetLYDHO : AccountBudgetBaseDHO
    {
        /// <summary>
        /// Initializes a new instance of the AccountBudgetLYDHO class.
        /// </summary>
        public AccountBudgetLYDHO()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AccountBudgetLYDHO class.
        /// </summary>
        /// <param name="acctId"> the account number </param>
        /// <param name="deptId"> the department number </param>
        public AccountBudgetLYDHO(int acctId, int deptId)
        {
        }


        /// <summary>
        /// Gets the key.
        /// </summary>
        public override KeyInfoBase Key
        {
            // The key is built from the current AcctNum and DeptId on each call. It uses
            // BgtActLKey rather than BgtActKey, so last-year records never compare equal to
            // current-year keys.
            get { return new KeyInfo<BgtActLKey>(new BgtActLKey(AcctNum, DeptId)); }
        }


        /// <summary>
        /// Creates a shallow copy of the <see cref="AccountBudgetLYDHO"/> instance, keeping the same
        /// underlying session information.
        /// </summary>
        /// <returns>
        /// A shallow copy of the <see cref="AccountBudgetLYDHO"/> instance.
        /// </returns>
        public override object Clone()
        {
            // The class adds no fields of its own, so the base copy is complete. Only the return
            // type is narrowed.
            AccountBudgetLYDHO copy = (AccountBudgetLYDHO)base.Clone();
            return copy;
        }


        /// <summary>
        /// Creates the new account revision.
        /// </summary>
        /// <returns>
        /// The new revision.
        /// </returns>
        public override Revision CreateNewRevision()
        {
            // This revision type pairs with the audit stamp columns that guard updates.
            return new AuditStampRevision();
        }
    }
}
