using System;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.InteropToLegacy;
using Simply.ConnectionManagerService;
using Simply.Domain.Utility;

namespace SdkExample.MakeCompany
{
    /// <summary>
    /// Makes a company the SDK example can open: the host's new-company step (NAME.SAJ beside
    /// NAME.SAI, the tables and the starting rows with the home currency, four-digit account ranges),
    /// then what the host's setup would write before a program posts: invoice lookup on, this year as
    /// the fiscal year (its start also the earliest transaction date) and today as the session date, the price lists, the next invoice number, linked
    /// accounts, a chart in logical order (headings, totals, the linked accounts with 1060 a bank
    /// account, the current earnings account; each account in the home currency), and a user with
    /// every right (full access; view, modify and report in every ledger and journal) and the third-party right.
    /// Usage: MakeCompany DIR/NAME.SAI USER PASSWORD (the connection manager must be running).
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: MakeCompany DIR/NAME.SAI USER PASSWORD");
                return 2;
            }
            SimplySystem.Instance.SetDALSingletons();
            if (!SAMisc.CreateNewDatabase(IntPtr.Zero, args[0], 1))
            {
                Console.Error.WriteLine("The company was not made (is the connection manager running, and NAME.SAJ not there yet?).");
                return 1;
            }
            try
            {
                // Transactions show and take accounts by number.
                CompOther.Instance.AcctInTrn = true;
                // Invoices keep their lookup details (adjusting a posted invoice needs them).
                CompOther.Instance.EnableInvoiceLookup = true;
                CompOther.Instance.Save();
                // The earliest transaction date is the fiscal start, as the host's setup sets it.
                Company.Instance.ConversionDate = Company.Instance.FiscalStart = new DateTime(DateTime.Today.Year, 1, 1);
                Company.Instance.FiscalEnd = new DateTime(DateTime.Today.Year, 12, 31);
                Company.Instance.Save();
                CompShared.Instance.SessionDate = DateTime.Today;
                CompShared.Instance.InvNum = 1;
                CompShared.Instance.Save();
                foreach (var list in new[] { Tuple.Create(1, "Regular"), Tuple.Create(2, "Preferred"), Tuple.Create(3, "Web Price") })
                {
                    PriceList priceList = new PriceList(list.Item1);
                    priceList.Desc = list.Item2;
                    priceList.Editable = false;
                    priceList.Save();
                }
                // The linked accounts: the account line (receivables, payables, retained earnings,
                // receipts and payments through chequing) and the department line.
                LinkedAccountsLine accountLine = new LinkedAccountsLine(1, 1);
                accountLine.AcNaccRec = 12000000;
                accountLine.AcNcashC = accountLine.AcNcashV = 10600000;
                accountLine.AcNaccPay = 22000000;
                accountLine.AcNretErn = 35600000;
                accountLine.Save();
                new LinkedAccountsLine(1, 2).Save();
                // The payroll income settings are read by ID from the first.
                new IncomePrlSetting(1, IncomePrlSetting.Adv).Save();
                // the chart in logical order: each group's heading (H), its accounts (postable R; the
                // current earnings X, which the balance sheet fills) and its total (T)
                int id = 1;
                foreach (var account in new[] { Tuple.Create(1000, "CURRENT ASSETS", "H"), Tuple.Create(1060, "Chequing", "R"),
                    Tuple.Create(1200, "Accounts Receivable", "R"), Tuple.Create(1299, "TOTAL CURRENT ASSETS", "T"),
                    Tuple.Create(2000, "CURRENT LIABILITIES", "H"), Tuple.Create(2200, "Accounts Payable", "R"), Tuple.Create(2699, "TOTAL CURRENT LIABILITIES", "T"),
                    Tuple.Create(3000, "EARNINGS", "H"), Tuple.Create(3560, "Retained Earnings", "R"), Tuple.Create(3600, "Current Earnings", "X"),
                    Tuple.Create(3699, "TOTAL EARNINGS", "T"), Tuple.Create(4000, "REVENUE", "H"), Tuple.Create(4020, "Sales", "R"),
                    Tuple.Create(4999, "TOTAL REVENUE", "T"), Tuple.Create(5000, "EXPENSES", "H"), Tuple.Create(5999, "TOTAL EXPENSES", "T") })
                {
                    Account row = new Account();
                    row.ID = id++;
                    row.AcctNum = new AcctNum(account.Item1 * 10000);
                    row.Name = account.Item2;
                    row.AccountType = AccountType.CreateAccounType(account.Item3);
                    // in the home currency, as the account ledger gives a new account
                    row.Currency = Currencies.Instance.GetHomeCurrency();
                    if (account.Item1 == 1060)
                    {
                        row.AcctClass = AssetAcctGroup.CLASSETBANK;
                    }
                    row.Allocate = account.Item1 >= 4000 && account.Item3 == "R";
                    row.Save();
                }
                string password = args[2];
                string encrypted = string.Empty;
                PasswordUtil.Encrypt(ref password, ref encrypted);
                User user = new User();
                user.ID = user.LockNextPID();
                user.Username = args[1];
                user.Password = encrypted;
                user.ThirdParty = 2;
                // every right (view, modify and report) in every ledger and journal, as the host's first user has
                user.IsFullAccess = true;
                user.GLAccess = user.PAAccess = user.REAccess = user.PRAccess = user.INAccess = user.PJAccess = user.TBAccess = (short)AccessRights.AACCESS;
                user.GJAccess = user.PUJAccess = user.SJAccess = user.RJAccess = user.PYJAccess = user.PRJAccess = user.IJAccess = (short)AccessRights.AACCESS;
                user.BRAccess = user.DSAccess = (short)AccessRights.AACCESS;
                user.Save();
            }
            finally
            {
                SimplySystem.Instance.FireCompanyClosedEvent();
                ConnectionManager.Instance.Disconnect();
                string port = string.Empty, host = string.Empty;
                if (ConnectionManager.GetConnection(args[0], ref port, ref host) == ConnectionManagerError.NoError)
                {
                    ConnectionManager.SignalToCloseConnection(args[0], port, ref host);
                }
            }
            Console.WriteLine("Made " + args[0] + " with user " + args[1]);
            return 0;
        }
    }
}
