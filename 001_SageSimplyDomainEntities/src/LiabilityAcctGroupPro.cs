/*
 * Extends the liability group with ten classes numbered 20 to 29, which stay clear of the
 * inherited 0 to 9, and places them among the base classes in a twenty-entry MapArray. The group
 * number, flag, account range and the bank, credit card and cash checks are inherited, so those
 * checks see only the base constants.
 */
using Simply.Domain.Utility;
using Sage.Simply.Common;

namespace Sage.Simply.Domain.Entities
{
public class LiabilityAcctGroupPro : LiabilityAcctGroup
{
    #region Liability Account Group
    public const short CLSALESTAXPAY = 20;
    public const short CLPAYROLLTAXPAY = 21;
    public const short CLEMPDEDUCTPAY = 22;
    public const short CLINCOMETAXPAY = 23;
    public const short CLSHORTTERMDEBT = 24;
    public const short CLLOTHERCURLIA = 25;
    public const short CLLONGTERMDEBT = 26;
    public const short CLDEFERREDREVENUE = 27;
    public const short CLOTHERLTLIA = 28;
    public const short CLDEFERREDINCTAX = 29;
    #endregion

    private LiabilityAcctGroupPro()
    {

    }
    protected override StringIdToValueMap[] MapArray
    {
        get
        {
            // Position and value are unrelated here; for example, index 6 is CLSALESTAXPAY (20),
            // index 11 is CLCURLIA (7) and index 14 is CLDEBT (6). The ten base entries keep the
            // same relative order they have in the base map, including current liabilities before
            // debt.
            var acctGroupId = new StringIdToValueMap[20];
            acctGroupId[0] = new StringIdToValueMap("ACLIAB", CLLIAB);
            acctGroupId[1] = new StringIdToValueMap("ACLIABCASH", CLLIABCASH);
            acctGroupId[2] = new StringIdToValueMap("ACLIABBANK", CLLIABBANK);
            acctGroupId[3] = new StringIdToValueMap("ACLCREDITCARDPAY", CLLICREDITCARD);
            acctGroupId[4] = new StringIdToValueMap("ACLACCTPAY", CLACCTPAY);
            acctGroupId[5] = new StringIdToValueMap("ACLOTHERPAY", CLPAY);
            acctGroupId[6] = new StringIdToValueMap("ACSALESTAXPAY", CLSALESTAXPAY);
            acctGroupId[7] = new StringIdToValueMap("ACPAYROLLTAXPAY", CLPAYROLLTAXPAY);
            acctGroupId[8] = new StringIdToValueMap("ACEMPDEDUCTPAY", CLEMPDEDUCTPAY);
            acctGroupId[9] = new StringIdToValueMap("ACINCOMETAXPAY", CLINCOMETAXPAY);
            acctGroupId[10] = new StringIdToValueMap("ACSHORTTERMDEBT", CLSHORTTERMDEBT);
            acctGroupId[11] = new StringIdToValueMap("ACLCURLIA", CLCURLIA);
            acctGroupId[12] = new StringIdToValueMap("ACLOTHERCURLIA", CLLOTHERCURLIA);
            acctGroupId[13] = new StringIdToValueMap("ACOTHERLTLIA", CLOTHERLTLIA);
            acctGroupId[14] = new StringIdToValueMap("ACLDEBT", CLDEBT);
            acctGroupId[15] = new StringIdToValueMap("ACDEFERREDREVENUE", CLDEFERREDREVENUE);
            acctGroupId[16] = new StringIdToValueMap("ACLONGTERMDEBT", CLLONGTERMDEBT);
            acctGroupId[17] = new StringIdToValueMap("ACDEFERREDINCTAX", CLDEFERREDINCTAX);
            acctGroupId[18] = new StringIdToValueMap("ACLONGTERMLIA", CLLONGTERMLIA);
            acctGroupId[19] = new StringIdToValueMap("ACLOTHERLIA", CLOTHERLIA);
            return acctGroupId;
        }
    }

    /// <summary>
    /// Create an AccountGroupEntity.
    /// </summary>
    public static new LiabilityAcctGroupPro CreateAccountGroup()
    {
        var acctGroup = new LiabilityAcctGroupPro();
        return acctGroup;
    }
}
}
