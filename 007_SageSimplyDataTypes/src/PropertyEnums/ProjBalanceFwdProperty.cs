/*
 * Has the same names and explicit values 0 to 7 as ProjBalanceFwdLYProperty.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum ProjBalanceFwdProperty
    {
        AcctId = 0,
        DeptId = 1,
        PrjId = 2,
        Balance = 3,
        AuditStamp_Date = 4,
        AuditStamp_Time = 5,
        AuditStamp_UserId = 6,
        AuditStamp_OrgId = 7,
        /// <summary>
        /// Has no number, so User is 8 and Org is 9.
        /// </summary>
        User,
        Org
    }
}
