/*
 * Tests in this file build the program's financial reports against a FinCompany, each test
 * creating its own company file and closing it through the using block. A test inserts extra rows
 * or posts entries first, because FinCompany.Sql works on the database while the company is not
 * open, and only then opens the company. Report options follow a fixed order:
 * InitAsDefaultTemplate first, then the test's own settings, then building. Build, Balances and
 * Rows turn a built report into values the asserts read. The xUnit collection attribute keeps
 * these tests from running in parallel with others in the same collection, which matters because
 * opening a company fills process-wide singletons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sage.Simply.Domain.Entities;
using Accounting.Tests.Support;
using Simply.Domain;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.ListReports;
using Simply.Domain.Reports.FinancialReports.MultiPeriodFinancialReports;
using Simply.Domain.Reports.FinancialReports.DepartmentalFinancialReport;
using Simply.Domain.Reports.JourEntriesReports;
using Simply.Domain.Reports.FinancialReports.CashFlowProjectionReport;
using Simply.Domain.Reports.FinancialReports.Budget;
using Simply.Domain.Reports.FinancialReports.StatementCashFlowReport;
using Simply.Domain.Reports.FinancialReports.GeneralLedgerReport;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Common;
using SimplySDK.Reports.Financial.BalanceSheet;
using SimplySDK.Reports.Financial.GeneralLedger;
using SimplySDK.Reports.RecurringTransactions;
using SimplySDK.Reports.Support;
using Xunit;

namespace Accounting.Tests.Fin
{
    /// <summary>
    /// The financial report families, each built from the options model the program makes for the
    /// company's edition (VersionFactoryDomain) or through the SDK's report class, on a company
    /// holding posted entries (FinCompany: sales of 1000 into the bank, rent of 300 paid from it).
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class FinancialReportTests
    {
        /// <summary>Builds the report of the options as the report window does and returns its builder.</summary>
        private static ReportBuilder Build(ReportOptionsModel options)
        {
            // The builder comes from the options, and BuildReport gets a Report wrapping those
            // same options. A failed build then stops the test at this assert rather than at a
            // later lookup on empty data.
            ReportBuilder builder = options.CreateReportBuilder();
            Assert.True(builder.BuildReport(new Report(options), null));
            return builder;
        }

        [Fact]
        public void ChartOfAccountsListsEveryAccountOfThisYear()
        {
            // Create posts two entries: sales of 1000 into Chequing on 10 January and rent of 300
            // paid from it on 20 January, 2026. Every test below starts from these.
            using (FinCompany company = FinCompany.Create())
            {
                company.Open();
                var options = new ChartOfAcctsReportOptions();
                options.InitAsDefaultTemplate();
                ReportBuilder builder = Build(options);
                // a placeholder row for each of the five account groups, then the accounts
                Assert.Equal(5 + 16, builder.Viewer.RawData.Count());
                // Every row is cast directly to ChartOfAcctsRptData, so a row of another type
                // would throw. Single fails if Chequing is missing or listed twice.
                ChartOfAcctsRptData chequing = Enumerable.Range(0, builder.Viewer.RawData.Count())
                    .Select(i => (ChartOfAcctsRptData)builder.Viewer.RawData.GetData(i)).Single(r => r.Id == FinCompany.Chequing);
                Assert.Equal("Chequing", chequing.Name);
                Assert.Equal("R", chequing.FuncStr);
            }
        }

        /// <summary>Each account's balance as at the date, as the report's line holds it (its normal balance).</summary>
        private static Dictionary<int, double> Balances(ReportBuilder builder)
        {
            // The as cast turns rows of other types into null, and these are dropped. Rows with
            // account number 0 or with no balances are also skipped. GroupBy keeps only the first
            // line of an account that appears more than once, and the value kept is that line's
            // first balance column.
            return Enumerable.Range(0, builder.Viewer.RawData.Count())
                .Select(i => builder.Viewer.RawData.GetData(i) as FinancialStateRptLine)
                .Where(l => l != null && l.AccountNum != 0 && l.Balances.Count > 0)
                .GroupBy(l => l.AccountNum).ToDictionary(g => g.Key, g => g.First().Balances[0]);
        }

        [Fact]
        public void TrialBalanceShowsEachAccountsBalanceFromItsPostedEntries()
        {
            using (FinCompany company = FinCompany.Create())
            {
                company.Open();
                TrialBalanceReportOptionsModel options = VersionFactoryDomain.Instance.CreateTrialBalanceReportOptionsModel();
                options.InitAsDefaultTemplate();
                // This year, as at 31 January, takes in both January entries.
                options.FiscalYear = CONST.REPORT_THIS_FISCYR;
                options.FiscalAsAtDate.AsAtDate = new DateTime(2026, 1, 31);
                Dictionary<int, double> balances = Balances(Build(options));
                // Post stores the bank as an asset, so the 1000 debit gives +1000 and the 300
                // credit gives −300, for 700. Rent, an expense, gets +300 from its debit.
                Assert.Equal(700, balances[FinCompany.Chequing], 6);
                Assert.Equal(300, balances[FinCompany.Rent], 6);
                // Sales is checked by magnitude only, so the sign the report gives revenue does
                // not matter here.
                Assert.Equal(1000, Math.Abs(balances[FinCompany.Sales]), 6);
            }
        }

        /// <summary>The report's body rows as the SDK reads them: each cell's text and, for a number cell, its value.</summary>
        private static List<Tuple<string, double?>[]> Rows(ReportViewerSDK viewer, int columns)
        {
            var rows = new List<Tuple<string, double?>[]>();
            // Body rows are numbered from 1 up to and including GetBodyCount, and columns from 0.
            for (int r = 1; r <= viewer.GetBodyCount; r++)
            {
                var row = new Tuple<string, double?>[columns];
                for (int c = 0; c < columns; c++)
                {
                    ReportCellSDK cell = viewer.GetCellByColumnIndex(r, c);
                    double? number = null;
                    // A cell whose number read throws either of these exceptions is kept with a
                    // null number. Its displayed text, or null for a missing cell, is still
                    // recorded.
                    try { number = viewer.GetDoubleFromCell(r, c); } catch (NullReferenceException) { } catch (InvalidCastException) { }
                    row[c] = Tuple.Create(cell == null ? null : cell.GetTextDisplayed(), number);
                }
                rows.Add(row);
            }
            return rows;
        }

        [Fact]
        public void BalanceSheetAndGeneralLedgerThroughTheSdkShowTheBankAccountsEntries()
        {
            using (FinCompany company = FinCompany.Create())
            {
                company.Open();
                // DoReport returns the options object, and ClickOKWithOptions then returns the
                // viewer of the built report, or null.
                var balanceSheet = new BalanceSheetReportSDK();
                // as at the session date (31 January), after both entries
                Assert.EndsWith("2026", ((BalanceSheetReportOptionsSDK)balanceSheet.DoReport()).GetAsAtDate());
                ReportViewerSDK viewer = balanceSheet.ClickOKWithOptions();
                Assert.NotNull(viewer);
                // Single requires exactly one row with a cell reading "Chequing" in the first six
                // columns.
                Tuple<string, double?>[] chequing = Rows(viewer, 6).Single(r => r.Any(c => c.Item1 == "Chequing"));
                Assert.Contains(700.0, chequing.Select(c => c.Item2));
                // a heading shows its name only
                Assert.All(Rows(viewer, 6).Single(r => r.Any(c => c.Item1 == "CURRENT ASSETS")), c => Assert.Null(c.Item2));

                var ledger = new GeneralLedgerReportSDK();
                ledger.DoReport();
                viewer = ledger.ClickOKWithOptions();
                Assert.NotNull(viewer);
                Assert.StartsWith("General Ledger Report From ", viewer.GetReportHeaderByIndex(2).GetTextDisplayed());
                // the bank account's block: its heading, one line per entry (source J1, J2), then its totals
                List<Tuple<string, double?>[]> rows = Rows(viewer, 6);
                // FindIndex takes the first row naming Chequing, which the next lines treat as the
                // heading of the bank account's block.
                int start = rows.FindIndex(r => r.Any(c => c.Item1 == "Chequing"));
                // Column 4 holds the source, which Post writes as "J" plus the entry id, so
                // entries 1 and 2 give J1 and J2.
                Assert.Equal(new[] { "J1", "J2" }, rows.Skip(start + 1).Take(2).Select(r => r[4].Item1).ToArray());
                // The row after the two entry lines carries the block's numbers. Its first two
                // numbers must be 1000 (J1's debit) and 300 (J2's credit), in that order.
                Assert.Equal(new double?[] { 1000, 300 }, rows[start + 3].Where(c => c.Item2.HasValue).Select(c => c.Item2).Take(2).ToArray());
            }
        }

        [Fact]
        public void IncomeStatementsSingleMultiPeriodAndDepartmentalShowTheRevenueAndExpenseOfTheEntries()
        {
            using (FinCompany company = FinCompany.Create())
            {
                company.Open();
                IncomeStatementReportOptionsModel single = VersionFactoryDomain.Instance.CreateIncomeStatementReportOptionsModel();
                // The edition's single-period model, the multi-period model and the departmental
                // model all get the same default template and the same checks.
                foreach (ReportOptionsModel options in new ReportOptionsModel[] { single, new MPIncomeStatementRptOptionsModel(), new DeptIncomeStatementRptOptionsModel() })
                {
                    options.InitAsDefaultTemplate();
                    Dictionary<int, double> balances = Balances(Build(options));
                    Assert.Equal(1000, Math.Abs(balances[FinCompany.Sales]), 6);
                    Assert.Equal(300, Math.Abs(balances[FinCompany.Rent]), 6);
                    // Chequing belongs to the balance sheet, so no income statement line may carry
                    // it.
                    Assert.False(balances.ContainsKey(FinCompany.Chequing));
                }
            }
        }

        /// <summary>
        /// The gross margin income statement puts sub-accounts of different groups under one subtotal each into its own
        /// section: interest (other revenue) into non-operating revenue, store sales into operating revenue.
        /// </summary>
        [Fact]
        public void GrossMarginIncomeStatementPutsEachSubAccountIntoItsOwnSection()
        {
            using (FinCompany company = FinCompany.Create())
            {
                // The three accounts sit under the revenue range, with one total after them.
                // Interest has nAcctClass 1 and Store Sales has 0, and this difference is what
                // sends them to different sections.
                company.Sql("INSERT INTO tAccount (lId, lIntrnalId, sName, cFunc, nAcctClass) VALUES " +
                    "(42000000, 17, 'Interest', 'L', 1), (42100000, 18, 'Store Sales', 'L', 0), (42900000, 19, 'Total Other Sales', 'S', 0)");
                // 42000000 lies in Post's credit-normal range (20000000 to 49999999), so the 400
                // credit on Interest is stored as +400.
                company.Post(3, new DateTime(2026, 1, 15), FinCompany.Chequing, 42000000, 400);
                company.Open();
                ReportOptionsModel options = VersionFactoryDomain.Instance.CreateGMIncomeStatementReportOptionsModel();
                options.InitAsDefaultTemplate();
                ReportBuilder builder = Build(options);
                // Each row is cast directly to FinancialStateRptLine, and Single needs exactly one
                // line for the account. AccountGroup holds the section as a GMISSectionsEnum
                // value.
                Func<int, int> section = acct => Enumerable.Range(0, builder.Viewer.RawData.Count())
                    .Select(i => (FinancialStateRptLine)builder.Viewer.RawData.GetData(i)).Single(l => l.AccountNum == acct).AccountGroup;
                Assert.Equal((int)GMIncomeStatementDataBuilder.GMISSectionsEnum.NonOperatingRevenue, section(42000000));
                Assert.Equal((int)GMIncomeStatementDataBuilder.GMISSectionsEnum.OperatingRevenue, section(42100000));
            }
        }

        [Fact]
        public void JournalEntriesReportListsTheLinesOfTheGeneralEntriesOfThePeriod()
        {
            using (FinCompany company = FinCompany.Create())
            {
                // Entry 3 is dated 5 February, outside the January range set below, so its lines
                // must not appear.
                company.Post(3, new DateTime(2026, 2, 5), FinCompany.Chequing, FinCompany.Sales, 75);
                company.Open();
                JourEntriesReportOptions options = new JourEntriesReportOptions(SIMPLY_BOOK_ID.ReportJourEntriesGeneral);
                options.InitAsDefaultTemplate();
                options.FiscalData.ByJourDate = true;
                options.FiscalData.StartDate = new DateTime(2026, 1, 1);
                options.FiscalData.EndDate = new DateTime(2026, 1, 31);
                ReportBuilder builder = Build(options);
                List<JourEntriesRptRecord> rows = Enumerable.Range(0, builder.Viewer.RawData.Count()).Select(i => (JourEntriesRptRecord)builder.Viewer.RawData.GetData(i)).ToList();
                // Each entry has two lines, so the January entries 1 and 2 give ids 1, 1, 2, 2 in
                // that order.
                Assert.Equal(new[] { 1, 1, 2, 2 }, rows.Select(r => r.JEId).ToArray());
                Assert.Equal(1300, rows.Sum(r => r.Debits), 6);
                Assert.Equal(1300, rows.Sum(r => r.Credits), 6);
                // Only one of Debits and Credits is expected to be non-zero on a line, so their
                // sum gives the line's amount: 1000 from J1 and 300 from J2 on the bank.
                Assert.Equal(new[] { 1000.0, 300.0 }, rows.Where(r => r.AcctId == FinCompany.Chequing).Select(r => r.Debits + r.Credits).ToArray());
            }
        }

        [Fact]
        public void RecurringTransactionsThroughTheSdkListTheChosenJournalsEntries()
        {
            using (FinCompany company = FinCompany.Create())
            {
                // Two recurring entries go into tRCGen and one into tRCPay, all due in February,
                // so the chosen transaction type decides which names show.
                company.Sql("INSERT INTO tRCGen (lId, sRCName, nFrequency, dtNextDue, bEndMonth) VALUES (1, 'Monthly rent', 3, ?, 0), (2, 'Loan interest', 3, ?, 0)",
                    new DateTime(2026, 2, 1), new DateTime(2026, 2, 15));
                company.Sql("INSERT INTO tRCPay (lId, sRCName, nFrequency, dtNextDue, bEndMonth) VALUES (1, 'Supplies', 3, ?, 0)", new DateTime(2026, 2, 3));
                company.Open();
                var report = new RecurringTransactionsReportSDK();
                var options = (RecurringTransactionsReportOptionsSDK)report.DoReport();
                // SelectTransactionTypeByName returns false when no type has that name, which
                // fails the test here.
                Assert.True(options.SelectTransactionTypeByName("General Journal"));
                ReportViewerSDK viewer = report.ClickOKWithOptions();
                Assert.NotNull(viewer);
                List<string> texts = Rows(viewer, 6).SelectMany(r => r.Select(c => c.Item1)).ToList();
                Assert.Contains("Monthly rent", texts);
                Assert.Contains("Loan interest", texts);
                // Supplies comes from tRCPay, a different table from the general journal's tRCGen,
                // so selecting "General Journal" must leave it out.
                Assert.DoesNotContain("Supplies", texts);
            }
        }

        [Fact]
        public void CashFlowStatementProjectionAndBudgetFollowTheEntriesAndTheBudget()
        {
            using (FinCompany company = FinCompany.Create())
            {
                // The budget is turned on for Rent only, with 250, 260 and 270 for its first three
                // periods.
                company.Sql("UPDATE tAccount SET bDoBudget = 1 WHERE lId = ?", FinCompany.Rent);
                company.Sql("INSERT INTO tBgtAct (lAcctId, lDeptId, dPeriod1, dPeriod2, dPeriod3) VALUES (?, 0, 250, 260, 270)", FinCompany.Rent);
                company.Open();
                StatementCashFlowReportOptionsBase cashFlows = VersionFactoryDomain.Instance.CreateStatementCashFlowReportOptionsModel();
                cashFlows.InitAsDefaultTemplate();
                ReportBuilder builder = Build(cashFlows);
                List<StatementCashFlowRptLine> lines = Enumerable.Range(0, builder.Viewer.RawData.Count())
                    .Select(i => builder.Viewer.RawData.GetData(i) as StatementCashFlowRptLine).Where(l => l != null).ToList();
                // Net income is sales of 1000 less rent of 300, which gives 700.
                Assert.Equal(700, lines.Single(l => l.AccountName == "Net Income").Balance, 6);

                // the projection of the bank account starts and ends at its balance: no invoices or recurring entries are due
                CashFlowProjReportOptionsModel projection = new CashFlowProjReportOptionsModel();
                projection.InitAsDefaultTemplate();
                // The detail form is needed so that the opening and ending balance rows exist as
                // separate data rows.
                projection.IsSummary = false;
                builder = Build(projection);
                List<CashFlowProjRptData> rows = Enumerable.Range(0, builder.Viewer.RawData.Count()).Select(i => (CashFlowProjRptData)builder.Viewer.RawData.GetData(i)).ToList();
                Assert.Equal(700, rows.Single(r => r.IsOpenBalanceRow).Balance, 6);
                Assert.Equal(700, rows.Single(r => r.IsEndBalanceRow).Balance, 6);

                // budgets on, by month, as the company's setup turns them on
                CompOther.Instance.BudgetGL = true;
                // These settings are changed after Open because the company singletons are loaded
                // when the company is opened. They are saved before the budget report reads them.
                CompOther.Instance.AcctBudgetPeriod = 12;
                CompOther.Instance.Save();
                BudgetReportOptionsModel budget = new BudgetReportOptionsModel();
                budget.InitAsDefaultTemplate();
                builder = Build(budget);
                // Rent is the only account with a budget, so it is the only row.
                Assert.Equal(1, builder.Viewer.RawData.Count());
                BudgetRptLine rent = (BudgetRptLine)builder.Viewer.RawData.GetData(0);
                Assert.Equal(FinCompany.Rent, rent.AccountNum);
                // the default range is the session date's period (January)
                Assert.Equal(250, rent.Balances.Single(), 6);
            }
        }

        [Fact]
        public void ComparativeIncomeStatementsBudgetLeavesOutTheDepartmentsBudgets()
        {
            using (FinCompany company = FinCompany.Create())
            {
                company.Sql("UPDATE tAccount SET bDoBudget = 1 WHERE lId IN (?, ?)", FinCompany.Sales, FinCompany.Rent);
                // sales has a department's budget only, rent its own
                company.Sql("INSERT INTO tBgtAct (lAcctId, lDeptId, dPeriod1) VALUES (?, 1, 400), (?, 0, 250)", FinCompany.Sales, FinCompany.Rent);
                company.Open();
                CompOther.Instance.BudgetGL = true;
                CompOther.Instance.AcctBudgetPeriod = 12;
                CompOther.Instance.Save();
                IncomeStatementReportOptionsModel options = VersionFactoryDomain.Instance.CreateIncomeStatementReportOptionsModel();
                options.InitAsDefaultTemplate();
                // The first comparative range is switched to this year's budget. Its cast assumes
                // the income statement model holds an IncomeBudgetComparativeDateRange there.
                options.Comparative = true;
                ((IncomeBudgetComparativeDateRange)options.ComparativeDateRange1).PeriodType = ISPeriodTypeEnum.BudgetTY;
                Dictionary<int, double> budgets = Balances(Build(options));
                Assert.Equal(250, budgets[FinCompany.Rent], 6);
                // Sales has a line but a budget of 0, because its department's 400 is not counted.
                Assert.Equal(0, budgets[FinCompany.Sales], 6);
            }
        }

        /// <summary>The ledger of the Lite edition drills from a general journal line's source to that entry in the journal entries report.</summary>
        [Fact]
        public void LiteGeneralLedgerDrillsFromAnEntrysSourceToTheJournalEntriesReport()
        {
            using (FinCompany company = FinCompany.Create())
            {
                company.Open();
                var options = new GeneralLedgerOptionsModel();
                options.InitAsDefaultTemplate();
                // The Lite builder is built directly from the options rather than through
                // CreateReportBuilder, so the test can use the drill-down method of the subclass.
                var builder = new LiteLedger();
                Assert.True(builder.BuildReport(new Report(options), null));
                Assert.IsType<DrillDownToJourEntriesReports>(builder.FirstEntrysSourceDrillDown());
            }
        }

        /// <summary>
        /// The subclass wraps the builder's GetDrillDownInfoForArgs in a public method that the
        /// test can call.
        /// </summary>
        private sealed class LiteLedger : GeneralLedgerReportBuilderLite
        {
            public DrillDownInfo FirstEntrysSourceDrillDown()
            {
                // With ?. a row of another type gives null, and null == false is false, so only
                // ledger rows that are not headers-only match. First throws if no such row exists.
                int row = Enumerable.Range(0, Viewer.RawData.Count()).First(i => (Viewer.RawData.GetData(i) as GeneralLedgerRptData)?.IsGroupHeaderOnly == false);
                // These event args name the chosen row, its data and the source-number column,
                // like a click on that cell.
                return GetDrillDownInfoForArgs(new ReportItemEventArgs { Row = row, Column = (int)GeneralLedgerReportColumns.ColumnID.SourceNum, Data = Viewer.RawData.GetData(row) });
            }
        }
    }
}
