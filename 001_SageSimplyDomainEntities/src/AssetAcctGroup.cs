/*
 * Describes the asset account group: its class constants, the string ids paired with them in
 * MapArray, its group number 1 and class flag 8, and the account number range it claims. It also
 * says which classes count as bank, credit card, cash or inventory. The constructor is protected,
 * so instances come from CreateAccountGroup or through AssetAcctGroupPro.
 */
using Simply.Domain.Utility;
using Sage.Simply.Common;

namespace Sage.Simply.Domain.Entities
{
public class AssetAcctGroup : AccountGroup
{
    #region Asset Account Group
    public const short CLASSET = 0;
    public const short CLASSETCASH = 1;
    public const short CLASSETBANK = 2;
    public const short CLASCREDITCARD = 3;
    public const short CLACCTREC = 4;
    public const short CLLREC = 5;
    public const short CLINV = 6;
    public const short CLCURASSET = 7;
    public const short CLCAP = 8;
    public const short CLOTHERASSET = 9;
    #endregion

    protected AssetAcctGroup()
    {
    }

    /// <summary>
    /// Builds a new array on each read. Here the array index equals the class value for all ten
    /// entries, a property the Pro subclass does not keep.
    /// </summary>
    protected override StringIdToValueMap[] MapArray
    {
        get
        {
            var acctGroupId = new StringIdToValueMap[10];
            acctGroupId[0] = new StringIdToValueMap("ACASSET", CLASSET);
            acctGroupId[1] = new StringIdToValueMap("ACASSETCASH", CLASSETCASH);
            acctGroupId[2] = new StringIdToValueMap("ACASSETBANK", CLASSETBANK);
            acctGroupId[3] = new StringIdToValueMap("ACCREDITCARDREC", CLASCREDITCARD);
            acctGroupId[4] = new StringIdToValueMap("ACACCTREC", CLACCTREC);
            acctGroupId[5] = new StringIdToValueMap("ACOTHERREC", CLLREC);
            acctGroupId[6] = new StringIdToValueMap("ACINV", CLINV);
            acctGroupId[7] = new StringIdToValueMap("ACCURASSET", CLCURASSET);
            acctGroupId[8] = new StringIdToValueMap("ACCAP", CLCAP);
            acctGroupId[9] = new StringIdToValueMap("ACOTHERASSET", CLOTHERASSET);
            return acctGroupId;
        }
    }

    public override short AccountGroupNum()
    {
        return 1;
    }

    public override bool IsAcctBankClass(short classNumber)
    {
        return (classNumber == CLASSETBANK);
    }
    public override bool IsAcctCreditCardClass(short classNumber)
    {
        return (classNumber == CLASCREDITCARD);
    }
    public override bool IsAcctCashClass(short classNumber)
    {
        return (classNumber == CLASSETCASH);
    }
    /// <summary>
    /// The five groups return different powers of two (8, 16, 32, 64, 128), so their flags do not
    /// overlap if they are combined bitwise.
    /// </summary>
    public override int GetAcctClassFlag()
    {
        return 8;
    }
    /// <summary>
    /// The start is fixed at 10000000, and the end comes from ASS_END in the base class.
    /// </summary>
    public override void GetProBasicStartEndAccts(out int acctNumStart, out int acctNumEnd)
    {
        acctNumStart = 10000000;
        acctNumEnd = ASS_END;
    }
    public override string ToString()
    {
        // Gets the localized group name from the Ledger strings, using the same id as the first
        // MapArray entry.
        return SimplyLanguage.Instance.GetString("Ledger", "ACASSET");
    }
    public override bool IsAcctInventoryClass(short classNumber)
    {
        return (classNumber == CLINV);
    }
    /// <summary>
    /// Create an AccountGroupEntity.
    /// </summary>
    public static AssetAcctGroup CreateAccountGroup()
    {
        var accountGroup = new AssetAcctGroup();
        return accountGroup;
    }
}
}
