/*
 * Describes the revenue account group: two classes with their string ids, group number 4, class
 * flag 64, and an account range from REV_START, defined in the base class, to 49990000.
 */
using Simply.Domain.Utility;
using Sage.Simply.Common;

namespace Sage.Simply.Domain.Entities
{
public class RevenueAcctGroup : AccountGroup
{
    #region Revenue Account Group
    public const short CLREV = 0;
    public const short CLOTHERREV = 1;
    #endregion

    protected RevenueAcctGroup()
    {
    }

    protected override StringIdToValueMap[] MapArray
    {
        get
        {
            // The index equals the class value for both entries; the Pro subclass adds classes
            // numbered from 20 up.
            var acctGroupId = new StringIdToValueMap[2];
            acctGroupId[0] = new StringIdToValueMap("ACREV", CLREV);
            acctGroupId[1] = new StringIdToValueMap("ACOTHERREV", CLOTHERREV);
            return acctGroupId;
        }
    }
    public override short AccountGroupNum()
    {
        return 4;
    }
    /// <summary>
    /// 64 sits between the equity (32) and expense (128) flags in the same power-of-two series.
    /// </summary>
    public override int GetAcctClassFlag()
    {
        return 64;
    }
    public override void GetProBasicStartEndAccts(out int acctNumStart, out int acctNumEnd)
    {
        acctNumStart = REV_START;
        acctNumEnd = 49990000;
    }
    public override string ToString()
    {
        return SimplyLanguage.Instance.GetString("Ledger", "ACREV");
    }
    /// <summary>
    /// Create an AccountGroupEntity.
    /// </summary>
    public static RevenueAcctGroup CreateAccountGroup()
    {
        var accountGroup = new RevenueAcctGroup();
        return accountGroup;
    }
}
}
