/*
 * Describes the multi-period income statement report to the reporting framework: its export file
 * name, title, report ID, builder and column set. The title follows the company's cash-accounting
 * flag, the same way MPIncomeStatementRptOptionsModel picks its options title.
 */
using ReportID = Sage.Simply.DataTypes.ReportID;
using System.Text;
using Simply.Framework.Domain.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.FinancialReports.MultiPeriodFinancialReports
{
    public class MPIncomeStatementRptInfo : ReportInfo
    {

        public override string ExportFileName
        {
            get { return SimplyLanguage.Instance.GetString("Expfiles", "MPINCOMESTMT_FILE"); }
        }
        public override string ReportTitle
        {
            get
            {
                if (CompOther.Instance.IsCashAccounting)
                {
                    return SimplyLanguage.Instance.GetString("Cash", "CASHMPINCOMESTMT");
                }
                return SimplyLanguage.Instance.GetString("Trial", "MPINCOMESTMT");
            }
        }

        #region Constructors
        
        public MPIncomeStatementRptInfo(ReportOptionsModel option) : base(option) 
        {
        }
        #endregion
        #region Methods
        public override int CreateReportID()
        {
            return (int)ReportID.MP_IncomeStatement;
        }

        /// <summary>
        /// Each call returns a new builder, so the one-time period check runs once per build.
        /// </summary>
        public override ReportBuilder CreateReportBuilder()
        {
            return new MPIncomeStatementRptBuilder();
        }

        /// <summary>
        /// Uses the income-statement column set, whose headers show start-to-end ranges instead of
        /// a month and year.
        /// </summary>
        public override IBasicList CreateReportColumnsColl()
        {
            IBasicList reportColumns = new BasicList<ReportColumns>();
            reportColumns.Add(new MPIncomeStatementReportColumns());
            return reportColumns;
        }

        #endregion
    }
}
