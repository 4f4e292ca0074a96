/*
 * Covers two reports. The tax detail is built from its options, read through a ReportViewerSDK and
 * then rebuilt with an invoice filter. The realized exchange gain/loss report runs on FinCompany's
 * foreign payments after their documents and journal entries are moved back one year. That test
 * opens the company and only then writes the year-end settings, so the report's options pick up
 * last year's dates when they take their defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Accounting.Tests.Sdk;
using Accounting.Tests.Support;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.FinancialReports.REGL;
using Simply.Domain.Reports.TaxReports;
using Simply.Framework.Domain.Reports;
using SimplySDK.Reports.Support;
using Xunit;

namespace Accounting.Tests.Fin
{
    /// <summary>
    /// The tax detail report shown through its viewer and filtered through its options (SdkCompany.CreateWithSalesTax,
    /// SalesTaxTests' sale), and the realized exchange gain/loss of last year (FinCompany's settlements moved to 2025).
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class TaxAndLastYearReportTests
    {
        [Fact]
        public void TaxDetailShownThroughItsViewerAndFilteredByInvoice()
        {
            using (var books = new SdkBooks(SdkCompany.CreateWithSalesTax()))
            {
                // The taxed sale from SalesTaxTests is posted through the SDK books, so the report
                // has detail lines to show.
                SalesTaxTests.PostTaxedSale(books);
                var options = new TaxReportOptionsModel();
                options.InitAsDefaultTemplate();
                options.IsSummary = false;
                options.DateRange.StartDate = new DateTime(2026, 1, 1);
                options.DateRange.EndDate = new DateTime(2026, 3, 31);
                ReportBuilder builder = options.CreateReportBuilder();
                Assert.True(builder.BuildReport(new Report(options), null));
                // Wrapping the builder in a viewer gives the displayed text of each cell. Rows
                // start at 1 and eight columns are read; empty cells are dropped, so texts[0] is
                // the first text shown.
                var viewer = new ReportViewerSDK(builder);
                List<string> texts = Enumerable.Range(1, viewer.GetBodyCount).SelectMany(r => Enumerable.Range(0, 8)
                    .Select(c => { ReportCellSDK cell = viewer.GetCellByColumnIndex(r, c); return cell == null ? null : cell.GetTextDisplayed(); }))
                    .Where(t => !string.IsNullOrEmpty(t)).ToList();
                Assert.Equal("Sales", texts[0]);
                Assert.Contains("Catering", texts);
                // the fields the user may sort and filter the detail by, each with its name
                Assert.Equal(new[] { "Name", "Invoice", "Date", "Taxable Amount Excluding Taxes", "Taxes Paid/Charged", "Taxable Amount Including Taxes", "Other Taxes Paid/Charged", "Total Amount Including Taxes" },
                    options.ReportSortFilter.AvailableFields.Cast<SortFilterField>().Skip(1).Select(f => f.DisplayString).ToArray());
                // filtered by invoice: the entry's own, then another
                ReportFilter filter = options.ReportSortFilter.ReportFilter;
                // The filter must be marked user-defined before its first condition applies. Field
                // 2's value type comes from the options' own sort/filter entry, so the comparison
                // matches how that field is stored.
                filter.UserDefined = true;
                filter.Field1 = 2;
                filter.FldType1 = options.ReportSortFilter.FindSortFilter(2).ValueType;
                filter.Criteria1 = FilterMatchingCriteria.Equal;
                // Each pair gives an invoice number and the number of detail rows expected for it:
                // 1 for the entry's own invoice and 0 for another.
                foreach (var invoice in new[] { Tuple.Create("S-1", 1), Tuple.Create("S-2", 0) })
                {
                    filter.Value1 = invoice.Item1;
                    // A new builder is made and built for each value, so each count reflects the
                    // filter as it stands.
                    builder = options.CreateReportBuilder();
                    Assert.True(builder.BuildReport(new Report(options), null));
                    Assert.Equal(invoice.Item2, builder.Viewer.RawData.Count());
                }
            }
        }

        [Fact]
        public void ExchangeGainLossRealizedLastYearReadsLastYearsJournalAndShowsItsTotal()
        {
            using (FinCompany company = FinCompany.Create())
            {
                // ForeignPayments adds the foreign-currency settlements whose gains and losses the
                // report reads.
                company.ForeignPayments();
                // the settlements move to last year (2025): the journal entries into last year's journal
                foreach (string side in new[] { "Ven", "Cus" })
                {
                    // The table names are joined from the side, giving the transaction and detail
                    // tables for vendors and then customers. Every date in them moves back one
                    // year.
                    company.Sql("UPDATE t" + side + "Tr SET dtDate = DATE_SUB(dtDate, INTERVAL 1 YEAR)");
                    company.Sql("UPDATE t" + side + "TrDt SET dtDate = DATE_SUB(dtDate, INTERVAL 1 YEAR)");
                }
                company.Sql("UPDATE tPmtHdr SET dtDate = DATE_SUB(dtDate, INTERVAL 1 YEAR)");
                company.Sql("UPDATE tRcptHdr SET dtDate = DATE_SUB(dtDate, INTERVAL 1 YEAR)");
                // Entries 3 and 4 are copied column for column into last year's journal, and their
                // dates moved back. They are then deleted from this year's journal, so each lives
                // in one journal only; the copy must come before the delete.
                company.Sql("INSERT INTO tJEntLY SELECT * FROM tJourEnt WHERE lId IN (3, 4)");
                company.Sql("UPDATE tJEntLY SET dtJourDate = DATE_SUB(dtJourDate, INTERVAL 1 YEAR)");
                company.Sql("DELETE FROM tJourEnt WHERE lId IN (3, 4)");
                company.Open();
                // what the year end writes: last year's fiscal dates, and entries posted to it
                Company.Instance.FiscalStartLY = Company.Instance.CDateLY = new DateTime(2025, 1, 1);
                Company.Instance.FiscalEndLY = new DateTime(2025, 12, 31);
                Company.Instance.Save();
                CompShared.Instance.PstedToLY = true;
                CompShared.Instance.UDateLY = new DateTime(2025, 12, 31);
                CompShared.Instance.Save();
                REGLReportOptionsModel options = new REGLReportOptionsModel();
                options.InitAsDefaultTemplate();
                options.DateRange.FiscalYear = CONST.REPORT_LAST_FISCYR;
                // Choosing last fiscal year sets the range's start date from the company's
                // last-year fiscal start.
                Assert.Equal(new DateTime(2025, 1, 1), options.DateRange.StartDate);
                ReportBuilder builder = options.CreateReportBuilder();
                Assert.True(builder.BuildReport(new Report(options), null));
                List<REGLRptLine> lines = Enumerable.Range(0, builder.Viewer.RawData.Count()).Select(i => builder.Viewer.RawData.GetData(i) as REGLRptLine).Where(l => l != null).ToList();
                // Each line joins its invoice source, payment number and entry number. The
                // receipt's line comes first, then the cheque's.
                Assert.Equal(new[] { "SI-1 RCP-9 4", "INV-1 CHQ-7 3" }, lines.Select(l => l.InvoiceSource + " " + l.PaymentNumber + " " + l.TransNumber).ToArray());
                // Rounded to two places, the receipt gives a gain of 25 and the cheque a loss of
                // 50.
                Assert.Equal(new double[] { 25, -50 }, lines.Select(l => Math.Round(l.GainLoss, 2)).ToArray());
                // shown: the total gain/loss of the two
                var viewer = new ReportViewerSDK(builder);
                // The totals row shows 25 + (-50) = -25 as "-25.00" in the cell next to its label.
                // The null-conditional calls let rows without those cells simply not match.
                Assert.Contains(Enumerable.Range(1, viewer.GetBodyCount), r => viewer.GetCellByColumnIndex(r, 1)?.GetTextDisplayed() == "Total Realized Exchange Gain/Loss"
                    && viewer.GetCellByColumnIndex(r, 2)?.GetTextDisplayed() == "-25.00");
                // this year holds none of them
                options.DateRange.FiscalYear = CONST.REPORT_THIS_FISCYR;
                // After the switch to this year the same options are rebuilt. No gain/loss lines
                // remain, because the settlements now fall in last year.
                builder = options.CreateReportBuilder();
                Assert.True(builder.BuildReport(new Report(options), null));
                Assert.Empty(Enumerable.Range(0, builder.Viewer.RawData.Count()).Select(i => builder.Viewer.RawData.GetData(i)).OfType<REGLRptLine>());
            }
        }
    }
}
