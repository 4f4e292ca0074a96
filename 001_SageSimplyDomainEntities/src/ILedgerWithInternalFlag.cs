/*
 * Exposes a settable Internal flag for ledger records that carry one.
 */
namespace Sage.Simply.Domain.Entities {
  public interface ILedgerWithInternalFlag {
    bool Internal { get; set; }
  }
}
