/*
 * Base for the payroll employee reports: it ties each report to the payroll book and gives
 * subclasses a helper that hides columns for income or deduction payroll settings that have no
 * display name. Subclasses call the helper with a range of setting IDs and the index of the column
 * that matches the first ID.
 */
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
    public abstract class EmployeeReportInfo : ReportInfo
    {
        #region Constructor

        public EmployeeReportInfo(ReportOptionsModel option)
            : base(option)
        {
        }

        #endregion

        #region ReportInfo Overrides

        public override SIMPLY_BOOK_ID BookID
        {
            get
            {
                return SIMPLY_BOOK_ID.PAY;
            }
        }

        #endregion
        
        protected void HideNoNameIncomeDeduct(PayrollSettings settings, int payrollStart, int payrollEnd, int columnStart)
        {
            // A column start of -1 means there is no block of columns to hide.
            if (columnStart == -1)
                return;
            // Only the first column set in the collection is used.
            ReportColumns Columns = this.ReportColumnsColl[0] as ReportColumns;
            // Setting IDs and column indexes advance together, so with payrollStart 9 and
            // columnStart 40, setting 9 maps to column 40 and setting 28 to column 59.
            for (int counter = payrollStart, i = columnStart; counter <= payrollEnd; counter++, i++)
            {
                // Only an exactly empty name hides the column; columns for named settings are left
                // as they are.
                if (settings.GetPayrollSettingByID(counter).NameToUse == "")
                    Columns.HideColumn(i, true);
            }
        }
    }
}
