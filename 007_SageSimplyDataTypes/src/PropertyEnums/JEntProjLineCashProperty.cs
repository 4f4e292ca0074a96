/*
 * Names cash project-line fields with explicit values 0 to 8.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum JEntProjLineCashProperty
    {
        JEntId = 0,
        LineNumAc = 1,
        LineNumPj = 2,
        ProjectID = 3,
        PerPaid = 4,
        HomeAmount = 5,
        ForeignAmount = 6,
        CompId = 7,
        PrjHrsId = 8,
        /// <summary>
        /// Has no number, so it follows PrjHrsId and equals 9.
        /// </summary>
        haAmount
    }
}
