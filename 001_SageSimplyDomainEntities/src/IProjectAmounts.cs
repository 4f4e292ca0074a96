/*
 * Declares one member, a read-only integer PrjId, for implementing types.
 */
using Sage.Simply.Common;

namespace Sage.Simply.Domain.Entities {
  public interface IProjectAmounts {

    int PrjId { get; }
  }
}
