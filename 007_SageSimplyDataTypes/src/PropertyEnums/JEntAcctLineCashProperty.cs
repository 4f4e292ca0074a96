/*
 * Names cash account-line fields with explicit values 0 to 6.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum JEntAcctLineCashProperty
    {
        JEntId = 0,
        LineNum = 1,
        PerPaid = 2,
        HomeAmount = 3,
        ForeignAmount = 4,
        Comment = 5,
        CompId = 6,
        /// <summary>
        /// Implicitly numbered after CompId: Number is 7, Amount 8 and AmountFor 9.
        /// </summary>
        Number,
        Amount,
        AmountFor
    }
}
