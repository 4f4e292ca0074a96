/*
 * Defines the column set of the inventory transaction detail report. For each column it sets an ID
 * constant, a display order, a width, localized title and header strings, alignment and the data
 * property the column reads. InitDefault clears the list and then rebuilds it, so calling it again
 * gives the same eleven columns rather than duplicates. Display order follows the order of the Add
 * calls, not the ID values.
 */
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.InventoryReports.Transactions
{
    //business colums class, defining property, width and format
	public class InvtTransactionDetailColumns : ReportColumnsGeneric<InvtTransactionDetailColumns>
    {
        /// <summary>
        /// These IDs are fixed keys used elsewhere, for example when hiding columns; the display
        /// position is assigned separately through order.
        /// </summary>
        public const int RPTCOL_INVTRANDET_INVLOC = 0;
        public const int RPTCOL_INVTRANDET_DATE = 1;
        public const int RPTCOL_INVTRANDET_TYPE = 2;
        public const int RPTCOL_INVTRANDET_JNUM = 3;
		public const int RPTCOL_INVTRANDET_SOURCE = 4;
        public const int RPTCOL_INVTRANDET_QTYIN = 5;
        public const int RPTCOL_INVTRANDET_QTYOUT = 6;
        public const int RPTCOL_INVTRANDET_QTYONHAND = 7;
        public const int RPTCOL_INVTRANDET_AMOUNT = 8;
        public const int RPTCOL_INVTRANDET_BALANCE = 9;
        public const int RPTCOL_INVTRANDET_UNIT = 10;

		public override void InitDefault()
		{
			AllColumns.Clear();
			// The order counter rises once per column, giving: location 0, date 1, type 2, journal
			// number 3, source 4, quantity in 5, quantity out 6, on hand 7, unit 8, amount 9 and
			// balance 10. Unit (ID 10) therefore displays before amount (ID 8).
			int order = 0;
			//location ID
			string str = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVTRANDET_INVLOC");
			AllColumns.Add(new TextColumnInfo(RPTCOL_INVTRANDET_INVLOC, order++
                , ReportColumns.InvLocationWidth, str, str, Sage.Simply.DataTypes.HAlign.Left,
				Sage.Simply.DataTypes.HAlign.Left
                , true, "LocationToShow"));
            //Transaction Date
            str = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVTRANDET_DATE");
            AllColumns.Add(new DateColumnInfo(RPTCOL_INVTRANDET_DATE, order++, ReportColumns.DateWidth,
                str, str, HAlign.Left
                , HAlign.Left, true, "Date"));
            //Transaction Type
			str = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVTRANDET_TYPE");
			// Unlike the location and date columns, this column passes two different localized
			// strings for its two text arguments.
			AllColumns.Add(new TextColumnInfo(RPTCOL_INVTRANDET_TYPE, order++, 
				ReportColumns.ITJNumWidth, str, SimplyLanguage.Instance.GetString("InvAct", "INVACTTYPE"), 
				Sage.Simply.DataTypes.HAlign.Left,
				Sage.Simply.DataTypes.HAlign.Left, true, "JournalTypeString"));
            //Order Number
			str = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVTRANDET_JNUM");
            // The journal number and source columns take a ColumnPropertyValue pairing two
            // property names, instead of a single property string.
            var jnumCol = new TextColumnInfo(RPTCOL_INVTRANDET_JNUM, order++, ReportColumns.ITJNumWidth,
				str, SimplyLanguage.Instance.GetString("CustSale", "CSJOURNUM"), 
				Sage.Simply.DataTypes.HAlign.Left,
				Sage.Simply.DataTypes.HAlign.Left, true, new ColumnPropertyValue("JourNum", "JourNumInteger"));
			AllColumns.Add(jnumCol);
            //Transaction source
			str = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVTRANDET_SOURCE");
			AllColumns.Add(new TextColumnInfo(RPTCOL_INVTRANDET_SOURCE, order++, 
			                                  ReportColumns.ITSourceCodeWidth, str, SimplyLanguage.Instance.GetString("CustSale", "CSSOURCE"),
			                                 HAlign.Left, HAlign.Left, true, new ColumnPropertyValue("DetailSource", "Source")));

            //Quantity in
			str = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVTRANDET_QTYIN");
			AllColumns.Add(new QuantityColumnInfo(RPTCOL_INVTRANDET_QTYIN, order++, 
                ReportColumns.ITNumWidth, str, SimplyLanguage.Instance.GetString("Invact", "INVACTQTYIN"),
				Sage.Simply.DataTypes.HAlign.Right, Sage.Simply.DataTypes.HAlign.Right, 
                true, "QuantityIn", true));

            //Quantity out
			str = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVTRANDET_QTYOUT");
			AllColumns.Add(new QuantityColumnInfo(RPTCOL_INVTRANDET_QTYOUT, order++, 
                ReportColumns.ITNumWidth, str, SimplyLanguage.Instance.GetString("Invact", "INVACTQTYOUT"),
				Sage.Simply.DataTypes.HAlign.Right, Sage.Simply.DataTypes.HAlign.Right, 
                true, "QuantityOut", true));

            //Quantity on hand
			str = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVTRANSUM_QTYONHAND");
            var qtyOnHand = new QuantityColumnInfo(RPTCOL_INVTRANDET_QTYONHAND, order++, ReportColumns.ITNumWidth,
				str, SimplyLanguage.Instance.GetString("Invact", "INVACTONHAND"), 
                HAlign.Right, HAlign.Right, true, "QuantityOnHand");
            // On-hand and balance set ZeroString to null. Amount instead uses an empty string and
            // sets DiffZeroForTotal, which no other column here does.
            qtyOnHand.ZeroString = null;
            AllColumns.Add(qtyOnHand);

            //Unit code
			str = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVSALEDET_UNIT");
			AllColumns.Add(new TextColumnInfo(RPTCOL_INVTRANDET_UNIT, order++, ReportColumns.ITNumWidth,
				str, str, Sage.Simply.DataTypes.HAlign.Left, Sage.Simply.DataTypes.HAlign.Left, true, "Unit"));

            //Amount
			str = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVTRANDET_AMOUNT");
            var amountCol = new DoubleColumnInfo(RPTCOL_INVTRANDET_AMOUNT, order++, ReportColumns.ITNumWidth,
                str, str, HAlign.Right, HAlign.Right, true, "Amount", true);
            amountCol.ZeroString = "";
            amountCol.DiffZeroForTotal = true;
			AllColumns.Add(amountCol);

            //Balance 
			str = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVTRANDET_BALANCE");
            var balance = new DoubleColumnInfo(RPTCOL_INVTRANDET_BALANCE, order++, ReportColumns.ITNumWidth,
				str, SimplyLanguage.Instance.GetString("Invact", "INVACTBALANCE"),
                HAlign.Right, HAlign.Right, true, "Balance");
            balance.ZeroString = null;
            AllColumns.Add(balance);
			
		}
	}
}
