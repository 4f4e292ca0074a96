/*
 * Builds the deposit slip report for one account, in summary and detail forms. The options model
 * keeps the chosen account ID in a base-class ID list. It creates its date/number range data on
 * first use and returns report info pairing either the summary or the detail builder with its
 * columns type. Each builder reads those options through Opts to load deposit slip rows and map
 * column IDs to row properties. It then sets a default sort and adds totals; the detail builder
 * also splits every slip into cash lines and currency-grouped cheque lines. The shared base
 * builder writes the title and subtitle, which depend on whether the range is by date or by
 * number.
 */
using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Simply.Domain.Data;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;

namespace Simply.Domain.Reports.BankingReports.DepositSlipReport
{
	/// <summary>
	/// Report info that binds a builder type and a columns type to one report. Its only added
	/// behaviour is a caption read from the language resources.
	/// </summary>
	public class DepositSlipReportInfoGeneric<BUILDER, COLS> : ReportInfoConcreteGeneric<BUILDER, COLS>
	where BUILDER : ReportBuilder, new()
	where COLS : ReportColumns, new()
	{
		public DepositSlipReportInfoGeneric(ReportOptionsModel option, string exportNameFile, string exportNameID, string reportTitleFile, string reportTitleID, int reportID)
		: base(option, exportNameFile, exportNameID, reportTitleFile, reportTitleID, reportID) { }

		public override string ReportCaption
		{
			// Looked up on every read using the title file and ID given to the constructor, so
			// summary and detail infos show different captions.
			get { return SimplyLanguage.Instance.GetString(base.ReportTitleFile, base.ReportTitleID); }
		}
	}

	public class DepositSlipOptionsModel : OptionsModelSummaryDetail
	{
		/// <summary>
		/// Created on the first read of DateNumData and then reused, so range settings made through
		/// it last as long as this options model.
		/// </summary>
		DepositSlipDateNumData m_datanumData;
		public DepositSlipDateNumData DateNumData
		{
			get
			{
				if (m_datanumData == null)
				{
					// Passes this model, so the range data is tied to these options.
					m_datanumData = new DepositSlipDateNumData(this);
				}
				return m_datanumData;
			}
		}
		public override bool EnableOKButton
		{
			// Follows whichever account record AccountInternalID currently resolves to through
			// Account, so changing the ID can change the button state.
			get { return Account.IsValid(); }
		}

		/// <summary>
		/// Implement as a read-only property - the Account property is dynamic.
		/// </summary>
		public Simply.Domain.LedgersUtil.AccountListModel ListModel
		{
			get
			{
				// Builds a new list model on every read, filtered for deposit journal entry
				// accounts; InitAsDefaultTemplate reads it twice and so gets two separate
				// instances.
				return new Support.ReportAccountListModel(new LedgersUtil.AcctEnterListFilter(Sage.Simply.DataTypes.EnterJournalType.JE_DEPOSIT));
			}
		}

		/// <summary>
		/// The account ID is not held in a field. It is element zero of the accounts ID list kept
		/// by the base class.
		/// </summary>
		public int AccountInternalID
		{
			get
			{
				// A missing list, a list of another type or an empty list all make the getter
				// return 0.
				IBasicList ledgerList = (base.IDLists[DepositSlipReportIDLists.AccountsIDList] as IBasicList);
				if (ledgerList != null)
				{
					if (ledgerList.Count > 0)
					{
						return (int)ledgerList[0];
					}
				}
				return 0;
			}
			set
			{
				// Assigning the current value does nothing, so no change notifications fire.
				if (AccountInternalID != value)
				{
					// The old and new values are reported around the change. Clearing before
					// adding keeps at most one ID in the list. If the list is absent, the
					// notifications still fire but the getter keeps returning 0.
					PrePropertySet("AccountInternalID", AccountInternalID, value);
					IBasicList ledgerList = (base.IDLists[DepositSlipReportIDLists.AccountsIDList] as IBasicList);
					if (ledgerList != null)
					{
						ledgerList.Clear();
						ledgerList.Add(value);
					}
					PostPropertySet("AccountInternalID", value);
				}
			}
		}
		public Sage.Simply.Domain.Entities.AcctNum Account
		{
			get
			{
				// Looks the record up again on every read from the current ID; nothing is cached
				// here.
				Sage.Simply.Domain.Entities.AccountListRec alr = Sage.Simply.Domain.Entities.AccountListRecMgr.Instance.GetRecById(AccountInternalID) as Sage.Simply.Domain.Entities.AccountListRec;

				return (Sage.Simply.Domain.Entities.AcctNum)alr.IAcctNum;
			}
		}

		public override string ReportOptionsTitle
		{
			// Fixed resource text, the same for summary and detail.
			get { return SimplyLanguage.Instance.GetString("Lingo", "TERM_N_DS"); }
		}

		public override void InitAsDefaultTemplate()
		{
			// Runs the base defaults first, then selects the first account in the filtered list.
			// It falls back to ID 0 when the list is empty, and last resets the date/number range.
			base.InitAsDefaultTemplate();
			if (ListModel.ListCollection.Count > 0)
			{
				// The element is cast to AcctListRec and its ID goes through the setter above, so
				// change notifications fire.
				AccountInternalID = (ListModel.ListCollection[0] as Sage.Simply.Domain.Entities.AcctListRec).ID;
			}
			else
			{
				AccountInternalID = 0;
			}
			this.DateNumData.InitAsDefaultTemplate();
		}

		protected override int CreateReportTypeID()
		{
			// The options are registered under the summary report type ID, while the detail info
			// below carries its own detail ID.
			return (int)ReportsType.eRptDepositSlip;
		}

		protected override ReportInfo CreateSummaryReportInfo()
		{
			// Summary variant: export name key DSSUMRPT_FILE and title key DSSUMREP, both under
			// the shared deposit slip language file.
			ReportInfo ri = new DepositSlipReportInfoGeneric<DepositSlipSummaryReportBuilder, DepositSlipSummaryReportColumns>(this,
				"Expfiles", "DSSUMRPT_FILE", "depositslip", "DSSUMREP", (int)ReportsType.eRptDepositSlip);
			return ri;
		}

		protected override ReportInfo CreateDetailReportInfo()
		{
			// Detail variant, with the detail export and title keys and the eRptDepositSlipDetail
			// report ID.
			ReportInfo ri = new DepositSlipReportInfoGeneric<DepositSlipDetailReportBuilder, DepositSlipDetailReportColumns>(this,
				"Expfiles", "DSDETRPT_FILE", "depositslip", "DSDETREP", (int)ReportsType.eRptDepositSlipDetail);
			return ri;
		}

	}

	//******************************************
	// DEPOSIT SLIP SUMMARY BUILDER
	// will use DepositslipReportBuilderBase
	//******************************************
	public class DepositSlipSummaryReportBuilder : DepositslipReportBuilderBase
	{
		/// <summary>
		/// Filled in by CreateColumnForID when the matching column is converted. CreateDescriptor
		/// hands them to the totals, so columns must be created before the descriptor.
		/// </summary>
		protected DoubleColumn m_chequeCol;
		protected DoubleColumn m_cashCol;
		protected DoubleColumn m_totalCol;

		protected override int DetailIndent
		{
			// Indent of 10, compared with 20 for the detail builder.
			get { return 10; }
		}

		protected override string BuildReportTitle()
		{
				// Title from the summary key, plus the range and account added by the helper.
				return BuildReportTitleHelper("depositslip", "DSSUMREPTITLE");
		}

		protected override Sage.Simply.DataViewerFramework.Data.RawData CreateRawData()
		{
			//Load raw data
			Sage.Simply.Domain.Entities.Reports.DepositSlipRptDataList frList = new Sage.Simply.Domain.Entities.Reports.DepositSlipRptDataList();
			List<Object> objList = new List<object>();
			
			// Passes the account ID, the ByDate flag and both the date bounds and the number
			// bounds taken from the options.
			frList.Load(Opts.Account.AcctNumAsID,
						Opts.DateNumData.ByDate,
						Opts.DateNumData.StartDate,
						Opts.DateNumData.EndDate,
						Opts.DateNumData.StartStr,
						Opts.DateNumData.FinishStr);

			// Set before the loop, which calls CalculateAndUpdateProgress once per loaded row.
			RecCount = frList.Count;
			foreach (Sage.Simply.Domain.Entities.Reports.DepositSlipRptData dspr in frList)
			{
				CalculateAndUpdateProgress();
				objList.Add(dspr);
			}

			Sage.Simply.DataViewerFramework.Data.ListData rawdata = new Sage.Simply.DataViewerFramework.Data.ListData(objList);
			// ID -1 requests the default sort, ascending by Source.
			rawdata.Sort = CreateNonColumnSort(-1, false);
			return rawdata;
		}

		protected override List<Sage.Simply.DataViewerFramework.Data.DataSort> CreateNonColumnSort(short sortID, bool descending)
		{
			List<Sage.Simply.DataViewerFramework.Data.DataSort> sorts = new List<Sage.Simply.DataViewerFramework.Data.DataSort>(1);
			Sage.Simply.DataViewerFramework.Data.DataSort.SORT_DIRECTION direction = descending ? Sage.Simply.DataViewerFramework.Data.DataSort.SORT_DIRECTION.DESCENDING : Sage.Simply.DataViewerFramework.Data.DataSort.SORT_DIRECTION.ASCENDING;

			// Only ID -1 adds a sort; any other ID returns an empty list.
			switch (sortID)
			{
				case -1: //Default sort for this report, sort by source
					sorts.Add(new Sage.Simply.DataViewerFramework.Data.DataSort(new Sage.Simply.DataViewerFramework.Data.PropertySort("Source"), direction));
					break;
			}

			return sorts;
		}

		// #35820 - Convert to use TableData override
		protected override TableColumn CreateColumnForID(SimplyReportColumn col)
		{
			// Column IDs not listed below leave this null.
			TableColumn tableCol = null;
			switch (col.ID)
			{
				case DepositSlipSummaryReportColumnsID.DSSUM_SOURCE_ID:
					tableCol = ConvertToTextColumn(col, "Source");
					break;
				case DepositSlipSummaryReportColumnsID.DSSUM_DATE_ID:
					tableCol = ConvertToDateColumn(col, "Date");
					break;
				case DepositSlipSummaryReportColumnsID.DSSUM_COMMENTS_ID:
					tableCol = ConvertToTextColumn(col, "Comment");
					break;
				case DepositSlipSummaryReportColumnsID.DSSUM_CHEQUES_ID:
					// The chained assignment keeps the column so CreateDescriptor can total it.
					tableCol = m_chequeCol = ConvertToDoubleColumn(col, "ChqAmt");
					break;
				case DepositSlipSummaryReportColumnsID.DSSUM_CASH_ID:
					tableCol = m_cashCol = ConvertToDoubleColumn(col, "CashAmt");
					break;
				case DepositSlipSummaryReportColumnsID.DSSUM_AMT_ID:
					tableCol = m_totalCol = ConvertToDoubleColumn(col, "Amount");
					break;
			}

			return tableCol;
		}

		protected override DataViewerDescriptor CreateDescriptor()
		{
			// The base descriptor is cast to TabularDescriptor so a summary can be attached.
			TabularDescriptor descriptor = base.CreateDescriptor() as TabularDescriptor;

			// Add summary/total.
			ReportSummary summ = new ReportSummary(new List<ColSummary>() { 
										new SumSummary(DepositSlipSummaryReportColumnsID.DSSUM_CHEQUES_ID, m_chequeCol),
										new SumSummary(DepositSlipSummaryReportColumnsID.DSSUM_CASH_ID, m_cashCol),
										new SumSummary(DepositSlipSummaryReportColumnsID.DSSUM_AMT_ID, m_totalCol)
									});
			// Adds one totals row for the cheque, cash and amount columns, preceded by a blank row
			// and a single rule line.
			summ.SummaryText = SimplyLanguage.Instance.GetString("Misc", "MISCRPTTOTALYTD");
			summ.SummaryTextStyle = OptionsModel.CreateTextualStyle(RowType.DetailRow);
			summ.BlankRowBefore = true;
			summ.SingleLineBefore = true;
			descriptor.AddReportSummary(summ);

			return descriptor;
		}

	}


	//*********************************************
	// DEPOSIT SLIP DETAIL BUILDER
	// will use DepositslipReportBuilderBase
	//*********************************************
    public class DepositSlipDetailReportBuilder : DepositslipReportBuilderBase
    {
		/// <summary>
		/// Kept by CreateColumnForID so the group totals in CreateDescriptor can point at these
		/// columns.
		/// </summary>
		protected Simply.Framework.Domain.Reports.CustomReportViewerColumns.MoneyColumn m_foramtCol;
		protected DoubleColumn m_exchamtCol;
		protected DoubleColumn m_homeamtCol;

		protected override int DetailIndent
		{
			// Indented deeper than the summary builder, which uses 10.
			get { return 20; }
		}

		protected override string BuildReportTitle()
		{
			// Same helper as the summary, with the detail title key.
			return BuildReportTitleHelper("depositslip", "DSDETREPTITLE");
		}

		// #35820 - Convert to use TableData override
		/// <summary>
		/// implements creation of raw data, which actaully hold our data
		/// </summary>
		/// <returns></returns>
		protected override Sage.Simply.DataViewerFramework.Data.RawData CreateRawData()
		{
			//Load raw data
			Sage.Simply.Domain.Entities.Reports.DepositSlipRptDataList frList = new Sage.Simply.Domain.Entities.Reports.DepositSlipRptDataList();
			List<Object> objList = new List<object>();

			frList.Load(Opts.Account.AcctNumAsID,
						Opts.DateNumData.ByDate, 
						Opts.DateNumData.StartDate, 
						Opts.DateNumData.EndDate, 
						Opts.DateNumData.StartStr, 
						Opts.DateNumData.FinishStr);

			// Counts deposit slips, not the output records, which are one per cash or cheque line.
			RecCount = frList.Count;
			foreach (Sage.Simply.Domain.Entities.Reports.DepositSlipRptData dspr in frList)
			{
				// Both counters restart for each deposit slip, so currency group numbers begin
				// again on every slip.
				Int32 cashid = 0;
				Int32 prev_currId = 0;
				CalculateAndUpdateProgress();
				Sage.Simply.Domain.Entities.Reports.DSCashChqRptDataList cashList = new Sage.Simply.Domain.Entities.Reports.DSCashChqRptDataList();
				// The first load passes false and the second true, each for this slip's Id. Every
				// record from the first load gets group number 0.
				cashList.Load(false, dspr.Id);
				foreach (Sage.Simply.Domain.Entities.Reports.DSCashChqRptData cash in cashList)
				{
					DepositSlipReportRecord cashRecord = new DepositSlipReportRecord(dspr, cash, 0);
					objList.Add(cashRecord);
				}

				Sage.Simply.Domain.Entities.Reports.DSCashChqRptDataList chequeList = new Sage.Simply.Domain.Entities.Reports.DSCashChqRptDataList();
				chequeList.Load(true, dspr.Id);
				foreach (Sage.Simply.Domain.Entities.Reports.DSCashChqRptData cheque in chequeList)
				{
					// The number rises each time a cheque's currency differs from the one before
					// it. For example, currencies A, A, B, A give group numbers 1, 1, 2, 3,
					// because only adjacent changes count.
					if (prev_currId != cheque.CurrId)
					{
						prev_currId = cheque.CurrId;
						cashid++;
					}
					DepositSlipReportRecord chqRecord = new DepositSlipReportRecord(dspr, cheque, cashid);
					objList.Add(chqRecord);
				}
			}

			Sage.Simply.DataViewerFramework.Data.ListData rawdata = new Sage.Simply.DataViewerFramework.Data.ListData(objList);
			// Ascending by Source, then isCash, then CashChqId, so every slip's lines stay
			// together.
			rawdata.Sort = CreateNonColumnSort(-1, false);
			return rawdata;
		}

		protected override List<Sage.Simply.DataViewerFramework.Data.DataSort> CreateNonColumnSort(short sortID, bool descending)
		{
			List<Sage.Simply.DataViewerFramework.Data.DataSort> sorts = new List<Sage.Simply.DataViewerFramework.Data.DataSort>(1);
			Sage.Simply.DataViewerFramework.Data.DataSort.SORT_DIRECTION direction = descending ? Sage.Simply.DataViewerFramework.Data.DataSort.SORT_DIRECTION.DESCENDING : Sage.Simply.DataViewerFramework.Data.DataSort.SORT_DIRECTION.ASCENDING;

			switch (sortID)
			{
				// As in the summary builder, only ID -1 yields sorts.
				case -1: //Default sort for this report, sort by source, cash/cheque and currency group
					sorts.Add(new Sage.Simply.DataViewerFramework.Data.DataSort(new Sage.Simply.DataViewerFramework.Data.PropertySort("Source"), direction));
					sorts.Add(new Sage.Simply.DataViewerFramework.Data.DataSort(new Sage.Simply.DataViewerFramework.Data.PropertySort("isCash"), direction));
					sorts.Add(new Sage.Simply.DataViewerFramework.Data.DataSort(new Sage.Simply.DataViewerFramework.Data.PropertySort("CashChqId"), direction));
					break;
			}

			return sorts;
		}

		protected override TableColumn CreateColumnForID(SimplyReportColumn col)
		{
			// Unlisted column IDs return null.
			TableColumn tableCol = null;
			switch (col.ID)
			{
				case DepositSlipReportColumnsID.DSDET_DATE_ID:
					tableCol = ConvertToDateColumn(col, "DateChq");
					break;
				case DepositSlipReportColumnsID.DSDET_NUM_ID:
					tableCol = ConvertToTextColumn(col, "ChqNum");
					break;
				case DepositSlipReportColumnsID.DSDET_DESC_ID:
					tableCol = ConvertToTextColumn(col, "Desc");
					break;
				case DepositSlipReportColumnsID.DSDET_ABBREV_ID:
					tableCol = ConvertToTextColumn(col, "CurrCode");
					break;
				case DepositSlipReportColumnsID.DSDET_FORAMT_ID:
                    // Foreign amount uses a money column with "-" as its extra argument. The
                    // symbol is turned off, zero values are exported as text, and the column is
                    // kept for the mixed-money totals.
                    tableCol = m_foramtCol = ConvertToMoneyColumn(col, "AmtForgn", "-");
                    (tableCol as Simply.Framework.Domain.Reports.CustomReportViewerColumns.MoneyColumn).ShowOnlyForeign = false;
                    (tableCol as Simply.Framework.Domain.Reports.CustomReportViewerColumns.MoneyColumn).ShowSymbol = false;
					m_foramtCol.ExportZeroString = true;
					break;
				case DepositSlipReportColumnsID.DSDET_EXCHAMT_ID:
					// Also passes "-"; the home amount column does not.
					tableCol = m_exchamtCol = ConvertToDoubleColumn(col, "AmtExch", "-");
					break;
				case DepositSlipReportColumnsID.DSDET_HOMEAMT_ID:
					tableCol = m_homeamtCol = ConvertToDoubleColumn(col, "AmtHome");
					break;			
			}
			return tableCol;
		}

		protected override DataViewerDescriptor CreateDescriptor()
		{
			// The groupings below are added in order: Source, BankInfo, Comment, cash/cheque type
			// and currency number.
			Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularDescriptor desc = base.CreateDescriptor() as Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularDescriptor;
			List<DataGrouping> groups = new List<DataGrouping>();

			// group by date and num.
			TabularReportGrouping group = new TabularReportGrouping("Source", "DSHeader", 0);
			// Every grouping header gets a width of 400 and the detail-row text style.
			group.GroupColumns[0].Width = 400;
			group.Style = Opts.CreateTextualStyle(RowType.DetailRow);
			groups.Add(group);

			// BankInfo
			TabularReportGrouping BankInfo = new TabularReportGrouping("BankInfo", "BankInfo", 0);
			BankInfo.GroupColumns[0].Width = 400;
			BankInfo.Style = Opts.CreateTextualStyle(RowType.DetailRow);
			groups.Add(BankInfo);

			// Comment
			TabularReportGrouping comment = new TabularReportGrouping("Comment", "Comment", 0);
			comment.GroupColumns[0].Width = 400;
			comment.Style = Opts.CreateTextualStyle(RowType.DetailRow);
			groups.Add(comment);

			// cash/chq grp.
			TabularReportGrouping cashChqGroup = new TabularReportGrouping("isCash", "isCashStr", 10); // type is irrelevant
			cashChqGroup.GroupColumns[0].Width = 400;
			cashChqGroup.Style = Opts.CreateTextualStyle(RowType.DetailRow);

			// Totals per cash/cheque group. Foreign amounts use a mixed-money summary, while
			// exchange and home amounts are plain sums.
			ReportSummary cashChqSumAll = new ReportSummary(new List<ColSummary>() { 
				new MixedMoneySummary(DepositSlipReportColumnsID.DSDET_FORAMT_ID, m_foramtCol),
				new SumSummary(DepositSlipReportColumnsID.DSDET_EXCHAMT_ID, m_exchamtCol),
				new SumSummary(DepositSlipReportColumnsID.DSDET_HOMEAMT_ID, m_homeamtCol)
			});
			cashChqSumAll.SummaryTextStyle = OptionsModel.CreateTextualStyle(RowType.DetailRow);
			cashChqSumAll.SummaryText = SimplyLanguage.Instance.GetString("depositslip", "DSDETRPTTOTCASH");
			cashChqSumAll.BlankRowBefore = true;
			cashChqSumAll.SingleLineBefore = true;
			// No totals row when the group holds only one line.
			cashChqSumAll.SuppressForSingleItem = true;
			// summarize total cash+cheque by deposit Id
			cashChqGroup.AddSummary(cashChqSumAll);
			groups.Add(cashChqGroup);

			// currency group.
			TabularReportGrouping currGroup = new TabularReportGrouping("CashId", "CashCurrCode", 10); //Type is irrelevant 
			currGroup.GroupColumns[0].Width = 400;
			currGroup.Style = Opts.CreateTextualStyle(RowType.DetailRow);
			
			List<ColSummary> summaryCols = new List<ColSummary>();
			summaryCols.Add(new MixedMoneySummary(DepositSlipReportColumnsID.DSDET_FORAMT_ID, m_foramtCol));
			summaryCols.Add(new SumSummary(DepositSlipReportColumnsID.DSDET_EXCHAMT_ID, m_exchamtCol));
			summaryCols.Add(new SumSummary(DepositSlipReportColumnsID.DSDET_HOMEAMT_ID, m_homeamtCol));
			
			// The total's label comes from each group's CashCurrCodeSummary property, inserted
			// into "{0}".
			ReportSummary currSumAll = new ReportSummaryProperty("{0}", summaryCols, "CashCurrCodeSummary");
			currSumAll.SummaryTextStyle = OptionsModel.CreateTextualStyle(RowType.DetailRow);
			currSumAll.BlankRowBefore = true;
			currSumAll.SingleLineBefore = true;
			currSumAll.SuppressForSingleItem = true;
			//summarize 
			currGroup.AddSummary(currSumAll);
			
			groups.Add(currGroup);
			// Replaces any groupings the base descriptor had with this list.
			desc.Groupings = groups;

			return desc;
		}
    }

	//***************************************************
	// DEPOSIT SLIP BUILDER
	// base class for both summary and detail
	// implements common methods
	//***************************************************
	public class DepositslipReportBuilderBase : Simply.Framework.Domain.Reports.ReportBuilder
	{
		protected DepositSlipOptionsModel Opts
		{
			// Uses an as-cast, so this is null when the options model is another type.
			get { return (OptionsModel as DepositSlipOptionsModel); }
		}
		protected string BuildReportTitleHelper(string titleFile, string titleId)
		{

			string title = SimplyLanguage.Instance.GetString(titleFile, titleId);
			string sAccount = SimplyLanguage.Instance.GetString("depositslip", "DSRPTONACCT");

			string strStart;
			string strEnd;
			// By date, both bounds are formatted report dates. Otherwise the start is the
			// by-number text plus StartStr, and the end is FinishStr unchanged.
			if (Opts.DateNumData.ByDate)
			{
				DateFormat dateFormat = new DateFormatReport();
				strStart = dateFormat.FormatDate(Opts.DateNumData.StartDate);
				strEnd = dateFormat.FormatDate(Opts.DateNumData.EndDate);
			}
			else
			{
				strStart = SimplyLanguage.Instance.GetString("depositslip", "DSRPTBYNUM") + " " + Opts.DateNumData.StartStr;
				strEnd = Opts.DateNumData.FinishStr;
			}
			// The title resource acts as the format string and receives the start and end. The
			// account-prefix text and the account's display string follow it.
			return string.Format(title, strStart, strEnd) + sAccount + Opts.Account.GetDisplayString();
		}

		/// <summary>
		/// Override for ReportFilterOptions
		/// </summary>
		/// <returns></returns>
		protected override string BuildReportSubTitle()
		{
			string sFilterReportsBy = SimplyLanguage.Instance.GetString("depositslip", "DSRPTBY");
			// Appends the by-date or by-number text to the shared "filter by" prefix.
			string sBy = SimplyLanguage.Instance.GetString("depositslip", Opts.DateNumData.ByDate ? "DSRPTBY_DSDATE" : "DSRPTBY_DSNUM");
			return sFilterReportsBy + sBy;
		}
	}
}
