/*
 * Tests the banking reports by writing payment, payroll, deposit slip, reconciliation and ledger
 * rows straight into a test company inside BankCompany.With, then building each report and
 * checking what it returns. Most tests set an options model's account and date range and read the
 * builder's raw data through Build, which the reconciliation test classes also call. The bank
 * account transaction tests go through the SDK report and viewer and read shown cells instead.
 * Each test puts rows just outside the range or on the other account, so the asserted counts and
 * totals show what the filters leave out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Accounting.Tests.Support;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.BankingReports.AcctRecReport;
using Simply.Domain.Reports.BankingReports.BankAcctTransReport;
using Simply.Domain.Reports.BankingReports.ChequeLogReport;
using Simply.Domain.Reports.BankingReports.DepositSlipReport;
using Simply.Domain.Reports.BankingReports.DirectDepositLogReport;
using Simply.Framework.Domain.Reports;
using SimplySDK.Reports.Banking.BankAcctTrans;
using SimplySDK.Reports.Support;
using Xunit;

namespace Accounting.Tests.Bank
{
    /// <summary>
    /// The cheque log, the direct deposit log and the deposit slip summary, each through its options
    /// model and builder, on payments, payroll cheques and deposit slips stored in a company.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class BankingReportTests
    {
        /// <summary>
        /// Builds the report for the given options and returns every raw data row cast to T. The
        /// cast throws when the report's row type differs from T, so callers must name the record
        /// type their options model produces; a failed build fails the test at the assert.
        /// </summary>
        internal static List<T> Build<T>(ReportOptionsModel options)
        {
            Report report = new Report(options);
            ReportBuilder builder = options.CreateReportBuilder();
            Assert.True(builder.BuildReport(report, null));
            // Rows are read by index from 0 up to the raw data count, keeping the report's own
            // order, which the tests that assert sequences rely on.
            return Enumerable.Range(0, builder.Viewer.RawData.Count()).Select(i => (T)builder.Viewer.RawData.GetData(i)).ToList();
        }

        /// <summary>
        /// Inserts one payment header row with positional parameters. The same id serves as the
        /// cheque id and the journal entry id, the payee name is 'payee ' plus the id and the
        /// currency is 1. The counterpart column is the employee for tPrlHdr and the vendor or
        /// customer for any other table, with id 1 in both cases.
        /// </summary>
        private static void Payment(BankCompany books, string table, int id, DateTime date, PMNT_CLASS type, string chequeNum, double amount, int bankAcct)
        {
            books.Run("INSERT INTO " + table + " (lChqId, " + (table == "tPrlHdr" ? "lEmpId" : "lVenCusId") +
                ", lPmtType, lCurrId, dtDate, sSource, sName, lBankAcct, dAmount, nPrinted, bEntered, bReversed, lJEntId, sUser) VALUES (?, 1, ?, 1, ?, ?, ?, ?, ?, 1, 1, 0, ?, 'sysadmin')",
                id, (int)type, date, chequeNum, "payee " + id, bankAcct, amount, id);
        }

        [Fact]
        public void ChequeLogListsThePaymentAndPayrollChequesOfTheAccountInThePeriod()
        {
            BankCompany.With(books =>
            {
                // Rows 1, 2 and 5 fall on the chequing account within the month range; row 3 is
                // dated after the range and row 4 is on savings, so both must drop out.
                Payment(books, "tPmtHdr", 1, new DateTime(2026, 1, 8), PMNT_CLASS.PMNT_CHEQUE, "101", 250, BankCompany.Chequing);
                Payment(books, "tPmtHdr", 2, new DateTime(2026, 1, 15), PMNT_CLASS.PMNT_CHEQUE, "102", 99.5, BankCompany.Chequing);
                Payment(books, "tPmtHdr", 3, new DateTime(2026, 2, 2), PMNT_CLASS.PMNT_CHEQUE, "103", 70, BankCompany.Chequing);
                Payment(books, "tPmtHdr", 4, new DateTime(2026, 1, 9), PMNT_CLASS.PMNT_CHEQUE, "501", 40, BankCompany.Savings);
                // This row is stored with the cheque type but in the payroll table; the last
                // assertion expects the report to give it the payroll payment type.
                Payment(books, "tPrlHdr", 5, new DateTime(2026, 1, 16), PMNT_CLASS.PMNT_CHEQUE, "104", 1200, BankCompany.Chequing);

                ChequeLogOptionsModel options = new ChequeLogOptionsModel();
                options.InitAsDefaultTemplate();
                // The options take the account's list id from BankCompany.ListId, not the raw
                // account number used in the inserted rows.
                options.AccountInternalID = BankCompany.ListId(BankCompany.Chequing);
                options.DateRange.StartDate = new DateTime(2026, 1, 1);
                options.DateRange.EndDate = new DateTime(2026, 1, 31);

                List<ILogRptData> rows = Build<ILogRptData>(options);
                Assert.Equal(new[] { 1, 2, 5 }, rows.Select(r => r.ChqId).OrderBy(i => i).ToArray());
                // 250 + 99.5 + 1200 = 1549.5; checking to six digits absorbs floating point error
                // in the sum.
                Assert.Equal(1549.5, rows.Sum(r => r.Amount), 6);
                Assert.Equal(2, rows.Count(r => r.PmtType == (int)PMNT_CLASS.PMNT_CHEQUE));
                Assert.Equal((int)PMNT_CLASS.PMNT_PAYROLL, rows.Single(r => r.ChqId == 5).PmtType);
            });
        }

        [Fact]
        public void ChequeLogLeavesOutTheKindOfChequeTheCallerExcludes()
        {
            BankCompany.With(books =>
            {
                // One cheque in the payments table and one in the payroll table, both on chequing
                // and in range, so only the two flags decide which comes back.
                Payment(books, "tPmtHdr", 1, new DateTime(2026, 1, 8), PMNT_CLASS.PMNT_CHEQUE, "101", 250, BankCompany.Chequing);
                Payment(books, "tPrlHdr", 2, new DateTime(2026, 1, 16), PMNT_CLASS.PMNT_CHEQUE, "102", 1200, BankCompany.Chequing);

                ChequeLogRptDataList payments = new ChequeLogRptDataList();
                // With the first flag set and the second clear only the tPmtHdr cheque is
                // returned; the reverse call below returns only the tPrlHdr cheque.
                payments.Load(true, false, BankCompany.Chequing, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31), null, null);
                Assert.Equal(1, Assert.Single(payments).ChqId);
                ChequeLogRptDataList payroll = new ChequeLogRptDataList();
                payroll.Load(false, true, BankCompany.Chequing, new DateTime(2026, 1, 1), new DateTime(2026, 1, 31), null, null);
                Assert.Equal(2, Assert.Single(payroll).ChqId);
            });
        }

        [Fact]
        public void DirectDepositLogIsSortedAsAsked()
        {
            BankCompany.With(books =>
            {
                // The deposit numbers run opposite to the ids and dates: DD1 belongs to id 2, the
                // later row, so an order by number gives 2 then 1, where an order by id or date
                // would give 1 then 2.
                Payment(books, "tPmtHdr", 1, new DateTime(2026, 1, 8), PMNT_CLASS.PMNT_DIRECT, "DD9", 310, BankCompany.Chequing);
                Payment(books, "tPrlHdr", 2, new DateTime(2026, 1, 16), PMNT_CLASS.PMNT_DIRECT, "DD1", 1500, BankCompany.Chequing);

                DirectDepositLogOptionsModel options = new DirectDepositLogOptionsModel();
                options.InitAsDefaultTemplate();
                // the default sort: by direct deposit number
                DirectDepositLogRptDataList rows = new DirectDepositLogRptDataList();
                // The list is loaded directly with the sort criteria from the default template's
                // sort filter, so the order seen is that default sort.
                rows.Load(new DateTime(2026, 1, 1), new DateTime(2026, 1, 31), options.ReportSortFilter.GetSortCriteria(), null);
                Assert.Equal(new[] { 2, 1 }, rows.Select(r => r.ChqId).ToArray());
            });
        }

        [Fact]
        public void DirectDepositLogListsTheDirectDepositsOfThePeriod()
        {
            BankCompany.With(books =>
            {
                // Row 2 is a cheque and row 4 falls after the month range, so only the direct
                // deposits 1 and 3 should be listed.
                Payment(books, "tPmtHdr", 1, new DateTime(2026, 1, 8), PMNT_CLASS.PMNT_DIRECT, "DD1", 310, BankCompany.Chequing);
                Payment(books, "tPmtHdr", 2, new DateTime(2026, 1, 9), PMNT_CLASS.PMNT_CHEQUE, "105", 75, BankCompany.Chequing);
                Payment(books, "tPrlHdr", 3, new DateTime(2026, 1, 16), PMNT_CLASS.PMNT_DIRECT, "DD2", 1500, BankCompany.Chequing);
                Payment(books, "tPrlHdr", 4, new DateTime(2026, 2, 16), PMNT_CLASS.PMNT_DIRECT, "DD3", 1500, BankCompany.Chequing);

                DirectDepositLogOptionsModel options = new DirectDepositLogOptionsModel();
                options.InitAsDefaultTemplate();
                options.DateRange.StartDate = new DateTime(2026, 1, 1);
                options.DateRange.EndDate = new DateTime(2026, 1, 31);

                List<ILogRptData> rows = Build<ILogRptData>(options);
                Assert.Equal(2, rows.Count);
                // 310 + 1500 = 1810, with neither the 75 cheque nor the later 1500 deposit
                // counted.
                Assert.Equal(1810, rows.Sum(r => r.Amount), 6);
                Assert.Equal((int)PMNT_CLASS.PMNT_PAYROLL, rows.Single(r => r.ChqId == 3).PmtType);
            });
        }

        [Fact]
        public void DepositSlipSummaryTotalsTheSlipsOfTheAccountInThePeriod()
        {
            BankCompany.With(books =>
            {
                // Writes a posted deposit slip whose total is stored as cheques plus cash, so each
                // slip's Amount equals the sum of its two parts.
                Action<int, string, DateTime, int, double, double> slip = (id, source, date, acct, cheques, cash) =>
                    books.Run("INSERT INTO tDeposit (lId, lAcctId, sSource, dtDate, lCurrId, dChqAmt, dCashAmt, dAmount, sComment, bPosted) VALUES (?, ?, ?, ?, 1, ?, ?, ?, ?, 1)",
                        id, acct, source, date, cheques, cash, cheques + cash, "slip " + id);
                // DS1 and DS2 fall on chequing within the month range; DS3 is later and DS4 is on
                // savings.
                slip(1, "DS1", new DateTime(2026, 1, 12), BankCompany.Chequing, 300, 50);
                slip(2, "DS2", new DateTime(2026, 1, 26), BankCompany.Chequing, 125.75, 0);
                slip(3, "DS3", new DateTime(2026, 2, 3), BankCompany.Chequing, 80, 20);
                slip(4, "DS4", new DateTime(2026, 1, 14), BankCompany.Savings, 10, 10);

                DepositSlipOptionsModel options = new DepositSlipOptionsModel();
                options.InitAsDefaultTemplate();
                options.IsSummary = true;
                options.AccountInternalID = BankCompany.ListId(BankCompany.Chequing);
                options.DateNumData.ByDate = true;
                options.DateNumData.StartDate = new DateTime(2026, 1, 1);
                options.DateNumData.EndDate = new DateTime(2026, 1, 31);

                List<DepositSlipRptData> rows = Build<DepositSlipRptData>(options);
                // Expected sums: cheques 300 + 125.75 = 425.75, cash 50 + 0 = 50, total 475.75.
                // The sources are checked in order.
                Assert.Equal(new[] { "DS1", "DS2" }, rows.Select(r => r.Source).ToArray());
                Assert.Equal(425.75, rows.Sum(r => r.ChqAmt), 6);
                Assert.Equal(50, rows.Sum(r => r.CashAmt), 6);
                Assert.Equal(475.75, rows.Sum(r => r.Amount), 6);
            });
        }

        [Fact]
        public void DepositSlipDetailListsEachSlipsChequesAndCash()
        {
            BankCompany.With(books =>
            {
                // Two posted chequing slips, the first inside the month range and the second after
                // it, written without amounts because the detail rows come from the cheque and
                // cash tables.
                foreach (object[] slip in new[] { new object[] { 1, "DS1", new DateTime(2026, 1, 12) }, new object[] { 2, "DS2", new DateTime(2026, 2, 3) } })
                    books.Run("INSERT INTO tDeposit (lId, lAcctId, sSource, dtDate, lCurrId, bPosted) VALUES (?, ?, ?, ?, 1, 1)", slip[0], BankCompany.Chequing, slip[1], slip[2]);
                // Every cheque is dated inside the range, so cheque 313 can only drop out through
                // its slip; this shows the filter goes by the slip's date.
                Action<int, int, string, double> cheque = (slip, id, number, amount) =>
                    books.Run("INSERT INTO tDSCheq (lDepositId, lId, dtDate, sChqNum, sDesc, lCurrId, dAmount, dAmtFor, dExchRate, lAcctId) VALUES (?, ?, ?, ?, ?, 1, ?, 0, 1, ?)",
                        slip, id, new DateTime(2026, 1, 10), number, "cheque " + number, amount, BankCompany.Chequing);
                cheque(1, 1, "311", 200);
                cheque(1, 2, "312", 100.25);
                cheque(2, 1, "313", 999);
                // A cash line on slip 1 with count 5 and description '10', worth 50, which the
                // report should show as '5x10'.
                books.Run("INSERT INTO tDSCash (lDepositId, lId, nCount, sDesc, lCurrId, dAmount, dAmtFor, dExchRate, lAcctId) VALUES (1, 1, 5, '10', 1, 50, 0, 1, ?)", BankCompany.Chequing);

                DepositSlipOptionsModel options = new DepositSlipOptionsModel();
                options.InitAsDefaultTemplate();
                options.IsSummary = false;
                options.AccountInternalID = BankCompany.ListId(BankCompany.Chequing);
                options.DateNumData.ByDate = true;
                options.DateNumData.StartDate = new DateTime(2026, 1, 1);
                options.DateNumData.EndDate = new DateTime(2026, 1, 31);

                List<DepositSlipReportRecord> rows = Build<DepositSlipReportRecord>(options);
                Assert.All(rows, r => Assert.Equal("DS1", r.Source));
                // The cheque rows total 200 + 100.25 = 300.25 in home amount; the single cash row
                // is checked separately.
                Assert.Equal(new[] { "311", "312" }, rows.Where(r => !r.isCash).Select(r => r.ChqNum).ToArray());
                Assert.Equal(300.25, rows.Where(r => !r.isCash).Sum(r => r.AmtHome), 6);
                DepositSlipReportRecord cash = Assert.Single(rows, r => r.isCash);
                Assert.Equal("5x10", cash.Desc);
                Assert.Equal(50, cash.AmtHome, 6);
            });
        }

        /// <summary>
        /// Reconciliation summary: the bank side runs from the statement's balance forward through
        /// what the reconciliation cleared and what it left outstanding; the ledger side from the
        /// ledger's balance forward through the period's entries; both end on the same balance.
        /// </summary>
        [Fact]
        public void ReconciliationSummaryBringsTheBankAndTheLedgerToOneBalance()
        {
            BankCompany.With(books =>
            {
                // Statement summary 1 for chequing, posted, with balance forward 1000, end balance
                // 1380 and ledger balance forward 1000.
                books.Run("INSERT INTO tBRSum (lId, lAcctId, dtStatEnd, dtPosted, dtLastRC, dBalFwd, dEndBal, bPosted, dGLBalFw, lVersion) VALUES (1, ?, ?, ?, ?, 1000, 1380, 1, 1000, 11000)",
                    BankCompany.Chequing, new DateTime(2026, 1, 31), new DateTime(2026, 1, 31), new DateTime(2025, 12, 31));
                // A summary journal line with a zero amount, so it changes no balance.
                books.Run("INSERT INTO tBRSumJE (lId, lBRSumId, lAcctId, dAmt, nBRTrTyp, sComment, nLineNum) VALUES (1, 1, ?, 0, 2, 'January', 1)", BankCompany.Chequing);
                // Writes a chequing ledger line whose journal id and source follow the id. The
                // line is attached to the summary given as recon, 0 for none, and the same value
                // is stored as both session status and status.
                Action<int, DateTime, double, double, int, short> line = (id, date, dr, cr, recon, status) =>
                    books.Run("INSERT INTO tBRTr (lId, lAcctId, lJourId, dtJourDate, sSource, dDr, dCr, lBRSumId, nSessStat, nStatus, lPostId) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0)",
                        id, BankCompany.Chequing, id, date, "S" + id, dr, cr, recon, status, status);
                line(1, new DateTime(2026, 1, 5), 500, 0, 1, 0);
                line(2, new DateTime(2026, 1, 20), 0, 120, 1, 0);
                line(3, new DateTime(2026, 1, 28), 0, 80, 0, 7);
                line(4, new DateTime(2026, 2, 2), 60, 0, 0, 7);

                AcctRecOptionsModel options = new AcctRecOptionsModel();
                options.InitAsDefaultTemplate();
                options.AccountDateRange.AccountInternalID = BankCompany.ListId(BankCompany.Chequing);
                options.AccountDateRange.StartDate = new DateTime(2026, 1, 1);
                options.AccountDateRange.EndDate = new DateTime(2026, 1, 31);

                // Group header rows are dropped before summing.
                List<AcctRecSummaryReportRecord> rows = Build<AcctRecSummaryReportRecord>(options).Where(r => !r.IsGroupHeaderOnly).ToList();
                // Sums entry type 0 amounts by side (0 bank, 1 ledger), section and amount type;
                // type 0 holds the debits and type 1 the credits as negatives.
                Func<short, short, short, double> amount = (side, section, type) =>
                    rows.Where(r => r.AcctType == side && r.SectionType == section && r.EntryType == 0 && r.AmtType == type).Sum(r => r.Amount.Amount);
                Assert.Equal(500, amount(0, 0, 0), 2);
                Assert.Equal(-120, amount(0, 0, 1), 2);
                // The bank side keeps the unreconciled -80 in section 1, apart from the cleared
                // lines.
                Assert.Equal(-80, amount(0, 1, 1), 2);
                Assert.Equal(500, amount(1, 0, 0), 2);
                // The ledger side has all of the period's credits in section 0: -120 - 80 = -200.
                Assert.Equal(-200, amount(1, 0, 1), 2);
                // Both sides reach 1300. The bank goes 1000 + 500 - 120 = 1380, then less 80; the
                // ledger goes 1000 + 500 - 200. Balances are rounded to two places before the
                // match.
                foreach (short side in new short[] { 0, 1 })
                    Assert.Contains(1300.0, rows.Where(r => r.AcctType == side).Select(r => Math.Round(r.RunningBal.Amount, 2)));
            });
        }

        /// <summary>
        /// Bank account transactions, through the SDK: the chosen bank account's entries of the
        /// period with their running balance; a later entry and the other account's are left out.
        /// </summary>
        [Fact]
        public void BankAccountTransactionsListTheAccountsEntriesOfThePeriod()
        {
            BankCompany.With(books =>
            {
                // Chequing entries: R1 +500 and C1 -120 inside the range, and R2 after it. R3 is
                // on savings inside the range.
                books.Post(1, new DateTime(2026, 1, 5), AppModule.AppGL, 0, BankCompany.Chequing, 500, BankCompany.Revenue, "R1");
                books.Post(2, new DateTime(2026, 1, 20), AppModule.AppGL, 0, BankCompany.Chequing, -120, BankCompany.Revenue, "C1");
                books.Post(3, new DateTime(2026, 2, 3), AppModule.AppGL, 0, BankCompany.Chequing, 75, BankCompany.Revenue, "R2");
                books.Post(4, new DateTime(2026, 1, 10), AppModule.AppGL, 0, BankCompany.Savings, 40, BankCompany.Revenue, "R3");

                BankAcctTransReportSDK report = new BankAcctTransReportSDK();
                BankAcctTransReportOptionsSDK options = (BankAcctTransReportOptionsSDK)report.DoReport();
                // Index 1 picks the chequing account, as the heading cell asserted below shows.
                Assert.True(options.SelectAccountByNdx(1));
                // The dates are passed as short date strings in the current culture.
                options.SetStartDate(new DateTime(2026, 1, 1).ToShortDateString());
                options.SetFinishDate(new DateTime(2026, 1, 31).ToShortDateString());
                ReportViewerSDK viewer = report.ClickOKWithOptions();
                Assert.NotNull(viewer);
                // the account's heading, its two January entries with the running balance, the totals
                Assert.Equal(4, viewer.GetBodyCount);
                Assert.Equal("Chequing", viewer.GetTextFromCell(1, 1));
                Assert.Equal("R1", viewer.GetTextFromCell(2, 3));
                Assert.Equal(500, viewer.GetDoubleFromCell(2, 5), 6);
                Assert.Equal("C1", viewer.GetTextFromCell(3, 3));
                // The negative C1 entry shows in the credit column as 120, and the running balance
                // is 500 - 120 = 380.
                Assert.Equal(120, viewer.GetDoubleFromCell(3, 6), 6);
                Assert.Equal(380, viewer.GetDoubleFromCell(3, 7), 6);
                // The totals row holds the debit total 500 and the credit total 120, with neither
                // R2 nor R3 included.
                Assert.Equal(500, viewer.GetDoubleFromCell(4, 1), 6);
                Assert.Equal(120, viewer.GetDoubleFromCell(4, 2), 6);
            });
        }

        /// <summary>
        /// Bank account transactions with the report's default dates, through the SDK: with the session date at 3/31 (two
        /// months after the fiscal start), the range ends at the session date, so that day's entry is listed.
        /// </summary>
        [Fact]
        public void BankAccountTransactionsByDefaultListTheSessionDatesEntries()
        {
            BankCompany.With(books =>
            {
                // The session date is shared company state; it is set before the report is opened
                // so the report's default range takes it.
                CompShared.Instance.SessionDate = new DateTime(2026, 3, 31);
                // The entry lies on the session date itself, so it is listed only if the default
                // range includes its end day.
                books.Post(1, new DateTime(2026, 3, 31), AppModule.AppGL, 0, BankCompany.Chequing, 250, BankCompany.Revenue, "R9");

                BankAcctTransReportSDK report = new BankAcctTransReportSDK();
                Assert.True(((BankAcctTransReportOptionsSDK)report.DoReport()).SelectAccountByNdx(1));
                ReportViewerSDK viewer = report.ClickOKWithOptions();
                // No dates were set on the options and only the account was chosen, so the row
                // found comes from the default range.
                Assert.Equal("R9", viewer.GetTextFromCell(2, 3));
                Assert.Equal(250, viewer.GetDoubleFromCell(2, 5), 6);
            });
        }

        /// <summary>Exporting a report into a folder that doesn't exist gives the export's cannot-open alert.</summary>
        [Fact]
        public void ExportToAMissingFolderGivesTheCannotOpenAlert()
        {
            BankCompany.With(books =>
            {
                // Only the default options are used; the test checks the export's outcome, not the
                // report's content.
                var options = new BankAcctTransOptionsModel();
                options.InitializeToDoReport();
                ReportBuilder builder = options.CreateReportBuilder();
                Assert.True(builder.BuildReport(new Report(options), null));
                builder.Viewer.CreateStructure();

                // The target folder under the company folder is never created, so the export
                // cannot open the file.
                builder.GetExportViewer(EXPORTTYPE.CSV).Export(EXPORTTYPE.CSV, Path.Combine(books.Folder, "missing", "bank.csv"), null);
                // Exactly one stop message must be recorded, and it must be the error id.
                Assert.Equal(Simply.Domain.Utility.SimplyMessageId.ERROR, Assert.Single(books.Stops));
            });
        }
    }
}
