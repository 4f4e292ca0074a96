using System;
using System.Collections.Generic;
using System.Text;

using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Simply.Domain.Data;
using Sage.Simply.Domain.Entities;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;
using Simply.Domain.Reports.Support;

using Sage.Simply.Common;
using Simply.Domain.LedgersUtil;

namespace Simply.Domain.Reports.VendCustReports.EmpSalesReports
{
    /// <summary>
    /// Base for the job category sales reports. Rows are collected per selected job category, then
    /// per employee in that category, so an employee who belongs to several selected categories
    /// contributes rows under each of them.
    /// </summary>
    public abstract class EmpSalesByJobCatReportBuilder : EmpSalesReportBuilder
    {
        #region creation of raw data
        /// <summary>
        /// Builds one flat list of sales records for every selected job category and its employees
        /// over the option date range. When no categories are selected the list is empty and the
        /// report has no rows.
        /// </summary>
        protected override RawData CreateRawData()
        {
            // The base result is discarded; the call is kept only for whatever setup the base
            // method performs before records are gathered here.
            base.CreateRawData();

            List<Object> recordList = new List<Object>();

            foreach (int jobCatId in (opts as EmpSalesByJobCatReportOptions).SelectJobCatCategory.SelectedItemIdList)
            {
                IListRecFilter empFilter = new EmployeeListRecFilter(false, jobCatId);
                EmployeeListModel empModel = new EmployeeListModel(empFilter);
                empModel.SortByDisplayString();

                // RecCount is reset for each category, so progress is measured against the
                // employee count of the current category only, not against all categories
                // together.
                RecCount = empModel.ListCollection.Count;

                foreach (EmployeeListRec emp in empModel.ListCollection)
                {
                    // Abort stops only the employee loop of the current category; the outer loop
                    // goes on to the next category, and on each new category this check breaks out
                    // again straight away.
                    if (IsAborted)
                        break;

                    CalculateAndUpdateProgress();

                    IBasicList rptDataToAdd = GetRptDataForOneEmp(emp.ID, opts.DateRange.StartDate, opts.DateRange.EndDate);

                    // Might combine function the raw data with customer function.
                    // Will be more performance exepensive.
                    // Postpone it. See how costy is it.
                    foreach (EmpSalesRptRecord recToAdd in rptDataToAdd)
                    {
                        // The job category and employee ids are stamped on each record here,
                        // because the groupings and drill-downs later read JobCatId and EmpId from
                        // the record.
                        recToAdd.JobCatId = jobCatId;
                        recToAdd.EmpId = emp.ID;
                        recordList.Add(recToAdd);
                    }
                }
            }

            // Append custom column along with the group record list
            recordList = CombineDataWithGroup(recordList);

            // The derived builders add their sort orders to this RawData after it is returned, so
            // any sort added here would come before theirs.
            RawData rawData = new ListData(recordList);

            return rawData;
        }
        #endregion creation of raw data

        #region report group

        /// <summary>
        /// Set by CreateColumnForID in the derived builders and read by CreateSummaryCol. The
        /// columns must therefore be created before the summaries, or the SumSummary is built with
        /// a null column.
        /// </summary>
        protected DoubleColumn m_SalesCol;

        /// <summary>
        /// The outer grouping is by job category name, with a "total" summary row placed after a
        /// blank row. Derived builders append their inner groupings after this one, so the job
        /// category always stays the outermost level.
        /// </summary>
        protected override List<DataGrouping> CreateGroups()
        {
            List<DataGrouping> groups = new List<DataGrouping>();

            TabularReportGrouping jobCatGrouping = new TabularReportGrouping("JobCatName",
                "JobCatName",
                (int)ReportSection.kHeader);
            jobCatGrouping.Style = opts.CreateTextualStyle(RowType.LabelRow);

            List<ColSummary> cols = CreateSummaryCol();
            // A null list from CreateSummaryCol means the job category group gets no total row.
            if (cols != null)
            {
                ReportSummary jobCatSummary = new ReportSummary(cols);
                jobCatSummary.SummaryTextStyle = OptionsModel.CreateTextualStyle(RowType.LabelRow);
                jobCatSummary.SummaryText = SimplyLanguage.Instance.GetString("Vencenag", "VENCENTOTALCOL");
                jobCatSummary.BlankRowBefore = true;

                jobCatGrouping.AddSummary(jobCatSummary);
            }

            groups.Add(jobCatGrouping);

            return groups;
        }

        #endregion report group
    }

    /// <summary>
    /// Summary form: one row per employee within each job category, showing only the employee name
    /// and the sales total.
    /// </summary>
    public class EmpSalesByJobCatSummReportBuilder : EmpSalesByJobCatReportBuilder
    {
        #region report data
        protected override RawData CreateRawData()
        {
            RawData rawData = base.CreateRawData();

            // Raw data must be sorted according to groups:
            // 1. Employee
            rawData.Sort.Add(new DataSort(new PropertySort("EmpName")));

            return rawData;
        }
        #endregion report data

        #region column setup

        /// <summary>
        /// Column ids 0 and 1 match EmpSalesByJobCatSummReportColumns.EmpName and Sales. Any other
        /// id leaves tableColumn null, so setting Sortable on the next step would throw.
        /// </summary>
        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TableColumn tableColumn = null;
            switch (col.ID)
            {
                case 0:
                    tableColumn = ConvertToTextColumn(col, "EmpName");
                    break;
                case 1:
                    m_SalesCol = ConvertToDoubleColumn(col, "RevInHomeCurr", null);
                    tableColumn = m_SalesCol;
                    break;
            }
            tableColumn.Sortable = false;

            return tableColumn;
        }
        protected override List<ColSummary> CreateSummaryCol()
        {
            List<ColSummary> colSummary = new List<ColSummary>();
            colSummary.Add(new SumSummary((int)(EmpSalesByJobCatSummReportColumns.Sales), m_SalesCol));
            return (colSummary);
        }

        #endregion column setup

        #region rpt data handling

        #region group setup
        /// <summary>
        /// Grouping on EmpName under the job category collapses each employee's records into a
        /// single combined row for the summary. CreateGroups is called again here, so this builds a
        /// separate group list from the one the framework uses for display.
        /// </summary>
        protected override List<Object> CombineDataWithGroup(List<Object> rptRecordList)
        {
            List<DataGrouping> groups = CreateGroups();

            TabularReportGrouping empGrouping = new TabularReportGrouping("EmpName",
                "EmpName",
                (int)ReportSection.kHeader);

            groups.Add(empGrouping);

            return CombineData(rptRecordList,
                groups,
                new CombineDataDelegate(CombineDataHelper),
                true);
        }
        #endregion group setup

        #endregion rpt data handling

        #region Drilldown

        /// <summary>
        /// A header row drills down to the sales-by-job-category report for that row's category. A
        /// detail row drills down to the sales-by-salesperson report for that employee, over the
        /// same date range.
        /// </summary>
        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            if (e.Group == (int)ReportSection.kHeader && e.Row != Row.kLastInvisibleRowKey && e.Data != null)
            {
                // EmpSalesRptRecord is an inner-subclass of EmpSalesReportBuilder, hence it can 
                // be access withtou namespace.
                EmpSalesRptRecord salesRecord = e.Data as EmpSalesRptRecord;
                DrillDownInfo ddInfo = new DrillDownToEmpSaleByJobCatReport(salesRecord.JobCatId);
                return ddInfo;
            }
            else if (e.Group == (int)ReportSection.kDetail && e.Row != Row.kLastInvisibleRowKey && e.Data != null)
            {
                // EmpSalesRptRecord is an inner-subclass of EmpSalesReportBuilder, hence it can 
                // be access withtou namespace.
                EmpSalesRptRecord salesRecord = e.Data as EmpSalesRptRecord;
                DrillDownInfo ddInfo = new DrillDownToEmpSaleBySalespersonReport(salesRecord.EmpId,
                    opts.DateRange,
                    true);
                return ddInfo;
            }

            return null;
        }

        #endregion Drilldown
    }

    /// <summary>
    /// Detail form: each sale is listed by date under its employee, within its job category.
    /// </summary>
    public class EmpSalesByJobCatDetReportBuilder : EmpSalesByJobCatReportBuilder
    {
        #region rpt data

        protected override RawData CreateRawData()
        {
            RawData rawData = base.CreateRawData();

            // 1. Sort by journal date
            rawData.Sort.Add(new DataSort(new PropertySort("JournalDate")));

            return rawData;
        }

        #endregion rpt data

        #region Drilldown

        /// <summary>
        /// Only detail rows drill down, and they open the sales-order transaction identified by the
        /// record's ITRecId.
        /// </summary>
        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            if (e.Group == (int)ReportSection.kDetail &&
                e.Row != Row.kLastInvisibleRowKey && 
                e.Data != null)
            {
                EmpSalesRptRecord record = e.Data as EmpSalesRptRecord;
                ITLineDrillDown itDrilldownHandler = new ITLineDrillDown(IT_JOURTYPES.kIT_JOURTYPE_SALESORDER, record.ITRecId);
                DrillDownInfo ddInfo = itDrilldownHandler.CreateDrillDownInfoBySource();
                return ddInfo;
            }
            return null;
        }

        #endregion Drilldown

        #region column handling

        /// <summary>
        /// Column ids 0 to 3 match the Date, Customer, Source and Sales constants of
        /// EmpSalesByJobCatDetReportColumns. An unmatched id leaves tableColumn null, and the next
        /// step would then throw.
        /// </summary>
        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TableColumn tableColumn = null;
            switch (col.ID)
            {
                case 0:
                    tableColumn = ConvertToDateColumn(col, "JournalDate");
                    break;
                case 1:
                    tableColumn = ConvertToTextColumn(col, "CustName");
                    break;
                case 2:
                    tableColumn = ConvertToTextColumn(col, "HdrSource");
                    break;
                case 3:
                    m_SalesCol = ConvertToDoubleColumn(col, "RevInHomeCurr", null);
                    tableColumn = m_SalesCol;
                    break;
            }
            tableColumn.Sortable = false;

            return tableColumn;
        }

        #endregion column handling

        #region report group

        /// <summary>
        /// An employee-name grouping with its own sales subtotal is added inside the job category
        /// grouping. This gives an employee subtotal first and then a job category total.
        /// </summary>
        protected override List<DataGrouping> CreateGroups()
        {
            List<DataGrouping> groups = base.CreateGroups();

            TabularReportGrouping empGrouping = new TabularReportGrouping("EmpName",
                "EmpName",
                (int)ReportSection.kHeader);
            empGrouping.Style = opts.CreateTextualStyle(RowType.DetailRow);

            List<ColSummary> cols = CreateSummaryCol();
            if (cols != null)
            {
                ReportSummary summary = new ReportSummary(cols);
                empGrouping.AddSummary(summary);
            }

            groups.Add(empGrouping);

            return groups;
        }

        #endregion report group

        #region rpt data handling

        /// <summary>
        /// Combining on ITRecId merges the records that share one transaction into a single row, so
        /// each sale shows once per employee.
        /// </summary>
        protected override List<Object> CombineDataWithGroup(List<Object> rptRecordList)
        {
            List<DataGrouping> groups = CreateGroups();

            TabularReportGrouping salGrouping = new TabularReportGrouping("ITRecId",
                "ITRecId",
                (int)ReportSection.kHeader);

            groups.Add(salGrouping);

            return CombineData(rptRecordList,
                groups,
                new CombineDataDelegate(CombineDataHelper),
                true);
        }

        protected override List<ColSummary> CreateSummaryCol()
        {
            List<ColSummary> colSummary = new List<ColSummary>();
            colSummary.Add(new SumSummary((int)(EmpSalesByJobCatDetReportColumns.Sales), m_SalesCol));
            return (colSummary);
        }

        #endregion rpt data handling
    }

    public class EmpSalesByJobCatSummReportInfo : ReportInfoConcrete
    {
        public EmpSalesByJobCatSummReportInfo() { }
        public EmpSalesByJobCatSummReportInfo(ReportOptionsModel option,
                               string exportNameFile,
                               string exportNameID,
                               string reportTitleFile,
                               string reportTitleID,
                               int reportID)
            : base(option, exportNameFile, exportNameID, reportTitleFile, reportTitleID, reportID)
        { }
        /// <summary>
        /// This report is registered under the purchase ledger book id.
        /// </summary>
        public override SIMPLY_BOOK_ID BookID
        {
            get { return SIMPLY_BOOK_ID.PURCHASE_LEDGER; }
        }
        public override IBasicList CreateReportColumnsColl()
        {
            IBasicList columnsList = new BasicList<ReportColumns>();
            columnsList.Add(new EmpSalesByJobCatSummReportColumns());

            return columnsList;
        }
        public override ReportBuilder CreateReportBuilder()
        {
            return new EmpSalesByJobCatSummReportBuilder();
        }
    }

    public class EmpSalesByJobCatDetReportInfo : ReportInfoConcrete
    {
        public EmpSalesByJobCatDetReportInfo() { }
        public EmpSalesByJobCatDetReportInfo(ReportOptionsModel option,
                               string exportNameFile,
                               string exportNameID,
                               string reportTitleFile,
                               string reportTitleID,
                               int reportID)
            : base(option, exportNameFile, exportNameID, reportTitleFile, reportTitleID, reportID)
        { }
        /// <summary>
        /// This report is registered under the purchase ledger book id, the same as the summary
        /// report.
        /// </summary>
        public override SIMPLY_BOOK_ID BookID
        {
            get { return SIMPLY_BOOK_ID.PURCHASE_LEDGER; }
        }
        public override IBasicList CreateReportColumnsColl()
        {
            IBasicList columnsList = new BasicList<ReportColumns>();
            columnsList.Add(new EmpSalesByJobCatDetReportColumns());

            return columnsList;
        }
        public override ReportBuilder CreateReportBuilder()
        {
            return new EmpSalesByJobCatDetReportBuilder();
        }
    }

    /// <summary>
    /// Column layout for the job category summary. The constant values double as column ids and as
    /// positions in AllColumns, so the Add calls must stay in id order.
    /// </summary>
    public class EmpSalesByJobCatSummReportColumns : ReportColumns
    {
        #region constructors

        #endregion constructors

        #region default column setup

        /// <summary>
        /// Created for duplicate. Keep at the same position/pro order
        /// </summary>
        public const int EmpName = 0;
        /// <summary>
        /// Created for duplicate. Keep at the same position/pro order
        /// </summary>
        public const int Sales = 1;

        /// <summary>
        /// Create default columns.
        /// + Make sure you create the columns in corresponding order,
        /// hence pro order is valid according to position.
        /// + Width is based on the control field width of source table
        /// for SQL
        /// </summary>
        public override void InitDefault()
        {
            // Create default sales order columns.
            //		
            //			ID: Identifier for this column.
            //			ProOrder: The sequence order of this column.
            //			Width: The display width of this column.
            //			ColName: The column name that show up in the report from
            //			resource file.
            //			Abbrev: The column abbreviation that show up in the report
            //			from resource file.
            //			DataTypeID: The data type of the column
            //			HAlign: Default horizontal alignment
            // 
            // ID is often similar to the indexer for which a ReportColumn
            // is added to this class object. Eg. The above column
            // ReportColObject will be at index 0, the next one at 
            // index 1. for easy reference and also for late to be defined
            // report, they also have ID 0, 1

            // Retrieve corresponding language from resource file.
            string colName = SimplyLanguage.Instance.GetString("rpt_options",
                "RPTCOL_DEDEXPDET_DESC");
            // The EmpName column caption is taken from the RPTCOL_DEDEXPDET_DESC resource key.
            string colAbbrev = SimplyLanguage.Instance.GetString("rpt_options",
                "RPTCOL_SALJOBCAT_SALES");

            string prototypeCaptionName = colName;
            string prototypeCaptionAbbrev = colAbbrev;

            // Employee name is three label widths wide, to give the one text column of this report
            // room.
            AllColumns.Add(new SimplyReportColumn(EmpName,
                EmpName,
                LabelWidth * 3,
                colName,
                prototypeCaptionName,
                HAlign.Left,
                HAlign.Left));        // 0

            AllColumns.Add(new SimplyReportColumn(Sales,
                Sales,
                MoneyWidth,
                colAbbrev,
                prototypeCaptionAbbrev,
                HAlign.Center,
                HAlign.Right));	        // 5.
        }

        #endregion default column setup

        #region clone() and equals() methods

        public override object Clone()
        {
            EmpSalesByJobCatSummReportColumns clone = new EmpSalesByJobCatSummReportColumns();

            CopyTo(clone);

            return clone;
        }

        public override bool Equals(Object o)
        {
            if (o == null)
                return false;

            if (GetType() != o.GetType())
                return false;

            EmpSalesByJobCatSummReportColumns options = (EmpSalesByJobCatSummReportColumns)o;

            if (!base.Equals(o))
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion clone() and equals() methods
    }

    /// <summary>
    /// Column layout for the job category detail. Ids 0 to 3 must stay in step with the switch in
    /// EmpSalesByJobCatDetReportBuilder.CreateColumnForID.
    /// </summary>
    public class EmpSalesByJobCatDetReportColumns : ReportColumns
    {
        #region constructors

        #endregion constructors

        #region default column setup

        /// <summary>
        /// Created for duplicate. Keep at the same position/pro order
        /// </summary>
        public const int Date = 0;
        /// <summary>
        /// Created for duplicate. Keep at the same position/pro order
        /// </summary>
        public const int Customer = 1;
        /// <summary>
        /// Created for duplicate. Keep at the same position/pro order
        /// </summary>
        public const int Source = 2;
        /// <summary>
        /// Created for duplicate. Keep at the same position/pro order
        /// </summary>
        public const int Sales = 3;

        /// <summary>
        /// These are fixed character widths for the detail columns; the sales column uses the
        /// shared MoneyWidth instead.
        /// </summary>
        private const int SalesJobCat_DateWidth = 14;
        private const int SaleJobCat_NameWidth = 52;
        private const int SaleJobCat_SourceWidth = 21;

        /// <summary>
        /// Create default columns.
        /// + Make sure you create the columns in corresponding order,
        /// hence pro order is valid according to position.
        /// + Width is based on the control field width of source table
        /// for SQL
        /// </summary>
        public override void InitDefault()
        {
            // Create default sales report columns.
            //		
            //			ID: Identifier for this column.
            //			ProOrder: The sequence order of this column.
            //			Width: The display width of this column.
            //			ColName: The column name that show up in the report from
            //			resource file.
            //			Abbrev: The column abbreviation that show up in the report
            //			from resource file.
            //			DataTypeID: The data type of the column
            //			HAlign: Default horizontal alignment
            // 
            // ID is often similar to the indexer for which a ReportColumn
            // is added to this class object. Eg. The above column
            // ReportColObject will be at index 0, the next one at 
            // index 1. for easy reference and also for late to be defined
            // report, they also have ID 0, 1

            // Retrieve corresponding language from resource file.
            string colDate = SimplyLanguage.Instance.GetString("rpt_options",
                "RPTCOL_SALJOBCAT_DATE");
            string colName = SimplyLanguage.Instance.GetString("rpt_options",
                "RPTCOL_SALJOBCAT_CUSTOMER");
            string colDesc = SimplyLanguage.Instance.GetString("rpt_options",
                "RPTCOL_SALJOBCAT_SOURCE");
            string colSales = SimplyLanguage.Instance.GetString("rpt_options",
                "RPTCOL_SALJOBCAT_SALES");

            string prototypeCaptionDate = colDate;
            string prototypeCaptionName = colName;
            string prototypeCaptionDesc = colDesc;
            string prototypeCaptionSales = colSales;

            AllColumns.Add(new SimplyReportColumn(Date,
                Date,
                SalesJobCat_DateWidth,
                colDate,
                prototypeCaptionDate,
                HAlign.Left,
                HAlign.Left));			// 1

            AllColumns.Add(new SimplyReportColumn(Customer,
                Customer,
                SaleJobCat_NameWidth,
                colName,
                prototypeCaptionName,
                HAlign.Left,
                HAlign.Left));		// 5

            AllColumns.Add(new SimplyReportColumn(Source,
                Source,
                SaleJobCat_SourceWidth ,
                colDesc,
                prototypeCaptionDesc,
                HAlign.Left,
                HAlign.Left));           // 30

            AllColumns.Add(new SimplyReportColumn(Sales,
                Sales,
                MoneyWidth,
                colSales,
                prototypeCaptionSales,
                HAlign.Right,
                HAlign.Right));	        // 5.  
        }

        #endregion default column setup

        #region clone() and equals() methods

        public override object Clone()
        {
            EmpSalesByJobCatDetReportColumns clone = new EmpSalesByJobCatDetReportColumns();

            CopyTo(clone);

            return clone;
        }

        public override bool Equals(Object o)
        {
            if (o == null)
                return false;

            if (GetType() != o.GetType())
                return false;

            EmpSalesByJobCatDetReportColumns options = (EmpSalesByJobCatDetReportColumns)o;

            if (!base.Equals(o))
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion clone() and equals() methods
    }
}
