/*
 * Extends the expense group with classes 20 to 28, which stay clear of the inherited 0 to 3. It
 * also supplies a thirteen-entry MapArray that mixes them with the base classes. The group number,
 * flag and account range come unchanged from ExpenseAcctGroup.
 */
using Simply.Domain.Utility;
using Sage.Simply.Common;

namespace Sage.Simply.Domain.Entities
{
public class ExpenseAcctGroupPro : ExpenseAcctGroup
{
    #region Expense Account Group
    public const short CLEXPOPERATING = 20;
    public const short CLEXPAMORTDEP = 21;
    public const short CLEXPBADDEBT = 22;
    public const short CLEMPBENEFITS = 23;
    public const short CLEXPINTEREST = 24;
    public const short CLEXPINCOMETAX = 25;
    public const short CLEXPNONOPERATING = 26;
    public const short CLLOSS = 27;
    public const short CLEXTRALOSS = 28;
    #endregion

    private ExpenseAcctGroupPro()
    {
    }

    protected override StringIdToValueMap[] MapArray
    {
        get
        {
            // Array order is not numeric order; for example, index 2 is class 20 and index 7 is
            // class 2, so position says nothing about class value.
            var acctGroupId = new StringIdToValueMap[13];
            acctGroupId[0] = new StringIdToValueMap("ACEXP", CLEXP);
            acctGroupId[1] = new StringIdToValueMap("ACCOGS", CLCOSTGOOD);
            acctGroupId[2] = new StringIdToValueMap("ACEXPOPERATING", CLEXPOPERATING);
            acctGroupId[3] = new StringIdToValueMap("ACGENADMINEXP", CLGENADMINEXP);
            acctGroupId[4] = new StringIdToValueMap("ACEXPAMORTDEP", CLEXPAMORTDEP);
            acctGroupId[5] = new StringIdToValueMap("ACEXPBADDEBT", CLEXPBADDEBT);
            acctGroupId[6] = new StringIdToValueMap("ACEMPBENEFITS", CLEMPBENEFITS);
            acctGroupId[7] = new StringIdToValueMap("ACPAYEXP", CLPAYEXP);
            acctGroupId[8] = new StringIdToValueMap("ACEXPINTEREST", CLEXPINTEREST);
            acctGroupId[9] = new StringIdToValueMap("ACEXPINCOMETAX", CLEXPINCOMETAX);
            acctGroupId[10] = new StringIdToValueMap("ACEXPNONOPERATING", CLEXPNONOPERATING);
            acctGroupId[11] = new StringIdToValueMap("ACLOSS", CLLOSS);
            acctGroupId[12] = new StringIdToValueMap("ACEXTRALOSS", CLEXTRALOSS);
            return acctGroupId;
        }
    }

    /// <summary>
    /// Create an AccountGroupEntity.
    /// </summary>
    public static new ExpenseAcctGroupPro CreateAccountGroup()
    {
        var accountGroup = new ExpenseAcctGroupPro();
        return accountGroup;
    }
}
}
