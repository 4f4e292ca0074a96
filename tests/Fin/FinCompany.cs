using System;
using System.Data.Odbc;
using System.IO;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess.CreateDBUtil;
using Accounting.Tests.Support;
using Sage.Simply.DataAccess;
using Simply.Domain;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;

namespace Accounting.Tests.Fin
{
    /// <summary>
    /// A company made the program's way (the tables and starting rows through CreateDBUtil, a user
    /// saved through the User entity) holding a small chart of accounts and posted
    /// entries, then opened as the program opens a company file (DataFile) with its user.
    /// </summary>
    internal sealed class FinCompany : IDisposable
    {
        public const int Chequing = 10600000;
        public const int Receivable = 12000000;
        public const int Payable = 22000000;
        public const int Sales = 41000000;
        public const int Rent = 51000000;

        private readonly CompanyFolder m_folder;
        private bool m_open;

        private FinCompany(CompanyFolder folder)
        {
            m_folder = folder;
        }

        public string FilePath { get { return m_folder.SaiPath; } }

        /// <summary>
        /// The account ranges of the five groups; the chart: a heading, postable accounts and a total per group; two entries posted in
        /// January 2026 (sales of 1000 into the bank, rent of 300 paid from it).
        /// </summary>
        public static FinCompany Create()
        {
            var company = new FinCompany(CompanyFolder.Create("FIN"));
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "003_SageSimplyDataAccess")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            string schema = Path.Combine(dir, "003_SageSimplyDataAccess", "src", "CreateDBUtil", "Schema");
            if (!new CreateDBUtil().CreateDBTables(Path.Combine(schema, "simply.xsd"), Path.Combine(schema, "data dictionary definition.xml"),
                company.m_folder.SajPath, 0, string.Empty, CompanyFolder.DbUser, CompanyFolder.DbPassword, string.Empty, IntPtr.Zero))
            {
                company.Dispose();
                throw new InvalidOperationException("CreateDBTables failed");
            }
            company.AddUser("acct", "Secret-1");
            company.Sql("INSERT INTO tActRang (lId, nAcctClass, lStartAcct, lEndAcct) VALUES " +
                "(1, 1, 10000000, 19990000), (2, 2, 20000000, 29990000), (3, 3, 30000000, 39990000), (4, 4, 40000000, 49990000), (5, 5, 50000000, 59990000)");
            company.Sql(
                "INSERT INTO tAccount (lId, lIntrnalId, sName, cFunc, nAcctClass) VALUES " +
                "(10000000, 1, 'CURRENT ASSETS', 'H', 0), (10600000, 2, 'Chequing', 'R', 2), (12000000, 3, 'Receivable', 'R', 4), (19990000, 4, 'TOTAL CURRENT ASSETS', 'T', 0), " +
                "(20000000, 5, 'CURRENT LIABILITIES', 'H', 0), (22000000, 6, 'Payable', 'R', 4), (29990000, 7, 'TOTAL CURRENT LIABILITIES', 'T', 0), " +
                "(30000000, 8, 'EARNINGS', 'H', 0), (35600000, 9, 'Current Earnings', 'X', 8), (39990000, 10, 'TOTAL EARNINGS', 'T', 0), " +
                "(40000000, 11, 'REVENUE', 'H', 0), (41000000, 12, 'Sales', 'R', 0), (49990000, 13, 'TOTAL REVENUE', 'T', 0), " +
                "(50000000, 14, 'EXPENSES', 'H', 0), (51000000, 15, 'Rent', 'R', 0), (59990000, 16, 'TOTAL EXPENSES', 'T', 0)");
            company.Post(1, new DateTime(2026, 1, 10), Chequing, Sales, 1000);
            company.Post(2, new DateTime(2026, 1, 20), Rent, Chequing, 300);
            return company;
        }

        /// <summary>
        /// An entry of one debit and one credit line. A line's amount is stored as the change to the account's normal
        /// balance (AccountRanges.AccumulateCreditDebit): a debit is positive on an asset or expense account, a credit
        /// positive on a liability, equity or revenue account.
        /// </summary>
        public void Post(int entryId, DateTime date, int debitAcct, int creditAcct, double amount)
        {
            Func<int, bool> creditNormal = acct => acct >= 20000000 && acct < 50000000;
            Sql("INSERT INTO tJourEnt (lId, lCompId, dtJourDate, nModule, nType, sSource, sComment) VALUES (?, 0, ?, 0, 0, ?, ?)",
                entryId, date, "J" + entryId, "entry " + entryId);
            Sql("INSERT INTO tJEntAct (lJEntId, nLineNum, lCompId, lAcctId, dAmount, dAmountFor) VALUES (?, 1, 0, ?, ?, 0), (?, 2, 0, ?, ?, 0)",
                entryId, debitAcct, creditNormal(debitAcct) ? -amount : amount, entryId, creditAcct, creditNormal(creditAcct) ? amount : -amount);
        }

        /// <summary>Saves a user with its password encrypted as the program stores it.</summary>
        private void AddUser(string name, string password)
        {
            string port = string.Empty, host = string.Empty;
            if (ConnectionManager.GetConnection(FilePath, ref port, ref host) != Simply.ConnectionManagerService.ConnectionManagerError.NoError)
            {
                throw new InvalidOperationException("no database server for " + FilePath);
            }
            try
            {
                ConnectionManager.Instance.Connect(host, CompanyFolder.Database, CompanyFolder.DbUser, CompanyFolder.DbPassword, port);
                SimplySystem.Instance.SetDALSingletons();
                string encrypted = string.Empty;
                PasswordUtil.Encrypt(ref password, ref encrypted);
                User user = new User();
                user.ID = user.LockNextPID();
                user.Username = name;
                user.Password = encrypted;
                // view, change and report rights on every ledger and journal
                user.GLAccess = user.GJAccess = user.PUJAccess = user.SJAccess = user.PYJAccess = user.RJAccess = user.PRJAccess = user.IJAccess = (short)AccessRights.AACCESS;
                user.Save();
                // what the host's new-company step writes: fiscal year 2026,
                // the linked accounts (account line: receivables, payables, bank of payments and receipts; department line)
                Company.Instance.ConversionDate = Company.Instance.FiscalStart = new DateTime(2026, 1, 1);
                Company.Instance.FiscalEnd = new DateTime(2026, 12, 31);
                Company.Instance.Save();
                CompShared.Instance.SessionDate = new DateTime(2026, 1, 31);
                CompShared.Instance.Save();
                LinkedAccountsLine accountLine = new LinkedAccountsLine(1, 1);
                accountLine.AcNaccRec = Receivable;
                accountLine.AcNaccPay = Payable;
                accountLine.AcNcashV = accountLine.AcNcashC = Chequing;
                accountLine.Save();
                new LinkedAccountsLine(1, 2).Save();
            }
            finally
            {
                // the company singletons loaded here are read again when the company is opened
                SimplySystem.Instance.ClearAllSingletonsForUnitTest();
                ConnectionManager.Instance.Disconnect();
                ConnectionManager.SignalToCloseConnection(FilePath, port, ref host);
            }
        }

        /// <summary>Runs SQL on the company database while it is not open in the program.</summary>
        public void Sql(string sql, params object[] values)
        {
            string port = string.Empty, host = string.Empty;
            if (ConnectionManager.GetConnection(FilePath, ref port, ref host) != Simply.ConnectionManagerService.ConnectionManagerError.NoError)
            {
                throw new InvalidOperationException("no database server for " + FilePath);
            }
            try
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
            finally
            {
                ConnectionManager.SignalToCloseConnection(FilePath, port, ref host);
            }
        }

        /// <summary>Opens the company with its user and loads the company singletons, as the program's start-up does.</summary>
        public void Open()
        {
            string port = string.Empty, host = string.Empty;
            if (ConnectionManager.GetConnection(FilePath, ref port, ref host) != Simply.ConnectionManagerService.ConnectionManagerError.NoError)
            {
                throw new InvalidOperationException("no database server for " + FilePath);
            }
            SimplySystem.Instance.MySqlPort = port;
            SimplySystem.Instance.MySqlServer = host;
            m_open = true;
            if (!new DataFile(FilePath, false).OpenAndCheckData("acct", "Secret-1"))
            {
                throw new InvalidOperationException("the company did not open");
            }
            SimplySystem.Instance.SetDALSingletons();
            ListRecMgr.SetLoadFromDatabaseFlag(true);
            CompanySetting.SetLoadFromDatabaseFlag(true);
            CompanySettingCollection.SetLoadFromDatabaseFlag(true);
            CompShared.Instance.SessionDate = new DateTime(2026, 1, 31);
            // what posting records on the company: entries posted to this year
            CompShared.Instance.PstedToTY = true;
            CompShared.Instance.Save();
        }

        /// <summary>
        /// Foreign-currency invoices settled in January at another rate than the invoice's: a vendor's invoice of
        /// 1000 at 1.25 paid by cheque CHQ-7 at 1.30 (journal entry 3), a customer's invoice of 500 at 1.25 received
        /// (RCP-9) at 1.30 (journal entry 4). Detail amounts are foreign, a payment or receipt lowering the balance.
        /// </summary>
        public void ForeignPayments()
        {
            Sql("INSERT INTO tVendor (lId, sName, lCurrncyId, lDfltDptId) VALUES (1, 'Boston Supply', 2, 0)");
            Sql("INSERT INTO tCustomr (lId, sName, lCurrncyId, lDfltDptId) VALUES (1, 'Denver Retail', 2, 0)");
            foreach (string side in new[] { "Ven", "Cus" })
            {
                bool vendor = side == "Ven";
                double amount = vendor ? 1000 : 500;
                int entry = vendor ? 3 : 4;
                Sql("INSERT INTO t" + side + "Tr (lId, l" + side + "Id, dtDate, sSource, nTranType, bIsForCurr, lCurrncyId, dExchRate) VALUES (1, 1, ?, ?, 0, 1, 2, 1.25)",
                    new DateTime(2026, 1, 5), vendor ? "INV-1" : "SI-1");
                Sql("INSERT INTO t" + side + "TrDt (lId, l" + side + "TrId, dtDate, dAmount, dAmtHm, sSource, nTranType, dExchRate, lChqId, bReversed) VALUES " +
                    "(1, 1, ?, ?, ?, ?, 0, 1.25, 0, 0), (2, 1, ?, ?, ?, ?, 1, 1.30, 1, 0)",
                    new DateTime(2026, 1, 5), amount, amount * 1.25, vendor ? "INV-1" : "SI-1",
                    new DateTime(2026, 1, 25), -amount, -amount * 1.30, vendor ? "CHQ-7" : "RCP-9");
                Sql("INSERT INTO " + (vendor ? "tPmtHdr" : "tRcptHdr") + " (lChqId, lVenCusId, dtDate, sSource, lCurrId, dExchRate, lJEntId, bReversed) VALUES (1, 1, ?, ?, 2, 1.30, ?, 0)",
                    new DateTime(2026, 1, 25), vendor ? "CHQ-7" : "RCP-9", entry);
                Sql("INSERT INTO tJourEnt (lId, lCompId, dtJourDate, nModule, nType, sSource, sComment, lCurrncyId, dExchRate) VALUES (?, 0, ?, ?, 0, ?, '', 2, 1.30)",
                    entry, new DateTime(2026, 1, 25), vendor ? 1 : 2, vendor ? "CHQ-7" : "RCP-9");
            }
        }

        /// <summary>
        /// Two currencies, dollars at home (id 1, every account of the chart) and US dollars (id 2, rate 1.40 on 31 January),
        /// as the company's setup stores them; a US bank account 1070 holding 1000 US dollars deposited as 1250 on 12 January (entry 5).
        /// </summary>
        public void ForeignBank()
        {
            Sql("INSERT INTO tCurrncy (lId, sCurrCode, sDesc, nDecPlace, bHome) VALUES (2, 'USD', 'United States Dollars', 2, 0)");
            Sql("INSERT INTO tCurrExR (lCurrncyId, dtDate, dExchRate) VALUES (2, ?, 1.40)", new DateTime(2026, 1, 31));
            Sql("UPDATE tCompOth SET bUseMCurr = 1 WHERE lCompId = 1");
            Sql("UPDATE tAccount SET lCurrncyId = 1");
            Sql("INSERT INTO tAccount (lId, lIntrnalId, sName, cFunc, nAcctClass, lCurrncyId) VALUES (10700000, 17, 'US Bank', 'R', 2, 2)");
            Post(5, new DateTime(2026, 1, 12), 10700000, Sales, 1250);
            Sql("UPDATE tJEntAct SET dAmountFor = 1000 WHERE lJEntId = 5 AND lAcctId = 10700000");
        }

        public void Dispose()
        {
            if (m_open)
            {
                string port = SimplySystem.Instance.MySqlPort, host = SimplySystem.Instance.MySqlServer;
                SimplySystem.Instance.FireCompanyClosedEvent();
                ListRecMgr.SetLoadFromDatabaseFlag(false);
                CompanySetting.SetLoadFromDatabaseFlag(false);
                CompanySettingCollection.SetLoadFromDatabaseFlag(false);
                DataFile.CloseData(true);
                SimplySystem.Instance.ClearAllSingletonsForUnitTest();
                ConnectionManager.SignalToCloseConnection(FilePath, port, ref host);
                SimplySystem.Instance.MySqlPort = null;
                SimplySystem.Instance.MySqlServer = null;
            }
            m_folder.Dispose();
        }
    }
}
