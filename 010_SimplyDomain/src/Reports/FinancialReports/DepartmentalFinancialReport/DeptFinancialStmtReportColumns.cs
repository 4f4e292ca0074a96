/*
 * Builds the dynamic balance columns of a departmental financial statement from the report
 * options. The order is a total column, an optional no-department column, one column per selected
 * department, and an optional other-departments column; when ShowPercent is chosen, each
 * department-type column is followed by a percent-of-total column. Header properties are
 * reassigned before each CreateBalanceColumns call, and balanceIndex advances by one per balance,
 * so indexes run 0, 1, 2 in that column order.
 */
using System.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Data;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.FinancialReports.DepartmentalFinancialReport
{
    public class DeptFinancialStmtReportColumns : FinancialStateReportColumnsBase
    {
        public DeptFinancialStmtReportColumns()
        {
        }

        public override void AddDynamicColumns(ReportOptionsModel options)
        {
            // options must be a DeptFinancialStmtReportOptions; any other type leaves deptOptions
            // null, and the first property access below throws.
            DeptFinancialStmtReportOptions deptOptions = options as DeptFinancialStmtReportOptions;
            int balanceIndex = 0;

            // total of all departments
            LeftBalanceColumnHeaderName = SimplyLanguage.Instance.GetString("Misc", "MISCTOTAL2");
            RightBalanceColumnHeaderName = "";
            // The total column's index and order are captured before it is created, so later
            // percent columns can reference it and the total can be hidden.
            int totalColumnIndex = CurrentColumnIndex;
            int totalColumnOrder = CurrentColumnOrder;
            CreateBalanceColumns(balanceIndex++, true);
            // Hiding the total deselects the entry at totalColumnOrder and the next one, in both
            // AllColumns and DefaultColumns. The total's balance still takes index 0, so later
            // indexes are unchanged.
            if (!deptOptions.ShowAccountTotal)
            {
                (AllColumns[totalColumnOrder] as SimplyReportColumn).Selected = false;
                (AllColumns[totalColumnOrder + 1] as SimplyReportColumn).Selected = false;
                (DefaultColumns[totalColumnOrder] as SimplyReportColumn).Selected = false;
                (DefaultColumns[totalColumnOrder + 1] as SimplyReportColumn).Selected = false;
            }

            bool showPercent = false;
            int deptColumnIndex = 0;

            // accounts not assigned to any department
            if (deptOptions.SelectDepts.IncludeNoDepts)
            {
                LeftBalanceColumnHeaderName = SimplyLanguage.Instance.GetString("Balance", "BALNOTASSIGNDEPT");
                RightBalanceColumnHeaderName = "";
                deptColumnIndex = CurrentColumnIndex;
                CreateBalanceColumns(balanceIndex++, true);
                showPercent = deptOptions.ReportOn == FinancialStateReportOptionsModel.ReportOnEnum.ShowPercent;
                if (showPercent)
                {
                    CreatePercentColumn(totalColumnIndex, deptColumnIndex);
                }
            }

            IBasicList selectedDepts = deptOptions.SelectDepts.SelectedItemIdList;
            // Example: with no-department included, two selected departments, other departments
            // excluded and ShowPercent on, balances 0 to 3 are created. Three percent columns each
            // compare a department column with the total column.
            for (int i = 0; i < selectedDepts.Count; i++)
            {
                // Each list entry must be a boxed int department ID, or the cast throws.
                LeftBalanceColumnHeaderName = Departments.Instance.GetDeptDispStrById((int)selectedDepts[i], false);
                RightBalanceColumnHeaderName = "";
                deptColumnIndex = CurrentColumnIndex;
                CreateBalanceColumns(balanceIndex++, true);
                if (deptOptions.ReportOn == FinancialStateReportOptionsModel.ReportOnEnum.ShowPercent)
                {
                    CreatePercentColumn(totalColumnIndex, deptColumnIndex);
                }
            }

            // all other departments
            if (deptOptions.SelectDepts.IncludeOtherDepts)
            {
                LeftBalanceColumnHeaderName = SimplyLanguage.Instance.GetString("Balance", "BALOTHERDEPT");
                RightBalanceColumnHeaderName = "";
                deptColumnIndex = CurrentColumnIndex;
                CreateBalanceColumns(balanceIndex++, true);
                if (deptOptions.ReportOn == FinancialStateReportOptionsModel.ReportOnEnum.ShowPercent)
                {
                    CreatePercentColumn(totalColumnIndex, deptColumnIndex);
                }
            }
        }

        public override object Clone()
        {
            DeptFinancialStmtReportColumns copy = new DeptFinancialStmtReportColumns();
            CopyTo(copy);
            return copy;
        }
    }
}
