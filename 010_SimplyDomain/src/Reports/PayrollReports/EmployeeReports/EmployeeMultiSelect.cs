/*
 * Employee selector whose list filter keeps the include-inactive choice and limits employees to
 * the job category in the options, which must implement IJobCategorySelection.
 */
using Sage.Simply.Domain.Entities;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
    public class EmployeeMultiSelect : EmployeeCategory
    {
        public EmployeeMultiSelect(ReportOptionsModel opts, int includeInactiveChkID)
            : base(opts, includeInactiveChkID)
        {
        }

        protected override EmployeeListRecFilter CreateEmployeeListRecFilter()
        {
            return new EmployeeListRecFilter(IncludeInactive, (OptionsModel as IJobCategorySelection).JobCategoryID);
        }
    }
}
