/*
 * Names customer record properties, numbered 0 to 51 in written order, with ID at 0 and
 * BillingBossDataId at 51. No member has an explicit value, so adding one in the middle shifts the
 * number of every member after it.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum CustomerProperty
    {
        ID,
        Name,
        Contact,
        Street1,
        Street2,
        City,
        ProvState,
        Country,
        PostalZip,
        Phone1,
        Phone2,
        Fax,
        CrLimit,
        AmountYtd,
        LastYrAmt,
        DiscPercent,
        DiscountDay,
        NetDay,
        Statement,
        ContactOnCheck,
        EmailForms,
        EmailConfirm,
        UseSimply,
        UseMyItemNumber,
        AmountYtdHome,
        AmountLYHome,
        CrLimitHm,
        MemoInToDo,
        Used,
        CurrencyID,
        Email,
        WebSite,
        UseMailAd,
        Inactive,
        TaxCodeID,
        IntCust,
        DefaultDeptID,
        CompID,
        LanguagePref,
        PrcListId,
        PDAModVer,
        Since,
        LastInvoice,
        SyncOutLook,
        InvtLocationID,
        StdDisc,
        SalManID,
        /// <summary>
        /// The four AuditStamp members sit at 47 to 50 here rather than at the start, as they are
        /// in CompanyProperty, so their numbers differ from one enum to the next.
        /// </summary>
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
        BillingBossDataId,

    }
}
