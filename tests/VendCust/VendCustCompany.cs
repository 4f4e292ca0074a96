using System;
using System.Data.Odbc;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Accounting.Tests.Support;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using SimplySDK.Reports.Support;
using Simply.ConnectionManagerService;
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

        /// <summary>
        /// A detail line (tCusTrDt) of a customer transaction: the invoice amount, or a payment (negative). The home amount is 0,
        /// as the journals write it on a home-currency transaction.
        /// </summary>
        public void CustLine(int id, int header, DateTime date, string source, short type, double amount)
        {
            Run("INSERT INTO tCusTrDt (lId, lCusTrId, dtDate, dAmount, dAmtHm, sSource, nTranType, dExchRate, bReversed) VALUES (?, ?, ?, ?, 0, ?, ?, 1, 0)",
                id, header, date, amount, source, type);
        }

        /// <summary>Builds the report of the options as the report window does (defaults first, then the changes) and returns its rows.</summary>
        public static List<T> Report<T>(ReportOptionsModel options, Action change = null)
        {
            if (change != null)
                change();
            ReportBuilder builder = options.CreateReportBuilder();
            Assert.True(builder.BuildReport(new Report(options), null));
            return Enumerable.Range(0, builder.Viewer.RawData.Count()).Select(i => builder.Viewer.RawData.GetData(i)).OfType<T>().ToList();
        }

        /// <summary>The body rows of a report the SDK displayed, each cell as its text (numbers in invariant form; a missing cell empty).</summary>
        public static List<string[]> Rows(ReportViewerSDK viewer)
        {
            var rows = new List<string[]>();
            for (int row = 1; row <= viewer.GetBodyCount; row++)
            {
                var cells = new List<string>();
                for (int col = 0; col < 20; col++)
                {
                    string text = string.Empty;
                    try { text = viewer.GetTextFromCell(row, col); }
                    catch (Exception) { try { text = viewer.GetDoubleFromCell(row, col).ToString(System.Globalization.CultureInfo.InvariantCulture); } catch (Exception) { } }
                    cells.Add(text);
                }
                rows.Add(cells.ToArray());
            }
            return rows;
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
                    var books = new VendCustCompany { Port = port };
                    Open(books);
                    body(books);
                }
                finally
                {
                    SimplySystem.Instance.FireCompanyClosedEvent();
                    ListRecMgr.SetLoadFromDatabaseFlag(false);
                    CompanySetting.SetLoadFromDatabaseFlag(false);
                    CompanySettingCollection.SetLoadFromDatabaseFlag(false);
                    ConnectionManager.Instance.Disconnect();
                    ConnectionManager.ClearSingleton();
                }
            }
        }

        /// <summary>
        /// What the program's start-up does after connecting: the data layer's singletons, lists and settings read from the
        /// database, the logged-on administrator and the session date.
        /// </summary>
        private static void Open(VendCustCompany books)
        {
            SimplySystem.Instance.SetDALSingletons();
            ListRecMgr.SetLoadFromDatabaseFlag(true);
            CompanySetting.SetLoadFromDatabaseFlag(true);
            CompanySettingCollection.SetLoadFromDatabaseFlag(true);
            Company.Instance.FiscalStart = new DateTime(2026, 1, 1);
            Company.Instance.FiscalEnd = new DateTime(2026, 12, 31);
            Company.Instance.Save();
            CompShared.Instance.SessionDate = new DateTime(2026, 3, 31);
            // the latest transaction date posting leaves (the transactions are written straight into the tables)
            CompShared.Instance.DateLatestTrans = new DateTime(2026, 3, 31);
            CompShared.Instance.Save();
            User user = new User();
            user.ID = user.LockNextPID();
            user.Username = "sysadmin";
            user.IsAdmin = true;
            user.Save();
            Assert.True(User.Instance.Load(user.ID));
            SimplyDALInfo.LoggedInUser = user.Username;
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

namespace Accounting.Tests.VendCust
{
    using System;

    /// <summary>Vendor rows and vendor transactions (header and detail lines), as VendCustCompany posts customer ones.</summary>
    internal static class VendCustCompanyVendors
    {
        public static void Vendor(this VendCustCompany books, int id, string name)
        {
            books.Run("INSERT INTO tVendor (lId, sName, lCurrncyId, lDfltDptId, bInactive) VALUES (?, ?, 0, 0, 0)", id, name);
        }

        public static void VendTrans(this VendCustCompany books, int id, int vendor, DateTime date, string source, short type)
        {
            books.Run("INSERT INTO tVenTr (lId, lVenId, dtDate, sSource, nTranType, nNetDay, bHasDetail, lCurrncyId, dExchRate) VALUES (?, ?, ?, ?, ?, 30, 1, 0, 1)",
                id, vendor, date, source, type);
        }

        /// <summary>A detail line of a vendor transaction: the invoice amount, or a payment (negative); home amount 0, as CustLine.</summary>
        public static void VendLine(this VendCustCompany books, int id, int header, DateTime date, string source, short type, double amount)
        {
            books.Run("INSERT INTO tVenTrDt (lId, lVenTrId, dtDate, dAmount, dAmtHm, sSource, nTranType, dExchRate, bReversed) VALUES (?, ?, ?, ?, 0, ?, ?, 1, 0)",
                id, header, date, amount, source, type);
        }
    }
}
