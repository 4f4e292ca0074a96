/*
 * Loads serial-number report rows for the given items from InvSerialNumbersRptDataDLO, applying
 * sort and filter criteria and an optional date range, and wraps each holder as an
 * InvSerialNumbersRptData entity.
 */
using System;
using System.Collections;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities.Reports
{
    public class InvSerialNumbersRptDataList : TransientEntityList<InvSerialNumbersRptData>
    {
        /// <summary>
        /// Sort criteria, filter criteria and the nullable start and end dates are passed unchanged
        /// to the data layer on the global operation; this method does no ordering or filtering of
        /// its own.
        /// </summary>
        public void Load(IList inventoryIds, IBasicList sortCriteria, IBasicList filterCriteria, DateTime? start, DateTime? end)
        {
            InvSerialNumbersRptDataDLO dlo = new InvSerialNumbersRptDataDLO();
            IList DHOList = dlo.Load(ConnectionManager.Instance.GlobalOperation, inventoryIds, sortCriteria, filterCriteria, start, end);
            TransformDHOList(DHOList);
        }

        /// <summary>
        /// Casts each holder with 'as' and wraps it; a holder of another type gives an entity whose
        /// properties throw.
        /// </summary>
        protected override InvSerialNumbersRptData TransformDHO(TransientDHO dho)
        {
            InvSerialNumbersRptDataDHO cdho = dho as InvSerialNumbersRptDataDHO;
            InvSerialNumbersRptData soData = new InvSerialNumbersRptData(cdho);
            return soData;
        }
    }
}
