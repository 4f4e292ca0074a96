/*
 * Names journal tax-line fields with explicit values 0 to 11.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum JEntTaxLYProperty
    {
        JEntId = 0,
        LineNum = 1,
        AcctId = 2,
        TaxAuth = 3,
        TaxCode = 4,
        TaxRevision = 5,
        Type = 6,
        Tax = 7,
        OthTax = 8,
        Taxable = 9,
        AcctDptId = 10,
        CompId = 11,
        /// <summary>
        /// Has no number, so TaxAuthority is 12, a different value from TaxAuth at 3.
        /// </summary>
        TaxAuthority
    }
}
