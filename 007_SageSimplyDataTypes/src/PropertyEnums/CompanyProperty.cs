/*
 * Declares named constants for company properties. No member sets a value, so C# numbers them from
 * 0 in the order written: AuditStamp_Date is 0, City is 9 and SetupFlag, the last, is 60.
 * Inserting or moving a member changes the number of every member after it.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum CompanyProperty
    {
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
        BusType,
        BusTypeF,
        CashDate,
        ConversionDate,
        CDateLY,
        City,
        CmpCat,
        CmpLogo,
        CompName,
        CompType,
        Country,
        ActualCountry,
        EarlyCash,
        Fax,
        FiscalEnd,
        FiscalEndLY,
        FedId,
        FileName,
        Id,
        IEType,
        ITLstClr,
        LULstClr,
        MRQID,
        Phone1,
        Phone2,
        PostalZip,
        ProvNum,
        ProvState,
        ReadyCEN,
        ReadyGEN,
        ReadyINV,
        ReadyJEN,
        ReadyMEN,
        ReadyVEN,
        SBusNum,
        FiscalStart,
        FiscalStartLY,
        StatId,
        Street1,
        Street2,
        UseClicR,
        SecondarySetupFlags,
        MerchantId,
        MerchantKey,
        DateModified,
        TimeModified,
        ModifiedBy,
        OrgID,
        Conversion,
        ConversionLY,
        CmpCatType,
        /// <summary>
        /// CompanyName and CmpType are separate members from CompName and CompType above, with
        /// their own numbers: 55 and 56 here against 12 and 13.
        /// </summary>
        CompanyName,
        CmpType,
        DataPath,
        CmpID,
        ReadyIRL,
        SetupFlag
    }
}
