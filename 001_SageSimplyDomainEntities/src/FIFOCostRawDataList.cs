/*
 * Loads FIFO cost rows into FIFOCostRawData entities. Load forwards the inventory and location id
 * lists, the optional end date and the filter criteria to the data-layer object over the global
 * connection operation, and the TransformDHO override wraps each returned DHO after casting it to
 * FIFOCostRawDataDHO.
 */
using System;
using System.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;

namespace Sage.Simply.Domain.Entities
{
    public class FIFOCostRawDataList : TransientEntityList<FIFOCostRawData>
    {
        public void Load(IList inventoryIDs, IList locationIDs, DateTime? endDate,IBasicList filterCriteria)
        {
            FIFOCostRawDataDLO dlo = new FIFOCostRawDataDLO();
            TransformDHOList(dlo.Load(ConnectionManager.Instance.GlobalOperation, inventoryIDs, locationIDs, endDate, filterCriteria));
        }

        protected override FIFOCostRawData TransformDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.TransientDHO dho)
        {
            FIFOCostRawDataDHO myDHO = (FIFOCostRawDataDHO)dho;

            return new FIFOCostRawData(myDHO);
        }
    }
}
