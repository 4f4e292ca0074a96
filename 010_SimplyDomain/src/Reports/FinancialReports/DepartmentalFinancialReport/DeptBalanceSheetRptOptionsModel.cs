/*
 * Specializes the departmental trial balance options for the balance sheet, changing only the
 * title, the default report info and the report type ID; all date handling comes from the base
 * options model.
 */
using System.Text;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.FinancialReports.DepartmentalFinancialReport
{
    public class DeptBalanceSheetRptOptionsModel : DeptBalanceTrialRptOptionsModel
    {
        #region extended

        public DeptBalanceSheetRptOptionsModel()
        {
        }
        #region override
        public override string ReportOptionsTitle
        {
            get
            {
                if(Sage.Simply.Domain.Entities.CompOther.Instance.IsCashAccounting)
                {
                    return SimplyLanguage.Instance.GetString("Cash", "CASHDEPTBALSHEET");
                }
                else
                {
                    return SimplyLanguage.Instance.GetString("Trial", "DEPTBALSHEET");
                }
            }
        }
        protected override ReportInfo CreateDefaultReportInfo()
        {
            return new DeptBalanceSheetRptInfo(this);
        }
        /// <summary>
        /// Returns the same 391 that DeptBalanceSheetRptInfo.CreateReportID gives, so the options
        /// and the report info identify the same report.
        /// </summary>
        protected override int CreateReportTypeID()
        {
            return 391;
        }
        #endregion
        #endregion

    }
}
