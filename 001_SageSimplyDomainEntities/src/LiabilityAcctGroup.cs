/*
 * Describes the liability account group: classes 0 to 9 with their string ids, group number 2,
 * class flag 16, an account range from LIA_START to 29990000, and which classes count as bank,
 * credit card or cash. Its protected constructor is reached through CreateAccountGroup or
 * LiabilityAcctGroupPro.
 */
using Simply.Domain.Utility;
using Sage.Simply.Common;

namespace Sage.Simply.Domain.Entities
{
public class LiabilityAcctGroup : AccountGroup
{
    #region Liability Account Group
    public const short CLLIAB = 0;
    public const short CLLIABCASH = 1;
    public const short CLLIABBANK = 2;
    public const short CLLICREDITCARD = 3;
    public const short CLACCTPAY = 4;
    public const short CLPAY = 5;
    public const short CLDEBT = 6;
    public const short CLCURLIA = 7;
    public const short CLLONGTERMLIA = 8;
    public const short CLOTHERLIA = 9;
    #endregion

    protected LiabilityAcctGroup()
    {

    }
    protected override StringIdToValueMap[] MapArray
    {
        get
        {
            // Holds ten entries, but CLCURLIA (7) sits at index 6 and CLDEBT (6) at index 7, so
            // array position and class value are not the same.
            var acctGroupId = new StringIdToValueMap[10];
            acctGroupId[0] = new StringIdToValueMap("ACLIAB", CLLIAB);
            acctGroupId[1] = new StringIdToValueMap("ACLIABCASH", CLLIABCASH);
            acctGroupId[2] = new StringIdToValueMap("ACLIABBANK", CLLIABBANK);
            acctGroupId[3] = new StringIdToValueMap("ACLCREDITCARDPAY", CLLICREDITCARD);
            acctGroupId[4] = new StringIdToValueMap("ACLACCTPAY", CLACCTPAY);
            acctGroupId[5] = new StringIdToValueMap("ACLOTHERPAY", CLPAY);
            acctGroupId[6] = new StringIdToValueMap("ACLCURLIA", CLCURLIA);
            acctGroupId[7] = new StringIdToValueMap("ACLDEBT", CLDEBT);
            acctGroupId[8] = new StringIdToValueMap("ACLONGTERMLIA", CLLONGTERMLIA);
            acctGroupId[9] = new StringIdToValueMap("ACLOTHERLIA", CLOTHERLIA);
            return acctGroupId;
        }
    }
    public override short AccountGroupNum()
    {
        return 2;
    }
    public override bool IsAcctBankClass(short classNumber)
    {
        return (classNumber == CLLIABBANK);
    }
    /// <summary>
    /// These checks each match exactly one constant (2, 3 and 1), so the classes 20 to 29 added by
    /// the Pro subclass never match them.
    /// </summary>
    public override bool IsAcctCreditCardClass(short classNumber)
    {
        return (CLLICREDITCARD == classNumber);
    }
    public override bool IsAcctCashClass(short classNumber)
    {
        return (CLLIABCASH == classNumber);
    }
    public override int GetAcctClassFlag()
    {
        return 16;
    }
    public override void GetProBasicStartEndAccts(out int acctNumStart, out int acctNumEnd)
    {
        // The start comes from LIA_START in the base class, while the end is fixed here.
        acctNumStart = LIA_START;
        acctNumEnd = 29990000;
    }
    public override string ToString()
    {
        // Gets the localized name from the Ledger strings, using the id of the group's first
        // MapArray entry.
        return SimplyLanguage.Instance.GetString("Ledger", "ACLIAB");
    }
    /// <summary>
    /// Create an AccountGroupEntity.
    /// </summary>
    public static LiabilityAcctGroup CreateAccountGroup()
    {
        var acctGroup = new LiabilityAcctGroup();
        return acctGroup;
    }
}
}
