using System;
using System.Data.Odbc;
using System.IO;
using Accounting.Tests.Support;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Simply.ConnectionManagerService;
using Simply.Domain.Utility;
using Xunit;
using CreateDB = Sage.Simply.DataAccess.CreateDBUtil.CreateDBUtil;

namespace Accounting.Tests.VendCust
{
    /// <summary>
    /// A new company made by CreateDBUtil and opened as the program opens it, with helpers that post
    /// customer/vendor transactions (header and detail lines) and sales invoices straight into its tables.
    /// </summary>
    internal sealed class VendCustCompany
    {
        public string Port { get; private set; }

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

        public void Customer(int id, string name)
        {
            Run("INSERT INTO tCustomr (lId, sName, lCurrncyId, lDfltDptId, bInactive) VALUES (?, ?, 0, 0, 0)", id, name);
        }

        /// <summary>A customer transaction header (tCusTr) of the given type.</summary>
        public void CustTrans(int id, int customer, DateTime date, string source, short type, short netDays)
        {
            Run("INSERT INTO tCusTr (lId, lCusId, dtDate, sSource, nTranType, nNetDay, bHasDetail, lCurrncyId, dExchRate) VALUES (?, ?, ?, ?, ?, ?, 1, 0, 1)",
                id, customer, date, source, type, netDays);
        }

        /// <summary>A detail line (tCusTrDt) of a customer transaction: the invoice amount, or a payment (negative).</summary>
        public void CustLine(int id, int header, DateTime date, string source, short type, double amount)
        {
            Run("INSERT INTO tCusTrDt (lId, lCusTrId, dtDate, dAmount, dAmtHm, sSource, nTranType, dExchRate, bReversed) VALUES (?, ?, ?, ?, ?, ?, ?, 1, 0)",
                id, header, date, amount, amount, source, type);
        }

        public readonly List<SimplyMessageId> Stops = new List<SimplyMessageId>();

        /// <summary>
        /// The company opened as the program opens it for its reports: lists and settings read from
        /// the database, session date 2026-01-31, stop alerts recorded.
        /// </summary>
        public static void WithBooks(Action<VendCustCompany> body)
        {
            With(books =>
            {
                IAlert before = SimplySystem.Instance.AlertInstance;
                books.Run("INSERT INTO tCompany (lId, sCompName, dtSDate, dtFDate, dtSDateLY, dtFDateLY, dtCDate, dtITLstClr, dtLULstClr, bReadyCEN, bReadyVEN, bReadyINV) VALUES (1, 'Books', ?, ?, ?, ?, ?, ?, ?, 1, 1, 1)",
                    new DateTime(2026, 1, 1), new DateTime(2026, 12, 31), new DateTime(2025, 1, 1), new DateTime(2025, 12, 31),
                    new DateTime(2026, 1, 1), new DateTime(2025, 1, 1), new DateTime(2025, 1, 1));
                try
                {
                    SimplySystem.Instance.SetDALSingletons();
                    ListRecMgr.SetLoadFromDatabaseFlag(true);
                    CompanySetting.SetLoadFromDatabaseFlag(true);
                    CompanySettingCollection.SetLoadFromDatabaseFlag(true);
                    CompShared.Instance.SessionDate = new DateTime(2026, 1, 31);
                    SimplySystem.Instance.AlertInstance = new RecordingAlert(books.Stops);
                    body(books);
                }
                finally
                {
                    SimplySystem.Instance.FireCompanyClosedEvent();
                    ListRecMgr.SetLoadFromDatabaseFlag(false);
                    CompanySetting.SetLoadFromDatabaseFlag(false);
                    CompanySettingCollection.SetLoadFromDatabaseFlag(false);
                    if (before != null)
                        SimplySystem.Instance.AlertInstance = before;
                }
            });
        }

        /// <summary>Records the message ids of stop alerts; answers nothing else.</summary>
        private sealed class RecordingAlert : AlertBase
        {
            private readonly List<SimplyMessageId> m_stops;
            public RecordingAlert(List<SimplyMessageId> stops) { m_stops = stops; }
            public override void StopAlert(SimplyMessage message) { m_stops.Add(message.MessageId); }
            public override void InfoAlert(SimplyMessage message) { }
            public override bool StopAlertNotShow(SimplyMessage message) { m_stops.Add(message.MessageId); return false; }
            public override void AdviceAlert(SimplyMessage message) { }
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
            public override void StopAlertWithLink(SimplyMessage message, SimplyMessage hyperLink, bool isBusinessService) { m_stops.Add(message.MessageId); }
        }

        public static void With(Action<VendCustCompany> body)
        {
            using (CompanyFolder company = CompanyFolder.Create())
            {
                Assert.True(new CreateDB().CreateDBTables(Path.Combine(SchemaDir, "simply.xsd"), Path.Combine(SchemaDir, "data dictionary definition.xml"),
                    company.SajPath, (int)CreateDB.SBL_FLG_EXCLUSIVE, "", CompanyFolder.DbUser, CompanyFolder.DbPassword, "", IntPtr.Zero));
                string port = null;
                string host = null;
                Assert.Equal(ConnectionManagerError.NoError, ConnectionManager.GetConnection(company.SajPath, ref port, ref host));
                Assert.True(ConnectionManager.Instance.Connect(host, CompanyFolder.Database, CompanyFolder.DbUser, CompanyFolder.DbPassword, port));
                try
                {
                    body(new VendCustCompany { Port = port });
                }
                finally
                {
                    ConnectionManager.Instance.Disconnect();
                    ConnectionManager.ClearSingleton();
                }
            }
        }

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
}
