/*
 * Holds the criteria and results shared by journal lookups. These are a date range, source,
 * journal number, an amount with a separate blank flag, the adjusting flag, the lookup lines with
 * their sort, and the selected index. The constructor resets the criteria through InitializeOption
 * and keeps the journal being searched. Derived options supply titles, the candidate dates and the
 * lines. GetLookupDateAndSetRange sets the allowed bounds of both dates from the derived dates,
 * ValidLookupOptions checks the chosen dates against those bounds, and IsJournalReadyToLookup asks
 * before unsaved journal changes are given up.
 */
using System;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;
using Simply.Domain.MiscFeatures;
using System.Text;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess;

namespace Simply.Domain.Journals.JournalSupport
{
	/// <summary>
	/// Summary description for journal search option
	/// </summary>
	public abstract class JournalLookupOption : SearchOption
	{

		#region Private fields
		SimplyDate m_startDate;
		SimplyDate m_endDate;
		string m_source = "";
		int m_jourNum;
		bool m_isAmountBlank = true;
		double m_amount;
		bool m_isAdjusting;
		int m_selectedIndex = -1;

		SortableListItems m_sortTypeList;
		IBasicList m_lines;

		ILookUpJournal m_journal;

		AuditStamp m_jourEntryAuditStamp;

		#endregion
	
		#region Constructor
		public JournalLookupOption(ILookUpJournal journal)
			: base()
		{
			// InitializeOption runs before m_journal is assigned, so an override that reads
			// LookUpJournal sees null here.
			InitializeOption();

			m_journal = journal;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The index of the selected lookup line, -1 when none is selected.
		/// </summary>
		public int SelectedIndex
		{
			get
			{
				return m_selectedIndex;
			}
			set
			{
				m_selectedIndex = value;
			}
		}

		public IBasicList LookupLines
		{
			get
			{
				return m_lines;
			}
			set
			{
				m_lines = value;
			}
		}

		public abstract string LookupDialogTitle
		{
			get;
		}

		public abstract string SourceTitle
		{
			get;
		}

		public abstract string CommentTitle
		{
			get;
		}

		public abstract string AmountTitle
		{
			get;
		}

		public abstract bool IsInLookup
		{
			get;
			set;
		}

		public abstract bool IsInAdjusting
		{
			get;
			set;
		}

		public SortableListItems SortTypeList
		{
			get
			{
				return m_sortTypeList;
			}
			set
			{
				m_sortTypeList = value;
			}
		}

		public SimplyDate StartDate
		{
			get
			{
				return m_startDate;
			}
			set
			{
				m_startDate = value;
			}
		}

		public SimplyDate EndDate
		{
			get
			{
				return m_endDate;
			}
			set
			{
				m_endDate = value;
			}
		}	

		public string Source
		{
			get
			{
				return m_source;
			}
			set
			{
				m_source = value;
			}
		}

		public int JournalNumber
		{
			get
			{
				return m_jourNum;
			}
			set
			{
				// Zero is stored as -1, so setting 0 or -1 both read back as -1.
				if (value == 0)
					m_jourNum = -1;
				else
					m_jourNum = value;
			}
		}

		public double Amount
		{
			get
			{
				return m_amount;
			}
			set
			{
				m_amount = value;

				// A nonzero amount clears the blank flag, but setting 0 leaves the flag as it was;
				// only IsAmountBlank sets it back to true.
				if (m_amount != 0)
					IsAmountBlank = false;
			}
		}

		public bool IsAmountBlank
		{
			get
			{
				return m_isAmountBlank;
			}
			set
			{
				m_isAmountBlank = value;
			}
		}

		public bool FindEntryToAdjust
		{
			get
			{
				return m_isAdjusting;
			}
			set
			{
				m_isAdjusting = value;
			}
		}

		public abstract string GroupTitle
		{
			get;
		}

		public string TransactionNumberTitle
		{
			get
			{
				return TerminologyBridge.Create().TransactionNumberTitle;
			}
		}

		public string TransactionNumberLabel
		{
			get
			{
				return TerminologyBridge.Create().TransactionNumberLabel + ":";
			}
		}

		public string DateTitle
		{
			get
			{
				return SimplyLanguage.Instance.GetString("Invtrack", "ITLKDATE");
			}
		}

		public abstract DateTime? SelectedDate
		{
			get;
		}

		public bool SelectedLastYear
		{
			get
			{
				// True when the selected line's date falls before the company's fiscal start.
				return SimplyBaseDate.IsLesserThan(SelectedDate, Company.Instance.FiscalStart);
			}
		}

		public AuditStamp JournalEntryAuditStamp
		{
			get
			{
				return m_jourEntryAuditStamp;
			}
			set
			{
				// Stores the result of Clone rather than the passed instance; a null value throws
				// NullReferenceException.
				m_jourEntryAuditStamp = (AuditStamp)value.Clone();
			}
		}
		
		protected ILookUpJournal LookUpJournal
		{
			get
			{
				return m_journal;
			}
		}

		protected virtual bool IsJournalDirty
		{
			get
			{
				// Requires the journal passed to the constructor to be a GenericModel, or the cast
				// throws.
				return ((GenericModel)m_journal).IsDirty;
			}
		}

		#endregion

		#region Public Methods

		public abstract bool HasMoreThanOneMatch();

		#region Creating JournalLookupdOption
		/// <summary>
		/// Clears the lookup lines; derived options fill them.
		/// </summary>
		public virtual void LoadLookupLines()
		{
			LookupLines.Clear();
		}

		public virtual void InitializeInvoiceSelection()
		{
			LookupLines.Clear();
			// Unlike LoadLookupLines, this also clears the selection.
			m_selectedIndex = -1;
		}

		public virtual void InitializeOption()
		{
			StartDate = new Sage.Simply.Domain.Entities.Support.SimplyDate(GetDefaultStartDate());
			EndDate = new Sage.Simply.Domain.Entities.Support.SimplyDate(GetDefaultEndDate());

			FindEntryToAdjust = false;

			// The flag is set before Amount = 0, and a zero amount leaves the flag alone, so a
			// reset option starts blank.
			IsAmountBlank = true;
			Amount = 0;
			Source = "";

			JournalNumber = -1;
		}
		#endregion
		/// <summary>
		/// Retrieves the lookup dates and sets the StartDate and EndDate ranges 
		/// from the first to the last of those dates.
		/// </summary>
		/// <returns>BasicList of the lookup dates</returns>
		public BasicList<DateTime?> GetLookupDateAndSetRange()
		{
			BasicList<DateTime?> sortedDates = GetLookupDates();

			// Both dates get the same bounds: the lower bound from the first entry and the upper
			// from the last. The list must hold at least one date.
			StartDate.StartDate = EndDate.StartDate = sortedDates[0];

			StartDate.EndDate = EndDate.EndDate = sortedDates[sortedDates.Count - 1];

			return sortedDates;
		}

		public virtual bool ValidLookupOptions()
		{
			// The start date is checked against its own bounds and labelled with the start text;
			// the first failure returns false.
			if (!m_startDate.GetDate(SimplyLanguage.Instance.GetString("Misc", "MISCSTART"),StartDate.StartDate, StartDate.EndDate))
				return false;

			// The end date's lower bound is the chosen start date, so an end before the start is
			// rejected.
			if (!m_endDate.GetDate(SimplyLanguage.Instance.GetString("Misc", "MISCFINISH"), m_startDate.Date ,EndDate.EndDate))
				return false;

			return true;
		}

		public virtual void CleanUp()
		{
		}

		public virtual bool IsJournalReadyToLookup()
		{
			// Returns true without asking when the journal is clean or in lookup mode; otherwise
			// only a yes answer lets the lookup go ahead.
			if (IsJournalDirty == false)
				return true;

			if (LookUpJournal.IsLookupMode)
				return true;

			if (SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.AskUser_1400, 
				"Journal", "UNDOJOURNAL")) == AlertResult.yes)
				return true;

			return false;
		}
		#endregion

		#region Protected Methods
		protected abstract BasicList<DateTime?> GetLookupDates();

		protected virtual void CopyTo(object obj)
		{
			JournalLookupOption targetOption = (JournalLookupOption)obj;
			// Copies the date range as clones together with the source, number, amount and blank
			// flag.
			targetOption.m_startDate = (SimplyDate)StartDate.Clone();
			targetOption.m_endDate = (SimplyDate)EndDate.Clone();
			targetOption.m_source = m_source;
			targetOption.m_jourNum = m_jourNum;
			targetOption.m_amount = m_amount;
			targetOption.m_isAmountBlank = m_isAmountBlank;

		}
		protected virtual DateTime? GetDefaultStartDate()
		{
			return Company.Instance.ConversionDate;
		}

		protected DateTime? GetDefaultEndDate()
		{
			// The default end is the later of the latest transaction date and the session date.
			return SimplyBaseDate.MaxOf(CompShared.Instance.DateLatestTrans, CompShared.Instance.SessionDate);
		}

		protected BasicList<DateTime?> GetLookupDatesForPaymentsReceiptsGeneral()
		{
			// Example: a start date S before session date D, with latest transaction L after both,
			// gives [S, D, L]; if L is not after D, the list is [S, D].
			DateTime? starDate = VersionFactoryDomain.Instance.GetLookupStartDates(FindEntryToAdjust);
			
			BasicList<DateTime?> sortedDates = new BasicList<DateTime?>();
			
			sortedDates.Add(starDate);
			
			if(SimplyBaseDate.IsLesserThan( starDate, CompShared.Instance.SessionDate ))
				 sortedDates.Add(CompShared.Instance.SessionDate); 

			if (SimplyBaseDate.IsGreaterThan(CompShared.Instance.DateLatestTrans, CompShared.Instance.SessionDate) 
				&& SimplyBaseDate.IsGreaterThan(CompShared.Instance.DateLatestTrans, starDate))
					sortedDates.Add(CompShared.Instance.DateLatestTrans);

			//in shared mode the lookup range extends up to the fiscal period end.
			if (SimplySystem.Instance.SharedMode)
				sortedDates.Add(Company.Instance.FiscalEnd);
			
			return sortedDates;
		}
		#endregion
	}
}
