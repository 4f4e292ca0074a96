/*
 * Loads recurring transaction headers for the cash flow projection report, one loader per journal:
 * general, purchase, sale, payment, payroll and inventory adjustment. Each calls a
 * CashFlowProjRptRecurHeaderDataDLO query on the global connection operation, passing
 * SimplyBaseDate.BDATE wrapped as a nullable date together with the caller's date range. The
 * purchase and sale loaders take no account ID; the other four pass one through. Results go to
 * TransformDHOList, and TransformDHO wraps each holder in a CashFlowProjRptRecurHeaderData.
 */
using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess.Reports;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.TransientObjects.Reports.FinancialReports.CashFlowProjectionReport;
using Sage.Simply.Domain.Entities.Support;




namespace Sage.Simply.Domain.Entities.Reports
{
    public class CashFlowProjRptRecurHeaderDataList : TransientEntityList<CashFlowProjRptRecurHeaderData>
    {
        #region Method        
        public void LoadGeneralTransHeaderData(DateTime? startDate, DateTime? endDate, int acctId)
        {
            // SimplyBaseDate.BDATE is read at call time and passed on every query, so all six
            // loaders share the same base date.
            TransformDHOList(new CashFlowProjRptRecurHeaderDataDLO().LoadGeneralJourRecurHdrData(ConnectionManager.Instance.GlobalOperation, new DateTime?(SimplyBaseDate.BDATE), startDate, endDate, acctId));
        }
        /// <summary>
        /// No account argument here, unlike the general, payment, payroll and inventory adjustment
        /// loaders.
        /// </summary>
        public void LoadPurchaseTransHeaderData(DateTime? startDate, DateTime? endDate)
        {
            TransformDHOList(new CashFlowProjRptRecurHeaderDataDLO().LoadPurchaseJourRecurHdrData(ConnectionManager.Instance.GlobalOperation, new DateTime?(SimplyBaseDate.BDATE), startDate, endDate));
        }
        public void LoadSaleTransHeaderData(DateTime? startDate, DateTime? endDate)
        {
            TransformDHOList(new CashFlowProjRptRecurHeaderDataDLO().LoadSaleJourRecurHdrData(ConnectionManager.Instance.GlobalOperation, new DateTime?(SimplyBaseDate.BDATE), startDate, endDate));
        }
        public void LoadPaymentTransHeaderData(DateTime? startDate, DateTime? endDate, int acctId)
        {
            TransformDHOList(new CashFlowProjRptRecurHeaderDataDLO().LoadPaymentJourRecurHdrData(ConnectionManager.Instance.GlobalOperation, new DateTime?(SimplyBaseDate.BDATE), startDate, endDate, acctId));
        }
        public void LoadPayrollTransHeaderData(DateTime? startDate, DateTime? endDate, int acctId)
        {
            TransformDHOList(new CashFlowProjRptRecurHeaderDataDLO().LoadPayrollJourRecurHdrData(ConnectionManager.Instance.GlobalOperation, new DateTime?(SimplyBaseDate.BDATE), startDate, endDate, acctId));
        }
        public void LoadInvAdjTransHeaderData(DateTime? startDate, DateTime? endDate, int acctId)
        {
            TransformDHOList(new CashFlowProjRptRecurHeaderDataDLO().LoadInvAdjJourRecurHdrData(ConnectionManager.Instance.GlobalOperation, new DateTime?(SimplyBaseDate.BDATE), startDate, endDate, acctId));
        }

        /// <summary>
        /// Returns a new list of this concrete type, filled by CopyTo, so callers can cast it back.
        /// </summary>
        public override object Clone()
        {
            CashFlowProjRptRecurHeaderDataList list = new CashFlowProjRptRecurHeaderDataList();
            this.CopyTo(list);
            return list;
        }

        #endregion

        protected override CashFlowProjRptRecurHeaderData TransformDHO(TransientDHO dho)
        {
            // A holder of another type throws InvalidCastException here.
            CashFlowProjRptRecurHeaderDataDHO myDHO = (CashFlowProjRptRecurHeaderDataDHO)dho;
            return new CashFlowProjRptRecurHeaderData(myDHO);
        }
    }

    
}
