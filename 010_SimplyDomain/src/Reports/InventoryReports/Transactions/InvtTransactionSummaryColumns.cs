/*
 * Builds the default columns of the inventory transaction summary report. Each column names a
 * property of InvtTransReportData, such as "SumJournalType" or "QuantityIn", which that class
 * resolves in GetPropertyValue or passes to its base. Column ids are the constants below, and
 * display position follows the order of the Add calls through id++. The quantity and amount
 * columns each set ZeroString to null after construction.
 */
using System.Text;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using HAlign = Sage.Simply.DataTypes.HAlign;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Domain;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Domain.Support;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.InventoryReports.Support;


namespace Simply.Domain.Reports.InventoryReports.Transactions
{
    public class InvtTransactionSummaryColumns : ReportColumnsGeneric<InvtTransactionSummaryColumns>
    {
        /// <summary>
        /// Ids start at 1 and do not follow display order: location (9) is shown second, and unit
        /// (10) comes after quantity on hand.
        /// </summary>
        public const int RPTCOL_INVTRANSUM_TYPE = 1;
        public const int RPTCOL_INVTRANSUM_NUMTRAN = 2;
        public const int RPTCOL_INVTRANSUM_QTYIN = 3;
        public const int RPTCOL_INVTRANSUM_QTYOUT = 4;
        public const int RPTCOL_INVTRANSUM_QTYONHAND = 5;
        public const int RPTCOL_INVTRANSUM_AMTIN = 6;
        public const int RPTCOL_INVTRANSUM_AMTOUT = 7;
        public const int RPTCOL_INVTRANSUM_BALANCE = 8;
        public const int RPTCOL_INVTRANSUM_LOCATION = 9;
        public const int RPTCOL_INVTRANSUM_UNIT = 10;

        /// <summary>
        /// InitDefault
        /// </summary>
        public override void InitDefault()
        {
            AllColumns.Clear();

            int id = 0;
            string heading = "";
            //use a InvtTransReportData's default values
            InvtTransReportData dataTemplate = new InvtTransReportData();

            heading = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVTRANSUM_TYPE");

            // Bound to SumJournalType, so round-off, balance-forward and variance rows show their
            // label instead of the journal type text.
            AllColumns.Add(new TextColumnInfo(RPTCOL_INVTRANSUM_TYPE, id++, ReportColumns.ITJNameWidth, heading, heading,
                HAlign.Left, HAlign.Left, true, "SumJournalType"));

            heading = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVTRANDET_INVLOC");
            // LocationToShow is empty on balance-forward rows.
            AllColumns.Add(new TextColumnInfo(RPTCOL_INVTRANSUM_LOCATION, id++, ReportColumns.InvLocationWidth, heading, heading,
                HAlign.Left, HAlign.Left, true, "LocationToShow"));

            heading = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVTRANSUM_NUMTRAN");
            // "NumTrans" is not among InvtTransReportData's own cases, so its value comes from the
            // base class's GetPropertyValue.
            AllColumns.Add(new IntegerColumnInfo(RPTCOL_INVTRANSUM_NUMTRAN, id++, ReportColumns.ITNumWidth, heading,
                SimplyLanguage.Instance.GetString("CustSale", "CSNUMTX"), 
                HAlign.Right, HAlign.Right, true, "NumTrans",true));

            heading = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVTRANSUM_QTYIN");
            QuantityColumnInfo qic = new QuantityColumnInfo(RPTCOL_INVTRANSUM_QTYIN, id++, ReportColumns.ITNumWidth,
                heading, SimplyLanguage.Instance.GetString("Invact", "INVACTQTYIN"), 
                HAlign.Right, HAlign.Right, true, "QuantityIn", true);
            qic.ZeroString = null;
            AllColumns.Add(qic);

            heading = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVTRANSUM_QTYOUT");
            qic = new QuantityColumnInfo(RPTCOL_INVTRANSUM_QTYOUT, id++, ReportColumns.ITNumWidth, heading,
                SimplyLanguage.Instance.GetString("Invact", "INVACTQTYOUT"), 
                HAlign.Right, HAlign.Right, true, "QuantityOut", true);
            qic.ZeroString = null;
            AllColumns.Add(qic);

            heading = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVTRANSUM_QTYONHAND");
            // On round-off rows made by CreateRoundOffData, this column shows QuantityIn passed
            // through DiscardDecs.
            qic = new QuantityColumnInfo(RPTCOL_INVTRANSUM_QTYONHAND, id++, ReportColumns.ITNumWidth, heading,
                SimplyLanguage.Instance.GetString("Invact", "INVACTONHAND"), 
                HAlign.Right, HAlign.Right, true, "QuantityOnHand");
            qic.ZeroString = null;
            AllColumns.Add(qic);

            heading = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVSALEDET_UNIT");
            // "Unit" is likewise resolved by the base class.
            AllColumns.Add(new TextColumnInfo(RPTCOL_INVTRANSUM_UNIT, id++, ReportColumns.ITNumWidth, heading, heading,
                HAlign.Left, HAlign.Left, true, "Unit"));

            heading = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVTRANSUM_AMTIN");
            DoubleColumnInfo dic = new DoubleColumnInfo(RPTCOL_INVTRANSUM_AMTIN, id++, ReportColumns.ITNumWidth, heading,
                SimplyLanguage.Instance.GetString("Invact", "INVACTAMTIN"), 
                HAlign.Right, HAlign.Right, true, "AmountIn", true);
            dic.ZeroString = null;
            AllColumns.Add(dic);

            heading = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVTRANSUM_AMTOUT");
            dic = new DoubleColumnInfo(RPTCOL_INVTRANSUM_AMTOUT, id++, ReportColumns.ITNumWidth, heading,
                SimplyLanguage.Instance.GetString("Invact", "INVACTAMTOUT"), 
                HAlign.Right, HAlign.Right, true, "AmountOut", true);
            dic.ZeroString = null;
            AllColumns.Add(dic);

            heading = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVTRANSUM_BALANCE");
            // On round-off rows, Balance holds a quantity, QuantityOut passed through DiscardDecs,
            // not an amount.
            dic = new DoubleColumnInfo(RPTCOL_INVTRANSUM_BALANCE, id++, ReportColumns.ITNumWidth, heading, 
                SimplyLanguage.Instance.GetString("Invact", "INVACTBALANCE"), 
                HAlign.Right, HAlign.Right, true, "Balance");
            dic.ZeroString = null;
            AllColumns.Add(dic);
        }
    }
}
