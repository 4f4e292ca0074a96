/*
 * Loads PrlDetailDeductRpt rows in one of two ways: by payroll detail ids, or by employee ids with
 * an optional date range. Both paths wrap the DHOs the DLO returns through the same TransformDHO.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
    public class PrlDetailDeductRptList : TransientEntityList<PrlDetailDeductRpt>
    {
        /// <summary>
        /// Takes a typed List&lt;int&gt; of ids, while LoadWithEmployeeIDs below takes an untyped
        /// IList.
        /// </summary>
        public void LoadWithPayrollDetailIDs(List<int> ids)
        {
            PrlDetailDeductRptDLO dlo = new PrlDetailDeductRptDLO();
            base.TransformDHOList(
                dlo.LoadWithPayrollDetailIDs(ConnectionManager.Instance.GlobalOperation, ids)
                );
        }

        /// <summary>
        /// start and end are nullable and reach the DLO as given.
        /// </summary>
        public void LoadWithEmployeeIDs(IList ids, Nullable<DateTime> start, Nullable<DateTime> end  )
        {
            PrlDetailDeductRptDLO dlo = new PrlDetailDeductRptDLO();
            base.TransformDHOList(dlo.LoadWithEmployeeIDs(ConnectionManager.Instance.GlobalOperation, ids, start, end));
        }

        /// <summary>
        /// The cast throws InvalidCastException for any DHO that is not a PrlDetailDeductRptDHO.
        /// </summary>
        protected override PrlDetailDeductRpt TransformDHO(TransientDHO dho)
        {
            PrlDetailDeductRptDHO concreteDHO = (PrlDetailDeductRptDHO)dho;
            return new PrlDetailDeductRpt(concreteDHO);
        }
    }
}
