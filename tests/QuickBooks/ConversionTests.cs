/*
 * Reads a tab-separated export through the import adapter into data sets, builds a fresh company
 * database from the schema files, and feeds those data sets to the conversion's vendor and
 * customer adapters. It then checks the rows that land in the vendor and customer tables and the
 * lines written to the conversion log. The export is closed before the company is built. The
 * connection manager is connected before the adapters run and is cleared in finally, so no
 * connection or singleton state outlives the test. Values are read back with one ODBC query each,
 * through the port the connection manager returns.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using Accounting.Tests.Support;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks;
using Sage.Simply.DataAccess;
using Simply.ConnectionManagerService;
using Simply.Domain.QBConversion;
using Simply.Domain.Utility;
using Xunit;
using CreateDB = Sage.Simply.DataAccess.CreateDBUtil.CreateDBUtil;

namespace Accounting.Tests.QuickBooks
{
    /// <summary>
    /// The conversion's entity adapters (010 QBConversion) write the lists the import (006) reads
    /// from an export file into a new company that CreateDBUtil made.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class ConversionTests : IDisposable
    {
        /// <summary>
        /// Each "!" line names the columns for the rows of that type that follow it. The vendor
        /// rows point at the terms and the vendor type by name, and the job row names its parent
        /// customer before the colon. The second vendor has an empty first address line and HIDDEN
        /// set to Y.
        /// </summary>
        const string Export =
            "!HDR\tPROD\tVER\tREL\tIIFVER\tDATE\n" + "HDR\tAccounting export\t2007\tR1\t1\t2007-02-01\n" +
            "!TERMS\tNAME\tDUEDAYS\tDISCPER\tDISCDAYS\tTERMSTYPE\n" +
            "TERMS\tNet 30\t30\t2%\t10\t0\n" +
            "!VTYPE\tNAME\n" + "VTYPE\tSupplies\n" +
            "!CUST\tNAME\tBADDR1\tBADDR2\tBADDR3\tPHONE1\tLIMIT\tTERMS\tJOBSTATUS\n" +
            "CUST\tAcme Ltd\tAcme Ltd\t12 Elm St\tVictoria BC V8V 1A1\t250-555-0100\t2500\tNet 30\t\n" +
            "CUST\tAcme Ltd:Office Fit-out\t\t\t\t\t\t\tClosed\n" +
            "!VEND\tNAME\tADDR1\tADDR2\tADDR3\tPHONE1\tTAXID\tTERMS\tVTYPE\tHIDDEN\n" +
            "VEND\tPaper Supply Co\tPaper Supply Co\t5 Mill Rd\tVancouver BC V6B 1A1\t604-555-0199\t123456789\tNet 30\tSupplies\tN\n" +
            "VEND\tToner Direct\t\t9 Dock St\tNanaimo BC V9R 5K1\t\t\t\t\tY\n";

        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets its own folder, which
        /// Dispose deletes with everything in it.
        /// </summary>
        readonly string m_folder = Path.Combine(Path.GetTempPath(), "qbconv-" + Guid.NewGuid().ToString("N"));

        public ConversionTests() { Directory.CreateDirectory(m_folder); }

        public void Dispose() { Directory.Delete(m_folder, true); }

        static string SchemaDir
        {
            get
            {
                // Walks up from the test binaries' folder, one parent at a time, until it finds a
                // folder that holds the data access project; the schema files are read from below
                // that folder.
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(dir, "003_SageSimplyDataAccess")))
                {
                    dir = Path.GetDirectoryName(dir);
                }
                return Path.Combine(dir, "003_SageSimplyDataAccess", "src", "CreateDBUtil", "Schema");
            }
        }

        /// <summary>
        /// Opens a new ODBC connection on the given port for every call and returns the first
        /// column of the first row. ODBC parameters are positional, so the values must come in the
        /// same order as the "?" markers in the query.
        /// </summary>
        static object Scalar(string port, string sql, params object[] values)
        {
            using (var connection = new OdbcConnection(CompanyFolder.OdbcConnectionString(port)))
            using (var command = new OdbcCommand(sql, connection))
            {
                foreach (object value in values)
                {
                    command.Parameters.AddWithValue("?", value);
                }
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        [Fact]
        public void VendorsAndCustomersOfTheExportBecomeRecordsOfTheNewCompany()
        {
            string file = Path.Combine(m_folder, "company.iif");
            File.WriteAllText(file, Export);
            var qb = new QuickBooksAdapter(file);
            DataSet vendors, types, terms, customers;
            try
            {
                vendors = qb.GetEntityAdapter(QuickBooksEntities.Vendor).RetrieveRecords(true);
                types = qb.GetEntityAdapter(QuickBooksEntities.VendorType).RetrieveRecords(true);
                terms = qb.GetEntityAdapter(QuickBooksEntities.PaymentTerms).RetrieveRecords(true);
                customers = qb.GetEntityAdapter(QuickBooksEntities.CustomerJob).RetrieveRecords(true);
            }
            finally
            {
                // Closed in finally so the export is released even when a retrieval throws; the
                // data sets read above are still used after it is closed.
                qb.CloseConnection();
            }

            using (CompanyFolder company = CompanyFolder.Create())
            {
                // Builds the company's tables from the schema and the data dictionary before
                // anything connects to the company.
                Assert.True(new CreateDB().CreateDBTables(Path.Combine(SchemaDir, "simply.xsd"), Path.Combine(SchemaDir, "data dictionary definition.xml"),
                    company.SajPath, (int)CreateDB.SBL_FLG_EXCLUSIVE, "", CompanyFolder.DbUser, CompanyFolder.DbPassword, "", IntPtr.Zero));
                string port = null;
                string host = null;
                // Fills in port and host for the new company; the port is reused by every Scalar
                // call below.
                Assert.Equal(ConnectionManagerError.NoError, ConnectionManager.GetConnection(company.SajPath, ref port, ref host));
                Assert.True(ConnectionManager.Instance.Connect(host, CompanyFolder.Database, CompanyFolder.DbUser, CompanyFolder.DbPassword, port));
                try
                {
                    // Set up after the connection is made and before any adapter writes.
                    SimplySystem.Instance.SetDALSingletons();
                    // the conversion log goes into the new company's data folder
                    QuickBooksConversionParameters.Instance().SimplyCompanyFolder = company.Folder + Path.DirectorySeparatorChar;
                    QuickBooksConversionParameters.Instance().SimplyCompanyName = company.Name;
                    // The log has to exist before the imports, because the vendor adapter's
                    // entries are read back from it at the end.
                    Assert.True(ConversionLog.Instance().CreateLog());
                    // The terms names on the vendor rows are resolved against the terms table
                    // passed here: Net 30 gives 30 net days, 10 discount days and a discount of 2,
                    // as the checks below show.
                    new Simply.Domain.QBConversion.VendorAdapter().ImportRecords(vendors, types.Tables[0], terms.Tables[0]);

                    Assert.Equal(2L, Convert.ToInt64(Scalar(port, "SELECT COUNT(*) FROM tVendor")));
                    // Each column is queried on its own and the values are joined with "|", so one
                    // assertion covers the whole row. The third address line is split into city,
                    // province and postal code, and the phone number is rewritten with its area
                    // code in parentheses.
                    string paper = string.Join("|", new[] { "sStreet2", "sCity", "sProvState", "sPostalZip", "sPhone1", "sTaxId", "nNetDay", "nDiscDay", "fDiscPay", "bInactive" }
                        .Select(c => Convert.ToString(Scalar(port, "SELECT " + c + " FROM tVendor WHERE sName = ?", "Paper Supply Co"))));
                    Assert.Equal("5 Mill Rd|Vancouver|BC|V6B 1A1|(604) 555-0199|123456789|30|10|2|0", paper);
                    // HIDDEN Y becomes bInactive 1, while the first vendor's N became 0 above.
                    Assert.Equal("1", Convert.ToString(Scalar(port, "SELECT bInactive FROM tVendor WHERE sName = ?", "Toner Direct")));
                    // an empty first address line keeps the street and city of the lines after it
                    Assert.Equal("9 Dock St|Nanaimo", Convert.ToString(Scalar(port, "SELECT CONCAT_WS('|', sStreet2, sCity) FROM tVendor WHERE sName = ?", "Toner Direct")));
                    // Customers pass null where vendors passed the type table. The terms table is
                    // still given, so the first customer's terms resolve to 30 net days.
                    new Simply.Domain.QBConversion.CustomerJobAdapter().ImportRecords(customers, null, terms.Tables[0]);
                    // a job becomes a customer of its own under its full name
                    Assert.Equal(2L, Convert.ToInt64(Scalar(port, "SELECT COUNT(*) FROM tCustomr")));
                    string acme = string.Join("|", new[] { "sStreet2", "sCity", "sProvState", "sPostalZip", "dCrLimit", "nNetDay" }
                        .Select(c => Convert.ToString(Scalar(port, "SELECT " + c + " FROM tCustomr WHERE sName = ?", "Acme Ltd"))));
                    Assert.Equal("12 Elm St|Victoria|BC|V8V 1A1|2500|30", acme);
                    Assert.Equal(1L, Convert.ToInt64(Scalar(port, "SELECT COUNT(*) FROM tCustomr WHERE sName = ?", "Acme Ltd:Office Fit-out")));
                    // Backslashes are turned into forward slashes so the log path opens on systems
                    // where only '/' separates folders. Finding the second vendor's line shows the
                    // log took entries from the vendor import.
                    Assert.Contains("Vendor Toner Direct converted", File.ReadAllText(ConversionLog.Instance().FilePath.Replace('\\', '/')));
                }
                finally
                {
                    // Runs even when an assertion fails, so the next test in this serialized
                    // collection finds no open connection and no leftover connection manager
                    // singleton.
                    ConnectionManager.Instance.Disconnect();
                    ConnectionManager.ClearSingleton();
                }
            }
        }
    }
}
