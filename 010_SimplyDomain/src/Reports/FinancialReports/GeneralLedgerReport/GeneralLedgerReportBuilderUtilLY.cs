/*
 * Supplies the General Ledger report with last year's figures. It swaps in last-year fiscal-year
 * and history helpers and reads the last-year start balances from the account, department, company
 * and consolidated account records. Subsidiary balance forwards come from the account's
 * consolidated record, looked up by account number.
 */
namespace Simply.Domain.Reports.FinancialReports.GeneralLedgerReport
{
    using Simply.Domain.Reports.Support;
    using Sage.Simply.Domain.Entities;
    using Sage.Simply.Domain.Entities.Reports;
    using Sage.Simply.DataTypes;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.Simply.DataAccess.Support;

    /// <summary>
    /// This class contains methods targeted to using tables from the last year
    /// </summary>
    public class GeneralLedgerReportBuilderUtilLY : GeneralLedgerReportBuilderUtil
    {
        /// <summary>
        /// Constructor, set what Utility classes should be used
        /// </summary>
        public GeneralLedgerReportBuilderUtilLY()
        {
            // The fiscal-year helper and the history helper are both replaced here, so inherited
            // queries work on last year's data.
            m_fiscYrUtil = new JourEntryFiscYrUtilLY();
            m_rptHistUtil = ReportHistoryUtil.CreateInstance(1001);
        }


        /// <summary>
        /// The balance forward is the account's stored last-year start balance, not a value
        /// computed from entries.
        /// </summary>
        public override Money GetBalanceForward(GLAccountRptData acctData)
        {
            return acctData.StartBalanceLY;
        }

        public override Money GetForBalanceForward(GLAccountRptData acctData)
        {
            return acctData.ForeignStartBalanceLY;
        }

        /// <summary>
        /// The relation must be an AcctDeptRel for this cast to succeed.
        /// </summary>
        public override Money GetDeptStartBalance(IAcctDeptRel acctDeptRel)
        {
            return ((AcctDeptRel)acctDeptRel).StartBalanceLY;
        }

        public override double GetDeptForStartBalance(IAcctDeptRel acctDeptRel)
        {
            return ((AcctDeptRel)acctDeptRel).ForYtsLY;
        }

        /// <summary>
        /// Loads each company's last-year totals for the account, and the consolidated builder
        /// walks these as its sections.
        /// </summary>
        public override IBasicList SelectYtsOfEachCompForReport(int acctIntrnalId)
        {
            CompYtsDataRptDataList compDataList = new CompYtsDataRptDataList();
            compDataList.LoadLY(acctIntrnalId);
            return compDataList;
        }

        /// <summary>
        /// The account record is looked up by number and must be an AcctListRecConsd. The result is
        /// the last-year start balance summed across all subsidiaries.
        /// </summary>
        public override Money GetSubsidBalanceForward(IAcctNum acctNum)
        {
            AccountListRec rec = AccountListRecMgr.Instance.GetRecByAcctNum(acctNum);
            return ((AcctListRecConsd)rec).StartBalanceAllSubsLY;
        }

        public override Money GetForSubsidBalanceForward(IAcctNum acctNum)
        {
            AccountListRec rec = AccountListRecMgr.Instance.GetRecByAcctNum(acctNum);
            return ((AcctListRecConsd)rec).FrgnStartBalanceAllSubsLY;
        }
    }
}
