/*
 * Builds the employee detail payroll report for the employees picked in the report options over
 * the chosen date range. The base builder calls back here to load the payroll detail rows, the
 * income and deduction rows, each row's employee name and a fresh EmployeeDetailRawData per row;
 * clicking a data row drills to that employee. When detail rows come back, SetInUseColumns gives
 * the first column set its show-in-use flag. If that option is on, it also gives maps from income
 * and deduction IDs to column IDs, plus the IDs found in use, which EmployeeDetailColumns uses to
 * hide unused columns. The in-use IDs come from the selected employees' this-year summaries, plus
 * last-year ones only when lastYear is true; the one call here passes false.
 */
using System.Collections;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.WebService;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
    public class EmployeeDetReportBuilder : EmployeeDetBuilderBase
    {
        /// <summary>
        /// Cast with as, so it yields null when the options model is another type; the members
        /// below use it without a check.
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
        /// Drills to an employee only for a click on a data cell, where row and group are both not
        /// -1 and data is present. The data is taken to be EmployeeDetailRawData and its RecordID
        /// is the employee ID; anything else goes to the base handling.
        /// </summary>
        protected override DrillDownInfo GetDrillDownInfoForArgs(Sage.Simply.DataViewerFramework.Domain.DataViewers.ReportItemEventArgs e)
        {
            if (e.Row != -1 && e.Data != null && e.Group != -1)
            {
                EmployeeDetailRawData data = e.Data as EmployeeDetailRawData;
                return new DrillDownToEmployee(data.RecordID);
            }

            return base.GetDrillDownInfoForArgs(e);
        }

        /// <summary>
        /// Column 98 is RPTCOL_CDEMPDET_PENEARN in EmployeeDetailColumns; every other column ID
        /// returns true.
        /// </summary>
        protected override bool IsNotPenEarningColumn(int columnID)
        {
            return (columnID != 98);
        }

        protected override IList CreateAndLoadPrlDetailList()
        {
            PrlDetailForEmployeeRptList prlDetails = new PrlDetailForEmployeeRptList();

            // With no employees selected nothing is loaded, the list stays empty and the in-use
            // setup below is skipped.
            if (EmployeeMultiSelect.SelectedItemIdList.Count > 0)
            {
                prlDetails.Load(EmployeeMultiSelect.SelectedItemIdList, EmployeeOptionsData.DateRange.StartDate,
                                EmployeeOptionsData.DateRange.EndDate);
            }
            
            // In-use columns are only recomputed when at least one detail row was found, so an
            // empty report leaves the column set's earlier in-use settings unchanged.
            if (prlDetails.Count > 0)
                SetInUseColumns(false);

            return prlDetails;
        }

        /// <summary>
        /// Uses the same employee IDs and date range as CreateAndLoadPrlDetailList, so incomes and
        /// deductions match the detail rows; details is not read here.
        /// </summary>
        protected override void LoadIncomeDeductList(PrlDetailIncomeRptList incomes, PrlDetailDeductRptList deducts, IList details)
        {
            incomes.LoadWithEmployeeIDs(EmployeeMultiSelect.SelectedItemIdList,
                                        EmployeeOptionsData.DateRange.StartDate, EmployeeOptionsData.DateRange.EndDate);
            deducts.LoadWithEmployeeIDs(EmployeeMultiSelect.SelectedItemIdList,
                                        EmployeeOptionsData.DateRange.StartDate, EmployeeOptionsData.DateRange.EndDate);
        }

        protected override string GetRecordName(PrlDetailForJobCatRpt prlDetail)
        {
            return EmployeeListRecMgr.Instance.GetRecNamById(prlDetail.RecordID);
        }

        protected override JobCategoryDetailData CreateOneReportData()
        {
            return new EmployeeDetailRawData();
        }

        /// <summary>
        /// Expects the first entry of ReportColumnsColl to be EmployeeDetailColumns. The flag is
        /// always copied, but the mappings and show lists are only replaced when the option is on.
        /// </summary>
        private void SetInUseColumns(bool lastYear)
        {
            EmployeeDetailColumns columns = OptionsModel.ReportColumnsColl[0] as EmployeeDetailColumns;

            columns.ShowInUseOnly = EmployeeOptionsData.ShowOnlyInUse;
            if (EmployeeOptionsData.ShowOnlyInUse)
            {
                columns.DeductMapping = CreateDeductColumnsMapping();
                columns.DeductsShow = GetDeductsShowList(lastYear);
                columns.IncomeMapping = CreateIncomeColumnsMapping();
                columns.IncomesShow = GetIncomesShowList(lastYear);
            }
        }

        /// <summary>
        /// The this-year pass runs first, and the last-year pass then adds only IDs not already
        /// listed.
        /// </summary>
        private List<int> GetIncomesShowList(bool lastYear)
        {
            List<int> incomesShow = new List<int>();

            SetThisYearsIncomesInUse(incomesShow, lastYear);
            if (lastYear)
                SetLastYearsIncomesInUse(incomesShow);

            return incomesShow;
        }

        private List<int> GetDeductsShowList(bool lastYear)
        {
            List<int> deductsShow = new List<int>();

            SetThisYearsDeductsInUse(deductsShow, lastYear);
            if (lastYear)
                SetLastYearsDeductsInUse(deductsShow);

            return deductsShow;
        }

        /// <summary>
        /// Maps each deduction ID to the report columns it fills; IDs 1 and 29 each cover two
        /// columns. The loop pairs IDs 9 to 28 with columns 17 to 36 (DEDT): 9 to 17, 10 to 18, up
        /// to 28 to 36. IDs 4, 5 and 8 have no entry, so their columns are never hidden.
        /// </summary>
        private Dictionary<int, int[]> CreateDeductColumnsMapping()
        {
            Dictionary<int, int[]> mapping = new Dictionary<int, int[]>();
            mapping.Add(1, new int[] { 11, 12 }); //UIC
            mapping.Add(29, new int[] { 99, 100 }); //QPIP
            mapping.Add(2, new int[] { 13 }); //CPP
            mapping.Add(7, new int[] { 14 }); //QPP
            mapping.Add(3, new int[] { 15 }); //TAX
            mapping.Add(6, new int[] { 16 }); //PROV
            int deductID = 9;
            for (int col = 17; col <= EmployeeDetailColumns.RPTCOL_CDEMPDET_DEDT; col++, deductID++)
                mapping.Add(deductID, new int[] { col });
            return mapping;
        }

        /// <summary>
        /// Maps each income ID to its hours column and its amount column. IDs 6 to 8 take the REG,
        /// OVT and OVT2 pairs. The loop steps both columns together from SAL (40) and SALAMT (78),
        /// so 9 maps to 40 and 78, and 28 maps to 59 and 97.
        /// </summary>
        private Dictionary<int, int[]> CreateIncomeColumnsMapping()
        {
            Dictionary<int, int[]> mapping = new Dictionary<int, int[]>();
            mapping.Add(6, new int[] { EmployeeDetailColumns.RPTCOL_CDEMPDET_REG, EmployeeDetailColumns.RPTCOL_CDEMPDET_REGAMT });
            mapping.Add(7, new int[] { EmployeeDetailColumns.RPTCOL_CDEMPDET_OVT, EmployeeDetailColumns.RPTCOL_CDEMPDET_OVTAMT });
            mapping.Add(8, new int[] { EmployeeDetailColumns.RPTCOL_CDEMPDET_OVT2, EmployeeDetailColumns.RPTCOL_CDEMPDET_OVT2AMT });
            int incomeID = 9; int hoursCol = EmployeeDetailColumns.RPTCOL_CDEMPDET_SAL; int amountCol = EmployeeDetailColumns.RPTCOL_CDEMPDET_SALAMT;
            for (; incomeID <= 28; incomeID++, hoursCol++, amountCol++)
            {
                mapping.Add(incomeID, new int[] { hoursCol, amountCol });
            }
            return mapping;
        }

        /// <summary>
        /// A deduction is in use when marked UseInSlip, or when lastYear is false and its
        /// year-to-date amount is above zero; with lastYear true, amounts are judged only by the
        /// last-year pass. Summaries are loaded for the selected employees only.
        /// </summary>
        private void SetThisYearsDeductsInUse(List<int> deductsShow, bool lastYear)
        {
            EmpDeductSumList list = new EmpDeductSumList();
            EmployeeMultiSelect.LoadEmployeeSumList(list);
            foreach (EmpDeductSum deductSum in list)
            {
                if (DeductToCheckForShowHide(deductsShow, deductSum.DeductID))
                {
                    if (deductSum.UseInSlip || (!lastYear && deductSum.AmountYTD > 0))
                        deductsShow.Add(deductSum.DeductID);
                }
            }
        }

        private void SetLastYearsDeductsInUse(List<int> deductsShow)
        {
            EmpDeductSumLYList list = new EmpDeductSumLYList();
            EmployeeMultiSelect.LoadEmployeeSumList(list);
            foreach (EmpDeductSumLY deductSum in list)
            {
                if (DeductToCheckForShowHide(deductsShow, deductSum.DeductID))
                {
                    if (deductSum.AmountYTD > 0)
                        deductsShow.Add(deductSum.DeductID);
                }
            }
        }

        private void SetThisYearsIncomesInUse(List<int> incomesShow, bool lastYear)
        {
            EmpIncomeSumList list = new EmpIncomeSumList();
            EmployeeMultiSelect.LoadEmployeeSumList(list);
            foreach (EmpIncomeSum incomeSum in list)
            {
                if (IncomeToCheckForShowHide(incomesShow, incomeSum.IncomeID))
                {
                    if (incomeSum.UseInSlip || (!lastYear && incomeSum.AmountYTD > 0))
                        incomesShow.Add(incomeSum.IncomeID);
                }
            }
        }

        private void SetLastYearsIncomesInUse(List<int> incomesShow)
        {
            EmpIncomeSumLYList list = new EmpIncomeSumLYList();
            EmployeeMultiSelect.LoadEmployeeSumList(list);
            foreach (EmpIncomeSumLY incomeSum in list)
            {
                if (IncomeToCheckForShowHide(incomesShow, incomeSum.IncomeID))
                {
                    if (incomeSum.AmountYTD > 0)
                        incomesShow.Add(incomeSum.IncomeID);
                }
            }
        }

        /// <summary>
        /// Returns false for IDs 1 to 5, which have no column mapping, and for IDs already listed,
        /// so an income met in several employees' summaries is added once.
        /// </summary>
        private bool IncomeToCheckForShowHide(List<int> incomesShow, int incomeID)
        {
            if (incomeID == 1 || incomeID == 2 || incomeID == 3 || incomeID == 4 || incomeID == 5)
                return false;

            return !incomesShow.Contains(incomeID);
        }

        /// <summary>
        /// Deduction IDs 4, 5 and 8 are never added, matching their absence from the deduction
        /// mapping.
        /// </summary>
        private bool DeductToCheckForShowHide(List<int> deductsShow, int deductID)
        {
            if (deductID == 4 || deductID == 5 || deductID == 8)
                return false;

            return !deductsShow.Contains(deductID);
        }
    }
}
