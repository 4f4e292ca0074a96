/*
 * Shared base for the employee reports: it exposes the report options as EmployeeOptionBase, fixes
 * the detail indent at 5, and appends employee history difference lines to the report as footers.
 */
using System.Collections.Generic;
using Simply.Domain.MiscFeatures;
using Simply.Domain.Reports.Support;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Common;

namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
    /// <summary>
    /// Base class for the employee reports.
    /// </summary>
    public abstract class EmployeeBuilderBase : ReportBuilderDrillToReport
    {
        /// <summary>
        /// Uses an as cast, so it yields null when OptionsModel is not an EmployeeOptionBase;
        /// LastYear dereferences it and therefore needs that type.
        /// </summary>
        protected EmployeeOptionBase OptionBase
        {
            get { return OptionsModel as EmployeeOptionBase; }
        }

        protected bool LastYear
        {
            get { return !OptionBase.IsThisYear; }
        }

        protected override int DetailIndent
        {
            get { return 5; }
        }

        /// <summary>
        /// Add notes to this report.
        /// </summary>
        protected override void AddReportNote()
        {
            // Footers are added only while the company's ReadyMEN flag is off and the options ask
            // for history differences. Each string from BuildHistDiffStringListForReport becomes
            // one footer row, in list order.
            if (!Company.Instance.ReadyMEN && (OptionsModel as EmployeeOptionBase).IncludeHistDiff)
            {
                List<string> addedStrings = new EmployeeHistory().BuildHistDiffStringListForReport();
                foreach (string str in addedStrings)
                {
                    Viewer.AddReportFooter(str, CreateTextualStyle(RowType.FooterRow));
                }
            }
        }
    }
}
