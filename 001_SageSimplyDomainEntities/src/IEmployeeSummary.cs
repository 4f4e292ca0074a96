/*
 * Holds a settable employee id and a year-to-date amount stored as a double.
 */
namespace Sage.Simply.Domain.Entities {
  public interface IEmployeeSummary {
    double AmountYTD { get; set; }
    int EmpId { get; set; }
  }
}
