/*
 * Builds the per-job-category employee summary report on top of EmployeeSumBuilderBase, which
 * supplies the hooks overridden here. Records come from the job categories chosen in the options.
 * Each record's income and deduction amounts are copied by walking shared sorted lists with an
 * index passed by ref, so every call resumes where the previous employee stopped. Rows with the
 * same RecordName are then merged by summing their totals, dictionaries, entitlements and pension
 * earnings.
 */
using System.Collections;
using System.Collections.Generic;

using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.WebService;

namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
	public class JobCategorySumRptBuilder : EmployeeSumBuilderBase
	{
		protected IList JobSelected
		{
			get
			{
				return ((JobCategoryReportOptions)this.OptionsModel).JobCategoryMultiSelect.SelectedItemIdList;
			}
		}

		/// <summary>
		/// With no category selected the list is returned empty and never loaded, so the report has
		/// no rows.
		/// </summary>
		protected override IList CreateLoadRecordList()
		{
			JobCategoryRptDataList loadedList = new JobCategoryRptDataList();
			if (this.JobSelected.Count > 0)
			{
				loadedList.Load(this.JobSelected);
			}
			return loadedList;
		}
		
		protected override void LoadEmployeeSumList(SimplyEntityList list)
		{
			list.Load(new Sage.Simply.DataAccess.EntityFilters.EmpDataByJobCategoryFilter(this.JobSelected));
		}

		/// <summary>
		/// The record must be a JobCategoryRptData; any other type makes the cast yield null and
		/// the next line throws.
		/// </summary>
		protected override void CopyOverRecordData(JobCategorySummaryData reportData, object record)
		{
			JobCategoryRptData loadedData = record as JobCategoryRptData;
			reportData.RecordID = loadedData.Id;
			reportData.RecordName = loadedData.NameToUse;
			reportData.PensionAdjust = loadedData.PenAdj;
		}

		protected override int GetEmployeeID(object record)
		{
			JobCategoryRptData loadedData = record as JobCategoryRptData;
			return loadedData.EmployeeID;
		}

		protected override short GetProvNum(object record)
		{
			JobCategoryRptData loadedData = record as JobCategoryRptData;
			return loadedData.ProvNum;
		}

		/// <summary>
		/// Copies this employee's year-to-date income amounts into the row, keyed by income ID.
		/// Example: incomes for employees 5,5,7 with incomeNdx 0 and employee 5 adds two entries
		/// and leaves incomeNdx at 2 for employee 7. Dictionary.Add throws if one income ID repeats
		/// for the same employee.
		/// </summary>
		protected override void CopyOverThisYearIncome(JobCategorySummaryData toRptData, object record, EmpIncomeSumList incomes,
														ref int incomeNdx)
		{
			// In last-year mode the last-year variant fills the amounts, so this one adds nothing
			// and leaves the index where it is.
			if (this.LastYear)
			{
				return;
			}

			JobCategoryRptData loadedData = record as JobCategoryRptData;
			// Stops at the first entry for another employee, so the lists must be grouped by
			// employee in record order.
			while (incomeNdx < incomes.Count && incomes[incomeNdx].EmpId == loadedData.EmployeeID)
			{
				EmpIncomeSum income = incomes[incomeNdx];
				toRptData.IncomeAmounts.Add(income.IncomeID, income.AmountYTD);
				incomeNdx++;
			}
		}

		protected override void CopyOverThisYearDeduct(JobCategorySummaryData toRptData, int employeeID, EmpDeductSumList deducts,
														ref int deductNdx)
		{
			if (this.LastYear)
			{
				return;
			}

			while (deductNdx < deducts.Count && deducts[deductNdx].EmpId == employeeID)
			{
				EmpDeductSum deduct = deducts[deductNdx];
				toRptData.DeductAmounts.Add(deduct.DeductID, deduct.AmountYTD);
				deductNdx++;
			}
		}

		/// <summary>
		/// Same cursor walk as the this-year version, but over the last-year income list and with
		/// no LastYear check.
		/// </summary>
		protected override void CopyOverLastYearIncome(JobCategorySummaryData toRptData, int employeeID, EmpIncomeSumLYList incomes,
														ref int incomeNdx)
		{
			while (incomeNdx < incomes.Count && incomes[incomeNdx].EmpId == employeeID)
			{
				EmpIncomeSumLY income = incomes[incomeNdx];
				toRptData.IncomeAmounts.Add(income.IncomeID, income.AmountYTD);
				incomeNdx++;
			}
		}

		protected override void CopyOverLastYearDeduct(JobCategorySummaryData toRptData, int employeeID, EmpDeductSumLYList deducts,
														ref int deductNdx)
		{
			while (deductNdx < deducts.Count && deducts[deductNdx].EmpId == employeeID)
			{
				EmpDeductSumLY deduct = deducts[deductNdx];
				toRptData.DeductAmounts.Add(deduct.DeductID, deduct.AmountYTD);
				deductNdx++;
			}
		}

		/// <summary>
		/// Groups rows by RecordName, so employees sharing a job category name collapse into one
		/// row through CombineDataHelper.
		/// </summary>
		protected override List<object> SortAndCombineData(List<object> data)
		{
			List<DataGrouping> list = new List<DataGrouping>();
			list.Add(new DataGrouping("RecordName"));
			return this.CombineData(data, list, this.CombineDataHelper, true);
		}

		protected override ToPayrollDetailBase CreateDrillToDetail(int recordID)
		{
			return new DrillDownToJobCategoryDetail(recordID, this.LastYear);
		}

		/// <summary>
		/// Merges addFrom into addTo field by field; addTo keeps the merged totals.
		/// </summary>
		private void CombineDataHelper(object addTo, object addFrom)
		{
			JobCategorySummaryData toRptData = addTo as JobCategorySummaryData;
			JobCategorySummaryData fromRptData = addFrom as JobCategorySummaryData;

			toRptData.EIEarns += fromRptData.EIEarns;
			toRptData.EIInsEarns += fromRptData.EIInsEarns;
			toRptData.Gross += fromRptData.Gross;
			toRptData.GrossPaid += fromRptData.GrossPaid;
			toRptData.LessBenefits += fromRptData.LessBenefits;
			toRptData.LessTips += fromRptData.LessTips;
			toRptData.NetPay += fromRptData.NetPay;
			toRptData.PensionAdjust += fromRptData.PensionAdjust;
			toRptData.QPIPInsEarns += fromRptData.QPIPInsEarns;
			toRptData.QTipFromSales += fromRptData.QTipFromSales;
			toRptData.QTipOther += fromRptData.QTipOther;
			toRptData.WithHeld += fromRptData.WithHeld;

			// handle deduct and income amounts
			this.CombineAmountInDictionary(toRptData.DeductAmounts, fromRptData.DeductAmounts, (int) DeductIDs.EI, (int) DeductIDs.QPIPXtra2);
			// Only keys from EI through QPIPXtra2 and from Wages through VacationPayDisc,
			// inclusive, are merged; amounts under any other key stay out of the merged row.
			this.CombineAmountInDictionary(toRptData.IncomeAmounts, fromRptData.IncomeAmounts, (int) IncomeIDs.Wages, (int) IncomeIDs.VacationPayDisc);

			// handle entitlements
			for (int i = 0; i < toRptData.Entitlements.Count; i++)
			{
				toRptData.Entitlements[i] += fromRptData.Entitlements[i];
			}

			// handle PenEarn
			if (toRptData.NoPenEarn)
			{
				if (!fromRptData.NoPenEarn)
				{
					//"No Pension Earnings" true from last summary data and next summary data contains pension earnings
					toRptData.PenEarn = fromRptData.PenEarn;
				}
			}
			else if (!fromRptData.NoPenEarn)
			{
				toRptData.PenEarn += fromRptData.PenEarn;
			}
		}

		/// <summary>
		/// For each integer key in the range, a key present in from is added to to, or inserted if
		/// to lacks it. Example: to {1:10}, from {1:5, 2:3} gives {1:15, 2:3}.
		/// </summary>
		private void CombineAmountInDictionary(Dictionary<int, double> to, Dictionary<int, double> from, int startKey, int endKey)
		{
			double fromAmount = 0.0d;
			for (int i = startKey; i <= endKey; i++)
			{
				if (from.ContainsKey(i))
				{
					fromAmount = from[i];
					if (to.ContainsKey(i))
					{
						to[i] += fromAmount;
					}
					else
					{
						to.Add(i, fromAmount);
					}
			
				}
			}
		}
	}
}
