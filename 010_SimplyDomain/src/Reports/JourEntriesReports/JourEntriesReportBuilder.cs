/*
 * Builds a journal entries report from the loaded history rows of one fiscal year. CreateRawData
 * loads the rows and filters them by module, journal type and payment class. It turns each new
 * account, company and line-number key into one JourEntriesRptRecord, and a row that repeats the
 * previous key adds a project allocation line to the last record. CreateRawData must run before
 * the footer and drilldowns are used, because it sets up the company cache, the history helper,
 * the date range and the footnote flags they read. CreateGroups records where the company group
 * sits so that double-clicks can be routed to it.
 */
using System;
using HAlign = Sage.Simply.DataViewerFramework.Domain.HAlign;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Reports.PayrollReports.EmployeeReports;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;

namespace Simply.Domain.Reports.JourEntriesReports
{
	///// <summary>
	///// Report builder for produciung a celar, concise view of the Journal entries.
	///// </summary>
	///// <property name="UseExportViewer">
	///// Will return true because we need to provide an AcctNumString for drilldown info.
	///// </property>
	public class JourEntriesReportBuilder : JourEntriesReportBuilderBase
	{
		protected override bool UseExportViewer
		{
			get { return true; }
		}

		#region Protected properties

		/// <summary>
		/// Casts OptionsModel with 'as', so options of any other type give null and every opts
		/// access in this class would then throw.
		/// </summary>
		protected JourEntriesReportOptions opts
		{
			get { return OptionsModel as JourEntriesReportOptions; }
		}

		/// <summary>
		/// Adds the date column width and, unless Unpaid, the JE number width, each with ColumnGap,
		/// converted to points. This mirrors the leading columns that CreateGroups puts in the
		/// company group row, where the number column is also left out for Unpaid.
		/// </summary>
		protected override int DetailIndent
		{
			get
			{
				int width = 0;
				width = CalcColWidthInPts(JourEntriesReportColumnsLite.JEDateColWidth + ColumnGap);
				if (!opts.Unpaid)
					width += CalcColWidthInPts(JourEntriesReportColumnsLite.JENumColWidth + ColumnGap);
				return (width);
			}
		}

		/// <summary>
		/// Only set by CreateGroups; it is 0 before CreateGroups has run.
		/// </summary>
		protected int CompIdGroupIdx
		{
			get { return m_compIdGroupIdx; }
		}

		#endregion

		#region Protected methods

		protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
		{
			JourEntriesReportViewer jerv = new JourEntriesReportViewer(data, descriptor);
			return jerv;
		}

		protected override TabularReportViewer CreateExportViewer(RawData data, DataViewerDescriptor descriptor)
		{
			return new JourEntriesExportReportViewer(data, descriptor);
		}

		/// <summary>
		/// The footnote flags are set by BuildJourEntriesRptLine during CreateRawData, so the
		/// footer shows the notes for the last data build.
		/// </summary>
		protected override void AddReportFooter(ReportDataViewer viewer)
		{
			OptionsModel.CreateTextualStyle(RowType.FooterRow);
			base.AddReportFooter(viewer);
			// The blank separator row is added only when at least one footnote row follows it.
			if (m_hasAEImported || m_hasAEPosted) viewer.AddReportRow("");
			string s;
			if (m_hasAEImported)
			{
				s = SimplyLanguage.Instance.GetString("Curjent", "IMPORTEDAEFOOT");
				viewer.AddReportRow(s);
			}
			if (m_hasAEPosted)
			{
				s = TerminologyBridge.Create().JourEntriesReportAEPostedFootnote;
				viewer.AddReportRow(s);
			}
		}

		/// <summary>
		/// This report shows history data. In that event check to see if history contains data for the fiscal year.
		/// If not then return nothing to report.
		/// </summary>
		/// <returns>
		/// TRUE if/when we have data to show for report.
		/// </returns>
		protected virtual bool HasDataToReport()
		{
			// Unpaid reports skip the history check; otherwise a missing history helper counts as
			// no data.
			return (opts.Unpaid || (null != m_reportHistUtil && m_reportHistUtil.ThisYearHasData));
		}

		/// <summary>
		/// This is the main report creation workhorse routine.
		/// </summary>
		/// <returns>
		/// Returns the "raw data" for the report
		/// </returns>
		protected override RawData CreateRawData()
		{
			// The company list is loaded once and reused by later builds; GetCompanyRecord adds
			// companies found missing from it.
			if (null == m_companyList)
			{
				m_companyList = new CompanyList();
				m_companyList.LoadAll();
			}

			// Created once for the fiscal year in the options at the first build and kept for
			// later builds.
			if (null == m_reportHistUtil)
			{
				m_reportHistUtil = ReportHistoryUtil.CreateInstance(opts.FiscalYear);
			}

			// An empty ListData lets the viewer show no rows when the year has no history.
			if (!HasDataToReport())
				return new ListData();
			// Initialize report footnote info flags
			m_hasAEPosted = false;
			// Both flags are reset on each build that has data, so the footnotes reflect only the
			// rows built in this run.
			m_hasAEImported = false;
			List<object> rptTempList = new List<object>();

			IBasicList allJEList = SelectJourEntRecords();
			// Counts every loaded row, before any module, type or payment-class filtering.
			RecCount = allJEList.Count;

			// These hold the key of the previous row that passed the module filter and are used to
			// detect repeated keys.
			int lastCompId = 0;
			int lastAcctId = 0;
			int lastLineNum = 0;

			// For a date-based report the drilldown date range comes from the options; otherwise
			// it is widened below from the rows that are turned into records.
			if (opts.FiscalData.ByJourDate)
			{
				m_earliestJEDate = opts.FiscalData.StartDate;
				m_latestJEDate = opts.FiscalData.EndDate;
			}

			foreach (JourEntAllRptData jourEntAllRptData in allJEList)
			{
				CalculateAndUpdateProgress();

				if (opts.IncludeAllModules || opts.Module == jourEntAllRptData.Module)
				{
					// Strips the type flags from the loaded record itself before the Type < 16
					// test and before the type is copied into the record.
					if (opts.ShowCorrections) jourEntAllRptData.Type = ReportJourEntryUtil.StripJETypeFlags(jourEntAllRptData.Type);

					bool includesThisEntry = IncludeThisJourEntry(jourEntAllRptData);
					if (includesThisEntry && jourEntAllRptData.Type < 16)
					{
						// Module 3 and the all-modules option both skip the match against the
						// selected journal type.
						if (opts.Module == 3 || opts.IncludeAllModules || jourEntAllRptData.Type == opts.JourType)
						{
							// A row whose key differs from the previous row starts a new record,
							// and a repeated key is treated as a further project allocation of the
							// last record. For example, keys (A,1,5), (A,1,5), (A,1,6) give two
							// records, and the second row adds a project line to the first record.
							if (jourEntAllRptData.Id != lastAcctId || jourEntAllRptData.CompId != lastCompId || jourEntAllRptData.LineNum != lastLineNum)
							{
								if (!opts.FiscalData.ByJourDate)
								{
									// Only rows that start a record widen the earliest and latest
									// dates.
									if (m_earliestJEDate == null ||
											SimplyBaseDate.IsLesserThan(jourEntAllRptData.JourDate, m_earliestJEDate))
										m_earliestJEDate = jourEntAllRptData.JourDate;
									if (m_latestJEDate == null ||
											SimplyBaseDate.IsGreaterThan(jourEntAllRptData.JourDate, m_latestJEDate))
										m_latestJEDate = jourEntAllRptData.JourDate;
								}

								JourEntriesRptRecord RptLine = BuildJourEntriesRptLine(jourEntAllRptData);
								rptTempList.Add(RptLine);
							}
							else
							{
								if (opts.ShowProjectAlloc)
								{
									// We now show the project allocations detail for all year ends with 14.1 data.
									// Evaluated that the involved legacy code does exactly same thing
									if (opts.FiscalData.FiscalYear == 1000 || opts.FiscalData.FiscalYear == 1001)
										((JourEntriesRptRecord)rptTempList[rptTempList.Count - 1]).ProjectInfo.Add(BuildJourPrjLine(jourEntAllRptData));
								}
							}
						}
					}
					// Updated for every row that passes the module filter, including rows rejected
					// by the inner tests. A repeated key after a rejected row therefore never
					// starts a new record.
					lastCompId = jourEntAllRptData.CompId;
					lastAcctId = jourEntAllRptData.Id;
					lastLineNum = jourEntAllRptData.LineNum;
				}
			}
			ListData data = new ListData(rptTempList);
			// The sort arguments are ignored by the override below.
			data.Sort = CreateNonColumnSort(-1, false);
			return data;
		}

		/// <summary>
		/// Ignores both arguments and always sorts on the AcctLineNum property.
		/// </summary>
		protected override List<DataSort> CreateNonColumnSort(short sortID, bool descending)
		{
			return new List<DataSort>(new[] { new DataSort(new PropertySort("AcctLineNum")) });
		}

		/// <summary>
		/// Totals the debit and credit columns, using indexes 5 and 6 together with the base
		/// class's column fields.
		/// </summary>
		protected override List<ColSummary> CreateSummaryCols()
		{
			return new List<ColSummary>(new ColSummary[] 
				{
					new SumSummary(5, m_debitCol),
					new SumSummary(6, m_creditCol) });
		}

		/// <summary>
		/// Create the array of groups used to create report groups in the data viewer. 
		/// This report always switches grouping by company id.
		/// </summary>
		/// <returns></returns>
		protected override List<DataGrouping> CreateGroups()
		{
			// Each recognised sort criterion becomes a grouping in the order the criteria are
			// listed, and unrecognised IDs are skipped. A JEId grouping is always present, and the
			// company group is always last.
			bool assignedJENum = false;
			List<DataGrouping> groups = new List<DataGrouping>();
			JourEntriesReportSortFilter sortMgr = opts.ReportSortFilter as JourEntriesReportSortFilter;
			// Only the JE number grouping takes its direction through this variable; the other
			// branches set the direction directly.
			DataSort.SORT_DIRECTION dir = DataSort.SORT_DIRECTION.ASCENDING;
			IBasicList criteria = opts.ReportSortFilter.GetSortCriteria();
			foreach (SortCriteria sCritera in criteria)
			{
				TabularReportGrouping group = null;
				if (sCritera.ID == sortMgr.JENum)
				{
					dir = sCritera.Descending ? DataSort.SORT_DIRECTION.DESCENDING : DataSort.SORT_DIRECTION.ASCENDING;
					group = new TabularReportGrouping("JEId","",0);
					group.Direction = dir;
					assignedJENum = true;
				}
				else if (sCritera.ID == sortMgr.JEDate)
				{
					group = new TabularReportGrouping("JEDate","",0);
					group.Direction = sCritera.Descending ? DataSort.SORT_DIRECTION.DESCENDING : DataSort.SORT_DIRECTION.ASCENDING;
				}
				else if (sCritera.ID == sortMgr.Source)
				{
					group = new TabularReportGrouping("SourceDispString","",0);
					group.Direction = sCritera.Descending ? DataSort.SORT_DIRECTION.DESCENDING : DataSort.SORT_DIRECTION.ASCENDING;

				}
				else if (sCritera.ID == sortMgr.Comment)
				{
					group = new TabularReportGrouping("RecordName","",0);
					group.Direction = sCritera.Descending ? DataSort.SORT_DIRECTION.DESCENDING : DataSort.SORT_DIRECTION.ASCENDING;
				}
				else if (sCritera.ID == sortMgr.User) 
				{
					group = new TabularReportGrouping("UserId","",0);
					group.Direction = sCritera.Descending ? DataSort.SORT_DIRECTION.DESCENDING : DataSort.SORT_DIRECTION.ASCENDING;
				}
				if (null != group) groups.Add(group);
			}
			// Adds JEId when the user did not sort by it, so entries are still grouped per journal
			// entry; no direction is set on this grouping.
			if (!assignedJENum)
			{
				TabularReportGrouping jeNumGrp = new TabularReportGrouping("JEId","",0);
				groups.Add(jeNumGrp);            
			}

			TabularReportGrouping companyGroup = new TabularReportGrouping("CompId");
			// The header columns are date, JE number (left out when Unpaid), source and record
			// name. This order is why GetDrillDownInfoForArgs treats column 3, or 2 when Unpaid,
			// as the comment column.
			List<TableColumn> compGroupColumns = new List<TableColumn>(4);
			compGroupColumns.Add(new DateColumn(-1, "", "JEDate", CalcColWidthInPts(JourEntriesReportColumnsLite.JEDateColWidth))
				{ HeaderAlign = HAlign.Left, DataAlign = HAlign.Left, Hidden = false, SortState = SortState.Unsorted, IsPrimarySort = false });
			if (!opts.Unpaid)
				compGroupColumns.Add(new TextColumn(-1, "", "JENumString", CalcColWidthInPts(JourEntriesReportColumnsLite.JENumColWidth))
					{ HeaderAlign = HAlign.Left, DataAlign = HAlign.Left, Hidden = false, SortState = SortState.Unsorted, IsPrimarySort = false });
			compGroupColumns.Add(new  TextColumn(-1,"","SourceDispString",CalcColWidthInPts(JourEntriesReportColumnsLite.JESourceColWidth))
				{ HeaderAlign = HAlign.Left, DataAlign = HAlign.Left, Hidden = false, SortState = SortState.Unsorted, IsPrimarySort = false });
			compGroupColumns.Add(new  TextColumn(-1,"","RecordName",CalcColWidthInPts(JourEntriesReportColumnsLite.JERecordNameColWidth))
				{ HeaderAlign = HAlign.Left, DataAlign = HAlign.Left, Hidden = false, SortState = SortState.Unsorted, IsPrimarySort = false });

			companyGroup.GroupColumns = compGroupColumns;
			companyGroup.Style = OptionsModel.CreateTextualStyle(RowType.TitleRow);

			groups.Add(companyGroup);
			// For example, sorting by date then source gives JEDate, Source, JEId, CompId, so the
			// stored index is 3.
			m_compIdGroupIdx = groups.Count - 1;
			return groups;
		}

		/// <summary>
		/// Override to drilldown into journal headers.
		/// </summary>
		/// <param name="e">Info we get about the double click</param>
		/// <returns>A DrillDownInfo object (or null) for the selected journal header record</returns>
		protected override Framework.Domain.Reports.DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
		{
			// Null when the clicked row holds some other record type, such as a project line.
			JourEntriesRptRecord rptRecord = e.Data as JourEntriesRptRecord;
			// IF Comp Id subtitle was double clicked, we will drill down into the journal header
			if (e.Group == m_compIdGroupIdx && e.Row != -1 && null != e.Data)
			{
				int commentCol = opts.Unpaid ? 2 : 3;
				if (e.Column == commentCol)
				{
					DrillDownInfo retVal = CreateJourHeaderLineCommentDrillDownInfo(rptRecord);
					if (null != retVal) return retVal;
				}
				return CreateJourHeaderLineDrillDownInfo(rptRecord);
			}
			// We may drill down to project detail in the non-exported viewer.
			if (e.Row != -1)
			{
				JourEntriesPrjRptRecord projRcd = e.Data as JourEntriesPrjRptRecord;
				if (null != projRcd) return new ProjectAllocationDetailDrillDown(projRcd.PrjId);
				if (null != rptRecord) return CreateJourAcctLineDrillDownInfo(rptRecord.AcctId);
			}
			return null;
		}

		/// <summary>
		/// Relies on m_reportHistUtil, which CreateRawData creates before any record is built.
		/// </summary>
		protected virtual int GetJEEntryType(JourEntAllRptData jourEntAllRptData)
		{
			return m_reportHistUtil.GetJourEntEntryType(jourEntAllRptData.Id, jourEntAllRptData.Module, jourEntAllRptData.AEImport);
		}


		/// <summary>
		/// MEN entries open employee detail, with the flag true when the entry's year is not the
		/// current calendar year. Modules 1 and 2 open aged detail as at the entry date, and any
		/// other module returns null. JEDate.Value throws if the record has no date.
		/// </summary>
		protected virtual DrillDownInfo CreateJourHeaderLineCommentDrillDownInfo(JourEntriesRptRecord rptRecord)
		{
			DrillDownInfo retVal = null;
			if (rptRecord.JEModule == (int)MODULES.MEN)
			{
				retVal = new DrillDownToEmployeeDetail(rptRecord.RecId, (rptRecord.JEDate.Value.Year != CompOther.Instance.CurrentCalendarYear));
			}
			if (rptRecord.JEModule == 1)
			{
				retVal = new DrillDownVendorAgedDetail() { DrillToID = rptRecord.RecId, AsAtDate = rptRecord.JEDate };
			}
			if (rptRecord.JEModule == 2)
			{
				retVal = new DrillDownCustomerAgedDetail() { DrillToID = rptRecord.RecId, AsAtDate = rptRecord.JEDate };
			}
			return retVal;
		}

		/// <summary>
		/// Chooses the loader from the options: Unpaid loads by date range through the cash loader,
		/// ByJourDate loads by date range, and any other case loads by StartNum to FinishNum. Each
		/// loader gets the same year, module, corrections flag, company and filter criteria.
		/// </summary>
		protected virtual IBasicList SelectJourEntRecords()
		{
			JourEntAllRptDataList allJEList = new JourEntAllRptDataList();
			// True only when after-year-end entries are asked for alone and the no-after-year-end
			// option is off.
			bool excludeKey = opts.FiscalData.ShowOnlyAftYrEndEntry && !opts.FiscalData.NoAftYrEndEntry;
			if (opts.Unpaid)
			{
				allJEList.LoadByDateCash(
					opts.FiscalData.FiscalYear,
					opts.Module,
					opts.FiscalData.StartDate,
					opts.FiscalData.EndDate,
					opts.ShowCorrections,
					excludeKey,
					opts.CompanyId,
					opts.ReportSortFilter.GetFilterCriteria()
				);
			}
			else if (opts.FiscalData.ByJourDate)
			{
				allJEList.LoadByDate(
					opts.FiscalData.FiscalYear,
					opts.Module,
					opts.FiscalData.StartDate,
					opts.FiscalData.EndDate,
					opts.ShowCorrections,
					excludeKey,
					opts.CompanyId,
					opts.ReportSortFilter.GetFilterCriteria(), false
				);
			}
			else
			{  // ByJourNum
				allJEList.LoadByJourNum(
					opts.FiscalData.FiscalYear,
					opts.Module,
					opts.FiscalData.StartNum,
					opts.FiscalData.FinishNum,
					opts.ShowCorrections,
					excludeKey,
					opts.CompanyId,
					opts.ReportSortFilter.GetFilterCriteria(), false
				);
			}
			return allJEList;
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Method that can be used to determine if this report a row. 
		/// </summary>
		/// <param name="jourEntAllRptData">The record in question.</param>
		/// <returns>SHOW (true) or EXCLUDE (false) the Journal Entry row.</returns>
		private bool IncludeThisJourEntry(JourEntAllRptData jourEntAllRptData)
		{
			// Any book other than the journal entries report takes every row. For that report only
			// header rows pass, and each is shown according to the option for its payment class. A
			// class not tested here stays false.
			bool retVal = false;
			// Since this builder currently serves GL and AR/AP, always include the record
			if (opts.RptBookId != SIMPLY_BOOK_ID.JourEntriesReport)
				return true;
			// Within GL, only show the headers, but show all conditionally (including corrections)
			if (jourEntAllRptData.Type != (int)JOURNALTYPES.Header)
				return false;
			if (jourEntAllRptData.PymtClass == (int)PAYMENTCLASS.InvoicePayment)
				retVal = opts.ShowInvPmnt;
			if (jourEntAllRptData.PymtClass == (int)PAYMENTCLASS.OtherPayment)
				retVal = opts.ShowOtherPmnt;
			// Do not include Credit Card Payment if user not set this as filter option
			if (jourEntAllRptData.PymtClass == (int)PAYMENTCLASS.CreditCardPayment)
				retVal = opts.ShowCreditCardPmnt;
			if (jourEntAllRptData.PymtClass == (int)PAYMENTCLASS.RemittancePayment)
				retVal = opts.ShowRemittancePmnt;
			// Invoice total corrections are shown only when corrections are shown.
			if (jourEntAllRptData.PymtClass == (int)PAYMENTCLASS.InvTotalCorrection && opts.ShowCorrections)
				retVal = true;
			return retVal;
		}

		/// <summary>
		/// Builds one project allocation line for the current row, used both for a record's first
		/// project line and for repeated-key rows.
		/// </summary>
		private JourEntriesPrjRptRecord BuildJourPrjLine(JourEntAllRptData jourEntAllRptData)
		{
			JourEntriesPrjRptRecord projRec = new JourEntriesPrjRptRecord();
			string tmpProjString = "";
			ProjectListRec tmpRec = ProjectListRecMgr.Instance.GetRecById(jourEntAllRptData.PrjId) as ProjectListRec;
			// A record with ID 0 gets the unknown-project text, formatted with the company's
			// project term.
			if (tmpRec.ID != 0)
			{
				tmpProjString = tmpRec.DisplayString;
			}
			else
			{
				tmpProjString = string.Format(
					SimplyLanguage.Instance.GetString("Ledlists", "UNKPROJ"),
					CompNames.Instance.GetByLanguage(SimplyLanguage.Instance).ProjectName);
			}
			projRec.PrjId = jourEntAllRptData.PrjId;
			projRec.ProjName = tmpProjString;

			double amount = 0.0;
			double foramount = 0.0;
			if (opts.Unpaid)
			{
				// Unpaid keeps only the unpaid share. For example, PerPaidPrj 250000000 gives per
				// 0.25, so AmountPrj 200 becomes 150.
				double per = jourEntAllRptData.PerPaidPrj / 1000000000.0;
				amount = jourEntAllRptData.AmountPrj * (1.0 - per);
				foramount = jourEntAllRptData.AmountForPrj * (1.0 - per);
			}
			else
			{
				amount = jourEntAllRptData.AmountPrj;
				foramount = jourEntAllRptData.AmountForPrj;
			}
			projRec.ProjAmt = amount;
			// The sign of the foreign amount is kept here, whereas the main line uses the absolute
			// value.
			projRec.ProjForeignAmt = new Money(foramount, jourEntAllRptData.CurrncyId);
			return projRec;
		}

		/// <summary>
		/// Creates one report record from a row that starts a new key. It sets the footnote flags,
		/// copies the row's fields, adds optional columns and splits the amount into debit or
		/// credit.
		/// </summary>
		private JourEntriesRptRecord BuildJourEntriesRptLine(JourEntAllRptData jourEntAllRptData)
		{
			JourEntriesRptRecord RptLine = new JourEntriesRptRecord();

			RptLine.JEEntryType = GetJEEntryType(jourEntAllRptData);
			if (RptLine.JEEntryType == (int)JournalEntryType.AutoEntryPosted) m_hasAEPosted = true;
			if (RptLine.JEEntryType == (int)JournalEntryType.AutoEntryImport) m_hasAEImported = true;
			RptLine.JEId = jourEntAllRptData.Id;
			RptLine.RecId = jourEntAllRptData.RecId;
			RptLine.JEModule = jourEntAllRptData.Module;
			RptLine.JEDate = jourEntAllRptData.JourDate;
			RptLine.CurrId = jourEntAllRptData.CurrncyId;
			RptLine.HdrType = jourEntAllRptData.Type;
			RptLine.PymtClass = jourEntAllRptData.PymtClass;
			RptLine.Source = jourEntAllRptData.Source;
			RptLine.RecordName = ReportJourEntryUtil.FormatRecordName(jourEntAllRptData);
			// The exchange rate is shown only when foreign amounts are requested, the currency is
			// not the home currency and the rate is positive.
			if (opts.ShowForeignAmt && jourEntAllRptData.CurrncyId != CompOther.Instance.HomeCurrencyID && jourEntAllRptData.ExchRate > 0)
			{
				RptLine.ExchangeRate = jourEntAllRptData.ExchRate;
				RptLine.ShowExchangeRate = true;
			}
			if (opts.ShowUser)
			{
				RptLine.UserId = jourEntAllRptData.ASuserId;
				RptLine.ShowUserId = true;
			}
			if (opts.ShowAdditionalInfo)
			{
				RptLine.AdditionalDate = jourEntAllRptData.Cmt2Date;
				RptLine.AdditionalField = jourEntAllRptData.Comment2;
				RptLine.ShowAdditionalInfo = true;
			}


			RptLine.CompId = jourEntAllRptData.CompId;
			// Uses the cached company lookup, which loads and caches a company on first use.
			RptLine.CompanyName = GetCompanyRecord(jourEntAllRptData.CompId).CompName;

			double debitTmp = 0.0;
			double creditTmp = 0.0;

			IAcctNum acctNumTmp = VersionFactoryDomainData.Instance.CreateAccountNum(jourEntAllRptData.AcctId, jourEntAllRptData.AcctDptId);
			double amount = 0.0;
			double foramount = 0.0;
			if (opts.Unpaid)
			{
				// Same scaling as for project lines. For example, PerPaid 500000000 with Amount 80
				// gives 40.
				double per = jourEntAllRptData.PerPaid / 1000000000.0;
				amount = jourEntAllRptData.Amount * (1.0 - per);
				foramount = jourEntAllRptData.AmountFor * (1.0 - per);
			}
			else
			{
				amount = jourEntAllRptData.Amount;
				foramount = jourEntAllRptData.AmountFor;
			}
			// debitTmp and creditTmp both start at zero and are filled from the amount and the
			// account number.
			AccountRanges.Instance.AccumulateCreditDebit(acctNumTmp, amount, ref debitTmp, ref creditTmp);
			RptLine.AcctLineNum = jourEntAllRptData.LineNum;
			RptLine.Debits = debitTmp;
			RptLine.Credits = creditTmp;
			if (RptLine.CurrId != CompOther.Instance.HomeCurrencyID)
			{
				// Foreign amounts are stored as absolute values and only for non-home currencies.
				RptLine.ForeignAmount = new Money(MiscDll.Fabs(foramount), RptLine.CurrId, jourEntAllRptData.CompId);
			}
			RptLine.AcctId = jourEntAllRptData.AcctId;
			RptLine.AcctNumString = m_reportHistUtil.GetNumberStringByAcctNum(acctNumTmp); // we are showing a formatted NumberString so that the report prints better.
			RptLine.AcctDesc = m_reportHistUtil.GetDescStringByAcctNum(acctNumTmp);
			// Rows with a non-zero credit get two leading spaces in the description and in the
			// comment, so credits print indented.
			if (creditTmp != 0)
			{
				RptLine.AcctDesc = "  " + RptLine.AcctDesc;
			}
			RptLine.AcctLineComment = jourEntAllRptData.CommentAcct;
			if (creditTmp != 0)
			{
				RptLine.AcctLineComment = "  " + RptLine.AcctLineComment;
			}

			if (opts.ShowProjectAlloc)
			{
				// We now show the project allocations details for all year ends with 14.1 data.
				// Evaluated that the involved legacy code does exactly same thing
				if (opts.FiscalData.FiscalYear == 1000 || opts.FiscalData.FiscalYear == 1001)
				{
					// The list exists only when the first row has a project. Repeated-key rows in
					// CreateRawData add to this same list.
					if (jourEntAllRptData.PrjId > 0)
					{
						RptLine.ProjectInfo = new List<JourEntriesPrjRptRecord>();
						RptLine.ProjectInfo.Add(BuildJourPrjLine(jourEntAllRptData));
					}
				}
			}
			return RptLine;
		}

		/// <summary>
		/// MEN entries open employee detail, and module 4 entries other than bank-record headers
		/// return null. Payment headers with the other or remittance payment class open the
		/// transaction journal with the cheque or remittance bank-rec type. Otherwise the header's
		/// own type is used, with the journal-entries bank-rec type for the payroll book and none
		/// for other books.
		/// </summary>
		private DrillDownInfo CreateJourHeaderLineDrillDownInfo(JourEntriesRptRecord rptRecord)
		{
			if (rptRecord.JEModule == (int)MODULES.MEN)
			{
				return new DrillDownToEmployeeDetail(rptRecord.RecId, (rptRecord.JEDate.Value.Year != CompOther.Instance.CurrentCalendarYear));
			}
			if (rptRecord.JEModule == 4 && rptRecord.HdrType != (int)JOURNALTYPES.BankRecord)
			{
				// You can't drill down to bank rec batches, which are really productivity batches
				return null;
			}

			JOURNALTYPES jType;
			int bankRecType;
			// For BANKREC only we want to drill down into payroll.  We can drill down into payroll journals
			// with the BANKRECI type and that will show us the cheque, if it has a cheque.
			if (rptRecord.HdrType == (int)JOURNALTYPES.PaymentType && rptRecord.PymtClass == (int)PAYMENTCLASS.OtherPayment)
			{
				jType = JOURNALTYPES.TransactionType;
				bankRecType = (int)SJPayrollBankRecTypes.ChequeAmount;
			}
			else if (rptRecord.HdrType == (int)JOURNALTYPES.PaymentType && rptRecord.PymtClass == (int)PAYMENTCLASS.RemittancePayment)
			{
				jType = JOURNALTYPES.TransactionType;
				bankRecType = (int)SJPayrollBankRecTypes.RemittanceAmount;
			}
			else if (opts.BookID == SIMPLY_BOOK_ID.PayrollReport)
			{
				jType = (JOURNALTYPES)rptRecord.HdrType;
				bankRecType = (int)SJPayrollBankRecTypes.JournalEntries;
			}
			else
			{
				jType = (JOURNALTYPES)rptRecord.HdrType;
				bankRecType = (int)SJPayrollBankRecTypes.None;
			}

			int jourId = rptRecord.JEId;
			// Unpaid reports pass 0 in place of the entry id.
			if (opts.Unpaid)
				jourId = 0;
			DrillDownInfo rcd = new DrillDownToJournal((MODULES)rptRecord.JEModule,
					jType, rptRecord.RecId, rptRecord.JEDate,
					jourId, rptRecord.Source, 0, bankRecType);

			return rcd;
		}

		/// <summary>
		/// Uses the date range from the last CreateRawData: the options' range for date-based
		/// reports, otherwise the span of the built records, and null when none were built.
		/// </summary>
		private DrillDownInfo CreateJourAcctLineDrillDownInfo(int AcctId)
		{
			return new Simply.Domain.Reports.FinancialReports.GeneralLedgerReport.DrillDownToGLReport(AcctId,
					m_earliestJEDate, m_latestJEDate, opts.FiscalData.FiscalYear, 0);
		}

		/// <summary>
		/// Searches the cached list linearly. An unknown id is loaded, but it is cached only if the
		/// company exists, so a missing company is loaded again on each call while its loaded
		/// object is still returned.
		/// </summary>
		private Company GetCompanyRecord(int compId)
		{
			foreach (Company comp in m_companyList)
			{
				if (comp.Id == compId)
					return comp;
			}
			Company newComp = new Company(compId);
			newComp.Load();
			// If the back up is earlier than this version the company might not exist
			if (Company.DoesExist(compId))
				m_companyList.Add(newComp);
			return newComp;
		}

		#endregion

		/// <summary>
		/// Stay null until CreateRawData sets them, so the GL drilldown can receive null dates.
		/// </summary>
		private DateTime? m_earliestJEDate = null;
		private DateTime? m_latestJEDate = null;
		// A list of companies for convenient look up
		private CompanyList m_companyList;
		private bool m_hasAEPosted;
		private bool m_hasAEImported;
		private int m_compIdGroupIdx;
		/// <summary>
		/// Created by CreateRawData and shared with subclasses through GetJEEntryType and
		/// HasDataToReport.
		/// </summary>
		protected ReportHistoryUtil m_reportHistUtil;
	}
}
