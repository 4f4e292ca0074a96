/*
 * Builds a tabular journal-entry report from journal edits held in memory. CreateRawData turns
 * each listed edit into one record per account line that carries an amount, numbering lines from 1
 * within each edit, and sorts on that number. CreateGroups groups the records by record name with
 * a summary per group. BuildReportTitle appends the report date and, when one applies, the journal
 * number in parentheses. Every step reads its settings from the options model, which is expected
 * to be an InMemJourEntriesReportOptions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Support;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.JourEntriesReports.InMemJourEntriesReports
{
	public class InMemJourEntriesReportBuilder : InMemJourEntriesReportBuilderBase
	{
		private InMemJourEntriesReportOptions InMemOpts
		{
			get
			{
				Debug.Assert(OptionsModel is InMemJourEntriesReportOptions);
				return OptionsModel as InMemJourEntriesReportOptions;
			}
		}

		/// <summary>
		/// Chooses the journal number for the title. In lookup mode it uses the looked-up number,
		/// or a localized text for a cash lookup. Otherwise it takes the next journal number, from
		/// the last-year counter when the report date is on or before last fiscal year end and
		/// posting to last year is allowed. Shared mode, non-invoice entries in the ACR or APE
		/// books, and bill-later invoices under cash accounting show no number at all.
		/// </summary>
		private String JourNumToDisplay
		{
			get
			{
				int jnum;
				if(InMemOpts.RptJEDispInfo.LookUp)
				{
					if(InMemOpts.RptJEDispInfo.LookupCash)
					{
						return SimplyLanguage.Instance.GetString("Invtrack", "ITJENTUNPAID");
					}
					else
					{
						jnum = InMemOpts.RptJEDispInfo.LookupJNum;
					}
				}
				else
				{
					if(SimplySystem.Instance.SharedMode)
						return string.Empty;

					if(SimplyBaseDate.IsLesserEqualTo(InMemOpts.RptDate, Company.Instance.FiscalEndLY)
						&& CompOther.Instance.AllowPostLY())
					{
						jnum = YearDiffUtility.Create(true).GetNextJournalNumber();
					}
					else
					{
						jnum = YearDiffUtility.Create(false).GetNextJournalNumber();
					}
					if(InMemOpts.RptBookId == SIMPLY_BOOK_ID.ACR || InMemOpts.RptBookId == SIMPLY_BOOK_ID.APE)
					{
						if(!InMemOpts.RptJEDispInfo.InvoiceType)
							return string.Empty;
						else if(CompOther.Instance.IsCashAccounting && InMemOpts.RptJEDispInfo.BillLater)
							return string.Empty;
					}
					// An adjusting entry whose report date and original date fall in the same year
					// shows one more than the next number, e.g. 41 is shown as 42.
					if(InMemOpts.RptJEDispInfo.Adjusting)
					{
						if((IsLastYearDate(InMemOpts.RptDate) && IsLastYearDate(InMemOpts.OrigDate))
							|| (IsThisYearDate(InMemOpts.RptDate) && IsThisYearDate(InMemOpts.OrigDate)))
							jnum++;
					}
				}
				return " (" + ReportJourEntryUtil.GetJourNumDisplayString(jnum) + ")";
			}
		}

		protected override DataViewerDescriptor CreateDescriptor()
		{
			TabularDescriptor retVal = base.CreateDescriptor() as TabularDescriptor;
			// The first summary of the base descriptor is suppressed for a single item and is
			// followed by a double line.
			retVal.ReportSummmaries[0].SuppressForSingleItem = true;
			retVal.ReportSummmaries[0].DoubleLineAfter = true;
			return retVal;
		}

		protected override string BuildReportTitle()
		{
			DateFormat dateFormatter = new DateFormatReport();
			string dTime = dateFormatter.FormatDate(InMemOpts.RptDate);
			return base.BuildReportTitle() + " " + dTime + JourNumToDisplay;
		}

		protected String GetRecordName(int recId)
		{
			// Only payroll books resolve the record id to an employee name. Other books get an
			// empty name, so all their records share one grouping key.
			if(InMemOpts.RptBookId == SIMPLY_BOOK_ID.Payroll)
			{
				return EmployeeListRecMgr.Instance.GetRecNamById(recId);
			}
			return "";
		}

		protected override RawData CreateRawData()
		{
			List<Object> dataset = new List<Object>();
			foreach (JourEdit oneJourEdit in InMemOpts.RptJourEditList)
			{
				AddRecordLinesForOneJourEdit(dataset, oneJourEdit);
			}
			ListData retVal = new ListData(dataset);
			// Numbering restarts at 1 for every edit, so this sort puts lines with the same number
			// from different edits next to each other.
			retVal.Sort.Add(new DataSort(new PropertySort("AcctLineNum")));
			return retVal;
		}

		protected override List<DataGrouping> CreateGroups()
		{
			List<DataGrouping> retVal = new List<DataGrouping>();
			TabularReportGrouping recGrouping = new TabularReportGrouping(
				"RecordName", "RecordName", (int)LABEL_COLUMN.LEFT);
			if(InMemOpts.RptBookId != SIMPLY_BOOK_ID.Payroll)
			{
				recGrouping.DisplayProperty = "";
			}
			ReportSummary recSum = new ReportSummary(CreateSummaryCols());
			recSum.SingleLineBefore = true;
			recSum.SuppressForSingleItem = false;
			recGrouping.AddSummary(recSum);

			recGrouping.Style = OptionsModel.CreateTextualStyle(RowType.LabelRow);
			retVal.Add(recGrouping);

			return retVal;
		}

		private void AddRecordLinesForOneJourEdit(List<Object> data, JourEdit oneJourEdit)
		{
			int lineNum = 0;
			JEntAcctEdit acctRep;

			foreach (JEntAcctEdit oneAcctEdit in oneJourEdit.JEntAcctEdits)
			{
				if(oneAcctEdit.AccountNum.IsValid())
				{
					Money homeAmt = oneAcctEdit.HomeAmount;
					// A line is skipped only when both its home and foreign amounts are zero, and
					// a skipped line does not advance the line number.
					if(homeAmt.Zero())
					{
						Money foreignAmt = oneAcctEdit.ForeignAmount;
						if(foreignAmt.Zero())
							continue;
					}
					lineNum++;
					InMemJourEntriesRptRecord rec = new InMemJourEntriesRptRecord();
					double debits = 0, credits = 0;
					AccountRanges.Instance.AccumulateCreditDebit(
						oneAcctEdit.AccountNum,
						oneAcctEdit.HomeAmount.Amount,
						ref debits, ref credits);
					rec.AcctLineNum = lineNum;
					rec.AcctNumString = oneAcctEdit.AccountNum.GetNumberString();
					rec.AcctDesc = oneAcctEdit.AccountNum.GetDescriptionString();
					rec.Debits = debits;
					rec.Credits = credits;
					{
						acctRep = oneAcctEdit;
						if(acctRep.ForeignAmount.Amount != 0)
						{
							// Stored as an absolute value, keeping its currency.
							rec.ForeignAmount = new Money(
								MiscDll.Fabs(oneAcctEdit.ForeignAmount.Amount),
								oneAcctEdit.ForeignAmount.Currency);
						}
						// Credit lines indent both the description and the comment by two spaces.
						if(credits != 0)
						{
							rec.AcctDesc = "  " + rec.AcctDesc;
						}

						rec.AcctLineComment = oneAcctEdit.Comment;
						if(credits != 0)
						{
							rec.AcctLineComment = "  " + rec.AcctLineComment;
						}
						rec.ShowAdditionalInfo = InMemOpts.ShowAdditionalInfo;
						rec.RecId = oneJourEdit.LedRecID;
						rec.RecordName = GetRecordName(rec.RecId);
						rec.AdditionalDate = oneJourEdit.DateComment2;
						rec.AdditionalField = oneJourEdit.Comment2;
						rec.ShowExchangeRate = InMemOpts.ShowForeign
							&& !(InMemOpts.RptBookId == SIMPLY_BOOK_ID.PAYROLL);
						rec.CurrId = oneJourEdit.Currency.ID;
						rec.ExchangeRate = oneJourEdit.ExchRate;

						foreach (JEntProjEdit oneEdit in oneAcctEdit.JEntProjEdits)
						{
							if(rec.ProjectInfo == null)
								rec.ProjectInfo = new List<JourEntriesPrjRptRecord>();
							JourEntriesPrjRptRecord projInfo = new JourEntriesPrjRptRecord();
							ProjectListRec prj = ProjectListRecMgr.Instance.GetRecById(oneEdit.ProjectID) as ProjectListRec;

							projInfo.PrjId = prj.ID;

							// A project id of 0 is shown with a localized unknown-project text
							// built around the company's own term for projects.
							if(projInfo.PrjId != 0)
							{
								projInfo.ProjName = prj.DisplayString;
							}
							else
							{
								projInfo.ProjName = String.Format(
									SimplyLanguage.Instance.GetString("Ledlists", "UNKPROJ"),
									CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).ProjectName);
							}
							double amount = double.NaN;

							#region Calculate the home amount
							// An allocation without its own amount takes its percent of the line
							// amount, e.g. a line of 200 at 25 percent gives 50. The foreign
							// amount is derived the same way.
							if(oneEdit.HomeAmount.Amount == 0)
							{
								amount = oneAcctEdit.HomeAmount.Amount * oneEdit.Percent / 100;
							}
							else
							{
								amount = oneEdit.HomeAmount.Amount;
							}
							#endregion

							Money foAmount;

							#region Calculate the foreign amount
							if(oneEdit.ForeignAmount.Amount == 0)
							{
								foAmount = (oneAcctEdit.ForeignAmount) * oneEdit.Percent / 100;
							}
							else
							{
								foAmount = oneEdit.ForeignAmount;
							}
							#endregion

							projInfo.ProjAmt = amount;
							projInfo.ProjForeignAmt = foAmount;
							rec.ProjectInfo.Add(projInfo);
						}
						data.Add(rec);
					}
				}
			}
		}
	}
}
