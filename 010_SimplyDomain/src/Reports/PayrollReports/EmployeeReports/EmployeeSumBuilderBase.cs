/*
 * Builds employee payroll summary reports in two shapes from one load. CreateRawData walks the
 * subclass's record list alongside year-to-date payroll, income and deduction sum lists, and fills
 * one JobCategorySummaryData row per record. It keeps those rows as export data. Each export row
 * is then spread over display rows: a header, then detail rows with an income label and amount on
 * the left and a deduction label and amount on the right, then tip and entitlement rows. HTML, CSV
 * and TAB exports get a separate flat viewer over the stored rows, so they need CreateRawData to
 * have run first. Subclasses supply the records, the sum loading, the per-year amount copying and
 * the drill-down target, and can reshape the layout through virtual hooks.
 */
using System;
using Sage.Simply.InteropToLegacy;
using System.Collections;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.DataViewers;
using IncomePrlSettings = Sage.Simply.Domain.Entities.IncomePrlSettings;
using DeductPrlSettings = Sage.Simply.Domain.Entities.DeductPrlSettings;
using HAlign = Sage.Simply.DataViewerFramework.Domain.HAlign;
using ReportDataViewer = Sage.Simply.DataViewerFramework.Domain.DataViewers.ReportDataViewer;
using TableColumn = Sage.Simply.DataViewerFramework.Domain.DataViewers.TableColumn;
using TextColumn = Sage.Simply.DataViewerFramework.Domain.DataViewers.TextColumn;
using DoubleColumn = Sage.Simply.DataViewerFramework.Domain.DataViewers.DoubleColumn;

namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
    /// <summary>
    /// BUILDER for all employee summary reports.
    /// </summary>
    public abstract class EmployeeSumBuilderBase : EmployeeBuilderBase
    {
        #region Fields

        /// <summary>
        /// Export data is needed because some fields maybe not shown on the display but need to be exported
        /// </summary>
        private ListData m_exportData = new ListData();

        /// <summary>
        /// this export viewer is needed just because we already have 3 viewers for display only
        /// we do not want to know when user wants to export and what type of export
        /// </summary>
        private ReportDataViewer m_exportViewer;

        #endregion

        #region abstract methods

        /// <summary>
        /// Create LISTs of view that have records to load
        /// </summary>
        /// <remarks>
        /// sub-class should only implement this function if there will be search to apply
        /// </remarks>
        protected abstract IList CreateLoadRecordList();

        /// <summary>
        /// Subclass should implement this function to load all income amount and deduct amount per employee
        /// </summary>
        /// <param name="list"></param>
        protected abstract void LoadEmployeeSumList(SimplyEntityList list);

        /// <summary>
        /// Subclass should implement this function to copy employee information from entity record to export data
        /// </summary>
        /// <param name="reportData"></param>
        /// <param name="record"></param>
        protected abstract void CopyOverRecordData(JobCategorySummaryData reportData, object record);

        /// <summary>
        /// Subclass should implement this function to get EmployeeID from the record
        /// </summary>
        /// <param name="record"></param>
        protected abstract int GetEmployeeID(object record);

        /// <summary>
        /// Subclass should implement this function to get ProvinceID from the record, since some calc depends on province ID
        /// </summary>
        /// <param name="record"></param>
        /// <returns></returns>
        protected abstract short GetProvNum(object record);

        /// <summary>
        /// Sub-class should implement this function to copy over income amount (this year)
        /// </summary>
        protected abstract void CopyOverThisYearIncome(JobCategorySummaryData toRptData, object record, EmpIncomeSumList incomes, ref int incomeNdx);

        /// <summary>
        /// Sub-class should implement this function to copy over deduct amount(this year)
        /// </summary>
        protected abstract void CopyOverThisYearDeduct(JobCategorySummaryData toRptData, int employeeID, EmpDeductSumList deducts, ref int deductNdx);

        /// <summary>
        /// Sub-class should implement this function to copy over income amount(last year)
        /// </summary>
        protected abstract void CopyOverLastYearIncome(JobCategorySummaryData toRptData, int employeeID, EmpIncomeSumLYList incomes, ref int incomeNdx);

        /// <summary>
        /// Sub-class should implement this function to copy over deduct amount(last year)
        /// </summary>
        protected abstract void CopyOverLastYearDeduct(JobCategorySummaryData toRptData, int employeeID, EmpDeductSumLYList deducts, ref int deductNdx);

        /// <summary>
        /// Called by GetDrillDownInfoForArgs with the RecordID of the header that owns the clicked
        /// display row, whether the click landed on the header itself or on one of its detail rows.
        /// </summary>
        protected abstract ToPayrollDetailBase CreateDrillToDetail(int recordID);

        #endregion

        #region GetExportViewer

        /// <summary>
        /// HTML, CSV and TAB rebuild a flat viewer from the stored export rows on every call, so
        /// each such export reflects the latest CreateRawData run; any other type reuses the
        /// on-screen Viewer as it is.
        /// </summary>
        public override ReportDataViewer GetExportViewer(EXPORTTYPE type)
        {
            switch (type)
            {
                case EXPORTTYPE.HTML:
                case EXPORTTYPE.CSV:
                case EXPORTTYPE.TAB:
                    BuildExcelExportViewer();
                    return m_exportViewer;
                default:
                    return Viewer;
            }
        }

        /// <summary>
        /// Caption and title are the same text, so both follow the this-year or last-year choice
        /// made in BuildReportTitle.
        /// </summary>
        public override string BuildReportCaption()
        {
            return BuildReportTitle();
        }

        #endregion
       
        #region Report Builder Virtual members

        /// <summary>
        /// After the base reset, every display column's width is set again from GetColumnWidth by
        /// its ID, so a subclass's per-column widths survive a style change. The cast requires
        /// Viewer to be a TabularReportViewer.
        /// </summary>
        public override void ResetColumnBasedOnStyle()
        {            
            base.ResetColumnBasedOnStyle();
            TabularReportViewer viewer = Viewer as TabularReportViewer;
            foreach (TableColumn column in viewer.TabularDescriptor.Columns)
            {
                column.Width = CalcColWidthInPts(GetColumnWidth(column.ID));
            }
        }

        #endregion

        #region virtual methods

        /// <summary>
        /// sub-class should override this function to return special column width for each particular column
        /// </summary>
        /// <param name="columnId"></param>
        /// <returns></returns>
        protected virtual int GetColumnWidth(int columnId)
        {
            // Default width for every display column, before CalcColWidthInPts converts it to
            // points. CreateColumns and ResetColumnBasedOnStyle both look widths up here by column
            // ID, so an override changes both.
            return 19;
        }

        /// <summary>
        /// The display viewer gets the display rows (headers and details) returned by
        /// CreateRawData, not the export rows.
        /// </summary>
        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularDescriptor descriptor)
        {
            return new EmployeeSumViewerBase(data, descriptor);
        }

        #endregion

        #region Some title virtual methods

        /// <summary>
        /// The ReportTitle from the options gets its year filled in as last year or this year,
        /// depending on LastYear.
        /// </summary>
        protected override string BuildReportTitle()
        {
            if (LastYear)
                return CompOther.Instance.FillInLastYear(OptionsModel.ReportTitle);
            return CompOther.Instance.FillInThisYear(OptionsModel.ReportTitle);
        }

        #endregion

        #region Virtual list creation methods

        /// <summary>
        /// Called once per record in CreateRawData; a subclass may return a derived row type to
        /// carry extra fields for its own CopyOver methods and columns.
        /// </summary>
        protected virtual JobCategorySummaryData CreateExportRawData()
        {
            return new JobCategorySummaryData();
        }

        /// <summary>
        /// Only called in last-year mode and only for records that matched a sum row, so in
        /// this-year mode PensionAdjust keeps its default value.
        /// </summary>
        protected virtual void CopyOverSummaryLY(JobCategorySummaryData reportData, PayrollSumLY sumLY)
        {
            reportData.PensionAdjust = sumLY.PenAdj;
        }

        /// <summary>
        /// Runs on the finished export rows before any display rows are built, so its result sets
        /// both the stored export data and the display order. The base version wraps the list in a
        /// ListData, sorts that by RecordName and returns the list it was given.
        /// </summary>
        protected virtual List<object> SortAndCombineData(List<object> data)
        {
            ListData list = new ListData(data);
            list.Sort.Add(new DataSort(new PropertySort("RecordName")));
            list.ApplySortFilter();
            return data;
        }

        protected override RawData CreateRawData()
        {
            // Progress is set to 10 before the record list is built; the per-record steps below
            // then report on a scale that ends at 1000.
            UpdateProgress(10);
            // Its order drives the merge with the sum lists below, and each entry becomes exactly
            // one export row.
            IList recordList = CreateLoadRecordList();
            // With no records nothing is loaded, and both the display and the export data are
            // left empty.
            if (recordList.Count == 0)
            {
                // Resetting m_exportData here keeps a later export from showing the rows of an
                // earlier run.
                m_exportData = new ListData();
                return new ListData();
            }
            // Load all employee income and deduct information
            PayrollSumList curSumList = new PayrollSumList();
            // All six lists are created, but only those for the chosen year are filled. The
            // current income and deduct lists are loaded in both modes, because
            // CopyOverThisYearIncome and CopyOverThisYearDeduct run in both. Last year adds the
            // three last-year lists, while this year adds only the current payroll sums.
            PayrollSumLYList lastSumList = new PayrollSumLYList();
            EmpIncomeSumList curIncList = new EmpIncomeSumList();
            EmpIncomeSumLYList lastIncList = new EmpIncomeSumLYList();
            EmpDeductSumList curDeductList = new EmpDeductSumList();
            EmpDeductSumLYList lastDeductList = new EmpDeductSumLYList();
            LoadEmployeeSumList(curIncList);
            LoadEmployeeSumList(curDeductList);
            if (LastYear)
            {
                LoadEmployeeSumList(lastSumList);
                LoadEmployeeSumList(lastIncList);
                LoadEmployeeSumList(lastDeductList);
            }
            else
                LoadEmployeeSumList(curSumList);
            // create array for export data
            List<object> exportList = new List<object>();
            List<object> displayList = new List<object>();

            // curNdx and lastNdx walk the payroll sum lists. The four income and deduct indexes
            // are start positions passed by value to the Employee calculations, then moved forward
            // by the subclass's CopyOver methods through ref. Each must end past the current
            // employee's entries.
            int curNdx = 0, lastNdx = 0, curIncomeNdx = 0, curDeductNdx = 0, lastIncomeNdx = 0, lastDeductNdx = 0;
            int inProgress = 0;
            foreach (object record in recordList)
            {
                int empID;
                // Example: with 4 records the reported values are 250, 500, 750 and 1000;
                // multiplying before dividing keeps integer division from turning every step into
                // 0.
                UpdateProgress(++inProgress * 1000 / recordList.Count);
                JobCategorySummaryData expData = CreateExportRawData();
                // Record data is copied before the sum check, so a record without sums is still
                // exported with its record fields filled.
                CopyOverRecordData(expData, record);
                empID = GetEmployeeID(record);
                // Records and the sum list are walked together as a merge, so both must be ordered
                // by employee ID in the same order. A record whose employee has no sum row at the
                // current position, or any record once the sum list is used up, is exported with
                // only its record data and the sum index does not move.
                if ((LastYear && lastNdx >= lastSumList.Count) ||
                    (!LastYear && curNdx >= curSumList.Count) ||
                    empID != (LastYear ? lastSumList[lastNdx].EmpId : curSumList[curNdx].EmpId))
                {
                    // The sum index does not move in this branch, so a sum row that belongs to no
                    // record holds the index in place, and every later record also lands here.
                    exportList.Add(expData);
                    continue;
                }
                PayrollSumBase thisSum;
                IList useIncList; IList useDeductList;
                if (LastYear)
                {
                    // In last-year mode the pension adjustment is taken only from the last-year
                    // summary row.
                    CopyOverSummaryLY(expData, lastSumList[lastNdx]);                    
                    // The sum index moves forward only after a match, one sum row per matched
                    // record.
                    thisSum = lastSumList[lastNdx++];
                    useIncList = lastIncList;
                    useDeductList = lastDeductList;
                }
                else
                {
                    thisSum = curSumList[curNdx++];
                    useIncList = curIncList;
                    useDeductList = curDeductList;
                }
                // The province number is passed to the gross and gross-paid calculations.
                short provNum = GetProvNum(record); 
                // Each Employee calculation reads the chosen year's income or deduct list from
                // that year's current index. These calls must come before the CopyOver calls
                // below, which move those indexes past this employee.
                expData.Gross = Employee.CalcGrossYtd(empID, provNum, useIncList, thisSum,
                    LastYear ? lastIncomeNdx : curIncomeNdx);
                expData.LessBenefits = Employee.CalcBenefitsYtd(useIncList, LastYear ? lastIncomeNdx :
                    curIncomeNdx, empID);
                expData.LessTips = thisSum.CalcQueTipsYtd();
                expData.GrossPaid = Employee.CalcGrossPaidYtd(empID, provNum, useIncList, thisSum,
                    LastYear ? lastIncomeNdx : curIncomeNdx);
                expData.WithHeld = Employee.CalcHeldYtd(useDeductList, LastYear ? lastDeductNdx :
                    curDeductNdx, empID);
                // Net pay is gross paid minus withheld, passed through MiscDll.DiscardDecs with
                // the home currency's decimal places. Example: gross paid 1000.00 and withheld
                // 250.255 give 749.745 before that step.
                expData.NetPay = MiscDll.DiscardDecs(expData.GrossPaid - expData.WithHeld, Currencies.Instance.GetHomeCurrency().DecPlace);                
                // Tip amounts, insurable and pensionable earnings and five entitlement
                // year-to-date values come straight from the matched sum row. The entitlements are
                // appended in A to E order, which gives the 0 to 4 index used by GetEntitlement.
                CopyOverPayrollSumData(expData, thisSum);

                // The this-year copies use the current lists even in last-year mode; the last-year
                // copies are added only in last-year mode.
                CopyOverThisYearIncome(expData, record, curIncList, ref curIncomeNdx);
                CopyOverThisYearDeduct(expData, empID, curDeductList, ref curDeductNdx);
                if (LastYear)
                {
                    CopyOverLastYearIncome(expData, empID, lastIncList, ref lastIncomeNdx);
                    CopyOverLastYearDeduct(expData, empID, lastDeductList, ref lastDeductNdx);
                }
                exportList.Add(expData);
            }
            // The sorted or combined list replaces the original, and both the stored export data
            // and the display rows are made from it.
            exportList = SortAndCombineData(exportList);
            m_exportData = new ListData(exportList);
            // Each export row expands into its own block of display rows, appended to one shared
            // list in export order.
            foreach (JobCategorySummaryData expData in exportList)
            {
                ConvertToDisplayData(expData, displayList);
            }
            // The display list becomes the on-screen data, while the export rows stay in
            // m_exportData for GetExportViewer.
            return new ListData(displayList);
        }

        #endregion

        #region abstract create of DataViewer list
        /// <summary>
        /// Hook for columns placed before the four income and deduct columns. It must advance
        /// columnid once per column it adds, and add columns in left/right pairs, because
        /// CreateColumns joins columns two by two.
        /// </summary>
        protected virtual void CreateGeneralDisplayColumns(ref int columnid, List<TableColumn> list)
        {
        }

        /// <summary>
        /// Display layout: optional general columns, then income label and amount, then deduction
        /// label and amount.
        /// </summary>
        protected override List<TableColumn> CreateColumns()
        {
            List<TableColumn> list = new List<TableColumn>();
            int columnId = 0;
            CreateGeneralDisplayColumns(ref columnId, list);
            // Arguments are evaluated left to right, so the column ID and the GetColumnWidth
            // lookup use the same value before the increment. With no general columns the four
            // columns get IDs 0 to 3.
            list.Add(CreateTextColumn(columnId, "", "IncomeLabel", GetColumnWidth(columnId++), HAlign.Left));
            list.Add(CreateDoubleColumn(columnId, "", "IncomeData", GetColumnWidth(columnId++), HAlign.Right));
            list.Add(CreateTextColumn(columnId, "", "DeductLabel", GetColumnWidth(columnId++), HAlign.Left));
            list.Add(CreateDoubleColumn(columnId, "", "DeductData", GetColumnWidth(columnId++), HAlign.Right));
            // Columns are joined in pairs (0 with 1, 2 with 3, and so on). The left index is read
            // and bumped, then the right index is read and bumped, so the list must hold an even
            // number of columns.
            columnId = 0;
            while (columnId < list.Count)
            {
                list[columnId].ConnectLineToAttached = true;
                list[columnId++].AttachRight = list[columnId++];
            }
            return list;
        }

        /// <summary>
        /// Hook for extra export columns placed right after RecordName; it must advance columnid
        /// once per column it adds.
        /// </summary>
        protected virtual void CreateOtherGeneralColumns(ref int columnid, List<TableColumn> list)
        {            
        }

        /// <summary>
        /// Hook for extra income-side export columns, placed after the pension adjustment column
        /// and before the deduction columns.
        /// </summary>
        protected virtual void CreateOtherIncomeColumns(ref int columnid, List<TableColumn> list)
        {            
        }

        /// <summary>
        /// The width is in the same units as GetColumnWidth and is converted to points here.
        /// </summary>
        protected TextColumn CreateTextColumn(int id, string header,
            string property, int width, HAlign align)
        {
            TextColumn column = new TextColumn(id, header, property, CalcColWidthInPts(width));
            SetDefultColumnProperties(column, align);
            return column;
        }
        /// <summary>
        /// Set to default: Align to right,not hidden, no yet sorted
        /// </summary>
        /// <param name="tableColumn"></param>
        /// <param name="align"></param>
        protected void SetDefultColumnProperties(TableColumn tableColumn, 
            HAlign align)
        {
            // Header and data take the alignment passed in, not a fixed one.
            tableColumn.HeaderAlign = align;
            tableColumn.DataAlign = align;
            tableColumn.Hidden = false;
            tableColumn.SortState = SortState.Unsorted;
            tableColumn.IsPrimarySort = false;
        }

        /// <summary>
        /// Same as CreateTextColumn, except that the column also gets the home currency's decimal
        /// format through SetDefaultDoubleColumn.
        /// </summary>
        protected DoubleColumn CreateDoubleColumn(int id, string header,
            string property, int width, HAlign align)
        {
            DoubleColumn column = new DoubleColumn(id, header, property, CalcColWidthInPts(width));
            SetDefaultDoubleColumn(column, align);
            return column;
        }

        /// <summary>
        /// Export layout: one flat row per employee and one column per amount, in the order set
        /// here. Amounts keyed by ID are read from each row through GetIncomeAmount,
        /// GetDeductAmount or GetEntitlement rather than through properties.
        /// </summary>
        protected virtual List<TableColumn> CreateExportColumns()
        {
            List<TableColumn> list = new List<TableColumn>();
            int columnId = 0;
            // RecordName comes first and is also the property SortAndCombineData sorts by.
            list.Add(CreateTextColumn(columnId++, "", "RecordName", 53, HAlign.Left));
            CreateOtherGeneralColumns(ref columnId, list);
            list.Add(CreateIncomeAmountColumn(columnId++,
                        SimplyLanguage.Instance.GetString("Cdmenrep", "CDMREGULAR"), 6, ReportColumns.MoneyWidth,
                        HAlign.Right));
            list.Add(CreateIncomeAmountColumn(columnId++,
                        SimplyLanguage.Instance.GetString("Cdmenrep", "CDMOVERTIME"), 7, ReportColumns.MoneyWidth,
                        HAlign.Right));
            list.Add(CreateIncomeAmountColumn(columnId++,
                        SimplyLanguage.Instance.GetString("Cdmenrep", "CDMOVERTIME2"), 8, ReportColumns.MoneyWidth,
                        HAlign.Right));
            // Income IDs 9 to 28 get a column only when GetIncomeName returns a non-empty name.
            // ConvertIncomeInfo uses the same test, so both layouts list the same configured
            // incomes.
            for (int i = 9; i <= 28; i++)
            {
                if (GetIncomeName(i) != "")
                {
                    list.Add(CreateIncomeAmountColumn(columnId++, IncomePrlSettings.Instance.GetPayrollSettingByID(i).NameToUse, i, ReportColumns.MoneyWidth,
                        HAlign.Right));
                }
            }
            list.Add(CreateIncomeAmountColumn(columnId++,
                        SimplyLanguage.Instance.GetString("Cdmenrep", "CDMBENEFIT"), 2, ReportColumns.MoneyWidth,
                        HAlign.Right));
            list.Add(CreateIncomeAmountColumn(columnId++,
                        SimplyLanguage.Instance.GetString("Cdmenrep", "CDMVACPAID"), 5, ReportColumns.MoneyWidth,
                        HAlign.Right));

            // Tip columns appear only when CompPayroll tracks them; the display side checks the
            // same setting.
            if (CompPayroll.Instance.TrackQTip)
            {
                list.Add(CreateDoubleColumn(columnId++,
                            SimplyLanguage.Instance.GetString("Cdmenrep", "CDQTIPFROMSALES"), "QTipFromSales", ReportColumns.MoneyWidth,
                            HAlign.Right));
                list.Add(CreateDoubleColumn(columnId++,
                            SimplyLanguage.Instance.GetString("Cdmenrep", "CDQTIPOTHER"), "QTipOther", ReportColumns.MoneyWidth,
                            HAlign.Right));

            }
            list.Add(CreateDoubleColumn(columnId++,
                        SimplyLanguage.Instance.GetString("Cdmenrep", "CDGROSSPAY"), "Gross", ReportColumns.MoneyWidth,
                        HAlign.Right));
            list.Add(CreateDoubleColumn(columnId++,
                        SimplyLanguage.Instance.GetString("Cdmenrep", "CDMLESSBEN"), "LessBenefits", ReportColumns.MoneyWidth,
                        HAlign.Right));
            if (CompPayroll.Instance.TrackQTip)
            {
                list.Add(CreateDoubleColumn(columnId++,
                            SimplyLanguage.Instance.GetString("Cdmenrep", "CDMLESSTIPS"), "LessTips", ReportColumns.MoneyWidth,
                            HAlign.Right));
            }
            // Income ID 1 (CDMADVANCES label) here, and ID 4 (CDMVACOWED label) below, get columns
            // only in this-year mode, matching the display.
            if (!LastYear)
            {
                list.Add(CreateIncomeAmountColumn(columnId++,
                        SimplyLanguage.Instance.GetString("Cdmenrep", "CDMADVANCES"), 1, ReportColumns.MoneyWidth,
                        HAlign.Right));
            }
            list.Add(CreateDoubleColumn(columnId++,
                        SimplyLanguage.Instance.GetString("Cdmenrep", "CDGROSSPAID"), "GrossPaid", ReportColumns.MoneyWidth,
                        HAlign.Right));
            if (!LastYear)
            {
                list.Add(CreateIncomeAmountColumn(columnId++,
                        SimplyLanguage.Instance.GetString("Cdmenrep", "CDMVACOWED"), 4, ReportColumns.MoneyWidth,
                        HAlign.Right));
            }
            list.Add(CreateDoubleColumn(columnId++,
                        SimplyLanguage.Instance.GetString("Cdmenrep", "CDMUIEARN"), "EIInsEarns", ReportColumns.MoneyWidth,
                        HAlign.Right));
            list.Add(CreateDoubleColumn(columnId++,
                        SimplyLanguage.Instance.GetString("Cdmenrep", "CDMQPIPEARN"), "QPIPInsEarns", ReportColumns.MoneyWidth,
                        HAlign.Right));
            // Pensionable earnings use their own column type, so the column is created directly
            // and given the money format and default properties by hand.
            PenEarningsColumn penColumn = new PenEarningsColumn(columnId++, 
                        SimplyLanguage.Instance.GetString("Cdmenrep", "CDPENEARN"), "PenEarn", ReportColumns.MoneyWidth);
            SetDefaultDoubleColumn(penColumn, HAlign.Right);
            list.Add(penColumn);
            list.Add(CreateIncomeAmountColumn(columnId++,
                        SimplyLanguage.Instance.GetString("Cdmenrep", "CDMBENEFITQ"), 3, ReportColumns.MoneyWidth,
                        HAlign.Right));
            list.Add(CreateDoubleColumn(columnId++,
                        SimplyLanguage.Instance.GetString("Slips", "SLIPT4PENADJUST"), "PensionAdjust", ReportColumns.MoneyWidth,
                        HAlign.Right));
            CreateOtherIncomeColumns(ref columnId, list);

            // for deduct
            list.Add(CreateDeductAmountColumn(columnId++,
                        SimplyLanguage.Instance.GetString("Cdmenrep", "CDMUI"), 1, ReportColumns.MoneyWidth,
                        HAlign.Right));
            list.Add(CreateDeductAmountColumn(columnId++,
                        SimplyLanguage.Instance.GetString("Cdmenrep", "CDMQPIP"), 29, ReportColumns.MoneyWidth,
                        HAlign.Right));
            list.Add(CreateDeductAmountColumn(columnId++,
                        SimplyLanguage.Instance.GetString("Cdmenrep", "CDMCPP"), 2, ReportColumns.MoneyWidth,
                        HAlign.Right));
            list.Add(CreateDeductAmountColumn(columnId++,
                        SimplyLanguage.Instance.GetString("Cdmenrep", "CDMQPP"), 7, ReportColumns.MoneyWidth,
                        HAlign.Right));
            list.Add(CreateDeductAmountColumn(columnId++,
                        SimplyLanguage.Instance.GetString("Cdmenrep", "CDMTAX"), 3, ReportColumns.MoneyWidth,
                        HAlign.Right));
            // Deduct ID 6 always gets a column; GetDeductName falls back to a language string when
            // its configured name is empty.
            list.Add(CreateDeductAmountColumn(columnId++, GetDeductName(6), 
                6, ReportColumns.MoneyWidth,
                        HAlign.Right));
            // Deduct IDs 9 to 28 follow the same non-empty-name rule as incomes, matching
            // ConvertDeductInfo.
            for (int i = 9; i <= 28; i++)
            {
                if (GetDeductName(i) != "")
                {
                    list.Add(CreateDeductAmountColumn(columnId++, 
                        DeductPrlSettings.Instance.GetPayrollSettingByID(i).NameToUse, i, ReportColumns.MoneyWidth,
                        HAlign.Right));
                }
            }
            list.Add(CreateDoubleColumn(columnId++,
                        SimplyLanguage.Instance.GetString("Cdmenrep", "CDMWITHHELD"), "WithHeld", ReportColumns.MoneyWidth,
                        HAlign.Right));
            list.Add(CreateDoubleColumn(columnId++,
                        SimplyLanguage.Instance.GetString("Cdmenrep", "CDMNETPAY"), "NetPay", ReportColumns.MoneyWidth,
                        HAlign.Right));
            if (CompPayroll.Instance.TrackQTip)
            {
                list.Add(CreateDoubleColumn(columnId++,
                            SimplyLanguage.Instance.GetString("Cdmenrep", "CDQTIPSALES"), "QTippableSales", ReportColumns.MoneyWidth,
                            HAlign.Right));
                list.Add(CreateDoubleColumn(columnId++,
                            SimplyLanguage.Instance.GetString("Cdmenrep", "CDQTIPALLOCATED"), "QTipsAllocated", ReportColumns.MoneyWidth,
                            HAlign.Right));
                list.Add(CreateDoubleColumn(columnId++,
                            SimplyLanguage.Instance.GetString("Cdmenrep", "CDQTIPTAXTIPS"), "QTipsTaxableTips", ReportColumns.MoneyWidth,
                            HAlign.Right));
                      
            }
            // Five entitlement columns are added, for indexes 0 to 4, matching the five values
            // CopyOverPayrollSumData appends; the collection must hold at least five entries.
            BasicList<UserDefinedEntitlement> entitlements = UserDefinedEntitlement.CreateEntitlementCollection();
            for (int i = 0; i < 5; i++)
            {
                list.Add(CreateEntitlementColumn(columnId++,
                            entitlements[i].Name, i, ReportColumns.MoneyWidth,
                            HAlign.Right));
            }
            return list;
        }
        /// <summary>
        /// sub-class that supports different column in the Header should create the header that it needs
        /// </summary>
        protected virtual EmployeeSumDispHeaderBase CreateEmployeeSumDispHeader(JobCategorySummaryData export)
        {            
            // Detail rows made for this header expose it as HeaderInfo, which is how drill-down
            // finds the record from any row of the block.
            return new EmployeeSumDispHeaderBase(export);
        }
        /// <summary>
        /// sub-class that supports different column in the detail should create detail that it needs
        /// </summary>        
        protected virtual EmployeeSumDispDetailBase CreateEmployeeSumDispDetail(EmployeeSumDispHeaderBase header)
        {            
            return new EmployeeSumDispDetailBase(header);
        }
        /// <summary>
        /// Appends one employee's block: a header, one detail row, an extra generic row in
        /// last-year mode, then the income and deduct, tip and entitlement rows.
        /// </summary>
        protected void ConvertToDisplayData(JobCategorySummaryData export,
                                            List<object> displays)
        {
            EmployeeSumDispHeaderBase header = CreateEmployeeSumDispHeader(export);
            displays.Add(header);
            displays.Add(CreateEmployeeSumDispDetail(header));
            // 2ND LINE of HEADER only showing for the LYR, Since the new YEAR might not have any last year income
            if (LastYear)
                displays.Add(new EmployeeSumDispDetailGeneric(header));
            // displays.Count is taken after the header rows, so the income and deduct sections
            // both begin on the first row after them.
            ConvertAllDetailsToDisplay(export, displays, displays.Count, header);
        }

        /// <summary>
        /// Income and deduct sections get the same start index: both write into the same detail
        /// rows, incomes on the left and deductions on the right, and whichever runs longer appends
        /// the extra rows. A blank row is added before the tips and before the entitlements.
        /// </summary>
        protected virtual void ConvertAllDetailsToDisplay(JobCategorySummaryData export, List<object> displays, int start, 
                EmployeeSumDispHeaderBase header)
        {
            ConvertIncomeInfo(export, header, displays, start);
            ConvertDeductInfo(export, header, displays, start);
            if (CompPayroll.Instance.TrackQTip)
            {
                displays.Add(CreateEmployeeSumDispDetail(header));        // an empty line
                ConvertQTips(export, header, displays);
            }
            displays.Add(CreateEmployeeSumDispDetail(header));            // an empty line
            ConvertEntitlement(export, header, displays);
        }
        /// <summary>
        /// Returns the index just past the last row it touched. A row already at an index is
        /// reused, and a missing one is appended.
        /// </summary>
        protected virtual int ConvertIncomeInfo(JobCategorySummaryData exportData,
            EmployeeSumDispHeaderBase header, List<object> displays, int startNdx)
        {
            int curNdx = startNdx;
            List<int> otherTypes = new List<int>();
            // REGULR,  OT1 and OT2
            AddIncomeAmount(exportData, 6, header, displays, ref curNdx);
            AddIncomeAmount(exportData, 7, header, displays, ref curNdx);
            AddIncomeAmount(exportData, 8, header, displays, ref curNdx);
            // Named incomes 9 to 28 of the BENEFITS class are held back here and listed after the
            // gross and less lines instead.
            for (int i = 9; i <= 28; i++)
            {
                if (GetIncomeName(i) != "")
                {
                    if (IncomePrlSettings.Instance.GetIncomeClassTypeByID(i) != INCOME_CLASS.BENEFITS)
                    AddIncomeAmount(exportData, i, header, displays, ref curNdx);
                    else
                        otherTypes.Add(i);
                }
            }
            AddIncomeAmount(exportData, 2, header, displays, ref curNdx);
            // The ID 5 line (CDMVACPAID label) goes through AddOneIncomeDetail, so
            // IncomeAmountShown cannot hide it.
            AddOneIncomeDetail(SimplyLanguage.Instance.GetString("Cdmenrep", "CDMVACPAID"), exportData.GetIncomeAmount(5), header, displays, ref curNdx);
            if (CompPayroll.Instance.TrackQTip)
            {
                AddOneIncomeDetail(SimplyLanguage.Instance.GetString("Cdmenrep", "CDQTIPFROMSALES"), exportData.QTipFromSales, header, displays, ref curNdx);
                AddOneIncomeDetail(SimplyLanguage.Instance.GetString("Cdmenrep", "CDQTIPOTHER"), exportData.QTipOther, header, displays, ref curNdx);
            }

            (displays[curNdx - 1] as EmployeeSumDispDetailBase).IncomeUnderLine = true;
            // The last income row was underlined just above, and this call skips one row, leaving
            // the left side blank before the gross pay line. The CDMVACPAID line is always
            // written, so a row always exists at curNdx - 1.
            GetDetailRecordByIndex(header, displays, ref curNdx);
            AddOneIncomeDetail(SimplyLanguage.Instance.GetString("Cdmenrep", "CDGROSSPAY"), exportData.Gross, header, displays, ref curNdx);
            AddOneIncomeDetail(SimplyLanguage.Instance.GetString("Cdmenrep", "CDMLESSBEN"), exportData.LessBenefits, header, displays, ref curNdx);
            if (CompPayroll.Instance.TrackQTip)
            {
            AddOneIncomeDetail(SimplyLanguage.Instance.GetString("Cdmenrep", "CDMLESSTIPS"), exportData.LessTips, header, displays, ref curNdx);
            }
            if (!LastYear)
            AddOneIncomeDetail(SimplyLanguage.Instance.GetString("Cdmenrep", "CDMADVANCES"), exportData.GetIncomeAmount(1), header, displays, ref curNdx);

            // The held-back BENEFITS-class incomes go here, below the gross and less lines.
            foreach (int ndx in otherTypes)
            {
                AddIncomeAmount(exportData, ndx, header, displays, ref curNdx);
            }

            (displays[curNdx - 1] as EmployeeSumDispDetailBase).IncomeUnderLine = true;
            // A second underline and a blank row come before gross paid, and another blank row
            // follows it.
            GetDetailRecordByIndex(header, displays, ref curNdx);
            AddOneIncomeDetail(SimplyLanguage.Instance.GetString("Cdmenrep", "CDGROSSPAID"), exportData.GrossPaid, header, displays, ref curNdx);
            GetDetailRecordByIndex(header, displays, ref curNdx);
            if (!LastYear)
                AddOneIncomeDetail(SimplyLanguage.Instance.GetString("Cdmenrep", "CDMVACOWED"), exportData.GetIncomeAmount(4), header, displays, ref curNdx);            
            AddOneIncomeDetail(SimplyLanguage.Instance.GetString("Cdmenrep", "CDMUIEARN"), exportData.EIInsEarns, header, displays, ref curNdx);                    
            // The QPIP earnings line is shown only when the row's ShowQPip is set, although its
            // export column is always present.
            if (exportData.ShowQPip)
                AddOneIncomeDetail(SimplyLanguage.Instance.GetString("Cdmenrep", "CDMQPIPEARN"), exportData.QPIPInsEarns, header, displays, ref curNdx);
            EmployeeSumDispDetailBase temp = AddOneIncomeDetail(SimplyLanguage.Instance.GetString("Cdmenrep", "CDPENEARN"), exportData.PenEarn, header, displays, ref curNdx);
            // When NoPenEarn is set, the amount cell shows the MISCNOLASTPAID text instead of the
            // number.
            if (exportData.NoPenEarn)
            {
                temp.IncomeDataString = SimplyLanguage.Instance.GetString("Misc", "MISCNOLASTPAID");
            }
            AddIncomeAmount(exportData, 3, header, displays, ref curNdx);
            AddOneIncomeDetail(SimplyLanguage.Instance.GetString("Slips", "SLIPT4PENADJUST"), exportData.PensionAdjust, header, displays, ref curNdx);
            return curNdx;
        }

        /// <summary>
        /// Reuses the row at index if there is one, otherwise appends a new detail row for this
        /// header; either way index moves forward by one. Example: with 12 rows in the list and
        /// index 12, it appends row 12 and index becomes 13. Called without using its result, it
        /// leaves that row's current side untouched.
        /// </summary>
        protected EmployeeSumDispDetailBase GetDetailRecordByIndex(EmployeeSumDispHeaderBase header, List<object> displays, ref int index)
        {
            EmployeeSumDispDetailBase detail;
            if (index < displays.Count)
            {
                detail = displays[index] as EmployeeSumDispDetailBase;
            }
            else
            {
                detail = CreateEmployeeSumDispDetail(header);
                displays.Add(detail);
            }
            index++;
            return detail;
        }

        /// <summary>
        /// Writes the left-hand side of the row, with no show or hide check.
        /// </summary>
        protected EmployeeSumDispDetailBase AddOneIncomeDetail(string label, double data, EmployeeSumDispHeaderBase header, 
            List<object> displays, ref int index)
        {
            EmployeeSumDispDetailBase detail = GetDetailRecordByIndex(header, displays, ref index);
            detail.SetIncomeInfo(label, data);
            return detail;
        }

        /// <summary>
        /// The label comes from GetIncomeName and the amount from the row's GetIncomeAmount. When
        /// IncomeAmountShown rejects the ID, no row is used, so the following lines move up by one.
        /// </summary>
        protected void AddIncomeAmount(JobCategorySummaryData exportData, int incomeID, EmployeeSumDispHeaderBase header, 
            List<object> displays, ref int index)
        {
            if (!IncomeAmountShown(exportData, incomeID))
            {
                return;
            }
            EmployeeSumDispDetailBase detail = GetDetailRecordByIndex(header, displays, ref index);
            detail.SetIncomeInfo(GetIncomeName(incomeID), exportData.GetIncomeAmount(incomeID));
        }

        /// <summary>
        /// The base version shows every income ID, and DeductAmountShown below shows every deduct
        /// ID. Overrides decide per export row, and a hidden amount takes no display row.
        /// </summary>
        protected virtual bool IncomeAmountShown(JobCategorySummaryData exportData, int incomeID)
        {
            return true;
        }

        protected virtual bool DeductAmountShown(JobCategorySummaryData exportData, int deductID)
        {
            return true;
        }

        /// <summary>
        /// Row -1 or missing data falls through to the base behavior. A click on a detail row is
        /// traced to its header through HeaderInfo, so every row of an employee's block drills to
        /// the same record.
        /// </summary>
        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            if (e.Row != -1 && e.Data != null)
            {
                var header = e.Data as EmployeeSumDispHeaderBase;
                if (header == null)
                {
                    var detail = e.Data as EmployeeSumDispDetailBase;
                    if (detail != null)
                        header = detail.HeaderInfo;
                }
                if (header != null)
                {
                    return CreateDrillToDetail(header.RecordID);
                }
            }
            return base.GetDrillDownInfoForArgs(e);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// IDs 6, 7 and 8 take fixed language strings. Any other ID takes the configured payroll
        /// setting name, which may be empty; the loops over 9 to 28 skip IDs with an empty name.
        /// </summary>
        protected string GetIncomeName(int incomeID)
        {
            switch (incomeID)
            {
                case 6:
                    return SimplyLanguage.Instance.GetString("Cdmenrep", "CDMREGULAR");
                case 7:
                    return SimplyLanguage.Instance.GetString("Cdmenrep", "CDMOVERTIME");
                case 8:
                    return SimplyLanguage.Instance.GetString("Cdmenrep", "CDMOVERTIME2");
                default:
                    return IncomePrlSettings.Instance.GetPayrollSettingByID(incomeID).NameToUse;
            }
        }
        /// <summary>
        /// Copies the values that CreateRawData does not compute straight from the matched sum row;
        /// rows without a matching sum row never get these values or entitlements.
        /// </summary>
        private void CopyOverPayrollSumData(JobCategorySummaryData rptData, PayrollSumBase sum)
        {
            rptData.QTipFromSales = sum.QTipFromSales;
            rptData.QTipOther = sum.QTipOther;
            rptData.QTippableSales = sum.QTipSales;
            rptData.QTipsAllocated = sum.QTipAlloc;
            rptData.QTipsTaxableTips = sum.QTipTaxTip;
            rptData.EIInsEarns = sum.EIEarn;
            rptData.QPIPInsEarns = sum.QPipEarn;
            rptData.PenEarn = sum.PensionEarn;
            rptData.Entitlements.Add(sum.EmpEntDayAYtd);
            rptData.Entitlements.Add(sum.EmpEntDayBYtd);
            rptData.Entitlements.Add(sum.EmpEntDayCYtd);
            rptData.Entitlements.Add(sum.EmpEntDayDYtd);
            rptData.Entitlements.Add(sum.EmpEntDayEYtd);
        }

        /// <summary>
        /// A new viewer is built each time from the current m_exportData and the export column set,
        /// and is kept in m_exportViewer for GetExportViewer to return.
        /// </summary>
        private void BuildExcelExportViewer()
        {
            m_exportViewer = new SimplyTabularReportViewer(
                m_exportData, new TabularDescriptor(CreateExportColumns()));
            InitDataViewer(m_exportViewer);
            AddPageFooter(m_exportViewer);
            m_exportViewer.CreateStructure();
        }

        /// <summary>
        /// Fills the right-hand side of the rows the income section used, starting from the same
        /// index, and appends rows when the deductions run longer.
        /// </summary>
        private void ConvertDeductInfo(JobCategorySummaryData exportData,
            EmployeeSumDispHeaderBase header, List<object> displays, int startNdx)
        {
            int curNdx = startNdx;
            AddDeductAmount(exportData, 1, header, displays, ref curNdx);
            AddDeductAmount(exportData, 29, header, displays, ref curNdx);
            AddDeductAmount(exportData, 2, header, displays, ref curNdx);
            AddDeductAmount(exportData, 7, header, displays, ref curNdx);
            AddDeductAmount(exportData, 3, header, displays, ref curNdx);
            if (DeductAmountShown(exportData, 6))
                AddDeductAmount(exportData, 6, header, displays, ref curNdx);
            for (int i = 9; i <= 28; i++)
            {
                if (GetDeductName(i) != "")
                {
                    AddDeductAmount(exportData, i, header, displays, ref curNdx);
                }
            }

            // Two rows are skipped and the second is underlined, then one more is skipped. So with
            // the last deduction on row r, WithHeld lands on r + 4 and NetPay on r + 5.
            GetDetailRecordByIndex(header, displays, ref curNdx);
            GetDetailRecordByIndex(header, displays, ref curNdx);
            (displays[curNdx - 1] as EmployeeSumDispDetailBase).DeductUnderLine = true;
            GetDetailRecordByIndex(header, displays, ref curNdx);
            AddOneDeductDetail(SimplyLanguage.Instance.GetString("Cdmenrep", 
                                                        "CDMWITHHELD"), exportData.WithHeld, header, displays, ref curNdx);                                    
            AddOneDeductDetail(SimplyLanguage.Instance.GetString("Cdmenrep", 
                                                        "CDMNETPAY"), exportData.NetPay, header, displays, ref curNdx);            
        }

        /// <summary>
        /// Deduction-side counterpart of AddIncomeAmount, filtered by DeductAmountShown; a hidden
        /// ID takes no row.
        /// </summary>
        private void AddDeductAmount(JobCategorySummaryData exportData, int deductID, EmployeeSumDispHeaderBase header, List<object> displays, ref int index)
        {
            if (!DeductAmountShown(exportData, deductID))
            {
                return;
            }
            EmployeeSumDispDetailBase detail = GetDetailRecordByIndex(header, displays, ref index);
            detail.SetDeductInfo(GetDeductName(deductID), exportData.GetDeductAmount(deductID));
        }

        /// <summary>
        /// IDs 1, 29, 2, 7 and 3 take fixed language strings. ID 6 uses its configured name, or a
        /// language string when that name is empty. Any other ID returns the configured name, which
        /// may be empty.
        /// </summary>
        private string GetDeductName(int deductID)
        {
            switch (deductID)
            {
                case 1:
                    return SimplyLanguage.Instance.GetString("Cdmenrep", "CDMDUIC");
                case 29:
                    return SimplyLanguage.Instance.GetString("Cdmenrep", "CDMQPIP");
                case 2:
                    return SimplyLanguage.Instance.GetString("Cdmenrep", "CDMDCPP");
                case 7:
                    return SimplyLanguage.Instance.GetString("Cdmenrep", "CDMDQPP");
                case 3:
                    return SimplyLanguage.Instance.GetString("Cdmenrep", "CDMTAX");
                case 6:
                    string name = DeductPrlSettings.Instance.GetPayrollSettingByID(deductID).NameToUse;
                    if (name == "")
                        return SimplyLanguage.Instance.GetString("Cdmenrep", "CDMDQTAX");
                    return name;

                default:
                    return DeductPrlSettings.Instance.GetPayrollSettingByID(deductID).NameToUse;
            }
        }

        private void AddOneDeductDetail(string label, double data, EmployeeSumDispHeaderBase header, List<object> displays, ref int index)
        {
            EmployeeSumDispDetailBase detail = GetDetailRecordByIndex(header, displays, ref index);
            detail.SetDeductInfo(label, data);

        }

        /// <summary>
        /// Rows are appended at the end, and a new one starts whenever the index is a multiple of
        /// ColumnsForEntitles(). With the base settings, the first row holds the CDQTIPSALES value
        /// on the left and CDQTIPALLOCATED on the right. The second row holds CDQTIPTAXTIPS on the
        /// left.
        /// </summary>
        private void ConvertQTips(JobCategorySummaryData exportData,
            EmployeeSumDispHeaderBase header, List<object> displays)
        {
            EmployeeSumDispDetailBase detail = null;
            string qTipStr = "";
            double qTipDbl = 0;
            int columnsForEnttl = ColumnsForEntitles();
            for (int i = 0; i < 3; i++)
            {
                if (i % columnsForEnttl == 0)
                {
                    detail = CreateEmployeeSumDispDetail(header);
                    displays.Add(detail);
                }
                switch (i)
                {
                    case 0:
                        qTipStr = SimplyLanguage.Instance.GetString("Cdmenrep", "CDQTIPSALES");
                        qTipDbl = exportData.QTippableSales;
                        break;
                    case 1:
                        qTipStr = SimplyLanguage.Instance.GetString("Cdmenrep", "CDQTIPALLOCATED");
                        qTipDbl = exportData.QTipsAllocated;
                        break;
                    case 2:
                        qTipStr = SimplyLanguage.Instance.GetString("Cdmenrep", "CDQTIPTAXTIPS");
                        qTipDbl = exportData.QTipsTaxableTips;
                        break;
                }
                if (EntitleAsIncome(i))
                    detail.SetIncomeInfo(qTipStr, qTipDbl);
                else if (EntitleAsDeduct(i))
                    detail.SetDeductInfo(qTipStr, qTipDbl);
                else SetEntitleInfoAsOther(detail, qTipStr, qTipDbl);
            }

        }

        /// <summary>
        /// Same layout as the tips: with the base settings, rows hold indexes 0 and 1, then 2 and
        /// 3, then 4 alone. Names come from a freshly built entitlement collection, while amounts
        /// come from the export row by index.
        /// </summary>
        private void ConvertEntitlement(JobCategorySummaryData exportData,
            EmployeeSumDispHeaderBase header, List<object> displays)
        {
            var entitlements = UserDefinedEntitlement.CreateEntitlementCollection(
                CompNames.Instance.GetByLanguage(SimplyLanguage.Instance), CompT4Prl.Instance,
                CompPayroll.Instance, LinkedAccounts.Instance);
            EmployeeSumDispDetailBase detail = null;
            string entitlementName = "";
            int columnsForEnttl = ColumnsForEntitles();
            for (int i = 0; i < 5; i++)
            {
                if (i % columnsForEnttl == 0)
                {
                    detail = CreateEmployeeSumDispDetail(header);
                    displays.Add(detail);
                }
                entitlementName = ((entitlements as IList)[i] as UserDefinedEntitlement).Name;
                // An empty or null name is replaced by a single space before it is used as the
                // label.
                if (entitlementName == "" || entitlementName == null)
                {
                    entitlementName = " ";
                }
                if (EntitleAsIncome(i))
                    detail.SetIncomeInfo(entitlementName, exportData.GetEntitlement(i));
                else if (EntitleAsDeduct(i))
                    detail.SetDeductInfo(entitlementName, exportData.GetEntitlement(i));
                else SetEntitleInfoAsOther(detail, entitlementName, exportData.GetEntitlement(i));
            }
        }

        /// <summary>
        /// Receives any index that neither EntitleAsIncome nor EntitleAsDeduct claims; the base
        /// does nothing, so such values do not appear on the display.
        /// </summary>
        protected virtual void SetEntitleInfoAsOther(EmployeeSumDispDetailBase detail, string name, double amount)
        {
        }

        /// <summary>
        /// Number of tip or entitlement items per display row; it is used with %, so it must be
        /// greater than zero.
        /// </summary>
        protected virtual int ColumnsForEntitles()
        {
            return 2;
        }

        /// <summary>
        /// With two items per row, the base routing puts the first item of each row (even index) on
        /// the income side and the second (odd index) on the deduct side.
        /// </summary>
        protected virtual bool EntitleAsIncome(int index)
        {
            return index % 2 == 0;
        }
        protected virtual bool EntitleAsDeduct(int index)
        {
            return index % 2 == 1;
        }

        /// <summary>
        /// Money columns get the home currency's decimal format, built from the column's existing
        /// format.
        /// </summary>
        private void SetDefaultDoubleColumn(DoubleColumn column, HAlign align)
        {
            column.DecFormat = CreateHomeCurrencyDecFormat(column.DecFormat);
            SetDefultColumnProperties(column, align);
        }

        /// <summary>
        /// The property name is left empty, and the value source is the row's GetDeductAmount with
        /// deductID, so one column type serves every deduct ID.
        /// </summary>
        private DoubleColumn CreateDeductAmountColumn(int id, string header,
            int deductID, int width, HAlign align)
        {
            DoubleColumn column = CreateDoubleColumn(id, header, "", width, align);
            column.DataValue = new ColumnMethodValue("GetDeductAmount", deductID);
            return column;
        }

        /// <summary>
        /// Same as the deduct column, but the value comes from the row's GetEntitlement at index
        /// ndx.
        /// </summary>
        private DoubleColumn CreateEntitlementColumn(int id, string header, int ndx,
            int width, HAlign align)
        {
            DoubleColumn column = CreateDoubleColumn(id, header, "", width, align);
            column.DataValue = new ColumnMethodValue("GetEntitlement", ndx);
            return column;
        }

        /// <summary>
        /// Same as the deduct column, but the value comes from the row's GetIncomeAmount for
        /// incomeID.
        /// </summary>
        private DoubleColumn CreateIncomeAmountColumn(int id, string header, int incomeID,
            int width, HAlign align)
        {
            DoubleColumn column = CreateDoubleColumn(id, header, "", width, align);
            column.DataValue = new ColumnMethodValue("GetIncomeAmount", incomeID);
            return column;
        }
        #endregion
    }
}
