/*
 * Loads non-recurring payment or receipt transactions for the cash flow projection report through
 * CashFlowProjRptNonRecurDataDLO on the global connection operation. Both loaders pass a nullable
 * date range and a currency ID to the DLO and hand the returned holders to TransformDHOList, where
 * TransformDHO wraps each one in a CashFlowProjRptNonRecurData. Clone returns a list of the same
 * concrete type.
 */
using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess.Reports;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.TransientObjects.Reports.FinancialReports.CashFlowProjectionReport;




namespace Sage.Simply.Domain.Entities.Reports
{
    public class CashFlowProjRptNonRecurDataList : TransientEntityList<CashFlowProjRptNonRecurData>
    {
        #region Method        
        /// <summary>
        /// startDate and endDate are nullable and are passed unchanged, so the DLO decides how a
        /// missing bound is treated.
        /// </summary>
        public void LoadPaymentTransData(DateTime? startDate, DateTime? endDate, int currId)
        {
            TransformDHOList(new CashFlowProjRptNonRecurDataDLO().wIOSelectPaymentTransForCashFlow(ConnectionManager.Instance.GlobalOperation, startDate, endDate, currId));
        }
        /// <summary>
        /// Same shape as the payment loader, calling the receipt query of the DLO instead.
        /// </summary>
        public void LoadReceiptTransData(DateTime? startDate, DateTime? endDate, int currId)
        {
            TransformDHOList(new CashFlowProjRptNonRecurDataDLO().wIOSelectReceiptTransForCashFlow(ConnectionManager.Instance.GlobalOperation, startDate, endDate, currId));
        }
        

        /// <summary>
        /// Builds a new list of this type and fills it with CopyTo, so the result can be cast back
        /// to CashFlowProjRptNonRecurDataList.
        /// </summary>
        public override object Clone()
        {
            CashFlowProjRptNonRecurDataList list = new CashFlowProjRptNonRecurDataList();
            this.CopyTo(list);
            return list;
        }

        #endregion

        protected override CashFlowProjRptNonRecurData TransformDHO(TransientDHO dho)
        {
            // Throws InvalidCastException for a holder of any other type.
            CashFlowProjRptNonRecurDataDHO myDHO = (CashFlowProjRptNonRecurDataDHO)dho;
            return new CashFlowProjRptNonRecurData(myDHO);
        }
    }

    
}
