/*
 * Runs the conversion model end to end against a tab-separated accounting export written to a
 * temporary file. The model connects to the export, loads its lists and maps them into a new
 * company, each step reporting through an event the test waits on. The first test then opens the
 * new company's database over ODBC and checks records, prices, accounts, budget and open invoices
 * to the cent. The second checks that an export whose header names another year is refused at
 * connection. Static settings are switched to read from the database before the conversion and
 * switched back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.IO;
using System.Threading;
using Accounting.Tests.Support;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Simply.Domain.QBConversion;
using Simply.Domain.Utility;
using Xunit;

namespace Accounting.Tests.QuickBooks
{
    /// <summary>
    /// The conversion wizard's model (010 QuickBooksConversionModel) driven as the wizard drives it:
    /// connect to the export, load every list, then map them into a new company that the host's
    /// new-company step makes.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class ConversionModelTests : IDisposable
    {
        /// <summary>
        /// Each line starting with ! names the columns of the records that follow; TRNS, SPL and
        /// ENDTRNS lines group a transaction with its splits. The header's 2007 is accepted here
        /// while 2010 is refused in the other test, and the quoted opening amount 5,000.50 carries
        /// a thousands separator that must read as 5000.5.
        /// </summary>
        const string Export =
            "!HDR\tPROD\tVER\tREL\tIIFVER\tDATE\n" + "HDR\tAccounting export\t2007\tR1\t1\t2007-02-01\n" +
            "!COMPANY\tNAME\tLEGALNAME\tADDR1\tCITY\tSTATE\tZIP\tCOUNTRY\tPHONE1\n" +
            "COMPANY\tNorth Shore Print\tNorth Shore Print Ltd\t1 Quay St\tVictoria\tBC\tV8W 1B1\tCanada\t250-555-0111\n" +
            "!ACCNT\tNAME\tACCNTTYPE\tDESC\tACCNUM\tOBAMOUNT\tHIDDEN\n" +
            "ACCNT\tChequing\tBANK\tMain account\t1060\t\"5,000.50\"\tN\n" +
            "ACCNT\tAccounts Receivable\tAR\t\t1200\t0\tN\n" +
            "ACCNT\tInventory\tOCASSET\t\t1300\t0\tN\n" +
            "ACCNT\tAccounts Payable\tAP\t\t2100\t0\tN\n" +
            "ACCNT\tSales\tINC\t\t4000\t0\tN\n" +
            "ACCNT\tCost of Goods Sold\tCOGS\t\t5000\t0\tN\n" +
            "ACCNT\tOffice Supplies\tEXP\t\t5300\t0\tN\n" +
            "ACCNT\tProfessional and Consulting Services\tEXP\t\t5400\t0\tN\n" +
            "ACCNT\tProfessional and Consulting Services:Legal\tEXP\t\t5410\t0\tN\n" +
            "ACCNT\tProfessional and Consulting Services:Audit\tEXP\t\t5420\t0\tN\n" +
            "!CUST\tNAME\tBADDR1\tBADDR2\tPHONE1\tLIMIT\tHIDDEN\n" +
            "CUST\tAcme Ltd\tAcme Ltd\t12 Elm St\t604-555-0100\t2500\tN\n" +
            "!VEND\tNAME\tADDR1\tADDR2\tPHONE1\tHIDDEN\n" +
            "VEND\tPaper Supply Co\tPaper Supply Co\t5 Mill Rd\t604-555-0199\tN\n" +
            "!EMP\tNAME\tADDR2\tCITY\tSTATE\tZIP\tSIN\tHIREDATE\n" +
            "EMP\tDana Reid\t8 Oak Ave\tVictoria\tBC\tV8V 1A1\t123 456 789\t3/1/2005\n" +
            "!QBP EMPLOYEE\tNAME\tPAYPERIOD\n" + "QBP EMPLOYEE\tDana Reid\tBIWEEKLY\n" +
            "!INVITEM\tNAME\tINVITEMTYPE\tDESC\tACCNT\tASSETACCNT\tCOGSACCNT\tCOST\tPRICE\tQNTY\tHIDDEN\n" +
            "INVITEM\tToner\tINVENTORY\tToner cartridge\tSales\tInventory\tCost of Goods Sold\t30\t6.50\t12\tN\n" +
            "!BUD\tACCNT\tPERIOD\tAMOUNT\tSTARTDATE\n" +
            "BUD\tSales\tMONTH\t1000\t1/1/2007\n" +
            "!TRNS\tTRNSTYPE\tDATE\tACCNT\tNAME\tAMOUNT\tDOCNUM\tMEMO\tDUEDATE\tPAID\n" +
            "!SPL\tTRNSTYPE\tDATE\tACCNT\tNAME\tAMOUNT\tDOCNUM\tMEMO\tQNTY\tPRICE\tINVITEM\n" +
            "!ENDTRNS\n" +
            "TRNS\tBILL\t1/15/2007\tAccounts Payable\tPaper Supply Co\t-412.75\tB-17\tPaper\t2/14/2007\tN\n" +
            "SPL\tBILL\t1/15/2007\tOffice Supplies\tPaper Supply Co\t412.75\tB-17\tPaper\n" +
            "ENDTRNS\n" +
            "TRNS\tINVOICE\t1/20/2007\tAccounts Receivable\tAcme Ltd\t58.50\t1001\t\t2/19/2007\tN\n" +
            "SPL\tINVOICE\t1/20/2007\tSales\tAcme Ltd\t-58.50\t1001\tToner\t-9\t6.50\tToner\n" +
            "ENDTRNS\n";

        /// <summary>
        /// A fresh GUID gives each test instance its own folder, made in the constructor and
        /// deleted with its contents in Dispose.
        /// </summary>
        readonly string m_folder = Path.Combine(Path.GetTempPath(), "qbmodel-" + Guid.NewGuid().ToString("N"));

        public ConversionModelTests() { Directory.CreateDirectory(m_folder); }

        public void Dispose() { Directory.Delete(m_folder, true); }

        /// <summary>
        /// Opens its own ODBC connection to the company database on the given port for one query;
        /// values bind to the ? placeholders in order, and the first column of the first row comes
        /// back as a string.
        /// </summary>
        static string Scalar(string port, string sql, params object[] values)
        {
            using (var connection = new OdbcConnection(CompanyFolder.OdbcConnectionString(port)))
            using (var command = new OdbcCommand(sql, connection))
            {
                foreach (object value in values)
                {
                    command.Parameters.AddWithValue("?", value);
                }
                connection.Open();
                return Convert.ToString(command.ExecuteScalar());
            }
        }

        [Fact]
        public void ExportBecomesANewCompanyWithItsRecordsPricesAndOpenInvoicesToTheCent()
        {
            string file = Path.Combine(m_folder, "company.iif");
            File.WriteAllText(file, Export);
            // The new company goes in a folder apart from the export's, deleted at the end of the
            // finally block.
            string folder = CompanyFolder.NewFolder();
            // a conversion starts with no company open and none of an earlier conversion's mappings
            SimplySystem.Instance.FireCompanyClosedEvent();
            SimplyEntityAdapter.InitializeStaticObjects();
            ConversionLog.Instance().LogCreated = false;
            var alert = new RecordingAlert();
            // Alerts raised during the conversion go to RecordingAlert, which answers without a
            // user and records any stop alert for the check after mapping.
            SimplySystem.Instance.NewCompanyAlertInstance = alert;
            SimplySystem.Instance.SetDALSingletons();
            // No host program: lists and settings are read from the database (as the SDK does).
            ListRecMgr.SetLoadFromDatabaseFlag(true);
            CompanySetting.SetLoadFromDatabaseFlag(true);
            CompanySettingCollection.SetLoadFromDatabaseFlag(true);

            var model = new QuickBooksConversionModel();
            QuickBooksConversionParameters p = model.Parameters;
            p.DataPath = file;
            p.IIFFilePath = file;
            p.SimplyCompanyFolder = folder + Path.DirectorySeparatorChar;
            p.SimplyCompanyName = "CONV";
            p.Edtion = ConvertEdition.Basic;
            p.FiscalStartDate.Date = new DateTime(2007, 1, 1);
            p.FiscalEndDate.Date = new DateTime(2007, 12, 31);
            p.EarliestTransactionDate.Date = new DateTime(2007, 1, 1);
            // Only these six lists are chosen; the accounts, company record and budget are still
            // checked after mapping.
            p.SelectedLists.Clear();
            foreach (ConversionDateType list in new[] { ConversionDateType.Vendors, ConversionDateType.Customers, ConversionDateType.Employees,
                ConversionDateType.InventoryItems, ConversionDateType.UnpaidAPInvoices, ConversionDateType.UnpaidARInvoices })
            {
                p.SelectedLists.Add(list);
            }

            var connected = new ManualResetEventSlim();
            // Any status other than Started ends the wait, so an error releases it too instead of
            // running out the timeout.
            model.CachingProgress += (s, e) => { if (e.Status != CachingStatus.Started) connected.Set(); };
            model.ConnectToCompanyAsync();
            // Each wait has a timeout; a false result fails the test rather than hanging it.
            Assert.True(connected.Wait(30000));

            var loaded = new ManualResetEventSlim();
            // every list loads in turn; the last report is the whole load's completion
            model.LoadingProgress += (s, e) => { if (e.Status == CachingStatus.Complete && e.PercentComplete == 100) loaded.Set(); };
            model.LoadAllEntitiesAsync();
            Assert.True(loaded.Wait(60000));
            // The export holds one vendor, so one vendor record must be loaded.
            Assert.Equal(1, model.GetEntityRecordCount(QuickBooksEntities.Vendor.ToString()));

            var mapped = new ManualResetEventSlim();
            var end = ImportStatus.Started;
            model.MappingProgress += (s, e) =>
            {
                // A completed conversion and an error both end the wait; end keeps which one, so
                // an error shows in the assert below rather than as a timeout.
                if (e.Status == ImportStatus.ConversionComplete || e.Status == ImportStatus.Error) { end = e.Status; mapped.Set(); }
            };
            try
            {
                model.MapAllEntities(IntPtr.Zero);
                Assert.True(mapped.Wait(180000));
                // No stop alert may have been raised while mapping.
                Assert.Empty(alert.Stops);
                Assert.Equal(ImportStatus.ConversionComplete, end);

                string port = null, host = null;
                // GetConnection gives the port of the database server for the new company's file,
                // which each Scalar call connects to.
                Assert.Equal(Simply.ConnectionManagerService.ConnectionManagerError.NoError,
                    ConnectionManager.GetConnection(Path.Combine(folder, "CONV.SAJ"), ref port, ref host));
                // a company of the edition converted to (Basic: database type 0)
                Assert.Equal("0", Scalar(port, "SELECT nDBType FROM tFileVer"));
                // the company's own record, stored in the company row the new company holds
                Assert.Equal("North Shore Print Ltd|Victoria", Scalar(port, "SELECT CONCAT_WS('|', sCompName, sCity) FROM tCompany WHERE lId = 1"));
                // These SELECTs have no filter and expect one row each, since the export holds one
                // vendor and one customer.
                Assert.Equal("Paper Supply Co", Scalar(port, "SELECT sName FROM tVendor"));
                Assert.Equal("Acme Ltd", Scalar(port, "SELECT sName FROM tCustomr"));
                // the employee keeps the full name and takes the export's payroll settings
                Assert.Equal("Dana Reid|26|123456789", Scalar(port, "SELECT CONCAT_WS('|', sName, nPayPeriod, sSIN) FROM tEmp"));
                // The one INVITEM record gives one inventory item; the employee check above
                // expects the BIWEEKLY pay period stored as 26 and the SIN without its spaces.
                Assert.Equal("1", Scalar(port, "SELECT COUNT(*) FROM tInvent"));
                // the item's price in the home currency (record 1), in each of the three price lists
                Assert.Equal("1:6.5,2:6.5,3:6.5", Scalar(port, "SELECT GROUP_CONCAT(CONCAT(lPrcListId, ':', dPrice) ORDER BY lPrcListId) FROM tInvPrc WHERE lCurrncyId = 1"));
                // the chart in the new company's groups, with its opening balances; the budget of a
                // revenue account is kept negated
                Assert.Equal("10050000|5000.5", Scalar(port, "SELECT CONCAT_WS('|', lId, dYts) FROM tAccount WHERE sName = ?", "Chequing"));
                // The Sales account's id is the one the budget row below points to.
                Assert.Equal("40050000", Scalar(port, "SELECT lId FROM tAccount WHERE sName = ?", "Sales"));
                // a parent whose name and subtotal affix pass 35 characters gets one subtotal after its children
                Assert.Equal("LLLS", Scalar(port, "SELECT GROUP_CONCAT(cFunc ORDER BY lId SEPARATOR '') FROM tAccount WHERE sName LIKE ?", "Professional%"));
                // The monthly 1000 budget of Sales lands in the first period as -1000 under that
                // account id.
                Assert.Equal("40050000|-1000", Scalar(port, "SELECT CONCAT_WS('|', lAcctId, dPeriod1) FROM tBgtAct"));
                // The bill's split of 412.75 becomes the vendor invoice detail amount, found by
                // its document number B-17.
                Assert.Equal("412.75", Scalar(port, "SELECT d.dAmount FROM tVenTr t JOIN tVenTrDt d ON d.lVenTrId = t.lId WHERE t.sSource = ?", "B-17"));
                // The invoice's 9 units at 6.50 give 9 × 6.50 = 58.50, stored as 58.5 under source
                // 1001.
                Assert.Equal("58.5", Scalar(port, "SELECT d.dAmount FROM tCusTr t JOIN tCusTrDt d ON d.lCusTrId = t.lId WHERE t.sSource = ?", "1001"));
            }
            finally
            {
                // Cleanup runs even when an assert fails: the model's company is closed and the
                // static load flags are switched back so later tests in the collection read lists
                // as before.
                model.CloseCompany();
                SimplySystem.Instance.FireCompanyClosedEvent();
                ListRecMgr.SetLoadFromDatabaseFlag(false);
                CompanySetting.SetLoadFromDatabaseFlag(false);
                CompanySettingCollection.SetLoadFromDatabaseFlag(false);
                // A connection manager client stops the database server of the converted company's
                // file before its folder is deleted.
                var client = new Simply.ConnectionManagerServiceClient.ConnectionManagerServiceClient();
                client.RegisterChannels();
                string host = null;
                client.StartClient(Path.Combine(folder, "CONV.SAJ"), ref host);
                client.CloseDbServerByPath(Path.Combine(folder, "CONV.SAJ"), false);
                client.UnregisterChannels();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void AnExportOfAnUnsupportedYearIsRefusedWhenTheWizardConnects()
        {
            string file = Path.Combine(m_folder, "other.iif");
            // The header names 2010, so connecting must fail with a file format error instead of
            // loading lists.
            File.WriteAllText(file, "!HDR\tPROD\tVER\nHDR\tAccounting export\t2010\n");
            var model = new QuickBooksConversionModel();
            model.Parameters.DataPath = file;
            model.Parameters.IIFFilePath = file;
            CachingStatusEventArgs result = null;
            var done = new ManualResetEventSlim();
            // The first non-Started status is kept with its exception for the asserts.
            model.CachingProgress += (s, e) => { if (e.Status != CachingStatus.Started) { result = e; done.Set(); } };
            model.ConnectToCompanyAsync();
            Assert.True(done.Wait(30000));
            // The export is closed before the asserts, so a failed check does not leave it open.
            model.QBToSimplyAdapter.CloseQBCompany();
            Assert.Equal(CachingStatus.Error, result.Status);
            Assert.IsType<QuickBookFileFormatException>(result.Exception);
        }

        /// <summary>Records the message ids of stop alerts; answers nothing else.</summary>
        private sealed class RecordingAlert : AlertBase
        {
            /// <summary>
            /// Checked empty after mapping; StopAlert, StopAlertNotShow and StopAlertWithLink all
            /// add to it.
            /// </summary>
            public readonly List<SimplyMessageId> Stops = new List<SimplyMessageId>();
            public override void StopAlert(SimplyMessage message) { Stops.Add(message.MessageId); }
            public override void InfoAlert(SimplyMessage message) { }
            public override bool StopAlertNotShow(SimplyMessage message) { Stops.Add(message.MessageId); return false; }
            public override void AdviceAlert(SimplyMessage message) { }
            /// <summary>
            /// Questions get fixed answers (OK, nothing, cancel, ignore or 0), so the conversion
            /// never waits on a user.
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
            public override void StopAlertWithLink(SimplyMessage message, SimplyMessage hyperLink, bool isBusinessService) { Stops.Add(message.MessageId); }
        }
    }
}
