using System;
using System.Linq;
using Accounting.Tests.Support;
using Simply.Domain.Reports.TaxReports;
using Simply.Framework.Domain.Reports;
using SimplySDK.GeneralModule;
using Xunit;

namespace Accounting.Tests.Sdk
{
    /// <summary>
    /// Sales tax on a general journal entry through the SDK, and the tax report on the company
    /// holding it (SdkCompany.CreateWithSalesTax: GST 5% on the account 2650).
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class SalesTaxTests
    {
        /// <summary>A cash sale of 100 with 5 GST, its tax line filled through GJTax.</summary>
        internal static void PostTaxedSale(SdkBooks books)
        {
            GeneralJournal gj = books.Sdk.OpenGeneralJournal();
            GJTax tax = FillTaxedSale(gj);
            tax.SetTaxCode("G", 1);
            tax.SetTaxableAmount(100, 1);
            Assert.Equal("GST", tax.GetTaxAuth(1));
            Assert.Equal("G", tax.GetTaxCode(1));
            Assert.True(gj.Post());
            books.Sdk.CloseGeneralJournal(ref gj);
        }

        /// <summary>The sale's lines, and its tax line with the authority only.</summary>
        private static GJTax FillTaxedSale(GeneralJournal gj)
        {
            gj.SetJournalDate("03/15/2026");
            gj.Source = "S-1";
            gj.Comment = "Catering";
            gj.SetAccount("1060", 1);
            gj.SetDebit(105, 1);
            gj.SetAccount("4020", 2);
            gj.SetCredit(100, 2);
            gj.SetAccount(SdkCompany.GstAccount.ToString(), 3);
            gj.SetCredit(5, 3);
            GJTax tax = gj.DoSalesTax();
            Assert.NotNull(tax);
            // The line on the GST account is the one tax line, on the sales side.
            Assert.True(tax.GetTaxTypeIsSales());
            tax.SetTaxAuth("GST", 1);
            return tax;
        }

        [Fact]
        public void GeneralEntryWithSalesTaxStoresItsLinesAndTaxRows()
        {
            using (var books = new SdkBooks(SdkCompany.CreateWithSalesTax()))
            {
                PostTaxedSale(books);
                Assert.Equal(3L, books.Count("SELECT COUNT(*) FROM tJEntAct WHERE lJEntId = 1"));
                // a credit on a liability account is stored as a positive amount (the account's own sign)
                Assert.Equal(5.0, Convert.ToDouble(books.Scalar("SELECT dAmount FROM tJEntAct WHERE lJEntId = 1 AND lAcctId = ?", SdkCompany.GstAccount * 10000)));
                // the journal's tax line: authority, code, tax and taxable amount
                Assert.Equal("1 11 5 100", books.Scalar("SELECT CONCAT_WS(' ', lTaxAuth, lTaxCode, dTax, dTaxable) FROM tJEntTax WHERE lJEntId = 1"));
                // the tax detail the tax report reads: a sale (module 2) of 105 with 5 tax
                Assert.Equal("2 105 100 5 1", books.Scalar("SELECT CONCAT_WS(' ', nModule, dTotal, dTaxable, dTax, nReport) FROM tTaxDtl WHERE lJourId = 1"));
            }
        }

        /// <summary>Two lines on the GST account give two tax lines; each is stored with its own amounts.</summary>
        [Fact]
        public void EntryWithTwoTaxLinesStoresATaxRowForEach()
        {
            using (var books = new SdkBooks(SdkCompany.CreateWithSalesTax()))
            {
                GeneralJournal gj = books.Sdk.OpenGeneralJournal();
                gj.SetJournalDate("03/15/2026");
                gj.Source = "S-2";
                gj.Comment = "Catering and delivery";
                gj.SetAccount("1060", 1);
                gj.SetDebit(147, 1);
                gj.SetAccount("4020", 2);
                gj.SetCredit(100, 2);
                gj.SetAccount(SdkCompany.GstAccount.ToString(), 3);
                gj.SetCredit(5, 3);
                gj.SetAccount("4020", 4);
                gj.SetCredit(40, 4);
                gj.SetAccount(SdkCompany.GstAccount.ToString(), 5);
                gj.SetCredit(2, 5);
                GJTax tax = gj.DoSalesTax();
                for (int line = 1; line <= 2; line++)
                {
                    tax.SetTaxAuth("GST", line);
                    tax.SetTaxCode("G", line);
                    tax.SetTaxableAmount(line == 1 ? 100 : 40, line);
                }
                Assert.True(gj.Post());
                books.Sdk.CloseGeneralJournal(ref gj);
                Assert.Equal("2 40, 5 100", books.Scalar("SELECT GROUP_CONCAT(CONCAT_WS(' ', dTax, dTaxable) ORDER BY dTax SEPARATOR ', ') FROM tJEntTax WHERE lJEntId = 1"));
            }
        }

        [Fact]
        public void EntryWhoseTaxLineIsIncompleteOrOutOfDateIsRefused()
        {
            using (var books = new SdkBooks(SdkCompany.CreateWithSalesTax()))
            {
                GeneralJournal gj = books.Sdk.OpenGeneralJournal();
                GJTax tax = FillTaxedSale(gj);
                // no tax code
                Assert.Contains("tax code", LedgerTests.Refused(() => gj.Post()).Message);
                tax.SetTaxCode("G", 1);
                // the tax account's amount changed after the taxes were entered
                gj.SetDebit(106, 1);
                gj.SetCredit(6, 3);
                Assert.Contains("changed", LedgerTests.Refused(() => gj.Post()).Message);
                Assert.Equal(0L, books.Count("SELECT COUNT(*) FROM tJourEnt"));
                Assert.Equal(0L, books.Count("SELECT COUNT(*) FROM tTaxDtl"));
                books.Sdk.CloseGeneralJournal(ref gj);
            }
        }

        [Fact]
        public void TaxReportSummaryAndDetailShowTheTaxOfTheEntry()
        {
            using (var books = new SdkBooks(SdkCompany.CreateWithSalesTax()))
            {
                PostTaxedSale(books);
                // summary, detail, and summary broken down by tax code
                foreach (var kind in new[] { Tuple.Create(true, false), Tuple.Create(false, false), Tuple.Create(true, true) })
                {
                    bool summary = kind.Item1;
                    var options = new TaxReportOptionsModel();
                    options.InitAsDefaultTemplate();
                    options.IsSummary = summary;
                    options.ShowBreakdownsByTaxCode = kind.Item2;
                    options.DateRange.StartDate = new DateTime(2026, 1, 1);
                    options.DateRange.EndDate = new DateTime(2026, 3, 31);
                    ReportBuilder builder = options.CreateReportBuilder();
                    Assert.True(builder.BuildReport(new Report(options), null));
                    // one line: GST on the sale, 5 on 100, 105 in all
                    TaxSummaryReportRecord gst = Assert.Single(Enumerable.Range(0, builder.Viewer.RawData.Count())
                        .Select(i => (TaxSummaryReportRecord)builder.Viewer.RawData.GetData(i)));
                    Assert.Equal("GST", gst.TaxAuthHeading);
                    Assert.Equal(new[] { 100.0, 5.0, 105.0, 0.0, 105.0 },
                        new[] { gst.TaxableAmtExclTax, gst.Taxes, gst.TaxableAmtIncTax, gst.TaxesOther, gst.TotalAmtIncTax });
                    if (!summary)
                    {
                        // the detail names the entry by its comment and source
                        Assert.Equal("Catering", ((TaxDetailReportRecord)gst).Name);
                        Assert.Equal("S-1", ((TaxDetailReportRecord)gst).InvoiceNumber);
                    }
                }
            }
        }
    }
}
