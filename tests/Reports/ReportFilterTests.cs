/*
 * Runs reports of two families with a user-defined filter set through their options models, then
 * checks which records come back. Filter fills the first filter slot of an options model. It looks
 * up the field's value type from the report's sort/filter definitions so the value is compared as
 * the right type. Each test seeds rows in a prepared company, sets the report's dates or defaults
 * and applies one filter. It then compares the ids, cheque numbers or name-and-price strings the
 * report builds.
 */
using System;
using System.Linq;
using Accounting.Tests.Support;
using Accounting.Tests.Bank;
using Accounting.Tests.VendCust;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain.Reports.GroupedListReports;
using Simply.Domain.Reports.ListReports;
using Simply.Domain.Reports.BankingReports.DirectDepositLogReport;
using Simply.Framework.Domain.Reports;
using Xunit;

namespace Accounting.Tests.Reports
{
    /// <summary>Reports of different families filtered through their options: the filter text joins the report's own SQL.</summary>
    [Collection(ConnectionManagerServiceCollection.Name)]
    public class ReportFilterTests
    {
        /// <summary>
        /// UserDefined is switched on together with the first field, its type, the criterion and
        /// the value. The other filter slots stay as the template set them.
        /// </summary>
        private static void Filter(ReportOptionsModel options, short field, FilterMatchingCriteria criteria, string value)
        {
            ReportFilter filter = options.ReportSortFilter.ReportFilter;
            filter.UserDefined = true;
            filter.Field1 = field;
            filter.FldType1 = options.ReportSortFilter.FindSortFilter(field).ValueType;
            filter.Criteria1 = criteria;
            filter.Value1 = value;
        }

        /// <summary>The direct deposit log filtered by a yes/no field: the deposits not entered (the payroll one).</summary>
        [Fact]
        public void DirectDepositLogByAYesNoField()
        {
            BankCompany.With(books =>
            {
                // Inserts one direct deposit into each header table, with the same date, bank and
                // amount. The payment header's row (cheque 1, vendor or customer 1) is entered and
                // the payroll row (cheque 2, employee 1) is not, because bEntered is true only for
                // tPmtHdr.
                foreach (var table in new[] { "tPmtHdr", "tPrlHdr" })
                    books.Run("INSERT INTO " + table + " (lChqId, " + (table == "tPrlHdr" ? "lEmpId" : "lVenCusId") + ", lPmtType, lCurrId, dtDate, sSource, sName, lBankAcct, dAmount, nPrinted, bEntered, bReversed, lJEntId, sUser) VALUES (?, 1, ?, 1, ?, 'DD', 'payee', ?, 100, 1, ?, 0, 1, 'sysadmin')",
                        table == "tPrlHdr" ? 2 : 1, (int)PMNT_CLASS.PMNT_DIRECT, new DateTime(2026, 1, 8), BankCompany.Chequing, table == "tPmtHdr");
                var log = new DirectDepositLogOptionsModel();
                log.InitAsDefaultTemplate();
                log.DateRange.StartDate = new DateTime(2026, 1, 1);
                log.DateRange.EndDate = new DateTime(2026, 1, 31);
                // Field 7 equal to "No" keeps only the deposit that was not entered, cheque 2.
                Filter(log, 7, FilterMatchingCriteria.Equal, "No");
                Assert.Equal(new[] { 2 }, BankingReportTests.Build<ILogRptData>(log).Select(r => r.ChqId).ToArray());
            });
        }

        /// <summary>The grouped inventory list filtered by item type (the service, then the stocked items), and the inventory list by part code.</summary>
        [Fact]
        public void InventoryListByItemType()
        {
            VendCustCompany.With(books =>
            {
                // Anvil and Bolt are stocked items, and Setup (300) is the only service.
                books.Run("INSERT INTO tInvent (lId, sPartCode, sName, sStockUnit, sSellUnit, sBuyUnit, bService, dSellRel, dBuyRel) VALUES (100, 'A-1', 'Anvil', 'Each', 'Each', 'Each', 0, 1, 1), (200, 'B-2', 'Bolt', 'Each', 'Each', 'Each', 0, 1, 1), (300, 'S-1', 'Setup', 'Hour', 'Hour', 'Hour', 1, 1, 1)");
                var list = new InventoryGroupedListReportOptions();
                list.InitializeToDoReport();
                // Each pass filters field 3 on the item type's text and expects that type's ids.
                // The ids are sorted before comparing, so the report's own row order is not
                // tested.
                foreach (var type in new[] { Tuple.Create("Service", new[] { 300 }), Tuple.Create("Inventory", new[] { 100, 200 }) })
                {
                    var items = VendCustCompany.Report<InvGrpListRptData>(list, () => Filter(list, 3, FilterMatchingCriteria.Equal, type.Item1));
                    Assert.Equal(type.Item2, items.Select(i => i.ID).OrderBy(i => i).ToArray());
                }
                // the one-currency edition's list, filtered by part code: the service with its regular price
                books.Run("INSERT INTO tInvPrc (lInventId, lCurrncyId, lPrcListId, dPrice) SELECT 300, lHmCurrId, 1, 80 FROM tCompOth");
                var lite = new InvLiteListReportOptions();
                lite.InitializeToDoReport();
                // The price row for Setup uses the home currency read from tCompOth and price list
                // 1. Only part code S-1 starts with "S", so one line comes back, and its price of
                // 80 prints as "80".
                var prices = VendCustCompany.Report<InvListRptLite>(lite, () => Filter(lite, 1, FilterMatchingCriteria.StartsWith, "S"));
                Assert.Equal(new[] { "Setup 80" }, prices.Select(p => p.Name + " " + p.Price).ToArray());
            });
        }
    }
}
