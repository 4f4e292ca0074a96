/*
 * Posts purchases, an order and a general entry into a company with sales tax through the SDK's
 * journals, then builds vendor, inventory and ledger reports and checks that each entry appears
 * once with the right amounts. Post must run first on fresh SdkBooks; besides the postings, it
 * adds two accounts and an item and sets four accounts' classes directly in tAccount. Build and
 * Data go through domain report options and read typed records from the viewer's raw data, while
 * the SDK report wrappers are read as string rows through VendCustCompany.Rows. Every posting is
 * dated in March 2026, so a single as-at date of March 31 covers them all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Accounting.Tests.Support;
using Accounting.Tests.VendCust;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Simply.Domain;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Domain.Reports.InventoryReports;
using Simply.Domain.Reports.InventoryReports.Transactions;
using Simply.Domain.Reports.VendCustReports;
using Simply.Domain.Reports.VendCustReports.VCAgedReports;
using Simply.Domain.Reports.VendCustReports.VCSaleReports;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using SimplySDK.GeneralModule;
using SimplySDK.PayableModule;
using SimplySDK.Reports.Financial.GeneralLedger;
using SimplySDK.Reports.Support;
using SimplySDK.Reports.VendCustReports.PendOrdersByVCReports;
using Xunit;

namespace Accounting.Tests.Sdk
{
    /// <summary>The purchase-side and ledger reports read what the SDK's journals post.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class PostedPurchaseReportTests
    {
        /// <summary>
        /// Posted: invoice P-1 on account (item B1, 10 at 5), invoice P-2 paid by cheque (office supplies, 2 at 50), order O-1
        /// not filled (B1, 4 at 5) and a general entry (office supplies 30 paid from the bank).
        /// </summary>
        private static void Post(SdkBooks books)
        {
            // AddPartners supplies the vendor Northwind Paper that every purchase below selects.
            books.AddPartners();
            // the clerk may also pay (the payments journal right an invoice paid at once needs)
            Sage.Simply.Domain.Entities.User.Instance.PYJAccess = (short)AccessRights.BACCESS;
            var accounts = books.Sdk.OpenAccountLedger();
            // The inventory and cost-of-goods accounts are added first so that item B1 can name
            // them below as its asset and expense accounts.
            foreach (var account in new[] { Tuple.Create(1520, "Inventory"), Tuple.Create(5100, "Cost of Goods Sold") })
            {
                Assert.True(accounts.InitializeNew());
                accounts.Number = account.Item1;
                accounts.Name = account.Item2;
                Assert.True(accounts.Save());
            }
            books.Sdk.CloseAccountLedger(ref accounts);
            // These class updates bypass the SDK and pick the rows by lId; the same ids are the
            // AccountNum keys that the trial balance is read by later.
            books.Scalar("UPDATE tAccount SET nAcctClass = ? WHERE lId = ?", (int)Sage.Simply.Domain.Entities.AssetAcctGroup.CLASSETBANK, 10600000);
            books.Scalar("UPDATE tAccount SET nAcctClass = ? WHERE lId = ?", (int)AcctClasses.ACINV, 15200000);
            books.Scalar("UPDATE tAccount SET nAcctClass = ? WHERE lId = ?", (int)AcctClasses.ACREV, 40200000);
            books.Scalar("UPDATE tAccount SET nAcctClass = ? WHERE lId = ?", (int)AcctClasses.ACEXP, 51000000);
            var items = books.Sdk.OpenInventoryLedger();
            Assert.True(items.InitializeNew());
            items.Number = "B1";
            items.Name = "Paper box";
            items.AssetAccount = "1520";
            items.RevenueAccount = "4020";
            items.ExpenseAccount = "5100";
            Assert.True(items.Save());
            books.Sdk.CloseInventoryLedger(ref items);

            // One journal instance posts all three documents, and the vendor is selected again
            // before each one.
            PurchasesJournal purchases = books.Sdk.OpenPurchasesJournal();
            Assert.True(purchases.SelectAPARLedger("Northwind Paper") > 0);
            purchases.SetJournalDate("03/20/2026");
            purchases.InvoiceNumber = "P-1";
            // This item line takes its accounts from B1, so no line account is set; 10 at 5 makes
            // P-1's 50.
            purchases.SetItemNumber("B1", 1);
            purchases.SetQuantity(10, 1);
            purchases.SetPrice(5, 1);
            Assert.True(purchases.Post());

            Assert.True(purchases.SelectAPARLedger("Northwind Paper") > 0);
            // Choosing the paid-by type makes P-2 an invoice paid at once, and the test requires a
            // non-zero result.
            Assert.NotEqual(0, purchases.SelectPaidByType(SimplyLanguage.Instance.GetString("Journal", "PDTYPECASH")));
            purchases.SetJournalDate("03/21/2026");
            purchases.InvoiceNumber = "P-2";
            purchases.SetDescription("Paper", 1);
            purchases.SetQuantity(2, 1);
            purchases.SetPrice(50, 1);
            // This description line carries an account instead of an item: 2 at 50 makes 100
            // charged to 5300.
            purchases.SetLineAccount("5300", 1);
            Assert.True(purchases.Post());

            // After the transaction type switches to purchase order, SetOrdered records the 4 as
            // ordered rather than received.
            purchases.SelectTransType(SimplyLanguage.Instance.GetString("Todolist", "TODOPURORDER"));
            Assert.True(purchases.SelectAPARLedger("Northwind Paper") > 0);
            purchases.SetJournalDate("03/22/2026");
            purchases.OrderQuoteNum = "O-1";
            purchases.SetItemNumber("B1", 1);
            purchases.SetOrdered(4, 1);
            purchases.SetPrice(5, 1);
            Assert.True(purchases.Post());
            books.Sdk.ClosePurchasesJournal(ref purchases);

            GeneralJournal gj = books.Sdk.OpenGeneralJournal();
            gj.SetJournalDate("03/15/2026");
            gj.Source = "G-1";
            gj.Comment = "Paper";
            gj.SetAccount("5300", 1);
            gj.SetDebit(30, 1);
            gj.SetAccount("1060", 2);
            gj.SetCredit(30, 2);
            Assert.True(gj.Post());
            books.Sdk.CloseGeneralJournal(ref gj);
        }

        /// <summary>
        /// Fails the test if BuildReport returns false and otherwise returns the builder, so its
        /// viewer can be read.
        /// </summary>
        private static ReportBuilder Build(ReportOptionsModel options)
        {
            ReportBuilder builder = options.CreateReportBuilder();
            Assert.True(builder.BuildReport(new Report(options), null));
            return builder;
        }

        /// <summary>
        /// Walks the viewer's raw data by index and keeps only the records of type T, dropping any
        /// other record types.
        /// </summary>
        private static List<T> Data<T>(ReportBuilder builder)
        {
            return Enumerable.Range(0, builder.Viewer.RawData.Count()).Select(i => builder.Viewer.RawData.GetData(i)).OfType<T>().ToList();
        }

        /// <summary>
        /// The company has sales tax, but no line sets a tax code, so every amount checked below is
        /// before tax.
        /// </summary>
        [Fact]
        public void PurchaseAndLedgerReportsShowThePostedEntriesOnce()
        {
            using (var books = new SdkBooks(SdkCompany.CreateWithSalesTax()))
            {
                Post(books);
                DateTime end = new DateTime(2026, 3, 31);

                // vendor aged detail: both invoices, current, and the payment of the one paid at once; 50 owed
                var aged = new VCAgedReportOptions(VersionFactoryDomain.Instance.CreateVCAgedReportDiffVend());
                aged.InitializeToDoReport();
                aged.IsSummary = false;
                aged.ReportDate.AsAtDate = end;
                List<VCAgedOverdueDetRptRecord> agedRows = Data<VCAgedOverdueDetRptRecord>(Build(aged));
                // Traced: P-1 is 10 at 5 = 50, P-2 is 2 at 50 = 100, and its payment shows as
                // -100, leaving 50 owed.
                Assert.Equal(new double[] { 50, 100, -100 }, agedRows.Select(r => r.CurrentAmt).ToArray());
                Assert.Equal(new[] { "P-1", "P-2" }, agedRows.Take(2).Select(r => r.Source).ToArray());
                Assert.All(agedRows.Take(2), r => Assert.Equal("Invoice", r.TransTypeStr));
                Assert.Equal(50, agedRows.Sum(r => r.TotalAmt), 6);

                // vendor purchases: each invoice line once (quantity, unit, price, amount) and their total
                var purchased = new VCSaleReportOptions(new VCSaleReportDiffVend());
                purchased.InitAsDefaultTemplate();
                purchased.IsSummary = false;
                purchased.DateRange.StartDate = new DateTime(2026, 1, 1);
                purchased.DateRange.EndDate = end;
                // Inventory-type items with categories are included, and P-2's description line
                // must still appear in the rows below.
                purchased.InventorySelect.InventoryType = InvtSelectFrom.INVENTTYPE_INVENTORY;
                purchased.IncludeCatInventory = true;
                List<string[]> rows = VendCustCompany.Rows(new ReportViewerSDK(Build(purchased)));
                // From index 5 the cells are quantity, unit, price and amount; only three cells
                // are checked on P-2's row.
                Assert.Equal(new[] { "10", "Each", "5", "50" }, rows.Single(r => r.Contains("P-1")).Skip(5).Take(4).ToArray());
                Assert.Equal(new[] { "2", "50", "100" }, rows.Single(r => r.Contains("P-2")).Skip(5).Take(3).ToArray());
                // 150 is 50 plus 100, and it must appear in exactly one row.
                Assert.Single(rows, r => r.Contains("150"));

                // inventory transactions: the 10 bought in at 50, the order not
                int item = Convert.ToInt32(books.Scalar("SELECT lId FROM tInvent WHERE sPartCode = 'B1'"));
                // The item's id, read back from tInvent, selects it in the transaction report.
                var moves = new InvtTransactionsOptionsModel();
                moves.InitializeToDoReport();
                moves.IsSummary = false;
                moves.InventorySelect.InventSelect.CopyOverSelectedIDs(new BasicList<int> { item });
                moves.DateRange.StartDate = new DateTime(2026, 1, 1);
                moves.DateRange.EndDate = end;
                // Single holds because only P-1 moves the item: 10 in at 5 = 50, while order O-1
                // shows no transaction.
                InvtTransReportData move = Assert.Single(Data<InvtTransReportData>(Build(moves)));
                Assert.Equal(10, move.QuantityIn, 6);
                Assert.Equal(50, move.Amount, 6);

                // pending purchase orders: the order (20) with its 4 still to come
                var pending = new PendOrdersByVndReportSDK();
                // DoReport returns the options, which are cast so that the detail view can be
                // selected before the report runs.
                Assert.True(((PendOrdersByVCReportOptionsSDK)pending.DoReport()).SelectDetail());
                rows = VendCustCompany.Rows(pending.ClickOKWithOptions());
                // O-1's total is 4 at 5 = 20, and B1's row shows the 4 still on order.
                Assert.Contains("20", rows.Single(r => r.Contains("O-1")));
                Assert.Contains("4", rows.Single(r => r.Contains("B1")));

                // trial balance
                TrialBalanceReportOptionsModel trial = VersionFactoryDomain.Instance.CreateTrialBalanceReportOptionsModel();
                trial.InitAsDefaultTemplate();
                trial.FiscalYear = CONST.REPORT_THIS_FISCYR;
                trial.FiscalAsAtDate.AsAtDate = end;
                // Lines with AccountNum 0 or no balances are dropped before the rest are keyed by
                // account, and only the first balance of each line is checked.
                Dictionary<int, double> balances = Data<FinancialStateRptLine>(Build(trial)).Where(l => l.AccountNum != 0 && l.Balances.Count > 0)
                    .ToDictionary(l => l.AccountNum, l => l.Balances[0]);
                // -130 is the 100 paid for P-2 plus the 30 of the general entry; 130 on 53000000
                // is the same 100 + 30, and the two 50s come from P-1 on account.
                Assert.Equal(-130, balances[10600000], 6);
                Assert.Equal(50, balances[15200000], 6);
                Assert.Equal(50, balances[22000000], 6);
                Assert.Equal(130, balances[53000000], 6);

                // general ledger from March 1: each entry once
                // in each of its two accounts; office supplies' lines J2 and J3 and their debit total
                var ledger = new GeneralLedgerReportSDK();
                var ledgerOptions = (GeneralLedgerReportOptionsSDK)ledger.DoReport();
                ledgerOptions.SetStartDate("03/01/2026");
                // The finish date defaults to the session's 03/31/2026, so from March 1 the range
                // takes in every posting date.
                Assert.Equal("03/31/2026", ledgerOptions.GetFinishDate());
                rows = VendCustCompany.Rows(ledger.ClickOKWithOptions());
                // Each entry must appear on exactly two rows, one for each account it touches.
                foreach (string entry in new[] { "J1", "J2", "J3" })
                    Assert.Equal(2, rows.Count(r => r.Contains(entry)));
                int supplies = rows.FindIndex(r => r.Contains("Office Supplies"));
                // The two rows after Office Supplies are P-2 and G-1 with debits of 100 and 30,
                // and the third row carries their total of 130 in column 1.
                Assert.Equal(new[] { "P-2", "G-1" }, rows.Skip(supplies + 1).Take(2).Select(r => r[3]).ToArray());
                Assert.Equal(new[] { "100", "30" }, rows.Skip(supplies + 1).Take(2).Select(r => r[5]).ToArray());
                Assert.Equal("130", rows[supplies + 3][1]);
            }
        }
    }
}
