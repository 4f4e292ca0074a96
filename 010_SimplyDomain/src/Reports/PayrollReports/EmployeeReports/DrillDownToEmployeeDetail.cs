/*
 * Drill-down target that opens the employee report for one employee record. Both constructors pass
 * the record id and year choice to ToPayrollDetailBase, which fills in the new options. Access
 * needs report access for SIMPLY_BOOK_ID.CDMEN before the base check runs. The target options are
 * always a new EmployeeReportOptions, and its EmployeeSelect list receives the record.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataAccess.Custom;

namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
    /// <summary>
    /// Drilldown to the employee detail.
    /// </summary>
    [Serializable]
    public class DrillDownToEmployeeDetail : ToPayrollDetailBase
    {
        #region Constructors
        public DrillDownToEmployeeDetail(int recordID, bool lastYear)
            : base(recordID, lastYear)
        {
        }
        public DrillDownToEmployeeDetail(int recordID, int calendarYear)
            : base(recordID, calendarYear)
        {
        }
        #endregion Constructors

        #region Public Method
        public override string StatusString
        {
            get
            {
                return Utility.SimplyLanguage.Instance.GetString("Status", "STAT_DD_AGED_EMP");
            }
        }

        /// <summary>
        /// Returns false right away when the book check fails, so the base check is not reached.
        /// </summary>
        public override bool CanAccess()
        {
            if (!CheckReportAccess(SIMPLY_BOOK_ID.CDMEN)) return false;
            return base.CanAccess();
        }
        #endregion Public Method

        #region Protected Method
        /// <summary>
        /// The option must be an EmployeeReportOptions; any other type makes the as-cast yield
        /// null.
        /// </summary>
        protected override System.Collections.IList GetSelectedItemList(EmployeeOptionBase option)
        {
            return (option as EmployeeReportOptions).EmployeeSelect.SelectedItemIdList;
        }

        /// <summary>
        /// Ignores drillFrom and always starts from fresh EmployeeReportOptions.
        /// </summary>
        protected override ReportOptionsModel CreateReportOptions(ReportOptionsModel drillFrom)
        {
            return new EmployeeReportOptions();
        }
        #endregion Protected Method
    }
}
