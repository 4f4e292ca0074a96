namespace Simply.Domain.Ledgers
{
  using Sage.Simply.DataTypes;
  using Sage.Simply.Domain.Entities;
  using Sage.Simply.Domain.Entities.Collections;
  using Simply.Domain.LedgersUtil;

  /// <summary>
  /// This represents a base class for account ledger differences between countries
  /// </summary>
  public abstract class AccountLedgerCtryDiff
  {
    /// <summary>
    /// Returns a boolean specifying whether this country should use a list for bank names
    /// or a finder, defaults to false.
    /// </summary>
    /// <returns>True if the country passed in wants a list, false if not.</returns>
    public virtual bool UseListForBankNames ()
    {
      // By default a country uses a finder for bank names; only subclasses that override this use
      // a list.
      return false;
    }
  }
}
