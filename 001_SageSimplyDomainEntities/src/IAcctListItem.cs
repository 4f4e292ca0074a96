/*
 * Pairs a read-only IAcctNum with its read-only AccountListRec list record.
 */
using Sage.Simply.DataTypes;

namespace Sage.Simply.Domain.Entities {
  public interface IAcctListItem {
    IAcctNum IAcctNum { get; }
    AccountListRec ListRecord { get; }
  }
}
