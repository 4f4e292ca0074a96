/*
 * Describes one line: currency id, exchange rate, quantity, amount, cost, three line-kind flags
 * and a short journal type, all settable.
 */
namespace Sage.Simply.Domain.Entities {
  public interface IITRecLine {
    int CurIdUsed { get; set; }
    double ExchRate { get; set; }
    double Qty { get; set; }
    double Amt { get; set; }
    double Cost { get; set; }
    bool IsVarLine { get; set; }
    bool TransferIn { get; set; }
    bool IsServiceLine { get; set; }
    short JournalType { get; set; }
  }
}
