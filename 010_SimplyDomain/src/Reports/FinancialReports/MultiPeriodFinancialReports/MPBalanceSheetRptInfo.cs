/*
 * Describes the multi-period balance sheet report to the reporting framework: its export file
 * name, title, report ID, builder and column set. The title follows the company's cash-accounting
 * flag, the same way MPBalanceSheetRptOptionsModel picks its options title.
 */
using ReportID = Sage.Simply.DataTypes.ReportID;
using System.Text;
using Simply.Framework.Domain.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.FinancialReports.MultiPeriodFinancialReports
{
    public class MPBalanceSheetRptInfo : ReportInfo
    {

        public override string ExportFileName
        {
            get { return SimplyLanguage.Instance.GetString("Expfiles", "MPBALSHEET_FILE"); }
        }
        public override string ReportTitle
        {
            get
            {
                if (CompOther.Instance.IsCashAccounting)
                {
                    return SimplyLanguage.Instance.GetString("Cash", "CASHMPBALSHEET");
                }
                return SimplyLanguage.Instance.GetString("Trial", "MPBALSHEET");
            }
        }

        #region Constructors
        
        public MPBalanceSheetRptInfo(ReportOptionsModel option) : base(option) 
        {
           
        }
        #endregion

        #region Methods
        public override int CreateReportID()
        {
            return (int)ReportID.MP_BalanceSheet;
        }

        /// <summary>
        /// Each call returns a new builder, so builder state such as the one-time period check in
        /// the base builder is not carried from one build to the next.
        /// </summary>
        public override ReportBuilder CreateReportBuilder()
        {
            return new MPBalanceSheetRptBuilder();
        }

        /// <summary>
        /// The collection holds exactly one column set. Its AddDynamicColumns adds one balance
        /// column per reported period and, after the first, a difference or percent column
        /// depending on ReportOn.
        /// </summary>
        public override IBasicList CreateReportColumnsColl()
        {
            IBasicList reportColumns = new BasicList<ReportColumns>();
            reportColumns.Add(new MPFinancialStmtReportColumns());
            return reportColumns;
        }

        #endregion
    }
}
