/*
 * Loads online banking report rows for one bank account through OnlineBankingRptDataDLO on the
 * global connection operation. The date range, sort criteria and filter criteria all go to the
 * DLO, and TransformDHO wraps each returned holder in an OnlineBankingRptData.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Reports;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.Domain.Entities.Reports
{
    public class OnlineBankingRptDataList : TransientEntityList<OnlineBankingRptData>
    {
        /// <summary>
        /// Sorting and filtering are done by the DLO call, not by this list; both criteria lists
        /// are passed unchanged.
        /// </summary>
        public void Load(int bankAcct, DateTime? startDate, DateTime? endDate, IBasicList sortCriteria, IBasicList filterCriteria)
        {
            TransformDHOList(new OnlineBankingRptDataDLO().Load(ConnectionManager.Instance.GlobalOperation, bankAcct, startDate, endDate, sortCriteria, filterCriteria));
        }

        protected override OnlineBankingRptData TransformDHO(TransientDHO dho)
        {
            // The cast throws InvalidCastException if a holder is not an OnlineBankingRptDataDHO.
            OnlineBankingRptDataDHO myDHO = (OnlineBankingRptDataDHO)dho;
            return new OnlineBankingRptData(myDHO);
        }
    }
}
