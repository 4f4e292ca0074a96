/*
 * Tests the journal entries report by journal number and for unpaid cash-basis entries, and the
 * reconciliation lookup of a general entry's record id. Each test changes a FinCompany's tables
 * before Open, sets the report options, and reads the built records back through Lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Accounting.Tests.Support;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Simply.Domain.Reports.JourEntriesReports;
using Simply.Domain.Reports.BankingReports.AcctRecTransReport;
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
        /// <summary>
        /// OfType keeps only JourEntriesRptRecord rows and silently skips headings or totals,
        /// unlike the direct casts used elsewhere.
        /// </summary>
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
                // Entry 3 of 75 is dated outside the first month. The number range below takes it
                // in all the same, since dates are not used in this form.
                company.Post(3, new DateTime(2026, 2, 5), FinCompany.Chequing, FinCompany.Sales, 75);
                company.Open();
                JourEntriesReportOptions options = new JourEntriesReportOptions(SIMPLY_BOOK_ID.ReportJourEntriesGeneral);
                options.InitAsDefaultTemplate();
                // Setting ByJourDate to false makes StartNum and FinishNum select the entries.
                // Entries 2 and 3 give 300 + 75 = 375 on each side.
                options.FiscalData.ByJourDate = false;
                options.FiscalData.StartNum = 2;
                options.FiscalData.FinishNum = 3;
                List<JourEntriesRptRecord> rows = Lines(options);
                Assert.Equal(new[] { 2, 2, 3, 3 }, rows.Select(r => r.JEId).ToArray());
                Assert.Equal(375, rows.Sum(r => r.Debits), 6);
                Assert.Equal(375, rows.Sum(r => r.Credits), 6);
            }
        }

        [Fact]
        public void UnpaidEntriesListTheLinesOfTheCashBasisEntries()
        {
            using (FinCompany company = FinCompany.Create())
            {
                // The unpaid sale entry goes straight into the cash-basis table, with fPaid 0, as
                // a sales invoice.
                company.Sql("INSERT INTO tJEntCsh (lId, lCompId, dtJourDate, nModule, nType, sSource, sComment, fPaid) VALUES (7, 0, ?, ?, ?, 'INV-7', 'Unpaid sale', 0)",
                    new DateTime(2026, 1, 15), (short)JourRefs.MODSALES, (short)JOURNALTYPES.INVOICE);
                // Both lines store a positive 120 in dAmount, one against receivables and one
                // against sales.
                company.Sql("INSERT INTO tJEntCA (lJEntId, nLineNum, lCompId, lPerPaid, dAmount, dAmountFor, lAcctId) VALUES (7, 1, 0, 0, 120, 0, ?), (7, 2, 0, 0, 120, 0, ?)", FinCompany.Receivable, FinCompany.Sales);
                company.Open();
                // The options come from the constructor taking true, with the book id set to the
                // unpaid sales entries before the default template is applied.
                JourEntriesReportOptions options = new JourEntriesReportOptions(true) { RptBookId = SIMPLY_BOOK_ID.UnpaidEntriesSales };
                options.InitAsDefaultTemplate();
                options.FiscalData.ByJourDate = true;
                options.FiscalData.StartDate = new DateTime(2026, 1, 1);
                options.FiscalData.EndDate = new DateTime(2026, 1, 31);
                List<JourEntriesRptRecord> rows = Lines(options);
                Assert.Equal(new[] { 7, 7 }, rows.Select(r => r.JEId).ToArray());
                Assert.Equal(new[] { FinCompany.Receivable, FinCompany.Sales }, rows.Select(r => r.AcctId).ToArray());
                // Although both stored amounts are positive, the report places the receivable's
                // 120 as a debit and sales' 120 as a credit, in line order.
                Assert.Equal(new[] { 120.0, 0.0 }, rows.Select(r => r.Debits).ToArray());
                Assert.Equal(new[] { 0.0, 120.0 }, rows.Select(r => r.Credits).ToArray());
            }
        }

        [Fact]
        public void ReconciliationTransactionFindsTheRecordOfAGeneralEntryByItsNumber()
        {
            using (FinCompany company = FinCompany.Create())
            {
                // Only entry 2 gets record id 44, so a lookup that found any other entry would not
                // return 44.
                company.Sql("UPDATE tJourEnt SET lRecId = 44 WHERE lId = 2");
                company.Open();
                int recId = 0;
                // The lookup takes the module, fiscal year, entry number and an empty string, and
                // writes the record id it finds into recId. recId starts at 0, so 0 would show
                // that nothing was written.
                AcctRecTransReportBuilder.GetRecordId(MODULES.GEN, CONST.REPORT_THIS_FISCYR, 2, string.Empty, ref recId);
                Assert.Equal(44, recId);
            }
        }
    }
}
