/*
 * Checks that a tabular report viewer can choose its own page breaks and that report notes print
 * after the data. GroupPerPageViewer records the index of each group's summary row as rows are
 * generated. It then hands that list to the base page-break calculation in place of the list it is
 * given. The test groups four sale lines by region, exports the viewer to a temporary PDF and
 * reads the pages back with PdfPig, and Dispose deletes the file after each test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using UglyToad.PdfPig;
using Xunit;

namespace Accounting.Tests.Rendering
{
    public class ReportPageBreakTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance per test, so each test gets its own file name from a fresh
        /// GUID, and File.Delete does not throw if the export never created the file.
        /// </summary>
        private readonly string m_file = Path.Combine(Path.GetTempPath(), "breaks-" + Guid.NewGuid().ToString("N") + ".pdf");

        public void Dispose()
        {
            File.Delete(m_file);
        }

        // Ends a printed page after each group's total, the way the ledger and employee viewers
        // keep their own page-break rows.
        private class GroupPerPageViewer : TabularReportViewer
        {
            /// <summary>
            /// Holds indexes into GeneratedRowInfos of the summary rows that end a group. The list
            /// only grows.
            /// </summary>
            private readonly List<int> m_lastRows = new List<int>();

            public GroupPerPageViewer(RawData data, TabularDescriptor descriptor) : base(data, descriptor) { }

            protected override void AddSummaryRowInfo(int groupIdx, int startDataId, int count, int groupStartRowID, int subItems)
            {
                base.AddSummaryRowInfo(groupIdx, startDataId, count, groupStartRowID, subItems);
                // The base call has just appended the summary row, so Count - 1 is its index. Rows
                // added with a negative group index are not recorded, so they never end a page.
                if (groupIdx >= 0)
                    m_lastRows.Add(GeneratedRowInfos.Count - 1);
            }

            protected override void CalculateHorizontalPageBreaks(List<int> pageBreaksOn)
            {
                // pageBreaksOn is ignored, so the recorded summary rows are the only places a page
                // ends.
                base.CalculateHorizontalPageBreaks(m_lastRows);
            }
        }

        [Fact]
        public void ViewerEndsPagesWhereItAsksAndPrintsNotesLast()
        {
            ListData data = new ListData(new List<object>
            {
                new ReportExportTests.SaleLine("West", "Bolt", 20),
                new ReportExportTests.SaleLine("East", "Core", 50.25),
                new ReportExportTests.SaleLine("West", "Dyne", 79.75),
                new ReportExportTests.SaleLine("East", "Acme", 1100.5),
            });
            TextColumn customer = new TextColumn(0, "Customer", "Customer", 100);
            DoubleColumn amount = new DoubleColumn(1, "Amount", "Amount", 80);
            TabularDescriptor descriptor = new TabularDescriptor(new List<TableColumn> { customer, amount });
            TabularReportGrouping region = new TabularReportGrouping("Region", "Region");
            region.AddSummary(new ReportSummary("Total", new List<ColSummary> { new SumSummary(1, amount) }));
            descriptor.Groupings = new List<DataGrouping> { region };

            GroupPerPageViewer viewer = new GroupPerPageViewer(data, descriptor);
            TextualStyle style = new TextualStyle(Color.Black, "Arial", 10, HAlign.Left);
            viewer.DefaultStyle = style;
            viewer.HeaderStyle = style;
            viewer.AddReportNote("Amounts include freight", style);
            viewer.PageSetupInfo = new ScreenPageSetupInfo(612, 792);
            // Sorting by customer orders the lines within each region. The structure is built and
            // exported after the style, note, page setup and sort are already in place.
            viewer.SortColumn(0, SortState.Ascending);
            viewer.CreateStructure();
            viewer.Export(EXPORTTYPE.PDF, m_file, null);

            using (PdfDocument pdf = PdfDocument.Open(m_file))
            {
                // East with its total, West with its total, then the notes page.
                Assert.Equal(3, pdf.NumberOfPages);
                // Acme and Core are East's sales and Bolt is West's. Page one holding the first
                // two but not Bolt shows the break falls right after East's total (50.25 + 1100.5
                // = 1150.75), before any West line.
                string first = pdf.GetPage(1).Text;
                Assert.Contains("Acme", first);
                Assert.Contains("Core", first);
                Assert.DoesNotContain("Bolt", first);
                Assert.Contains("Bolt", pdf.GetPage(2).Text);
                Assert.Contains("Dyne", pdf.GetPage(2).Text);
                // The note is the last text of the last page, and Dyne, West's last line, is
                // absent there, so the note page carries no data rows.
                Assert.EndsWith("Amounts include freight", pdf.GetPage(3).Text);
                Assert.DoesNotContain("Dyne", pdf.GetPage(3).Text);
            }
        }
    }
}
