/*
 * Adds one class, CLDIVIDENDS (20), to the equity group and places its ACDIVIDENDS id between
 * share capital and retained earnings in MapArray. Everything else, including the group number,
 * flag and range, is inherited.
 */
using Simply.Domain.Utility;
using Sage.Simply.Common;

namespace Sage.Simply.Domain.Entities
{
public class EquityAcctGroupPro : EquityAcctGroup
{
    #region Equity Account Group
    public const short CLDIVIDENDS = 20;
    #endregion

    private EquityAcctGroupPro()
    {
    }

    protected override StringIdToValueMap[] MapArray
    {
        get
        {
            // Holds ten entries. From index 7 on, position and class value differ; for example,
            // index 8 holds class 7.
            var acctGroupId = new StringIdToValueMap[10];
            acctGroupId[0] = new StringIdToValueMap("ACEQUITY", CLEQUITY);
            acctGroupId[1] = new StringIdToValueMap("ACEQUCASH", CLEQUCASH);
            acctGroupId[2] = new StringIdToValueMap("ACEQUBANK", CLEQUBANK);
            acctGroupId[3] = new StringIdToValueMap("ACEQCREDITCARDPAY", CLEQCREDITCARD);
            acctGroupId[4] = new StringIdToValueMap("ACOWNERCONTRI", CLOWNERCONTRI);
            acctGroupId[5] = new StringIdToValueMap("ACOWNERWITH", CLOWNERWITH);
            acctGroupId[6] = new StringIdToValueMap("ACSHARECAP", CLSHARECAP);
            acctGroupId[7] = new StringIdToValueMap("ACDIVIDENDS", CLDIVIDENDS);
            acctGroupId[8] = new StringIdToValueMap("ACRETEAR", CLRETEAR);
            acctGroupId[9] = new StringIdToValueMap("ACCUREAR", CLCUREAR);
            return acctGroupId;
        }
    }
    /// <summary>
    /// Create an AccountGroupEntity.
    /// </summary>
    public static new EquityAcctGroupPro CreateAccountGroup()
    {
        var accountGroup = new EquityAcctGroupPro();
        return accountGroup;
    }
}
}
