/*
 * Loads aged and overdue summary report rows for vendors (payables) and customers (receivables)
 * into a list of VCAgedSumRptData entities. Each Load method creates a new VCAgedSumRptDataDLO and
 * runs the matching query on ConnectionManager's global operation. It passes the department ID,
 * user ID, sort list and filter list through unchanged, then hands the returned data holders to
 * TransformDHOList. TransformDHO is the override that turns one holder into an entity.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Reports;
using Sage.Simply.DataTypes;

namespace Sage.Simply.Domain.Entities.Reports
{
    /// <summary>
    /// Summary description for VCAgedSumRptDataList.
    /// </summary>
    public class VCAgedSumRptDataList : TransientEntityList<VCAgedSumRptData>
    {
        /// <summary>
        /// Selects the payables data for the report
        /// </summary>
        public void LoadVendOverdue(int departmentID, int userID, IBasicList sortCriteria, IBasicList filteCriteria)
        {
            TransformDHOList((new VCAgedSumRptDataDLO()).LoadVendOverdue(ConnectionManager.Instance.GlobalOperation,
                departmentID, userID, sortCriteria, filteCriteria));
        }

        /// <summary>
        /// Selects the receivable data for the report
        /// </summary>
        public void LoadCustOverdue(int departmentID, int userID, IBasicList sortCriteria, IBasicList filteCriteria)
        {
            TransformDHOList((new VCAgedSumRptDataDLO()).LoadCustOverdue(ConnectionManager.Instance.GlobalOperation,
                departmentID, userID, sortCriteria, filteCriteria));
        }

        /// <summary>
        /// Loads the vendor aged rows, following the same pattern as the overdue loads but through
        /// the data layer's LoadVendAged query.
        /// </summary>
        public void LoadVendAged(int departmentID, int userID, IBasicList sortCriteria, IBasicList filteCriteria)
        {
            TransformDHOList((new VCAgedSumRptDataDLO()).LoadVendAged(ConnectionManager.Instance.GlobalOperation,
                departmentID, userID, sortCriteria, filteCriteria));
        }

        /// <summary>
        /// Loads the customer aged rows through LoadCustAged, with the same arguments as the other
        /// loads.
        /// </summary>
        public void LoadCustAged(int departmentID, int userID, IBasicList sortCriteria, IBasicList filteCriteria)
        {
            TransformDHOList((new VCAgedSumRptDataDLO()).LoadCustAged(ConnectionManager.Instance.GlobalOperation,
                departmentID, userID, sortCriteria, filteCriteria));
        }

        /// <summary>
        /// Starts from an empty list and lets the base CopyTo fill it, so the clone keeps this
        /// list's type.
        /// </summary>
        public override object Clone()
        {
            VCAgedSumRptDataList clone = new VCAgedSumRptDataList();
            base.CopyTo(clone);

            return clone;
        }

        /// <summary>
        /// The cast throws InvalidCastException for any other holder type, so every query above
        /// must return VCAgedSumRptDataDHO objects.
        /// </summary>
        protected override VCAgedSumRptData TransformDHO(TransientDHO dho)
        {
            VCAgedSumRptDataDHO realDHO = (VCAgedSumRptDataDHO)dho;
            return new VCAgedSumRptData(realDHO);
        }
    }

}
