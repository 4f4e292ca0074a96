namespace Simply.Domain.Ledgers
{
  using Sage.Simply.DataTypes;
  using Sage.Simply.Domain.Entities;
  using Sage.Simply.Domain.Entities.Collections;
  using Simply.Domain.LedgersUtil;

  /// <summary>
  /// This represensts the US difference between AccountLedgerCtryDiff
  /// </summary>
  public class AccountLedgerCtryDiffUs : AccountLedgerCtryDiff
  {
  }
}
