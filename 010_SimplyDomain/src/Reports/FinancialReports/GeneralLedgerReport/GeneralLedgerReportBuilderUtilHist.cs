namespace Simply.Domain.Reports.FinancialReports.GeneralLedgerReport
{
    using Simply.Domain.Reports.Support;
    using Sage.Simply.Domain.Entities;
    using Sage.Simply.Domain.Entities.Reports;
    using Sage.Simply.DataTypes;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.Simply.DataAccess.Support;

    /// <summary>
    /// This class contains methods targeted to using history tables
    /// </summary>
    public class GeneralLedgerReportBuilderUtilHist : GeneralLedgerReportBuilderUtil
    {
        /// <summary>Which History data to use</summary>
        private int m_histSet;

        /// <summary>
        /// Constructor, define the history set to use and instantiate classes that
        /// determine denominator of current fiscal year
        /// </summary>
        /// <param name="histSet">History set to use</param>
        public GeneralLedgerReportBuilderUtilHist(int histSet) : base()
        {
            // Only sets 1 to 98 are accepted; any other value leaves the utility classes at their
            // base defaults and m_histSet at 0.
            if (histSet >= 1 && histSet <= 98)
            {
                m_histSet = histSet;
                m_fiscYrUtil = new JourEntryFiscYrUtilHist(histSet);
				m_rptHistUtil = ReportHistoryUtil.CreateInstance(histSet);
            }
        }

        /// <summary>
        /// Query to retrieve the account data for the whole report
        /// </summary>
        /// <param name="rptData"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public override IBasicList SelectAcctDataForReport(GLAccountRptData rptData, int start, int end)
        {
            GLAccountRptDataList acctDataList = new GLAccountRptDataList();
            acctDataList.LoadHist(start, end, m_histSet);

            return acctDataList;
        }

        /// <summary>
        /// Query to retrieve the account departments for each account
        /// </summary>
        /// <param name="acctIntrnalId"></param>
        /// <returns></returns>
        public override IBasicList SelectAcctDeptForReport(int acctIntrnalId)
        {
            AcctDeptForReportHistList acctDeptHist = new AcctDeptForReportHistList();
            acctDeptHist.Load(acctIntrnalId, m_histSet);

            return acctDeptHist;
        }

        /// <summary>
        /// Gets the start amount for one department
        /// </summary>
        /// <param name="acctDeptRel"></param>
        /// <returns></returns>
        public override Money GetDeptStartBalance(IAcctDeptRel acctDeptRel)
        {
            return new Money(((AcctDeptForReportHist)acctDeptRel).Yts);
        }

        /// <summary>
        /// Gets the foreign currency start amount for one department
        /// </summary>
        /// <param name="acctDeptRel"></param>
        /// <returns></returns>
        public override double GetDeptForStartBalance(IAcctDeptRel acctDeptRel)
        {
            return ((AcctDeptForReportHist)acctDeptRel).ForYts;
        }

        /// <summary>
        /// Pads to two digits, so set 7 gives the name suffix "07" and set 12 gives "12".
        /// </summary>
        private string AppendHistIndex(string tableName)
        {
            string strIndex = m_histSet.ToString();
            // Fill the prefix with 0s to fit the syntax of history
            // table name if needed
            if (strIndex.Length == 1)
            {
                strIndex = "0" + strIndex;
            }
            return tableName + strIndex;
        }
    }
}
