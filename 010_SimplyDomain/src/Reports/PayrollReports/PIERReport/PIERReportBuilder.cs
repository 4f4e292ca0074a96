/*
 * Builds the PIER report, comparing CPP/QPP and EI actually deducted with the amounts expected for
 * each selected employee. Employees, pay summaries, income and deduction sums and cheque counts
 * are loaded, then walked together with one cursor per list. This requires each list to be ordered
 * by employee in the same order as the employee list. A parallel DotNetPIEREmployee list goes to
 * SAReport.GetAmountsForPIERReport, which fills in expected amounts matched back to rows by
 * position. Rows then get note codes, can be filtered by a deficiency threshold, and are sorted by
 * employee name. The footer adds localized explanation lines for those note numbers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using DataViewerFramework = Sage.Simply.DataViewerFramework;
using DataViewers = Sage.Simply.DataViewerFramework.Domain.DataViewers;
using DataViewerData = Sage.Simply.DataViewerFramework.Data;
using ReportSummaryLib = Sage.Simply.DataViewerFramework.Domain.DataSummary;

using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Simply.Domain.Data;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.InteropToLegacy;
using Simply.Domain.Reports.Support;
using Simply.Domain.Reports.PayrollReports.EmployeeReports;
using Simply.Framework.Domain.Reports;
using SAMisc = Sage.Simply.InteropToLegacy.SAMisc;

using Simply.Domain.Utility;

namespace Simply.Domain.Reports.PayrollReports.PIERReport
{
	public class PIERReportBuilder : ReportBuilderDrillToReport
	{
		/// <summary>
		/// Created lazily by GetSummaryList and kept for later calls; it starts empty.
		/// </summary>
		private List<ReportSummaryLib.ColSummary> m_summaryList;
		
		protected PIERReportOptions pierOpts
		{
			get
			{
				return (PIERReportOptions)this.OptionsModel;
			}
		}

		public override string BuildReportCaption()
		{
			return this.BuildReportTitle();
		}

		protected override DataViewers.DataViewerDescriptor CreateDescriptor()
		{
			// The summary row is added with a blank row before it, after the base descriptor is
			// built.
			DataViewers.TabularDescriptor desc = (DataViewers.TabularDescriptor)base.CreateDescriptor();

			ReportSummaryLib.ReportSummary summaryInfo = new ReportSummaryLib.ReportSummary(this.GetSummaryList());
			summaryInfo.BlankRowBefore = true;
			desc.AddReportSummary(summaryInfo);

			return desc;
		}

		protected override DataViewerData.RawData CreateRawData()
		{
			List<object> rptDataList	= new List<object>();
			List<object> filteredList	= new List<object>();

			EmployeeList empList = new EmployeeList();
			// With no employee selected, an empty data set is returned before any data is loaded;
			// EnableOKButton in the options also requires a selection.
			if (this.pierOpts.EmployeeCategory.SelectedItemIdList.Count == 0 )
			{
				return new DataViewerFramework.Data.ListData();
			}
			empList.Load(new Sage.Simply.DataAccess.EntityFilters.ByIDListFilter(this.pierOpts.EmployeeCategory.SelectedItemIdList));

			PayrollSumList yearToDateSumList = new PayrollSumList();
			PayrollSumLYList lastYearSumList = new PayrollSumLYList();
			EmpIncomeSumList empIncomeYTD = new EmpIncomeSumList();
			EmpIncomeSumLYList empIncomeLY = new EmpIncomeSumLYList();
			EmpDeductSumList empDeductYTD = new EmpDeductSumList();
			EmpDeductSumLYList empDeductLY = new EmpDeductSumLYList();

			PIERChqCountsRptDataList countList= new PIERChqCountsRptDataList();
			// Covers the whole calendar year of the chosen report year, used only to count pay
			// cheques.
			DateTime? dateFrom = new DateTime(this.pierOpts.CalendarYear4Digit, 1, 1);
			DateTime? dateTo = new DateTime(this.pierOpts.CalendarYear4Digit, 12, 31);

			countList.Load(this.pierOpts.EmployeeCategory.SelectedItemIdList, dateFrom, dateTo);

			// Incomes and deductions are loaded for both modes, but the last-year lists and the
			// single pay summary list are loaded only for the mode in use; the other lists stay
			// empty.
			this.LoadEmployeeSumList(empIncomeYTD);
			this.LoadEmployeeSumList(empDeductYTD);
			if (this.pierOpts.IsThisYear == false)
			{
				this.LoadEmployeeSumList(lastYearSumList);
				this.LoadEmployeeSumList(empIncomeLY);
				this.LoadEmployeeSumList(empDeductLY);
			}
			else
			{
				this.LoadEmployeeSumList(yearToDateSumList);
			}

			int payrollSumIndex = 0;
			int empIncomeYTDIndex = 0;
			int empIncomeLYIndex = 0;
			int empDeductYTDIndex = 0;
			int empDeductLYIndex = 0;
			int chqCountIndex = 0;

			// Each employee is counted twice because progress is updated once in the build loop
			// and once in the loop that applies expected amounts.
			this.RecCount = empList.Count * 2;
			List<DotNetPIEREmployee> dotNetPIEREmployeeList = new List<DotNetPIEREmployee>();

			foreach (Employee emp in empList)
			{
				CalculateAndUpdateProgress();

				PIERRptRecord rptRecord = new PIERRptRecord();

				PayrollSumBase paySum = null;
				IList empIncomes = null;

				rptRecord.EmpId			= emp.ID;
				rptRecord.EmpName		= emp.Name;
				rptRecord.NumPayPeriods	=	emp.PayPeriod;

				if (this.pierOpts.IsThisYear == false)
				{
					// The pay summary cursor advances once per employee without checking the
					// employee ID, so the summary list must hold exactly one entry per employee in
					// the same order.
					paySum		= lastYearSumList[payrollSumIndex++];
					empIncomes	= empIncomeLY;
				}
				else
				{
					paySum		= yearToDateSumList[payrollSumIndex++];
					empIncomes	= empIncomeYTD;
				}

				rptRecord.EIEarnings		= paySum.EIEarn;
				rptRecord.PensionEarnings	= paySum.PensionEarn;
				// Gross pay is computed from the current employee's first income entry, so this
				// call must come before the loops below move the income cursor past that employee.
				rptRecord.GrossPay			= Sage.Simply.Domain.Entities.Employee.CalcGrossYtd(emp.ID, emp.ProvNum, empIncomes, paySum,
																																(this.pierOpts.IsThisYear == true) ? empIncomeYTDIndex : empIncomeLYIndex);
				// Calculate employee YTD incomes
				if (this.pierOpts.IsThisYear == true)
				{
					// Only advances the cursor past this employee's income entries; the amounts
					// themselves were already used for gross pay.
					while (empIncomeYTDIndex < empIncomeYTD.Count)
					{
						if (empIncomeYTD[empIncomeYTDIndex].EmpId != rptRecord.EmpId)
						{
							break;
						}
						empIncomeYTDIndex++;
					}
				}
				else
				{
					while (empIncomeLYIndex < empIncomeLY.Count)
					{
						if (empIncomeLY[empIncomeLYIndex].EmpId != rptRecord.EmpId)
						{
							break;
						}
						empIncomeLYIndex++;
					}
				}
					
				// Calculate employee YTD deducts
				if (this.pierOpts.IsThisYear == true)
				{
					while (empDeductYTDIndex < empDeductYTD.Count)
					{
						EmpDeductSum record = empDeductYTD[empDeductYTDIndex];
						if (record.EmpId != rptRecord.EmpId)
						{
							break;
						}
						// CPPQPP and CPP deductions are added together, while EI is assigned, so a
						// repeated EI entry keeps only its last amount.
						if (record.DeductID == (int)DeductIDs.CPPQPP || record.DeductID == (int)DeductIDs.CPP)
						{
							rptRecord.DeductedCPPQPP += record.AmountYTD;
						}
						if (record.DeductID == (int)DeductIDs.EI)
						{
							rptRecord.DeductedEI = record.AmountYTD;
						}
						empDeductYTDIndex++;
					}
				}
				else
				{
					while (empDeductLYIndex < empDeductLY.Count)
					{
						EmpDeductSumLY record = empDeductLY[empDeductLYIndex];
						if (record.EmpId != rptRecord.EmpId)
						{
							break;
						}
						if (record.DeductID == (int)DeductIDs.CPPQPP || record.DeductID == (int)DeductIDs.CPP)
						{
							rptRecord.DeductedCPPQPP += record.AmountYTD;
						}
						if (record.DeductID == (int)DeductIDs.EI)
						{
							rptRecord.DeductedEI = record.AmountYTD;
						}
						empDeductLYIndex++;
					}
				}

				// Calculate number of pay cheques
				while (chqCountIndex < countList.Count)
				{
					PIERChqCountsRptData record = countList[chqCountIndex];
					if (record.EmpId != rptRecord.EmpId)
					{
						break;
					}
					rptRecord.NumPayCheques = record.PayChqCount;
					chqCountIndex++;
				}

				// Since the pierOpts.IsThisYear is inconsistent with the start and end dates,
				// we'll have to perform calculations manually for PIER report and save the
				// results in a list so the rest of PIER report record can be compared against
				// the corresponding member (indicated by the index)
				DotNetPIEREmployee pierEmp = new DotNetPIEREmployee();
				// Fields filled here are the inputs the legacy call uses; the expected amounts it
				// returns are read back after the call.
				pierEmp.lEmployeeID			= rptRecord.EmpId;
				pierEmp.nProvinceNum		= emp.ProvNum;
				pierEmp.dGrossPay			= rptRecord.GrossPay;
				pierEmp.bNoPensionableEarning	= rptRecord.NoPenEarn;
				pierEmp.dInsurableEarning	= rptRecord.EIEarnings;
				pierEmp.dPensionableEarning	= rptRecord.PensionEarnings;
				dotNetPIEREmployeeList.Add(pierEmp);

				rptDataList.Add(rptRecord);
			}

			// Passes the numeric current or last calendar year matching the option, not the date
			// range used for cheque counts.
			SAReport.GetAmountsForPIERReport((short)((this.pierOpts.IsThisYear == true)?
								   (Sage.Simply.Domain.Entities.CompOther.Instance.CurrentCalendarYear):
								   (Sage.Simply.Domain.Entities.CompOther.Instance.LastCalendarYear)),
								   dotNetPIEREmployeeList);

			int pierMemberIndex = 0;
			foreach (object rptRecord in rptDataList)
			{
				CalculateAndUpdateProgress();
				PIERRptRecord record = rptRecord as PIERRptRecord;

				// Relies on rptDataList and dotNetPIEREmployeeList being built in the same order,
				// one entry per employee, so pierMemberIndex pairs them.
				record.ExpectedCPPQPPByEarning	= dotNetPIEREmployeeList[pierMemberIndex].dExpectedCPPQPPByEarning;
				record.ExpectedCPPQPPByGross	= dotNetPIEREmployeeList[pierMemberIndex].dExpectedCPPQPPByGrossPay;
				record.ExpectedEIByEarning		= dotNetPIEREmployeeList[pierMemberIndex].dExpectedEIByEarning;
				record.ExpectedEIByGross		= dotNetPIEREmployeeList[pierMemberIndex].dExpectedEIByGrossPay;
			
				// Set notes
				record.Notes = this.ConstructNotesString(record);

				if (this.pierOpts.ApplyDeficiencyFilter == false)
				{
					filteredList.Add(rptRecord);
				}
				else
				{

					// The threshold is strict and applies to either deficiency. Example: with the
					// default threshold of 1, a CPP/QPP deficiency of -1.50 keeps the row, while
					// deficiencies of exactly 1 and 0 do not.
					if (Math.Abs(record.DeficiencyCPPQPP) > this.pierOpts.DeficiencyThresholdValue
						|| Math.Abs(record.DeficiencyEI) > this.pierOpts.DeficiencyThresholdValue)
					{
						filteredList.Add(rptRecord);
					}
				}

				pierMemberIndex++;
			}

			DataViewerFramework.Data.ListData listData = new DataViewerFramework.Data.ListData(filteredList);
			// Rows are sorted by employee name for display, whatever order the data was loaded in.
			listData.Sort.Add(new DataViewerFramework.Data.DataSort(new DataViewerFramework.Data.PropertySort("EmpName")));
			return listData;
		}

		protected override List<ReportSummaryLib.ColSummary> GetSummaryList()
		{
			if (this.m_summaryList == null)
			{
				m_summaryList = new List<ReportSummaryLib.ColSummary>();
			}
			return this.m_summaryList;
		}

		protected override string BuildReportTitle()
		{
			if (this.pierOpts.IsThisYear == false)
			{
				// Fills the report title template with the last or current year to match the year
				// option.
				return Sage.Simply.Domain.Entities.CompOther.Instance.FillInLastYear(this.OptionsModel.ReportTitle);
			}

			return Sage.Simply.Domain.Entities.CompOther.Instance.FillInThisYear(this.OptionsModel.ReportTitle);
		}

		protected override void AddReportFooter(DataViewers.ReportDataViewer viewer )
		{
			base.AddReportFooter(viewer);

			string noteString1 = SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_EMP_WILL_APPEAR_NOTE1");
            string noteString2 = SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_EMP_WILL_APPEAR_NOTE2");
            string noteString3 = SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_EMP_WILL_APPEAR_NOTE3");
            string noteString4 = SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_NOTE1");
            string noteString5 = SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_NOTE2");
            string noteString6 = SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_NOTE3");
            string noteString7 = SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_NOTE4");
            string noteString8 = SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_NOTE5");
            string noteString9 = SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_NOTE6");
            string noteString10 = SimplyLanguage.Instance.GetString("NET_PIERRpt", "PIER_NOTE7");

			// Blank rows separate the three appearance notes from the seven numbered notes that
			// explain the codes in each row's Notes column.
			viewer.AddReportRow("");
			viewer.AddReportRow(noteString1);
			viewer.AddReportRow(noteString2);
			viewer.AddReportRow(noteString3);
            
            viewer.AddReportRow("");
			viewer.AddReportRow(noteString4);
			viewer.AddReportRow(noteString5);
			viewer.AddReportRow(noteString6);
			viewer.AddReportRow(noteString7);
			viewer.AddReportRow(noteString8);
			viewer.AddReportRow(noteString9);
			viewer.AddReportRow(noteString10);
		}

		protected override DrillDownInfo GetDrillDownInfoForArgs(DataViewers.ReportItemEventArgs e)
		{
			// Row -1 or missing data means the click was not on a data row, so there is nowhere to
			// drill to.
			if (e.Row != -1 && e.Data != null)
			{
				PIERRptRecord record = e.Data as PIERRptRecord;
				// The second argument is true for last-year reports.
				return new DrillDownToEmployeeDetail(record.EmpId, !this.pierOpts.IsThisYear);
			}

			return null;
		}

		protected override DataViewers.TableColumn CreateColumnForID(SimplyReportColumn col)
		{
            // Only the pension earnings column gets a PenEarningsColumn; every other column is
            // built by the base class.
            if (col.ID != (int)PIERReportColumns.ColumnId.PensionEarnings)
            {
                return base.CreateColumnForID(col);
            }

            PenEarningsColumn pencol = new PenEarningsColumn(col.ID, col.Header, (col as DoubleColumnInfo).PropertyName, this.CalcColWidthInPts(col));        
			base.AddAdditionalDoubleInfo(col, pencol, (col as DoubleColumnInfo).ZeroString);
			this.AddColumnSummary((col as PropertyColumnInfo), pencol);
			return pencol;
		}

		private void LoadEmployeeSumList(SimplyEntityList list)
		{
			pierOpts.EmployeeCategory.LoadEmployeeSumList(list);
		}

		/// <summary>
		/// Notes 1 and 2 apply to negative CPP/QPP and EI deficiencies, notes 3 and 4 to positive
		/// ones, so at most one from each pair is set.
		/// </summary>
		private bool ShouldDisplayNote1(PIERRptRecord rptRecord)
		{
			return rptRecord.DeficiencyCPPQPP < 0d;
		}

		private bool ShouldDisplayNote2(PIERRptRecord rptRecord)
		{
			return rptRecord.DeficiencyEI < 0d;
		}

		private bool ShouldDisplayNote3(PIERRptRecord rptRecord)
		{
			return rptRecord.DeficiencyCPPQPP > 0d;
		}

		private bool ShouldDisplayNote4(PIERRptRecord rptRecord)
		{
			return rptRecord.DeficiencyEI > 0d;
		}

		/// <summary>
		/// Flags a nonzero deficiency for an employee whose cheque count differs from the number of
		/// pay periods.
		/// </summary>
		private bool ShouldDisplayNote5(PIERRptRecord rptRecord)
		{
			return (Math.Abs(rptRecord.DeficiencyCPPQPP) > 0d || Math.Abs(rptRecord.DeficiencyEI) > 0d)
				 && !(rptRecord.NumPayCheques == rptRecord.NumPayPeriods);
		}

		private bool ShouldDisplayNote6(PIERRptRecord rptRecord)
		{
			// Compares the gross-based difference, truncated to the home currency's decimals, with
			// the deficiency; the note appears when the gross-based figure is smaller in size.
			double processedValue = MiscDll.DiscardDecs(rptRecord.DeductedCPPQPP - rptRecord.ExpectedCPPQPPByGross, Currencies.Instance.GetHomeCurrencyDec());
			return Math.Abs(processedValue) < Math.Abs(rptRecord.DeficiencyCPPQPP);
		}

		private bool ShouldDisplayNote7(PIERRptRecord rptRecord)
		{
			double processedValue = MiscDll.DiscardDecs(rptRecord.DeductedEI - rptRecord.ExpectedEIByGross, Currencies.Instance.GetHomeCurrencyDec());
			return Math.Abs(processedValue) < Math.Abs(rptRecord.DeficiencyEI);
		}

		/// <summary>
		/// Joins the numbers of the notes that apply with ", ". Example: CPP/QPP deficiency -3, EI
		/// deficiency 0, 10 cheques against 12 pay periods makes notes 1 and 5 apply, giving "1,
		/// 5", with 6 or 7 appended when they also hold.
		/// </summary>
		private string ConstructNotesString(PIERRptRecord rptRecord)
		{
			string noteString = "";
			if (this.ShouldDisplayNote1(rptRecord))
			{
				noteString = noteString + "1";
			}
			if (this.ShouldDisplayNote2(rptRecord))
			{
				if (noteString.Length > 0)
				{
					noteString = noteString + ", ";
				}
				noteString = noteString + "2";
			}
			if (this.ShouldDisplayNote3(rptRecord))
			{
				if (noteString.Length > 0)
				{
					noteString = noteString + ", ";
				}
				noteString = noteString + "3";
			}
			if (this.ShouldDisplayNote4(rptRecord))
			{
				if (noteString.Length > 0)
				{
					noteString = noteString + ", ";
				}
				noteString = noteString + "4";
			}
			if (this.ShouldDisplayNote5(rptRecord))
			{
				if (noteString.Length > 0)
				{
					noteString = noteString + ", ";
				}
				noteString = noteString + "5";
			}
			if (this.ShouldDisplayNote6(rptRecord))
			{
				if (noteString.Length > 0)
				{
					noteString = noteString + ", ";
				}
				noteString = noteString + "6";
			}
			if (this.ShouldDisplayNote7(rptRecord))
			{
                if (noteString.Length > 0)
                {
                    noteString = noteString + ", ";
                }
				noteString = noteString + "7";
			}

			return noteString;
		}
	}
}
