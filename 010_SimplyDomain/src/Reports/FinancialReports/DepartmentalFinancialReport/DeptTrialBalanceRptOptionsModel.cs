/*
 * Options model for the departmental trial balance. It provides the options title, using the
 * cash-accounting caption when the company uses cash accounting, report type ID 393, and a default
 * DeptTrialBalanceRptInfo built around this model.
 */
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;

namespace Simply.Domain.Reports.FinancialReports.DepartmentalFinancialReport
{
    public class DeptTrialBalanceRptOptionsModel : DeptBalanceTrialRptOptionsModel
    {
        public override string ReportOptionsTitle
        {
            get
            {
                if (CompOther.Instance.IsCashAccounting)
                {
                    return SimplyLanguage.Instance.GetString("Cash", "CASHDEPTTRIALBAL");
                }
                return SimplyLanguage.Instance.GetString("Trial", "DEPTTRIALBAL");
            }
        }

        protected override ReportInfo CreateDefaultReportInfo()
        {
            // The report info receives this model as its options.
            return new DeptTrialBalanceRptInfo(this);
        }

        protected override int CreateReportTypeID()
        {
            return 393;
        }

        #region Constructors
        public DeptTrialBalanceRptOptionsModel()
        {
        }
        #endregion
    }
}
