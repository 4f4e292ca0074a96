/*
 * Names the six RcEntryGJ account-line fields, numbered 0 to 5.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum RcEntryGJAccountProperty
    {
        RCGenId = 0,
        LineNum = 1,
        AcctId = 2,
        Amt = 3,
        Comment = 4,
        AcctDptId = 5
    }
}
