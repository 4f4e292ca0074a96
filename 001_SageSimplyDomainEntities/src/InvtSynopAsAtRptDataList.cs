/*
 * Fills a list of as-at inventory synopsis rows from InvtSynopAsAtRptDataDLO in two ways, one
 * passing a home currency id and one passing a flag that limits the items, and wraps each returned
 * holder as an InvtSynopAsAtRptData entity. It implements IInvtSynopRptDataList so callers can use
 * it through that interface.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Sage.Simply.DataAccess;


namespace Sage.Simply.Domain.Entities
{
    public class InvtSynopAsAtRptDataList : TransientEntityList<InvtSynopAsAtRptData>, IInvtSynopRptDataList
    {
        /// <summary>
        /// Sends the item ids, location ids, filter criteria and home currency id to the data layer
        /// on the global operation, then converts the returned holders into entries of this list.
        /// </summary>
        public void Load(IList inventoryIds, IList locationIds, IBasicList filterCriteria, int homeCurrId)
        {
            InvtSynopAsAtRptDataDLO dlo = new InvtSynopAsAtRptDataDLO();
            IList DHOList = dlo.Load(ConnectionManager.Instance.GlobalOperation, inventoryIds, locationIds, filterCriteria, homeCurrId);
			TransformDHOList(DHOList);
        }

        /// <summary>
        /// Uses the data layer's LoadWithLocations query with the limitItems flag instead of a
        /// currency id; the results are converted the same way as in Load.
        /// </summary>
        public void LoadWithLocations(IList inventoryIds, IList locationIds, IBasicList filterCriteria, Boolean limitItems)
        {
            InvtSynopAsAtRptDataDLO dlo = new InvtSynopAsAtRptDataDLO();
            IList DHOList = dlo.LoadWithLocations(ConnectionManager.Instance.GlobalOperation, inventoryIds, locationIds, filterCriteria, limitItems);
            TransformDHOList(DHOList);
        }

        /// <summary>
        /// Each holder is cast with 'as' and wrapped without copying its fields into the entity.
        /// </summary>
        protected override InvtSynopAsAtRptData TransformDHO(TransientDHO dho)
        {
            InvtSynopAsAtRptDataDHO cdho = dho as InvtSynopAsAtRptDataDHO;
            InvtSynopAsAtRptData data = new InvtSynopAsAtRptData(cdho);
            return data;
        }
    }
}
