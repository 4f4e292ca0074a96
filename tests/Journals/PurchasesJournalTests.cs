/*
 * Builds a small set of books on a JournalCompany and drives a PurchasesModel the way the
 * journal's screen would: choose the vendor by ID, validate its name, then add an expense line and
 * set its amount or quantities. AddBooks has to run first in each test, because the model works
 * from the accounts, fiscal year, linked payables account, vendor and current user that it saves.
 * Each test opens and disposes its own JournalCompany through a using block.
 */
using System;
using Accounting.Tests.Support;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Journals.APARJournals.APJournals;
using Xunit;

namespace Accounting.Tests.Journals
{
    /// <summary>
    /// The purchases journal model as the program makes it (new PurchasesModel, the edition
    /// factory supplying its version difference) on a company: a vendor chosen from the vendor
    /// list and an expense line entered.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class PurchasesJournalTests
    {
        /// <summary>
        /// Saves a group account whose stored number is the four-digit number times 10000. For
        /// example, 5100 becomes 51000000, the value the tests later pass to SetNewAccountNum.
        /// LockNextPID reserves the ID before the save.
        /// </summary>
        private static void AddAccount(int number, string name)
        {
            Account account = new Account();
            account.ID = account.LockNextPID();
            account.AcctNum = new AcctNum(number * 10000);
            account.Name = name;
            account.AccountType = AccountType.GroupAccount;
            account.Save();
        }

        /// <summary>Accounts 1060, 2200 and 5100, the fiscal year 2026, vendor Harbour Supply and a clerk who may use the journal.</summary>
        private static Vendor AddBooks()
        {
            AddAccount(1060, "Chequing");
            AddAccount(2200, "Accounts Payable");
            AddAccount(5100, "Supplies");
            Company.Instance.FiscalStart = new DateTime(2026, 1, 1);
            Company.Instance.FiscalEnd = new DateTime(2026, 12, 31);
            Company.Instance.Save();
            // The session date falls between the FiscalStart and FiscalEnd just saved.
            CompShared.Instance.SessionDate = new DateTime(2026, 3, 15);
            CompShared.Instance.Save();
            // 22000000 is account 2200 as AddAccount stores it (2200 × 10000). It is made the
            // linked payables account.
            LinkedAccounts.Instance.AccountPayable = new AcctNum(22000000);
            LinkedAccounts.Instance.SaveSetting();
            Vendor vendor = new Vendor();
            vendor.ID = vendor.LockNextPID();
            vendor.Name = "Harbour Supply";
            vendor.Save();
            User user = new User();
            user.ID = user.LockNextPID();
            user.Username = "clerk";
            user.PUJAccess = (short)AccessRights.BACCESS;
            user.Save();
            // Loading the saved clerk into User.Instance makes the model run under a user whose
            // PUJAccess is BACCESS.
            User.Instance.Load(user.ID);
            return vendor;
        }

        [Fact]
        public void InvoiceLineOnAVendorFromTheListTotalsWithoutDuty()
        {
            using (var company = new JournalCompany())
            {
                Vendor vendor = AddBooks();
                // A new model starts as an invoice, before any vendor or line is set.
                var model = new PurchasesModel();
                Assert.True(model.IsInvoice);
                model.APARLedgerID = vendor.ID;
                // A null result means the name was accepted. The list count of 1 is the single
                // vendor AddBooks saved.
                Assert.Null(model.APARLedgerNameValidating("Harbour Supply"));
                Assert.Equal(1, model.LedgerChoose.LedgerFactory.GetListRecManager().ListCollection.Count);
                Assert.True(model.IsCurrentAPARLedOnFile);
                Assert.True(model.IsShiptoVisible);
                Assert.False(model.ChargeDuty);

                var row = (PurchasesRow)model.JournalLines[0];
                // The row reference is taken from JournalLines[0] before a row is added at
                // position 1.
                model.APARInvoiceUtil.AddInvoiceRowAtPostion(1);
                row.SetNewAccountNum(new AcctNum(51000000));
                row.SetupNewAmount(100);

                // With one line of 100 and ChargeDuty false, the total and the line's real amount
                // are both 100, and the duty total stays 0.
                Assert.Equal(100, model.TotalAmount.Amount, 2);
                Assert.Equal(100, row.RealAmount.Amount, 2);
                Assert.Equal(0, model.DutyTotal.Amount, 2);
            }
        }

        /// <summary>A remaining quantity entered on a line ordered 10 becomes its back-order.</summary>
        [Fact]
        public void RemainingQuantityBecomesTheBackOrder()
        {
            using (var company = new JournalCompany())
            {
                Vendor vendor = AddBooks();
                var model = new PurchasesModel();
                model.APARLedgerID = vendor.ID;
                var row = (PurchasesRow)model.JournalLines[0];
                model.APARInvoiceUtil.AddInvoiceRowAtPostion(1);
                row.SetNewAccountNum(new AcctNum(51000000));
                // Ordering 10 makes BackOrdered 10. Setting a remaining quantity of 4 then
                // replaces it with 4.
                Assert.True(row.SetupNewOrder(10));
                Assert.Equal(10, row.BackOrdered, 4);

                Assert.True(row.SetupNewRemaining(4));
                Assert.Equal(4, row.BackOrdered, 4);
            }
        }
    }
}
