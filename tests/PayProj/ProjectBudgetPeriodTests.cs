using System;
using System.Collections.Generic;
using System.Linq;
using Accounting.Tests.Bank;
using Accounting.Tests.Support;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.ProjectReports.ProjectBudgetByPeriod;
using Xunit;

namespace Accounting.Tests.PayProj
{
    /// <summary>The project budget by period report, built through its options model and builder from the projects' budgets.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class ProjectBudgetPeriodTests
    {
        /// <summary>
        /// Budgets by month: each budgeted project's revenue and expense line holds its budget in
        /// the period it was budgeted for and nothing in the others; a project without a budget is left out.
        /// </summary>
        [Fact]
        public void ProjectBudgetByPeriodPutsEachPeriodsBudgetInItsColumn()
        {
            BankCompany.With(books =>
            {
                CompOther.Instance.BudgetPrj = true;
                CompOther.Instance.ProjectBudgetPeriod = 12;
                CompOther.Instance.Save();
                books.Run("INSERT INTO tProject (lId, sName, sNameF, nStatus, lCompId, bBudget) VALUES (1, 'Alpha', 'Alpha', 0, 0, 1), (2, 'Beta', 'Beta', 0, 0, 1), (3, 'Gamma', 'Gamma', 0, 0, 0)");
                books.Run("INSERT INTO tBgtPrj (lPrjId, nPeriod, nYear, dBgtRev, dBgtExp) VALUES (1, 1, 0, 400, 150), (1, 3, 0, 500, 0), (2, 2, 0, 0, 90), (1, 2, 1, 999, 999)");

                var options = new ProjectBudgetByPeriodReportOptions();
                options.InitAsDefaultTemplate();
                options.IsSummary = true;
                List<ProjectBudgetByPeriodRptLine> lines = PayrollReportTests.Build(options).Cast<ProjectBudgetByPeriodRptLine>().ToList();
                Assert.Equal(new[] { "Alpha", "Alpha", "Beta", "Beta" }, lines.Select(l => l.ProjectName).OrderBy(n => n).ToArray());
                Func<int, bool, double[]> budget = (project, revenue) => lines.Single(l => l.ProjectID == project && l.IsRevenue == revenue).BudgetedAmounts.ToArray();
                double[] twelve = new double[12];
                Assert.Equal(twelve.Select((a, i) => i == 0 ? 400.0 : i == 2 ? 500.0 : 0).ToArray(), budget(1, true));
                Assert.Equal(twelve.Select((a, i) => i == 0 ? 150.0 : 0).ToArray(), budget(1, false));
                Assert.Equal(twelve, budget(2, true));
                Assert.Equal(twelve.Select((a, i) => i == 1 ? 90.0 : 0).ToArray(), budget(2, false));

                // the detail adds a line for each project's budgeted account, its periods' budgets in their columns
                books.Run("INSERT INTO tPrjBgtA (lPrjId, lAcctId, lDptId, nYear, nPeriod, dBgtAmt, nAmtType) VALUES (1, ?, 0, 0, 1, 400, 0), (1, ?, 0, 0, 3, 500, 0)", BankCompany.Revenue, BankCompany.Revenue);
                options.IsSummary = false;
                ProjectBudgetByPeriodDetailRptLine account = PayrollReportTests.Build(options).OfType<ProjectBudgetByPeriodDetailRptLine>().Single(l => l.AccountNumber == BankCompany.Revenue);
                Assert.Equal(1, account.ProjectID);
                Assert.Equal(budget(1, true), account.BudgetedAmounts.ToArray());
            });
        }
    }
}
