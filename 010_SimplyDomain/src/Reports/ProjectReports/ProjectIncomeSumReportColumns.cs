using Simply.Domain.Utility;
using Simply.Domain.Data;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Reports.ProjectReports
{
    /// <summary>
    /// Columns of the project income summary report: after the account and department columns,
    /// the revenue (3) and expense (4) amounts ProjectIncomeSumReportBuilder fills.
    /// </summary>
    public sealed class ProjectIncomeSumReportColumns : ProjectIncomeSumReportColumnsBase
    {
        public const int Revenue = 3;

        public const int Expense = 4;

        public override void InitDefault()
        {
            base.InitDefault();

            string revenue = SimplyLanguage.Instance.GetString("Projrep", "PRJRREVSTR");
            AllColumns.Add(new SimplyReportColumn(Revenue, CurrentColumnOrder, BigMoneyWidth, revenue,
                revenue, HAlign.Right, HAlign.Right));

            string expense = SimplyLanguage.Instance.GetString("Projrep", "PRJREXPSTR");
            AllColumns.Add(new SimplyReportColumn(Expense, CurrentColumnOrder, BigMoneyWidth, expense,
                expense, HAlign.Right, HAlign.Right));
        }
    }
}
