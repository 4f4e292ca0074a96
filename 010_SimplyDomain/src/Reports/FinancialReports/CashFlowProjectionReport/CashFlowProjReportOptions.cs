using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataAccess;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.WebService;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Reports.Support;
using Simply.Domain.Data;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Domain.Utility;
using Simply.Domain.Reports;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;


namespace Simply.Domain.Reports.FinancialReports.CashFlowProjectionReport
{
    /// <summary>
    /// Account filter for the projection: inventory and build accounts are excluded. The
    /// bank-linked payable, receivable and payroll accounts are always included, and any other
    /// account only if a subclass allows it.
    /// </summary>
    public class CashFlowProjectionAcctRecFilterLite : AcctListRecFilter
    {

        //constructor is now for summary reports list - now only and account that are not inventory can be used
        //and to detailed excludes accounts that are set as linked - cause linked accounta are alwawys used in cashflowreport via CF/ICF flags

        public CashFlowProjectionAcctRecFilterLite(bool includeInactive)
            : base(includeInactive, true, 8)
        {

        }

        /// <summary>
        /// Base rules are applied first, so an account rejected there is never included, even a
        /// linked one.
        /// </summary>
        public override bool IsValidListRecToFill(Sage.Simply.Domain.Entities.ListRec listRec)
        {
            if (false == base.IsValidListRecToFill(listRec))
                return false;

            // Assumes every record passed in is an AccountListRec.
            AccountListRec acctListRec = (AccountListRec)listRec;
            if (acctListRec.Invent || acctListRec.InvBld)
                return false;

            //see: #51412 Should only see cash flow projected accounts in the cash flow projeciton report
            //now it is only allowed to include cashflow, icashlflow and icomcashflow
            if ((acctListRec.AcctNum.AcctNumAsID == LinkedAccounts.Instance.BankLinkedPayable.AcctNumAsID) ||
                (acctListRec.AcctNum.AcctNumAsID == LinkedAccounts.Instance.BankLinkedReceivable.AcctNumAsID) ||
                (acctListRec.AcctNum.AcctNumAsID == LinkedAccounts.Instance.BankLinkedPayroll.AcctNumAsID))
                return true;

            return IncludeOtherAccounts(acctListRec);
        }

        protected virtual bool IncludeOtherAccounts(Sage.Simply.Domain.Entities.AccountListRec account)
        {
            return false;
        }
    }

    /// <summary>
    /// Adds accounts that are neither linked accounts nor credit-card accounts used as assets.
    /// </summary>
    public class CashFlowProjectionAcctRecFilter : CashFlowProjectionAcctRecFilterLite
    {
        public CashFlowProjectionAcctRecFilter(bool includeInactive)
            : base(includeInactive)
        {
            
        }

        protected override bool IncludeOtherAccounts(Sage.Simply.Domain.Entities.AccountListRec account)
        {
            if (LinkedAccounts.Instance.IsLinkedAccount(account.AcctNum))
                return false;

            //see #108552 Cash Flow Projection - Selecting Accts only lists Banks and Credit Cardsused as assets
            if (CreditCards.Instance.UsedInCreditCardsAsAsset(account.AcctNum))
                return false;

            return true;
        }
    }
}
