using System;
using System.Collections.Generic;
using System.Linq;
using Accounting.Tests.Support;
using Simply.Domain;
using Simply.Domain.Reports.FinancialReports.REGL;
using Simply.Domain.Reports.FinancialReports.UREGL;
using Simply.Framework.Domain.Reports;
using SimplySDK.Reports.RecurringTransactions;
using SimplySDK.Reports.Support;
using Xunit;

namespace Accounting.Tests.Fin
{
    /// <summary>
    /// The recurring transactions report for all journals through the SDK, and the exchange
    /// gain/loss reports, realized and unrealized, through their options models and builders.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class ExchangeAndRecurringReportTests
    {
        /// <summary>Every body cell's text, row by row.</summary>
        private static List<string[]> Texts(ReportViewerSDK viewer, int columns)
        {
            return Enumerable.Range(1, viewer.GetBodyCount).Select(r => Enumerable.Range(0, columns)
                .Select(c => { ReportCellSDK cell = viewer.GetCellByColumnIndex(r, c); return cell == null ? null : cell.GetTextDisplayed(); }).ToArray()).ToList();
        }

        [Fact]
        public void RecurringTransactionsOfAllJournalsListEachJournalsStoredEntries()
        {
            using (FinCompany company = FinCompany.Create())
            {
                string[] tables = { "tRCGen", "tRCPay", "tRCTrf", "tRCBom", "tRCTSlp" };
                for (int i = 0; i < tables.Length; i++)
                {
                    company.Sql("INSERT INTO " + tables[i] + " (lId, sRCName, nFrequency, dtNextDue, bEndMonth) VALUES (1, ?, 3, ?, 0)", "entry of " + tables[i], new DateTime(2026, 2, 1 + i));
                }
                company.Open();
                var report = new RecurringTransactionsReportSDK();
                var options = (RecurringTransactionsReportOptionsSDK)report.DoReport();
                if (!options.AreAllTransactionTypesSelected()) options.ClickSelectAll();
                Assert.True(options.AreAllTransactionTypesSelected());
                ReportViewerSDK viewer = report.ClickOKWithOptions();
                Assert.NotNull(viewer);
                // one line per stored entry of each journal the user may use, by due date; the user has no
                // time billing rights, so the time slip's entry is left out
                List<string[]> rows = Texts(viewer, 6);
                Assert.Equal(new[] { "entry of tRCGen", "entry of tRCPay", "entry of tRCTrf", "entry of tRCBom" }, rows.Select(r => r[2]).ToArray());
                Assert.Equal(new[] { "General Journal", "Payments", "Transfers", "Bill of Materials" }, rows.Select(r => r[1]).ToArray());
            }
        }

        [Fact]
        public void ExchangeGainLossRealizedOnSettledAmountsAndUnrealizedOnForeignBalances()
        {
            using (FinCompany company = FinCompany.Create())
            {
                company.ForeignPayments();
                company.ForeignBank();
                company.Open();
                REGLReportOptionsModel options = new REGLReportOptionsModel();
                options.InitAsDefaultTemplate();
                options.DateRange.StartDate = new DateTime(2026, 1, 1);
                options.DateRange.EndDate = new DateTime(2026, 1, 31);
                ReportBuilder builder = options.CreateReportBuilder();
                Assert.True(builder.BuildReport(new Report(options), null));
                List<REGLRptLine> lines = Enumerable.Range(0, builder.Viewer.RawData.Count()).Select(i => builder.Viewer.RawData.GetData(i) as REGLRptLine).Where(l => l != null).ToList();
                // the receipt under the receivables account: 500 at 1.30 against 1.25 is a gain of 25;
                // the payment under the payables account: 1000 at 1.30 against 1.25 is a loss of 50
                Assert.Equal(new[] { "SI-1 RCP-9 4", "INV-1 CHQ-7 3" }, lines.Select(l => l.InvoiceSource + " " + l.PaymentNumber + " " + l.TransNumber).ToArray());
                Assert.Equal(new[] { FinCompany.Receivable, FinCompany.Payable }, lines.Select(l => l.AcctNum).ToArray());
                Assert.Equal(new double[] { 500, 1000 }, lines.Select(l => l.Amount.Amount).ToArray());
                Assert.Equal(new double[] { 25, -50 }, lines.Select(l => Math.Round(l.GainLoss, 2)).ToArray());

                // unrealized: the US bank's 1000 booked as 1250, revalued at the rate of the report date (1.40)
                UREGLReportOptionsModel unrealized = VersionFactoryDomain.Instance.CreateUREGLReportOptionsModel();
                unrealized.InitAsDefaultTemplate();
                builder = unrealized.CreateReportBuilder();
                Assert.True(builder.BuildReport(new Report(unrealized), null));
                UREGLRptLine bank = Enumerable.Range(0, builder.Viewer.RawData.Count()).Select(i => builder.Viewer.RawData.GetData(i) as UREGLRptLine).Single(l => l != null && l.AcctNum == 10700000);
                Assert.Equal(1000, bank.ForeignAmount.Amount, 2);
                Assert.Equal(1250, bank.OriginalAmount, 2);
                Assert.Equal(1400, bank.RevalueAmount, 2);
                Assert.Equal(150, bank.GainLoss, 2);
            }
        }
    }
}
