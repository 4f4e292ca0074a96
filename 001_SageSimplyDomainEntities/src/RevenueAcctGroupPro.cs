/*
 * Extends the revenue group with classes 20 to 24 and a seven-entry MapArray that mixes them with
 * the two base classes. The group number, flag and account range come from RevenueAcctGroup.
 */
using Simply.Domain.Utility;
using Sage.Simply.Common;

namespace Sage.Simply.Domain.Entities
{
public class RevenueAcctGroupPro : RevenueAcctGroup
{
    #region Revenue Account Group
    public const short CLREVOPERATING = 20;
    public const short CLREVNONOPERATING = 21;
    public const short CLREVFARMING = 22;
    public const short CLGAIN = 23;
    public const short CLEXTRAGAIN = 24;
    #endregion

    private RevenueAcctGroupPro()
    {
    }

    protected override StringIdToValueMap[] MapArray
    {
        get
        {
            // The base CLOTHERREV (1) sits at index 4, after three of the new classes, so position
            // does not give the class value.
            var acctGroupId = new StringIdToValueMap[7];
            acctGroupId[0] = new StringIdToValueMap("ACREV", CLREV);
            acctGroupId[1] = new StringIdToValueMap("ACREVOPERATING", CLREVOPERATING);
            acctGroupId[2] = new StringIdToValueMap("ACREVNONOPERATING", CLREVNONOPERATING);
            acctGroupId[3] = new StringIdToValueMap("ACREVFARMING", CLREVFARMING);
            acctGroupId[4] = new StringIdToValueMap("ACOTHERREV", CLOTHERREV);
            acctGroupId[5] = new StringIdToValueMap("ACGAIN", CLGAIN);
            acctGroupId[6] = new StringIdToValueMap("ACEXTRAGAIN", CLEXTRAGAIN);
            return acctGroupId;
        }
    }
    /// <summary>
    /// Create an AccountGroupEntity.
    /// </summary>
    public static new RevenueAcctGroupPro CreateAccountGroup()
    {
        var accountGroup = new RevenueAcctGroupPro();
        return accountGroup;
    }
}
}
