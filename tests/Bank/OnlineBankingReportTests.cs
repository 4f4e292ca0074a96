/*
 * Tests the imported online transactions report by saving a download heading and its statement
 * lines for chequing. The default options pick the account and the heading's start; the test then
 * narrows the end date and reads the builder's raw rows. A second test checks that a transfer
 * counts as a debit or a credit by the sign of its amount. Line saves each statement line under a
 * heading id, so the heading is saved first.
 */
using System;
using System.Linq;
using Accounting.Tests.Support;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain.Reports.BankingReports.ImpOnlineTransReport;
using Simply.Framework.Domain.Reports;
using Xunit;

namespace Accounting.Tests.Bank
{
    /// <summary>
    /// The imported online transactions report: the statement lines stored for the account's
    /// download heading, in the options' period, through the options model and its builder.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class OnlineBankingReportTests
    {
        [Fact]
        public void ImportedTransactionsReportListsTheStoredLinesOfThePeriod()
        {
            BankCompany.With(books =>
            {
                StmtDwnLdHeading heading = new StmtDwnLdHeading();
                // The heading takes a fresh id from LockNextPID before its fields are set and it
                // is saved; the lines below refer to this id.
                heading.Id = heading.LockNextPID();
                heading.AcctNum = new AcctNum(BankCompany.Chequing);
                heading.Start = new DateTime(2026, 1, 5);
                heading.End = new DateTime(2026, 1, 20);
                heading.Save();
                // F1 is a -125.5 cheque, F2 a 900 deposit and F3 a -40 fee on the heading's last
                // day.
                Line(heading.Id, "F1", new DateTime(2026, 1, 5), -125.5, OFXTRNTYPE_CLASS.OFXTRNTYPE_CHEQUE, "101");
                Line(heading.Id, "F2", new DateTime(2026, 1, 10), 900, OFXTRNTYPE_CLASS.OFXTRNTYPE_DEP, "");
                Line(heading.Id, "F3", new DateTime(2026, 1, 20), -40, OFXTRNTYPE_CLASS.OFXTRNTYPE_FEE, "");

                ImpOnlineTransOptionsModel options = new ImpOnlineTransOptionsModel();
                options.InitAsDefaultTemplate();
                // The default template is expected to take the account and the start date from the
                // stored heading.
                Assert.Equal(BankCompany.Chequing, options.AccountDateRange.Account.AcctNumAsID);
                Assert.Equal(new DateTime(2026, 1, 5), options.AccountDateRange.StartDate);
                // Ending the range one day before F3 leaves F3 out, so only F1 and F2 are listed.
                options.AccountDateRange.EndDate = new DateTime(2026, 1, 19);

                Report report = new Report(options);
                ReportBuilder builder = options.CreateReportBuilder();
                Assert.True(builder.BuildReport(report, null));

                OnlineBankingRptData[] rows = Enumerable.Range(0, builder.Viewer.RawData.Count())
                    .Select(i => (OnlineBankingRptData)builder.Viewer.RawData.GetData(i)).ToArray();
                Assert.Equal(new[] { "F1", "F2" }, rows.Select(r => r.FITID).ToArray());
                // The negative cheque is reported as a debit of 125.5 and the deposit as a credit
                // of 900.
                Assert.Equal(125.5, rows.Sum(r => r.AmountDebit), 6);
                Assert.Equal(900, rows.Sum(r => r.AmountCredit), 6);
            });
        }

        [Fact]
        public void ATransferInIsACreditAndATransferOutADebit()
        {
            // For a transfer the sign decides: a positive amount is not a debit and a negative one
            // is.
            Assert.False(ReportOnlineBankingUtil.IsDebit(OFXTRNTYPE_CLASS.OFXTRNTYPE_XFER, 300));
            Assert.True(ReportOnlineBankingUtil.IsDebit(OFXTRNTYPE_CLASS.OFXTRNTYPE_XFER, -300));
        }

        /// <summary>
        /// Saves one statement line with a fresh id under the given heading; the type is stored as
        /// a short and the description is 'line ' plus the FITID.
        /// </summary>
        private static void Line(int headingId, string fitId, DateTime posted, double amount, OFXTRNTYPE_CLASS type, string chequeNum)
        {
            StatementDownloadDetailLine line = new StatementDownloadDetailLine();
            line.Id = line.LockNextPID();
            line.SDHdrId = headingId;
            line.Posted = posted;
            line.Amount = amount;
            line.FITID = fitId;
            line.TrnType = (short)type;
            line.ChkRefNum = chequeNum;
            line.Desc = "line " + fitId;
            line.Save();
        }
    }
}
