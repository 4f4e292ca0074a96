/*
 * Enumerates three journal-entry kinds, numbered 0 to 2 in declaration order.
 */
using Sage.Simply.Domain.Entities.Support;

namespace Sage.Simply.Domain.Entities {
  public enum JourEntType {
    J_ENTRY,
    CASH_ENTRY,
    LYJ_ENTRY
  }
}
