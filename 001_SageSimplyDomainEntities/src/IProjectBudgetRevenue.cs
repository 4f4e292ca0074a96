/*
 * Adds a settable Money budget amount to the common project budget contract.
 */
namespace Sage.Simply.Domain.Entities {
  public interface IProjectBudgetRevenue : IProjectBudgetCommon {
    Money BudgetAmount { get; set; }
  }
}
