/*
 * Loads inventory transaction rows through InvtTransRawDataDLO.LoadInvtTrans for given items, date
 * range and journal types, and wraps each returned holder as an InvtTransRawData entity.
 */
using System.Collections;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

using Sage.Simply.DataAccess;
using Sage.Simply.Common;

namespace Sage.Simply.Domain.Entities
{
    public class InvtTransRawDataList : TransientEntityList<InvtTransRawData>
    {
        /// <summary>
        /// Loads without a location list: null is passed for the locations, with the rest of the
        /// arguments given to LoadInvtTrans in the same order as the overload below.
        /// </summary>
        public void Load(IList inventoryIds, bool byLoc, System.DateTime? start, System.DateTime? end, List<IT_JOURTYPES> types)
        {
            InvtTransRawDataDLO dlo = new InvtTransRawDataDLO();
            IList DHOList = dlo.LoadInvtTrans(ConnectionManager.Instance.GlobalOperation, inventoryIds, byLoc, null, start, end, types);
            TransformDHOList(DHOList);
        }

        /// <summary>
        /// Passes the location ids through to LoadInvtTrans along with the byLoc flag, the optional
        /// dates and the journal type list.
        /// </summary>
        public void Load(IList inventoryIds, bool byLoc, IList locIDs, System.DateTime? start, System.DateTime? end, List<IT_JOURTYPES> types)
        {
            InvtTransRawDataDLO dlo = new InvtTransRawDataDLO();
            IList DHOList = dlo.LoadInvtTrans(ConnectionManager.Instance.GlobalOperation, inventoryIds, byLoc, locIDs, start, end, types);
            TransformDHOList(DHOList);
        }

        /// <summary>
        /// 'as' cast to the transaction holder; a holder of another type gives an entity whose
        /// properties throw.
        /// </summary>
        protected override InvtTransRawData TransformDHO(TransientDHO dho)
        {
            InvtTransRawDataDHO invtDHO = dho as InvtTransRawDataDHO;
            InvtTransRawData invt = new InvtTransRawData(invtDHO);
            return invt;
        }
    }
}
