/*
 * Names customer properties for ID and the five UsrDfnd and five PopInfo slots, numbered 0 to 25
 * in written order.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum CustomerUDFProperty
    {
        ID,
        UsrDfnd1,
        UsrDfnd2,
        UsrDfnd3,
        UsrDfnd4,
        UsrDfnd5,
        PopInfo1,
        PopInfo2,
        PopInfo3,
        PopInfo4,
        PopInfo5,
        AuditStamp_Date,
        AuditStamp_Time,
        AuditStamp_UserId,
        AuditStamp_OrgId,
        /// <summary>
        /// A second run repeats ID and the ten slots with a Prop suffix. These are distinct
        /// members, running from IDProp at 15 to PopInfo5Prop at 25.
        /// </summary>
        IDProp,
        UsrDfnd1Prop,
        UsrDfnd2Prop,
        UsrDfnd3Prop,
        UsrDfnd4Prop,
        UsrDfnd5Prop,
        PopInfo1Prop,
        PopInfo2Prop,
        PopInfo3Prop,
        PopInfo4Prop,
        PopInfo5Prop
    }
}
