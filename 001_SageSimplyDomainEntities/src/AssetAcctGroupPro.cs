/*
 * Extends the asset group with classes numbered from 20 up, which cannot collide with the
 * inherited 0 to 9, and with a MapArray that mixes old and new classes. The group number, flag,
 * number range and the bank, cash, credit card and inventory checks are inherited unchanged, so
 * none of the classes added here tests true in those checks.
 */
using Simply.Domain.Utility;
using Sage.Simply.Common;

namespace Sage.Simply.Domain.Entities
{
public class AssetAcctGroupPro : AssetAcctGroup
{
    #region Asset Account Group
    public const short CLCASHEQUIV = 20;
    public const short CLMRKTABLESECUR = 21;
    public const short CLBADDEBT = 22;
    public const short CLOTHERCURASSET = 23;
    public const short CLLONGTERMRECEIV = 24;
    public const short CLOTHERINVESTMENT = 25;
    public const short CLAMORTDEP = 26;
    public const short CLOTHRNONCURASSET = 27;
    #endregion

    private AssetAcctGroupPro()
    {
    }

    protected override StringIdToValueMap[] MapArray
    {
        get
        {
            // Holds eighteen entries: the ten inherited classes plus the eight defined here. Array
            // position no longer matches class value; for example, index 4 holds class 20 and
            // index 6 holds class 4.
            var acctGroupId = new StringIdToValueMap[18];
            acctGroupId[0] = new StringIdToValueMap("ACASSET", CLASSET);
            acctGroupId[1] = new StringIdToValueMap("ACASSETCASH", CLASSETCASH);
            acctGroupId[2] = new StringIdToValueMap("ACASSETBANK", CLASSETBANK);
            acctGroupId[3] = new StringIdToValueMap("ACCREDITCARDREC", CLASCREDITCARD);
            acctGroupId[4] = new StringIdToValueMap("ACCASHEQUIV", CLCASHEQUIV);
            acctGroupId[5] = new StringIdToValueMap("ACMRKTABLESECUR", CLMRKTABLESECUR);
            acctGroupId[6] = new StringIdToValueMap("ACACCTREC", CLACCTREC);
            acctGroupId[7] = new StringIdToValueMap("ACOTHERREC", CLLREC);
            acctGroupId[8] = new StringIdToValueMap("ACBADDEBT", CLBADDEBT);
            acctGroupId[9] = new StringIdToValueMap("ACINV", CLINV);
            acctGroupId[10] = new StringIdToValueMap("ACCURASSET", CLCURASSET);
            acctGroupId[11] = new StringIdToValueMap("ACOTHERCURASSET", CLOTHERCURASSET);
            acctGroupId[12] = new StringIdToValueMap("ACLONGTERMRECEIV", CLLONGTERMRECEIV);
            acctGroupId[13] = new StringIdToValueMap("ACOTHERINVESTMENT", CLOTHERINVESTMENT);
            acctGroupId[14] = new StringIdToValueMap("ACCAP", CLCAP);
            acctGroupId[15] = new StringIdToValueMap("ACAMORTDEP", CLAMORTDEP);
            acctGroupId[16] = new StringIdToValueMap("ACOTHRNONCURASSET", CLOTHRNONCURASSET);
            acctGroupId[17] = new StringIdToValueMap("ACOTHERASSET", CLOTHERASSET);
            return acctGroupId;
        }
    }
    /// <summary>
    /// Create an AccountGroupEntity.
    /// </summary>
    public static new AssetAcctGroupPro CreateAccountGroup()
    {
        var accountGroup = new AssetAcctGroupPro();
        return accountGroup;
    }
}
}
