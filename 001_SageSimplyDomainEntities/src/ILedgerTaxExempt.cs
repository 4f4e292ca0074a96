/*
 * Ties a settable ledger id and tax authority id to a read-only exemption flag.
 */
namespace Sage.Simply.Domain.Entities {
  public interface ILedgerTaxExempt {
    int LedgerID { get; set; }
    int TaxAuth { get; set; }
    bool Exempt { get; }
  }
}
