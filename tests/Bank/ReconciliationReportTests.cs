using System;
using System.Collections.Generic;
using System.Linq;
using Accounting.Tests.Support;
using Simply.Domain.Reports.BankingReports;
using Simply.Domain.Reports.BankingReports.AcctRecReport;
using Simply.Domain.Reports.BankingReports.AcctRecTransReport;
using Xunit;

namespace Accounting.Tests.Bank
{
    /// <summary>
    /// The reconciliation detail, outstanding-items summary and transactions reports, each through
    /// its options model and builder, on a posted January reconciliation of the chequing account
    /// (BankCompany.Reconciliation: S1 +500 and S2 -120 cleared, S3 -80 outstanding, S4 in February).
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class ReconciliationReportTests
    {
        [Fact]
        public void ReconciliationDetailOutstandingAndTransactionsFollowTheReconciledLines()
        {
            BankCompany.With(books =>
            {
                books.Reconciliation();
                AcctRecOptionsModel options = new AcctRecOptionsModel();
                options.InitAsDefaultTemplate();
                options.AccountDateRange.AccountInternalID = BankCompany.ListId(BankCompany.Chequing);
                options.AccountDateRange.StartDate = new DateTime(2026, 1, 1);
                options.AccountDateRange.EndDate = new DateTime(2026, 1, 31);

                // detail: the bank side clears S1 and S2 from the statement's 1000 to its end balance 1380, then
                // takes off the outstanding S3; the ledger side runs through all three to the same 1300
                options.ReportTypeValue = 332;
                List<AcctRecDetailReportRecord> detail = BankingReportTests.Build<AcctRecDetailReportRecord>(options).Where(r => r.Amount.Amount != 0).ToList();
                Func<short, short, double[]> side = (acctType, section) =>
                    detail.Where(r => r.AcctType == acctType && r.SectionType == section).SelectMany(r => new[] { r.Amount.Amount, r.RunningBal.Amount }).ToArray();
                Assert.Equal(new double[] { 500, 1500, -120, 1380 }, side(0, 0));
                Assert.Equal(new double[] { -80, 1300 }, side(0, 1));
                Assert.Equal(new double[] { 500, 1500, -120, 1380, -80, 1300 }, side(1, 0));
                Assert.Equal(new[] { "S1", "S2", "S3" }, detail.Where(r => r.AcctType == 1).Select(r => r.Source).ToArray());

                // summary with outstanding items: the statement's end balance less the cheque outstanding at its end
                options.ReportTypeValue = 414;
                AcctRecSummaryReportRecordBase outstanding = BankingReportTests.Build<AcctRecSummaryReportRecordBase>(options)
                    .Single(r => r.SectionType == (short)AccRecSumSectionTypes.T_DURING_TRANSACTIONS && r.Amount.Amount != 0);
                Assert.Equal(-80, outstanding.Amount.Amount, 2);
                Assert.Equal(1300, outstanding.RunningBal.Amount, 2);

                // transactions: the account's January lines with their status; without outstanding ones S3 drops out
                AcctRecTransOptionsModel trans = new AcctRecTransOptionsModel();
                trans.InitAsDefaultTemplate();
                trans.AccountDateRange.AccountInternalID = BankCompany.ListId(BankCompany.Chequing);
                trans.AccountDateRange.StartDate = new DateTime(2026, 1, 1);
                trans.AccountDateRange.EndDate = new DateTime(2026, 1, 31);
                List<AcctRecTransReportRecord> lines = BankingReportTests.Build<AcctRecTransReportRecord>(trans);
                Assert.Equal(new[] { "S1", "S2", "S3" }, lines.Select(r => r.Source).ToArray());
                Assert.Equal(new double[] { 500, 0, 0 }, lines.Select(r => r.Dr).ToArray());
                Assert.Equal(new double[] { 0, 120, 80 }, lines.Select(r => r.Cr).ToArray());
                Assert.Equal(new short[] { 0, 0, 7 }, lines.Select(r => r.SessStat).ToArray());
                trans.IncludeOutstanding = false;
                Assert.Equal(new[] { "S1", "S2" }, BankingReportTests.Build<AcctRecTransReportRecord>(trans).Select(r => r.Source).ToArray());
            });
        }
    }
}
