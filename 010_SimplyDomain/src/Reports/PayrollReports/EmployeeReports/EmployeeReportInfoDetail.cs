/*
 * Defines the employee detail payroll report. It takes its export file name and title from
 * language resources, uses a fixed report ID, one EmployeeDetailColumns set and an
 * EmployeeDetReportBuilder. ShowHideColumns hides columns in three blocks of twenty, each block
 * tied to payroll settings 9 to 28.
 */
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
    public class EmployeeReportInfoDetail : EmployeeReportInfo
    {
        #region Constructor

        public EmployeeReportInfoDetail(ReportOptionsModel option)
            : base(option)
        {
        }

        #endregion

        public override string ExportFileName
        {
            get
            {
                return Utility.SimplyLanguage.Instance.GetString("Expfiles", "EMPDET_FILE");
            }
        }

        public override string ReportTitle
        {
            get
            {
                return Utility.SimplyLanguage.Instance.GetString("Cdmenrep", "CDMDETREP");
            }
        }

        /// <summary>
        /// Fixed identifier for this report.
        /// </summary>
        public override int CreateReportID()
        {
            return 333;
        }

        public override IBasicList CreateReportColumnsColl()
        {
            IBasicList retVal = new BasicList<ReportColumns>();
            // The base class's hiding helper reads index 0, so this column set must stay first.
            retVal.Add(new EmployeeDetailColumns());
            return retVal;
        }

        public override ReportBuilder CreateReportBuilder()
        {
            return new EmployeeDetReportBuilder();
        }

        public override void ShowHideColumns()
        {
            ReportColumns Columns = this.ReportColumnsColl[0] as ReportColumns;
            // Income settings 9 to 28 map to columns 40 to 59.
            this.HideNoNameIncomeDeduct(IncomePrlSettings.Instance, 9, 28, 40);
            // Deduction settings 9 to 28 map to columns 17 to 36.
            this.HideNoNameIncomeDeduct(DeductPrlSettings.Instance, 9, 28, 17);
            // Income settings are checked again for a second block, columns 78 to 97.
            this.HideNoNameIncomeDeduct(IncomePrlSettings.Instance, 9, 28, 78);
        }
    }
}
