/*
 * Adds a settable income id to the employee year-to-date summary contract.
 */
namespace Sage.Simply.Domain.Entities {
  public interface IEmpIncomeSum : IEmployeeSummary {
    int IncomeID { get; set; }
  }
}
