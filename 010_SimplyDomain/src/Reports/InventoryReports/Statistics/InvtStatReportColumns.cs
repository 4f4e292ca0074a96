/*
 * Defines the column layout of the inventory statistics report: ID constants, an enum that ties
 * each data field to its column ID, and InitDefault. InitDefault rebuilds AllColumns with the item
 * and description columns from a shared helper, then location, year-to-date and last-year
 * transaction counts, units, amounts and cost of goods sold, and the last sale date. Headers are
 * built from localized strings, and the two unit columns each carry an attached unit-type column.
 */
using System;
using System.Text;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.InventoryReports.Support;

namespace Simply.Domain.Reports.InventoryReports.Statistics
{
    public class InvtStatReportColumns : ReportColumnsGeneric<InvtStatReportColumns>
    {
        /// <summary>
        /// Column IDs; the enum below and the columns added in InitDefault use these values.
        /// </summary>
        public const int RPTCOL_INVSTAT_ITEMNO = 0;
        public const int RPTCOL_INVSTAT_DESC = 1;
        public const int RPTCOL_INVSTAT_YTDNUM = 2;
        public const int RPTCOL_INVSTAT_YTDUNIT = 3;
        public const int RPTCOL_INVSTAT_YTDAMT = 4;
        public const int RPTCOL_INVSTAT_YTDCOGS = 5;
        public const int RPTCOL_INVSTAT_LYNUM = 6;
        public const int RPTCOL_INVSTAT_LYUNIT = 7;
        public const int RPTCOL_INVSTAT_LYAMT = 8;
        public const int RPTCOL_INVSTAT_LYCOGS = 9;
        public const int RPTCOL_INVSTAT_REVDATE = 10;
        public const int RPTCOL_INVSTAT_YTDUNITTYPE = 11;
        public const int RPTCOL_INVSTAT_LYUNITTYPE = 12;
        public const int RPTCOL_INVSTAT_LOCN = 13;

        /// <summary>The columns by what they show; each is the column ID above.</summary>
        public enum ColumnTypes
        {
            LocationItem = RPTCOL_INVSTAT_ITEMNO,
            Description = RPTCOL_INVSTAT_DESC,
            SumYTDNumTx = RPTCOL_INVSTAT_YTDNUM,
            SumYTDUntSld = RPTCOL_INVSTAT_YTDUNIT,
            SumYTDAmtSld = RPTCOL_INVSTAT_YTDAMT,
            SumYTDCOGS = RPTCOL_INVSTAT_YTDCOGS,
            SumPrNumTx = RPTCOL_INVSTAT_LYNUM,
            SumPrUntSld = RPTCOL_INVSTAT_LYUNIT,
            SumPrAmtSld = RPTCOL_INVSTAT_LYAMT,
            SumPriorCOGS = RPTCOL_INVSTAT_LYCOGS,
            MaxLastSold = RPTCOL_INVSTAT_REVDATE,
            SumYTDQtySld = RPTCOL_INVSTAT_YTDUNITTYPE,
            SumPrQtySld = RPTCOL_INVSTAT_LYUNITTYPE,
            LocationGroup = RPTCOL_INVSTAT_LOCN,
        }

        public override void InitDefault()
        {
            // Cleared first so that calling InitDefault again rebuilds the list instead of adding
            // duplicates.
            AllColumns.Clear();
            int column = 0;
            // The helper adds the item and description columns starting at position 0; positions
            // after it restart at 2 whatever the helper added.
            InventoryHelper.AddItemDescCols(AllColumns,
                column, RPTCOL_INVSTAT_ITEMNO, ITNumWidth, InvLocationWidth);
            column = 2;
            // The location text fills both text arguments of the location column, since
            // YtdLocation is the same string.
            string location = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVTRANDET_INVLOC");

            string num = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVSTAT_YTDNUM");
            string unit = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVSTAT_YTDUNIT");
            string yAmnt = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVSTAT_YTDAMT");
            string cogs = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVSTAT_YTDCOGS");
            string lynum = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVSTAT_LYNUM");
            string lyunit = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVSTAT_LYUNIT");
            string lyAmnt = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVSTAT_LYAMT");
            string lyCogs = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVSTAT_LYCOGS");
            string lsDate = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVSTAT_REVDATE");
            string yUnitType = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVSTAT_YTDUNITTYPE");
            string lyUnitType = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVSTAT_LYUNITTYPE");

            // Both prefixes end in a new line, so each combined header below becomes two lines,
            // with the year prefix above the measure text.
            string ytd = SimplyLanguage.Instance.GetString("Invrep", "INVYTD") + Environment.NewLine;
            string ltd = SimplyLanguage.Instance.GetString("Invrep", "INVLY") + Environment.NewLine;

            string YtdLocation = location;
            string YtdNum = ytd + SimplyLanguage.Instance.GetString("Invrep", "INVTX");
            string YtdUnit = ytd + SimplyLanguage.Instance.GetString("Invrep", "INVUNT");
            string YtdAmnt = ytd + SimplyLanguage.Instance.GetString("Invrep", "INVAMT");
            string YtdCogs = ytd + SimplyLanguage.Instance.GetString("Invrep", "INVCOG");
            string LyTdNum = ltd + SimplyLanguage.Instance.GetString("Invrep", "INVTX");
            string LyTdUnit = ltd + SimplyLanguage.Instance.GetString("Invrep", "INVUNT");
            string LyTdAmnt = ltd + SimplyLanguage.Instance.GetString("Invrep", "INVAMT");
            string LyTdCogs = ltd + SimplyLanguage.Instance.GetString("Invrep", "INVCOG");
            // The last-sold header is likewise split over two lines.
            string LsDate = SimplyLanguage.Instance.GetString("Invrep", "INVLAST") + Environment.NewLine + SimplyLanguage.Instance.GetString("Invrep", "INVSDATE");
            string noNeedHelp = "";
            string needHelp = "";
            // Nine units wider than the standard date column.
            int dateWidth = ReportColumns.DateWidth + 9;
            // The unit-type columns take fixed positions 4 and 8 rather than the running counter.
            // They are attached to the year-to-date and last-year unit columns below instead of
            // being added to AllColumns directly.
            SimplyReportColumn colYTDUnitType = new SimplyReportColumn(RPTCOL_INVSTAT_YTDUNITTYPE,
               4,
               SinWidth,
               yUnitType,
               noNeedHelp,
               HAlign.Left,
               HAlign.Left);
            SimplyReportColumn colLYUnitType = new SimplyReportColumn(RPTCOL_INVSTAT_LYUNITTYPE,
                8,
                SinWidth,
                lyUnitType,
                needHelp,
                HAlign.Left,
                HAlign.Left);
            // Positions from the counter, starting at 2: location 2, year-to-date count 3, units
            // 4, amount 5, cost 6, last-year count 7, units 8, amount 9, cost 10, last sold date
            // 11. The unit-type positions 4 and 8 thus match their unit columns.
            AllColumns.Add(new SimplyReportColumn(RPTCOL_INVSTAT_LOCN,
               column++,
               ReportColumns.InvLocationWidth,
               location,
               YtdLocation,
               HAlign.Left,
               HAlign.Left));

            // The literal IDs 2 through 9 here equal the RPTCOL_INVSTAT constants of the same
            // values.
            AllColumns.Add(new SimplyReportColumn(2,
                column++,
                ReportColumns.NumTransWidth,
                num,
                YtdNum,
                HAlign.Right,
                HAlign.Right));

            // Carries the year-to-date unit-type column alongside this one.
            AllColumns.Add(new SimplyReportColumnWithAttached(3,
                column++,
                ReportColumns.BiggerMoneyWidth,
                unit,
                YtdUnit,
                HAlign.Right,
                HAlign.Right, colYTDUnitType));

            AllColumns.Add(new SimplyReportColumn(4,
                column++,
                ReportColumns.BiggerMoneyWidth,
                yAmnt,
                YtdAmnt,
                HAlign.Right,
                HAlign.Right));

            AllColumns.Add(new SimplyReportColumn(5,
                column++,
                ReportColumns.BiggerMoneyWidth,
                cogs,
                YtdCogs,
                HAlign.Right,
                HAlign.Right));

            AllColumns.Add(new SimplyReportColumn(6,
                column++,
                ReportColumns.NumTransWidth,
                lynum,
                LyTdNum,
                HAlign.Right,
                HAlign.Right));

            // Carries the last-year unit-type column.
            AllColumns.Add(new SimplyReportColumnWithAttached(7,
                column++,
                ReportColumns.BiggerMoneyWidth,
                lyunit,
                LyTdUnit,
                HAlign.Right,
                HAlign.Right, colLYUnitType));

            AllColumns.Add(new SimplyReportColumn(8,
                column++,
                ReportColumns.BiggerMoneyWidth,
                lyAmnt,
                LyTdAmnt,
                HAlign.Right,
                HAlign.Right));

            AllColumns.Add(new SimplyReportColumn(9,
                column++,
                ReportColumns.BiggerMoneyWidth,
                lyCogs,
                LyTdCogs,
                HAlign.Right,
                HAlign.Right));

            // The last-sold date is the final column and uses the widened date width.
            AllColumns.Add(new SimplyReportColumn(RPTCOL_INVSTAT_REVDATE,
                column++,
                dateWidth,
                lsDate,
                LsDate,
                HAlign.Right,
                HAlign.Right));
        }
    }
}
