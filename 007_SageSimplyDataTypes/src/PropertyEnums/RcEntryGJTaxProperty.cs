/*
 * Names RcEntryGJ tax-line fields 0 to 9, in the order of JEntTaxTYProperty but without
 * TaxRevision and CompId. From Type on, its values are one lower.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum RcEntryGJTaxProperty
    {
        RCGenId = 0,
        LineNum = 1,
        AcctId = 2,
        TaxAuth = 3,
        TaxCode = 4,
        Type = 5,
        Tax = 6,
        OthTax = 7,
        Taxable = 8,
        AcctDptId = 9
    }
}
