/*
 * A list item that can hand back its SimplyEntity through GetEntity.
 */
using Sage.Simply.Common;

namespace Sage.Simply.Domain.Entities.Support {
  public interface IEntityNest: IListItem {
    SimplyEntity GetEntity();
  }
}
