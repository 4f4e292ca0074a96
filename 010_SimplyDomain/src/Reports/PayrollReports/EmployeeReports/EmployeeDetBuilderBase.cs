/*
 * Builds a tabular payroll-detail report whose rows come from CreateRawData, which loads detail
 * rows through the subclass, then turns each into a JobCategoryDetailData sorted by DetailID.
 * Income and deduction entries are walked with cursor indexes that carry over from one detail row
 * to the next. CreateDescriptor then groups rows by RecordName with a subtotal per group. It adds
 * a grand total only when CreateRawData counted more than one record. Pension-earnings columns get
 * their own cell and summary types, so a total whose rows all had NoPenEarn set is shown as
 * localized text instead of a number.
 */
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using System.Collections;
using System.Collections.Generic;
namespace Simply.Domain.Reports.PayrollReports.EmployeeReports
{
	public abstract class EmployeeDetBuilderBase : EmployeeBuilderBase
	{
		/// <summary>
		/// Lazily created by GetSummaryList and shared by the group and grand summaries;
		/// CreateRawData sets it to null so each run starts a fresh list.
		/// </summary>
		private List<ColSummary> m_summaryList;
		/// <summary>
		/// Number of distinct records found by CreateRawData; CreateDescriptor reads it to decide
		/// whether a grand total is worth showing.
		/// </summary>
		private int m_recordCount;
		/// <summary>
		/// Sums pension earnings over only the rows that have them, and remembers whether no row in
		/// the span had any.
		/// </summary>
		protected class PenEarningsSummary : SumSummary
		{
			private bool m_totalNA;
			public PenEarningsSummary(int colID, ISummaryValue summaryValue) : base(colID, summaryValue)
			{
			}
			public PenEarningsSummary(int colID, int colIDUnderline, ISummaryValue summaryValue) : base(colID, colIDUnderline, summaryValue)
			{
			}
			public bool TotalNA
			{
				get
				{
					return this.m_totalNA;
				}
			}
			/// <summary>
			/// TotalNA starts true for each new span and is cleared by the first row that carries
			/// pension earnings.
			/// </summary>
			public override void PreAccumulate()
			{
				base.PreAccumulate();
				this.m_totalNA = true;
			}
			/// <summary>
			/// Rows with NoPenEarn set are skipped entirely. For example, rows (NoPenEarn true, 0)
			/// and (false, 120) total 120 with TotalNA false, while two rows flagged true leave
			/// TotalNA true.
			/// </summary>
			public override void Accumulate(object obj)
			{
				EmployeeReportData employeeReportData = obj as EmployeeReportData;
				if (!employeeReportData.NoPenEarn)
				{
					this.m_totalNA = false;
					base.Accumulate(obj);
				}
			}
		}
		protected abstract IList CreateAndLoadPrlDetailList();
		protected abstract void LoadIncomeDeductList(PrlDetailIncomeRptList incomes, PrlDetailDeductRptList deducts, IList details);
		protected abstract bool IsNotPenEarningColumn(int columnID);
		protected virtual string GetRecordName(PrlDetailForJobCatRpt prlDetail)
		{
			return prlDetail.RecordName;
		}
		protected virtual JobCategoryDetailData CreateOneReportData()
		{
			return new JobCategoryDetailData();
		}
		/// <summary>
		/// Columns the subclass does not flag are built by the base; the others are expected to be
		/// DoubleColumnInfo and become PenEarningsColumn, registering a summary as they are
		/// created.
		/// </summary>
		protected override TableColumn CreateColumnForID(SimplyReportColumn col)
		{
			TableColumn result;
			if (this.IsNotPenEarningColumn(col.ID))
			{
				result = base.CreateColumnForID(col);
			}
			else
			{
				PenEarningsColumn penEarningsColumn = new PenEarningsColumn(col.ID, col.Header, (col as DoubleColumnInfo).PropertyName, base.CalcColWidthInPts(col));
				base.AddAdditionalDoubleInfo(col, penEarningsColumn, (col as DoubleColumnInfo).ZeroString);
				this.AddColumnSummary(col as PropertyColumnInfo, penEarningsColumn);
				result = penEarningsColumn;
			}
			return result;
		}
		/// <summary>
		/// Pairs each pension-earnings column with a PenEarningsSummary so its totals skip rows
		/// without pension earnings.
		/// </summary>
		protected override ColSummary CreateColSummary(PropertyColumnInfo info, PropertyColumn column)
		{
			ColSummary result;
			if (this.IsNotPenEarningColumn(info.ID))
			{
				result = base.CreateColSummary(info, column);
			}
			else
			{
				result = new EmployeeDetBuilderBase.PenEarningsSummary(info.ID, column as DoubleColumn);
			}
			return result;
		}
		protected override RawData CreateRawData()
		{
			this.m_summaryList = null;
			// The subclass supplies the detail rows; an empty list yields an empty ListData and
			// leaves m_recordCount untouched.
			IList list = this.CreateAndLoadPrlDetailList();
			RawData result;
			if (list.Count == 0)
			{
				result = new ListData();
			}
			else
			{
				base.UpdateProgress(10);
				this.m_recordCount = 0;
				PrlDetailIncomeRptList incomes = new PrlDetailIncomeRptList();
				PrlDetailDeductRptList deducts = new PrlDetailDeductRptList();
				// Both lists are filled in one pass; they are then consumed in order by the
				// cursors below, so they must follow the same detail order as the detail list.
				this.LoadIncomeDeductList(incomes, deducts, list);
				int processed = 0;
				List<object> reportDataList = new List<object>();
				int recordID = 0;
				string recordName = "";
				int incomeNdx = 0;
				int deductNdx = 0;
				foreach (PrlDetailForJobCatRpt prlDetailForJobCatRpt in list)
				{
					// Worked numbers: with 1000 rows, the 250th reports 250 and the last reports
					// 1000.
					base.UpdateProgress((++processed) * 1000 / list.Count);
					// A record is counted each time RecordID changes between consecutive rows, so
					// rows for one record must be adjacent. For example, RecordIDs 7, 7, 9 give a
					// count of 2.
					if (prlDetailForJobCatRpt.RecordID != recordID)
					{
						this.m_recordCount++;
						recordID = prlDetailForJobCatRpt.RecordID;
						recordName = prlDetailForJobCatRpt.RecordName;
					}
					JobCategoryDetailData jobCategoryDetailData = this.CreateOneReportData();
					jobCategoryDetailData.RecordID = recordID;
					jobCategoryDetailData.RecordName = recordName;
					// Order matters: the deduction step sets WithHeld, which the income step uses
					// as the start of NetPay. The income step also reads VacationRetained, which
					// CopyOverPrlDetail sets.
					jobCategoryDetailData.CopyOverPrlDetail(prlDetailForJobCatRpt);
					jobCategoryDetailData.CopyOverDeductsAndCalcWithheld(prlDetailForJobCatRpt.Id, deducts, ref deductNdx);
					jobCategoryDetailData.CopyOverIncomesAndCalcNetPay(prlDetailForJobCatRpt, incomes, ref incomeNdx);
					reportDataList.Add(jobCategoryDetailData);
				}
				result = new ListData(reportDataList)
				{
					Sort = 
					{
						new DataSort(new PropertySort("DetailID"))
					}
				};
			}
			return result;
		}
		protected override DataViewerDescriptor CreateDescriptor()
		{
			TabularDescriptor tabularDescriptor = base.CreateDescriptor() as TabularDescriptor;
			tabularDescriptor.Groupings = this.CreateGroups();
			// A single record already gets its group subtotal, so the grand total is only added
			// for two or more records.
			if (this.m_recordCount > 1)
			{
				tabularDescriptor.AddReportSummary(this.CreateGrandSummary());
			}
			return tabularDescriptor;
		}
		protected override List<ColSummary> GetSummaryList()
		{
			if (this.m_summaryList == null)
			{
				this.m_summaryList = new List<ColSummary>();
			}
			return this.m_summaryList;
		}
		/// <summary>
		/// One grouping on RecordName, each group closed by a subtotal and followed by a
		/// double-spaced gap.
		/// </summary>
		private List<DataGrouping> CreateGroups()
		{
			List<DataGrouping> list = new List<DataGrouping>(1);
			TabularReportGrouping tabularReportGrouping = new TabularReportGrouping("RecordName", 10);
			tabularReportGrouping.Style = base.OptionsModel.CreateTextualStyle(RowType.ColumnHeaderRow);
			tabularReportGrouping.Indent = 0;
			tabularReportGrouping.RepeatHorizontal = true;
			tabularReportGrouping.AddSummary(this.CreateGroupSummary());
			list.Add(tabularReportGrouping);
			tabularReportGrouping.ReportSpacing = ReportSpacing.DoubleSpaceLine;
			return list;
		}
		private ReportSummary CreateGroupSummary()
		{
			// Uses the same ColSummary list as the grand summary, so both rows total the same
			// columns.
			ReportSummary reportSummary = new EmployeeDetBuilderBase.EmployeeDetSummary(this.GetSummaryList());
			reportSummary.SummaryText = SimplyLanguage.Instance.GetString("Misc", "MISCTOTAL2");
			reportSummary.SummaryTextStyle = base.OptionsModel.CreateTextualStyle(RowType.ColumnHeaderRow);
			reportSummary.BlankRowBefore = true;
			return reportSummary;
		}
		private ReportSummary CreateGrandSummary()
		{
			ReportSummary reportSummary = new EmployeeDetBuilderBase.EmployeeDetSummary(this.GetSummaryList());
			reportSummary.SummaryText = SimplyLanguage.Instance.GetString("TimeRep", "TBR_GRANDTOT");
			reportSummary.SummaryTextStyle = base.OptionsModel.CreateTextualStyle(RowType.ColumnHeaderRow);
			reportSummary.BlankRowBefore = true;
			reportSummary.DoubleLineAfter = true;
			return reportSummary;
		}
		/// <summary>
		/// Total row that swaps pension-earnings cells for localized text when the summary found no
		/// pension earnings.
		/// </summary>
		private class EmployeeDetTotal : TotalTableRowInfo
		{
			private bool m_penEarnNA;
			public EmployeeDetTotal(TabularReportViewer viewer, Dictionary<int, object> totals, EmployeeDetBuilderBase.EmployeeDetSummary summary) : base(viewer, totals, summary)
			{
				// The flag is read once, so it reflects whatever GetOtherInformation set before
				// this row was created.
				this.m_penEarnNA = summary.PenEarnNA;
			}
			protected override CellComponent CreateCellFromColumn(TableColumn col, object amount)
			{
				// The numeric cell is still built so the text cell can reuse its bounds and export
				// column.
				CellComponent cellComponent = col.CreateSummaryCell(amount);
				CellComponent result;
				if (col is PenEarningsColumn && this.m_penEarnNA)
				{
					result = new TextCell(null, SimplyLanguage.Instance.GetString("Misc", "MISCNOLASTPAID"), cellComponent.Bounds, (short)cellComponent.ExportColumn);
				}
				else
				{
					result = cellComponent;
				}
				return result;
			}
		}
		private class EmployeeDetSummary : ReportSummary
		{
			private bool m_penEarnNA;
			public EmployeeDetSummary(List<ColSummary> summaries) : base(summaries)
			{
			}
			public override TotalTableRowInfo CreateRowInfo(TabularReportViewer viewer, Dictionary<int, object> totals)
			{
				return new EmployeeDetBuilderBase.EmployeeDetTotal(viewer, totals, this);
			}
			/// <summary>
			/// Each PenEarningsSummary passed in overwrites the flag, so when there are several,
			/// the last one seen decides.
			/// </summary>
			public override void GetOtherInformation(ColSummary summary)
			{
				EmployeeDetBuilderBase.PenEarningsSummary penEarningsSummary = summary as EmployeeDetBuilderBase.PenEarningsSummary;
				if (penEarningsSummary != null)
				{
					this.m_penEarnNA = penEarningsSummary.TotalNA;
				}
			}
			public bool PenEarnNA
			{
				get
				{
					return this.m_penEarnNA;
				}
			}
		}
	}
}
