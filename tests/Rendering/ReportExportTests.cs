using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Xunit;

namespace Accounting.Tests.Rendering
{
    public class ReportExportTests : IDisposable
    {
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

        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "render-" + Guid.NewGuid().ToString("N"));

        public ReportExportTests()
        {
            Directory.CreateDirectory(m_dir);
        }

        public void Dispose()
        {
            Directory.Delete(m_dir, true);
        }

        // A sales report grouped by region, with region and grand totals, built the way the
        // report builders join the viewer: columns, descriptor, groupings, summaries, headers.
        private static TabularReportViewer CreateViewer()
        {
            List<object> lines = new List<object>
            {
                new SaleLine("West", "Bolt", 20),
                new SaleLine("East", "Core", 50.25),
                new SaleLine("West", "Dyne", 79.75),
                new SaleLine("East", "Acme", 1100.5),
            };
            ListData data = new ListData(lines);

            TextColumn customer = new TextColumn(0, "Customer", "Customer", 100);
            DoubleColumn amount = new DoubleColumn(1, "Amount", "Amount", 80);
            amount.DataAlign = amount.HeaderAlign = HAlign.Right;
            TabularDescriptor descriptor = new TabularDescriptor(new List<TableColumn> { customer, amount });

            TabularReportGrouping region = new TabularReportGrouping("Region", "Region", 0);
            region.AddSummary(new ReportSummary("Total", new List<ColSummary> { new SumSummary(amount.ID, amount) }));
            descriptor.Groupings = new List<DataGrouping> { region };
            descriptor.AddReportSummary(new ReportSummary("Grand Total", new List<ColSummary> { new SumSummary(amount.ID, amount) }));

            TabularReportViewer viewer = new TabularReportViewer(data, descriptor);
            TextualStyle style = new TextualStyle(Color.Black, "Arial", 10, HAlign.Left);
            viewer.DefaultStyle = style;
            viewer.HeaderStyle = style;
            viewer.ColumnGap = 10;
            viewer.AddPageHeader("Example Company", style);
            viewer.AddPageHeader("Sales by Region", style);
            viewer.AddPageFooter("Generated for the test", style);
            viewer.PageSetupInfo = new ScreenPageSetupInfo(612, 792);
            viewer.SortColumn(customer.ID, SortState.Ascending);
            viewer.CreateStructure();
            return viewer;
        }

        private string Export(TabularReportViewer viewer, EXPORTTYPE type, string name)
        {
            string file = Path.Combine(m_dir, name);
            viewer.Export(type, file, null);
            return file;
        }

        [Fact]
        public void ReportExportsToCsvHtmlExcelAndPdf()
        {
            TabularReportViewer viewer = CreateViewer();

            string csv = File.ReadAllText(Export(viewer, EXPORTTYPE.CSV, "sales.csv"));
            Console.WriteLine(csv);

            string html = File.ReadAllText(Export(viewer, EXPORTTYPE.Html, "sales.html"));
            Console.WriteLine(html);

            string xls = Export(viewer, EXPORTTYPE.Excel, "sales.xls");
            using (FileStream stream = File.OpenRead(xls))
            using (var reader = ExcelDataReader.ExcelReaderFactory.CreateReader(stream))
            {
                while (reader.Read())
                {
                    var cells = new List<string>();
                    for (int i = 0; i < reader.FieldCount; i++)
                        cells.Add(Convert.ToString(reader.GetValue(i)));
                    Console.WriteLine(string.Join("|", cells));
                }
            }

            string pdf = Export(viewer, EXPORTTYPE.PDF, "sales.pdf");
            using (var document = UglyToad.PdfPig.PdfDocument.Open(pdf))
            {
                Console.WriteLine(document.NumberOfPages);
                foreach (var page in document.GetPages())
                    Console.WriteLine(page.Text);
            }
        }
    }
}
