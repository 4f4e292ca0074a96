/*
 * Builds the detailed employee-sales report that lists each customer's sale lines under each
 * salesperson, on top of the job/salesperson/customer builder. CreateColumnForID records the
 * Sales, Cost and Profit columns in fields, and CreateSummaryCol then totals them, so columns must
 * be created before groups. CreateGroups appends a customer grouping and an inventory-type
 * grouping to the base groups, each totalling those columns. The two abstract report-info classes
 * tie the summary and detail variants to the sales/purchase journals book, and the detail variant
 * hides inventory-only columns unless IncludeCatInventory is set.
 */
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Data;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Reports.VendCustReports.EmpSalesReports
{
    public class EmpSalesBySalespersonCustDetReportBuilder : EmpSalesByJobSalespersonCustReportBuilder
    {
        protected override RawData CreateRawData()
        {
            RawData rawdata = base.CreateRawData();

            // These sorts are appended after any sorts the base adds: journal date, then the
            // inventory sort key, then ITRecId, so rows with equal date and inventory key still
            // come out in a fixed order.
            rawdata.Sort.Add(new DataSort(new PropertySort("JournalDate")));
            rawdata.Sort.Add(new DataSort(new PropertySort(InventSortProperty)));
            rawdata.Sort.Add(new DataSort(new PropertySort("ITRecId")));

            return rawdata;
        }

        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TableColumn dataCol = null;
            // Only the IDs listed here get a column; any other ID leaves dataCol null before
            // Sortable is set below.
            switch (col.ID) 
            {
                case (int)EmpSalesBySalespersonDataColID.JournalDate:
                    dataCol = ConvertToDateColumn(col, "JournalDate");
                    break;

                case (int)EmpSalesBySalespersonDataColID.PartNo:
                    dataCol = ConvertToTextColumn(col, "InventPartCode");
                    break;

                case (int)EmpSalesBySalespersonDataColID.TransType:
                    dataCol = ConvertToTextColumn(col, "HdrSource");
                    break;

                case (int)EmpSalesBySalespersonDataColID.QtyInDispUnit:
                    // ExportZeroString makes a zero quantity export as a zero instead of being
                    // left blank.
                    DoubleColumn qtyInDispUnitCol = ConvertToDoubleColumn(col, "QtyInDisplayUnit", "");
                    qtyInDispUnitCol.ExportZeroString = true;
                    dataCol = qtyInDispUnitCol;
                    
                    break;

                case (int)EmpSalesBySalespersonDataColID.SalesUnit:
                    dataCol = ConvertToTextColumn(col, "SellUnitString");
                    break;

                case (int)EmpSalesBySalespersonDataColID.Sales:
                    // The Sales, Cost and Profit columns are also kept in fields so
                    // CreateSummaryCol can attach sum totals to them.
                    dataCol = m_SalesCol = ConvertToDoubleColumn(col, "RevInHomeCurr");
                    break;

                case (int)EmpSalesBySalespersonDataColID.Cost:
                    dataCol = m_costCol = ConvertToDoubleColumn(col, "Cost", "");
                    break;

                case (int)EmpSalesBySalespersonDataColID.Profit:
                    dataCol = m_profitCol = ConvertToDoubleColumn(col, "ProfitAmt", "");
                    break;
            }

            // Every column is made non-sortable, which leaves row order to the sorts set in
            // CreateRawData.
            dataCol.Sortable = false;
            return dataCol;
        }

        protected override List<DataGrouping> CreateGroups()
        {
            List<DataGrouping> dataGroups = base.CreateGroups();

            // Added after the base groups, the customer grouping nests inside them, and the
            // inventory-type grouping nests inside customers.
            TabularReportGrouping custGroup = new TabularReportGrouping("CustName", "CustName", 0);
            custGroup.Style = opts.CreateTextualStyle(RowType.LabelRow);

            List<ColSummary> infoSummaries = CreateSummaryCol();

            // CreateSummaryCol as defined here always returns a list; the null check covers
            // overrides that return null.
            if (infoSummaries != null)
            {
                ReportSummary summary = new ReportSummary(infoSummaries);
                custGroup.AddSummary(summary);
            }

            TabularReportGrouping inventTypeGroup = new TabularReportGrouping("InventType", "", 0);
            inventTypeGroup.Style = opts.CreateTextualStyle(RowType.LabelRow);

            if (infoSummaries != null)
            {
                ReportSummary summary = new ReportSummary(infoSummaries);
                // An inventory-type group holding a single item shows no total, since that row
                // already shows its amounts.
                summary.SuppressForSingleItem = true;
                inventTypeGroup.AddSummary(summary);
            }

            dataGroups.Add(custGroup);
            dataGroups.Add(inventTypeGroup);

            return dataGroups;
        }

        protected override List<object> CombineDataWithGroup(List<object> rptRecordList)
        {
            // Records are passed on unchanged, skipping whatever merging the base does.
            return rptRecordList;
        }

        protected override List<ColSummary> CreateSummaryCol()
        {
            List<ColSummary> sumSummaries = new List<ColSummary>();
            // Sales is always added, even if its column was not created; Cost and Profit are added
            // only when their columns exist, for example when the inventory columns were built.
            sumSummaries.Add(new SumSummary((int)EmpSalesBySalespersonDataColID.Sales, m_SalesCol));

            if (m_costCol != null)
            {
                sumSummaries.Add(new SumSummary((int)EmpSalesBySalespersonDataColID.Cost, m_costCol));
            }

            if (m_profitCol != null)
            {
                sumSummaries.Add(new SumSummary((int)EmpSalesBySalespersonDataColID.Profit, m_profitCol));
            }

            return sumSummaries;
        }
    }

    public abstract class EmpSalesBySalespersonSummReportInfo : Framework.Domain.Reports.ReportInfoConcrete
    {
        public EmpSalesBySalespersonSummReportInfo()
        {
        }

        /// <summary>
        /// The summary variant accepts any options model, while the detail variant below requires
        /// EmpSalesBySalespersonReportOptions, which its ShowHideColumns relies on.
        /// </summary>
        public EmpSalesBySalespersonSummReportInfo(Framework.Domain.Reports.ReportOptionsModel option, int reportID)
            :base(option, "Custsale", "SALESPERSONSUM", "Custsale", "SALESPERSONSUM", reportID)
        {
        }

        public override Sage.Simply.Common.SIMPLY_BOOK_ID BookID
        {
            get { return Sage.Simply.Common.SIMPLY_BOOK_ID.SALESPurch_JOURNALS_ID; }
        }
    }

    public abstract class EmpSalesBySalespersonDetReportInfo : Framework.Domain.Reports.ReportInfoConcrete
    {
        public EmpSalesBySalespersonDetReportInfo()
        {
        }

        public EmpSalesBySalespersonDetReportInfo(EmpSalesBySalespersonReportOptions option, int reportID)
            : base(option, "Custsale", "SALESPERSONDET", "Custsale", "SALESPERSONDET", reportID)
        {
        }

        public override Sage.Simply.Common.SIMPLY_BOOK_ID BookID
        {
            get { return Sage.Simply.Common.SIMPLY_BOOK_ID.SALESPurch_JOURNALS_ID; }
        }

        public override void ShowHideColumns()
        {
            // Only the first column collection is changed. OptionsModel must be
            // EmpSalesBySalespersonReportOptions, or the casts below give null.
            Framework.Domain.Reports.ReportColumns reportColumns = this.ReportColumnsColl[0] as Framework.Domain.Reports.ReportColumns;

            // With IncludeCatInventory false, quantity, sales unit, cost and profit are all
            // hidden; with it true, all four are shown.
            reportColumns.HideColumn((int)EmpSalesBySalespersonDataColID.QtyInDispUnit, !(this.OptionsModel as EmpSalesBySalespersonReportOptions).IncludeCatInventory);
            reportColumns.HideColumn((int)EmpSalesBySalespersonDataColID.SalesUnit, !(this.OptionsModel as EmpSalesBySalespersonReportOptions).IncludeCatInventory);
            reportColumns.HideColumn((int)EmpSalesBySalespersonDataColID.Cost, !(this.OptionsModel as EmpSalesBySalespersonReportOptions).IncludeCatInventory);
            reportColumns.HideColumn((int)EmpSalesBySalespersonDataColID.Profit, !(this.OptionsModel as EmpSalesBySalespersonReportOptions).IncludeCatInventory);
        }
    }
}
