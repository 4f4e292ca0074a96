/*
 * Describes the expense account group: four classes with their string ids, group number 5, class
 * flag 128 and the fixed number range 50000000 to 59990000. Unlike the asset, liability and equity
 * groups, it overrides none of the bank, cash or credit card checks.
 */
using Simply.Domain.Utility;
using Sage.Simply.Common;

namespace Sage.Simply.Domain.Entities
{
public class ExpenseAcctGroup : AccountGroup
{
    #region Expense Account Group
    public const short CLEXP = 0;
    public const short CLCOSTGOOD = 1;
    public const short CLPAYEXP = 2;
    public const short CLGENADMINEXP = 3;
    #endregion

    protected ExpenseAcctGroup()
    {
    }

    protected override StringIdToValueMap[] MapArray
    {
        get
        {
            // Index and value differ here: index 2 holds CLGENADMINEXP (3) and index 3 holds
            // CLPAYEXP (2), so entries have to be matched by value, not by position.
            var acctGroupId = new StringIdToValueMap[4];
            acctGroupId[0] = new StringIdToValueMap("ACEXP", CLEXP);
            acctGroupId[1] = new StringIdToValueMap("ACCOGS", CLCOSTGOOD);
            acctGroupId[2] = new StringIdToValueMap("ACGENADMINEXP", CLGENADMINEXP);
            acctGroupId[3] = new StringIdToValueMap("ACPAYEXP", CLPAYEXP);
            return acctGroupId;
        }
    }

    public override short AccountGroupNum()
    {
        return 5;
    }
    public override int GetAcctClassFlag()
    {
        return 128;
    }
    public override void GetProBasicStartEndAccts(out int acctNumStart, out int acctNumEnd)
    {
        acctNumStart = 50000000;
        acctNumEnd = 59990000;
    }
    public override string ToString()
    {
        return SimplyLanguage.Instance.GetString("Ledger", "ACEXP");
    }
    /// <summary>
    /// Create an AccountGroupEntity.
    /// </summary>
    public static ExpenseAcctGroup CreateAccountGroup()
    {
        var accountGroup = new ExpenseAcctGroup();
        return accountGroup;
    }
}
}
