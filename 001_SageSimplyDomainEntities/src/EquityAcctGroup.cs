/*
 * Describes the equity account group: classes 0 to 8 with their string ids, group number 3, class
 * flag 32, an account range from 30000000 to EQU_END, and the bank, credit card and cash class
 * checks. The constructor is protected, so instances come from CreateAccountGroup or from
 * EquityAcctGroupPro.
 */
using Simply.Domain.Utility;
using Sage.Simply.Common;

namespace Sage.Simply.Domain.Entities
{
public class EquityAcctGroup : AccountGroup
{
    #region Equity Account Group
    public const short CLEQUITY = 0;
    public const short CLEQUCASH = 1;
    public const short CLEQUBANK = 2;
    public const short CLEQCREDITCARD = 3;
    public const short CLOWNERCONTRI = 4;
    public const short CLOWNERWITH = 5;
    public const short CLSHARECAP = 6;
    public const short CLRETEAR = 7;
    public const short CLCUREAR = 8;
    #endregion

    protected override StringIdToValueMap[] MapArray
    {
        get
        {
            // Builds a new array of new map objects on every read, with the index equal to the
            // class value for all nine entries.
            var acctGroupId = new StringIdToValueMap[9];
            acctGroupId[0] = new StringIdToValueMap("ACEQUITY", CLEQUITY);
            acctGroupId[1] = new StringIdToValueMap("ACEQUCASH", CLEQUCASH);
            acctGroupId[2] = new StringIdToValueMap("ACEQUBANK", CLEQUBANK);
            acctGroupId[3] = new StringIdToValueMap("ACEQCREDITCARDPAY", CLEQCREDITCARD);
            acctGroupId[4] = new StringIdToValueMap("ACOWNERCONTRI", CLOWNERCONTRI);
            acctGroupId[5] = new StringIdToValueMap("ACOWNERWITH", CLOWNERWITH);
            acctGroupId[6] = new StringIdToValueMap("ACSHARECAP", CLSHARECAP);
            acctGroupId[7] = new StringIdToValueMap("ACRETEAR", CLRETEAR);
            acctGroupId[8] = new StringIdToValueMap("ACCUREAR", CLCUREAR);
            return acctGroupId;
        }
    }

    protected EquityAcctGroup()
    {
    }

    public override short AccountGroupNum()
    {
        return 3;
    }
    /// <summary>
    /// Each of the three checks matches a single constant (2, 3 or 1), so CLDIVIDENDS (20) from the
    /// Pro subclass never matches any of them.
    /// </summary>
    public override bool IsAcctBankClass(short classNumber)
    {
        return (classNumber == CLEQUBANK);
    }
    public override bool IsAcctCreditCardClass(short classNumber)
    {
        return (classNumber == CLEQCREDITCARD);
    }
    public override bool IsAcctCashClass(short classNumber)
    {
        return (classNumber == CLEQUCASH);
    }
    public override int GetAcctClassFlag()
    {
        return 32;
    }
    public override void GetProBasicStartEndAccts(out int acctNumStart, out int acctNumEnd)
    {
        acctNumStart = 30000000;
        // Only the start number is fixed here; EQU_END is defined in the base class.
        acctNumEnd = EQU_END;
    }
    public override string ToString()
    {
        return SimplyLanguage.Instance.GetString("Ledger", "ACEQUITY");
    }
    /// <summary>
    /// Create an AccountGroupEntity.
    /// </summary>
    public static EquityAcctGroup CreateAccountGroup()
    {
        var accountGroup = new EquityAcctGroup();
        return accountGroup;
    }
}
}
