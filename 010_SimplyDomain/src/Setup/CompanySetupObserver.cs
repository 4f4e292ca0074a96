/*
 * Acts as one shared hub that broadcasts company-setup changes to any part of the program that
 * subscribes. Each event keeps its own private SafeDelegate field, changed only through that
 * event's add and remove accessors. Code that changes a setting calls the matching On method,
 * which checks the field for null and then calls InvokeSafe. Two raisers first refresh
 * TerminologyManager strings and then notify subscribers, so handlers see the new terms. Two
 * events use the standard EventHandler type and pass sender and arguments; the rest are invoked
 * with no arguments.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Setup
{
	/// <summary>
	/// This is to support NIE project for Canada. To implement the NIE 'naming customization' and currency format
	/// </summary>
	public class CompanySetupObserver
	{
		/// <summary>
		/// The value returned by CombineUnique or Remove replaces the field, so subscribing and
		/// unsubscribing work by reassignment rather than by changing the field in place.
		/// </summary>
		public event SimplyEventHandler NameTerminologyChange
		{
			add { NameTerminologyChangeDelegate = SafeDelegate.CombineUnique(NameTerminologyChangeDelegate, value); }
			remove { NameTerminologyChangeDelegate = SafeDelegate.Remove(NameTerminologyChangeDelegate, value); }
		}
		/// <summary>
		/// Stays null until the first handler subscribes; OnNameTerminologyChange checks for this
		/// before invoking.
		/// </summary>
		private SafeDelegate NameTerminologyChangeDelegate;

		public event SimplyEventHandler AcctCopyChanged
		{
			add { AcctCopyChangedDelegate = SafeDelegate.CombineUnique(AcctCopyChangedDelegate, value); }
			remove { AcctCopyChangedDelegate = SafeDelegate.Remove(AcctCopyChangedDelegate, value); }
		}
		private SafeDelegate AcctCopyChangedDelegate;

		public event SimplyEventHandler UserOptionChanged
		{
			add { UserOptionChangedDelegate = SafeDelegate.CombineUnique(UserOptionChangedDelegate, value); }
			remove { UserOptionChangedDelegate = SafeDelegate.Remove(UserOptionChangedDelegate, value); }
		}
		private SafeDelegate UserOptionChangedDelegate;

		public event SimplyEventHandler ShowHideModuleChanged
		{
			add { ShowHideModuleChangedDelegate = SafeDelegate.CombineUnique(ShowHideModuleChangedDelegate, value); }
			remove { ShowHideModuleChangedDelegate = SafeDelegate.Remove(ShowHideModuleChangedDelegate, value); }
		}
		private SafeDelegate ShowHideModuleChangedDelegate;

		/// <summary>
		/// Follows the same accessor and field pattern as the events above; the name is used as it
		/// stands.
		/// </summary>
		public event SimplyEventHandler SCModulesChanged
		{
			add { SCModulesChangedDelegate = SafeDelegate.CombineUnique(SCModulesChangedDelegate, value); }
			remove { SCModulesChangedDelegate = SafeDelegate.Remove(SCModulesChangedDelegate, value); }
		}
		private SafeDelegate SCModulesChangedDelegate;

		public event SimplyEventHandler SessionDateChanged
		{
			add { SessionDateChangedDelegate = SafeDelegate.CombineUnique(SessionDateChangedDelegate, value); }
			remove { SessionDateChangedDelegate = SafeDelegate.Remove(SessionDateChangedDelegate, value); }
		}
		private SafeDelegate SessionDateChangedDelegate;

		public event SimplyEventHandler DateOnScreenFormatChanged
		{
			add { DateOnScreenFormatChangedDelegate = SafeDelegate.CombineUnique(DateOnScreenFormatChangedDelegate, value); }
			remove { DateOnScreenFormatChangedDelegate = SafeDelegate.Remove(DateOnScreenFormatChangedDelegate, value); }
		}
		private SafeDelegate DateOnScreenFormatChangedDelegate;

		public event SimplyEventHandler DateInReportFormatChanged
		{
			add { DateInReportFormatChangedDelegate = SafeDelegate.CombineUnique(DateInReportFormatChangedDelegate, value); }
			remove { DateInReportFormatChangedDelegate = SafeDelegate.Remove(DateInReportFormatChangedDelegate, value); }
		}
		private SafeDelegate DateInReportFormatChangedDelegate;

		public event SimplyEventHandler UseInventoryLocationChanged
		{
			add { UseInventoryLocationChangedDelegate = SafeDelegate.CombineUnique(UseInventoryLocationChangedDelegate, value); }
			remove { UseInventoryLocationChangedDelegate = SafeDelegate.Remove(UseInventoryLocationChangedDelegate, value); }
		}
		private SafeDelegate UseInventoryLocationChangedDelegate;

		/// <summary>
		/// Raised only when OnOrderQuoteFeatureChanged is called, since no setting is watched here.
		/// </summary>
		public event SimplyEventHandler OrderQuoteFeatureChanged
		{
			add { OrderQuoteFeatureChangedDelegate = SafeDelegate.CombineUnique(OrderQuoteFeatureChangedDelegate, value); }
			remove { OrderQuoteFeatureChangedDelegate = SafeDelegate.Remove(OrderQuoteFeatureChangedDelegate, value); }
		}
		private SafeDelegate OrderQuoteFeatureChangedDelegate;

		public event SimplyEventHandler UserAcctTermChanged
		{
			add { UserAcctTermChangedDelegate = SafeDelegate.CombineUnique(UserAcctTermChangedDelegate, value); }
			remove { UserAcctTermChangedDelegate = SafeDelegate.Remove(UserAcctTermChangedDelegate, value); }
		}
		private SafeDelegate UserAcctTermChangedDelegate;

		public event SimplyEventHandler ProjectNameChanged
		{
			add { ProjectNameChangedDelegate = SafeDelegate.CombineUnique(ProjectNameChangedDelegate, value); }
			remove { ProjectNameChangedDelegate = SafeDelegate.Remove(ProjectNameChangedDelegate, value); }
		}
		private SafeDelegate ProjectNameChangedDelegate;

		/// <summary>
		/// The event, its field and its raiser all use the spelling CompanNameChanged, so
		/// subscribers must use that exact name.
		/// </summary>
		public event SimplyEventHandler CompanNameChanged
		{
			add { CompanNameChangedDelegate = SafeDelegate.CombineUnique(CompanNameChangedDelegate, value); }
			remove { CompanNameChangedDelegate = SafeDelegate.Remove(CompanNameChangedDelegate, value); }
		}
		private SafeDelegate CompanNameChangedDelegate;

		public event SimplyEventHandler HistoryModeChanged
		{
			add { HistoryModeChangedDelegate = SafeDelegate.CombineUnique(HistoryModeChangedDelegate, value); }
			remove { HistoryModeChangedDelegate = SafeDelegate.Remove(HistoryModeChangedDelegate, value); }
		}
		private SafeDelegate HistoryModeChangedDelegate;

		public event SimplyEventHandler ShowIconTextChanged
		{
			add { ShowIconTextChangedDelegate = SafeDelegate.CombineUnique(ShowIconTextChangedDelegate, value); }
			remove { ShowIconTextChangedDelegate = SafeDelegate.Remove(ShowIconTextChangedDelegate, value); }
		}
		private SafeDelegate ShowIconTextChangedDelegate;

		public event SimplyEventHandler RecentViewReportChanged
		{
			add { RecentViewReportChangedDelegate = SafeDelegate.CombineUnique(RecentViewReportChangedDelegate, value); }
			remove { RecentViewReportChangedDelegate = SafeDelegate.Remove(RecentViewReportChangedDelegate, value); }
		}
		private SafeDelegate RecentViewReportChangedDelegate;

		public event SimplyEventHandler UseProjectFeatureChanged
		{
			add { UseProjectFeatureChangedDelegate = SafeDelegate.CombineUnique(UseProjectFeatureChangedDelegate, value); }
			remove { UseProjectFeatureChangedDelegate = SafeDelegate.Remove(UseProjectFeatureChangedDelegate, value); }
		}
		private SafeDelegate UseProjectFeatureChangedDelegate;

		public event SimplyEventHandler UseForeignCurrChanged
		{
			add { UseForeignCurrChangedDelegate = SafeDelegate.CombineUnique(UseForeignCurrChangedDelegate, value); }
			remove { UseForeignCurrChangedDelegate = SafeDelegate.Remove(UseForeignCurrChangedDelegate, value); }
		}
		private SafeDelegate UseForeignCurrChangedDelegate;

		/// <summary>
		/// Unlike the SimplyEventHandler events, this one is typed as EventHandler, and its raiser
		/// passes this observer as the sender along with the caller's EventArgs.
		/// </summary>
		public event EventHandler ShowAcctNumInRptChanged
		{
			add { ShowAcctNumInRptChangedDelegate = SafeDelegate.CombineUnique(ShowAcctNumInRptChangedDelegate, value); }
			remove { ShowAcctNumInRptChangedDelegate = SafeDelegate.Remove(ShowAcctNumInRptChangedDelegate, value); }
		}
		private SafeDelegate ShowAcctNumInRptChangedDelegate;

		/// <summary>
		/// Also typed as EventHandler. Its raiser is named OnNumOfODigitInAcctNumChanged, not after
		/// the event.
		/// </summary>
		public event EventHandler NumOfDigitInAcctNumChanged
		{
			add { NumOfDigitInAcctNumChangedDelegate = SafeDelegate.CombineUnique(NumOfDigitInAcctNumChangedDelegate, value); }
			remove { NumOfDigitInAcctNumChangedDelegate = SafeDelegate.Remove(NumOfDigitInAcctNumChangedDelegate, value); }
		}
		private SafeDelegate NumOfDigitInAcctNumChangedDelegate;

		public event SimplyEventHandler CurrencyFormatChanged
		{
			add { CurrencyFormatChangedDelegate = SafeDelegate.CombineUnique(CurrencyFormatChangedDelegate, value); }
			remove { CurrencyFormatChangedDelegate = SafeDelegate.Remove(CurrencyFormatChangedDelegate, value); }
		}
		private SafeDelegate CurrencyFormatChangedDelegate;

		public event SimplyEventHandler PayrollProjectAllocationMethodChanged
		{
			add { PayrollProjectAllocationMethodChangedDelegate = SafeDelegate.CombineUnique(PayrollProjectAllocationMethodChangedDelegate, value); }
			remove { PayrollProjectAllocationMethodChangedDelegate = SafeDelegate.Remove(PayrollProjectAllocationMethodChangedDelegate, value); }
		}
		private SafeDelegate PayrollProjectAllocationMethodChangedDelegate;

		/// <summary>
		/// Holds the single instance, created on the first read of Instance.
		/// </summary>
		private static CompanySetupObserver m_observer;

		/// <summary>
		/// The private constructor means Instance is the only way to get an observer.
		/// </summary>
		private CompanySetupObserver() { }

		/// <summary>
		/// Builds the observer on first access and returns that same object afterwards, so every
		/// subscriber and raiser shares one set of delegate fields.
		/// </summary>
		public static CompanySetupObserver Instance
		{
			get
			{
				if (m_observer == null)
				{
					m_observer = new CompanySetupObserver();
				}
				return m_observer;
			}
		}

		/// <summary>
		/// TerminologyManager is refreshed before any handler runs, so subscribers that reread
		/// names get the updated strings; reversing the order would let them read the old terms.
		/// </summary>
		public void OnNameTerminologyChange()
		{
			// This will keep the term manager and company setup manager in sync.
			// When any module update something here, this will change the company shared object data and refresh
			// the term manager strings.
			TerminologyManager.Instance.SetLanguageTerminologies();

			// Without this null check, raising with no subscribers would call InvokeSafe on a null
			// field.
			if (NameTerminologyChangeDelegate != null)
				NameTerminologyChangeDelegate.InvokeSafe();
		}

		/// <summary>
		/// Raising with no subscribers does nothing; the same null-check pattern is used by every
		/// raiser below.
		/// </summary>
		public void OnAcctCopyChanged()
		{
			if (AcctCopyChangedDelegate != null)
				AcctCopyChangedDelegate.InvokeSafe();
		}

		public void OnUserOptionChanged()
		{
			if (UserOptionChangedDelegate != null)
				UserOptionChangedDelegate.InvokeSafe();
		}

		public void OnShowHideModuleChanged()
		{
			if (ShowHideModuleChangedDelegate != null)
				ShowHideModuleChangedDelegate.InvokeSafe();
		}

		public void OnSCModulesChanged()
		{
			if (SCModulesChangedDelegate != null)
				SCModulesChangedDelegate.InvokeSafe();
		}

		/// <summary>
		/// Only notifies subscribers; any work the date change needs is left to the handlers.
		/// </summary>
		public void OnSessionDateChanged()
		{
			if (SessionDateChangedDelegate != null)
				SessionDateChangedDelegate.InvokeSafe();
		}

		public void OnDateOnScreenFormatChanged()
		{
			if (DateOnScreenFormatChangedDelegate != null)
				DateOnScreenFormatChangedDelegate.InvokeSafe();
		}

		public void OnDateInReportFormatChanged()
		{
			if (DateInReportFormatChangedDelegate != null)
				DateInReportFormatChangedDelegate.InvokeSafe();
		}

		public void OnUseInventoryLocationChanged()
		{
			if (UseInventoryLocationChangedDelegate != null)
				UseInventoryLocationChangedDelegate.InvokeSafe();
		}

		public void OnOrderQuoteFeatureChanged()
		{
			if (OrderQuoteFeatureChangedDelegate != null)
				OrderQuoteFeatureChangedDelegate.InvokeSafe();
		}

		public void OnUserAcctTermChanged()
		{
			if (UserAcctTermChangedDelegate != null)
				UserAcctTermChangedDelegate.InvokeSafe();
		}

		/// <summary>
		/// Like OnNameTerminologyChange, this refreshes TerminologyManager first and then notifies,
		/// so project-name handlers see the refreshed terms.
		/// </summary>
		public void OnProjectNameChanged()
		{
			// This will keep the term manager and company setup manager in sync.
			// When any module update something here, this will change the company shared object data and refresh
			// the term manager strings.
			TerminologyManager.Instance.SetLanguageTerminologies();

			if (ProjectNameChangedDelegate != null)
				ProjectNameChangedDelegate.InvokeSafe();
		}

		public void OnCompanNameChanged()
		{
			if (CompanNameChangedDelegate != null)
				CompanNameChangedDelegate.InvokeSafe();
		}

		/// <summary>
		/// Notifies HistoryModeChanged subscribers; no state is kept or read here.
		/// </summary>
		public void OnHistoryModeChanged()
		{
			if (HistoryModeChangedDelegate != null)
				HistoryModeChangedDelegate.InvokeSafe();
		}

		public void OnShowIconTextChanged()
		{
			if (ShowIconTextChangedDelegate != null)
				ShowIconTextChangedDelegate.InvokeSafe();
		}

		public void OnRecentViewReportChanged()
		{
			if (RecentViewReportChangedDelegate != null)
				RecentViewReportChangedDelegate.InvokeSafe();
		}

		public void OnUseProjectFeatureChanged()
		{
			if (UseProjectFeatureChangedDelegate != null)
				UseProjectFeatureChangedDelegate.InvokeSafe();
		}

		public void OnUseForeignCurrChanged()
		{
			if (UseForeignCurrChangedDelegate != null)
				UseForeignCurrChangedDelegate.InvokeSafe();
		}

		/// <summary>
		/// The caller supplies the EventArgs, and this observer is passed as the sender, matching
		/// the EventHandler signature of ShowAcctNumInRptChanged.
		/// </summary>
		public void OnShowAcctNumInRptChanged(EventArgs e)
		{
			if (ShowAcctNumInRptChangedDelegate != null)
				ShowAcctNumInRptChangedDelegate.InvokeSafe(this, e);
		}

		/// <summary>
		/// Raises NumOfDigitInAcctNumChanged with this observer as the sender; the method name is
		/// spelled differently from the event.
		/// </summary>
		public void OnNumOfODigitInAcctNumChanged(EventArgs e)
		{
			if (NumOfDigitInAcctNumChangedDelegate != null)
				NumOfDigitInAcctNumChangedDelegate.InvokeSafe(this, e);
		}

		/// <summary>
		/// Notifies CurrencyFormatChanged subscribers with no arguments; handlers must reread the
		/// format themselves.
		/// </summary>
		public void OnCurrencyFormatChanged()
		{
			if (CurrencyFormatChangedDelegate != null)
				CurrencyFormatChangedDelegate.InvokeSafe();
		}

		/// <summary>
		/// The last raiser, with the same null check followed by InvokeSafe as the others.
		/// </summary>
		public void OnPayrollProjectAllocationMethodChanged()
		{
            if (PayrollProjectAllocationMethodChangedDelegate != null)
                PayrollProjectAllocationMethodChangedDelegate.InvokeSafe();
		}
	}
}
