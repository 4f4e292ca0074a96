using System;
using System.Collections.Generic;
using System.Linq;
using Accounting.Tests.Support;
using Sage.Simply.Common;
using Simply.Domain.Reports.JourEntriesReports;
using Simply.Framework.Domain.Reports;
using Xunit;

namespace Accounting.Tests.Fin
{
    /// <summary>
    /// The journal entries report's other forms (by journal number, all journals) on the entries
    /// FinCompany posts (1: sales of 1000 into the bank on Jan 10, 2: rent of 300 paid on Jan 20).
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class JournalEntriesFormsTests
    {
        private static List<JourEntriesRptRecord> Lines(JourEntriesReportOptions options)
        {
            ReportBuilder builder = options.CreateReportBuilder();
            Assert.True(builder.BuildReport(new Report(options), null));
            return Enumerable.Range(0, builder.Viewer.RawData.Count()).Select(i => builder.Viewer.RawData.GetData(i))
                .OfType<JourEntriesRptRecord>().ToList();
        }

        [Fact]
        public void ByJournalNumberListsTheLinesOfTheEntriesInTheRange()
        {
            using (FinCompany company = FinCompany.Create())
            {
                company.Post(3, new DateTime(2026, 2, 5), FinCompany.Chequing, FinCompany.Sales, 75);
                company.Open();
                JourEntriesReportOptions options = new JourEntriesReportOptions(SIMPLY_BOOK_ID.ReportJourEntriesGeneral);
                options.InitAsDefaultTemplate();
                options.FiscalData.ByJourDate = false;
                options.FiscalData.StartNum = 2;
                options.FiscalData.FinishNum = 3;
                List<JourEntriesRptRecord> rows = Lines(options);
                Assert.Equal(new[] { 2, 2, 3, 3 }, rows.Select(r => r.JEId).ToArray());
                Assert.Equal(375, rows.Sum(r => r.Debits), 6);
                Assert.Equal(375, rows.Sum(r => r.Credits), 6);
            }
        }
    }
}
