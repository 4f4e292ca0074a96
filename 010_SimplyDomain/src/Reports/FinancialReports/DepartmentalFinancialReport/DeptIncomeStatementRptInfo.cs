/*
 * Describes the departmental income statement report to the reporting framework. It provides the
 * export file name, a title chosen by the company's cash accounting flag on each read, report ID
 * 392, and factories for a new DeptIncomeStatementRptBuilder and a column list holding one
 * DeptFinancialStmtReportColumns. The departmental balance sheet info uses the same column class,
 * so both reports lay out department columns the same way.
 */
using System.Text;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.FinancialReports.DepartmentalFinancialReport
{
    public class DeptIncomeStatementRptInfo : ReportInfo
    {
        #region extended

        public DeptIncomeStatementRptInfo(ReportOptionsModel option) : base(option)
        { }

        public override string ExportFileName
        {
            get { return SimplyLanguage.Instance.GetString("Expfiles", "COMPDEPTIS_FILE"); }
        }

        public override string ReportTitle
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

        public override int CreateReportID()
        {
            // Matches the value DeptIncomeStatementRptOptionsModel.CreateReportTypeID returns.
            return 392;
        }


        public override ReportBuilder CreateReportBuilder()
        {
            return new DeptIncomeStatementRptBuilder();
        }

        public override IBasicList CreateReportColumnsColl()
        {
            IBasicList reportColumns = new BasicList<ReportColumns>();
            reportColumns.Add(new DeptFinancialStmtReportColumns());
            return reportColumns;
        }
        #endregion
    }
}
