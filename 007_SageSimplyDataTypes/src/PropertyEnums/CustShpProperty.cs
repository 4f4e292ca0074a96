/*
 * Names customer address properties such as AddrName, Street1 and ShipEmail, numbered 0 to 19 in
 * written order. CustId is 0 and Id is 1, and the two are separate members.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum CustShpProperty
    {
        CustId,
        Id,
        AddrName,
        AddrNameF,
        Contact,
        Street1,
        Street2,
        City,
        ProvState,
        Country,
        PostalZip,
        ShipPhn1,
        ShipPhn2,
        ShipFax,
        ShipEmail,
        DefAddr,
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
    }
}
