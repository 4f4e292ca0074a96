/*
 * Fixes the managed report access modules at explicit values: Financials 0, Banking 1.
 */
namespace Sage.Simply.Domain.Entities {
  public enum ManagedRptAccessModule {
    Financials = 0,
    Banking = 1,
  }
}
