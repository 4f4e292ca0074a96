/*
 * Adds a settable deduction id to the employee year-to-date summary contract.
 */
namespace Sage.Simply.Domain.Entities {
  public interface IEmpDeductSum : IEmployeeSummary {
    int DeductID { get; set; }
  }
}
