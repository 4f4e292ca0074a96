/*
 * Runs two reports against the company that VendCustCompany.With hands to its callback as books.
 * Each test seeds rows through raw SQL, runs a report and reads the output back as rows of cell
 * strings. The first test drives the grouped vendor list through its SDK with every column added.
 * The second builds the customer sales report from its options model and a ReportBuilder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Accounting.Tests.Support;
using Simply.Domain.Reports.VendCustReports.VCSaleReports;
using Simply.Framework.Domain.Reports;
using SimplySDK.Reports.GroupedList;
using SimplySDK.Reports.Support;
using Xunit;

namespace Accounting.Tests.VendCust
{
    /// <summary>The grouped vendor list with the company's additional-info fields as columns; the customer sales report's defaults.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class GroupedListFaultTests
    {
        /// <summary>The one vendor field the company titled is a column with each vendor's value; the untitled ones are none.</summary>
        [Fact]
        public void GroupedVendorListShowsTheTitledAdditionalField()
        {
            VendCustCompany.With(books =>
            {
                // The assertion depends on this first vendor field having a title; below, vendor 1
                // gets the value 'North' in that field.
                books.Run("UPDATE tCompNam SET sVen1Def = 'Region'");
                books.Vendor(1, "Anvil Supply");
                books.Run("INSERT INTO tVenUDF (lVenId, sUsrDfnd1) VALUES (1, 'North')");

                var grouped = new VendorGroupedListReportSDK();
                ReportColumnsSDK columns = grouped.DoReport().ReportColumns;
                // Custom column settings are switched on before every column is added, and that is
                // how the titled field reaches the output.
                columns.CustomReportColumnSettings = true;
                columns.AddAllColumns();
                List<string[]> rows = VendCustCompany.Rows(grouped.ClickOKWithOptions());
                // Contains on a string[] compares whole cells, and Single requires exactly one row
                // with a cell equal to "Anvil Supply"; that row must also have a cell equal to
                // "North".
                Assert.Contains("North", rows.Single(r => r.Contains("Anvil Supply")));
            });
        }

        /// <summary>The customer sales report as it opens: the invoice's non-inventory line and its freight are in.</summary>
        [Fact]
        public void CustomerSalesByDefaultShowsNonInventoryLinesAndFreight()
        {
            VendCustCompany.With(books =>
            {
                books.Customer(5, "Acme");
                // The header carries freight 7 and source S1, and its one line below has item id 0
                // and amount 15.
                books.Run("INSERT INTO tITRec (lId, nJournal, lVenCusId, dtJournal, sSource1, lCurIdUsed, bUseMCurr, dExchRate, lInvLocId, dFreight) VALUES (1, 7, 5, ?, 'S1', 0, 0, 1, 0, 7)", new DateTime(2026, 1, 10));
                books.Run("INSERT INTO tITRLine (lITRecId, nLineNum, lInventId, dQty, dRev, dCost, dAmt) VALUES (1, 1, 0, 1, 15, 0, 15)");

                var options = new VCSaleReportOptions(new VCSaleReportDiffCust());
                options.InitializeToDoReport();
                // Detail rather than summary, so the invoice's line and its freight each get their
                // own row.
                options.IsSummary = false;
                options.DateRange.StartDate = new DateTime(2026, 1, 1);
                options.DateRange.EndDate = new DateTime(2026, 3, 31);
                ReportBuilder builder = options.CreateReportBuilder();
                Assert.True(builder.BuildReport(new Report(options), null));
                List<string[]> rows = VendCustCompany.Rows(new ReportViewerSDK(builder));
                // The rows holding S1 must give, in their fifth cell, the freight 7 and then the
                // line's 15, in that order.
                Assert.Equal(new[] { "7", "15" }, rows.Where(r => r.Contains("S1")).Select(r => r[4]).ToArray());
                // Some row must hold 22, which is the line's 15 plus the freight's 7.
                Assert.Contains(rows, r => r.Contains("22"));
            });
        }
    }
}
