/*
 * Builds the employee summary payroll report. It loads the selected employees, copies each
 * employee's settings and their this-year or last-year income and deduction rows into an
 * EmployeeSumRptData, and then turns that object into report columns and label/value display rows.
 * The copy methods share the income and deduction lists through a ref index, so each call consumes
 * one employee's block of rows and leaves the index at the next employee's first row. When
 * ShowOnlyInUse is set, the copy step records which income and deduction IDs are in use in
 * IncomesShows and DeductShows. The display step reads those sets later, so copying must finish
 * before conversion runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Sage.Simply.Domain.Entities.Collections;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataAccess.EntityFilters;
using Simply.Domain.Reports.Support;
using Sage.Simply.Common;

namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
    public class EmployeeSumRptBuilder : EmployeeSumBuilderBase
    {
        /// <summary>
        /// The "as" cast gives null when the options model is not EmployeeReportOptions, and every
        /// caller then fails on member access, so the model must always be of that type.
        /// </summary>
        protected EmployeeReportOptions EmployeeOptionsData
        {
            get { return OptionsModel as EmployeeReportOptions; }
        }

        protected EmployeeCategory EmployeeMultiSelect
        {
            get { return EmployeeOptionsData.EmployeeSelect; }
        }

        /// <summary>
        /// Ids 0 and 1 receive these widths only when CreateGeneralDisplayColumns starts numbering
        /// at 0, which makes them the label and value columns; any other id gets the base width.
        /// </summary>
        protected override int GetColumnWidth(int columnId)
        {
            switch (columnId)
            {
                case 0:
                    return 32;
                case 1:
                    return 20;
                default:
                    return base.GetColumnWidth(columnId);
            }
        }

        /// <summary>
        /// With an empty selection the list is returned without ever being loaded, so the report
        /// has no records rather than every employee.
        /// </summary>
        protected override IList CreateLoadRecordList()
        {
            EmployeeList employeeList = new EmployeeList();
            if (EmployeeOptionsData.EmployeeSelect.SelectedItemIdList.Count > 0)
                employeeList.Load(new ByIDListFilter(EmployeeOptionsData.EmployeeSelect.SelectedItemIdList));
            return employeeList;
        }

        protected override void LoadEmployeeSumList(SimplyEntityList list)
        {
            // Passes the list straight to the selection object, so the summary rows follow the
            // same employee selection as CreateLoadRecordList.
            EmployeeMultiSelect.LoadEmployeeSumList(list);
        }

        /// <summary>
        /// Every report data object comes from here, so the casts to EmployeeSumRptData throughout
        /// this builder hold only while this factory returns that type.
        /// </summary>
        protected override JobCategorySummaryData CreateExportRawData()
        {
            return new EmployeeSumRptData();
        }

        /// <summary>
        /// Runs after the base copy so that the last-year RPP registration number replaces any
        /// value the base set, and it throws if reportData is not EmployeeSumRptData.
        /// </summary>
        protected override void CopyOverSummaryLY(JobCategorySummaryData reportData, PayrollSumLY sumLY)
        {
            base.CopyOverSummaryLY(reportData, sumLY);
            ((EmployeeSumRptData)reportData).RPPRegNo = sumLY.RPPRegNo;
        }

        #region Overrides of ClassEmpSummaryRptBuilderBase

        /// <summary>
        /// Records come from the EmployeeList built in CreateLoadRecordList; a record of any other
        /// type makes the "as" cast null and this access throw.
        /// </summary>
        protected override int GetEmployeeID(object record)
        {
            return (record as Employee).ID;
        }

        protected override short GetProvNum(object record)
        {
            return (record as Employee).ProvNum;
        }

        #endregion

        /// <summary>
        /// Ties the rows built here to the employee-specific viewer.
        /// </summary>
        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
        {
            return new EmployeeSummaryViewer(data, descriptor);
        }

        /// <summary>
        /// C# evaluates arguments left to right, so each column's id and width use the same value
        /// before columnid is incremented; starting at 0 this gives id 0 width 32 and id 1 width 20
        /// via GetColumnWidth.
        /// </summary>
        protected override void CreateGeneralDisplayColumns(ref int columnid, List<TableColumn> list)
        {
            list.Add(CreateTextColumn(columnid, "", "InfoLabel", GetColumnWidth(columnid++), HAlign.Left));
            list.Add(CreateTextColumn(columnid, "", "InfoData", GetColumnWidth(columnid++), HAlign.Right));
        }

        /// <summary>
        /// Entitlement items are grouped three to a cycle: an index with remainder 1 is an income
        /// and one with remainder 2 is a deduction, so index 4 is an income, 5 a deduction, and 3
        /// (remainder 0) falls to neither and is treated as other.
        /// </summary>
        protected override int ColumnsForEntitles()
        {
            return 3;
        }

        protected override bool EntitleAsIncome(int index)
        {
            return ((index % 3) == 1);
        }

        protected override bool EntitleAsDeduct(int index)
        {
            return ((index % 3) == 2);
        }

        /// <summary>
        /// Only for entitlement entries that are neither income nor deduction; the detail must be
        /// an EmployeeSumDispDetail or the "as" cast yields null and the call throws.
        /// </summary>
        protected override void SetEntitleInfoAsOther(EmployeeSumDispDetailBase detail, string name, double amount)
        {
            (detail as EmployeeSumDispDetail).SetGeneralInfo(name, FormatAmount(amount));
        }

        /// <summary>
        /// Passing LastYear makes the drill-down open the same year as the report.
        /// </summary>
        protected override ToPayrollDetailBase CreateDrillToDetail(int recordID)
        {
            return new DrillDownToEmployeeDetail(recordID, LastYear);
        }

        //this region deals with strutcure of the report viewer.
        #region Methods - Employee Income Deduct contribution
        protected override void CreateOtherGeneralColumns(ref int columnid, List<TableColumn> list)
        {
            //SIN number
            list.Add(CreateTextColumn(columnid++, SimplyLanguage.Instance.GetString("Cdmenrep", "CDMSIN"), "SinNumber", 36, HAlign.Left));
            
            //BIRTH date
            list.Add(CreateDateColumn(columnid++, SimplyLanguage.Instance.GetString("Cdmenrep", "CDMBIRTHDATE"), "BirthDate", 36, HAlign.Left));
            
            //TaxTable
            list.Add(CreateTextColumn(columnid++, SimplyLanguage.Instance.GetString("Cdmenrep", "CDMTAXTABLE"), "TaxTable", ReportColumns.MoneyWidth, HAlign.Left));

            //Federal claim amount
            list.Add(CreateDoublePerYearColumn(columnid++, SimplyLanguage.Instance.GetString("Cdmenrep", "CDMFEDCLAIM"), "FederalClaim", ReportColumns.MoneyWidth, HAlign.Left));

            //Provincial claim amount
            list.Add(CreateDoublePerYearColumn(columnid++, SimplyLanguage.Instance.GetString("Cdmenrep", "CDMQCLAIM"), "ProvincialClaim", ReportColumns.MoneyWidth, HAlign.Left));

            //Pay period
            list.Add(CreateTextColumn(columnid++, SimplyLanguage.Instance.GetString("Cdmenrep", "CDMPAYPERIODS"), "PayPeriodPerYear", ReportColumns.MoneyWidth, HAlign.Left));

            //WCB rate
            list.Add(CreateDoublePercentageColumn(columnid++, SimplyLanguage.Instance.GetString("Cdmenrep", "CDMWCBRATETERM"), "WCBRate", ReportColumns.MoneyWidth, HAlign.Left));

            //Insurable
            list.Add(CreateBooleanColumn(columnid++, SimplyLanguage.Instance.GetString("Cdmenrep", "CDMINSURABLE"), "Insurable", ReportColumns.MoneyWidth, HAlign.Left));
            
            //Pensionable
            list.Add(CreateBooleanColumn(columnid++, SimplyLanguage.Instance.GetString("Cdmenrep", "CDMPENSIONABLE"), "Pensionable", ReportColumns.MoneyWidth, HAlign.Left));

            //UIF factor
            list.Add(CreateDoubleColumn(columnid++, SimplyLanguage.Instance.GetString("Cdmenrep", "CDMUIFACTOR"), "EIFactor", ReportColumns.MoneyWidth, HAlign.Right));
            
            //Vacation rate
            list.Add(CreateDoublePercentageColumn(columnid++, SimplyLanguage.Instance.GetString("Cdmenrep", "CDMVAC"), "vacationRate", ReportColumns.MoneyWidth, HAlign.Left));
            
            //Keep vacation
            list.Add(CreateBooleanColumn(columnid++, SimplyLanguage.Instance.GetString("Cdmenrep", "CDMRETAINED"), "VacationRetained", ReportColumns.MoneyWidth, HAlign.Left));

            //Vacation as vacation hour
            list.Add(CreateBooleanColumn(columnid++, SimplyLanguage.Instance.GetString("Cdmenrep", "CDMVACONVAC"), "VacationOnVacation", ReportColumns.MoneyWidth, HAlign.Left));

            //regular income
            list.Add(CreateIncomeRateColumn(columnid++, SimplyLanguage.Instance.GetString("Cdmenrep", "CDMREGULAR"), 6, ReportColumns.MoneyWidth, HAlign.Left));
            
            //over time income
            list.Add(CreateIncomeRateColumn(columnid++, SimplyLanguage.Instance.GetString("Cdmenrep", "CDMOVERTIME"), 7, ReportColumns.MoneyWidth, HAlign.Left));
            
            //over time 2
            list.Add(CreateIncomeRateColumn(columnid++, SimplyLanguage.Instance.GetString("Cdmenrep", "CDMOVERTIME2"), 8, ReportColumns.MoneyWidth, HAlign.Left));
            
            //other income
            for (int income = 9; income <= 28; ++income)
            {
                //we only show the ones in use.
                if (GetIncomeName(income) != "")
                {
                    // Column ids advance only for named incomes, so ids stay contiguous when some
                    // of 9 to 28 are unused. Each column shows the income's NameToUse as its
                    // header.
                    list.Add(CreateIncomeRateColumn(columnid++, IncomePrlSettings.Instance.GetPayrollSettingByID(income).NameToUse, income, ReportColumns.MoneyWidth, HAlign.Left));
                }
            }

            //benefit in kind federal
            list.Add(CreateIncomeRateColumn(columnid++, SimplyLanguage.Instance.GetString("Cdmenrep", "CDMBENEFIT"), 2, ReportColumns.MoneyWidth, HAlign.Left));
            
            //benefit in kind provincial
            list.Add(CreateIncomeRateColumn(columnid++, SimplyLanguage.Instance.GetString("Cdmenrep", "CDMBENEFITQ"), 3, ReportColumns.MoneyWidth, HAlign.Left));

            //additional federal tax
            list.Add(CreateTextColumn(columnid++, SimplyLanguage.Instance.GetString("Cdmenrep", "CDMADDTAX"), "AddtionalTaxRate", ReportColumns.MoneyWidth, HAlign.Left));
            
            //additional Quebec income income
            list.Add(CreateTextColumn(columnid++, SimplyLanguage.Instance.GetString("Cdmenrep", "CDMADDQUETAX"), "AdditionalQuebecTax", ReportColumns.MoneyWidth, HAlign.Left));
        }

        /// <summary>
        /// Adds only the RPP registration number column here; the matching display row is appended
        /// in ConvertIncomeInfo.
        /// </summary>
        protected override void CreateOtherIncomeColumns(ref int columnid, List<TableColumn> list)
        {
            //RPP registry number
            list.Add(CreateTextColumn(columnid++, SimplyLanguage.Instance.GetString("Cdmenrep", "CDDPPNO"), "RPPRegNo", ReportColumns.MoneyWidth, HAlign.Left));
        }

        /// <summary>
        /// The header is built from EmployeeSumRptData, so export must come from
        /// CreateExportRawData.
        /// </summary>
        protected override EmployeeSumDispHeaderBase CreateEmployeeSumDispHeader(JobCategorySummaryData export)
        {
            return new EmployeeSumDispHeader((EmployeeSumRptData)export);
        }

        protected override EmployeeSumDispDetailBase CreateEmployeeSumDispDetail(EmployeeSumDispHeaderBase header)
        {
            return new EmployeeSumDispDetail(header);
        }

        /// <summary>
        /// The general info rows are appended before the base rows, so in the display the settings
        /// block comes above the income and deduction amounts; reversing the calls would move it
        /// below them.
        /// </summary>
        protected override void ConvertAllDetailsToDisplay(JobCategorySummaryData export, List<object> displays, int start, EmployeeSumDispHeaderBase header)
        {
            ConvertGeneralInfo(export, header, displays);
            base.ConvertAllDetailsToDisplay(export, displays, start, header);
        }

        /// <summary>
        /// An income is hidden only when ShowOnlyInUse is set and the copy step never added its ID
        /// to IncomesShows; with the option off, every income is shown.
        /// </summary>
        protected override bool IncomeAmountShown(JobCategorySummaryData exportData, int incomeID)
        {
            if (EmployeeOptionsData.ShowOnlyInUse && !(exportData as EmployeeSumRptData).IncomesShows.Contains(incomeID))
                return false;
            return true;
        }

        /// <summary>
        /// Same rule as for incomes, but read from DeductShows, which CheckShowDeduct fills during
        /// copying.
        /// </summary>
        protected override bool DeductAmountShown(JobCategorySummaryData exportData, int deductID)
        {
            if (EmployeeOptionsData.ShowOnlyInUse && !(exportData as EmployeeSumRptData).DeductShows.Contains(deductID))
                return false;
            return true;
        }

        /// <summary>
        /// Gives the same text as the per-year postfix that CreateDoublePerYearColumn puts on its
        /// columns, so the rows and the columns match.
        /// </summary>
        private string FormatPerYear(double amount)
        {
            return FormatAmount(amount) + SimplyLanguage.Instance.GetString("Cdmenrep", "CDMPERYEAR");
        }

        private string FormatBoolean(bool value)
        {
            if (value)
                return m_trueString;
            return m_falseString;
        }

        /// <summary>
        /// Each call creates a new detail tied to the shared header, so the order of calls is the
        /// order of the rows.
        /// </summary>
        private void AddOneGeneralDetail(string label, string data, EmployeeSumDispHeaderBase header, List<Object> displays)
        {
            EmployeeSumDispDetail detail = new EmployeeSumDispDetail(header);
            detail.SetGeneralInfo(label, data);
            displays.Add(detail);
        }

        /// <summary>
        /// A rate row is skipped when the option filters out the income or when the income has no
        /// name, so unused income slots leave no blank rows.
        /// </summary>
        private void AddIncomeRate(EmployeeSumRptData exportData, int incomeID, EmployeeSumDispHeaderBase header, List<Object> displays)
        {
            if (EmployeeOptionsData.ShowOnlyInUse && !exportData.IncomesShows.Contains(incomeID))
                return;
            if(GetIncomeName(incomeID) == "")
                return;
            EmployeeSumDispDetail detail = new EmployeeSumDispDetail(header);
            detail.SetGeneralInfo(GetIncomeName(incomeID), exportData.GetIncomeRateString(incomeID));
            displays.Add(detail);
        }

        /// <summary>
        /// Appends the RPP registration number as an extra income row after the base rows. The
        /// amount is passed as 0 and the number goes into IncomeDataString, and nextStart comes
        /// back advanced through the ref argument.
        /// </summary>
        protected override int ConvertIncomeInfo(JobCategorySummaryData exportData, EmployeeSumDispHeaderBase header, List<Object> displays, int startNdx)
        {

            int nextStart = base.ConvertIncomeInfo(exportData, header, displays, startNdx);
            EmployeeSumDispDetailBase detail = AddOneIncomeDetail(SimplyLanguage.Instance.GetString("Cdmenrep", "CDDPPNO"), 0, header, displays, ref nextStart);
            detail.IncomeDataString = (exportData as EmployeeSumRptData).RPPRegNo;
            return nextStart;
        }

        /// <summary>
        /// Writes the settings rows in the same order as the columns in CreateOtherGeneralColumns,
        /// from the tax table onward. The two vacation flags are indented with two spaces so they
        /// sit under the vacation rate.
        /// </summary>
        private void ConvertGeneralInfo(JobCategorySummaryData exportData, EmployeeSumDispHeaderBase header, List<Object> displays)
        {
            EmployeeSumRptData exportSumData = exportData as EmployeeSumRptData;
            AddOneGeneralDetail(SimplyLanguage.Instance.GetString("Cdmenrep", "CDMTAXTABLE"), exportSumData.TaxTable, header, displays);
            AddOneGeneralDetail(SimplyLanguage.Instance.GetString("Cdmenrep", "CDMFEDCLAIM"), FormatPerYear(exportSumData.FederalClaim), header, displays);
            AddOneGeneralDetail(SimplyLanguage.Instance.GetString("Cdmenrep", "CDMQCLAIM"), FormatPerYear(exportSumData.ProvincialClaim), header, displays);
            AddOneGeneralDetail(SimplyLanguage.Instance.GetString("Cdmenrep", "CDMPAYPERIODS"), exportSumData.PayPeriodPerYear, header, displays);
            AddOneGeneralDetail(SimplyLanguage.Instance.GetString("Cdmenrep", "CDMWCBRATETERM"), FormatAmountMax4Dec(exportSumData.WCBRate) + "%", header, displays);
            AddOneGeneralDetail(SimplyLanguage.Instance.GetString("Cdmenrep", "CDMINSURABLE"), FormatBoolean(exportSumData.Insurable), header, displays);
            AddOneGeneralDetail(SimplyLanguage.Instance.GetString("Cdmenrep", "CDMPENSIONABLE"), FormatBoolean(exportSumData.Pensionable), header, displays);
            AddOneGeneralDetail(SimplyLanguage.Instance.GetString("Cdmenrep", "CDMUIFACTOR"), FormatAmount(exportSumData.EIFactor), header, displays);
            AddOneGeneralDetail(SimplyLanguage.Instance.GetString("Cdmenrep", "CDMVAC"), FormatAmountMax4Dec(exportSumData.vacationRate) + "%", header, displays);
            AddOneGeneralDetail("  "+SimplyLanguage.Instance.GetString("Cdmenrep", "CDMRETAINED"), FormatBoolean(exportSumData.VacationRetained), header, displays);
            AddOneGeneralDetail("  "+SimplyLanguage.Instance.GetString("Cdmenrep", "CDMVACONVAC"), FormatBoolean(exportSumData.VacationOnVacation), header, displays);

            // Income rates follow the column order: 6, 7 and 8 first, then 9 to 28, then 2 and 3.
            // Each call applies its own in-use and name checks.
            AddIncomeRate(exportSumData, 6, header, displays);
            AddIncomeRate(exportSumData, 7, header, displays);
            AddIncomeRate(exportSumData, 8, header, displays);
            for (int incomeID = 9; incomeID <= 28; ++incomeID )
            {
                AddIncomeRate(exportSumData, incomeID, header, displays);
            } 
            AddIncomeRate(exportSumData, 2, header, displays);
            AddIncomeRate(exportSumData, 3, header, displays);

            AddOneGeneralDetail(SimplyLanguage.Instance.GetString("Cdmenrep", "CDMADDTAX"), exportSumData.AddtionalTaxRate, header, displays);
            // With ShowOnlyInUse set, the additional Quebec tax row appears only when the
            // employee's tax table name matches the name for tax number 9. With the option off it
            // always appears.
            if (!EmployeeOptionsData.ShowOnlyInUse || exportSumData.TaxTable == Employee.GetProvNameByTaxNumber(9))
            {
                AddOneGeneralDetail(SimplyLanguage.Instance.GetString("Cdmenrep", "CDMADDQUETAX"), exportSumData.AdditionalQuebecTax, header, displays);
            }
        }

        /// <summary>
        /// The width passed in is converted to points by CalcColWidthInPts before the column is
        /// built, which is the same path the date column uses.
        /// </summary>
        private BooleanColumn CreateBooleanColumn(int id, string header, string property, int width, Sage.Simply.DataViewerFramework.Domain.HAlign align)
        {
            BooleanColumn column = new BooleanColumn(id, header, property, CalcColWidthInPts(width));
            SetDefultColumnProperties(column, align);
            return column;
        }

        //By default, the income will be show in the format of regular hour @123.20/hour.
        private TextColumn CreateIncomeRateColumn(int id, string header, int incomeID, int width, Sage.Simply.DataViewerFramework.Domain.HAlign align)
        {
            // The property name is empty because the value does not come from a property.
            // ColumnMethodValue calls GetIncomeRateString on the row with this incomeID, so one
            // method serves every income column.
            TextColumn column = CreateTextColumn(id, header, "", width, align);
            column.DataValue = new ColumnMethodValue("GetIncomeRateString", incomeID);
            return column;
        }

        private DateColumn CreateDateColumn(int id, string header, string property, int width, Sage.Simply.DataViewerFramework.Domain.HAlign align)
        {
            DateColumn column = new DateColumn(id, header, property, CalcColWidthInPts(width));
            SetDefultColumnProperties(column, align);
            return column;
        }

        /// <summary>
        /// The per-year suffix comes from the language resource at build time.
        /// </summary>
        private DoubleColumn CreateDoublePerYearColumn(int id, string header, string property, int width, Sage.Simply.DataViewerFramework.Domain.HAlign align)
        {
            DoubleColumn column = CreateDoubleColumn(id, header, property, width, align);
            column.DecFormat.Postfix = SimplyLanguage.Instance.GetString("Cdmenrep", "CDMPERYEAR");
            return column;
        }

        private DoubleColumn CreateDoublePercentageColumn(int id, string header, string property, int width, Sage.Simply.DataViewerFramework.Domain.HAlign align)
        {
            DoubleColumn column = CreateDoubleColumn(id, header, property, width, align);
            column.DecFormat.Postfix = "%";
            return column;
        }

 
        #endregion

        #region Methods - Copy over data
        /// <summary>
        /// Consumes this employee's block of deduction rows and leaves deductNdx at the first row
        /// of the next employee; this relies on the list being grouped by EmpId in record order. In
        /// last-year mode the rows still advance the index and update visibility but add no
        /// amounts.
        /// </summary>
        protected override void CopyOverThisYearDeduct(JobCategorySummaryData toRptData, int employeeID, EmpDeductSumList deducts, ref int deductNdx)
        {
            EmployeeSumRptData toRptEmpSumData = toRptData as EmployeeSumRptData;
            while (deductNdx < deducts.Count && deducts[deductNdx].EmpId == employeeID)
            {
                EmpDeductSum deduct = deducts[deductNdx];
                CheckShowDeduct(toRptEmpSumData, deduct);
                if (!LastYear)
                    toRptEmpSumData.DeductAmounts.Add(deduct.DeductID, deduct.AmountYTD);
                ++deductNdx;
            }
        }

        /// <summary>
        /// Last-year rows always add their amounts. Visibility is checked through the
        /// EmpDeductSumLY overload, which adds an ID to DeductShows at most once.
        /// </summary>
        protected override void CopyOverLastYearDeduct(JobCategorySummaryData toRptData, int employeeID, EmpDeductSumLYList deducts, ref int deductNdx)
        {
            while (deductNdx < deducts.Count && deducts[deductNdx].EmpId == employeeID)
            {
                EmpDeductSumLY deduct = deducts[deductNdx];
                CheckShowDeduct(toRptData as EmployeeSumRptData, deduct);
                toRptData.DeductAmounts.Add(deduct.DeductID, deduct.AmountYTD);
                ++deductNdx;
            }
        }

        /// <summary>
        /// Flag 29 is overwritten on every matching row, even when ShowOnlyInUse is off. A
        /// deduction counts as in use if it is marked for slips, or, for the current year only, if
        /// it has a positive year-to-date amount.
        /// </summary>
        private bool CheckShowDeduct(EmployeeSumRptData rptData, EmpDeductSum deduct)
        {
            // Not in use items will be shown if Quebec IP were entered.
            if (deduct.DeductID == 29)
                rptData.ShowQPip = deduct.UseInSlip || deduct.AmountYTD > 0;
            if (!EmployeeOptionsData.ShowOnlyInUse)
                return true;
            bool shown = deduct.UseInSlip || (!LastYear && deduct.AmountYTD > 0);
            if (shown)
                rptData.DeductShows.Add(deduct.DeductID);
            return shown;
        }
        /// <summary>
        /// Here the flag is only ever set, never cleared, so a true value from an earlier row
        /// survives. Last-year rows count only on a positive amount, and the Contains check keeps a
        /// deduction already recorded from being added twice.
        /// </summary>
        private bool CheckShowDeduct(EmployeeSumRptData rptData, EmpDeductSumLY deduct)
        {
            // Not in use items will be shown if Quebec IP were entered.
            if (deduct.DeductID == 29 && !rptData.ShowQPip)
                rptData.ShowQPip = deduct.AmountYTD > 0;
            if (!EmployeeOptionsData.ShowOnlyInUse)
                return true;
            bool shown = deduct.AmountYTD > 0;
            if (shown && !rptData.DeductShows.Contains(deduct.DeductID))
                rptData.DeductShows.Add(deduct.DeductID);
            return shown;
        }

        /// <summary>
        /// Runs two passes over the same block of rows. The WCB search uses its own index ix and
        /// leaves incomeNdx untouched, so the main loop below starts again at this employee's first
        /// row.
        /// </summary>
        protected override void CopyOverThisYearIncome(JobCategorySummaryData toRptData, object record, EmpIncomeSumList incomes, ref int incomeNdx)
        {
            EmployeeSumRptData toRptEmpSumData = toRptData as EmployeeSumRptData;
            Employee employee = record as Employee;

 
            //Loop through the incomes collection while the entity matches...
            toRptEmpSumData.WCBRate = 0;
            // WCBRate starts at 0 and stays 0 unless an income with a name that is WCB-assessable
            // in the employee's province is found. Only the first such income sets it. This search
            // stops at the first row of another employee.
            for (int ix = incomeNdx; ix < incomes.Count && incomes[ix].EmpId == employee.ID; ++ix)
            {
                // The setting is cast with "as", so an income ID whose setting is not an
                // IncomePrlSetting would make the next line throw.
                IncomePrlSetting incomeSetting = IncomePrlSettings.Instance.GetPayrollSettingByID(incomes[ix].IncomeID) as IncomePrlSetting;
                if (incomeSetting.NameToUse.Length != 0 && incomeSetting.IsWCBAssessible(employee.ProvNum))
                {
                    toRptEmpSumData.WCBRate = incomes[ix].WcbRate;
                    break;
                }
            }
            // Consumes this employee's income rows and leaves incomeNdx at the next employee's
            // first row, in the same way as the deduction copy.
            while (incomeNdx < incomes.Count && incomes[incomeNdx].EmpId == employee.ID)
            {
                EmpIncomeSum income = incomes[incomeNdx];
                // vacation rate.
                if (income.IncomeID == 4)
                    toRptEmpSumData.vacationRate = income.AmtPrUnit;
                // save the income rates.
                if (IncomeRateToShow(income.IncomeID))
                {
                    // Incomes 1, 4 and 5 never reach IncomeRates (see IncomeRateToShow). For
                    // example, 18.5 per unit is stored as 18.5 written to at most four decimals,
                    // followed by "/" and the unit.
                    toRptEmpSumData.IncomeRates.Add(income.IncomeID, GetRateString(income));
                }
                CheckShowIncome(toRptEmpSumData, income);
                if (!LastYear)
                    toRptEmpSumData.IncomeAmounts.Add(income.IncomeID, income.AmountYTD);
                ++incomeNdx;
            }
        }

        /// <summary>
        /// Unlike the current-year copy, this records no rates and no vacation or WCB values; it
        /// only adds amounts and updates visibility.
        /// </summary>
        protected override void CopyOverLastYearIncome(JobCategorySummaryData toRptData, int employeeID, EmpIncomeSumLYList incomes, ref int incomeNdx)
        {
            //Loop through the incomes collection while the entity matches...
            while (incomeNdx < incomes.Count && incomes[incomeNdx].EmpId == employeeID)
            {
                EmpIncomeSumLY income = incomes[incomeNdx];
                CheckShowIncome(toRptData as EmployeeSumRptData, income);
                toRptData.IncomeAmounts.Add(income.IncomeID, income.AmountYTD);
                ++incomeNdx;
            }
        }

        /// <summary>
        /// This check has the same rule as the current-year deduction check. IncomesShows is filled
        /// here and read later by IncomeAmountShown and AddIncomeRate.
        /// </summary>
        private bool CheckShowIncome(EmployeeSumRptData rptData, EmpIncomeSum income)
        {
            if (!EmployeeOptionsData.ShowOnlyInUse)
                return true;
            bool shown = income.UseInSlip || (!LastYear && income.AmountYTD > 0);
            if (shown)
                rptData.IncomesShows.Add(income.IncomeID);
            return shown;
        }
        /// <summary>
        /// Last-year rows count as in use only when the amount is positive, and the Contains check
        /// prevents a second entry for the same ID.
        /// </summary>
        private bool CheckShowIncome(EmployeeSumRptData rptData, EmpIncomeSumLY income)
        {
            if (!EmployeeOptionsData.ShowOnlyInUse)
                return true;
            bool shown = income.AmountYTD > 0;
            if (shown && !rptData.IncomesShows.Contains(income.IncomeID))
                rptData.IncomesShows.Add(income.IncomeID);
            return shown;
        }

        /// <summary>
        /// Copies the per-employee settings that do not depend on payroll rows. The additional tax
        /// values are stored as already-formatted text with a per-period suffix, so their columns
        /// are text columns rather than numeric ones.
        /// </summary>
        protected override void CopyOverRecordData(JobCategorySummaryData reportData, object record)
        {
            EmployeeSumRptData toRptEmpSumData = reportData as EmployeeSumRptData;
            Employee employee = record as Employee;
            toRptEmpSumData.RecordID = employee.ID;
            toRptEmpSumData.RecordName = employee.Name;
            toRptEmpSumData.BirthDate = employee.Birth;
            toRptEmpSumData.SinNumber = new SINNumber(employee.SIN).NumberString;
            toRptEmpSumData.RPPRegNo = employee.RPPRegNo;
            toRptEmpSumData.PensionAdjust = employee.PenAdj;

            //from the Job category list
            toRptEmpSumData.TaxTable = Employee.GetProvNameByTaxNumber(employee.ProvNum);
            // The field names differ from the source fields here: the federal claim comes from
            // TD1Amt, the unemployment-insurance factor from EIRate, and Pensionable is the
            // negation of CPPExempt.
            toRptEmpSumData.FederalClaim = employee.TD1Amt;
            toRptEmpSumData.ProvincialClaim = employee.ProvClaim;
            toRptEmpSumData.PayPeriod = employee.PayPeriod;
            toRptEmpSumData.Insurable = employee.Insure;
            toRptEmpSumData.Pensionable = !employee.CPPExempt;
            toRptEmpSumData.EIFactor = employee.EIRate;
            toRptEmpSumData.VacationRetained = employee.Retain;
            toRptEmpSumData.VacationOnVacation = employee.VacOnVac;
            toRptEmpSumData.AddtionalTaxRate = FormatAmount(employee.ExtraTax) + SimplyLanguage.Instance.GetString("Cdmenrep", "CDMPERIOD");
            toRptEmpSumData.AdditionalQuebecTax = FormatAmount(employee.AdditionalQueTax) + SimplyLanguage.Instance.GetString("Cdmenrep", "CDMPERIOD");
        }
        #endregion

        #region Methods - Some misc
        /// <summary>
        /// Formats to four decimals, then removes at most two trailing zeros, so at least two
        /// decimals remain. For example, 12.5000 becomes 12.50, 0.1250 becomes 0.125, and 1.2345
        /// stays as it is.
        /// </summary>
        private string FormatAmountMax4Dec(double amount)
        {
            string back = FormatAmount(amount, 4);
            for (int ix = 0; ix < 2; ++ix)
            {
                // The check looks only at the last character, so removal stops at the first
                // nonzero digit.
                if (back.Substring(back.Length - 1, 1) != "0")
                    break;
                back = back.Substring(0, back.Length - 1);
            }
            return back;
        }

        private string GetRateString(EmpIncomeSum income)
        {
            return FormatAmountMax4Dec(income.AmtPrUnit) + "/"
                + (IncomePrlSettings.Instance.GetPayrollSettingByID(income.IncomeID) as IncomePrlSetting).UnitDisplayable;
        }

        /// <summary>
        /// These three IDs get no rate entry; income 4 is read separately in CopyOverThisYearIncome
        /// to supply the vacation rate.
        /// </summary>
        private bool IncomeRateToShow(int incomeID)
        {
            switch (incomeID)
            {
                case 1:
                case 4:
                case 5:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The decimal places follow the home currency, so amounts in the rows match the currency
        /// precision.
        /// </summary>
        private string FormatAmount(double amount)
        {
            return FormatAmount(amount, Currencies.Instance.GetHomeCurrencyDec());
        }

        private string FormatAmount(double amount, short decNum)
        {
            return SimplyFormat.FormatNegFloat(amount, decNum, 4);
        }

        /// <summary>
        /// Both labels are looked up once, when the builder is created, and FormatBoolean reuses
        /// them for every row.
        /// </summary>
        private readonly string m_trueString = SimplyLanguage.Instance.GetString("Cdmenrep", "CDMYES");
        private readonly string m_falseString = SimplyLanguage.Instance.GetString("Cdmenrep", "CDMNO");
        #endregion
    }
}
