/*
 * Loads account list records and converts each data holder into an AcctListRec, in the same way as
 * the consolidated list. The difference is that the current load also passes the company session
 * date to AcctListRecDLO, while history loads pass only the year.
 */
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
public class AcctListRecList : TransientEntityList<AcctListRec>, IListRectList
{
    public void Load()
    {
        TransformDHOList(new AcctListRecDLO().Load(ConnectionManager.Instance.GlobalOperation, CompShared.Instance.SessionDate.Value));
    }

    public void LoadHist(int histYear)
    {
        TransformDHOList(new AcctListRecDLO().LoadHist(ConnectionManager.Instance.GlobalOperation, histYear));
    }

    public override object Clone()
    {
        var clone = new AcctListRecList();
        CopyTo(clone);
        return clone;
    }

    protected override AcctListRec TransformDHO(TransientDHO dho)
    {
        // A data holder of any other type throws InvalidCastException at this cast.
        var acctListRecDHO = (AcctListRecDHO)dho;
        return new AcctListRec(acctListRecDHO);
    }
}
}
