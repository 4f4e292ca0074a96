/*
 * Checks sorting and filtering on two inventory reports, using three items at location 1. The
 * grouped list runs through its SDK with a custom sort set on its options. The sales detail runs
 * through its options model with one user-defined filter. In both tests, only the order or the set
 * of surviving rows is asserted.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Accounting.Tests.Support;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Reports.InventoryReports.Sales;
using SimplySDK.Reports.GroupedList;
using Xunit;

namespace Accounting.Tests.VendCust
{
    /// <summary>The grouped inventory list and the inventory sales detail, sorted or filtered by one of their fields.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class InventorySortFilterTests
    {
        /// <summary>Items 100 Anvil (5 in stock worth 50), 200 Bolt (8 worth 16) and 300 Chain (2 worth 30) at location 1.</summary>
        private static void Items(VendCustCompany books)
        {
            books.Customer(5, "Acme");
            books.Run("INSERT INTO tInvent (lId, sPartCode, sName, sStockUnit, sSellUnit, sBuyUnit, bService, dSellRel, dBuyRel) VALUES (100, 'A-1', 'Anvil', 'Each', 'Each', 'Each', 0, 1, 1), (200, 'B-2', 'Bolt', 'Each', 'Each', 'Each', 0, 1, 1), (300, 'C-3', 'Chain', 'Each', 'Each', 'Each', 0, 1, 1)");
            // Quantities of 5, 8 and 2 give the descending order Bolt, Anvil, Chain.
            books.Run("INSERT INTO tInvByLn (lInventId, lInvLocId, dInStock, dCostStk) VALUES (100, 1, 5, 50), (200, 1, 8, 16), (300, 1, 2, 30)");
        }

        /// <summary>The grouped inventory list through the SDK, sorted by quantity on hand, largest first.</summary>
        [Fact]
        public void GroupedListSortedByQuantity()
        {
            VendCustCompany.With(books =>
            {
                Items(books);
                var grouped = new InventoryGroupedListReportSDK();
                var options = (InventoryGroupedListReportOptionsSDK)grouped.DoReport();
                options.SortReport.UseCustomSortOrder = true;
                // The sort field is named by its display string rather than an id.
                options.SortReport.SortByField1 = "Quantity on Hand";
                options.SortReport.SortByDescend1 = true;
                List<string[]> rows = VendCustCompany.Rows(grouped.ClickOKWithOptions());
                string[] names = { "Bolt", "Anvil", "Chain" };
                // Each row maps to the first name that equals one of its cells, and rows with no
                // name are dropped. The remaining sequence must be exactly Bolt, Anvil, Chain.
                Assert.Equal(names, rows.Select(r => names.FirstOrDefault(r.Contains)).Where(n => n != null).ToArray());
            });
        }

        /// <summary>The inventory sales detail through its options model and builder, filtered to the lines with a profit over 15.</summary>
        [Fact]
        public void SalesDetailFilteredByProfit()
        {
            VendCustCompany.With(books =>
            {
                Items(books);
                // Posts a sale of item 100 at location 1 with a single line whose amount equals
                // its revenue.
                Action<int, DateTime, double, double, double> sale = (id, date, qty, rev, cost) =>
                {
                    books.Run("INSERT INTO tITRec (lId, nJournal, lVenCusId, lJourId, dtJournal, sSource1, lCurIdUsed, bUseMCurr, dExchRate, lInvLocId) VALUES (?, ?, 5, ?, ?, ?, 0, 0, 1, 1)",
                        id, (short)IT_JOURTYPES.SALES, id, date, "S" + id);
                    books.Run("INSERT INTO tITRLine (lITRecId, nLineNum, lInventId, dQty, dRev, dCost, dAmt, lInvLocId) VALUES (?, 1, 100, ?, ?, ?, ?, 1)",
                        id, qty, rev, cost, rev);
                };
                sale(1, new DateTime(2026, 1, 10), 2, 40, 20);
                sale(2, new DateTime(2026, 1, 15), 1, 25, 10);
                // The three profits are 40 - 20 = 20, 25 - 10 = 15 and 60 - 30 = 30.
                sale(3, new DateTime(2026, 1, 20), 3, 60, 30);

                var options = new InventorySalesOptionModel();
                options.InitializeToDoReport();
                var rows = VendCustCompany.Report<InvtSalesReportData>(options, () =>
                {
                    options.IsSummary = false;
                    options.InventorySelect.InventSelect.CopyOverSelectedIDs(new BasicList<int> { 100 });
                    options.DateRange.StartDate = new DateTime(2026, 1, 1);
                    options.DateRange.EndDate = new DateTime(2026, 1, 31);
                    options.FilterModel.UserDefined = true;
                    var filter = options.FilterModel.Filters[0];
                    // Here the filter field is picked by its report option id rather than by its
                    // name.
                    filter.Field = (int)RPTOPTION.RPTOPTN_INVSALE_PROFIT;
                    filter.Criteria = (int)FilterMatchingCriteria.GreaterThan;
                    filter.Text = "15";
                });
                // Greater than 15 keeps records 1 and 3 and drops record 2, whose profit is
                // exactly 15. Rows with zero quantity are ignored.
                Assert.Equal(new[] { 1, 3 }, rows.Where(r => r.Quantity != 0).Select(r => r.ITRecID).OrderBy(i => i).ToArray());
            });
        }
    }
}
