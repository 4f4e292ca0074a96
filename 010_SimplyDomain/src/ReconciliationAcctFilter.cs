/*
 * Keeps an account list record only when it passes the base account filter and its DoBRec flag is
 * set; the constructor passes true to the base and sets RangeFlags to 56.
 */
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;

public class ReconciliationAcctFilter : AcctListRecFilter
{
    public ReconciliationAcctFilter()
        : base(true)
    {
        RangeFlags = 56;
    }

    public override bool IsValidListRecToFill(ListRec listRec)
    {
        if (!base.IsValidListRecToFill(listRec))
        {
            return false;
        }
        return (listRec as AccountListRec).DoBRec;
    }
}
