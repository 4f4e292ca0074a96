using System;
using System.Collections.Generic;
using System.Linq;
using Accounting.Tests.Support;
using Simply.Domain.Reports.BankingReports.AcctRecReport;
using Simply.Domain.Reports.BankingReports.AcctRecTransReport;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;
using SimplySDK.Reports.Support;
using Xunit;

namespace Accounting.Tests.Bank
{
    /// <summary>
    /// The reconciliation reports by reconciliation date (the date the reconciliation was posted) rather than by
    /// statement end, on BankCompany.Reconciliation's January statement posted on 3 February, each shown through its viewer.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class ReconciliationByDateTests
    {
        /// <summary>The report shown through its viewer: each body row's cells from the second on, count of them.</summary>
        private static List<string> Shown(ReportOptionsModel options, int count = 2)
        {
            ReportBuilder builder = options.CreateReportBuilder();
            Assert.True(builder.BuildReport(new Report(options), null));
            var viewer = new ReportViewerSDK(builder);
            return Enumerable.Range(1, viewer.GetBodyCount).Select(r => string.Join(" | ", Enumerable.Range(1, count)
                .Select(c => { ReportCellSDK cell = viewer.GetCellByColumnIndex(r, c); return cell == null ? "" : cell.GetTextDisplayed(); }))).ToList();
        }

        [Fact]
        public void ReportsByReconciliationDateTakeThePostingMonthAndTheLinesAfterTheStatement()
        {
            BankCompany.With(books =>
            {
                books.Reconciliation();
                books.Run("UPDATE tBRSum SET dtPosted = ? WHERE lId = 1", new DateTime(2026, 2, 3));
                AcctRecOptionsModel options = new AcctRecOptionsModel();
                options.InitAsDefaultTemplate();
                options.AccountDateRange.AccountInternalID = BankCompany.ListId(BankCompany.Chequing);
                options.ReportTypeValue = 332;
                options.ReportByReconDate = true;
                // posted in February: nothing in January
                options.AccountDateRange.StartDate = new DateTime(2026, 1, 1);
                options.AccountDateRange.EndDate = new DateTime(2026, 1, 31);
                Assert.Empty(BankingReportTests.Build<AcctRecDetailReportRecord>(options).Where(r => r.Amount.Amount != 0));
                options.AccountDateRange.StartDate = new DateTime(2026, 2, 1);
                options.AccountDateRange.EndDate = new DateTime(2026, 2, 28);
                List<AcctRecDetailReportRecord> detail = BankingReportTests.Build<AcctRecDetailReportRecord>(options).Where(r => r.Amount.Amount != 0).ToList();
                // the deposit of 2 February, after the statement's end and before the posting, in its own section (2)
                // on the bank's side (0) and the ledger's (1), after the outstanding cheque S3
                Assert.Equal(new[] { "0/0 S1 1500", "0/0 S2 1380", "0/1 S3 1300", "0/2 S4 1360", "1/0 S1 1500", "1/0 S2 1380", "1/0 S3 1300", "1/2 S4 1360" },
                    detail.Select(r => r.AcctType + "/" + r.SectionType + " " + r.Source + " " + r.RunningBal.Amount).ToArray());

                // shown: detail, summary and summary with outstanding items
                string statementEnd = ReportMiscUtil.GetReportDateFormat(new DateTime(2026, 1, 31));
                Assert.Contains("Total Outstanding Transactions after " + statementEnd + " | 60", Shown(options));
                options.ReportTypeValue = 318;
                Assert.Contains("Outstanding Deposits after " + statementEnd + " | 60", Shown(options));
                options.ReportTypeValue = 414;
                List<string> outstanding = Shown(options);
                Assert.Contains("Total Outstanding Deposits | 60", outstanding);
                Assert.Contains("Total Outstanding Withdrawals | -80", outstanding);
                // the transactions of January and February, cleared or outstanding
                AcctRecTransOptionsModel trans = new AcctRecTransOptionsModel();
                trans.InitAsDefaultTemplate();
                trans.AccountDateRange.AccountInternalID = BankCompany.ListId(BankCompany.Chequing);
                trans.AccountDateRange.StartDate = new DateTime(2026, 1, 1);
                trans.AccountDateRange.EndDate = new DateTime(2026, 2, 28);
                Assert.Equal(new[] { "S1 | 500 | - | Yes | Cleared", "S2 | - | 120 | Yes | Cleared", "S3 | - | 80 | No | Outstanding", "S4 | 60 | - | No | Outstanding" },
                    Shown(trans, 7).Where(r => r.Contains(" | S")).Select(r => r.Substring(r.IndexOf(" | S") + 3)).ToArray());
            });
        }
    }
}
