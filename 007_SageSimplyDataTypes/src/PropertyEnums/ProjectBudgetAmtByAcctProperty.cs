/*
 * Numbered 0 to 4, then ProjectId and BudgetAmt follow implicitly as 5 and 6.
 */
namespace Sage.Simply.DataTypes.PropertyEnums
{
    public enum ProjectBudgetAmtByAcctProperty
    {
        PrjId = 0,
        Year = 1,
        Period = 2,
        BudgetAmount = 3,
        AmtType = 4,
        ProjectId,
        BudgetAmt
    }
}
