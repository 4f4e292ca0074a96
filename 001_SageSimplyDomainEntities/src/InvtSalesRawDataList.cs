/*
 * Loads raw inventory sales rows for a report through InvtSalesRawDataDLO and turns each returned
 * holder into an InvtSalesRawData entity held by this list.
 */
using System.Collections;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
    public class InvtSalesRawDataList : TransientEntityList<InvtSalesRawData>
    {
        /// <summary>
        /// The ids, location ids, filter criteria, mark-up flag and optional date range go
        /// unchanged to the data layer over the global operation of ConnectionManager.Instance; the
        /// returned holder list is then converted into entities on this list.
        /// </summary>
        public void Load(IList inventoryIds, IList locationIds, IBasicList filterCriteria, bool useMarkUp, System.DateTime? start, System.DateTime? end)
        {
            InvtSalesRawDataDLO dlo = new InvtSalesRawDataDLO();
            IList DHOList = dlo.Load(ConnectionManager.Instance.GlobalOperation, inventoryIds, locationIds, filterCriteria, useMarkUp, start, end);
            TransformDHOList(DHOList);
        }


        /// <summary>
        /// Overrides the base list's per-holder conversion; a holder of another type becomes null
        /// through the 'as' cast and yields an entity whose properties throw.
        /// </summary>
        protected override InvtSalesRawData TransformDHO(TransientDHO dho)
        {
            InvtSalesRawDataDHO invt = dho as InvtSalesRawDataDHO;
            InvtSalesRawData invtData = new InvtSalesRawData(invt);
            return invtData;
        }
    }
}
