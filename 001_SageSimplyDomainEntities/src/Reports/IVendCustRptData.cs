/*
 * Identifies a report row by a settable id, name, currency id and department id.
 */
namespace Sage.Simply.Domain.Entities.Reports {
  public interface IVendCustRptData {
    int ID { get; set; }
    string Name { get; set; }
    int CurrencyId { get; set; }
    int DepartmentID { get; set; }
  }
}
