/*
 * Drills down into payroll detail for job categories by reusing the ToPayrollDetailBase flow. This
 * class supplies only the job category parts: the status text, the selected job category IDs read
 * from the options, and a new options object.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.Simply.DataViewerFramework.Domain;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
    public class DrillDownToJobCategoryDetail : ToPayrollDetailBase
    {
        public DrillDownToJobCategoryDetail(int recordID, bool lastYear)
            : base(recordID, lastYear)
        {
        }

        public override String StatusString
        {
            get
            {
                return SimplyLanguage.Instance.GetString(SimplyLanguage.STATUS_STRING_SET, SimplyLanguage.STAT_DD_DETAIL);
            }
        }

        protected override System.Collections.IList GetSelectedItemList(EmployeeOptionBase option)
        {
            // The option passed in must be a JobCategoryReportOptions, because the as-cast gives
            // null for any other type.
            return (option as JobCategoryReportOptions).JobCategoryMultiSelect.SelectedItemIdList;            
        }

        protected override ReportOptionsModel CreateReportOptions(ReportOptionsModel drillFrom)
        {
            // drillFrom is not read here; every call returns a new JobCategoryReportOptions.
            return new JobCategoryReportOptions();
        }
    }
}
