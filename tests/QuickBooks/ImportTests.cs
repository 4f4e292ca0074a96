/*
 * Reads a tab-separated IIF export written into a temporary folder for each test, through
 * QuickBooksAdapter and its entity adapters, and checks how the lists, the budget and the open
 * documents land in typed data sets. Most tests format the shared Header with a version and append
 * Company, open the file, ask for an entity adapter, load it and close the connection in a finally
 * block. Loads run through RetrieveRecords, or through RetrieveRecordsAsync with the adapter's
 * CachingProgress event signalling completion. Further tests substitute a reader that always
 * reports it is still caching, turn record caching off, check which reader a header version
 * selects, and check which files are refused. The constructor creates the folder and Dispose
 * deletes it with everything in it.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema;
using Xunit;

namespace Accounting.Tests.QuickBooks
{
    // The reader works on one export at a time, so the tests that read exports run one after another.
    [Collection(Accounting.Tests.Support.ConnectionManagerServiceCollection.Name)]
    public class ImportTests : IDisposable
    {
        /// <summary>
        /// A format string: {0} fills the version column of the header row, which
        /// VersionCheckPicksTheReader varies and every other test sets to "2007"; the "!HDR" row
        /// names the columns of the row under it.
        /// </summary>
        const string Header = "!HDR\tPROD\tVER\tREL\tIIFVER\tDATE\n" + "HDR\tAccounting export\t{0}\tR1\t1\t2007-02-01\n";

        /// <summary>
        /// Each "!" row names the columns of the list rows that follow it. A colon in a name makes
        /// that entry the child of the entry before the colon, and HIDDEN Y marks an entry
        /// inactive. Transactions are TRNS header rows with SPL split rows, each closed by ENDTRNS:
        /// two bills (only the first has PAID Y), one invoice with two split lines, and one general
        /// journal entry. The expected counts in the tests (8 accounts, 2 customer rows, 1 vendor)
        /// come straight from these rows.
        /// </summary>
        const string Company =
            "!ACCNT\tNAME\tACCNTTYPE\tDESC\tACCNUM\tOBAMOUNT\tHIDDEN\n" +
            "ACCNT\tChequing\tBANK\tMain account\t1060\t\"5,000.00\"\tN\n" +
            "ACCNT\tAccounts Receivable\tAR\t\t1200\t0\tN\n" +
            "ACCNT\tInventory\tOCASSET\t\t1300\t0\tN\n" +
            "ACCNT\tAccounts Payable\tAP\t\t2100\t0\tN\n" +
            "ACCNT\tSales\tINC\t\t4000\t0\tN\n" +
            "ACCNT\tSales:Services\tINC\t\t4010\t0\tN\n" +
            "ACCNT\tCost of Goods Sold\tCOGS\t\t5000\t0\tN\n" +
            "ACCNT\tOffice Supplies\tEXP\t\t5300\t0\tY\n" +
            "!CUST\tNAME\tBADDR1\tBADDR2\tPHONE1\tEMAIL\tCONT1\tLIMIT\tHIDDEN\n" +
            "CUST\tAcme Ltd\tAcme Ltd\t12 Elm St\t604-555-0100\tap@acme.example\tJo Park\t2500\tN\n" +
            "CUST\tAcme Ltd:Office Fit-out\t\t\t\t\t\t\tN\n" +
            "!TERMS\tNAME\tDUEDAYS\tDISCPER\tDISCDAYS\tTERMSTYPE\n" +
            "TERMS\tNet 30\t30\t2%\t10\t0\n" +
            "!VEND\tNAME\tADDR1\tADDR2\tPHONE1\tTAXID\tTERMS\tHIDDEN\n" +
            "VEND\tPaper Supply Co\tPaper Supply Co\t5 Mill Rd\t604-555-0199\t123456789\tNet 30\tN\n" +
            "!EMP\tNAME\tADDR2\tCITY\tSTATE\tZIP\tSIN\tHIREDATE\n" +
            "EMP\tDana Reid\t8 Oak Ave\tVictoria\tBC\tV8V 1A1\t123 456 789\t3/1/2005\n" +
            "!INVITEM\tNAME\tINVITEMTYPE\tDESC\tPURCHASEDESC\tACCNT\tASSETACCNT\tCOGSACCNT\tCOST\tQNTY\tREORDERPOINT\tHIDDEN\n" +
            "INVITEM\tToner\tINVENTORY\tToner cartridge\tToner\tSales\tInventory\tCost of Goods Sold\t30\t12\t4\tN\n" +
            "INVITEM\tInstall\tSERV\tInstallation\t\tSales:Services\t\t\t\t\t\tN\n" +
            "!BUD\tACCNT\tPERIOD\tAMOUNT\tSTARTDATE\n" +
            "BUD\tSales\tMONTH\t1000\t1/1/2007\n" +
            "BUD\tSales\tMONTH\t1200\t2/1/2007\n" +
            "!TRNS\tTRNSTYPE\tDATE\tACCNT\tNAME\tAMOUNT\tDOCNUM\tMEMO\tDUEDATE\tPAID\n" +
            "!SPL\tTRNSTYPE\tDATE\tACCNT\tNAME\tAMOUNT\tDOCNUM\tMEMO\tQNTY\tPRICE\tINVITEM\n" +
            "!ENDTRNS\n" +
            "TRNS\tBILL\t1/5/2007\tAccounts Payable\tPaper Supply Co\t-80.00\tB-16\t\t2/4/2007\tY\n" +
            "SPL\tBILL\t1/5/2007\tOffice Supplies\tPaper Supply Co\t80.00\tB-16\n" +
            "ENDTRNS\n" +
            "TRNS\tBILL\t1/15/2007\tAccounts Payable\tPaper Supply Co\t-300.00\tB-17\tPaper\t2/14/2007\tN\n" +
            "SPL\tBILL\t1/15/2007\tOffice Supplies\tPaper Supply Co\t300.00\tB-17\tPaper\n" +
            "ENDTRNS\n" +
            "TRNS\tINVOICE\t1/20/2007\tAccounts Receivable\tAcme Ltd:Office Fit-out\t450.00\t1001\t\t2/19/2007\tN\n" +
            "SPL\tINVOICE\t1/20/2007\tSales:Services\tAcme Ltd:Office Fit-out\t-400.00\t1001\tFit-out labour\t-4\t100\tInstall\n" +
            "SPL\tINVOICE\t1/20/2007\tSales\tAcme Ltd:Office Fit-out\t-50.00\t1001\tToner\t-1\t50\tToner\n" +
            "ENDTRNS\n" +
            "TRNS\tGENERAL JOURNAL\t1/31/2007\tChequing\t\t100.00\tJ-1\n" +
            "SPL\tGENERAL JOURNAL\t1/31/2007\tSales\t\t-100.00\tJ-1\n" +
            "ENDTRNS\n";

        /// <summary>
        /// A fresh name for each instance; xUnit creates one instance per test, so each test writes
        /// its own company.iif in its own folder.
        /// </summary>
        readonly string m_folder = Path.Combine(Path.GetTempPath(), "qbimport-" + Guid.NewGuid().ToString("N"));

        public ImportTests() { Directory.CreateDirectory(m_folder); }

        public void Dispose() { Directory.Delete(m_folder, true); }

        /// <summary>
        /// Writes the text under the given name in the test's folder, replacing any earlier file,
        /// and returns the full path that the adapters and connections open.
        /// </summary>
        string Write(string name, string text)
        {
            string path = Path.Combine(m_folder, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// The result is cast with as, so asking for the wrong data set type gives null and the
        /// caller fails on its first member access rather than here.
        /// </summary>
        static T Load<T>(QuickBooksAdapter qb, QuickBooksEntities entity) where T : class
        {
            return qb.GetEntityAdapter(entity).RetrieveRecords(true) as T;
        }

        [Fact]
        public void ListsBudgetAndOpenInvoicesComeThroughTheAdapters()
        {
            // With "2007" in the version column the header selects OfficeQ6Reader, as
            // VersionCheckPicksTheReader shows.
            var qb = new QuickBooksAdapter(Write("company.iif", string.Format(Header, "2007") + Company));
            try
            {
                var accounts = Load<ChartOfAccountDataSet>(qb, QuickBooksEntities.ChartOfAccount).ChartOfAccountTable.Cast<ChartOfAccountDataSet.ChartOfAccountRow>().ToList();
                // All eight ACCNT rows load, including the hidden one.
                Assert.Equal(8, accounts.Count);
                var chequing = accounts.Single(a => a.FullName == "Chequing");
                // The export's BANK type maps to "Bank", and the quoted "5,000.00" opening amount,
                // thousands separator included, parses to 5000.
                Assert.Equal("Bank", chequing.AccountType);
                Assert.Equal(5000m, chequing.Balance);
                Assert.Equal("Main account", chequing.Note);
                int sales = accounts.Single(a => a.FullName == "Sales").Key;
                // Parent holds the key of the account named before the colon.
                Assert.Equal(sales, accounts.Single(a => a.FullName == "Sales:Services").Parent);
                // HIDDEN Y comes through as the text "T" rather than as a bool.
                Assert.Equal("T", accounts.Single(a => a.FullName == "Office Supplies").Inactive);
                // The AP type maps to "AcctPay"; this key is used at the end to read that
                // account's running total.
                int payables = accounts.Single(a => a.AccountType == "AcctPay").Key;

                var customers = Load<CustomerJobDataSet>(qb, QuickBooksEntities.CustomerJob).CustomerJob;
                // The job row counts as a second customer row; it has a Name of only the part
                // after the colon, nest level 1 and its parent's key.
                Assert.Equal(2, customers.Rows.Count);
                Assert.Equal("12 Elm St", customers[0].BillAddress2);
                Assert.Equal(2500m, customers[0].CreditLimit);
                Assert.Equal("Office Fit-out", customers[1].Name);
                Assert.Equal(1, customers[1].NestLevel);
                Assert.Equal(customers[0].Key, customers[1].Parent);

                var vendor = Load<VendorDataSet>(qb, QuickBooksEntities.Vendor)._Vendor.Cast<VendorDataSet.VendorRow>().Single();
                Assert.Equal("Paper Supply Co", vendor.Name);
                Assert.Equal("5 Mill Rd", vendor.Address2);
                Assert.Equal("123456789", vendor.BusinessNumber);
                var terms = Load<PaymentTermsDataSet>(qb, QuickBooksEntities.PaymentTerms).PaymentTerms[0];
                // The vendor's TERMS column holds the terms name, which is resolved to the key of
                // the matching terms row.
                Assert.Equal(terms.Key, vendor.Terms);
                // The day counts load as shorts, the discount percent stays text with its percent
                // sign, and TERMSTYPE 0 gives DateDriven "F".
                Assert.Equal(new object[] { (short)30, (short)10, "2%", "F" }, new object[] { terms.DueDays, terms.DiscountDays, terms.DiscountPercent, terms.DateDriven });

                var employee = Load<EmployeeDataSet>(qb, QuickBooksEntities.Employee).Employee[0];
                Assert.Equal("8 Oak Ave", employee.Address2);
                Assert.Equal("V8V 1A1", employee.PostalCode);
                Assert.Equal("123 456 789", employee.SocialSecurityNumber);
                Assert.Equal(new DateTime(2005, 3, 1), employee.Hired);
                // The EMP columns include none for EI, and DeductEI loads as false.
                Assert.False(employee.DeductEI);

                var items = Load<InventoryItemDataSet>(qb, QuickBooksEntities.InventoryItem).InventoryItem;
                // INVENTORY maps to "InvtPart" with its asset account resolved by name; the SERV
                // item maps to "Service" and, with an empty ASSETACCNT, its AccountAsset is 0.
                Assert.Equal("InvtPart", items[0].ItemType);
                Assert.Equal(accounts.Single(a => a.FullName == "Inventory").Key, items[0].AccountAsset);
                Assert.Equal(30m, items[0].EnteredCost);
                Assert.Equal(12m, items[0].OnHandCount);
                Assert.Equal("Service", items[1].ItemType);
                Assert.Equal(0, items[1].AccountAsset);

                // The two BUD rows for the same account merge into one budget row: the year comes
                // from STARTDATE, the two monthly amounts fill Period1 and Period2, and Period3
                // stays 0.
                var budget = Load<BudgetDataSet>(qb, QuickBooksEntities.Budget).Budget.Cast<BudgetDataSet.BudgetRow>().Single();
                Assert.Equal(sales, budget.Account);
                Assert.Equal(2007, budget.Year);
                Assert.Equal(new[] { 1000d, 1200d, 0d }, new[] { budget.Period1, budget.Period2, budget.Period3 });

                // bills: one paid, one still open; the invoice and the journal entry stay out
                var ap = Load<UnpaidAPInvoicesDataSet>(qb, QuickBooksEntities.UnpaidAPInvoices);
                // Both bills load, the paid one included, and 4 lines means one TRNS row and one
                // SPL row for each bill.
                Assert.Equal(new[] { "B-16", "B-17" }, ap.TranDocs.Cast<UnpaidAPInvoicesDataSet.TranDocsRow>().Select(d => d.DocumentNumber).ToArray());
                Assert.Equal(4, ap.TranLines.Rows.Count);
                var open = ap.TranLines.Cast<UnpaidAPInvoicesDataSet.TranLinesRow>().Single(l => l.DocumentNumber == "B-17" && l.Line == 0);
                Assert.Equal("F", open.Paid);
                Assert.Equal(-300m, open.BalanceDue);
                Assert.Equal("AcctPay", open.AccountType);
                Assert.Equal(vendor.Key, (int)open.Entity);
                Assert.Equal(new DateTime(2007, 2, 14), open.Due);
                // On the bill with PAID Y the balance due drops to 0.
                var paid = ap.TranLines.Cast<UnpaidAPInvoicesDataSet.TranLinesRow>().Single(l => l.DocumentNumber == "B-16" && l.Line == 0);
                Assert.Equal("T", paid.Paid);
                Assert.Equal(0m, paid.BalanceDue);

                var ar = Load<UnpaidARInvoicesDataSet>(qb, QuickBooksEntities.UnpaidARInvoices);
                // Only the invoice reaches the receivables set; the bills and the journal entry
                // are filtered out.
                var invoice = ar.TranDocs.Cast<UnpaidARInvoicesDataSet.TranDocsRow>().Single();
                Assert.Equal("1001", invoice.DocumentNumber);
                Assert.Equal(new DateTime(2007, 1, 20), invoice.Date);
                var lines = ar.TranLines.Cast<UnpaidARInvoicesDataSet.TranLinesRow>().OrderBy(l => l.Line).ToList();
                // Ordered by Line, the header row comes first and the splits follow, each keeping
                // its signed amount from the export.
                Assert.Equal(new[] { 450m, -400m, -50m }, lines.Select(l => l.Amount).ToArray());
                Assert.Equal(450m, lines[0].BalanceDue);
                // Entity points at the job row, not at its parent customer.
                Assert.Equal(customers[1].Key, (int)lines[0].Entity);
                Assert.Equal("Service", lines[1].ItemType);
                Assert.Equal(-4m, lines[1].ItemCount);
                // The header line's NextTransaction links to the key of the first split line.
                Assert.Equal(lines[1].Key, lines[0].NextTransaction);

                // the transaction lines total their amounts per account as they load
                Assert.Equal(-380d, QuickBooksEntityAdapter.AccountAmountHash[payables]);
                // The journal entry carries the export's latest transaction date.
                Assert.Equal(new DateTime(2007, 1, 31), QuickBooksEntityAdapter.LatestTransactionDate);
            }
            finally
            {
                // Runs even when an assertion fails, so the connection is closed before Dispose
                // deletes the folder.
                qb.CloseConnection();
            }
        }

        /// <summary>
        /// Subscribes before starting the load so the Complete event cannot be missed; the handler
        /// keeps the completion arguments for the calling thread.
        /// </summary>
        static DataCachingProgressEventArgs LoadAsync(QuickBooksEntityAdapter adapter)
        {
            var done = new ManualResetEvent(false);
            DataCachingProgressEventArgs complete = null;
            adapter.CachingProgress += (sender, e) =>
            {
                if (e.Status == CachingStatus.Complete) { complete = e; done.Set(); }
            };
            adapter.RetrieveRecordsAsync(true);
            // If completion is not signalled within ten seconds, the assertion fails the test
            // instead of blocking it.
            Assert.True(done.WaitOne(10000));
            return complete;
        }

        [Fact]
        public void AsyncLoadReportsCompleteWithTheFilledDataSet()
        {
            var qb = new QuickBooksAdapter(Write("company.iif", string.Format(Header, "2007") + Company));
            try
            {
                var accounts = qb.GetEntityAdapter(QuickBooksEntities.ChartOfAccount);
                var complete = LoadAsync(accounts);
                // The completion event reports 100 percent, a status text naming the entity, and
                // the adapter's own filled data set.
                Assert.Equal(100, complete.PercentComplete);
                Assert.Equal("Loading ChartOfAccount complete", complete.StatusText);
                Assert.Equal(8, ((ChartOfAccountDataSet)complete.DataSet).ChartOfAccountTable.Rows.Count);
                Assert.Same(complete.DataSet, accounts.DataSet);

                // transactions load into the shared set, then the adapter's filtered copy is reported
                complete = LoadAsync(qb.GetEntityAdapter(QuickBooksEntities.UnpaidARInvoices));
                var invoices = (UnpaidARInvoicesDataSet)complete.DataSet;
                Assert.Equal("1001", invoices.TranDocs[0].DocumentNumber);
                // Three lines: the invoice header row and its two splits.
                Assert.Equal(3, invoices.TranLines.Rows.Count);
            }
            finally
            {
                qb.CloseConnection();
            }
        }

        [Fact]
        public void AsyncLoadAgainReportsTheCachedRowsWithoutLoadingThemTwice()
        {
            var qb = new QuickBooksAdapter(Write("company.iif", string.Format(Header, "2007") + Company));
            try
            {
                var accounts = qb.GetEntityAdapter(QuickBooksEntities.ChartOfAccount);
                LoadAsync(accounts);
                // the load is done once the adapter marks its rows cached, just after its complete event
                Assert.True(SpinWait.SpinUntil(() => accounts.IsCaching, 10000));
                // A second load of cached rows still raises Complete, hands back the same data
                // set, and leaves no load in progress.
                var complete = LoadAsync(accounts);
                Assert.False(accounts.IsRecordLoadInProgress);
                Assert.Same(complete.DataSet, accounts.DataSet);
                // The count stays at eight, so the rows were not appended a second time.
                Assert.Equal(8, ((ChartOfAccountDataSet)complete.DataSet).ChartOfAccountTable.Rows.Count);
            }
            finally
            {
                qb.CloseConnection();
            }
        }

        // the export's reader, reporting that it is still loading tables in the background
        class StillCachingConnection : QuickBooksConnection
        {
            public StillCachingConnection(string file) : base(file) { }

            /// <summary>
            /// Wraps the base class's reader, so every call passes through to it except
            /// IsStillCaching.
            /// </summary>
            protected override IReader GetReader(string filename) { return new StillCachingReader(base.GetReader(filename)); }

            class StillCachingReader : IReader
            {
                readonly IReader m_reader;
                public StillCachingReader(IReader reader) { m_reader = reader; }
                /// <summary>
                /// Always true, so every read sees the reader as still loading tables.
                /// </summary>
                public bool IsStillCaching { get { return true; } }
                public bool IsDataAvaliable(RepresentativeQBTables table) { return m_reader.IsDataAvaliable(table); }
                public int GetRecordCount(RepresentativeQBTables table) { return m_reader.GetRecordCount(table); }
                public bool FindRecordByPosition(RepresentativeQBTables table, int position, ref string record) { return m_reader.FindRecordByPosition(table, position, ref record); }
                public string GetColumnValue(string record, string column) { return m_reader.GetColumnValue(record, column); }
                public void Dispose() { m_reader.Dispose(); }
            }
        }

        [Fact]
        public void ReadingAgainWhileTheReaderIsStillCachingGivesEachRowOnce()
        {
            var connection = new StillCachingConnection(Write("company.iif", string.Format(Header, "2007") + Company));
            try
            {
                var accounts = new ChartOfAccountAdapter { QuickBooksConnection = connection };
                // The first read fills the adapter.
                accounts.RetrieveRecords(true);
                // Reading again while the reader still reports caching must not add the rows a
                // second time.
                var again = (ChartOfAccountDataSet)accounts.RetrieveRecords(true);
                Assert.Equal(8, again.ChartOfAccountTable.Rows.Count);
            }
            finally
            {
                // With no QuickBooksAdapter to close, the test disposes the connection's reader
                // directly.
                connection.Reader.Dispose();
            }
        }

        [Fact]
        public void RecordsLoadWhenTheyAreNotToBeCached()
        {
            var qb = new QuickBooksAdapter(Write("company.iif", string.Format(Header, "2007") + Company));
            try
            {
                var accounts = qb.GetEntityAdapter(QuickBooksEntities.ChartOfAccount);
                // With caching off, RetrieveRecords still returns every account.
                accounts.MustCacheRecords = false;
                Assert.Equal(8, ((ChartOfAccountDataSet)accounts.RetrieveRecords(true)).ChartOfAccountTable.Rows.Count);
            }
            finally
            {
                qb.CloseConnection();
            }
        }

        /// <summary>
        /// Each case gives the header's version column, the version the connection reports for it,
        /// and the reader type it selects.
        /// </summary>
        [Theory]
        [InlineData("2003R2", "2003", typeof(OfficeQReader))]
        [InlineData("Version 17.0D", "2007", typeof(OfficeQ6Reader))]
        public void VersionCheckPicksTheReader(string fileVersion, string version, Type reader)
        {
            var connection = new QuickBooksConnection(Write("company.iif", string.Format(Header, fileVersion) + Company));
            Assert.Equal(version, connection.CurrentDatabaseVersion);
            Assert.IsType(reader, connection.Reader);
            // Closing the connection leaves IsOpen false.
            connection.Close();
            Assert.False(connection.IsOpen);
        }

        /// <summary>
        /// The first file has an ACCNT row with no "!ACCNT" column row before it, and it is refused
        /// as corrupt; the second is well formed, but its version has no reader.
        /// </summary>
        [Theory]
        [InlineData("!HDR\tPROD\tVER\nHDR\tAccounting export\t2007\nACCNT\tChequing\tBANK\n", "data file (or) is corrupt")]
        [InlineData("!HDR\tPROD\tVER\nHDR\tAccounting export\t2010\n", "No supported readers available for reading")]
        public void UnrecognisedOrUnsupportedFileIsRefused(string text, string refusal)
        {
            string path = Write("other.iif", text);
            // The exception may come from the constructor or from the entity lookup; the test only
            // needs it thrown by the time an entity adapter is requested.
            var e = Assert.Throws<QuickBookFileFormatException>(() => new QuickBooksAdapter(path).GetEntityAdapter(QuickBooksEntities.ChartOfAccount));
            Assert.Contains(refusal, e.Message);
        }

        [Fact]
        public void MissingFileIsNotFound()
        {
            // The constructor itself throws for a path that was never written.
            Assert.Throws<FileNotFoundException>(() => new QuickBooksConnection(Path.Combine(m_folder, "none.iif")));
        }
    }
}
