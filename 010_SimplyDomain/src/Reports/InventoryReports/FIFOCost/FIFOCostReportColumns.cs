using Sage.Simply.DataTypes;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.InventoryReports.FIFOCost
{
    /// <summary>
    /// Columns of the FIFO cost report: one row per remaining cost layer. The IDs are the ones the
    /// builder and report info use: 2 the journal number (drills to the journal entry), 3 the source
    /// (drills to the sales journal), 4 the location (hidden unless locations are listed ungrouped),
    /// 6 the remaining quantity and 9 its value (both totalled), and 10 the average cost, shown on the
    /// total lines only (value over quantity). The headings are named by column.
    /// </summary>
    public class FIFOCostReportColumns : ReportColumnsGeneric<FIFOCostReportColumns>
    {
        public const int RPTCOL_FIFO_DATE = 0;
        public const int RPTCOL_FIFO_TYPE = 1;
        public const int RPTCOL_FIFO_JNUM = 2;
        public const int RPTCOL_FIFO_SOURCE = 3;
        public const int RPTCOL_FIFO_LOCATION = 4;
        public const int RPTCOL_FIFO_UNIT = 5;
        public const int RPTCOL_FIFO_QTY = 6;
        public const int RPTCOL_FIFO_ORIGQTY = 7;
        public const int RPTCOL_FIFO_UNITCOST = 8;
        public const int RPTCOL_FIFO_VALUE = 9;
        public const int RPTCOL_FIFO_AVGCOST = 10;

        public override void InitDefault()
        {
            AllColumns.Clear();
            int order = 0;
            string s = Text("RPTCOL_FIFO_DATE");
            AllColumns.Add(new DateColumnInfo(RPTCOL_FIFO_DATE, order++, DateWidth, s, s, HAlign.Left, HAlign.Left, true, "EntDate"));
            s = Text("RPTCOL_FIFO_TYPE");
            AllColumns.Add(new TextColumnInfo(RPTCOL_FIFO_TYPE, order++, ITJNumWidth, s, s, HAlign.Left, HAlign.Left, true, "EntryType"));
            s = Text("RPTCOL_FIFO_JNUM");
            AllColumns.Add(new TextColumnInfo(RPTCOL_FIFO_JNUM, order++, ITJNumWidth, s, s, HAlign.Left, HAlign.Left, true, "JourNumStr"));
            s = Text("RPTCOL_FIFO_SOURCE");
            AllColumns.Add(new TextColumnInfo(RPTCOL_FIFO_SOURCE, order++, ITSourceCodeWidth, s, s, HAlign.Left, HAlign.Left, true, "Source"));
            s = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVTRANDET_INVLOC");
            AllColumns.Add(new TextColumnInfo(RPTCOL_FIFO_LOCATION, order++, InvLocationWidth, s, s, HAlign.Left, HAlign.Left, true, "Location"));
            s = Text("RPTCOL_FIFO_UNIT");
            AllColumns.Add(new TextColumnInfo(RPTCOL_FIFO_UNIT, order++, ITNumWidth, s, s, HAlign.Left, HAlign.Left, true, "Unit"));
            s = Text("RPTCOL_FIFO_QTY");
            AllColumns.Add(new DoubleColumnInfo(RPTCOL_FIFO_QTY, order++, ITNumWidth, s, s, HAlign.Right, HAlign.Right, true, "Qty", true));
            s = Text("RPTCOL_FIFO_ORIGQTY");
            AllColumns.Add(new DoubleColumnInfo(RPTCOL_FIFO_ORIGQTY, order++, ITNumWidth, s, s, HAlign.Right, HAlign.Right, true, "OrigQty"));
            s = Text("RPTCOL_FIFO_UNITCOST");
            AllColumns.Add(new MoneyColumnInfo(RPTCOL_FIFO_UNITCOST, order++, MoneyWidth, s, s, HAlign.Right, HAlign.Right, true, "UnitCost"));
            s = Text("RPTCOL_FIFO_VALUE");
            AllColumns.Add(new MoneyColumnInfo(RPTCOL_FIFO_VALUE, order++, MoneyWidth, s, s, HAlign.Right, HAlign.Right, true, "Value", true));
            s = Text("RPTCOL_FIFO_AVGCOST");
            AllColumns.Add(new MoneyColumnInfo(RPTCOL_FIFO_AVGCOST, order++, MoneyWidth, s, s, HAlign.Right, HAlign.Right, true, "UnitCost"));
        }

        private static string Text(string key)
        {
            return SimplyLanguage.Instance.GetString("rpt_options", key);
        }
    }
}
