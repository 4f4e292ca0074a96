/*
 * Loads inventory statistics rows into InvtStatRptData entities in one of two ways. Load and
 * LoadWithLocations each create a data-layer object and query through the global connection
 * operation with the item ids, location ids and filter criteria. Each then passes the resulting
 * DHOs to TransformDHOList, whose override casts and wraps each one.
 */
using System.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
    public class InvtStatRptDataList : TransientEntityList<InvtStatRptData>
    {
        public void Load(IList inventoryIds, IList locationIds, IBasicList filterCriteria)
        {
            InvtStatRptDataDLO dlo = new InvtStatRptDataDLO();
            TransformDHOList(dlo.Load(ConnectionManager.Instance.GlobalOperation, inventoryIds, locationIds, filterCriteria));
        }

        /// <summary>
        /// limitItems is only passed through to the data layer, which decides its effect.
        /// </summary>
        public void LoadWithLocations(IList inventoryIds, IList locationIds, IBasicList filterCriteria, bool limitItems)
        {
            InvtStatRptDataDLO dlo = new InvtStatRptDataDLO();
            TransformDHOList(dlo.LoadWithLocations(ConnectionManager.Instance.GlobalOperation, inventoryIds, locationIds, filterCriteria, limitItems));
        }

        protected override InvtStatRptData TransformDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.TransientDHO dho)
        {
            InvtStatRptDataDHO myDHO = (InvtStatRptDataDHO)dho;

            return new InvtStatRptData(myDHO);
        }
    }
}
