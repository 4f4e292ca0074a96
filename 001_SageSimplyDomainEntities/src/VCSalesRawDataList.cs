/*
 * Loads vendor and customer sales rows from VCSalesRawDataDLO for given customer or vendor, item
 * and location ids and wraps each returned holder as a VCSalesRawData entity.
 */
using System.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
    public class VCSalesRawDataList : TransientEntityList<VCSalesRawData>
    {
        /// <summary>
        /// All flags and the optional date range go to the data layer in the same order as this
        /// signature, so a caller that swaps two bool arguments changes which flag the query gets
        /// with no compile error.
        /// </summary>
        public void Load(IList vencusIds, IList inventoryIds,
            IList locationIds, IBasicList filterCriteria,
            bool useMarkUp, bool includeNonInvt, bool isARRpt,
            System.DateTime? start, System.DateTime? end, bool hasDesc)
        {
            VCSalesRawDataDLO dlo = new VCSalesRawDataDLO();
            IList DHOList = dlo.Load(ConnectionManager.Instance.GlobalOperation, vencusIds,
                inventoryIds, locationIds, filterCriteria,
                useMarkUp, includeNonInvt, isARRpt, start, end, hasDesc);
            TransformDHOList(DHOList);
        }


        /// <summary>
        /// 'as' cast to the vendor and customer sales holder; a holder of another type produces an
        /// entity whose properties throw.
        /// </summary>
        protected override VCSalesRawData TransformDHO(TransientDHO dho)
        {
            VCSalesRawDataDHO invt = dho as VCSalesRawDataDHO;
            VCSalesRawData invtData = new VCSalesRawData(invt);
            return invtData;
        }
    }

}
