/*
 * Builds a new company database for the banking tests, runs a test body against it, and then puts
 * the process-wide state back. With creates the company folder and builds its tables from schema
 * files found by walking up from the test's base directory. It then connects, turns on loading
 * from the database, and saves fiscal dates, account ranges, three accounts, an administrator and
 * linked accounts before calling the body. The body receives a BankCompany whose Port lets Run,
 * Post and Reconciliation write rows straight through ODBC, and whose Stops list gathers every
 * stop alert raised meanwhile. The finally block undoes the connection, the flags and the alert
 * handler even when the body fails.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.IO;
using Accounting.Tests.Support;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.ConnectionManagerService;
using Simply.Domain.Utility;
using Xunit;
using CreateDB = Sage.Simply.DataAccess.CreateDBUtil.CreateDBUtil;

namespace Accounting.Tests.Bank
{
    /// <summary>
    /// A new company opened as the program opens it (lists and settings read from the database), with
    /// the chart's account ranges, a chequing account 1060 (id 10600000) set up for online banking
    /// (transit 00123, account 4455667), a savings account 1070 and a revenue account 4100; alerts are recorded.
    /// </summary>
    internal sealed class BankCompany
    {
        /// <summary>
        /// With saves each of these ids as both the account's ID and its AcctNum, so the same
        /// constant serves the raw inserts and Post. Report options instead want the list id that
        /// ListId looks up.
        /// </summary>
        public const int Chequing = 10600000;
        public const int Savings = 10700000;
        public const int Revenue = 41000000;
        /// <summary>
        /// These go into the chequing account's online-banking transit and account number fields;
        /// they are kept as strings so the leading zeros survive.
        /// </summary>
        public const string Transit = "00123";
        public const string BankAcct = "4455667";

        /// <summary>
        /// Set only by With, from the port the connection manager reports. Run builds every
        /// connection string from it, so Run needs an instance made by With.
        /// </summary>
        public string Port { get; private set; }
        /// <summary>
        /// The company folder, for tests that need a path inside it, such as an export target.
        /// </summary>
        public string Folder { get; private set; }
        /// <summary>
        /// Shared by reference with RecordingAlert, which appends the message id of each stop alert
        /// in the order raised. Nothing here clears it, so it also holds any stop alert raised
        /// during setup once the handler is swapped in.
        /// </summary>
        public readonly List<SimplyMessageId> Stops = new List<SimplyMessageId>();

        /// <summary>The id the account lists know an account by (what the report options hold).</summary>
        public static int ListId(int acctNum)
        {
            int id = 0;
            // If the number is not in the account list the assertion throws, so the 0 the id
            // starts at is never returned.
            Assert.True(AccountListRecMgr.Instance.FindAcctIdByAcctNum(new AcctNum(acctNum), ref id));
            return id;
        }

        /// <summary>
        /// Each call opens and closes its own connection and runs one statement under ODBC's
        /// default autocommit, so a row is written by the time the call returns and later reads see
        /// it. The affected-row count is discarded.
        /// </summary>
        public void Run(string sql, params object[] values)
        {
            using (var connection = new OdbcConnection(CompanyFolder.OdbcConnectionString(Port)))
            using (var command = new OdbcCommand(sql, connection))
            {
                // ODBC binds parameters by position, so the name is ignored and the values must
                // follow the order of the ? markers in the statement.
                foreach (object value in values)
                    command.Parameters.AddWithValue("?", value);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>Posts a two-line entry: the amount to the first account, its opposite to the second.</summary>
        public void Post(int id, DateTime date, short module, short type, int acct, double amount, int otherAcct, string source)
        {
            // The header carries sysadmin, the user With logs on, and the id is reused as lJEntId,
            // so ids must differ between calls. The two lines always sum to zero: Post(1, ...,
            // Chequing, 500, Revenue, "R1") puts 500 on 10600000 and -500 on 41000000, while an
            // amount of -120 puts -120 on the first account and 120 on the second.
            Run("INSERT INTO tJourEnt (lId, dtJourDate, nModule, nType, sSource, sComment, sASUserId, lCompId) VALUES (?, ?, ?, ?, ?, ?, ?, 0)",
                id, date, module, type, source, "entry " + id, "sysadmin");
            Run("INSERT INTO tJEntAct (lJEntId, nLineNum, lAcctId, dAmount, dAmountFor, lCompId) VALUES (?, 1, ?, ?, 0, 0)", id, acct, amount);
            Run("INSERT INTO tJEntAct (lJEntId, nLineNum, lAcctId, dAmount, dAmountFor, lCompId) VALUES (?, 2, ?, ?, 0, 0)", id, otherAcct, -amount);
        }

        public static void With(Action<BankCompany> body)
        {
            using (CompanyFolder company = CompanyFolder.Create())
            {
                // Builds every table from the schema and the data dictionary in exclusive mode; if
                // this fails, the assertion stops the test before any connection is made.
                Assert.True(new CreateDB().CreateDBTables(Path.Combine(SchemaDir, "simply.xsd"), Path.Combine(SchemaDir, "data dictionary definition.xml"),
                    company.SajPath, (int)CreateDB.SBL_FLG_EXCLUSIVE, "", CompanyFolder.DbUser, CompanyFolder.DbPassword, "", IntPtr.Zero));
                string port = null;
                string host = null;
                // Fills in the port and host for the new company file; Connect needs both, and the
                // instance keeps the port for Run.
                Assert.Equal(ConnectionManagerError.NoError, ConnectionManager.GetConnection(company.SajPath, ref port, ref host));
                Assert.True(ConnectionManager.Instance.Connect(host, CompanyFolder.Database, CompanyFolder.DbUser, CompanyFolder.DbPassword, port));
                // The handler that was in place before this test; finally restores it by
                // reflection.
                IAlert before = SimplySystem.Instance.AlertInstance;
                BankCompany books = new BankCompany { Port = port, Folder = company.Folder };
                try
                {
                    // With these flags set, the lists and settings load from the database as the
                    // program does; finally sets each flag back to false.
                    SimplySystem.Instance.SetDALSingletons();
                    ListRecMgr.SetLoadFromDatabaseFlag(true);
                    CompanySetting.SetLoadFromDatabaseFlag(true);
                    CompanySettingCollection.SetLoadFromDatabaseFlag(true);
                    // The fiscal year and the conversion date start on the same day, and the
                    // session date is the end of the first month. The default-date report test
                    // moves the session date but keeps these.
                    Company.Instance.FiscalStart = new DateTime(2026, 1, 1);
                    Company.Instance.FiscalEnd = new DateTime(2026, 12, 31);
                    Company.Instance.ConversionDate = new DateTime(2026, 1, 1);
                    Company.Instance.Save();
                    CompShared.Instance.SessionDate = new DateTime(2026, 1, 31);
                    CompShared.Instance.Save();
                    // Swapped in after the settings saves, so from the range saves onward every
                    // stop alert lands in Stops. The export test's Assert.Single relies on setup
                    // adding none.
                    SimplySystem.Instance.AlertInstance = new RecordingAlert(books.Stops);
                    short group = 1;
                    // Five ranges, groups 1 to 5, each spanning ten million numbers. The
                    // post-increment gives range 1 and group 1 together, then 2, and so on. So
                    // 10000000 to 19999999 is group 1 and holds Chequing and Savings, and 40000000
                    // to 49999999 is group 4 and holds Revenue.
                    foreach (int start in new[] { 10000000, 20000000, 30000000, 40000000, 50000000 })
                    {
                        AccountRange range = new AccountRange();
                        range.Id = group;
                        range.AccountGroup = AccountGroup.CreateAccountGroupByID(group++);
                        range.StartAcctNum = new AcctNum(start);
                        range.EndAcctNum = new AcctNum(start + 9999999);
                        range.Save();
                    }
                    Account account = new Account();
                    account.ID = Chequing;
                    account.AcctNum = new AcctNum(Chequing);
                    account.Name = "Chequing";
                    // Only chequing gets online banking with the transit and account numbers;
                    // savings is a bank-class account without them, and revenue gets no class at
                    // all.
                    account.UseOnLineBanking = true;
                    account.BankTransitNumber = new BankID(Transit);
                    account.BankAcctNumber = new BankAccount(BankAcct);
                    account.AcctClass = AssetAcctGroup.CLASSETBANK;
                    account.Save();
                    account = new Account();
                    account.ID = Savings;
                    account.AcctNum = new AcctNum(Savings);
                    account.Name = "Savings";
                    account.AcctClass = AssetAcctGroup.CLASSETBANK;
                    account.Save();
                    account = new Account();
                    account.ID = Revenue;
                    account.AcctNum = new AcctNum(Revenue);
                    account.Name = "Sales";
                    account.Save();
                    AccountRanges.Instance.PurgeSetting();
                    // the administrator, logged on as the program logs a user on (DataFile)
                    User user = new User();
                    // The id comes from LockNextPID. After the save, Load must find the record or
                    // the assertion fails the test. The name set here is the one the inserted rows
                    // use for sUser and sASUserId.
                    user.ID = user.LockNextPID();
                    user.Username = "sysadmin";
                    user.IsAdmin = true;
                    user.Save();
                    Assert.True(User.Instance.Load(user.ID));
                    SimplyDALInfo.LoggedInUser = user.Username;
                    // the linked accounts (account line, then department line): payables and receivables bank 1060
                    books.Run("INSERT INTO tLinkAct (lCompId, nLineNum, lAcNcashV, lAcNcashC) VALUES (1, 0, ?, ?)", Chequing, Chequing);
                    books.Run("INSERT INTO tLinkAct (lCompId, nLineNum, lAcNcashV, lAcNcashC) VALUES (1, 1, 0, 0)");
                    // Runs inside try so the finally below undoes the setup even when an assertion
                    // in the body throws.
                    body(books);
                }
                finally
                {
                    // The steps run in this order: the closed event, the loader flags, the alert
                    // handler, then the connection and its singleton, so a later GetConnection
                    // starts from none. The company folder is disposed only after all of them.
                    SimplySystem.Instance.FireCompanyClosedEvent();
                    ListRecMgr.SetLoadFromDatabaseFlag(false);
                    CompanySetting.SetLoadFromDatabaseFlag(false);
                    CompanySettingCollection.SetLoadFromDatabaseFlag(false);
                    // The setter takes no null: the field is put back as it was.
                    typeof(SimplySystem).GetField("m_alertInstance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .SetValue(SimplySystem.Instance, before);
                    ConnectionManager.Instance.Disconnect();
                    ConnectionManager.ClearSingleton();
                }
            }
        }

        /// <summary>
        /// A reconciliation of the chequing account for January, posted: statement balance forward 1000,
        /// end balance 1380; a deposit of 500 (S1) and a cheque of 120 (S2) cleared, a cheque of 80 (S3)
        /// outstanding, a deposit of 60 (S4) dated in February.
        /// </summary>
        public void Reconciliation()
        {
            // Balance forward 1000, plus the cleared 500 deposit, less the cleared 120 cheque,
            // gives the end balance of 1380. The ledger balance forward is also 1000.
            Run("INSERT INTO tBRSum (lId, lAcctId, dtStatEnd, dtPosted, dtLastRC, dBalFwd, dEndBal, bPosted, dGLBalFw, lVersion) VALUES (1, ?, ?, ?, ?, 1000, 1380, 1, 1000, 11000)",
                Chequing, new DateTime(2026, 1, 31), new DateTime(2026, 1, 31), new DateTime(2025, 12, 31));
            Run("INSERT INTO tBRSumJE (lId, lBRSumId, lAcctId, dAmt, nBRTrTyp, sComment, nLineNum) VALUES (1, 1, ?, 0, 2, 'January', 1)", Chequing);
            // Writes one line of the reconciliation. The id also serves as the journal id and,
            // prefixed with S, as the source. The recon argument is the summary id, and status
            // fills both nSessStat and nStatus.
            Action<int, DateTime, double, double, int, short> line = (id, date, dr, cr, recon, status) =>
                Run("INSERT INTO tBRTr (lId, lAcctId, lJourId, dtJourDate, sSource, dDr, dCr, lBRSumId, nSessStat, nStatus, lPostId) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0)",
                    id, Chequing, id, date, "S" + id, dr, cr, recon, status, status);
            line(1, new DateTime(2026, 1, 5), 500, 0, 1, 0);
            line(2, new DateTime(2026, 1, 20), 0, 120, 1, 0);
            // S3 and S4 are tied to no summary: the 80 cheque stays outstanding, and the 60
            // deposit falls after the statement's end.
            line(3, new DateTime(2026, 1, 28), 0, 80, 0, 7);
            line(4, new DateTime(2026, 2, 2), 60, 0, 0, 7);
        }

        private static string SchemaDir
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                // Climbs one parent at a time until it finds a directory holding the data-access
                // project. Past the root, GetDirectoryName returns null and Path.Combine throws,
                // so a missing tree fails the test instead of looping.
                while (!Directory.Exists(Path.Combine(dir, "003_SageSimplyDataAccess")))
                    dir = Path.GetDirectoryName(dir);
                return Path.Combine(dir, "003_SageSimplyDataAccess", "src", "CreateDBUtil", "Schema");
            }
        }

        /// <summary>Records the message ids of stop alerts; answers nothing else.</summary>
        private sealed class RecordingAlert : AlertBase
        {
            private readonly List<SimplyMessageId> m_stops;
            public RecordingAlert(List<SimplyMessageId> stops) { m_stops = stops; }
            public override void StopAlert(SimplyMessage message) { m_stops.Add(message.MessageId); }
            public override void InfoAlert(SimplyMessage message) { }
            /// <summary>
            /// Records the message like StopAlert does, and returns false.
            /// </summary>
            public override bool StopAlertNotShow(SimplyMessage message) { m_stops.Add(message.MessageId); return false; }
            public override void AdviceAlert(SimplyMessage message) { }
            /// <summary>
            /// Warnings are always answered OK, and questions get NOTHING, CANCEL or IGNORE, so no
            /// prompt waits on a user. Only the stop alerts are kept.
            /// </summary>
            public override AlertResult WarnAlert(SimplyMessage message) { return AlertResult.OK; }
            public override AlertResult AskAlert(SimplyMessage message) { return AlertResult.NOTHING; }
            public override AlertResult AskAlertAdvice(SimplyMessage message) { return AlertResult.NOTHING; }
            public override AlertResult YNCAlert(SimplyMessage message) { return AlertResult.CANCEL; }
            public override AlertResult AskSaveAlert() { return AlertResult.CANCEL; }
            public override int CustomAlert(SimplyCustomMessage message) { return 0; }
            public override AlertResult YesAllNoAlert(SimplyMessage message) { return AlertResult.NOTHING; }
            public override AlertResult IgnoreRetryAlert(SimplyMessage message) { return AlertResult.IGNORE; }
            public override AlertResult RetryCancelAlert(SimplyMessage message) { return AlertResult.CANCEL; }
            public override AlertResult ContinueAlert(SimplyMessage message) { return AlertResult.CANCEL; }
            public override AlertResult BackupAlert(SimplyMessage message) { return AlertResult.CANCEL; }
            public override AlertResult SetReadyAlert(SimplyMessage message) { return AlertResult.CANCEL; }
            public override AlertResult TestPrintAlert(SimplyMessage message) { return AlertResult.CANCEL; }
            /// <summary>
            /// Also counted as a stop; the link and the flag are ignored.
            /// </summary>
            public override void StopAlertWithLink(SimplyMessage message, SimplyMessage hyperLink, bool isBusinessService) { m_stops.Add(message.MessageId); }
        }
    }
}
