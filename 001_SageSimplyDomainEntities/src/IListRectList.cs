/*
 * Declares a single parameterless Load method for lists that fill themselves.
 */
namespace Sage.Simply.Domain.Entities {
  public interface IListRectList {
    void Load();
  }
}
