/*
 * Defines the column ids of the inventory synopsis reports and builds their default column set.
 * InitDefault clears AllColumns and lets InventoryHelper add the item number and description
 * columns. It then appends location, unit, price, quantity, cost, value and margin columns. Each
 * column gets an options-dialog heading from "rpt_options" and a printed heading from "Invrep",
 * except location and margin, which reuse one string for both.
 */
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.Domain.Entities;
using Sage.Simply.WebService;
using Simply.Domain.Data;
using Simply.Domain.General;
using Simply.Domain.Reports.InventoryReports.Support;
using Simply.Domain.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Text;


namespace Simply.Domain.Reports.InventoryReports.Synopsis
{
    public class InvtSynopReportColumns : ReportColumnsGeneric<InvtSynopReportColumns>
    {
        /// <summary>
        /// These ids identify columns apart from their display position; the report-info classes'
        /// HideColumn calls and the sort filters' AddField calls refer to them.
        /// </summary>
        public const int RPTCOL_INVSYN_ITEMNO = 0;
        public const int RPTCOL_INVSYN_DESC = 1;
        public const int RPTCOL_INVSYN_UNIT = 2;
        public const int RPTCOL_INVSYN_PRICE = 3;
        public const int RPTCOL_INVSYN_QTY = 4;
        public const int RPTCOL_INVSYN_COST = 5;
        public const int RPTCOL_INVSYN_VALUE = 6;
        public const int RPTCOL_INVSYN_MARGIN = 7;
        public const int RPTCOL_INVSYN_LOCN = 8;

        public override void InitDefault()
        {
            AllColumns.Clear();

            int id = 0;
            // id is passed by value, so the helper cannot advance it; it is set to 2 by hand
            // below, which assumes the item columns take positions 0 and 1.
            InventoryHelper.AddItemDescCols(AllColumns, id, 0, ReportColumns.ITNumWidth, ReportColumns.InvLocationWidth);

            //add new columns
            id = 2;
            string locationColumnHeading = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVTRANDET_INVLOC");
            string unitColumnHeading = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVSYN_UNIT");
            string priceColumnHeading = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVSYN_PRICE");
            string quantityColumnHeading = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVSYN_QTY");
            string costColumnHeading = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVSYN_COST");
            string valueColumnHeading = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVSYN_VALUE");
            // The margin heading comes from company settings, not the language file, and serves as
            // both headings.
            string marginColumnHeading = CompOther.Instance.GetMarginPercentString();

            string locationColumnHeadingRpt = locationColumnHeading;
            string unitColumnHeadingRpt = SimplyLanguage.Instance.GetString("Invrep", "INVUNIT");
            string priceColumnHeadingRpt = SimplyLanguage.Instance.GetString("Invrep", "INVPRICE");
            string quantityColumnHeadingRpt = SimplyLanguage.Instance.GetString("Invrep", "INVQTY");
            string costColumnHeadingRpt = SimplyLanguage.Instance.GetString("Invrep", "INVCOST");
            string valueColumnHeadingRpt = SimplyLanguage.Instance.GetString("Invrep", "INVVALUE");
            string marginColumnHeadingRpt = marginColumnHeading;

            // Display order differs from the ids: location (id 8) takes position 2, then unit 3,
            // price 4, quantity 5, cost 6, value 7 and margin 8.
            AllColumns.Add(new SimplyReportColumn(RPTCOL_INVSYN_LOCN, id++, InvLocationWidth,
                locationColumnHeading, locationColumnHeadingRpt, HAlign.Left, HAlign.Left));

            AllColumns.Add(new SimplyReportColumn(RPTCOL_INVSYN_UNIT, id++, ITNumWidth,
                unitColumnHeading, unitColumnHeadingRpt, HAlign.Left, HAlign.Left));

            AllColumns.Add(new SimplyReportColumn(RPTCOL_INVSYN_PRICE, id++, ITNumWidth,
                priceColumnHeading, priceColumnHeadingRpt, HAlign.Right, HAlign.Right));

            AllColumns.Add(new SimplyReportColumn(RPTCOL_INVSYN_QTY, id++, ITNumWidth,
                quantityColumnHeading, quantityColumnHeadingRpt, HAlign.Right, HAlign.Right));

            AllColumns.Add(new SimplyReportColumn(RPTCOL_INVSYN_COST, id++, ITNumWidth,
                costColumnHeading, costColumnHeadingRpt, HAlign.Right, HAlign.Right));

            AllColumns.Add(new SimplyReportColumn(RPTCOL_INVSYN_VALUE, id++, ITNumWidth,
                valueColumnHeading, valueColumnHeadingRpt, HAlign.Right, HAlign.Right));

            // Margin alone uses PercentWidth; the other added columns use the item-number width,
            // except location.
            AllColumns.Add(new SimplyReportColumn(RPTCOL_INVSYN_MARGIN, id++, PercentWidth,
                marginColumnHeading, marginColumnHeadingRpt, HAlign.Right, HAlign.Right));
        }
    }
}
