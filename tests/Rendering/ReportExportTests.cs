/*
 * Builds a TabularReportViewer by hand over a list of SaleLine rows, exports it as CSV, HTML,
 * Excel, PDF and text into a temporary folder for each test, and reads the files back with
 * ExcelDataReader and PdfPig to check their content. CreateViewer groups the rows by region with
 * region totals and a grand total, adds page headers and a footer, sets the page size, and
 * finishes with CreateStructure. Tests that re-sort, collapse a group or hide a column call
 * CreateStructure again before exporting. Most checks compare CSV lines from ExportCsv, which
 * drops underline rows. One test works on ListData alone to check sorting after caching.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using ExcelDataReader;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using UglyToad.PdfPig;
using Xunit;

namespace Accounting.Tests.Rendering
{
    public class ReportExportTests : IDisposable
    {
        /// <summary>
        /// The row object the viewer reads; the grouping and the columns use the names of its
        /// properties.
        /// </summary>
        public class SaleLine
        {
            public SaleLine(string region, string customer, double amount)
            {
                Region = region;
                Customer = customer;
                Amount = amount;
            }

            public string Region { get; private set; }
            public string Customer { get; private set; }
            public double Amount { get; private set; }
        }

        /// <summary>
        /// Column ids shared by the columns, the sum and max summaries, SortColumn and
        /// ShowHideColumn, so a summary built with AmountID adds up the amount column.
        /// </summary>
        private const int CustomerID = 0;
        private const int AmountID = 1;
        /// <summary>
        /// Each test gets its own folder, which Dispose deletes with its contents.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "render-" + Guid.NewGuid().ToString("N"));

        public ReportExportTests()
        {
            // the viewer on its own, without the program's report builder, which sets the
            // program's Excel number format (it reads the logged-on user's preferences)
            Sage.Simply.DataViewerFramework.Domain.DisplayInfos.ExcelFormat.SetGlobalCreateFormatCallBack(null);
            Directory.CreateDirectory(m_dir);
        }

        public void Dispose()
        {
            Directory.Delete(m_dir, true);
        }

        // A sales report grouped by region, with region totals and a grand total, joined the way
        // the report builders join the viewer: raw data, columns, descriptor, groupings, summaries,
        // page headers and footer, page setup, then the structure.
        private static TabularReportViewer CreateViewer(IEnumerable<SaleLine> lines, int pageHeight, bool suppressSingleTotals)
        {
            // ListData takes the rows as plain objects.
            ListData data = new ListData(lines.Cast<object>().ToList());

            TextColumn customer = new TextColumn(CustomerID, "Customer", "Customer", 100);
            DoubleColumn amount = new DoubleColumn(AmountID, "Amount", "Amount", 80);
            // Right alignment makes the amounts and their header end at the same column in the
            // text export.
            amount.DataAlign = amount.HeaderAlign = HAlign.Right;
            TabularDescriptor descriptor = new TabularDescriptor(new List<TableColumn> { customer, amount });

            TabularReportGrouping region = new TabularReportGrouping("Region", "Region", 0);
            ReportSummary regionTotal = new ReportSummary("Total", new List<ColSummary> { new SumSummary(AmountID, amount) });
            // When true, a group with one row shows no total line.
            regionTotal.SuppressForSingleItem = suppressSingleTotals;
            region.AddSummary(regionTotal);
            descriptor.Groupings = new List<DataGrouping> { region };
            // The grand total hangs on the descriptor, not on a grouping, so it covers every row.
            descriptor.AddReportSummary(new ReportSummary("Grand Total", new List<ColSummary> { new SumSummary(AmountID, amount) }));

            TabularReportViewer viewer = new TabularReportViewer(data, descriptor);
            TextualStyle style = new TextualStyle(Color.Black, "Arial", 10, HAlign.Left);
            viewer.DefaultStyle = style;
            viewer.HeaderStyle = style;
            viewer.ColumnGap = 10;
            viewer.AddPageHeader("Example Company", style);
            viewer.AddPageHeader("Sales by Region", style);
            viewer.AddPageFooter("Generated for the test", style);
            // The page height is the only page setting the tests vary:
            // PdfPaginatesWithHeadersAndFootersOnEveryPage passes 300 to force several PDF pages.
            viewer.PageSetupInfo = new ScreenPageSetupInfo(612, pageHeight);
            // Rows within each group sort by customer.
            viewer.SortColumn(CustomerID, SortState.Ascending);
            // Builds the layout from everything set above; a later sort, collapse or hidden column
            // has no effect until it is called again.
            viewer.CreateStructure();
            return viewer;
        }

        /// <summary>
        /// Four rows, two per region; the taller page fits the whole report on one PDF page, and
        /// totals are kept for every group.
        /// </summary>
        private static TabularReportViewer CreateSalesViewer()
        {
            return CreateViewer(new[]
            {
                new SaleLine("West", "Bolt", 20),
                new SaleLine("East", "Core", 50.25),
                new SaleLine("West", "Dyne", 79.75),
                new SaleLine("East", "Acme", 1100.5),
            }, 792, false);
        }

        private string Export(TabularReportViewer viewer, EXPORTTYPE type, string name)
        {
            string file = Path.Combine(m_dir, name);
            viewer.Export(type, file, null);
            return file;
        }

        // CSV lines without the underline lines the text exports add under totals.
        private List<string> ExportCsv(TabularReportViewer viewer)
        {
            // Drops any line containing "__", which marks the underline rows under totals.
            return File.ReadAllLines(Export(viewer, EXPORTTYPE.CSV, "report.csv")).Where(l => !l.Contains("__")).ToList();
        }

        [Fact]
        public void ReportExportsToCsvHtmlExcelAndPdf()
        {
            TabularReportViewer viewer = CreateSalesViewer();

            // Groups come out East before West with rows sorted by customer. The group column's
            // cells are empty on data rows and in the column header. Totals show a thousands
            // separator and two decimals: East 1100.5 + 50.25 = 1,150.75, West 20 + 79.75 = 99.75,
            // grand total 1,250.50.
            Assert.Equal(new[]
            {
                "\"Example Company\"", "\"Sales by Region\"", "\"\",\"Customer\",\"Amount\"",
                "\"East\"", "\"\",\"Acme\",\"1,100.50\"", "\"\",\"Core\",\"50.25\"", "\"Total\",\"\",\"1,150.75\"",
                "\"West\"", "\"\",\"Bolt\",\"20.00\"", "\"\",\"Dyne\",\"79.75\"", "\"Total\",\"\",\"99.75\"",
                "\"Grand Total\",\"\",\"1,250.50\"", "\"Generated for the test\"",
            }, ExportCsv(viewer));

            string html = File.ReadAllText(Export(viewer, EXPORTTYPE.Html, "report.html"));
            Assert.StartsWith("<HTML>", html);
            Assert.EndsWith("</HTML>\r\n", html);
            // HTML writes spaces, commas and periods as numeric character references, so the
            // checks search for the encoded text; the row order must match the CSV.
            int acme = html.IndexOf(">Acme<"), core = html.IndexOf(">Core<"), total = html.IndexOf(">Grand&#32;Total<");
            Assert.True(acme > 0 && acme < core && core < total);
            Assert.Contains(">1&#44;250&#46;50<", html);

            List<string> sheet = new List<string>();
            using (FileStream stream = File.OpenRead(Export(viewer, EXPORTTYPE.Excel, "report.xls")))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                // Each sheet row is joined with "|", so an empty cell leaves an empty slot between
                // separators.
                while (reader.Read())
                    sheet.Add(string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(i => Convert.ToString(reader.GetValue(i)))));
            }
            // Thirteen rows, matching the thirteen CSV lines once the underline rows are removed.
            Assert.Equal(13, sheet.Count);
            Assert.Equal("Example Company||", sheet[0]);
            // The sheet holds the raw number, not the formatted text, and both sides turn it into
            // text with the current culture.
            Assert.Equal("|Acme|" + 1100.5, sheet[4]);
            Assert.Equal("Grand Total||" + 1250.5, sheet[11]);

            using (PdfDocument pdf = PdfDocument.Open(Export(viewer, EXPORTTYPE.PDF, "report.pdf")))
            {
                Assert.Equal(1, pdf.NumberOfPages);
                string text = pdf.GetPage(1).Text;
                Assert.Contains("Example Company", text);
                // PdfPig's page text runs cells together with no space between them.
                Assert.Contains("Acme1,100.50", text);
                Assert.Contains("Grand Total1,250.50", text);
            }
        }

        [Fact]
        public void GroupsSortAndSummariseTheRows()
        {
            // Sorting by amount, descending, orders the rows inside each group; a total over a single
            // line is left out when the summary asks for it; the grand total covers all rows.
            TabularReportViewer viewer = CreateViewer(new[]
            {
                new SaleLine("West", "Bolt", 20),
                new SaleLine("East", "Core", 50.25),
                new SaleLine("West", "Dyne", 79.75),
                new SaleLine("North", "Fern", 5),
                new SaleLine("East", "Acme", 1100.5),
            }, 792, true);
            // Replaces the customer sort: rows now order by amount, descending, within each group,
            // so the West group lists 79.75 before 20.
            viewer.SortColumn(AmountID, SortState.Descending);
            viewer.CreateStructure();

            // Skip(3) passes the two page headers and the column header, and Take(11) stops before
            // the footer. North's single row gets no total line, and the grand total adds its 5 to
            // reach 1,255.50.
            Assert.Equal(new[]
            {
                "\"East\"", "\"\",\"Acme\",\"1,100.50\"", "\"\",\"Core\",\"50.25\"", "\"Total\",\"\",\"1,150.75\"",
                "\"North\"", "\"\",\"Fern\",\"5.00\"",
                "\"West\"", "\"\",\"Dyne\",\"79.75\"", "\"\",\"Bolt\",\"20.00\"", "\"Total\",\"\",\"99.75\"",
                "\"Grand Total\",\"\",\"1,255.50\"",
            }, ExportCsv(viewer).Skip(3).Take(11));
        }

        [Fact]
        public void MaxSummaryShowsTheLargestAmount()
        {
            // No grouping here, so each CSV line has only the customer and amount cells; the
            // largest of 20, 79.75 and 50.25 is 79.75.
            ListData data = new ListData(new List<object> { new SaleLine("East", "Acme", 20), new SaleLine("East", "Bolt", 79.75), new SaleLine("East", "Core", 50.25) });
            DoubleColumn amount = new DoubleColumn(AmountID, "Amount", "Amount", 80);
            TabularDescriptor descriptor = new TabularDescriptor(new List<TableColumn> { new TextColumn(CustomerID, "Customer", "Customer", 100), amount });
            descriptor.AddReportSummary(new ReportSummary("Largest", new List<ColSummary> { new MaxSummary(AmountID, amount) }));
            TabularReportViewer viewer = new TabularReportViewer(data, descriptor);
            viewer.DefaultStyle = viewer.HeaderStyle = new TextualStyle(Color.Black, "Arial", 10, HAlign.Left);
            viewer.PageSetupInfo = new ScreenPageSetupInfo(612, 792);
            viewer.CreateStructure();
            Assert.Contains("\"Largest\",\"79.75\"", ExportCsv(viewer));
        }

        private class ByText : ISortable
        {
            /// <summary>
            /// The compare value is the row itself, so this sort only works on string rows.
            /// </summary>
            public IComparable GetCompareValue(object obj) { return (string)obj; }
        }

        [Fact]
        public void SortingCachedRowsReadsTheSortedLastRow()
        {
            ListData data = new ListData(new List<object> { "b", "a" });
            // Caches the rows before sorting, so the sort must reorder what was cached.
            data.Cache();
            data.Sort.Add(new DataSort(new ByText(), DataSort.SORT_DIRECTION.ASCENDING));
            data.ApplySortFilter();
            // After an ascending sort of "b", "a", index 1 reads "b".
            Assert.Equal("b", data.GetData(1));
        }

        [Fact]
        public void CollapsedGroupShowsOnlyItsTotalUntilExpanded()
        {
            TabularReportViewer viewer = CreateSalesViewer();
            viewer.HasCollapseGroupsCustomization = true;
            // Rebuilds the layout so that CollapseGroupNodes exist; the first node is East, the
            // first group in sort order.
            viewer.CreateStructure();
            CollapseGroupNode east = viewer.CollapseGroupNodes[0];
            Assert.Equal("East", east.Name);

            // Collapsing East drops its heading and its rows but keeps its total line, which is
            // followed directly by the West heading.
            east.Collapse();
            List<string> lines = ExportCsv(viewer);
            Assert.Equal(new[] { "\"Total\",\"\",\"1,150.75\"", "\"West\"" }, lines.Skip(3).Take(2));

            // Expanding brings back the heading and the rows.
            east.Expand();
            Assert.Equal(new[] { "\"East\"", "\"\",\"Acme\",\"1,100.50\"" }, ExportCsv(viewer).Skip(3).Take(2));
        }

        [Fact]
        public void TextExportAlignsColumnsAndLeavesOutHiddenOnes()
        {
            TabularReportViewer viewer = CreateSalesViewer();
            string[] lines = File.ReadAllLines(Export(viewer, EXPORTTYPE.Text, "report.txt"));
            string header = lines.First(l => l.Contains("Customer"));
            string acme = lines.First(l => l.StartsWith("Acme"));
            string grand = lines.First(l => l.StartsWith("Grand Total"));
            // The amount column is right aligned: header and amounts end at the same place.
            Assert.Equal(header.TrimEnd().Length, acme.TrimEnd().Length);
            Assert.Equal(header.TrimEnd().Length, grand.TrimEnd().Length);
            // Compared after TrimEnd, so trailing padding does not count.
            Assert.EndsWith("1,100.50", acme.TrimEnd());

            // Passing true hides the customer column; the rebuilt text export then holds neither
            // its header nor its values.
            viewer.ShowHideColumn(CustomerID, true);
            viewer.CreateStructure();
            Assert.DoesNotContain(File.ReadAllLines(Export(viewer, EXPORTTYPE.Text, "hidden.txt")), l => l.Contains("Acme") || l.Contains("Customer"));
        }

        [Fact]
        public void PdfPaginatesWithHeadersAndFootersOnEveryPage()
        {
            // Forty rows with amounts 1 to 40, the first twenty in East; the amounts add up to 40
            // × 41 / 2 = 820.
            List<SaleLine> lines = Enumerable.Range(1, 40).Select(i => new SaleLine(i <= 20 ? "East" : "West", "Customer " + i.ToString("00"), i)).ToList();
            TabularReportViewer viewer = CreateViewer(lines, 300, false);

            using (PdfDocument pdf = PdfDocument.Open(Export(viewer, EXPORTTYPE.PDF, "long.pdf")))
            {
                Assert.True(pdf.NumberOfPages > 2);
                string all = "";
                foreach (var page in pdf.GetPages())
                {
                    // Every page repeats both page headers and the column headers at the top and
                    // ends with the footer.
                    Assert.StartsWith("Example CompanySales by RegionCustomerAmount", page.Text);
                    Assert.EndsWith("Generated for the test", page.Text);
                    all += page.Text;
                }
                // Every row is printed once, in order, and the grand total ends the report.
                Assert.Equal(40, Enumerable.Range(1, 40).Count(i => all.Contains("Customer " + i.ToString("00"))));
                // Row 01 comes before row 40 in the pages' text taken in page order.
                Assert.True(all.IndexOf("Customer 01") < all.IndexOf("Customer 40"));
                // The grand total is on the last page.
                Assert.Contains("Grand Total820.00", pdf.GetPage(pdf.NumberOfPages).Text);
            }
        }
    }
}
