/*
 * Loads collections of BudgetReportData through BudgetReportDataDLO on the shared
 * ConnectionManager.Instance.GlobalOperation. Each loader passes its arguments to one DLO query
 * and hands the returned holders to TransformDHOList. The TransformDHO override wraps a single
 * holder in a BudgetReportData.
 */
using System.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
    public class BudgetReportDataList : TransientEntityList<BudgetReportData>
    {
        /// <summary>
        /// Takes a list of account IDs plus a flag choosing this year's budget or the other year;
        /// both values go to the DLO unchanged.
        /// </summary>
        public void LoadAcctBudgetData(bool isThisYear, IList acctIDs)
        {
            TransformDHOList(new BudgetReportDataDLO().LoadAcctBudgetData(ConnectionManager.Instance.GlobalOperation, isThisYear, acctIDs));
        }

        public void LoadAllDeptBudgetData(bool thisYear, IList acctIDs)
        {
            TransformDHOList(new BudgetReportDataDLO().LoadAllDeptBudgetData(ConnectionManager.Instance.GlobalOperation, thisYear, acctIDs));
        }

        /// <summary>
        /// Narrows the query to one account number and one department ID, where the other loaders
        /// take a list of account IDs.
        /// </summary>
        public void LoadDeptBudgetData(bool thisYear, int acctNum, int deptID)
        {
            TransformDHOList(new BudgetReportDataDLO().LoadDeptBudgetData(ConnectionManager.Instance.GlobalOperation, thisYear, acctNum, deptID));
        }

        protected override BudgetReportData TransformDHO(TransientDHO dho)
        {
            // The direct cast throws InvalidCastException if a holder of another type reaches this
            // list.
            BudgetReportDataDHO myDHO = (BudgetReportDataDHO)dho;
            return new BudgetReportData(myDHO);
        }
    }
}
