/*
 * Declares a single read-only string, AcctClassString, for tree-view items.
 */
namespace Sage.Simply.Domain.Entities {
  public interface IAcctForTreeView {

    string AcctClassString { get; }
  }
}
