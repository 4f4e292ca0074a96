/*
 * Adds a settable Money budget amount to the common project budget contract.
 */
namespace Sage.Simply.Domain.Entities {
  public interface IProjectBudgetExpense : IProjectBudgetCommon {
    Money BudgetAmount { get; set; }
  }
}
