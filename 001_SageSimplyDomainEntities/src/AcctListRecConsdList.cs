/*
 * Loads the consolidated account list records, current or for a given history year, through
 * AcctListRecConsdDLO on the global connection. Each returned data holder becomes an
 * AcctListRecConsd entity via TransformDHO, and Clone copies the entries into a new list of the
 * same type.
 */
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
namespace Sage.Simply.Domain.Entities
{
public class AcctListRecConsdList : TransientEntityList<AcctListRecConsd>, IListRectList
{
    public void Load()
    {
        TransformDHOList(new AcctListRecConsdDLO().Load(ConnectionManager.Instance.GlobalOperation));
    }

    public void LoadHist(int histYear)
    {
        TransformDHOList(new AcctListRecConsdDLO().LoadHist(ConnectionManager.Instance.GlobalOperation, histYear));
    }

    public override object Clone()
    {
        var clone = new AcctListRecConsdList();
        CopyTo(clone);
        return clone;
    }

    protected override AcctListRecConsd TransformDHO(TransientDHO dho)
    {
        var acctListRecConsdDHO = (AcctListRecConsdDHO)dho;
        return new AcctListRecConsd(acctListRecConsdDHO);
    }
}
}
