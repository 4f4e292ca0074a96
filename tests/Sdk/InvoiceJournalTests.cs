/*
 * Posts sales and purchase invoices, orders and quotes through the SDK journals and checks the
 * rows they leave in customer, vendor, journal-entry, inventory, order and lot tables. The helpers
 * Fill, ItemLines, OrderAndQuote, AddWidget and BuySerializedUnderFifo take the shared
 * InvoiceJournal type, so one helper serves both SalesJournal and PurchasesJournal. Refusals are
 * caught through LedgerTests.Refused and judged by their message text or SimplyMessageId. Company
 * settings such as serial numbers and FIFO costing are switched on CompOther and saved before a
 * journal is opened. Some item and order rows are changed by SQL to set up the state a test needs.
 */
using System;
using Accounting.Tests.Support;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Utility;
using SimplySDK;
using SimplySDK.GeneralModule;
using SimplySDK.InventoryModule;
using SimplySDK.PayableModule;
using SimplySDK.ReceivableModule;
using SimplySDK.Support;
using Xunit;

namespace Accounting.Tests.Sdk
{
    /// <summary>
    /// Sales and purchase invoices through the SDK, with the rows each leaves.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class InvoiceJournalTests
    {
        /// <summary>One line on an account: 2 at 50.</summary>
        private static void Fill(InvoiceJournal journal, string partner, string number, string account)
        {
            // Selecting the partner must succeed before anything else is set. The single line
            // carries no item: 2 at 50 is 100, posted to the given account.
            Assert.True(journal.SelectAPARLedger(partner) > 0);
            journal.SetJournalDate("03/20/2026");
            // The purchase test passes an empty number here to draw the blank-number refusal.
            journal.InvoiceNumber = number;
            journal.SetDescription("Consulting", 1);
            journal.SetQuantity(2, 1);
            journal.SetPrice(50, 1);
            journal.SetLineAccount(account, 1);
        }

        [Fact]
        public void SalesInvoiceLeavesItsRows()
        {
            using (var books = new SdkBooks())
            {
                books.AddPartners();
                SalesJournal sales = books.Sdk.OpenSalesJournal();
                Fill(sales, "Harbour Cafe", "1001", "4020");
                // 2 × 50 with no tax gives 100.
                Assert.Equal(100.0, sales.GetTotalAmount());
                Assert.True(sales.Post());
                // The customer owes the invoice; the entry debits receivables and credits sales
                // (amounts stored as they move each account's own balance).
                Assert.Equal(100.0, Convert.ToDouble(books.Scalar("SELECT SUM(d.dAmount) FROM tCusTr t JOIN tCusTrDt d ON d.lCusTrId = t.lId WHERE t.sSource = ?", "1001")));
                // The invoice's entry is the latest one, found as the highest tJourEnt id.
                int entry = Convert.ToInt32(books.Scalar("SELECT MAX(lId) FROM tJourEnt"));
                Assert.Equal(100.0, Convert.ToDouble(books.Scalar("SELECT dAmount FROM tJEntAct WHERE lJEntId = ? AND lAcctId = ?", entry, 12000000)));
                Assert.Equal(100.0, Convert.ToDouble(books.Scalar("SELECT dAmount FROM tJEntAct WHERE lJEntId = ? AND lAcctId = ?", entry, 40200000)));
                // The item transaction row is matched on the invoice number in sSource1, and its
                // line carries the quantity of 2.
                Assert.Equal(2.0, Convert.ToDouble(books.Scalar("SELECT l.dQty FROM tITRec r JOIN tITRLine l ON l.lITRecId = r.lId WHERE r.sSource1 = ?", "1001")));
                // The item transaction carries the sales invoice number the lookups and reports read.
                Assert.Equal((int)IT_JOURTYPES.IT_JT_SALESINV, Convert.ToInt32(books.Scalar("SELECT nJournal FROM tITRec WHERE sSource1 = ?", "1001")));

                books.Sdk.CloseSalesJournal(ref sales);
                // After the journal closes there is exactly one customer transaction.
                Assert.Equal(1L, books.Count("SELECT COUNT(*) FROM tCusTr"));
            }
        }

        [Fact]
        public void PurchaseInvoiceLeavesItsRows()
        {
            using (var books = new SdkBooks())
            {
                books.AddPartners();
                PurchasesJournal purchases = books.Sdk.OpenPurchasesJournal();
                Fill(purchases, "Northwind Paper", "", "5300");
                // The purchase is refused before anything posts because Fill was given an empty
                // invoice number.
                Assert.Equal("The Invoice number cannot be left blank.", LedgerTests.Refused(purchases.Post).Message);
                purchases.InvoiceNumber = "P-77";
                // The same journal posts once the number is set, without being refilled.
                Assert.True(purchases.Post());
                Assert.Equal(100.0, Convert.ToDouble(books.Scalar("SELECT SUM(d.dAmount) FROM tVenTr t JOIN tVenTrDt d ON d.lVenTrId = t.lId WHERE t.sSource = ?", "P-77")));
                int entry = Convert.ToInt32(books.Scalar("SELECT MAX(lId) FROM tJourEnt"));
                // The expense debit on 5300 and the payables line on 2200 are both stored as +100.
                Assert.Equal(100.0, Convert.ToDouble(books.Scalar("SELECT dAmount FROM tJEntAct WHERE lJEntId = ? AND lAcctId = ?", entry, 53000000)));
                Assert.Equal(100.0, Convert.ToDouble(books.Scalar("SELECT dAmount FROM tJEntAct WHERE lJEntId = ? AND lAcctId = ?", entry, 22000000)));

                books.Sdk.ClosePurchasesJournal(ref purchases);
            }
        }

        /// <summary>A blank tax code is "no tax" on a sales and a purchase line (the company has no tax authorities).</summary>
        [Fact]
        public void ABlankTaxCodeIsNoTaxOnASaleAndAPurchase()
        {
            using (var books = new SdkBooks())
            {
                books.AddPartners();
                SalesJournal sales = books.Sdk.OpenSalesJournal();
                Fill(sales, "Harbour Cafe", "1003", "4020");
                sales.SetTaxCodeString("", 1);
                Assert.Equal(0.0, sales.GetTaxAmount(1));
                Assert.True(sales.Post());
                books.Sdk.CloseSalesJournal(ref sales);
                PurchasesJournal purchases = books.Sdk.OpenPurchasesJournal();
                Fill(purchases, "Northwind Paper", "P-81", "5300");
                purchases.SetTaxCodeString("", 1);
                Assert.Equal(0.0, purchases.GetTaxAmount(1));
                Assert.True(purchases.Post());
                books.Sdk.ClosePurchasesJournal(ref purchases);
            }
        }

        [Fact]
        public void PurchaseLineAllocatedToAProjectPostsItsAllocation()
        {
            using (var books = new SdkBooks())
            {
                books.AddPartners();
                var projects = books.Sdk.OpenProjectLedger();
                Assert.True(projects.InitializeNew());
                projects.Name = "Alpha";
                projects.StartDate = new DateTime(2026, 1, 1);
                Assert.True(projects.Save());
                books.Sdk.CloseProjectLedger(ref projects);

                PurchasesJournal purchases = books.Sdk.OpenPurchasesJournal();
                Fill(purchases, "Northwind Paper", "P-80", "5300");
                ProjectAllocation allocation = purchases.AllocateLine(1);
                allocation.SetProject("Alpha", 1);
                allocation.SetAmount(100, 1);
                Assert.True(allocation.Save());
                Assert.True(purchases.Post());
                books.Sdk.ClosePurchasesJournal(ref purchases);
                // The expense line's allocation is on the expense account's line of the entry.
                Assert.Equal(100.0, Convert.ToDouble(books.Scalar("SELECT p.dAmount FROM tJEntPrj p JOIN tJEntAct a ON a.lJEntId = p.lJEntId AND a.nLineNum = p.nLineNumAc WHERE a.lAcctId = ?", 53000000)));
                // The project income report shows it as the project's expense.
                var income = new Simply.Domain.Reports.ProjectReports.ProjectIncomeReportOptions();
                // Summary mode returns a single ProjectIncomeSumRptLine. The cast fails if Single
                // yields another line type.
                income.InitAsDefaultTemplate();
                income.IsSummary = true;
                income.DateRange.StartDate = new DateTime(2026, 3, 1);
                income.DateRange.EndDate = new DateTime(2026, 3, 31);
                var line = (Simply.Domain.Reports.ProjectReports.ProjectIncomeSumRptLine)Assert.Single(PayProj.PayrollReportTests.Build(income));
                Assert.Equal(100.0, line.Expense, 6);
            }
        }

        [Fact]
        public void AnUnknownVendorIsRefusedAndAPurchasePaidByChequePosts()
        {
            using (var books = new SdkBooks())
            {
                books.AddPartners();
                PurchasesJournal purchases = books.Sdk.OpenPurchasesJournal();
                // A name not on file would be a one-time vendor, paid at once: the clerk may not pay.
                var refused = LedgerTests.Refused(() => purchases.SelectAPARLedger("Nobody Ltd") > 0);
                Assert.Equal(SimplyMessageId.VALIDATION, refused.MessageId);
                Assert.Contains("one-time vendor", refused.Message);

                // the clerk may also pay (the payments journal right an invoice paid at once needs)
                Sage.Simply.Domain.Entities.User.Instance.PYJAccess = (short)AccessRights.BACCESS;
                Fill(purchases, "Northwind Paper", "P-78", "5300");
                // Cheques are paid from a bank account: the clerk makes chequing one, the invoice open.
                AccountLedger accounts = books.Sdk.OpenAccountLedger();
                // Account 1060 is loaded and given class Bank so that it can pay a cheque.
                Assert.True(accounts.LoadByAccountNumber(1060));
                accounts.Class = "Bank";
                Assert.True(accounts.Save());
                books.Sdk.CloseAccountLedger(ref accounts);
                // A nonzero result means the Cheque paid-by type was accepted.
                Assert.NotEqual(0, purchases.SelectPaidByType("Cheque"));
                // The paying account is picked by its "number name" text.
                purchases.SelectPaidDepositAccount("1060 Chequing");
                purchases.ChequeNumber = "101";
                Assert.True(purchases.Post());
                // A cheque needs its number, and a second cheque 101 to the vendor from chequing is refused.
                Fill(purchases, "Northwind Paper", "P-79", "5300");
                Assert.NotEqual(0, purchases.SelectPaidByType("Cheque"));
                purchases.SelectPaidDepositAccount("1060 Chequing");
                Assert.Equal("The Cheque number cannot be left blank.", LedgerTests.Refused(purchases.Post).Message);
                purchases.ChequeNumber = "101";
                // A cheque number already used from this account to this vendor, 101 from P-78, is
                // refused as CHECKNO_EXISTS.
                Assert.Equal(SimplyMessageId.CHECKNO_EXISTS, LedgerTests.Refused(purchases.Post).MessageId);
                books.Sdk.ClosePurchasesJournal(ref purchases);
                // Paid from chequing: the entry credits it, and the payment is on the cheque's number.
                int entry = Convert.ToInt32(books.Scalar("SELECT MAX(lId) FROM tJourEnt"));
                // The bank credit is stored negative on 1060, as on the general journal's credit.
                Assert.Equal(-100.0, Convert.ToDouble(books.Scalar("SELECT dAmount FROM tJEntAct WHERE lJEntId = ? AND lAcctId = ?", entry, 10600000)));
                // The vendor detail row for the payment carries the cheque number as its source
                // and the bank account's id.
                Assert.Equal(-100.0, Convert.ToDouble(books.Scalar("SELECT dAmount FROM tVenTrDt WHERE sSource = '101' AND lBnkAcctId = ?", 10600000)));
            }
        }

        /// <summary>An order, then a quote, of one account line (2, then 3, at 15) for the partner.</summary>
        private static void OrderAndQuote(InvoiceJournal journal, string partner, string orderType, string quoteType)
        {
            // SelectTransType switches the same journal between order, quote and invoice modes.
            // IsOrder and IsQuote confirm that each switch took effect.
            journal.SelectTransType(orderType);
            Assert.True(journal.IsOrder);
            Assert.True(journal.SelectAPARLedger(partner) > 0);
            journal.SetJournalDate("03/20/2026");
            journal.OrderQuoteNum = "O-7";
            // The line account depends on the side: 4020 for a sale and 5300 for a purchase.
            journal.SetLineAccount(journal is SalesJournal ? "4020" : "5300", 1);
            // Ordered quantities are used rather than shipped ones: the order is 2 × 15 = 30 and
            // the quote below is 3 × 15 = 45.
            journal.SetOrdered(2, 1);
            journal.SetPrice(15, 1);
            Assert.True(journal.Post());
            // After the order posts, the partner and date are set again for the quote.
            journal.SelectTransType(quoteType);
            Assert.True(journal.IsQuote);
            Assert.True(journal.SelectAPARLedger(partner) > 0);
            journal.SetJournalDate("03/21/2026");
            journal.OrderQuoteNum = "Q-3";
            journal.SetLineAccount(journal is SalesJournal ? "4020" : "5300", 1);
            journal.SetOrdered(3, 1);
            journal.SetPrice(15, 1);
            Assert.True(journal.Post());
        }

        [Fact]
        public void SalesOrderAndQuoteLeaveTheirRows()
        {
            using (var books = new SdkBooks())
            {
                books.AddPartners();
                SalesJournal sales = books.Sdk.OpenSalesJournal();
                OrderAndQuote(sales, "Harbour Cafe", "Sales Orders", "Sales Quotes");
                books.Sdk.CloseSalesJournal(ref sales);
                // Orders and quotes are kept, not posted: no entry, no customer transaction.
                Assert.Equal(30.0, Convert.ToDouble(books.Scalar("SELECT dTotal FROM tSalOrdr WHERE sSONum = 'O-7' AND bQuote = 0")));
                Assert.Equal(45.0, Convert.ToDouble(books.Scalar("SELECT dTotal FROM tSalOrdr WHERE sSONum = 'Q-3' AND bQuote = 1")));
                Assert.Equal(2L, books.Count("SELECT COUNT(*) FROM tSOLine"));
                Assert.Equal(0L, books.Count("SELECT COUNT(*) FROM tJourEnt"));
                Assert.Equal(0L, books.Count("SELECT COUNT(*) FROM tCusTr"));
            }
        }

        [Fact]
        public void PurchaseOrderAndQuoteLeaveTheirRowsAndTheOrderIsFoundAgain()
        {
            using (var books = new SdkBooks())
            {
                books.AddPartners();
                PurchasesJournal purchases = books.Sdk.OpenPurchasesJournal();
                // The purchase type names are read from the language table instead of being
                // written as literal text.
                OrderAndQuote(purchases, "Northwind Paper", SimplyLanguage.Instance.GetString("Todolist", "TODOPURORDER"),
                    SimplyLanguage.Instance.GetString("Todolist", "TODOPURQUOTE"));
                // The order is looked up again, in the order journal.
                purchases.SelectTransType(SimplyLanguage.Instance.GetString("Todolist", "TODOPURORDER"));
                // The lookup works on the journal itself: the index found for O-7 loads that order
                // back into purchases.
                var lookup = new OrderQuoteLookup(purchases);
                lookup.LoadOrderQuoteByIndex(lookup.GetIndexByOrderNumber("O-7"));
                Assert.Equal("O-7", purchases.OrderQuoteNum);
                // The reloaded line amount is the order's 2 × 15.
                Assert.Equal(30.0, purchases.GetLineAmount(1));
                books.Sdk.ClosePurchasesJournal(ref purchases);
                Assert.Equal(30.0, Convert.ToDouble(books.Scalar("SELECT dTotal FROM tPurOrdr WHERE sPONum = 'O-7' AND bQuote = 0")));
                Assert.Equal(45.0, Convert.ToDouble(books.Scalar("SELECT dTotal FROM tPurOrdr WHERE sPONum = 'Q-3' AND bQuote = 1")));
                Assert.Equal(2L, books.Count("SELECT COUNT(*) FROM tPOLine"));
                Assert.Equal(0L, books.Count("SELECT COUNT(*) FROM tJourEnt"));
                Assert.Equal(0L, books.Count("SELECT COUNT(*) FROM tVenTr"));
            }
        }

        [Fact]
        public void SalesOrderPutsItsOnOrderQuantityOnTheItemAtTheOrdersLocation()
        {
            using (var books = new SdkBooks())
            {
                // AddWidget also adds the partners, so Harbour Cafe can be selected.
                AddWidget(books);

                SalesJournal sales = books.Sdk.OpenSalesJournal();
                sales.SelectTransType("Sales Orders");
                Assert.True(sales.SelectAPARLedger("Harbour Cafe") > 0);
                sales.SetJournalDate("03/20/2026");
                sales.OrderQuoteNum = "O-8";
                // This line is the stock item W300, not an account line.
                sales.SetItemNumber("W300", 1);
                sales.SetOrdered(2, 1);
                sales.SetPrice(15, 1);
                Assert.True(sales.Post());
                books.Sdk.CloseSalesJournal(ref sales);
                // The 2 on order are on the item's row at the order's location, and no location-0 row is made.
                object location = books.Scalar("SELECT lInvLocId FROM tSalOrdr WHERE sSONum = 'O-8'");
                Assert.NotEqual(0, Convert.ToInt32(location));
                // The 2 ordered are counted as on sales order on W300's row at that location.
                Assert.Equal(2.0, Convert.ToDouble(books.Scalar("SELECT b.dQOnSalOrd FROM tInvByLn b JOIN tInvent i ON i.lId = b.lInventId WHERE i.sPartCode = 'W300' AND b.lInvLocId = ?", location)));
                // No tInvByLn row at location 0 exists anywhere in these books.
                Assert.Equal(0L, books.Count("SELECT COUNT(*) FROM tInvByLn WHERE lInvLocId = 0"));
            }
        }

        [Fact]
        public void StockItemsWithTheirUnitsAreBoughtAndSoldAndOversellingIsRefused()
        {
            using (var books = new SdkBooks())
            {
                books.AddPartners();
                AccountLedger accounts = books.Sdk.OpenAccountLedger();
                // Each account's class is named as the account.
                foreach (var account in new[] { Tuple.Create(1520, "Inventory"), Tuple.Create(5100, "Cost of Goods Sold") })
                {
                    Assert.True(accounts.InitializeNew());
                    accounts.Number = account.Item1;
                    accounts.Name = account.Item2;
                    // The class is given the same text as the account name, "Inventory" and "Cost
                    // of Goods Sold".
                    accounts.Class = account.Item2;
                    Assert.True(accounts.Save());
                }
                books.Sdk.CloseAccountLedger(ref accounts);
                // The same numbers name the items and drive one invoice line per item.
                string[] numbers = { "B1", "B2" };
                InventoryLedger items = books.Sdk.OpenInventoryLedger();
                foreach (string number in numbers)
                {
                    Assert.True(items.InitializeNew());
                    items.Number = number;
                    items.Name = "Paper box " + number;
                    // "Box" is the unit that later appears in the overselling refusal.
                    items.StockingUnit = "Box";
                    items.AssetAccount = "1520";
                    items.RevenueAccount = "4020";
                    items.ExpenseAccount = "5100";
                    Assert.True(items.Save());
                }
                books.Sdk.CloseInventoryLedger(ref items);
                Assert.Equal(2L, books.Count("SELECT COUNT(*) FROM tInvent WHERE sStockUnit = 'Box'"));

                // 10 of each bought at 5, then 4 of each sold at 12: 6 of each left on hand, costing 30.
                PurchasesJournal purchases = books.Sdk.OpenPurchasesJournal();
                // 10 each of B1 and B2 at 5 costs 50 per item.
                Assert.True(ItemLines(purchases, "Northwind Paper", "P-9", numbers, 10, 5).Post());
                books.Sdk.ClosePurchasesJournal(ref purchases);
                SalesJournal sales = books.Sdk.OpenSalesJournal();
                // The sales journal stays open after this post, because it is reused for the
                // refused line below.
                Assert.True(ItemLines(sales, "Harbour Cafe", "1002", numbers, 4, 12).Post());
                // 10 − 4 = 6 per item, 12 in all.
                Assert.Equal(12.0, Convert.ToDouble(books.Scalar("SELECT SUM(dInStock) FROM tInvByLn")));
                // 6 left × 5 × 2 items = 60.
                Assert.Equal(60.0, Convert.ToDouble(books.Scalar("SELECT SUM(dCostStk) FROM tInvByLn")));
                // The sale's entry moves the cost of the 8 sold (40) out of inventory.
                int entry = Convert.ToInt32(books.Scalar("SELECT MAX(lId) FROM tJourEnt"));
                // 4 sold × 5 × 2 items = 40 on account 5100, whose id is 51000000.
                Assert.Equal(40.0, Convert.ToDouble(books.Scalar("SELECT dAmount FROM tJEntAct WHERE lJEntId = ? AND lAcctId = ?", entry, 51000000)));

                // 7 of B1, more than the 6 on hand, is refused; the company stays open (a ledger opens beside the journal).
                Assert.True(sales.SelectAPARLedger("Harbour Cafe") > 0);
                sales.SetItemNumber("B1", 1);
                // SetQuantity returns nothing, so the lambda returns true for Refused. The refusal
                // comes as the quantity is set, before any post.
                var refused = LedgerTests.Refused(() => { sales.SetQuantity(7, 1); return true; });
                Assert.Equal(SimplyMessageId.ERR_GENERIC, refused.MessageId);
                // 10 bought minus 4 sold leaves 6 of B1, the figure quoted.
                Assert.Contains("Only 6 Box", refused.Message);
                accounts = books.Sdk.OpenAccountLedger();
                Assert.True(accounts.LoadByAccountNumber(5100));
                books.Sdk.CloseAccountLedger(ref accounts);
                books.Sdk.CloseSalesJournal(ref sales);
            }
        }

        [Fact]
        public void InvoiceWithAStockItemIsAdjustedOnItsAccountLineAlone()
        {
            using (var books = new SdkBooks())
            {
                AddWidget(books);
                PurchasesJournal purchases = books.Sdk.OpenPurchasesJournal();
                // Two W300 at 40 make the whole stock, costing 80.
                Assert.True(ItemLines(purchases, "Northwind Paper", "P-1", new[] { "W300" }, 2, 40).Post());
                books.Sdk.ClosePurchasesJournal(ref purchases);

                // W300, the whole stock: 2 at 75 (costing 80), and 60 on an account; adjusted to 70 on the account alone.
                SalesJournal sales = books.Sdk.OpenSalesJournal();
                ItemLines(sales, "Harbour Cafe", "1001", new[] { "W300" }, 2, 75);
                sales.SetLineAccount("4020", 2);
                sales.SetLineAmount(60, 2);
                Assert.True(sales.Post());
                // The invoice just posted is reloaded by customer and by the journal's last
                // number.
                Assert.True(sales.LoadInvoiceForAdjust("Harbour Cafe", sales.GetLastJournalNumber(), false));
                sales.SetLineAmount(70, 2);
                Assert.True(sales.Post());
                // W300's revenue account is also 4020, so both lines land there: the first 150 +
                // 60 = 210 nets out and 150 + 70 = 220 is left.
                Assert.Equal(220.0, Convert.ToDouble(books.Scalar("SELECT SUM(dAmount) FROM tJEntAct WHERE lAcctId = ?", 40200000)));
                // Cost of goods sold stays at the 2 units at 40, that is 80.
                Assert.Equal(80.0, Convert.ToDouble(books.Scalar("SELECT SUM(dAmount) FROM tJEntAct WHERE lAcctId = ?", 51000000)));
                books.Sdk.CloseSalesJournal(ref sales);
            }
        }

        /// <summary>An invoice that filled 2 of 5 and 1 of 3 on a two-line order, adjusted: each line takes its own order line's back-order.</summary>
        [Fact]
        public void InvoiceFromATwoLineOrderTakesEachLinesBackOrderWhenAdjusted()
        {
            using (var books = new SdkBooks())
            {
                books.AddPartners();
                SalesJournal sales = books.Sdk.OpenSalesJournal();
                sales.SelectTransType("Sales Orders");
                Assert.True(sales.SelectAPARLedger("Harbour Cafe") > 0);
                sales.SetJournalDate("03/20/2026");
                sales.OrderQuoteNum = "O-9";
                for (int line = 1; line <= 2; line++)
                {
                    sales.SetLineAccount("4020", line);
                    sales.SetOrdered(line == 1 ? 5 : 3, line);
                    sales.SetPrice(10, line);
                }
                Assert.True(sales.Post());
                // The same journal is switched to invoices, and the partner and date are set
                // again.
                sales.SelectTransType("Sales Invoices");
                Assert.True(sales.SelectAPARLedger("Harbour Cafe") > 0);
                sales.SetJournalDate("03/21/2026");
                sales.InvoiceNumber = "1005";
                for (int line = 1; line <= 2; line++)
                {
                    sales.SetLineAccount("4020", line);
                    sales.SetQuantity(line == 1 ? 2 : 1, line);
                    sales.SetPrice(10, line);
                }
                Assert.True(sales.Post());
                // the invoice as filling the order left it: from order O-9, with 3 and 2 still to ship
                books.Scalar("UPDATE tITRec SET bFromPO = 1 WHERE sSource1 = '1005'");
                // This statement has no WHERE clause, so every tITLU row in these books is marked
                // as coming from O-9.
                books.Scalar("UPDATE tITLU SET bFromPO = 1, sPONum = 'O-9'");
                // dOrdered picks each order line: the 5-line shows 2 filled and 3 remaining, and
                // the 3-line shows 1 filled and 2 remaining.
                books.Scalar("UPDATE tSOLine SET dQuantity = 2, dRemaining = 3 WHERE dOrdered = 5");
                books.Scalar("UPDATE tSOLine SET dQuantity = 1, dRemaining = 2 WHERE dOrdered = 3");

                // This overload loads the invoice by its number, "1005".
                Assert.True(sales.LoadInvoiceForAdjust("Harbour Cafe", "1005"));
                Assert.Equal(3.0, sales.GetBackOrdered(1));
                Assert.Equal(2.0, sales.GetBackOrdered(2));
                books.Sdk.CloseSalesJournal(ref sales);
            }
        }

        /// <summary>With serial numbers on, a purchase whose serialized item comes after an account line posts.</summary>
        [Fact]
        public void SerializedItemAfterAnAccountLineIsBought()
        {
            using (var books = new SdkBooks())
            {
                AddWidget(books);
                // The company flag is saved before the journal opens, and the item's own serial
                // flag is set by SQL below.
                Sage.Simply.Domain.Entities.CompOther.Instance.InvSNum = true;
                Sage.Simply.Domain.Entities.CompOther.Instance.Save();
                books.Scalar("UPDATE tInvent SET bSerialNum = 1 WHERE sPartCode = 'W300'");
                PurchasesJournal purchases = books.Sdk.OpenPurchasesJournal();
                Assert.True(purchases.SelectAPARLedger("Northwind Paper") > 0);
                purchases.SetJournalDate("03/21/2026");
                purchases.InvoiceNumber = "P-5";
                purchases.SetLineAccount("5300", 1);
                purchases.SetLineAmount(20, 1);
                purchases.SetItemNumber("W300", 2);
                purchases.SetQuantity(1, 2);
                purchases.SetPrice(40, 2);
                SerialNumberInfo serials = purchases.GetSerialNumbers(2);
                serials.SetSerialNumber("S-1", 1);
                Assert.True(serials.Save());
                Assert.True(purchases.Post());
                books.Sdk.ClosePurchasesJournal(ref purchases);
                // Only the item line adds stock, one unit. The account line adds none.
                Assert.Equal(1.0, Convert.ToDouble(books.Scalar("SELECT SUM(dInStock) FROM tInvByLn")));
            }
        }

        /// <summary>With FIFO costing and serial numbers on, a serialized item is bought: its serial number is kept and its
        /// lot is the item's, at the journal's location, holding the line's cost.</summary>
        [Fact]
        public void SerializedItemIsBoughtUnderFifoIntoItsOwnCostedLot()
        {
            using (var books = new SdkBooks())
            {
                BuySerializedUnderFifo(books);
                // The single serial row holds S-1.
                Assert.Equal("S-1", Convert.ToString(books.Scalar("SELECT sSerialNum FROM tInvSNum")));
                // CONCAT_WS joins the part code and the lot's location id, so the lot must be
                // W300's at location 1.
                Assert.Equal("W300|1", Convert.ToString(books.Scalar("SELECT CONCAT_WS('|', i.sPartCode, l.lInvLocId) FROM tInvLot l JOIN tInvent i ON i.lId = l.lInventId")));
                // With one unit at 40, the lot's value and its unit cost are both 40.
                Assert.Equal(40.0, Convert.ToDouble(books.Scalar("SELECT dValue FROM tInvLot")));
                Assert.Equal(40.0, Convert.ToDouble(books.Scalar("SELECT dUnitCost FROM tInvLot")));
            }
        }

        /// <summary>With FIFO costing and serial numbers on, serialized W300 is bought: 1 at 40, serial number S-1.</summary>
        private static void BuySerializedUnderFifo(SdkBooks books)
        {
            AddWidget(books);
            Sage.Simply.Domain.Entities.CompOther.Instance.InvSNum = true;
            // FIFO is switched on together with serial numbers, and both are saved in one Save
            // before the journal opens.
            Sage.Simply.Domain.Entities.CompOther.Instance.InvFIFO = true;
            Sage.Simply.Domain.Entities.CompOther.Instance.Save();
            books.Scalar("UPDATE tInvent SET bSerialNum = 1 WHERE sPartCode = 'W300'");
            PurchasesJournal purchases = books.Sdk.OpenPurchasesJournal();
            ItemLines(purchases, "Northwind Paper", "P-6", new[] { "W300" }, 1, 40);
            SerialNumberInfo serials = purchases.GetSerialNumbers(1);
            serials.SetSerialNumber("S-1", 1);
            Assert.True(serials.Save());
            Assert.True(purchases.Post());
            books.Sdk.ClosePurchasesJournal(ref purchases);
        }

        /// <summary>The partners, inventory and cost of goods sold accounts 1520 and 5100, and stock item W300 on them.</summary>
        internal static void AddWidget(SdkBooks books)
        {
            // Adds the partners as well, so callers of AddWidget do not add them again. W300 is
            // given no stocking unit.
            books.AddPartners();
            AccountLedger accounts = books.Sdk.OpenAccountLedger();
            foreach (var account in new[] { Tuple.Create(1520, "Inventory"), Tuple.Create(5100, "Cost of Goods Sold") })
            {
                Assert.True(accounts.InitializeNew());
                accounts.Number = account.Item1;
                accounts.Name = account.Item2;
                // As in the stock test, each account's class is given the same text as its name.
                accounts.Class = account.Item2;
                Assert.True(accounts.Save());
            }
            books.Sdk.CloseAccountLedger(ref accounts);
            InventoryLedger items = books.Sdk.OpenInventoryLedger();
            Assert.True(items.InitializeNew());
            items.Number = "W300";
            items.Name = "Widget";
            items.AssetAccount = "1520";
            items.RevenueAccount = "4020";
            items.ExpenseAccount = "5100";
            Assert.True(items.Save());
            books.Sdk.CloseInventoryLedger(ref items);
        }

        /// <summary>One line per item, quantity at price.</summary>
        private static InvoiceJournal ItemLines(InvoiceJournal journal, string partner, string number, string[] items, double quantity, double price)
        {
            // Line n takes items[n − 1]. Each line gets the same quantity and price, and an empty
            // array leaves no lines.
            Assert.True(journal.SelectAPARLedger(partner) > 0);
            journal.SetJournalDate("03/21/2026");
            journal.InvoiceNumber = number;
            for (int line = 1; line <= items.Length; line++)
            {
                journal.SetItemNumber(items[line - 1], line);
                journal.SetQuantity(quantity, line);
                journal.SetPrice(price, line);
            }
            // The journal is returned so that callers can chain Post.
            return journal;
        }
    }
}
