/*
 * Supplies the consolidated variants for the VersionFactoryBridge hooks. Departments, inventory
 * categories and line-discount calculation are reported as unavailable, and the date, account list
 * record and account utility objects come from their consolidated classes.
 */
using System;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Support;

namespace Sage.Simply.Domain.Entities
{
public class ConsdVersionFactoryBridge : VersionFactoryBridge
{
    internal override bool DeptAvailable()
    {
        return false;
    }
    internal override bool InvCatAvailable()
    {
        return false;
    }
    public override DateUtil CreateDateUtil()
    {
        return new DateUtilConsd();
    }
    internal override AccountListRec CreateAccountListRec()
    {
        return new AcctListRecConsd();
    }
    internal override IListRectList CreateAccountListRecList()
    {
        return new AcctListRecConsdList();
    }
    internal override AccountUtil CreateAccountUtil()
    {
        return new AccountUtilConsd();
    }
    public override bool CalcCenLineDiscount()
    {
        return false;
    }
}
}

namespace Sage.Simply.Domain.Entities.Support
{
public class DateUtilConsd : DateUtil
{
    public override DateTime? GetYearEndDate()
    {
        // Returns the company fiscal end as stored, so a null FiscalEnd gives a null year-end
        // date.
        return Company.Instance.FiscalEnd;
    }
}
}
