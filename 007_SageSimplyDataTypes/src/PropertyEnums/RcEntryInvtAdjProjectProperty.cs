/*
 * Numbered 0 to 6 with the same names as RcEntryGJProjectProperty except the first member.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum RcEntryInvtAdjProjectProperty
    {
        RCAdjId = 0,
        LineNumAc = 1,
        LineNumPj = 2,
        ProjectID = 3,
        Amt1 = 4,
        Amt2 = 5,
        Amt3 = 6,
        /// <summary>
        /// Has no number, so PrjId is 7.
        /// </summary>
        PrjId
    }
}
