/*
 * Builds the default column layouts for the customer analysis summary and detail reports. Each
 * InitDefault first runs the base setup, then adds column descriptors in display order using a
 * local order counter. Helpers from the base class add whole groups of columns and advance that
 * counter through a ref parameter. The user-defined columns are added last because their helper
 * receives the counter by value. Each ColumnId enum gives fixed column ids that are separate from
 * display order.
 */
using System;
using Simply.Framework.Domain.Reports;

using Simply.Domain.Utility;
using Sage.Simply.DataTypes;
using Simply.Domain.Data;
using Simply.Domain.Reports.InventoryReports;

using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports
{
    public class CustAnalysisSummReportColumns : CustAnalysisReportColumnBase<CustAnalysisSummReportColumns>
    {
        public override void InitDefault()
        {
            base.InitDefault();
            // The counter sets display position only. The id comes from ColumnId, so Location has
            // id 20 in the summary layout but is shown second, at order 1.
            int order = 0;

            // The customer column is 53 wide, with a centred header and left-aligned data.
            AllColumns.Add(new TextColumnInfo((int)ColumnId.Customer, order++, 53, customerName, customerHeader,
                HAlign.Center, HAlign.Left,true, DataColumnName.CustName));
            AllColumns.Add(new TextColumnInfo((int)ColumnId.Location, order++, ReportColumns.InvLocationWidth, locationName, locationHeader,
                 HAlign.Left, HAlign.Left, true, DataColumnName.LocationName));
            AllColumns.Add(new IntegerColumnInfo((int)ColumnId.NumTran, order++, NumTranWidth, numTranName, numTranHeader,
                HAlign.Right, HAlign.Right,true, DataColumnName.NoTrans, true));

            QuantityColumnInfo qtyCol = new QuantityColumnInfo((int)ColumnId.Qty, order++, NumTranWidth, qtyName, qtyHeader,
                HAlign.Right, HAlign.Right,true, DataColumnName.Qty, true);
            // This is the only column in the layout given a ZeroString, so quantity is the only
            // column here that replaces zero with a dash.
            qtyCol.ZeroString = "-";    
            AllColumns.Add(qtyCol);

            AllColumns.Add(new DoubleColumnInfo((int)ColumnId.Revenue, order++, NumTranWidth, revenueName, revenueHeader,
                HAlign.Right, HAlign.Right,true, DataColumnName.Revenue, true));
            AllColumns.Add(new DoubleColumnInfo((int)ColumnId.COGS, order++, NumTranWidth, COGSName, COGSHeader,
                HAlign.Right, HAlign.Right,true, DataColumnName.COGS, true));
            AllColumns.Add(new DoubleColumnInfo((int)ColumnId.Profit, order++, NumTranWidth, profitName, profitHeader,
                HAlign.Right, HAlign.Right,true, DataColumnName.Profit, true));

            // Margin and ROI pass string.Empty where the other numeric columns pass a
            // DataColumnName, so neither is bound to a named field of the data.
            AllColumns.Add(new DoubleColumnInfo((int)ColumnId.Margin, order++, 12, marginName, marginHeader,
                HAlign.Right, HAlign.Right,true, string.Empty, true));
            
            AllColumns.Add(new DoubleColumnInfo((int)ColumnId.AverageInvValue, order++, AverageInvValueWidth, averageInvValName, averageInvValHeader,
                HAlign.Right, HAlign.Right,true, DataColumnName.AvgInventValue, true));

            AllColumns.Add(new DoubleColumnInfo((int)ColumnId.ROI, order++, 12, ROIName, ROIHeader,
                HAlign.Right, HAlign.Right,true, string.Empty, true));

            // The ref parameter lets the helper advance order past the City-to-Pricelist block, so
            // the user-defined columns start after it.
            AddCityToPricelistColumns((int)ColumnId.City, ref order);       
            // Order is passed by value here, so any column added after this call would not see the
            // positions the helper used.
            AddUserDefinedColumns(CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).CustomerTitles, (int)ColumnId.UDF1, order);
        }

        /// <summary>
        /// The explicit values are the column ids used to look up, hide and show columns. City,
        /// Province and the rest of their block, and UDF1 to UDF5, are reached only through the
        /// start id handed to the base helpers.
        /// </summary>
        public enum ColumnId
        {
            Customer = 0,
            NumTran = 1,
            Qty = 2,
            Revenue = 3,
            COGS = 4,
            Profit = 5,
            Margin = 6,
            AverageInvValue = 7,
            ROI = 8,

            City = 9,
            Province = 10,
            Country = 11,
            Dept = 12,
            Since = 13,
            Pricelist = 14,

            UDF1 = 15,
            UDF2 = 16,
            UDF3 = 17,
            UDF4 = 18,
            UDF5 = 19,

            Location = 20,
        }
    }

    public class CustAnalysisDetReportColumns : CustAnalysisReportColumnBase<CustAnalysisDetReportColumns>
    {
        public override void InitDefault()
        {
            base.InitDefault();
            // Unlike the summary layout, this one empties whatever the base setup added, so the
            // item columns land at indexes 0 and 1 and the header edits below touch them.
            AllColumns.Clear();

            int order = 0;

            // The helper adds item number and description at orders 0 and 1, in a sequence set by
            // the company key setting. It receives order by value, so the local counter is not
            // advanced.
            Domain.Reports.InventoryReports.Support.InventoryHelper.AddItemDescCols
                (AllColumns, order, (int) ColumnId.ItemNo, NumTranWidth, ReportColumns.InvLocationWidth);

            // all change to two line header
            (AllColumns[0] as TextColumnInfo).Header = Environment.NewLine + (AllColumns[0] as TextColumnInfo).Header;
            (AllColumns[1] as TextColumnInfo).Header = Environment.NewLine + (AllColumns[1] as TextColumnInfo).Header;

            // Order is set by hand to 2 because AddItemDescCols did not update it. This keeps
            // Location right after the two item columns.
            order = 2;

            AllColumns.Add(new TextColumnInfo((int)ColumnId.Location, order++, ReportColumns.InvLocationWidth, locationName, locationHeader,
                 HAlign.Left, HAlign.Left, true, DataColumnName.LocationName));

            AddNumTranToROIColumns((int)ColumnId.NumTran, ref order);
            AddCityToPricelistColumns((int)ColumnId.City, ref order);
            AddUserDefinedColumns(CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).CustomerTitles, (int)ColumnId.UDF1, order);
        }

        /// <summary>
        /// Implicit numbering gives ItemNo 0, Desc 1, NumTran 2, ROI 10, City 11, UDF1 17 and
        /// Location 22. Desc must stay directly after ItemNo because AddItemDescCols uses
        /// colIdStart + 1 for the description id.
        /// </summary>
        public enum ColumnId
        {
            ItemNo = 0,
            Desc,
            NumTran,
            Qty,
            Unit,
            Revenue,
            COGS,
            Profit,
            Margin,
            AverageInvValue,
            ROI,

            City,
            Province,
            Country,
            Dept,
            Since,
            Pricelist,

            UDF1,
            UDF2,
            UDF3,
            UDF4,
            UDF5,

            Location,
        }
    }
}
