/*
 * Names RcEntryPay line fields, numbered 0 to 7 with no trailing unnumbered members.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum RcEntryPayLineProperty
    {
        RCPayId = 0,
        LineNum = 1,
        AcctId = 2,
        Desc = 3,
        Amount = 4,
        TaxAmt = 5,
        TaxCode = 6,
        AcctDptId = 7
    }
}
