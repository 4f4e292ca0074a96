/*
 * Loads DedExpRptData rows for a list of item ids and an optional date range through
 * DedExpRptDataDLO on the global connection. It overrides Clone so that a copy keeps the
 * DedExpRptDataList type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Reports;

namespace Sage.Simply.Domain.Entities.Reports
{
    /// <summary>
    /// A list class containing DedExpRptData objects
    /// </summary>
    public class DedExpRptDataList : TransientEntityList<DedExpRptData>
    {
        /// <summary>
        /// startDate and endDate are nullable and go to the DLO as given.
        /// </summary>
        public void Load(IList itemIds, Nullable<DateTime> startDate, Nullable<DateTime> endDate)
        {
            DedExpRptDataDLO dlo = new DedExpRptDataDLO();
                        base.TransformDHOList(
                dlo.Load(ConnectionManager.Instance.GlobalOperation, itemIds, startDate, endDate)
            );
        }



        /// <summary>
        /// Creates a new DedExpRptDataList and lets CopyTo fill it. The result is typed as object,
        /// so callers cast it back to DedExpRptDataList.
        /// </summary>
        public override object Clone()
        {
            DedExpRptDataList newList = new DedExpRptDataList();
            CopyTo(newList);
            return newList;
        }

        /// <summary>
        /// The cast throws InvalidCastException for any DHO that is not a DedExpRptDataDHO.
        /// </summary>
        protected override DedExpRptData TransformDHO(TransientDHO dho)
        {
            DedExpRptDataDHO concreteDHO = (DedExpRptDataDHO)dho;
            return new DedExpRptData(concreteDHO);
        }

    }
}
