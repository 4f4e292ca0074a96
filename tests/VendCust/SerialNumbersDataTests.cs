/*
 * Checks the serial numbers report built from its options model, and the availability calls of
 * SerialNumberDataService. The report test seeds items, purchase records, lots and serial numbers,
 * then selects one item and a date range inside the report callback. The service test drives one
 * serial number containing an apostrophe through insert, duplicate lookup, update and availability
 * checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Accounting.Tests.Support;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess.Custom;
using Simply.Domain.Reports.InventoryReports;
using Simply.Domain.Reports.InventoryReports.SerialNumbers;
using Xunit;

namespace Accounting.Tests.VendCust
{
    /// <summary>
    /// The serial numbers report, through its options model and builder: the chosen item's serial numbers moved in
    /// the period, and those on hand that the period leaves out.
    /// </summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class SerialNumbersDataTests
    {
        [Fact]
        public void MovedInThePeriodAndOnHand()
        {
            VendCustCompany.With(books =>
            {
                books.Run("INSERT INTO tInvent (lId, sPartCode, sName, sStockUnit, bService, dSellRel, dBuyRel, bSerialNum) VALUES (100, 'A-1', 'Anvil', 'Each', 0, 1, 1, 1)");
                books.Run("INSERT INTO tInvent (lId, sPartCode, sName, sStockUnit, bService, dSellRel, dBuyRel) VALUES (200, 'B-2', 'Bolt', 'Each', 0, 1, 1)");
                // Adds a tITRec record and a lot of 2 units at 10 each for the item, both on the
                // same date. The lot points back to the record by its id, and the record's lJourId
                // is the record id plus 500.
                Action<int, int, int, DateTime> lotAndRec = (lot, item, rec, date) =>
                {
                    books.Run("INSERT INTO tITRec (lId, nJournal, lVenCusId, dtJournal, lJourId, sSource1) VALUES (?, 7, 1, ?, ?, 'P')", rec, date, rec + 500);
                    books.Run("INSERT INTO tInvLot (lId, lInventId, lInvLocId, dOrigQty, dQty, dValue, dUnitCost, dtEntDate, nITJour, lOrigITId, lJourNum, szSource, bTrfLoc) VALUES (?, ?, 0, 2, 2, 20, 10, ?, 7, ?, ?, 'P', 0)",
                        lot, item, date, rec, rec);
                };
                // Adds a serial number to a lot with the given status, always in journal 7 with
                // source P.
                Action<int, int, string, short> serial = (id, lot, number, status) =>
                    books.Run("INSERT INTO tInvSNum (lId, lInvLotId, sSerialNum, nStatus, nITJour, szSource, bTrfLoc) VALUES (?, ?, ?, ?, 7, 'P', 0)", id, lot, number, status);
                lotAndRec(1, 100, 11, new DateTime(2026, 1, 5));
                // Item 100's second lot predates the range. Item 200's lot falls inside it, but
                // that item is not selected.
                lotAndRec(2, 100, 12, new DateTime(2025, 12, 1));
                lotAndRec(3, 200, 13, new DateTime(2026, 1, 6));
                serial(1, 1, "SN-1", 1);
                serial(2, 1, "SN-2", 0);
                serial(3, 2, "SN-OLD", 0);
                serial(4, 2, "SN-GONE", 1);
                serial(5, 3, "SN-B", 0);

                var options = new InvSerialNumbersOptionsModel();
                options.InitializeToDoReport();
                var rows = VendCustCompany.Report<InvSerialNumbersProcessedData>(options, () =>
                {
                    options.InventorySelect.InventoryType = InvtSelectFrom.INVENTTYPE_INVENTORY;
                    options.InventorySelect.InventSelect.CopyOverSelectedIDs(new BasicList<int> { 100 });
                    options.DateRange.StartDate = new DateTime(2026, 1, 1);
                    options.DateRange.EndDate = new DateTime(2026, 1, 31);
                });
                // SN-1 and SN-2 come from the lot inside the range. From the earlier lot, SN-OLD
                // with status 0 is kept while SN-GONE with status 1 is not, and SN-B belongs to
                // item 200. Sorting first makes the check independent of row order.
                Assert.Equal(new[] { "SN-1", "SN-2", "SN-OLD" }, rows.Select(r => r.SerialNumber).OrderBy(n => n).ToArray());
                Assert.All(rows, r => Assert.Equal(100, r.InventoryId));
            });
        }

        [Fact]
        public void AvailabilityFollowsASerialNumberWithAQuote()
        {
            VendCustCompany.With(books =>
            {
                // bought: available; found again among the numbers a journal enters; then sold
                SerialNumberDataService.InsertUpdateSerialNumberAvailability(100, 1, "O'Neil 7");
                // Of the two numbers passed in, only the one already registered comes back as a
                // duplicate.
                Assert.Equal(new List<string> { "O'Neil 7" },
                    SerialNumberDataService.GetDuplicatedSerialNumberOnRefresh(new List<string> { "O'Neil 7", "O'Neil 8" }, 0, 100));
                // After this update, the third argument of IsSerialNumberAvailable decides the
                // answer: true with 1 and false with 0.
                SerialNumberDataService.UpdateSerialNumberAvailability(100, "O'Neil 7", 1, 1, 0, false, false);
                Assert.True(SerialNumberDataService.IsSerialNumberAvailable(100, "O'Neil 7", 1));
                Assert.False(SerialNumberDataService.IsSerialNumberAvailable(100, "O'Neil 7", 0));
            });
        }
    }
}
