using Sage.Simply.DataTypes;

namespace Sage.Simply.Domain.Entities {
  /// <summary>
  /// IPayrollLinkedAccount is an interface that should be implemented on all Payroll entities that link to a GL account.
  /// </summary>
  public interface IPayrollLinkedAccount {
    /// <summary>
    /// The general ledger account this payroll entity posts to.
    /// </summary>
    IAcctNum LinkedAcctNum { get; set; }
  }
}
