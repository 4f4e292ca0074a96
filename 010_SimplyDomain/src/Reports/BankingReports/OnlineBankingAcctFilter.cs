/*
 * Filters the account list down to accounts that pass the base checks and have the UseOLB flag
 * set; the constructor passes true to the base and fixes RangeFlags.
 */
using Simply.Domain.LedgersUtil;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.BankingReports
{
    public class OnlineBankingAcctFilter : AcctListRecFilter
    {
        public OnlineBankingAcctFilter()
            : base(true)
        {
            RangeFlags = 56;
        }

        public override bool IsValidListRecToFill(ListRec listRec)
        {
            if (!base.IsValidListRecToFill(listRec))
                return false;

            return (listRec as AccountListRec).UseOLB;
        }
    }
}
