/*
 * Names RcEntryGJ project-line fields numbered 0 to 6, with the three amount slots Amt1 to Amt3 at
 * 4 to 6.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum RcEntryGJProjectProperty
    {
        RCGenId = 0,
        LineNumAc = 1,
        LineNumPj = 2,
        ProjectID = 3,
        Amt1 = 4,
        Amt2 = 5,
        Amt3 = 6
    }
}
