/*
 * Runs the inventory report families on one small company built by Items, with inventory journal
 * entries written through the Rec and Line helpers. Lists, grouped lists and pending orders run
 * through their SDK report classes, and VendCustCompany.Rows turns their output into string cells.
 * The sales, transactions, synopsis and receipts reports run through their options models and
 * VendCustCompany.Report, which yields typed records. Most tests also post an entry outside the
 * chosen period or selection to show that it is left out. Location tests switch locations on and
 * save the setting before building a new report.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Accounting.Tests.Support;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Reports.InventoryReports;
using Simply.Domain.Reports.InventoryReports.Sales;
using Simply.Domain.Reports.InventoryReports.Transactions;
using Simply.Domain.Reports.ForecastAnalysisReports.SalesSynopsisReport;
using Simply.Domain.Reports.ForecastAnalysisReports.SalesReceiptsReport;
using SimplySDK.Reports.ListReports;
using SimplySDK.Reports.GroupedList;
using SimplySDK.Reports.VendCustReports.PendOrdersByInvItmReports;
using Xunit;

namespace Accounting.Tests.VendCust
{
    /// <summary>
    /// The inventory list families, pending purchase orders by item, inventory sales and transactions, the sales
    /// synopsis and sales receipts, on a company holding two items, their stock and inventory transactions (header and lines).
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class InventoryReportTests
    {
        /// <summary>Customer 5, vendor 7, location 1 and items 100 (5 in stock worth 50) and 200 (8 worth 16).</summary>
        private static void Items(VendCustCompany books)
        {
            // Customer 5 receives the sales, and vendor 7 receives the purchases and purchase
            // orders, in the tests below.
            books.Customer(5, "Acme");
            books.Run("INSERT INTO tVendor (lId, sName, lCurrncyId, bInactive) VALUES (7, 'Vulcan', 0, 0)");
            books.Run("INSERT INTO tInvent (lId, sPartCode, sName, sStockUnit, sSellUnit, sBuyUnit, bService, dSellRel, dBuyRel) VALUES (100, 'A-1', 'Anvil', 'Each', 'Each', 'Each', 0, 1, 1), (200, 'B-2', 'Bolt', 'Each', 'Each', 'Each', 0, 1, 1)");
            // The average costs follow from these rows: Anvil 50 / 5 = 10 and Bolt 16 / 8 = 2.
            books.Run("INSERT INTO tInvByLn (lInventId, lInvLocId, dInStock, dCostStk) VALUES (100, 1, 5, 50), (200, 1, 8, 16)");
        }

        /// <summary>An inventory transaction header of the given journal type (tITRec).</summary>
        private static void Rec(VendCustCompany books, int id, IT_JOURTYPES journal, int vc, DateTime date, double freight = 0)
        {
            // The journal id is set to the record id and the source to "S" plus the id, so record
            // 1 has source S1. Every header is at location 1.
            books.Run("INSERT INTO tITRec (lId, nJournal, lVenCusId, lJourId, dtJournal, sSource1, lCurIdUsed, bUseMCurr, dExchRate, lInvLocId, dFreight) VALUES (?, ?, ?, ?, ?, ?, 0, 0, 1, 1, ?)",
                id, (short)journal, vc, id, date, "S" + id, freight);
        }

        /// <summary>A line of an inventory transaction (tITRLine): quantity, revenue and cost.</summary>
        private static void Line(VendCustCompany books, int id, short n, int item, double qty, double rev, double cost)
        {
            // The amount is written from the revenue, so the two are equal on every line, and
            // every line is at location 1.
            books.Run("INSERT INTO tITRLine (lITRecId, nLineNum, lInventId, dQty, dRev, dCost, dAmt, lInvLocId) VALUES (?, ?, ?, ?, ?, ?, ?, 1)",
                id, n, item, qty, rev, cost, rev);
        }

        /// <summary>The inventory list and the grouped inventory list through the SDK: each item's stock, value and average cost.</summary>
        [Fact]
        public void ListsShowStockValueAndAverageCost()
        {
            VendCustCompany.With(books =>
            {
                Items(books);
                var list = new InventoryListReportSDK();
                list.DoReport();
                List<string[]> rows = VendCustCompany.Rows(list.ClickOKWithOptions());
                // Contains on a row matches whole cells: Anvil's row must hold its value 50 and
                // its average cost 10.
                Assert.Contains("50", rows.Single(r => r.Contains("Anvil")));
                Assert.Contains("10", rows.Single(r => r.Contains("Anvil")));
                Assert.Contains("16", rows.Single(r => r.Contains("Bolt")));

                var grouped = new InventoryGroupedListReportSDK();
                grouped.DoReport();
                rows = VendCustCompany.Rows(grouped.ClickOKWithOptions());
                // The grouped list must show Anvil's quantity 5 and Bolt's average cost 2.
                Assert.Contains("5", rows.Single(r => r.Contains("Anvil")));
                Assert.Contains("2", rows.Single(r => r.Contains("Bolt")));

                // grouped by location: one line per item and location, with that location's stock
                books.Run("INSERT INTO tInvLoc (lId, sGrpCode, sGrpDesc, bActive) VALUES (2, 'EAST', 'East', 1)");
                // East holds 3 Anvil worth 36, which is an average of 36 / 3 = 12.
                books.Run("INSERT INTO tInvByLn (lInventId, lInvLocId, dInStock, dCostStk) VALUES (100, 2, 3, 36)");
                Sage.Simply.Domain.Entities.CompOther.Instance.UseInvLocations = true;
                Sage.Simply.Domain.Entities.CompOther.Instance.Save();
                grouped = new InventoryGroupedListReportSDK();
                // The return of DoReport is cast to the grouped list's options type to reach
                // SetGroupByField.
                var options = (InventoryGroupedListReportOptionsSDK)grouped.DoReport();
                // The call's result must equal the requested field name.
                Assert.Equal("Location", options.SetGroupByField("Location"));
                rows = VendCustCompany.Rows(grouped.ClickOKWithOptions());
                Assert.Equal(2, rows.Count(r => r.Contains("Anvil")));
                // The East row is the Anvil row with a cell equal to 3, and it must also hold the
                // value 36 and the average 12.
                string[] east = rows.Single(r => r.Contains("Anvil") && r.Contains("3"));
                Assert.Contains("36", east);
                Assert.Contains("12", east);
            });
        }

        /// <summary>Pending purchase orders by item through the SDK: the open lines of the item's purchase orders, quotes left out.</summary>
        [Fact]
        public void PendingPurchaseOrdersByItem()
        {
            VendCustCompany.With(books =>
            {
                Items(books);
                // Adds a purchase order from vendor 7 with fixed order and required dates. The
                // quote argument goes into bQuote.
                Action<int, string, int> order = (id, num, quote) =>
                    books.Run("INSERT INTO tPurOrdr (lId, lVenId, sPONum, dtPODate, dtReqDate, dTotal, bQuote, lCurrncyId, dExchRate, lInvLocId) VALUES (?, 7, ?, ?, ?, 0, ?, 0, 1, 0)",
                        id, num, new DateTime(2026, 1, 3), new DateTime(2026, 1, 9), quote);
                Action<int, int, double> line = (po, item, remaining) =>
                    books.Run("INSERT INTO tPOLine (lPOId, nLineNum, lInventId, sPartCode, dQuantity, dOrdered, dRemaining, sUnits, nUnitType, dPrice, lInvLocId) VALUES (?, 1, ?, 'P', ?, ?, ?, 'Each', 1, 2.5, 1)",
                        po, item, remaining, remaining, remaining);
                order(1, "PO-1", 0);
                line(1, 100, 4);
                order(2, "Q-1", 1);
                // The quote's line with 9 remaining must not appear; only PO-1's line with 4
                // remaining does.
                line(2, 100, 9);

                var report = new PendPurOrdersByInvItmReportSDK();
                var options = (PendOrdersByInvItmReportOptionsSDK)report.DoReport();
                // SelectDetail must report success before the report is run.
                Assert.True(options.SelectDetail());
                List<string[]> rows = VendCustCompany.Rows(report.ClickOKWithOptions());
                Assert.Contains("4", rows.Single(r => r.Contains("PO-1")));
                Assert.DoesNotContain(rows, r => r.Contains("Q-1"));
            });
        }

        /// <summary>The inventory sales summary through its options model and builder: the item's invoiced lines in the period.</summary>
        [Fact]
        public void SalesOfTheItemInThePeriod()
        {
            VendCustCompany.With(books =>
            {
                Items(books);
                // Only Anvil's line on record 1 counts (2 units, revenue 40, cost 20). Record 1's
                // Bolt line is outside the item selection, record 2 falls after the period and
                // record 3 is a purchase.
                Rec(books, 1, IT_JOURTYPES.SALES, 5, new DateTime(2026, 1, 10));
                Line(books, 1, 1, 100, 2, 40, 20);
                Line(books, 1, 2, 200, 1, 9, 2);
                Rec(books, 2, IT_JOURTYPES.SALES, 5, new DateTime(2026, 2, 15));
                Line(books, 2, 1, 100, 1, 25, 10);
                Rec(books, 3, IT_JOURTYPES.PURCHASE, 7, new DateTime(2026, 1, 5));
                Line(books, 3, 1, 100, 3, 30, 30);

                var options = new InventorySalesOptionModel();
                options.InitializeToDoReport();
                var rows = VendCustCompany.Report<InvtSalesReportData>(options, () =>
                {
                    options.InventorySelect.InventSelect.CopyOverSelectedIDs(new BasicList<int> { 100 });
                    options.DateRange.StartDate = new DateTime(2026, 1, 1);
                    options.DateRange.EndDate = new DateTime(2026, 1, 31);
                });
                Assert.All(rows, r => Assert.Equal(100, r.InventID));
                Assert.Equal(2, rows.Sum(r => r.Quantity), 6);
                Assert.Equal(40, rows.Sum(r => r.Revenue), 6);
                // Profit is revenue less cost, 40 - 20 = 20.
                Assert.Equal(20, rows.Sum(r => r.Profit), 6);
            });
        }

        /// <summary>The inventory transactions detail through its options model and builder: purchases in and sales out of the item.</summary>
        [Fact]
        public void PurchasesInAndSalesOut()
        {
            VendCustCompany.With(books =>
            {
                Items(books);
                Rec(books, 1, IT_JOURTYPES.PURCHASE, 7, new DateTime(2026, 1, 5));
                // The purchase line has revenue 0, and its amount on the report must come out as
                // its cost, 30.
                Line(books, 1, 1, 100, 3, 0, 30);
                Rec(books, 2, IT_JOURTYPES.SALES, 5, new DateTime(2026, 1, 10));
                Line(books, 2, 1, 100, 2, 40, 20);
                Rec(books, 3, IT_JOURTYPES.SALES, 5, new DateTime(2026, 3, 1));
                // Record 3's sale falls after the period and is left out, which leaves two rows.
                Line(books, 3, 1, 100, 1, 20, 10);

                var options = new InvtTransactionsOptionsModel();
                options.InitializeToDoReport();
                var rows = VendCustCompany.Report<InvtTransReportData>(options, () =>
                {
                    options.IsSummary = false;
                    options.InventorySelect.InventSelect.CopyOverSelectedIDs(new BasicList<int> { 100 });
                    options.DateRange.StartDate = new DateTime(2026, 1, 1);
                    options.DateRange.EndDate = new DateTime(2026, 1, 31);
                });
                Assert.Equal(2, rows.Count);
                Assert.Equal(3, rows.Single(r => r.ITRecID == 1).QuantityIn, 6);
                Assert.Equal(30, rows.Single(r => r.ITRecID == 1).Amount, 6);
                Assert.Equal(2, rows.Single(r => r.ITRecID == 2).QuantityOut, 6);
                // The sale takes its cost out of the item, so its amount is -20.
                Assert.Equal(-20, rows.Single(r => r.ITRecID == 2).Amount, 6);

                // grouped by location, only the chosen location's movements: the sale at a second location is left out
                books.Run("INSERT INTO tInvLoc (lId, sGrpCode, sGrpDesc, bActive) VALUES (2, 'EAST', 'East', 1)");
                books.Run("INSERT INTO tInvByLn (lInventId, lInvLocId, dInStock, dCostStk) VALUES (100, 2, 3, 36)");
                // Moves sale 2's line to the new location, leaving only the purchase at location
                // 1.
                books.Run("UPDATE tITRLine SET lInvLocId = 2 WHERE lITRecId = 2");
                Sage.Simply.Domain.Entities.CompOther.Instance.UseInvLocations = true;
                Sage.Simply.Domain.Entities.CompOther.Instance.Save();
                options = new InvtTransactionsOptionsModel();
                options.InitializeToDoReport();
                rows = VendCustCompany.Report<InvtTransReportData>(options, () =>
                {
                    options.IsSummary = false;
                    options.InventorySelect.InventSelect.CopyOverSelectedIDs(new BasicList<int> { 100 });
                    options.DateRange.StartDate = new DateTime(2026, 1, 1);
                    options.DateRange.EndDate = new DateTime(2026, 1, 31);
                    options.InvtSelectWithLocUnit.ShowLocationInfo = true;
                    options.InvtSelectWithLocUnit.GroupByLocation = true;
                    options.InvtSelectWithLocUnit.LocationCategory.CopyOverSelectedIDs(new BasicList<int> { 1 });
                });
                // Rows with ITRecID 0 are not counted. Exactly one remaining row may exist, and it
                // must be the purchase at MAIN.
                InvtTransReportData main = Assert.Single(rows, r => r.ITRecID != 0);
                Assert.Equal(1, main.ITRecID);
                Assert.Equal("MAIN", main.Location);
            });
        }

        /// <summary>The sales synopsis through its options model and builder: items sold, freight and receipts in the period.</summary>
        [Fact]
        public void SynopsisOfItemsFreightAndReceipts()
        {
            VendCustCompany.With(books =>
            {
                Items(books);
                // Record 1 carries freight 5. Record 3 falls after the period, so its 7 units and
                // 99 are left out.
                Rec(books, 1, IT_JOURTYPES.SALES, 5, new DateTime(2026, 1, 10), 5);
                Line(books, 1, 1, 100, 2, 40, 20);
                Line(books, 1, 2, 200, 1, 9, 2);
                Rec(books, 2, IT_JOURTYPES.SALES, 5, new DateTime(2026, 1, 20));
                Line(books, 2, 1, 100, 1, 25, 10);
                Rec(books, 3, IT_JOURTYPES.SALES, 5, new DateTime(2026, 2, 2));
                Line(books, 3, 1, 100, 7, 99, 70);
                // A customer transaction and a payment line of -30 against it; the synopsis must
                // report them as receipts of 30.
                books.CustTrans(10, 5, new DateTime(2026, 1, 10), "S1", 0, 30);
                books.CustLine(100, 10, new DateTime(2026, 1, 25), "CHQ-1", 1, -30);

                var options = new SalesSynopsisOptionsModel();
                options.InitializeToDoReport();
                var rows = VendCustCompany.Report<SalesSynopsisReportRecord>(options, () =>
                {
                    options.DateRange.StartDate = new DateTime(2026, 1, 1);
                    options.DateRange.EndDate = new DateTime(2026, 1, 31);
                });
                var anvil = rows.Single(r => r.InventId == 100);
                // Anvil totals 40 + 25 = 65 over 2 + 1 = 3 units in two transactions, and Bolt has
                // its one line of 9.
                Assert.Equal(65, anvil.Amt, 6);
                Assert.Equal(3, anvil.Qty, 6);
                Assert.Equal(2, anvil.NumTran);
                Assert.Equal(9, rows.Single(r => r.InventId == 200).Amt, 6);
                Assert.Equal(5, rows.Single(r => r.Desc == "Freight").Amt, 6);
                Assert.Equal(30, rows.Single(r => r.Desc == "Receipts").Amt, 6);
            });
        }
        /// <summary>The sales receipts report through its options model and builder: the period's sales by how they were paid (cash, cheque, billed later).</summary>
        [Fact]
        public void SalesByHowTheyWerePaid()
        {
            VendCustCompany.With(books =>
            {
                Items(books);
                // Posts a header only. paidNow goes into bCashTrans and byCash into bPdByCash,
                // while bPdbyCC is always 0.
                Action<int, double, int, int, DateTime> sale = (id, amount, paidNow, byCash, date) =>
                    books.Run("INSERT INTO tITRec (lId, nJournal, lVenCusId, dtJournal, dInvAmt, bCashTrans, bPdByCash, bPdbyCC, lCurIdUsed, dExchRate) VALUES (?, 7, 5, ?, ?, ?, ?, 0, 0, 1)",
                        id, date, amount, paidNow, byCash);
                sale(1, 100, 1, 1, new DateTime(2026, 1, 10));
                sale(2, 60, 1, 0, new DateTime(2026, 1, 11));
                sale(3, 40, 0, 0, new DateTime(2026, 1, 12));
                sale(4, 15, 1, 1, new DateTime(2026, 1, 13));
                // Record 5 falls after the period, so its 999 must not be counted anywhere.
                sale(5, 999, 1, 1, new DateTime(2026, 2, 1));

                var options = new SalesReceiptsOptionsModel();
                options.InitializeToDoReport();
                var rows = VendCustCompany.Report<SalesReceiptsReportRecord>(options, () =>
                {
                    options.DateRange.StartDate = new DateTime(2026, 1, 1);
                    options.DateRange.EndDate = new DateTime(2026, 1, 31);
                });
                // the groups in the report's order: cash, cheque, then billed later
                var sales = rows.Where(r => r.Type == SalesReceiptsReportRecord.SALES).OrderBy(r => r.GroupId).ToList();
                // Records 1 and 4 are paid now by cash, giving 100 + 15 = 115 over two sales.
                // Record 2 is paid now but not by cash, giving 60, and record 3 is not paid now,
                // giving 40.
                Assert.Equal(new[] { 115.0, 60.0, 40.0 }, sales.Select(r => r.Amt).ToArray());
                Assert.Equal(new[] { 2, 1, 1 }, sales.Select(r => r.NumTran).ToArray());
            });
        }
    }
}
