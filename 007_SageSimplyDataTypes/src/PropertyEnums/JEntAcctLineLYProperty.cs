/*
 * Names account-line fields numbered 0 to 5. Id has no number, so it takes value 6.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum JEntAcctLineLYProperty
    {
        JEntId = 0,
        LineNum = 1,
        HomeAmount = 2,
        ForeignAmount = 3,
        Comment = 4,
        CompId = 5,
        Id
    }
}
