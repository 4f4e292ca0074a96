namespace Simply.Domain.Ledgers
{
  using Sage.Simply.DataTypes;
  using Sage.Simply.Domain.Entities;
  using Sage.Simply.Domain.Entities.Collections;
  using Simply.Domain.LedgersUtil;

  /// <summary>
  /// This represents the CDN difference between AccountLedgerCtryDiff
  /// </summary>
  public class AccountLedgerCtryDiffCdn : AccountLedgerCtryDiff
  {
    /// <summary>
    /// This method checks if the object wants to use a list or a finder for bank names,
    /// for CDN it's a list.
    /// </summary>
    /// <returns>True if should use a list, false if not</returns>
    public override bool UseListForBankNames ()
    {
      // The Canadian edition picks bank names from a list instead of a finder.
      return true;
    }
  }
}
