/*
 * Defines the default column set of the inventory sales summary report. It adds the shared item
 * columns, then location and transaction count, then the quantity through margin columns from the
 * base class. The item description column is rewired so round-off rows show the rounding text.
 * Both zero-string overrides return null in place of the base class's values.
 */
using Simply.Domain.Reports.InventoryReports.Support;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Simply.Domain.Reports.InventoryReports.Sales
{
    public class InventorySalesSummaryColumns : InventorySalesColumnsBase<InventorySalesSummaryColumns>
    {
        public const int RPTCOL_INVSALESUM_ITEMNO = 0;
        public const int RPTCOL_INVSALESUM_DESC = 1;
        public const int RPTCOL_INVSALESUM_NUMTRAN = 2;
        public const int RPTCOL_INVSALESUM_QTY = 3;
        public const int RPTCOL_INVSALESUM_UNIT = 4;
        public const int RPTCOL_INVSALESUM_REV = 5;
        public const int RPTCOL_INVSALESUM_COGS = 6;
        public const int RPTCOL_INVSALESUM_PROFIT = 7;
        public const int RPTCOL_INVSALESUM_MARGIN = 8;
        public const int RPTCOL_INVSALESUM_LOCATION = 9;

        /// <summary>
        /// The column IDs above by the names the report info uses.
        /// </summary>
        public enum Columns
        {
            COGS = RPTCOL_INVSALESUM_COGS,
            Profit = RPTCOL_INVSALESUM_PROFIT,
            ProfitRatio = RPTCOL_INVSALESUM_MARGIN,
            LocationCode = RPTCOL_INVSALESUM_LOCATION
        }

        #region ColumnsBase

        public override void InitDefault()
        {
			AllColumns.Clear();

            int iDisplayPosition = 0;
            string strHeader = "";

            InventoryHelper.AddItemDescCols(AllColumns, iDisplayPosition, 
                RPTCOL_INVSALESUM_ITEMNO, ReportColumns.ITNumWidth, ReportColumns.InvLocationWidth );

            // AddItemDescCols received iDisplayPosition by value, so it is reset here to 2, the
            // NUMTRAN constant. As a result location takes display position 2 even though its ID
            // is 9, the transaction count takes 3, and quantity onward start at 4.
            iDisplayPosition = InventorySalesSummaryColumns.RPTCOL_INVSALESUM_NUMTRAN;

            foreach( PropertyColumnInfo info in AllColumns )
            {
                if( info.ID == RPTCOL_INVSALESUM_DESC )
                {
                    // Round-off rows show the rounding text through ItemDescriptionWithRoundOff,
                    // and ItemDescription is given as the second value of the pair.
                    info.DataValue = new ColumnPropertyValue("ItemDescriptionWithRoundOff", "ItemDescription");
                }
            }
                

            strHeader = SimplyLanguage.Instance.GetString( "rpt_options", "RPTCOL_INVTRANDET_INVLOC" );
            AllColumns.Add(new TextColumnInfo(RPTCOL_INVSALESUM_LOCATION, iDisplayPosition ++, ReportColumns.InvLocationWidth,
                strHeader, strHeader, HAlign.Left, HAlign.Left, true, "Location"));

            strHeader = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_INVSALESUM_NUMTRAN");
            // NumTrans shows how many transactions were merged, since each row starts at 1 and
            // merged rows add their counts.
            AllColumns.Add(new IntegerColumnInfo(RPTCOL_INVSALESUM_NUMTRAN, iDisplayPosition++, ReportColumns.ITNumWidth,
                strHeader, SimplyLanguage.Instance.GetString("CustSale", "CSNUMTX"), HAlign.Right, HAlign.Right, true, "NumTrans", true));

            CreateQuantityToMargin(RPTCOL_INVSALESUM_QTY, ref iDisplayPosition);
        }

        /// <summary>
        /// Returns null in place of the base class's text for zero quantities, and
        /// RevenueZeroString does the same for revenue.
        /// </summary>
        protected override string QuantityZeroString
        {
            get
            {
                return null;
            }
        }

        protected override string RevenueZeroString
        {
            get
            {
                return null;
            }
        }

        #endregion
    }
}
