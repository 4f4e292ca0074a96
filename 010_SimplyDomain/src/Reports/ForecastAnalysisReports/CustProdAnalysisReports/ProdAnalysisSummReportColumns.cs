/*
 * Builds the default column layouts for the product analysis summary and detail reports. Both set
 * NumTranWidth to 12 and AverageInvValueWidth to 23 after the base setup and before adding
 * columns, so the columns built afterwards use those widths. The summary starts with item number
 * and description, then Location, the NumTran-to-ROI block and the inventory user-defined columns.
 * The detail starts with Customer and Location instead of the item columns. Neither layout adds
 * the City-to-Pricelist block.
 */
using System;
using Simply.Framework.Domain.Reports;

using Simply.Domain.Utility;
using Sage.Simply.DataTypes;
using Simply.Domain.Reports.InventoryReports.Support;
using Simply.Domain.Data;

using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports
{
    public class ProdAnalysisSummReportColumns : CustProdAnalysisReportColumnBase<ProdAnalysisSummReportColumns>
    {
        public override void InitDefault()
        {
            base.InitDefault();
            // These widths are assigned before any column is built. The item column below also
            // receives NumTranWidth, so it is 12 wide.
            NumTranWidth = 12;
            AverageInvValueWidth = 23;

            // Clearing puts the item columns at indexes 0 and 1, which the two header edits below
            // rely on.
            AllColumns.Clear();

            int order = 0;

            InventoryHelper.AddItemDescCols(AllColumns,
                order, (int) ColumnId.ItemNo, NumTranWidth, ReportColumns.InvLocationWidth);

            // all change to two line header
            (AllColumns[0] as TextColumnInfo).Header = Environment.NewLine + (AllColumns[0] as TextColumnInfo).Header;
            (AllColumns[1] as TextColumnInfo).Header = Environment.NewLine + (AllColumns[1] as TextColumnInfo).Header;
   
             // AddItemDescCols took order by value, so it is set to 2 by hand to place Location
             // after the two item columns.
             order = 2;

            AllColumns.Add(new TextColumnInfo((int)ColumnId.Location, order++, ReportColumns.InvLocationWidth, locationName, locationHeader,
                 HAlign.Left, HAlign.Left, true, DataColumnName.LocationName));

            AddNumTranToROIColumns((int)ColumnId.NumTran, ref order);
            AddUserDefinedColumns(CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).InventoryTitles, (int)ColumnId.UDF1, order);
        }

        public enum ColumnId
        {
            /// <summary>
            /// Starting at 1 gives Desc 2, NumTran 3, ROI 11, UDF1 12 and Location 17. Desc must
            /// follow ItemNo because AddItemDescCols uses colIdStart + 1 for it.
            /// </summary>
            ItemNo = 1, //keep num right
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

            UDF1,
            UDF2,
            UDF3,
            UDF4,
            UDF5,

            Location,
        }
    }

    public class ProdAnalysisDetReportColumns : CustProdAnalysisReportColumnBase<ProdAnalysisDetReportColumns>
    {
        public override void InitDefault()
        {
            base.InitDefault();
            NumTranWidth = 12;
            AverageInvValueWidth = 23;

            // Unlike the summary layout, this one does not clear AllColumns before adding its
            // columns.
            int order = 0;

            AllColumns.Add(new TextColumnInfo((int)ColumnId.Customer, order++, 53,
                customerName, customerHeader,
                HAlign.Center, HAlign.Left, true, DataColumnName.CustName));
            
            AllColumns.Add(new TextColumnInfo((int)ColumnId.Location, order++, ReportColumns.InvLocationWidth, locationName, locationHeader,
                 HAlign.Left, HAlign.Left, true, DataColumnName.LocationName));

            AddNumTranToROIColumns((int)ColumnId.NumTran, ref order);
            // The user-defined titles come from InventoryTitles, as in the summary layout, not
            // from the CustomerTitles used by the customer layouts.
            AddUserDefinedColumns(CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).InventoryTitles, (int)ColumnId.UDF1, order);
        }

        /// <summary>
        /// Implicit numbering gives Customer 0, NumTran 1, ROI 9, UDF1 10 and Location 15.
        /// </summary>
        public enum ColumnId
        {
            Customer = 0,
            NumTran,
            Qty,
            Unit,
            Revenue,
            COGS,
            Profit,
            Margin,
            AverageInvValue,
            ROI,

            UDF1,
            UDF2,
            UDF3,
            UDF4,
            UDF5,

            Location,
        }
    }
}
