using System;
using System.Collections.Generic;

using RowType=Sage.Simply.DataTypes.RowType;
using SimplyLanguage=Simply.Domain.Utility.SimplyLanguage;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

using Simply.Domain.Data;
using Simply.Domain.Reports.PayrollReports.EmployeeReports;
using Simply.Domain.Reports.Support;
using DrillDownToVendor=Simply.Domain.Reports.Support.DrillDownToVendor;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
using Sage.Simply.Domain.Entities.Reports;

namespace Simply.Domain.Reports.PayrollReports.RemittanceReports
{
	///<summary>Remittance Detail Report Viewer.
	///</summary>
	public class RemittanceDetailReportBuilder : RemittanceReportBuilder
	{
		#region Protected Methods
		
		///<summary> Get the raw data for the report.
		///</summary>
		protected override RawData CreateRawData()
		{
			//get data
			var data = GetReportData();

			// Rows are added in the order they are read, because each merge looks at the last row
			// added.
			List<object> dataList = new List<object>();
			
			//filter
			var payrolls = Options.PayrollAuthorityCategory.SelectedItemIdList;
			// Progress is counted per payroll authority, not per data row.
			RecCount = payrolls.Count;			
			
			// Every pass scans the whole data set, so the cost is the number of authorities times
			// the number of rows.
			foreach (int payAuthId in payrolls)
			{
				CalculateAndUpdateProgress();
				
				//for each group/section, track the balance for each remittance
				Dictionary<int, double> detBalanceDictionary = new Dictionary<int, double>();
				
				//temporary list stores the data for each group/section
				foreach (RemittanceRptData rptData in data)
				{
					if (rptData.PayAuthId != payAuthId)
						continue;

					RemitDetRptData detData = new RemitDetRptData(rptData);
					
					//track the balances, once the balance is added to the data model
					//we don't want to use it again, precalculation is necessary
					
					if (detBalanceDictionary.ContainsKey(detData.RemitId))
					{
						//update the opening balance with the last closing balance
						double prevBalVal = detBalanceDictionary[detData.RemitId];
						
						// The previous closing balance of this remittance must be added before
						// that balance is stored again. Otherwise the running balance would lose
						// or double a row.
						detData.AddPrevBalance(prevBalVal);
						
						//update the closing balance
						detBalanceDictionary[detData.RemitId] = detData.Balance;
					}
					else
					{
						// The first row for a remittance in this authority keeps its own balance
						// as the starting point.
						detBalanceDictionary.Add(detData.RemitId, detData.Balance);
					}
						
					//add if a previous row exists
					if (dataList.Count > 0)
					{
						// Only the row just before can merge, so rows from the same journal that
						// are not next to each other stay separate.
						RemitDetRptData lastData = (RemitDetRptData)dataList[dataList.Count-1];
						
						//if the same payment journal information, then merge the data 
						if (lastData.IsPaymentDataGroup &&
							detData.IsPaymentDataGroup &&
							lastData.ITRecId == detData.ITRecId)
						{
							//but don't let addition of 0 cause a *
							if (lastData.AdjAmt != 0)
							{
								// The merged row keeps the newer row's balance, and only the
								// adjustment and payment amounts are combined.
								detData.AdjAmt +=  lastData.AdjAmt;
							}

							if (lastData.PayAmt != 0)
							{
								detData.PayAmt +=  lastData.PayAmt;
							}
							
							//remove the last row
							dataList.Remove(lastData);
						}
					}
				
					// After a merge, the combined row takes the place of the row that was removed.
					dataList.Add(detData);
				}
			}
			
			// This must run while dataList is still in build order, before the sort below.
			SetBalanceSpecial(dataList);
			
			ListData dataWithOB = new ListData(dataList);
			// Cheque comes first and journal record second, so rows keep a set order inside the
			// groups.
			dataWithOB.Sort.Add(new DataSort(new PropertySort("ChequeId")));
			dataWithOB.Sort.Add(new DataSort(new PropertySort("ITRecId")));
			
			return dataWithOB;
		}
		
		///<summary> Sets up the indentation level for data rows.
		///</summary>
		protected override int DetailIndent
		{
			get{return 30;}
		}
		
		///<summary>Creates the data viewer to display this data.
		///</summary>
		protected override ReportDataViewer CreateReportDataViewerInstance(
			RawData data, Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularDescriptor descriptor)
		{
			RemittanceDetailReportViewer viewer = 
				new RemittanceDetailReportViewer(data, descriptor);

			AddReportNotes(viewer);
			
			return viewer;
		}
		
		///<summary>Creates a column based on the given index and type.</summary>
		///<param name="col">The column information.</param>
		///<returns>A column to be used by the data viewer.</returns>
		protected override Sage.Simply.DataViewerFramework.Domain.DataViewers.TableColumn CreateColumnForID(SimplyReportColumn col)
		{
			TableColumn newColumn = null;
			
			switch (col.ID)
			{
				case RemittanceDetailReportColumns.ChequeNumber:
                    // Every case must set newColumn, because an id not listed here leaves it null
                    // and the Sortable assignment would fail.
                    newColumn = ConvertToTextColumn(col, "ChequeNum");
					break;

				case RemittanceDetailReportColumns.Description:
					newColumn = ConvertToTextColumn(col, "Description");
                    // The description column also creates a hidden employee id column shown with
                    // no decimals.
                    m_empIdCol = ConvertToDoubleColumn(col, "EmpId");
                    m_empIdCol.DecFormat.NumDecs = 0;
					break;

				case RemittanceDetailReportColumns.JobCategory:
					newColumn = ConvertToTextColumn(col, "JobCatName");
					break;

				case RemittanceDetailReportColumns.Amount:
					newColumn = m_amountCol = ConvertToDoubleColumn(col, "Amt", string.Empty);
					break;

				case RemittanceDetailReportColumns.PeriodTotals:
					newColumn = ConvertToTotalColumn(col);
					break;

				case RemittanceDetailReportColumns.AdjustmentsAmount:
					newColumn = m_adjAmtCol = ConvertToDoubleColumn(col, "AdjAmt", string.Empty, null);
					break;

				case RemittanceDetailReportColumns.PaymentsAmount:
					newColumn = m_payAmtCol = ConvertToDoubleColumn(col, "PayAmt", string.Empty, null);
					break;

				case RemittanceDetailReportColumns.BalanceAmount:
					newColumn = ConvertToDoubleColumn(col, "Balance");
					//special column is created so that the balance can be printed only
					//the first occurance of each payroll authority and remittance,
					//every additional occurance is printed as blank space only.
					//This looks nicer and is appropriate for the readability of the report
					m_balanceSpecialCol = ConvertToDoubleColumn(col, "BalanceSpecial");
					break;

				case RemittanceDetailReportColumns.NumEmployees:
					newColumn = m_numEmployeeCol = ConvertToTotalColumn(col, string.Empty);
                    m_numEmployeeCol.DecFormat.NumDecs = 0;
                    break;
			}

			// All columns are made unsortable because the row order carries the running balance.
			newColumn.Sortable = false;
			
			return newColumn;
		}
		
		///<summary>Culminate the summaries.
		///</summary>
		protected override DataViewerDescriptor CreateDescriptor()
		{
			TabularDescriptor descriptor = (TabularDescriptor)base.CreateDescriptor();
			
			descriptor.Groupings = CreateGroups();
			
			return descriptor;			
		}

		///<summary>Gets the option drilldown for the given row.
		///</summary>
		protected override Simply.Framework.Domain.Reports.DrillDownInfo GetDrillDownInfoForArgs(Sage.Simply.DataViewerFramework.Domain.DataViewers.ReportItemEventArgs e)
		{
			//vendor
			if (e.Group == 0 && e.Data != null)
			{
				RemitDetRptData data = e.Data as RemitDetRptData;
				// Group 0 is the payroll authority level, so its id is passed on as the vendor id.
				return new DrillDownToVendor(data.PayAuthId);
			}

			if (e.Row != -1 && e.Data != null)
			{
				RemitDetRptData data = e.Data as RemitDetRptData;

				//opening balance rows do not drill down further
				if (data.OpeningBalanceRow)
				{
					// Opening balance rows use the default drill down.
					return base.GetDrillDownInfoForArgs(e);
				}

				if (e.Group == 2 && 
					e.Data != null)
				{
					return base.GetDrillDownInfoForArgs(e);
				}

				if (data.JobCatId > 0)
				{
					bool runLastYear = !RemittanceRptDrillDownUtil.DrillDownToThisYearEmployeeReport(Options.DateRange.StartDate, Options.DateRange.EndDate);
					
					// Rows with a job category go to the employee. The date range decides whether
					// this year's or last year's report is used.
					return new DrillDownToEmployeeDetail(data.EmpId, runLastYear);
				}

				// All other detail rows open the payment journal of their record.
				return new DrillDownToPaymentJournalFromRemittanceReport(data.ITRecId);
			}
	
			return base.GetDrillDownInfoForArgs(e);
		}
		
		private List<DataGrouping>  CreateGroups()
		{
			List<DataGrouping> dataGroupings = new List<DataGrouping>();
			
			TabularReportGrouping payAuthGroup;
			TabularReportGrouping remittanceGroup;
			TabularReportGrouping dateGroup;
			TabularReportGrouping other;
			
			// Group levels are authority, remittance, date and payment flag, in that order. The
			// drill down code tests level 0 and level 2 by these positions.
			payAuthGroup = new TabularReportGrouping("PayAuthName", 0);
			payAuthGroup.Style = Options.CreateTextualStyle(RowType.DetailRow);
			payAuthGroup.RepeatHorizontal = true;
			payAuthGroup.Direction = DataSort.SORT_DIRECTION.ASCENDING;
			dataGroupings.Add(payAuthGroup);

			remittanceGroup = new TabularReportGrouping("RemittanceComparable", "RemitName", 10);
			remittanceGroup.Style = Options.CreateTextualStyle(RowType.DetailRow);
			remittanceGroup.RepeatHorizontal = true;
			// Remittances sort in descending order by their comparable, not by name.
			remittanceGroup.Direction = DataSort.SORT_DIRECTION.DESCENDING;
			dataGroupings.Add(remittanceGroup);
			
			DateColumn dateCol = new DateColumn(-1, "", "Date", 200);
			dateGroup = new TabularReportGrouping("Date", "DateFormatString", 20);
			dateGroup.GroupColumns = new List<TableColumn>();
			dateGroup.GroupColumns.Add(dateCol);
			dateGroup.Style = Options.CreateTextualStyle(RowType.DetailRow);
			dateGroup.RepeatHorizontal = true;
			dateGroup.Direction = DataSort.SORT_DIRECTION.ASCENDING;
			dataGroupings.Add(dateGroup);
			
			other = new TabularReportGrouping("IsPaymentDataGroup", "", 20);
			dataGroupings.Add(other);
			
			return dataGroupings;
		}
		
		private void SetBalanceSpecial(List<object> dataList)
		{
			// An empty list returns here, because the closing assignment below needs at least one
			// row.
			if (dataList.Count <= 0)
				return;

			//special column for the balance is just to that it is printed only once
			//for each pay auth and remit pair, yet total balance is still accurate
			bool first = true;
			RemitDetRptData lastData = null;
			
			foreach (RemitDetRptData data in dataList)
			{
				// Each opening balance row starts a new run, and the previous run's last row gets
				// its balance.
				if (data.OpeningBalanceRow)
				{
					if (first)
						first = false;
					else
					{
						lastData.BalanceSpecial = lastData.Balance;
					}
					
					lastData = data;
				}
				else if (data.RemitId == lastData.RemitId)
				{
					lastData = data;
				}
			}

			// The last run has no following opening row to close it, so it is closed here.
			lastData.BalanceSpecial = lastData.Balance;
		}
		
		#endregion
		
		#region Private/Protected data
		
		private DoubleColumn m_amountCol;
		private DoubleColumn m_adjAmtCol;
		private DoubleColumn m_payAmtCol;
		private DoubleColumn m_empIdCol;
		private TotalColumn m_numEmployeeCol;
		private DoubleColumn m_balanceSpecialCol;
		
		#endregion
	}
}
