using System;
using System.IO;
using Accounting.Tests.Support;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.CreateDBUtil;
using Sage.Simply.Domain.Entities;
using Simply.ConnectionManagerService;
using Simply.Domain.Utility;

namespace Accounting.Tests.Sdk
{
    /// <summary>
    /// A company file made the program's way: the tables and starting rows from the schema through
    /// CreateDBUtil, then users saved through the User entity with passwords encrypted by
    /// PasswordUtil. Dispose closes its database server and deletes it.
    /// </summary>
    internal sealed class SdkCompany : IDisposable
    {
        private readonly CompanyFolder m_folder;

        private SdkCompany(CompanyFolder folder)
        {
            m_folder = folder;
        }

        /// <summary>The company file (NAME.SAI) a program opens.</summary>
        public string FilePath { get { return m_folder.SaiPath; } }

        public static SdkCompany Create()
        {
            var company = new SdkCompany(CompanyFolder.Create("SDK"));
            string schema = Path.Combine(SourceRoot(), "003_SageSimplyDataAccess", "src", "CreateDBUtil", "Schema");
            bool created = new CreateDBUtil().CreateDBTables(Path.Combine(schema, "simply.xsd"),
                Path.Combine(schema, "data dictionary definition.xml"), company.m_folder.SajPath, 0, string.Empty,
                CompanyFolder.DbUser, CompanyFolder.DbPassword, string.Empty, IntPtr.Zero);
            if (!created)
            {
                company.Dispose();
                throw new InvalidOperationException("CreateDBTables failed");
            }
            return company;
        }

        /// <summary>
        /// A company with the books a program needs before it posts: fiscal year 2026, session
        /// date 2026-03-31, four-digit accounts in five ranges, and the accounts of Accounts.
        /// </summary>
        public static SdkCompany CreateWithBooks()
        {
            SdkCompany company = Create();
            try
            {
                company.Connected(() =>
                {
                    CompOther.Instance.AcctNumLen = 4;
                    // Transactions show and take accounts by number.
                    CompOther.Instance.AcctInTrn = true;
                    // Invoices keep their lookup details (adjusting a posted invoice needs them), as the host's settings have it.
                    CompOther.Instance.EnableInvoiceLookup = true;
                    CompOther.Instance.Save();
                    Company.Instance.FiscalStart = new DateTime(2026, 1, 1);
                    Company.Instance.FiscalEnd = new DateTime(2026, 12, 31);
                    Company.Instance.Save();
                    CompShared.Instance.SessionDate = new DateTime(2026, 3, 31);
                    CompShared.Instance.Save();
                    short group = 1;
                    foreach (int start in new[] { 10000000, 20000000, 30000000, 40000000, 50000000 })
                    {
                        AccountRange range = new AccountRange();
                        range.Id = group;
                        range.AccountGroup = AccountGroup.CreateAccountGroupByID(group++);
                        range.StartAcctNum = new AcctNum(start);
                        range.EndAcctNum = new AcctNum(start + 9999999);
                        range.Save();
                    }
                    // The linked accounts: the account line (receivables, payables, retained earnings) and the department line.
                    LinkedAccountsLine accountLine = new LinkedAccountsLine(1, 1);
                    accountLine.AcNaccRec = 12000000;
                    // Receipts and payments go through the chequing account (the sales and purchases journals need both).
                    accountLine.AcNcashC = accountLine.AcNcashV = 10600000;
                    accountLine.AcNaccPay = 22000000;
                    accountLine.AcNretErn = 35600000;
                    accountLine.Save();
                    new LinkedAccountsLine(1, 2).Save();
                    // The payroll income settings are read by ID from the first (the advance, a linked control account).
                    new IncomePrlSetting(1, IncomePrlSetting.Adv).Save();
                    int id = 1;
                    foreach (var account in Accounts)
                    {
                        Account row = new Account();
                        row.ID = id++;
                        row.AcctNum = new AcctNum(account.Item1 * 10000);
                        row.Name = account.Item2;
                        row.AccountType = account.Item1 == 3600 ? Sage.Simply.Domain.DataTypes.AccountType.CurrentEarningAccount : Sage.Simply.Domain.DataTypes.AccountType.GroupAccount;
                        // Revenue and expense accounts take project allocations.
                        row.Allocate = account.Item1 >= 4000;
                        row.Save();
                    }
                });
            }
            catch
            {
                company.Dispose();
                throw;
            }
            return company;
        }

        /// <summary>The accounts of CreateWithBooks (four-digit number, name): postable, but for the current earnings (3600).</summary>
        public static readonly Tuple<int, string>[] Accounts =
        {
            Tuple.Create(1060, "Chequing"), Tuple.Create(1200, "Accounts Receivable"),
            Tuple.Create(2200, "Accounts Payable"), Tuple.Create(3560, "Retained Earnings"),
            Tuple.Create(3600, "Current Earnings"), Tuple.Create(4020, "Sales"), Tuple.Create(5300, "Office Supplies")
        };

        /// <summary>
        /// Saves a user; thirdParty is the third-party right (0: none), rights the access to every
        /// ledger and journal (bit 1 view, bit 2 change).
        /// </summary>
        public void AddUser(string name, string password, short thirdParty, short rights = 0)
        {
            Connected(() =>
            {
                string encrypted = string.Empty;
                PasswordUtil.Encrypt(ref password, ref encrypted);
                User user = new User();
                user.ID = user.LockNextPID();
                user.Username = name;
                user.Password = encrypted;
                user.ThirdParty = thirdParty;
                user.GLAccess = user.PAAccess = user.REAccess = user.PRAccess = user.INAccess = user.PJAccess = rights;
                user.GJAccess = user.PUJAccess = user.SJAccess = rights;
                user.Save();
            });
        }

        /// <summary>
        /// A company with books (CreateWithBooks) that charges one sales tax, as the host's setup
        /// writes it in tax revision 1: the account 2650 GST Charged on Sales, the authority GST
        /// (id 1) that reports on its tax with that account for sales, and the code G (id 11, the
        /// first free code id) with a 5% refundable detail for GST, used in sales and purchases.
        /// </summary>
        public static SdkCompany CreateWithSalesTax()
        {
            SdkCompany company = CreateWithBooks();
            try
            {
                company.Connected(() =>
                {
                    Account account = new Account();
                    account.ID = Accounts.Length + 1;
                    account.AcctNum = new AcctNum(GstAccount * 10000);
                    account.Name = "GST Charged on Sales";
                    account.Save();
                    TaxAuth gst = new TaxAuth(1, 1);
                    gst.LastRev = 1;
                    gst.Name = gst.NameF = "GST";
                    gst.SalesAcctNum = new AcctNum(GstAccount * 10000);
                    gst.TaxRpt = 1;
                    gst.Save();
                    TaxCode code = new TaxCode();
                    code.ID = TaxCode.TAXCODE_STARTID;
                    code.Code = "G";
                    code.Description = code.DescF = "GST";
                    code.FirstRev = code.LastRev = 1;
                    code.UseInFlag = Sage.Simply.DataTypes.TAX_USE.Both;
                    code.Save();
                    TaxCodeDetail detail = new TaxCodeDetail();
                    detail.TaxCodeId = code.ID;
                    detail.TaxAuthID = gst.Id;
                    detail.FirstRev = detail.LastRev = 1;
                    detail.Percent = 5;
                    detail.Refundable = true;
                    detail.Status = Sage.Simply.DataTypes.TaxStatus.Act;
                    detail.Save();
                });
            }
            catch
            {
                company.Dispose();
                throw;
            }
            return company;
        }

        /// <summary>The GST account of CreateWithSalesTax (four-digit number).</summary>
        public const int GstAccount = 2650;

        /// <summary>Runs body connected to the company's database as the data layer (not through the SDK).</summary>
        private void Connected(Action body)
        {
            string port = string.Empty, host = string.Empty;
            if (ConnectionManager.GetConnection(FilePath, ref port, ref host) != ConnectionManagerError.NoError)
            {
                throw new InvalidOperationException("no database server for " + FilePath);
            }
            try
            {
                ConnectionManager.Instance.Connect(host, CompanyFolder.Database, CompanyFolder.DbUser, CompanyFolder.DbPassword, port);
                SimplySystem.Instance.SetDALSingletons();
                body();
            }
            finally
            {
                SimplySystem.Instance.FireCompanyClosedEvent();
                ConnectionManager.Instance.Disconnect();
                ConnectionManager.SignalToCloseConnection(FilePath, port, ref host);
            }
        }

        public void Dispose()
        {
            m_folder.Dispose();
        }

        /// <summary>The repository root (the folder holding the numbered parts).</summary>
        private static string SourceRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !Directory.Exists(Path.Combine(dir, "003_SageSimplyDataAccess")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            }
            if (dir == null)
            {
                throw new DirectoryNotFoundException("003_SageSimplyDataAccess not found above " + AppDomain.CurrentDomain.BaseDirectory);
            }
            return dir;
        }
    }
}
