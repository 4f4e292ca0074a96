/*
 * Names journal tax-line fields numbered 0 to 11, followed by ten unnumbered members.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum JEntTaxTYProperty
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
        /// Numbering resumes after CompId, so JournalEntryID is 12 and CompanyID is 21. None of
        /// these share a value with TaxAuth or CompId.
        /// </summary>
        JournalEntryID,
        LineNumber,
        AccountID,
        TaxAuthorityID,
        TaxCodeID,
        TaxRevisionID,
        TaxType,
        OtherTax,
        AccountDepartmentID,
        CompanyID
    }
}
