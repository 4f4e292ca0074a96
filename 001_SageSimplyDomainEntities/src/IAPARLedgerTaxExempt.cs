/*
 * Extends the ledger tax-exemption contract with a read-only TaxId string.
 */
namespace Sage.Simply.Domain.Entities {
  public interface IAPARLedgerTaxExempt:ILedgerTaxExempt {
    string TaxId { get; }
  }
}
