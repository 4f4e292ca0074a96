/*
 * Names deduction setting properties, numbered 0 to 28 in written order.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum DeductPrlSettingProperty
    {
        /// <summary>
        /// AfterTax comes first at 0, ahead of the AuditStamp members at 1 to 4.
        /// </summary>
        AfterTax,
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
        BalFwdAmount,
        BalFwdDate,
        BalFwdIsUsed,
        DeductByAmt,
        CompId,
        AfterCppQpp,
        AfterEht,
        AfterEI,
        ID,
        Name,
        NameF,
        PayAuthId,
        AfterQhsf,
        Qpip,
        IsSystemGenerated,
        /// <summary>
        /// Tax at 20 and TaxQAd at 27 are separate members from AfterTax and AfterTaxQ.
        /// </summary>
        Tax,
        AfterTaxQ,
        AfterVac,
        CppQAd,
        Eht,
        Ei,
        Qsch,
        TaxQAd,
        Vac
    }
}
