/*
 * Report data that exposes a read-only, non-generic IList of sub-detail items.
 */
using System.Collections;

namespace Sage.Simply.Domain.Entities.TransientObjects.Reports {
  public interface IDataWithSubDetail {
    IList SubDetailItems { get;}
  }
}
