using System;
using System.Collections.Generic;
using System.Linq;
using Accounting.Tests.Bank;
using Accounting.Tests.Support;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.ProjectReports;
using Simply.Domain.Reports.ProjectReports.ProjectAllocationReport;
using Xunit;

namespace Accounting.Tests.PayProj
{
    /// <summary>Project reports built through their options models and builders from entries allocated to projects.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class ProjectReportTests
    {
        private const int Rent = 51000000;

        /// <summary>An entry of the company (the amount to the first account), its lines allocated to projects (project, account line, amount).</summary>
        private static void Allocated(BankCompany books, int id, DateTime date, int acct, double amount, int otherAcct, params object[][] allocations)
        {
            books.Post(id, date, AppModule.AppGL, 0, acct, amount, otherAcct, "J" + id);
            short n = 0;
            foreach (object[] a in allocations)
                books.Run("INSERT INTO tJEntPrj (lJEntId, nLineNumAc, nLineNumPj, lPrjId, dAmount, dAmountFor, lCompId) VALUES (?, ?, ?, ?, ?, 0, 0)",
                    id, a[1], ++n, a[0], a[2]);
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
                Account rent = new Account();
                rent.ID = Rent;
                rent.AcctNum = new AcctNum(Rent);
                rent.Name = "Rent";
                rent.Save();
                books.Run("INSERT INTO tProject (lId, sName, sNameF, nStatus, lCompId) VALUES (1, 'Alpha', 'Alpha', 0, 0), (2, 'Beta', 'Beta', 0, 0)");
                Allocated(books, 1, new DateTime(2026, 1, 5), BankCompany.Chequing, 500, BankCompany.Revenue, new object[] { 1, 2, -300.0 }, new object[] { 2, 2, -200.0 });
                Allocated(books, 2, new DateTime(2026, 1, 15), Rent, 120, BankCompany.Chequing, new object[] { 1, 1, 120.0 });
                Allocated(books, 3, new DateTime(2026, 2, 3), BankCompany.Chequing, 75, BankCompany.Revenue, new object[] { 1, 2, -75.0 });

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
                foreach (var l in lines) Console.WriteLine("{0} {1} {2} {3} {4}", l.ProjectName, l.AccountNum, l.AccountName, l.Revenue, l.Expense);
                Assert.All(lines, l => Assert.Equal("Alpha", l.ProjectName));
                Assert.Equal(-300, lines.Single(l => l.AccountNum == BankCompany.Revenue).Revenue, 6);
                Assert.Equal(120, lines.Single(l => l.AccountNum == Rent).Expense, 6);

                ProjectAllocationReportOptions allocation = new ProjectAllocationReportOptions();
                choose(allocation);
                List<ProjectAllocationSumRptLine> allocated = PayrollReportTests.Build(allocation).Cast<ProjectAllocationSumRptLine>().ToList();
                foreach (var l in allocated) Console.WriteLine("{0} {1} {2}", l.ProjectName, l.AccountNum, l.Amount);
                Assert.Equal(new[] { -300.0, 120.0 }, allocated.OrderBy(l => l.AccountNum).Select(l => Math.Round(l.Amount, 2)).ToArray());
            });
        }
    }
}
