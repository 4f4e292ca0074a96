/*
 * Names project-line fields numbered 0 to 7. The unnumbered JEntAcctLineLYId that closes the list
 * takes value 8.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum JEntProjLineLYProperty
    {
        JEntId = 0,
        LineNumAc = 1,
        LineNumPj = 2,
        ProjectID = 3,
        HomeAmount = 4,
        ForeignAmount = 5,
        CompId = 6,
        PrjHrsId = 7,
        JEntAcctLineLYId
    }
}
