/*
 * Holds the options for the recurring-entries report: which entry types are selected, three
 * check-box flags stored in ReportOptions, and an as-at date with its own validation. RcList
 * builds every entry type in a fixed journal order. The selection category, SelectedRecurrTrans
 * and the report-center presets all look entries up in it by ID. The constructor creates the
 * category and the date before any template method uses them.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities.Reports;

namespace Simply.Domain.Reports.RecurrTransReport
{
	/// <summary>
	/// Summary description for ReportOptions.	
	/// </summary>
	public class RecurrTransReportOptions : ReportOptionsModel
	{
		/// <summary>
		/// Checks the typed as-at date only when LimitByDate is on; otherwise it accepts without
		/// touching the stored date.
		/// </summary>
		private class RecurrTransDate : ReportAsAtDate
		{
			public RecurrTransDate(ReportOptionsModel option) : base(option) { }

			protected override bool ValidateDates()
			{
				if ((OptionsModel as RecurrTransReportOptions).LimitByDate)
				{
					bool ok = default(bool);
					// An unparsable string or a null result raises the bad-date alert, filled with
					// DateType, and fails validation.
					DateTime? date = DateFormat.IsValidDate(AsAtDateUI.DateString, ref ok);
					if (!ok || date == null)
					{
						string strMsg = SimplyLanguage.Instance.GetString("Alert", "ALRTBADDATE");
						strMsg = string.Format(strMsg, DateType);

						SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.Warning, strMsg, 8460));
						return false;
					}

					// A date before the UI start date is rejected with a message that names that
					// start date.
					if (!SimplyBaseDate.IsGreaterEqualTo(date, AsAtDateUI.StartDate))
					{
						DateFormat format = new DateFormatScreen();

						string strMsg = SimplyLanguage.Instance.GetString("Alert", "ALRTLTRDATE2");
						string formatRecurrTrans = SimplyLanguage.Instance.GetString("Rcentry", "RECURRENTRIES_ERRDATE");
						strMsg = string.Format(strMsg, DateType, format.FormatDate(AsAtDateUI.StartDate), formatRecurrTrans);
						SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.Warning, strMsg));
						return false;
					}
					AsAtDateUI.Date = date;
					AsAtDate = AsAtDateUI.Date;
				}
				return true;
			}
		}

		private RcTransCategory m_rcTransCategory;
		private ReportAsAtDate m_date;

		#region Constructor / Creation

		public RecurrTransReportOptions()
		{
			m_rcTransCategory = new RcTransCategory(this);
			InitAsAtDate();
		}
		#endregion

		public override bool EnableOKButton
		{
			get
			{
				return RcTransCategory.SelectedItemIdList.Count > 0;
			}
		}

		public ReportAsAtDate ReportDate
		{
			get { return m_date; }
		}

		public RcTransCategory RcTransCategory => m_rcTransCategory;

		public override string ReportOptionsTitle => SimplyLanguage.Instance.GetString("Rcentry", "RECURRENTRIESREP");

		/// <summary>
		/// Builds a new list on each read: each enum position maps to a journal type, and each
		/// created journal adds its own entries, so one type can add several, as RcPurSalCommon
		/// adds three.
		/// </summary>
		public IBasicList RcList
		{
			get
			{
				ListItemCollection list = new ListItemCollection();
				int maximum = System.Enum.GetValues(typeof(RcJournalType)).Length;

				for (int counter = 0; counter < maximum; counter++)
				{
					RcJournal jour = RcJournal.Create(ListPosToRcJour(counter));
					if (jour != null)
						jour.AddToListItemCollection(list.ListCollection);
				}

				return list.ListCollection;
			}
		}
		public IBasicList SelectedRecurrTrans
		{
			get
			{
				ListItemCollection newList = new ListItemCollection();

				// Keeps selection order: each selected ID scans a freshly built RcList and takes
				// the first entry with that ID, and an ID with no match is skipped.
				foreach (int id in this.RcTransCategory.SelectedItemIdList)
					foreach (RcJournal journal in RcList)
						if (id == journal.ID)
						{
							newList.ListCollection.Add(journal);
							break;
						}

				return newList.ListCollection;
			}
		}

		public bool LimitByDate
		{
			get { return ReportOptions.GetCheckBoxOption(1); }
			set
			{
				// Property-change notifications fire only on a real change, and PostPropertySet
				// runs even if storing the flag throws.
				if (LimitByDate != value)
				{
					PrePropertySet("LimitByDate", LimitByDate, value);
					try
					{
						ReportOptions.SetCheckBoxOption(1, value);
					}
					finally
					{
						PostPropertySet("LimitByDate", value);
					}
				}
			}
		}	// LimitByDate
		public bool IncRandTrans
		{
			get { return ReportOptions.GetCheckBoxOption(2); }
			// Unlike LimitByDate, this setter raises no change notification.
			set { ReportOptions.SetCheckBoxOption(2, value); }
		}
		public bool GroupByTransType
		{
			get { return ReportOptions.GetCheckBoxOption(3); }
			set
			{
				ReportOptions.SetCheckBoxOption(3, value);
				// Column visibility is refreshed on every set, changed or not.
				ShowHideColumns();
			}
		}
		public override void InitAsDefaultTemplate()
		{
			base.InitAsDefaultTemplate();

			IncRandTrans = true;
			LimitByDate = false;
			GroupByTransType = false;

			// The default as-at date is the session date plus 7 days, so SessionDate must have a
			// value here.
			ReportDate.AsAtDate = CompShared.Instance.SessionDate.Value.AddDays(7);
			RcTransCategory.SelectAll();
		} // InitAsDefaultTemplate

		/// <summary>
		/// Applies the defaults, then narrows the selection for report-center IDs 424 to 437. 424
		/// keeps every type and the other listed IDs select one entry. Unknown IDs, or a type
		/// missing from RcList, leave all types selected.
		/// </summary>
		public override void InitAsReportCenterTemplate(int reportID)
		{
			InitAsDefaultTemplate();

			// Report center custom recur report
			int selectedItemID = -1;

			switch (reportID)
			{
				case 424:
					RcTransCategory.SelectAll();
					break;
				case 425:
					selectedItemID = GetJournalTypeId(RcJournalType.GENERAL);
					break;
				case 426:
					selectedItemID = GetJournalTypeId(RcJournalType.CASH_DISBURSEMENTS);
					break;
				case 427:
					selectedItemID = GetJournalTypeId(RcJournalType.CASH_DISBURSEMENTS);
					// Steps to the entry just after the first cash-disbursements one: if that
					// entry has ID 1, report 427 selects 2 and 428 selects 3.
					if (selectedItemID != -1) selectedItemID++;
					break;
				case 428:
					selectedItemID = GetJournalTypeId(RcJournalType.CASH_DISBURSEMENTS);
					if (selectedItemID != -1) selectedItemID += 2;
					break;
				case 429:
					selectedItemID = GetJournalTypeId(RcJournalType.EMPLOYEE_EXPENSE);
					break;
				case 430:
					selectedItemID = GetJournalTypeId(RcJournalType.CASH_RECEIPTS);
					break;
				case 431:
					selectedItemID = GetJournalTypeId(RcJournalType.CASH_RECEIPTS);
					if (selectedItemID != -1) selectedItemID++;
					break;
				case 432:
					selectedItemID = GetJournalTypeId(RcJournalType.CASH_RECEIPTS);
					if (selectedItemID != -1) selectedItemID += 2;
					break;
				case 433:
					selectedItemID = GetJournalTypeId(RcJournalType.TIMEBILLING);
					break;
				case 434:
					selectedItemID = GetJournalTypeId(RcJournalType.PURCHASES);
					break;
				case 435:
					selectedItemID = GetJournalTypeId(RcJournalType.SALES);
					break;
				case 436:
					selectedItemID = GetJournalTypeId(RcJournalType.CSTMR_RECEIPTS);
					break;
				case 437:
					selectedItemID = GetJournalTypeId(RcJournalType.BOM);
					break;
				default:
					break;
			}

			if (selectedItemID != -1)
				RcTransCategory.ClearAndAddSelectedID(selectedItemID);
		} // InitAsReportCenterTemplate

		#region Template

		protected override ReportInfo CreateDefaultReportInfo()
		{
			return new RecurrTransReportInfo(this, "Rcentry", "RECURRENTRIESSUMRPT", "Rcentry", "RECURRENTRIESSUMRPT", 410);
		}

		protected override int CreateReportTypeID()
		{
			return 410;
		}
		#endregion Template

		#region Conversion between c# index and Rc list index

		/// <summary>
		/// Returns the ID of the first RcList entry of the given type, or -1 when no entry of that
		/// type was added.
		/// </summary>
		private int GetJournalTypeId(RcJournalType journalType)
		{
			IBasicList recurList = RcList;
			foreach (RcJournal journal in recurList)
			{
				if (journal.JournalType == journalType)
					return journal.ID;
			}
			return -1;
		}
		/// <summary>
		/// Maps a list position to a journal type in a fixed order, and that order sets the order
		/// of RcList; a position outside the enum's value count gives -1 cast to RcJournalType.
		/// </summary>
		private RcJournalType ListPosToRcJour(int position)
		{
			int listLength = System.Enum.GetValues(typeof(RcJournalType)).Length;
			RcJournalType[] positionForRc = new RcJournalType[listLength];
			int index = 0;

			if (position < 0 || position >= listLength)
			{
				return (RcJournalType)(-1);
			}

			positionForRc[index++] = RcJournalType.GENERAL;
			positionForRc[index++] = RcJournalType.CASH_DISBURSEMENTS;
			positionForRc[index++] = RcJournalType.EMPLOYEE_EXPENSE;
			positionForRc[index++] = RcJournalType.CASH_RECEIPTS;
			positionForRc[index++] = RcJournalType.TIMEBILLING;
			positionForRc[index++] = RcJournalType.PURCHASES;
			positionForRc[index++] = RcJournalType.SALES;
			positionForRc[index++] = RcJournalType.CSTMR_RECEIPTS;
			positionForRc[index++] = RcJournalType.BOM;
			positionForRc[index++] = RcJournalType.PAYROLL;

			// Asserts that the ten listed types fill the array, so a new enum value without a slot
			// here gets reported.
			SimplyAssert.IsTrue(index == listLength, "Need to add an extra RcJournalType");

			return positionForRc[position];
		} // ListPosToRcJour
		#endregion

		private void InitAsAtDate()
		{
			// Bounds run from the conversion date to fiscal end, and the quick-pick list is
			// refilled before the default date is set.
			m_date = new RecurrTransDate(this);
			m_date.MinDate = Company.Instance.ConversionDate;
			m_date.MaxDate = Company.Instance.FiscalEnd;
			FillDateList(m_date.AsAtDatesList);
			m_date.AsAtDate = CompShared.Instance.SessionDate.Value.AddDays(7);
			m_date.DateType = SimplyLanguage.Instance.GetString("Rcentry", "RECURRENTRIES_ERRDATE");
		}

		private void FillDateList(BasicList<DateTime?> dates)
		{
			dates.Clear();
			dates.Add(Company.Instance.ConversionDate);
			dates.Add(Company.Instance.FiscalStart);
			dates.Add(CompShared.Instance.SessionDate);
			dates.Add(CompShared.Instance.SessionDate.Value.AddDays(7));
			dates.Add(Company.Instance.FiscalEnd);
		}
	} // ReportOption
} // name space
