/*
 * Loads report data lists from rows written straight into a freshly created company database.
 * WithCompany builds the tables from the schema files that SchemaDir finds, connects the shared
 * ConnectionManager and runs the test body with the server port. Afterwards it always disconnects
 * and clears the singleton. Run executes one parameterised ODBC statement on its own connection,
 * and Post uses it to write a balanced two-line journal entry. Each test seeds rows this way,
 * calls a data list's load method and checks the rows it returns.
 */
using System;
using System.Data.Odbc;
using System.IO;
using Accounting.Tests.Support;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Simply.ConnectionManagerService;
using Xunit;
using CreateDB = Sage.Simply.DataAccess.CreateDBUtil.CreateDBUtil;

namespace Accounting.Tests.Reports
{
    /// <summary>
    /// Report-data loads through 001 and 003 from rows posted into a company CreateDBUtil made:
    /// journal-entry balance-forward totals and payroll cheque counts.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class ReportDataLoadTests
    {
        /// <summary>
        /// Walks up from the test binaries' folder until one level holds the data-access project
        /// folder, then descends to its schema folder. If no ancestor has it, GetDirectoryName
        /// eventually returns null and Path.Combine throws ArgumentNullException, so the test fails
        /// before any database work.
        /// </summary>
        private static string SchemaDir
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "003_SageSimplyDataAccess")))
                {
                    dir = Path.GetDirectoryName(dir);
                }
                return Path.Combine(dir, "003_SageSimplyDataAccess", "src", "CreateDBUtil", "Schema");
            }
        }

        /// <summary>The account number the report asks for.</summary>
        private sealed class Acct : IAcctNum
        {
            /// <summary>
            /// A minimal account number: the id doubles as display and number text, the description
            /// is empty, every value counts as valid, and equality compares only AcctNumAsID.
            /// </summary>
            public Acct(int id) { AcctNumAsID = id; }
            public int AcctNumAsID { get; set; }
            public string GetDisplayString() { return AcctNumAsID.ToString(); }
            public string GetNumberString() { return AcctNumAsID.ToString(); }
            public string GetDescriptionString() { return string.Empty; }
            public object Clone() { return new Acct(AcctNumAsID); }
            public bool IsValid() { return true; }
            public bool Equals(IAcctNum other) { return other != null && other.AcctNumAsID == AcctNumAsID; }
            public bool EqualsNumAsID(IAcctNum other) { return Equals(other); }
        }

        /// <summary>
        /// Each call opens and closes its own connection with no transaction, so every row is
        /// written before the next call runs. ODBC parameters are positional: the values must come
        /// in the order of the statement's question marks, and the "?" name plays no part in
        /// matching.
        /// </summary>
        private static void Run(string port, string sql, params object[] values)
        {
            using (var connection = new OdbcConnection(CompanyFolder.OdbcConnectionString(port)))
            using (var command = new OdbcCommand(sql, connection))
            {
                foreach (object value in values)
                {
                    command.Parameters.AddWithValue("?", value);
                }
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Writes a journal header and two lines that cancel. Line one posts amount and amountFor
        /// to the given account, and line two posts their negatives to account 40100000, so the
        /// entry sums to zero. The source text is "J" followed by the entry id.
        /// </summary>
        private static void Post(string port, int entryId, DateTime date, int acctId, double amount, double amountFor)
        {
            Run(port, "INSERT INTO tJourEnt (lId, dtJourDate, nModule, sSource, sComment, lCompId) VALUES (?, ?, 1, ?, ?, 0)",
                entryId, date, "J" + entryId, "posted");
            Run(port, "INSERT INTO tJEntAct (lJEntId, nLineNum, lAcctId, dAmount, dAmountFor, lCompId) VALUES (?, 1, ?, ?, ?, 0)",
                entryId, acctId, amount, amountFor);
            Run(port, "INSERT INTO tJEntAct (lJEntId, nLineNum, lAcctId, dAmount, dAmountFor, lCompId) VALUES (?, 2, ?, ?, ?, 0)",
                entryId, 40100000, -amount, -amountFor);
        }

        /// <summary>Runs the body against a new company opened as the program opens it; the body gets the server's port.</summary>
        private static void WithCompany(Action<string> body)
        {
            using (CompanyFolder company = CompanyFolder.Create())
            {
                // Creates the tables in the new company file with the exclusive flag, and the test
                // stops here if creation fails.
                Assert.True(new CreateDB().CreateDBTables(Path.Combine(SchemaDir, "simply.xsd"), Path.Combine(SchemaDir, "data dictionary definition.xml"),
                    company.SajPath, (int)CreateDB.SBL_FLG_EXCLUSIVE, "", CompanyFolder.DbUser, CompanyFolder.DbPassword, "", IntPtr.Zero));
                string port = null;
                string host = null;
                // GetConnection fills in the port and host for the company file. Connect then uses
                // them to open the shared instance that the data lists read through.
                Assert.Equal(ConnectionManagerError.NoError, ConnectionManager.GetConnection(company.SajPath, ref port, ref host));
                Assert.True(ConnectionManager.Instance.Connect(host, CompanyFolder.Database, CompanyFolder.DbUser, CompanyFolder.DbPassword, port));
                try
                {
                    body(port);
                }
                finally
                {
                    // Disconnecting and clearing the singleton in finally leaves no connection
                    // behind even when the body fails. The collection attribute keeps these tests
                    // from running at the same time, because they share that singleton.
                    ConnectionManager.Instance.Disconnect();
                    ConnectionManager.ClearSingleton();
                }
            }
        }

        [Fact]
        public void BalanceForwardSumsTheAccountsPostedLinesInTheRange()
        {
            WithCompany(port =>
            {
                // Worked sum for account 10600000. Entries 1 and 2 fall in the range, and entry 2
                // sits on its last day, so the end date is inclusive. Entry 3, dated the day
                // after, is left out. Amt = 250.5 + 100 = 350.5 and AmtFor = 0 + 80 = 80.
                Post(port, 1, new DateTime(2026, 3, 2), 10600000, 250.5, 0);
                Post(port, 2, new DateTime(2026, 3, 31), 10600000, 100, 80);
                Post(port, 3, new DateTime(2026, 4, 1), 10600000, 7, 0);

                var list = new JourEntryBalForwardRptDataList();
                list.SumJourEntryAmountsByIdDate("tJourEnt", "tJEntAct", new Acct(10600000),
                    new DateTime(2026, 3, 1), new DateTime(2026, 3, 31));

                JourEntryBalForwardRptData row = Assert.Single(list);
                Assert.Equal(350.5, row.Amt, 6);
                Assert.Equal(80, row.AmtFor, 6);

                // An account with no lines still yields one row, with Amt 0. Because this second
                // load also leaves a single row, each call replaces the list's contents rather
                // than appending to them.
                list.SumJourEntryAmountsByIdDate("tJourEnt", "tJEntAct", new Acct(20000000),
                    new DateTime(2026, 3, 1), new DateTime(2026, 3, 31));
                row = Assert.Single(list);
                Assert.Equal(0, row.Amt);
            });
        }

        /// <summary>
        /// The pensionable/insurable earnings report counts each chosen employee's paycheques in
        /// the range; reversed cheques and their reversing entries do not count, an open end does
        /// not limit, and an employee not chosen is left out.
        /// </summary>
        [Fact]
        public void PierChequeCountsLeaveOutReversalsAndOtherEmployees()
        {
            WithCompany(port =>
            {
                // pay inserts one cheque header with the next id from chq. reversed and reversal
                // are 0 or 1 flags.
                int chq = 0;
                Action<int, DateTime, int, int> pay = (emp, date, reversed, reversal) =>
                    Run(port, "INSERT INTO tPrlHdr (lChqId, lEmpId, dtDate, bReversed, bReversal) VALUES (?, ?, ?, ?, ?)",
                        ++chq, emp, date, reversed, reversal);
                // Employee 1 has two ordinary cheques in the range, plus a reversed cheque, a
                // reversing entry and a cheque dated before the start, so only two count. Employee
                // 2 has one cheque, and employee 3 is never chosen.
                pay(1, new DateTime(2026, 1, 15), 0, 0);
                pay(1, new DateTime(2026, 1, 31), 0, 0);
                pay(1, new DateTime(2026, 2, 15), 1, 0);
                pay(1, new DateTime(2026, 2, 16), 0, 1);
                pay(1, new DateTime(2025, 12, 31), 0, 0);
                pay(2, new DateTime(2026, 1, 15), 0, 0);
                pay(3, new DateTime(2026, 1, 15), 0, 0);

                var counts = new PIERChqCountsRptDataList();
                // Employees 1 and 2 are chosen and the end date is null. Rows come back one per
                // chosen employee in employee order, with the count held as a long.
                counts.Load(new System.Collections.ArrayList { 1, 2 }, new DateTime(2026, 1, 1), null);

                Assert.Equal(2, counts.Count);
                Assert.Equal(1, counts[0].EmpId);
                Assert.Equal(2L, counts[0].PayChqCount);
                Assert.Equal(2, counts[1].EmpId);
                Assert.Equal(1L, counts[1].PayChqCount);
            });
        }
        /// <summary>
        /// The customer/product analysis report reads the chosen customers with their price list
        /// and salesperson, and the chosen items at the chosen locations; an item with no row
        /// there (a service) still gives one row.
        /// </summary>
        [Fact]
        public void CustomerProductAnalysisReadsTheChosenCustomersAndItemsAtTheChosenLocations()
        {
            WithCompany(port =>
            {
                // Customer 1 has price list 2, salesperson 7 and a user-defined field. Customer 2
                // has 0 for both ids. Customer 3 is left out of the chosen list.
                Run(port, "INSERT INTO tEmp (lId, sName) VALUES (7, ?)", "Rep Seven");
                Run(port, "INSERT INTO tPrcList (lId, sDesc, sDescF) VALUES (2, ?, ?)", "Preferred", "Privilégié");
                Run(port, "INSERT INTO tCustomr (lId, sName, lPrcListId, lSalManID, dCrLimit) VALUES (1, ?, 2, 7, 500)", "Beta Ltd");
                Run(port, "INSERT INTO tCustomr (lId, sName, lPrcListId, lSalManID) VALUES (2, ?, 0, 0)", "Alpha Inc");
                Run(port, "INSERT INTO tCustomr (lId, sName) VALUES (3, ?)", "Not chosen");
                Run(port, "INSERT INTO tCusUDF (lCusId, sUsrDfnd1) VALUES (1, ?)", "gold");

                var customers = new CustProdAnalysisCustomerRptDataList();
                customers.Load(new System.Collections.ArrayList { 1, 2 });
                Assert.Equal(2, customers.Count);
                // Alpha Inc (id 2) comes before Beta Ltd (id 1), so rows are not in id order.
                // Name1 carries the salesperson's name from tEmp, and a zero price-list id gives
                // an empty description rather than null.
                Assert.Equal(2, customers[0].Id);
                Assert.Equal(1, customers[1].Id);
                Assert.Equal("Preferred", customers[1].PricelistDesc);
                Assert.Equal("Rep Seven", customers[1].Name1);
                Assert.Equal("gold", customers[1].UsrDfnd1);
                Assert.Equal(string.Empty, customers[0].PricelistDesc);

                // Item 10 has stock rows at locations 1, 2 and 3, and item 11 is a service with
                // none.
                Run(port, "INSERT INTO tInvent (lId, sPartCode, sName, bService) VALUES (10, ?, ?, 0)", "A100", "Widget");
                Run(port, "INSERT INTO tInvent (lId, sPartCode, sName, bService) VALUES (11, ?, ?, 1)", "S200", "Install");
                Run(port, "INSERT INTO tInvByLn (lInventId, lInvLocId, dHInStock, dHCostStk) VALUES (10, 1, 4, 40)");
                Run(port, "INSERT INTO tInvByLn (lInventId, lInvLocId, dHInStock, dHCostStk) VALUES (10, 2, 6, 66)");
                Run(port, "INSERT INTO tInvByLn (lInventId, lInvLocId, dHInStock, dHCostStk) VALUES (10, 3, 9, 99)");

                var items = new CustProdAnalysisInventRptDataList();
                items.Load(new System.Collections.ArrayList { 10, 11 }, new System.Collections.ArrayList { 1, 2 });
                // Item 10 gives one row for each chosen location, so location 3 is dropped. The
                // service gives one row with location 0, making three in all. The second row's
                // dValAtClr of 66 is location 2's dHCostStk.
                Assert.Equal(3, items.Count);
                Assert.Equal(new[] { 1, 2 }, new[] { items[0].InvLocId, items[1].InvLocId });
                Assert.Equal(66, items[1].MyTransientDHO.dValAtClr);
                Assert.Equal("S200", items[2].PartCode);
                Assert.Equal(0, items[2].InvLocId);
            });
        }
    }
}
