/*
 * Checks project reports in a BankCompany company. Seed adds a rent account, projects Alpha and
 * Beta, and three journal entries whose lines are split among the projects through Allocated. Each
 * test then sets up an options model, builds it with PayrollReportTests.Build and reads the typed
 * lines. Allocated amounts take the sign of their account line, so revenue shares are negative and
 * rent shares positive. One test builds the report by hand, because the viewer's CreateStructure
 * must run before the row order is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Accounting.Tests.Bank;
using Accounting.Tests.Support;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.ProjectReports;
using Simply.Domain.Reports.ProjectReports.ProjectActualBudgetReport;
using Simply.Domain.Reports.ProjectReports.ProjectAllocationReport;
using Simply.Domain.Reports.ProjectReports.ProjectHoursByEmployeeReport;
using Xunit;

namespace Accounting.Tests.PayProj
{
    /// <summary>Project reports built through their options models and builders from entries allocated to projects.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class ProjectReportTests
    {
        /// <summary>
        /// Used both as the account's ID and as its account number.
        /// </summary>
        private const int Rent = 51000000;

        /// <summary>An entry of the company (the amount to the first account), its lines allocated to projects (project, account line, amount).</summary>
        private static void Allocated(BankCompany books, int id, DateTime date, int acct, double amount, int otherAcct, params object[][] allocations)
        {
            // The entry's source is "J" followed by its ID.
            books.Post(id, date, AppModule.AppGL, 0, acct, amount, otherAcct, "J" + id);
            short n = 0;
            foreach (object[] a in allocations)
                books.Run("INSERT INTO tJEntPrj (lJEntId, nLineNumAc, nLineNumPj, lPrjId, dAmount, dAmountFor, lCompId) VALUES (?, ?, ?, ?, ?, 0, 0)",
                    id, a[1], ++n, a[0], a[2]);
        }

        /// <summary>
        /// A rent account and two projects; January's sale of 500 goes 300 to Alpha, 200 to Beta,
        /// its rent of 120 to Alpha; a February sale of 75 to Alpha.
        /// </summary>
        private static void Seed(BankCompany books)
        {
            // The rent account is saved through the entity rather than by SQL.
            Account rent = new Account();
            rent.ID = Rent;
            rent.AcctNum = new AcctNum(Rent);
            rent.Name = "Rent";
            rent.Save();
            books.Run("INSERT INTO tProject (lId, sName, sNameF, nStatus, lCompId) VALUES (1, 'Alpha', 'Alpha', 0, 0), (2, 'Beta', 'Beta', 0, 0)");
            // The sale's revenue line is split -300 to Alpha and -200 to Beta, together the whole
            // 500.
            Allocated(books, 1, new DateTime(2026, 1, 5), BankCompany.Chequing, 500, BankCompany.Revenue, new object[] { 1, 2, -300.0 }, new object[] { 2, 2, -200.0 });
            Allocated(books, 2, new DateTime(2026, 1, 15), Rent, 120, BankCompany.Chequing, new object[] { 1, 1, 120.0 });
            // February's 75 lies outside the January ranges the tests choose.
            Allocated(books, 3, new DateTime(2026, 2, 3), BankCompany.Chequing, 75, BankCompany.Revenue, new object[] { 1, 2, -75.0 });
        }

        /// <summary>
        /// Project income summary and project allocation summary: the chosen project's allocated
        /// revenue and expense of the period, one line an account; the other project's share and
        /// an entry after the period are left out.
        /// </summary>
        [Fact]
        public void ProjectIncomeAndAllocationSummariesTotalTheProjectsAccounts()
        {
            BankCompany.With(books =>
            {
                Seed(books);

                // Both report types get the same choices: summary, January 2026, project 1, and
                // the revenue and rent accounts selected by their list IDs.
                Action<ProjectIncomeReportOptionsBase> choose = options =>
                {
                    options.InitAsDefaultTemplate();
                    options.IsSummary = true;
                    options.DateRange.StartDate = new DateTime(2026, 1, 1);
                    options.DateRange.EndDate = new DateTime(2026, 1, 31);
                    options.ProjectCategory.SelectedItemIdList.Clear();
                    options.ProjectCategory.SelectedItemIdList.Add(1);
                    options.RevExpAcctCategory.SelectedItemIdList.Clear();
                    options.RevExpAcctCategory.SelectedItemIdList.Add(BankCompany.ListId(BankCompany.Revenue));
                    options.RevExpAcctCategory.SelectedItemIdList.Add(BankCompany.ListId(Rent));
                };
                ProjectIncomeReportOptions income = new ProjectIncomeReportOptions();
                choose(income);
                List<ProjectIncomeSumRptLine> lines = PayrollReportTests.Build(income).Cast<ProjectIncomeSumRptLine>().ToList();
                // Every line belongs to Alpha; Beta's -200 and February's -75 do not appear.
                Assert.All(lines, l => Assert.Equal("Alpha", l.ProjectName));
                Assert.Equal(-300, lines.Single(l => l.AccountNum == BankCompany.Revenue).Revenue, 6);
                Assert.Equal(120, lines.Single(l => l.AccountNum == Rent).Expense, 6);

                ProjectAllocationReportOptions allocation = new ProjectAllocationReportOptions();
                choose(allocation);
                List<ProjectAllocationSumRptLine> allocated = PayrollReportTests.Build(allocation).Cast<ProjectAllocationSumRptLine>().ToList();
                // Amounts are rounded to cents and ordered by account number, which puts the
                // revenue line first.
                Assert.Equal(new[] { -300.0, 120.0 }, allocated.OrderBy(l => l.AccountNum).Select(l => Math.Round(l.Amount, 2)).ToArray());
            });
        }

        /// <summary>
        /// Project actual against budget: the chosen project's revenue and expense of the budget
        /// periods chosen (January), each beside what was budgeted for those periods.
        /// </summary>
        [Fact]
        public void ProjectActualBudgetComparesThePeriodsAllocationsWithTheBudget()
        {
            BankCompany.With(books =>
            {
                Seed(books);
                // Project budgeting is switched on with 12 periods and saved before the budget
                // rows are posted.
                CompOther.Instance.BudgetPrj = true;
                CompOther.Instance.ProjectBudgetPeriod = 12;
                CompOther.Instance.Save();
                // Project 1 has 400 on revenue and 150 on rent in period 1; the 999 in period 2
                // and the 999 for project 2 must not be counted.
                books.Run("INSERT INTO tPrjBgtA (lPrjId, lAcctId, lDptId, nYear, nPeriod, dBgtAmt, nAmtType) VALUES " +
                    "(1, ?, 0, 0, 1, 400, 0), (1, ?, 0, 0, 1, 150, 1), (1, ?, 0, 0, 2, 999, 0), (2, ?, 0, 0, 1, 999, 0)", BankCompany.Revenue, Rent, BankCompany.Revenue, BankCompany.Revenue);

                var options = new ProjectActualBudgetReportOptions();
                options.InitAsDefaultTemplate();
                options.IsSummary = true;
                options.ProjectCategory.SelectedItemIdList.Clear();
                options.ProjectCategory.SelectedItemIdList.Add(1);
                // Budget and actual are both limited to period 1: budget 400 and 150 against
                // January's -300 and 120.
                options.PeriodRange.StartPeriod = 1;
                options.PeriodRange.EndPeriod = 1;

                List<ProjectActualBudgetRptLine> lines = PayrollReportTests.Build(options).Cast<ProjectActualBudgetRptLine>().ToList();
                // Single requires exactly one revenue line and one expense line.
                ProjectActualBudgetRptLine revenue = lines.Single(l => l.IsRevenue);
                ProjectActualBudgetRptLine expense = lines.Single(l => !l.IsRevenue);
                Assert.Equal(400, revenue.BudgetedAmount, 6);
                Assert.Equal(-300, revenue.ActualAmount, 6);
                Assert.Equal(150, expense.BudgetedAmount, 6);
                Assert.Equal(120, expense.ActualAmount, 6);
            });
        }

        /// <summary>Project actual against budget: each project shows its revenue line before its expense line.</summary>
        [Fact]
        public void ProjectActualBudgetShowsRevenueBeforeExpense()
        {
            BankCompany.With(books =>
            {
                Seed(books);
                CompOther.Instance.BudgetPrj = true;
                CompOther.Instance.ProjectBudgetPeriod = 12;
                CompOther.Instance.Save();

                var options = new ProjectActualBudgetReportOptions();
                options.InitAsDefaultTemplate();
                options.IsSummary = true;
                options.ProjectCategory.SelectedItemIdList.Clear();
                options.ProjectCategory.SelectedItemIdList.Add(1);
                options.ProjectCategory.SelectedItemIdList.Add(2);

                // Built by hand rather than through Build, because Build returns the raw rows
                // before CreateStructure orders them.
                var builder = options.CreateReportBuilder();
                Assert.True(builder.BuildReport(new Simply.Framework.Domain.Reports.Report(options), null));
                builder.Viewer.CreateStructure(); // sorts the rows as the report shows them
                var data = builder.Viewer.RawData;
                // Each line is written as project name plus IsRevenue, so for each project the
                // revenue line (True) must come before the expense line (False).
                Assert.Equal(new[] { "Alpha True", "Alpha False", "Beta True", "Beta False" },
                    Enumerable.Range(0, data.Count()).Select(i => (ProjectActualBudgetRptLine)data.GetData(i)).Select(l => l.ProjectName + " " + l.IsRevenue).ToArray());
            });
        }

        /// <summary>
        /// Project hours by employee summary: the employee's pay allocated to the chosen project,
        /// its expense and hours; the share of the other project and the entries of no employee
        /// are left out.
        /// </summary>
        [Fact]
        public void ProjectHoursByEmployeeSummaryTotalsTheHoursAllocatedToTheProject()
        {
            BankCompany.With(books =>
            {
                Seed(books);
                // PayrollSettings posts through books.Run here, with incomes 6 and 7 named Regular
                // and Overtime 1.
                PayProjCompany.PayrollSettings((sql, values) => books.Run(sql, values), "I6=Regular", "I7=Overtime 1");
                books.Run("INSERT INTO tEmp (lId, sName, lCompId) VALUES (1, 'Archer, Ann', 1)");
                // A payroll-module entry of 800 to rent on 16 January.
                books.Post(10, new DateTime(2026, 1, 16), AppModule.AppPR, 0, Rent, 800, BankCompany.Chequing, "PAY1");
                // The entry's lRecId is set to 1, the employee's ID; Seed's entries get none.
                books.Run("UPDATE tJourEnt SET lRecId = 1 WHERE lId = 10");
                // 600 goes to Alpha with hours record 1, and 200 to Beta with hours record 2.
                books.Run("INSERT INTO tJEntPrj (lJEntId, nLineNumAc, nLineNumPj, lPrjId, dAmount, dAmountFor, lCompId, lPrjHrsId) VALUES (10, 1, 1, 1, 600, 0, 0, 1), (10, 1, 2, 2, 200, 0, 0, 2)");
                // Hours record 1 holds 30 regular and 2 overtime hours; record 2's 10 hours belong
                // to Beta.
                books.Run("INSERT INTO tJEntPH (lId, dRegHrs, dOT1Hrs) VALUES (1, 30, 2), (2, 10, 0)");

                var options = new ProjHoursByEmpReportOptions();
                options.InitAsDefaultTemplate();
                options.IsSummary = true;
                options.DateRange.StartDate = new DateTime(2026, 1, 1);
                options.DateRange.EndDate = new DateTime(2026, 1, 31);
                options.ProjectCategory.SelectedItemIdList.Clear();
                options.ProjectCategory.SelectedItemIdList.Add(1);
                options.EmployeeCategory.SelectedItemIdList.Clear();
                options.EmployeeCategory.SelectedItemIdList.Add(1);

                // One line only: Seed's rent of 120 to Alpha has no employee and is not reported,
                // leaving expense 600 and hours 30 + 2 = 32.
                ProjHoursByEmpReportData line = Assert.Single(PayrollReportTests.Build(options).Cast<ProjHoursByEmpReportData>());
                Assert.Equal("Archer, Ann", line.EmployeeName);
                Assert.Equal(600, line.Expense, 6);
                Assert.Equal(32, line.TotalHours, 6);
            });
        }
    }
}
