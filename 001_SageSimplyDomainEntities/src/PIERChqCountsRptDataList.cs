/*
 * Loads PIERChqCountsRptData rows, each an EmpId with a PayChqCount, for the given employee ids
 * and optional date range through PIERChqCountsRptDataDLO on the global connection, then wraps
 * each DHO as a row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Simply.Domain.Utility;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
    public class PIERChqCountsRptDataList : TransientEntityList<PIERChqCountsRptData> 
    {
        /// <summary>
        /// start and end are nullable and reach the DLO unchanged, null included.
        /// </summary>
        public void Load(IList empIDs, Nullable<DateTime> start, Nullable<DateTime> end)
        {
            PIERChqCountsRptDataDLO dlo = new PIERChqCountsRptDataDLO();
            base.TransformDHOList(dlo.Load(ConnectionManager.Instance.GlobalOperation, empIDs, start, end));
        }

        /// <summary>
        /// Throws InvalidCastException for any DHO that is not a PIERChqCountsRptDataDHO.
        /// </summary>
        protected override PIERChqCountsRptData TransformDHO(TransientDHO dho)
        {
            PIERChqCountsRptDataDHO concreteDHO = (PIERChqCountsRptDataDHO)dho;
            return new PIERChqCountsRptData(concreteDHO);
        }
    }
}
