/*
 * Names four project history balance fields, numbered 0 to 3.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum ProjHistBalanceProperty
    {
        ProjectId = 0,
        HistSet = 1,
        StartRevenueBalance = 2,
        StartExpenseBalance = 3
    }
}
