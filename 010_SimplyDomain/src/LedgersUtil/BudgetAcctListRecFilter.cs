/*
 * Restricts an account list-record filter to accounts that have budget data. The budgeted accounts
 * are loaded once, when the filter is built. A record that passes the base checks is kept only if
 * its account number matches one of those accounts.
 */
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.Domain.Entities.Collections;

namespace Simply.Domain.LedgersUtil
{
    public class BudgetAcctListRecFilter : AcctListRecFilter
    {
           AccountList m_acctList;

        public BudgetAcctListRecFilter(bool includeInactive) :
            base(includeInactive, true, 192)           
        {
            m_acctList = new AccountList();
            m_acctList.Load(new AccountBudgetedFilter());
        }

        public override bool IsValidListRecToFill(ListRec listRec)
        {
            bool valid = base.IsValidListRecToFill(listRec);

            if (!valid)
                return false;

            AccountListRec recListRec = (AccountListRec)listRec;

            foreach (Account account in m_acctList)
            {
                AcctNum num = recListRec.AcctNum;

                // Matches on AcctNumAsID. An empty budgeted list rejects every record.
                if (num.AcctNumAsID == account.AcctNum.AcctNumAsID)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
