/*
 * Holds the options for the departmental income statement, chiefly a fiscal date range created in
 * the constructor. That range is exposed both as IFiscYearOptions and as FiscalDateRange. The
 * nested range class maps the first radio button option to a fiscal year value in both directions.
 * InitAsDefaultTemplate resets the base options first and then the range.
 */
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.Support;
using Simply.Domain.Data;
using Simply.Framework.Domain.Reports;

using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.InteropToLegacy;

namespace Simply.Domain.Reports.FinancialReports.DepartmentalFinancialReport
{
    public class DeptIncomeStatementRptOptionsModel : DeptFinancialStmtReportOptions
    {
        #region extended

        private FiscalDateRange m_dateRange;

        public DeptIncomeStatementRptOptionsModel()
        {
            InitializeDates();
        }

        public override string ReportOptionsTitle
        {
            get
            {
                if (CompOther.Instance.IsCashAccounting)
                {
                    return SimplyLanguage.Instance.GetString("Cash", "CASHDEPTINCOMESTMT");
                }
                else
                {
                    return SimplyLanguage.Instance.GetString("Trial", "DEPTINCOMESTMT");
                }
            }
        }

        #endregion

        #region FiscalYearOptions
        public Simply.Framework.Domain.Reports.IFiscYearOptions FiscalYearOptions
        {
            // Both properties return the same object, so a change made through one is seen through
            // the other.
            get { return m_dateRange; }
        }
        public Simply.Domain.Reports.Support.FiscalDateRange DateRange
        {
            get { return m_dateRange; }
        }
        #endregion

        #region override

        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();
            // The date range is reset after the base options, so a default template also returns
            // the range to its own defaults.
            DateRange.InitAsDefaultTemplate();
        }

        protected void InitializeDates()
        {
            m_dateRange = new DeptIncomeStatementDateRange(this);
        }

        protected override ReportInfo CreateDefaultReportInfo()
        {
            return new DeptIncomeStatementRptInfo(this);
        }
        protected override int CreateReportTypeID()
        {
            return 392;
        }
        #endregion

        #region DeptIncomeStatementDateRange
        protected class DeptIncomeStatementDateRange : FiscalDateRange
        {
            public DeptIncomeStatementDateRange(ReportOptionsModel option) : base(option) { }

            protected override int FiscalYearInReportData
            {
                get
                {
                    int fiscalYear;
                    // A RadioBtn1 of 1 reads as 1000 and 2 reads as 1001; any other stored value,
                    // such as 0, also reads as 1000.
                    if (this.OptionData.RadioBtn1 == 1)
                    {
                        fiscalYear = 1000;
                    }
                    else if (this.OptionData.RadioBtn1 == 2)
                    {
                        fiscalYear = 1001;
                    }
                    else
                    {
                        fiscalYear = 1000;
                    }
                    return fiscalYear;
                }
                set
                {
                    // Writing 1000 stores 1 and writing 1001 stores 2. Any other year, for example
                    // 5, stores 1, so a later read returns 1000 rather than the value written.
                    if (value == 1000)
                    {
                        OptionData.RadioBtn1 = 1;
                    }
                    else if (value == 1001)
                    {
                        OptionData.RadioBtn1 = 2;
                    }
                    else
                    {
                        OptionData.RadioBtn1 = 1;
                    }
                }
            }
        }
        #endregion
    }
}
