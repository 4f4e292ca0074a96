/*
 * A settable allocated Money amount, with a read-only percentage stored as a double.
 */
namespace Sage.Simply.Domain.Entities.Support {
  public interface IAllocate {
    Money AmountAllocated { get;set; }
    double Percent { get; }
  }

}
