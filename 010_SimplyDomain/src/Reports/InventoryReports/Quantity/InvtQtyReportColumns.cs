using System;
using Sage.Simply.DataTypes;
using Simply.Domain.Data;
using Simply.Domain.Reports.InventoryReports.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.InventoryReports.Quantity
{
    /// <summary>
    /// Columns of the stock quantity report, with the IDs its builder switches on: item 0 and
    /// description 1 (the inventory reports' shared item columns), unit 2, in stock 3, minimum
    /// (order point) 4, on purchase order 5, on sales order 6, to order 7 and location 8. The
    /// headings the other reports share are theirs; the quantity report's own are named by column.
    /// </summary>
    public class InvtQtyReportColumns : ReportColumnsGeneric<InvtQtyReportColumns>
    {
        public const int RPTCOL_INVQTY_ITEMNO = 0;
        public const int RPTCOL_INVQTY_DESC = 1;
        public const int RPTCOL_INVQTY_UNIT = 2;
        public const int RPTCOL_INVQTY_INSTOCK = 3;
        public const int RPTCOL_INVQTY_MIN = 4;
        public const int RPTCOL_INVQTY_ONPO = 5;
        public const int RPTCOL_INVQTY_ONSO = 6;
        public const int RPTCOL_INVQTY_TOORDER = 7;
        public const int RPTCOL_INVQTY_LOCN = 8;

        public override void InitDefault()
        {
            AllColumns.Clear();
            InventoryHelper.AddItemDescCols(AllColumns, 0, 0, ITNumWidth, InvLocationWidth);
            int order = 2;
            string location = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVTRANDET_INVLOC");
            AllColumns.Add(new SimplyReportColumn(RPTCOL_INVQTY_LOCN, order++, InvLocationWidth, location, location, HAlign.Left, HAlign.Left));
            Add(RPTCOL_INVQTY_UNIT, order++, "RPTCOL_INVSYN_UNIT", HAlign.Left);
            Add(RPTCOL_INVQTY_INSTOCK, order++, "RPTCOL_INVSYN_QTY", HAlign.Right);
            Add(RPTCOL_INVQTY_MIN, order++, "RPTCOL_INVQTY_MIN", HAlign.Right);
            Add(RPTCOL_INVQTY_ONPO, order++, "RPTCOL_INVQTY_ONPO", HAlign.Right);
            Add(RPTCOL_INVQTY_ONSO, order++, "RPTCOL_INVQTY_ONSO", HAlign.Right);
            Add(RPTCOL_INVQTY_TOORDER, order++, "RPTCOL_INVQTY_TOORDER", HAlign.Right);
        }

        private void Add(int id, int order, string key, HAlign align)
        {
            string heading = SimplyLanguage.Instance.GetString("rpt_options", key);
            AllColumns.Add(new SimplyReportColumn(id, order, ITNumWidth, heading, heading, align, align));
        }
    }
}
