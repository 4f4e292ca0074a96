/*
 * Makes a scratch company for journal tests. It builds the tables from the schema files, connects
 * the ConnectionManager, sets the DAL singletons, and turns on loading lists and settings from the
 * database. It also seeds the linked-account rows and the account-class ranges, and puts its
 * recording alert in place of the system alert. Run and Query open their own ODBC connections on
 * the same server port for seeding and inspection. Dispose undoes the setup in reverse order and
 * deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.IO;
using Accounting.Tests.Support;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.ConnectionManagerService;
using Simply.Domain.Utility;
using CreateDB = Sage.Simply.DataAccess.CreateDBUtil.CreateDBUtil;

namespace Accounting.Tests.Journals
{
    /// <summary>
    /// A company CreateDBUtil made and opened on the connection the journals use, with the DAL
    /// singletons set; alerts are recorded instead of shown. Dispose disconnects and deletes it.
    /// </summary>
    internal sealed class JournalCompany : IDisposable
    {
        /// <summary>
        /// Holds the company file; disposing it deletes the company.
        /// </summary>
        private readonly CompanyFolder m_folder;
        /// <summary>
        /// The system alert in place before this company, put back by Dispose.
        /// </summary>
        private readonly IAlert m_previousAlert;
        /// <summary>
        /// Server port for the company, filled by GetConnection through ref and used by every ODBC
        /// call; it is a field so it can be passed that way.
        /// </summary>
        public string Port;
        public readonly RecordingAlert Alerts = new RecordingAlert();

        /// <summary>
        /// On either failure the folder is disposed before throwing, so a failed setup leaves no
        /// company files behind.
        /// </summary>
        public JournalCompany()
        {
            m_folder = CompanyFolder.Create("JRN");
            string schema = SchemaDir;
            if (!new CreateDB().CreateDBTables(Path.Combine(schema, "simply.xsd"), Path.Combine(schema, "data dictionary definition.xml"),
                m_folder.SajPath, (int)CreateDB.SBL_FLG_EXCLUSIVE, "", CompanyFolder.DbUser, CompanyFolder.DbPassword, "", IntPtr.Zero))
            {
                m_folder.Dispose();
                throw new InvalidOperationException("CreateDBTables failed");
            }
            string host = null;
            // GetConnection fills Port and host; the short-circuit skips Connect when it reports
            // an error.
            if (ConnectionManager.GetConnection(m_folder.SajPath, ref Port, ref host) != ConnectionManagerError.NoError
                || !ConnectionManager.Instance.Connect(host, CompanyFolder.Database, CompanyFolder.DbUser, CompanyFolder.DbPassword, Port))
            {
                m_folder.Dispose();
                throw new InvalidOperationException("no database server");
            }
            // The DAL singletons are set only once the connection is up.
            SimplySystem.Instance.SetDALSingletons();
            // as the company opening does: lists and settings are read from the database
            ListRecMgr.SetLoadFromDatabaseFlag(true);
            CompanySetting.SetLoadFromDatabaseFlag(true);
            CompanySettingCollection.SetLoadFromDatabaseFlag(true);
            // Saved before the recorder is set, so Dispose can restore it.
            m_previousAlert = SimplySystem.Instance.AlertInstance;
            // the linked accounts are two rows: account numbers, then departments
            Run("INSERT INTO tLinkAct (lCompId, nLineNum) VALUES (1, 1)");
            Run("INSERT INTO tLinkAct (lCompId, nLineNum) VALUES (1, 2)");
            // the account classes: assets 1000-1999, liabilities, equity, revenue, expenses 5000-5999
            for (int group = 1; group <= 5; group++)
                Run("INSERT INTO tActRang (lId, lStartAcct, lEndAcct, nAcctClass) VALUES (?, ?, ?, ?)", group, group * 10000000, group * 10000000 + 9990000, group);
            // The recorder is put in place last, after the seed rows are written.
            SimplySystem.Instance.AlertInstance = Alerts;
        }

        /// <summary>
        /// Runs one statement on its own ODBC connection, separate from the ConnectionManager's.
        /// The values bind to the ? placeholders in order, and the connection closes on return.
        /// </summary>
        public void Run(string sql, params object[] values)
        {
            using (var connection = new OdbcConnection(CompanyFolder.OdbcConnectionString(Port)))
            using (var command = new OdbcCommand(sql, connection))
            {
                foreach (object value in values)
                    command.Parameters.AddWithValue("?", value);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Binds values the same way as Run but fills a DataTable, which is returned after the
        /// connection has closed.
        /// </summary>
        public DataTable Query(string sql, params object[] values)
        {
            using (var connection = new OdbcConnection(CompanyFolder.OdbcConnectionString(Port)))
            using (var command = new OdbcCommand(sql, connection))
            {
                foreach (object value in values)
                    command.Parameters.AddWithValue("?", value);
                connection.Open();
                var table = new DataTable();
                new OdbcDataAdapter(command).Fill(table);
                return table;
            }
        }

        /// <summary>
        /// Fires the company-closed event and puts the earlier alert back. It then disconnects and
        /// clears the manager singleton so the next company can connect, and finally deletes the
        /// folder.
        /// </summary>
        public void Dispose()
        {
            SimplySystem.Instance.FireCompanyClosedEvent();
            // the alert the next test finds is the one this company found, none included (the
            // setter wires a handler's transaction events, so none is put back in its field)
            typeof(SimplySystem).GetField("m_alertInstance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .SetValue(SimplySystem.Instance, m_previousAlert);
            ConnectionManager.Instance.Disconnect();
            ConnectionManager.ClearSingleton();
            m_folder.Dispose();
        }

        /// <summary>
        /// Walks up from the test binaries' folder to the first ancestor that contains the data
        /// access project folder, then returns that project's schema folder.
        /// </summary>
        private static string SchemaDir
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "003_SageSimplyDataAccess")))
                    dir = Path.GetDirectoryName(dir);
                return Path.Combine(dir, "003_SageSimplyDataAccess", "src", "CreateDBUtil", "Schema");
            }
        }
    }

    /// <summary>Records the alerts a journal raises; questions are answered Yes.</summary>
    internal sealed class RecordingAlert : AlertBase
    {
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// Each alert is stored as "id: text", or as an empty string for a null message.
        /// </summary>
        private void Add(SimplyMessage m) { Messages.Add(m == null ? "" : m.MessageId + ": " + m.Message); }
        public override void StopAlert(SimplyMessage message) { Add(message); }
        public override void InfoAlert(SimplyMessage message) { Add(message); }
        public override bool StopAlertNotShow(SimplyMessage message) { Add(message); return false; }
        public override void AdviceAlert(SimplyMessage message) { Add(message); }
        public override AlertResult WarnAlert(SimplyMessage message) { Add(message); return AlertResult.OK; }
        /// <summary>
        /// Questions are answered Yes, warnings and continue prompts OK, ignore-or-retry Ignore,
        /// and the retry, backup, set-ready and test-print prompts Cancel; save prompts and custom
        /// alerts are not recorded.
        /// </summary>
        public override AlertResult AskAlert(SimplyMessage message) { Add(message); return AlertResult.Yes; }
        public override AlertResult AskAlertAdvice(SimplyMessage message) { Add(message); return AlertResult.Yes; }
        public override AlertResult YNCAlert(SimplyMessage message) { Add(message); return AlertResult.Yes; }
        public override AlertResult AskSaveAlert() { return AlertResult.NOTHING; }
        public override int CustomAlert(SimplyCustomMessage message) { return 0; }
        public override AlertResult YesAllNoAlert(SimplyMessage message) { Add(message); return AlertResult.Yes; }
        public override AlertResult IgnoreRetryAlert(SimplyMessage message) { Add(message); return AlertResult.IGNORE; }
        public override AlertResult RetryCancelAlert(SimplyMessage message) { Add(message); return AlertResult.CANCEL; }
        public override AlertResult ContinueAlert(SimplyMessage message) { Add(message); return AlertResult.OK; }
        public override AlertResult BackupAlert(SimplyMessage message) { Add(message); return AlertResult.CANCEL; }
        public override AlertResult SetReadyAlert(SimplyMessage message) { Add(message); return AlertResult.CANCEL; }
        public override AlertResult TestPrintAlert(SimplyMessage message) { Add(message); return AlertResult.CANCEL; }
        public override void StopAlertWithLink(SimplyMessage message, SimplyMessage hyperLink, bool isBusinessService) { Add(message); }
    }
}
