/*
 * A basic list that is filled from inventory id, location id and filter criteria lists, with
 * either a home currency id or a limit-items flag.
 */
using System.Collections;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities {
  public interface IInvtSynopRptDataList: IBasicList {
    void Load(IList inventoryIds, IList locationIds, IBasicList filterCriteria, int homeCurrId);
    void LoadWithLocations(IList inventoryIds, IList locationIds, IBasicList filterCriteria, bool limitItems);
  }
}
