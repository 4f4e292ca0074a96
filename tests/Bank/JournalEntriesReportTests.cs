using System;
using System.Collections.Generic;
using System.Linq;
using Accounting.Tests.Support;
using Sage.Simply.Common;
using Simply.Domain.Reports.JourEntriesReports;
using Xunit;

namespace Accounting.Tests.Bank
{
    /// <summary>
    /// The general journal entries report through its options model and builder: the lines of the
    /// general entries posted in the period, not those of other journals or other periods.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class JournalEntriesReportTests
    {
        [Fact]
        public void GeneralJournalReportListsTheLinesOfTheGeneralEntriesOfThePeriod()
        {
            BankCompany.With(books =>
            {
                books.Post(1, new DateTime(2026, 1, 10), 0, 0, BankCompany.Chequing, 500, BankCompany.Revenue, "G-1");
                books.Post(2, new DateTime(2026, 1, 20), 0, 0, BankCompany.Revenue, 120.25, BankCompany.Chequing, "G-2");
                books.Post(3, new DateTime(2026, 2, 5), 0, 0, BankCompany.Chequing, 75, BankCompany.Revenue, "G-3");
                books.Post(4, new DateTime(2026, 1, 15), 2, 1, BankCompany.Chequing, 60, BankCompany.Revenue, "S-1");

                JourEntriesReportOptions options = new JourEntriesReportOptions(SIMPLY_BOOK_ID.ReportJourEntriesGeneral);
                options.InitAsDefaultTemplate();
                options.FiscalData.ByJourDate = true;
                options.FiscalData.StartDate = new DateTime(2026, 1, 1);
                options.FiscalData.EndDate = new DateTime(2026, 1, 31);

                List<JourEntriesRptRecord> rows = BankingReportTests.Build<JourEntriesRptRecord>(options);
                Assert.Equal(new[] { 1, 1, 2, 2 }, rows.Select(r => r.JEId).ToArray());
                Assert.Equal(620.25, rows.Sum(r => r.Debits), 6);
                Assert.Equal(620.25, rows.Sum(r => r.Credits), 6);
                Assert.Equal(500 - 120.25, rows.Where(r => r.AcctId == BankCompany.Chequing).Sum(r => r.Debits - r.Credits), 6);
            });
        }
    }
}
