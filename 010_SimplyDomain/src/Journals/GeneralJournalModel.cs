/*
 * Model behind the general journal window: a list of grid lines kept position for position in step
 * with the account lines of the journal's entry record (JourEditRec), plus source, comment,
 * currency, sales tax lines, recurring entries and lookup or adjustment of posted entries. Line
 * edits lead to RebuildJournalEntry, which copies each line's account, comment, signed amount and
 * project split into the entry record. Posting runs IsJournalValidToPost before DoJournalPosting,
 * which reverses the original entry first when adjusting, then converts, posts and updates
 * balances. AfterJournalPosting clears the journal. Sales tax state is derived again from the
 * lines by CheckTaxAccounts whenever the entry is rebuilt, checked or loaded.
 */
using System.Collections.Generic;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Journals.RcEntries;
using Simply.Domain.Observers;
using Simply.Domain.Journals.GeneralJournal;
using Simply.Domain.Journals.ProjectAlloc;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Common;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Journals.JournalSupport;

namespace	Simply.Domain.Journals {
	public partial class GeneralJournalModel : JournalToAllocModel, IRecurringJournal, IJourEditReportSource, ILookUpJournal, IJournalWithCurrency {

		#region Constants

		/// <summary>
		/// FocusID is set to FOCUS_SOURCE when the source is missing and to FOCUS_GRID when no line
		/// holds an amount.
		/// </summary>
		public const short	FOCUS_SOURCE = 100;
		public const short	FOCUS_GRID = 101;
		/// <summary>
		/// Grid field numbers; the CellSkip handlers compare args.CurrentItem against the debit and
		/// credit ones.
		/// </summary>
		public const int	GJFLD1_ACCOUNT = 10;
		public const int	GJFLD2_DEBITS = 11;
		public const int	GJFLD3_CREDITS = 12;
		public const int	GJFLD4_COMMENTS = 13;
		public const int	GJFLD5_DISTRIBUTE = 14;
		#endregion

		#region Member Variables
		private string							m_source;
		private string							m_comment;
		
		/// <summary>
		/// Grid lines; AddNewJourLine and RemoveJourLine keep index i paired with entry record
		/// account line i, and the constructor and ClearAllLines each leave one blank line.
		/// </summary>
		private Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList	m_jourLines;
		private AccountListModel				m_accountListModel;
		/// <summary>
		/// Prestored tax account records rebuilt by CheckTaxAccounts(true): purchase records for
		/// lines posted to a tax authority's purchase account, revenue records for its sales
		/// account.
		/// </summary>
		private Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList	m_taxAcctPurchase = new BasicList<GJSalesTaxModel.TaxAcctPrestore>();
		private Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList	m_taxAcctRevenue = new BasicList<GJSalesTaxModel.TaxAcctPrestore>();
		private GJSalesTaxModel					m_salesTaxModel;
		/// <summary>
		/// Next number given to a journal line the first time it appears in a tax account record;
		/// reset to 1 with the journal.
		/// </summary>
		private short							m_taxLineNumber;
		private bool							m_enableSalesTax = false;
		private bool							m_isSalesTax = false;
		/// <summary>
		/// Sales tax lines entered or loaded from a posted or recurring entry; checked against the
		/// prestored records by CheckGJTaxLines and written out as tax records when posting.
		/// </summary>
		private Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList	m_taxLines = new BasicList<GJSalesTaxLine>();
	
		private RcEntryModelGJ					m_rcEntryModel;
		private GeneralJournalLookupOption		m_lookupUtil;

		private JournalCurrencyUtil					m_currencyUtil;	

		/// <summary>
		/// Callback that opens the sales tax step; HandleSalesTax, TaxOkay and CheckBeforeStore
		/// invoke it.
		/// </summary>
		public SimplyEventHandler				DoSalesTax;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public GeneralJournalModel() {
			// The currency helper is created before CreateAccountListFilter, which reads
			// CurrencyUsed through it. The first blank line also adds the first entry record
			// account line.
			m_source = "";
			m_comment = "";
			m_currencyUtil = new JournalCurrencyUtil(this);
			m_salesTaxModel = new GJSalesTaxModel(this);
			
			m_jourLines = new BasicList<GeneralJourLine>();
			m_taxLineNumber = 1;
			AddNewJourLineAtEnd();
			m_accountListModel = VersionFactoryDomain.Instance.CreateAccountListModel(CreateAccountListFilter());
			m_rcEntryModel = new RcEntryModelGJ(this);

			FocusID = FOCUS_SOURCE;
			m_lookupUtil = new GeneralJournalLookupOption(this);

		}
		#endregion

		#region Properties GJ specific

		public override SIMPLY_BOOK_ID BookID { get { return SIMPLY_BOOK_ID.GENERAL_JOURNALS; } }
		public override MODULES ModuleID { get { return MODULES.GEN; } }

		public override bool IsDirty {
			get {
				// An adjustment always counts as dirty and a plain lookup never does; otherwise
				// only a line holding a debit or credit makes the journal dirty.
				if (JournalLookupOption.IsInAdjusting) {
					return true;
				}
				if (InLookup) {
					return false;
				}
				foreach (GeneralJourLine line in m_jourLines) {
					if (!line.IsEmpty()) {
						return true;
					}
				}
				return false;

			}
			set { base.IsDirty = value; }
		}

		/// <summary>
		/// The try/finally makes PostPropertySet run even when PrePropertySet or the assignment
		/// throws.
		/// </summary>
		[ValidateStringLength(MaxLength = 20)]
		public	string		SourceString {
			get { return m_source; }
			set { if (m_source != value) {
					try {
						PrePropertySet("SourceString", SourceString, value);
						m_source = value; 
					} finally {
						PostPropertySet("SourceString", value);
					}
				}
			}
		}

		[ValidateStringLength(MaxLength = 75)]
		public	string		CommentString {
			get { return m_comment; }
			set { if (m_comment != value) {
					PrePropertySet("CommentString", CommentString, value);
					m_comment = value; 
					PostPropertySet("CommentString", value);
				}
			}
		}

		public IBasicList GeneralJourLines { get { return m_jourLines; } }

		public AccountListModel AccountListModel { get { return m_accountListModel; } }

		public Money TotalDebit {
			// Sums the raw debit of every line, blank ones included; TotalCredit does the same for
			// credits, and both feed the default amounts and CanBeStored.
			get {
				double dr = 0.0;
				foreach (GeneralJourLine line in m_jourLines) {
					dr += line.Debit.Amount;
				}
				return new Money(dr, CurrencyUsed);
			}
		}

		public Money TotalCredit {
			get {
				double cr = 0.0;
				foreach (GeneralJourLine line in m_jourLines) {
					cr += line.Credit.Amount;
				}
				return new Money(cr, CurrencyUsed);
			}
		}

		/// <summary>
		/// Get project allocation method
		/// </summary>
		public override ProjAllocMethod	AllocationMethod {
			// Looked up for the current CurrencyUsed on every read.
			get { return CompOther.Instance.GetGJProjAllocMethod(CurrencyUsed); }
		}
		
		public bool EnableSalesTax { 
			get { return m_enableSalesTax; }
			set { if (m_enableSalesTax != value) {
					PrePropertySet("EnableSalesTax", EnableSalesTax, value);
					m_enableSalesTax = value; 
					PostPropertySet("EnableSalesTax", value);
				}
			}
		}
		
		/// <summary>
		/// True only while CheckTaxAccounts has enabled tax and at least one tax line exists.
		/// </summary>
		public bool SalesTaxChecked { get { return (EnableSalesTax && SalesTaxLines.Count > 0); } }

		public GJSalesTaxModel	SalesTaxModel { get { return m_salesTaxModel; } }

		public IBasicList TaxAcctsSales { get { return m_taxAcctRevenue; } }
		public IBasicList TaxAcctsPurchase { get { return m_taxAcctPurchase; } }
		
		public IBasicList SalesTaxLines {
			get { return m_taxLines;}
			set { m_taxLines = value; }
		}

		public bool IsSalesTax {
			get { return m_isSalesTax; }
			set { m_isSalesTax = value; }
		}
		
		public override string DefaultJournalName {
			get { return TerminologyBridge.Create().GeneralJournalName; }
		}
		public string CurrencySymbol {
			get { return CurrencyUsed.IsHome ? "" : CurrencyUsed.CurrCode; }
		}
		public override CurrencyInfo CurrencyUsed {
			get { return m_currencyUtil.CurrencyUsed; }
			set { m_currencyUtil.CurrencyUsed = value; }
		}
		public override double ExchRate {
			get { return m_currencyUtil.ExchRate; }
			set { m_currencyUtil.ExchRate = value; }
		}
		public override bool IsForeignEntry {
			get { return m_currencyUtil.IsForeignEntry; }
		}

		public override string JournalToolsSubMenuString {
			get { return SimplyLanguage.Instance.GetString("Journal", "TOOL_JOURNAL"); }
		}
		
		protected override JournalObserver	JournalObserverInstance { get { return GeneralJournalObserver.Instance; } }
  
		#endregion

		#region Temp Props
		private GJTaxModuleState ModuleState {
			// Built anew on every read from m_isSalesTax, so flipping IsSalesTax changes which
			// module and prestored tax records CheckGJTaxLines and the tax copy methods use.
			get { return GJTaxModuleState.CreateTaxModuleState(m_isSalesTax, this); }
		}

		private RcEntryGJ CurrentRcEntry { get { return (RcEntryGJ) m_rcEntryModel.CurrentRcEntry; } }
		#endregion

		#region Event Handler for UI
		#region BeforeEdit
		public void Debit_BeforeEdit(object sender, GridEventArgs args) {
			// A line without any amount is offered the debit that would balance the entry: with
			// debits 0 and credits 200 the difference is -200, so the default debit is 200.
			GeneralJourLine selectedLine = (GeneralJourLine) args.SelectedLine;
			if (selectedLine.HasNoAmount()) {
				args.CurrentItem = DefaultDebit();
			}
		}

		public void Credit_BeforeEdit(object sender, GridEventArgs args) {
			GeneralJourLine selectedLine = (GeneralJourLine) args.SelectedLine;
			if (selectedLine.HasNoAmount()) {
				args.CurrentItem = DefaultCredit();
			}
		}

		#endregion
		#region CellSkip
		public void Credit_CellSkip(object sender, GridValidEventArgs args) {
			// With no credit on the line, args.CurrentItem is compared against the debit field
			// number; any other field is refused while the entry still needs a debit to balance.
			Money credAmt = ((GeneralJourLine)args.SelectedLine).Credit;
			if (credAmt.Zero() && (int)args.CurrentItem != GJFLD2_DEBITS) {
				if (DefaultDebit().NotZero()) {
					args.Valid = false;
				}
			}
		}

		public void Debit_CellSkip(object sender, GridValidEventArgs args) {
			// Mirror of Credit_CellSkip: with no debit, anything but the credit field is refused
			// while a balancing credit is still due.
			Money debitAmt = ((GeneralJourLine)args.SelectedLine).Debit;
			if (debitAmt.Zero() && (int)args.CurrentItem != GJFLD3_CREDITS) {
				if (DefaultCredit().NotZero()) {
					args.Valid = false;
				}
			}
		}
		#endregion
		#region	Editable
		public void Debit_Editable(object sender, GridValidEventArgs args) {
			// A line holds one side only: its debit cell can't be edited while it already carries
			// a credit; Credit_Editable applies the same rule the other way.
			GeneralJourLine genJourLine = (GeneralJourLine)args.SelectedLine;
			Money debit = genJourLine.Debit;
			if (debit.Zero()) {
				if (genJourLine.Credit.NotZero()) {
					args.Valid = false;
				}
			}
		}
		
		public override void ResetJournal() {
			ResetJournal(true, false);
		}

		public void Credit_Editable(object sender, GridValidEventArgs args) {
			GeneralJourLine genJourLine = (GeneralJourLine)args.SelectedLine;
			Money credit = genJourLine.Credit;
			if (credit.Zero()) {
				if (genJourLine.Debit.NotZero()) {
					args.Valid = false;
				}
			}
		}
		#endregion
		#region	Formatting
		public	void	DebitCredit_Formatting(object sender, GridEventArgs args) {
			// Non-zero amounts display as they are; a zero shows a dash placeholder when the line
			// has an account or comment, otherwise it stays blank.
			if (((Money)args.CurrentItem).NotZero()) {
				return; // show the numbers
			}
			GeneralJourLine genJourLine = (GeneralJourLine)args.SelectedLine;
			if (genJourLine.AccountNum.IsValid() || genJourLine.Comment.Length > 0) {
				args.CurrentItem = "--  "; // either partially filled or has memo line
			} else {	
				args.CurrentItem = "";
			}
		}
		#endregion
		#region ValidLine

		public void GenJourLine_ValidLine(object sender, GridValidEventArgs args) {
			// An account-less line fails only if it has an amount or comment, so a fully blank
			// line passes; a line with an account must carry an amount. Only after both checks
			// does the project allocation have to add up.
			GeneralJourLine theLine = (GeneralJourLine) args.SelectedLine;
			
			if (!theLine.AccountNum.IsValid()) {
				if (!theLine.HasNoAmount() || theLine.Comment.Length > 0) {
					SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(98, "Journal", "JOURNOACCT"));
				    args.Valid = false;
				    return;
				}
			} else if (theLine.HasNoAmount() && theLine.AccountNum.IsValid() && theLine.HasNoAmount()) {
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(153, "Journal", "JOURNOAMT"));
				args.Valid = false;
				return;
			}
			
			if(args.Valid) {
				args.Valid = theLine.ProjectAllocationAmountOK();
			}
		}
		#endregion
		#region Control Account Blue color
		public void	GenJourLine_BlueColor(object sender, GridValidEventArgs args) {
			GeneralJourLine theLine = (GeneralJourLine) args.SelectedLine;
			// args.Valid carries the answer: true marks the line's account as a control account to
			// be drawn in blue.
			args.Valid = AccountListRecMgr.Instance.IsControlAccount(theLine.AccountNum);
		}
		/// <summary>
		/// Handle the control account blue color for Lookup dialog
		/// </summary>
		public void Account_BlueColor(BlueColorEventArgs e) {
			if(e.ItemToCheck is IAcctListItem) {
				IAcctListItem theLine = e.ItemToCheck as IAcctListItem;
				e.IsBlue = AccountListRecMgr.Instance.IsControlAccount(theLine.IAcctNum);
			}
		}
		#endregion
		#endregion

		#region Public methods

		public override bool ReverseEntry(int jourEntID, bool useAudit, AuditStamp auditStamp, bool correctEntry, int compID) {
			// Tax records are reversed only after the base reversal succeeds, using the number
			// just below the next free journal entry number.
			if (!base.ReverseEntry(jourEntID, useAudit, auditStamp, correctEntry, compID)) {
				return false;
			}
			ReverseSalesTaxRec(jourEntID, GetNextJourEntNumber(OriginalLY) - 1);
			return true;
		}

		public bool LastJournalLine(object line) {
			return m_jourLines.IndexOf(line) == m_jourLines.Count - 1;
		}
		public bool NeedNewJournalLine() {
			// The grid needs a fresh blank line once the last line has been edited.
			return ((GeneralJourLine) m_jourLines[m_jourLines.Count - 1]).IsEdited;
		}
		
		public	void	AddNewJourLineAtEnd() {
			AddNewJourLine(m_jourLines.Count);
		}

		public	void	AddNewJourLine(int ndx) {
			// Grid line and entry record line are inserted at the same index, which
			// RebuildOneJournalLine relies on when it pairs them by position.
			m_jourLines.Insert(ndx, new GeneralJourLine(this));
			JourEditRec.AddNewJEntAcctLineAtPostion(ndx);
		}

		public	void	RemoveJourLine(int ndx) {
			// Rebuilding afterwards copies the remaining lines again at their new positions.
			m_jourLines.RemoveAt(ndx);
			JourEditRec.RemoveJEntAcctLineAtPostion(ndx);
			RebuildJournalEntry();
		}

		public	void	AddNewJourLines(int ndx, int count) {
			// Each insert follows the previous one, so the new lines end up at ndx through ndx +
			// count - 1.
			for (int i = 0; i < count; i++) {
				AddNewJourLine(ndx + i);
			}
		}

		public void HandleSalesTax() {
			// Refreshes the prestored tax accounts, asks for the tax lines to be redone when they
			// no longer match, then opens the tax step.
			CheckTaxAccounts(true);
			SalesTaxModel.RedoLines = !CheckGJTaxLines();
			if (DoSalesTax != null) {
				DoSalesTax();
			}
		}
		#endregion
		#region IJourEditReportSource
		public override bool EnableAdditionalInfoEdit() {
			return !JournalLookupOption.IsInLookup;
		}
		#endregion

		#region Lookup and Adjust
		public JournalEntryLookupOption AdjustBySource(ref bool updateUI) {
			// In lookup the shown entry itself is reloaded for adjusting; otherwise a search by
			// the current source follows, which may return a lookup option for the UI.
			updateUI = AdjustFromLookup();
			if (updateUI) {
				return null;
			}
			return GJQuickLookup(ref updateUI);
		}

		public bool	NoSourceToAdjust() {
			return MiscDll.IsStringAllBlanks(m_source);
		}
		#endregion

		#region Window/doc functions

		/// <summary>
		/// Rebuild the journal entry lines after Debit and / or Credit has changed
		/// </summary>
		public override void RebuildJournalEntry() {

			// Currency and rate are copied even when there are no lines.
			JourEditRec.Currency = CurrencyUsed;
			JourEditRec.ExchRate = ExchRate;
			if (GeneralJourLines.Count == 0) {
				return;
			}
			// Entry lines beyond the grid line count are dropped: with 5 entry lines and 3 grid
			// lines, 2 are removed starting at index 3.
			JourEditRec.JEntAcctEdits.RemoveRange(GeneralJourLines.Count, JourEditRec.JEntAcctEdits.Count - GeneralJourLines.Count);
			// A currency switch that changes decimal places makes every line rewrite its amounts
			// before being copied.
			bool needRounding = (m_currencyUtil.CurrencyPrevious.DecPlace != CurrencyUsed.DecPlace);
			int i = 0;
			foreach (GeneralJourLine jourLine in GeneralJourLines) {
				if (needRounding) {
					jourLine.ReroundingWhenDecsChange();
				}
				RebuildOneJournalLine(i);
				i++;
			}

			// Once all lines are copied, foreign entries are balanced and tax posting is
			// re-enabled or disabled from the new amounts without touching the prestored lists.
			BalanceForeignEntries();
			CheckTaxAccounts(false);

		}

		#endregion
		#region protected newly defined	

		protected override void	AfterDateChange() {
			// A new date may call for a different exchange rate, which the currency helper checks.
			CurrencyUtil.CheckForOldExchRate();
		}

		protected override void SetListRecBackUpFlags() {
			SetAccountBackup();
		}

		protected bool TaxOkay() {
			// CheckTaxAccounts(true) both rebuilds the prestored records and decides
			// EnableSalesTax. With tax enabled, existing tax lines must match; with none, the user
			// is asked whether to post anyway. Any failure opens the tax step.
			bool isOk = true;
			CheckTaxAccounts(true);

			if (EnableSalesTax) {
				if (m_taxLines.Count > 0) {
					isOk = CheckGJTaxLines();
					if (!isOk) {
						m_salesTaxModel.RedoLines = true;
					}
				} else {
					isOk = SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(0, "Alert", "ALRTGJNOENTERTAXES")) == AlertResult.YES;
				}
				if (!isOk) {
					DoSalesTax();				// go to tax dialog
				}
			}
			return isOk;
		}

		protected virtual bool IsProjectAllocationOK() {
			// Runs only when the company asks to warn about incomplete distribution.
			if (!CompOther.Instance.WarnDist) {
				return true;
			}

			bool isNot100;
			string offensiveAccts = "";
			Account account = new Account();
			bool needWarning = false;
			foreach (JEntAcctEdit acctLine in this.JourEditRec.JEntAcctEdits) {
				if (AccountRanges.Instance.IsAcctInValidRange(acctLine.AccountNum) && 
					AcctNum.CanAllocAcctForSure(acctLine.AccountNum)) {
					// Each allocatable line must be fully split: to 100 percent when allocating by
					// percent, else to its foreign amount for a foreign multi-currency entry, else
					// to its home amount. A line of 200 with projects totalling 150 is listed.
					if (AllocateInPercent()) {
						isNot100 = acctLine.GetProjectTotalPercent() != 100.0;
					} else if (CompOther.Instance.UseMultiCurr && JourEditRec.IsForeign) {
						isNot100 = acctLine.GetProjectTotalForeign() != acctLine.ForeignAmount;
					} else {
						isNot100 = acctLine.GetProjectTotalHome() != acctLine.HomeAmount;
					}
					if (isNot100) {
						// Each listed account becomes a tab-indented line of number and
						// description inserted into the warning text; answering yes posts anyway.
						offensiveAccts = offensiveAccts + "\t";
						account.ReadAccountByAcctNum(acctLine.AccountNum);
						offensiveAccts = offensiveAccts + account.GetAcctNumAndDesc(true);
						offensiveAccts = offensiveAccts + System.Environment.NewLine;
						needWarning = true;
					}
				}
			}
			if (needWarning) {
				string msg = SimplyLanguage.Instance.GetString("Journal", "LISTPROJNOT100");
				msg = string.Format(msg, offensiveAccts);
				return (SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(0, msg, 8590)) == AlertResult.YES);
			}
			return true;
		}

		protected override bool IsJournalValidToPost(GridValidEventArgs e) {
			// Checks run in a fixed order and stop at the first failure: control accounts and
			// lines, empty entry, dates, project dates, fiscal year, source, taxes, project
			// totals.
			if (!CheckBeforePosting()) {
				return false;
			}

			// An empty entry is allowed only while adjusting, where posting it reverses the
			// original.
			if (JourEditRec.IsEmptyJourEnt() && !JournalLookupOption.IsInAdjusting) {
				// Nothing in journal entry!
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(144, "Alert", "ALRTENTNONUM"));
				return false;
			}
	
			if (!CheckDatesForPosting()) {
				return false;
			}
				
			if (!JourEditRec.IsProjectDateOk(JournalDate)) {
				return false;
			}

			bool isLastYear = PostLastYear;
			if (!IsJournalDateOK(isLastYear)) {
				return false;
			}

			if (MiscDll.IsStringAllBlanks(m_source)) {
				//You must enter the source of the transaction.
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(145, "Alert", "ALRTENTNOSRC"));
				FocusID = FOCUS_SOURCE;
				return false;
			}

			if (!TaxOkay()) {
				return false;
			}

			if (!IsProjectAllocationOK()) {
				return false;
			}
			return true;
		}
		protected	override bool	DoJournalPosting() {
			
			// from adjust lookup, first reverse the entry
			if (JournalLookupOption.IsInAdjusting) {
				// When adjusting, the original entry is reversed first; the last flag is true only
				// when the edited entry still has lines, so an adjustment that empties the entry
				// just reverses it.
				if (!ReverseEntry(m_lookupUtil.JournalNumInUse, true, JournalLookupOption.JournalEntryAuditStamp, !JourEditRec.IsEmptyJourEnt())) {
					return false;
				}
			}
			// Nothing left to post; the recurring entry's next due date still advances.
			if (JourEditRec.IsEmptyJourEnt()) {
				m_rcEntryModel.UpdateRcEntryNextDue(JournalDate);
				return true;
			}

			// The entry number is taken before conversion and used for the project allocation
			// flag; the tax records written during conversion use the next number minus one.
			int jourEntID = GetNextJourEntNumber();
			if (!ConvertJourEditToEntry(MODULES.GEN, JOURNALTYPES.NORMAL , m_source, m_comment, 0, PMNT_CLASS.PMNT_CLASS_NULL)) {
				return false;
			}

			// Currency and shared-mode account checks come after conversion but before anything is
			// posted.
			if (CompOther.Instance.UseMultiCurr && !Currencies.Instance.MarkCurrencyUsed(CurrencyUsed)) {
				return false;
			}
			if (!CheckAccountInSharedMode()) {
				return false;
			}

			PostJournalEntries();

			SaveApplyProjAllocFlag(jourEntID);

			if (!UpdateAccountBalance()) {
				return false;
			}

			m_rcEntryModel.UpdateRcEntryNextDue(JournalDate);

			return true;
		}

		protected	override	
			void	ConvertJourEditToEntryInternal(JourEdit edit, JournalEntry entry) {

			// Tax records are added here, after the base conversion fills the account lines, so
			// the entry must not already hold any.
			JourEntryNonCash nonCashEntry = entry as JourEntryNonCash;
			SimplyAssert.IsTrue(nonCashEntry.JournalTaxes.Count == 0, "There shouldn't be any tax records in JournalnonCashEntry object yet!");

			base.ConvertJourEditToEntryInternal(edit, nonCashEntry);

			TaxDetail taxDetail = new TaxDetail();
			// A new JEntTax object is filled and added on every pass.
			foreach (GJSalesTaxLine taxLine in m_taxLines) {
				// One TaxDetail object is reset and saved again for each tax line, while each line
				// gets its own JEntTax. Amounts go in as home currency through ExchRate;
				// refundable tax goes to Tax and non-refundable to NonRef. Tax 10, other tax 2 and
				// taxable 100 make a Total of 112 and TotalTax of 12 before conversion.
				JEntTax jourTax = FiscalYearFactoryDomainData.CreateFactory(PostLastYear).CreateJEntTax();
				taxDetail.ResetAsAdded();
				TaxCodeDetail taxRateDetail = TaxInfoCache.Instance.GetTaxCodeDetail(taxLine.TaxCodeID, taxLine.TaxAuthID, 
					m_salesTaxModel.TaxRevision);
				taxDetail.Module = ModuleState.Module;
				taxDetail.TaxAuth = taxLine.TaxAuthID;
				taxDetail.Comment = CommentString;
				taxDetail.Source = SourceString;
				taxDetail.Date = JournalDate;
				taxDetail.Total = (taxLine.TaxAmount + taxLine.OtherTaxAmt + taxLine.TaxableAmt).ConvertToHomeAmount(ExchRate);
				taxDetail.Taxable = taxLine.TaxableAmt.ConvertToHomeAmount(ExchRate);
				taxDetail.Tax = taxRateDetail.Refundable ? taxLine.TaxAmount.ConvertToHomeAmount(ExchRate) : new Money(0.0); 
				taxDetail.NonRef = !taxRateDetail.Refundable ? taxLine.TaxAmount.ConvertToHomeAmount(ExchRate) : new Money(0.0);
				taxDetail.TotalTax = (taxLine.TaxAmount + taxLine.OtherTaxAmt).ConvertToHomeAmount(ExchRate);
				taxDetail.Version = FileVer.Instance.Vers;
				taxDetail.JourId = GetNextJourEntNumber() - 1;
				taxDetail.RecId = 0;
				taxDetail.Report = 1;
				taxDetail.Rate = taxLine.TaxRate;
				taxDetail.Status = TaxStatus.NoRemittance; 
				taxDetail.TaxCode = taxLine.TaxCodeID;
				taxDetail.TaxRevision = m_salesTaxModel.TaxRevision;
				taxDetail.Save();

				jourTax.JEntId = GetNextJourEntNumber() - 1;
				jourTax.CompId = 1;
				jourTax.TaxRevision = m_salesTaxModel.TaxRevision;
				CopyFromTaxContainerLine(jourTax, taxLine);
				nonCashEntry.JournalTaxes.Add(jourTax);
			}
		}
		protected override void ReverseTaxAmount(JourEntryNonCash entry) {
			entry.ReverseTaxAmount();
		}
	
		protected override	bool JournalHasNoSalesTax() {
			return false;
		}
		protected override
			JEntAcctEdit	CopyReverseJourEntryAcctLine(JourEdit adjRec, JEntAcctLine acctLine) {
			// The reversing line keeps account and comment and negates the amounts: home 250
			// becomes -250; the foreign amount is negated only for foreign lines.
			JEntAcctEdit reverseAcctLine = adjRec.AddNewJEntAcctLineAtEnd();
			reverseAcctLine.AccountNum = acctLine.AccountNumber;
			reverseAcctLine.HomeAmount = acctLine.HomeAmount * -1.0;
			if (!acctLine.IsHome) {
				reverseAcctLine.ForeignAmount = acctLine.ForeignAmount * -1.0;
			}

			reverseAcctLine.Comment = acctLine.Comment;
			return reverseAcctLine;
		}

		protected override void AfterJournalPosting() {
			// Warns about overdrawn accounts from the posted entry before the journal and its
			// recurring state are cleared for the next entry.
			base.AfterJournalPosting();
			JourEditRec.AdviceOverDrawn();
			ResetJournal(true, true);
		}

		protected void BalanceForeignEntries() {	
			// Only foreign entries are balanced; the last grid line's index is passed along.
			if (JourEditRec.IsForeign) {
				JourEditRec.BalanceForeignEntries(JourEditRec.IsForeign, GeneralJourLines.Count - 1, JourEditRec.Decimals, 0);
			}
		}

		protected void	RebuildOneJournalLine(int rowNum) {
			// Pairs grid line rowNum with entry line rowNum. A foreign amount of 100 at rate 1.25
			// gives a home amount of 125; home entries set only the home amount.
			bool isForeign = !JourEditRec.Currency.IsHome;
			GeneralJourLine jourLine = (GeneralJourLine) m_jourLines[rowNum];
			JEntAcctEdit acctLine = JourEditRec.GetJEntAcctLineAtPosition(rowNum);
			acctLine.AccountNum = jourLine.AccountNum;
			acctLine.Comment = jourLine.Comment;
			Money lineAmt = jourLine.GetAmount();
			if (isForeign) {
				acctLine.ForeignAmount = lineAmt;
				acctLine.HomeAmount = new Money(lineAmt.Amount * ExchRate);
			} else {
				acctLine.HomeAmount = lineAmt;
			}

			// Under exchange-rate allocation with multi-currency, project lines are recomputed:
			// after a currency switch each project's foreign amount is first seeded from its home
			// amount, then home = foreign * rate; a home entry clears project foreign amounts.
			// Under percentage allocation the project lines are copied again from the grid line.
			if (CompOther.Instance.UseMultiCurr && acctLine.NumberOfProjLines > 0 && AllocationMethod == ProjAllocMethod.EXCHANGE_RATE) {
				foreach (JEntProjEdit projLine in acctLine.JEntProjEdits) {
					if (isForeign) {
						JEntProjEdit projEditLine = projLine;
						if (m_currencyUtil.CurrencyPrevious.ID != CurrencyUsed.ID) {
							projEditLine.ForeignAmount = new Money(projEditLine.HomeAmount.Amount, CurrencyUsed);
						}
						projEditLine.HomeAmount = new Money(projEditLine.ForeignAmount.Amount * ExchRate);
					} else {
						projLine.ForeignAmount = new Money(0.0);
					}
				}
			} else if (acctLine.NumberOfProjLines > 0 && AllocationMethod == ProjAllocMethod.PERCENTAGE) {
				ReBuildProjectInfo(jourLine, acctLine);
			} 
		}

		protected int GetAcctEnterListQualifierBase() {
			// Builds a bit mask by OR, adding one bit only for home-currency entries under
			// multi-currency; GetAcctEnterListQualifier ORs in further bits and any non-zero flag
			// from the version factory.
			int qualifier = 1;
			if (CompOther.Instance.UseMultiCurr && CurrencyUsed.IsHome) {
				qualifier |= 4096;
			}

			return qualifier;
		}


		protected virtual int GetAcctEnterListQualifier() {
			int qualifier = GetAcctEnterListQualifierBase() | 256;
			if (!SimplySystem.Instance.InventoryNotIntegrated) {
				qualifier |= 4;
			}
			int accountFilterFlag = AEFactoryDomain.Instance.CreateGeneralJournalAEDiff().AccountFilterFlag();
			if (accountFilterFlag != 0) {
				qualifier |= accountFilterFlag;
			}

			return qualifier;
		}
		#endregion

		#region Private methods

		private	void	ClearAllLines() {
			// Leaves one blank grid line with a matching blank entry line.
			GeneralJourLines.Clear();
			JourEditRec.ClearJourEnt();
			AddNewJourLineAtEnd();
		}

 		private bool HasControlAccount() {
			// Reads the entry record, not the grid, so it reflects the last rebuild.
			foreach (JEntAcctEdit jEntEdit in JourEditRec.JEntAcctEdits) {
				if (AccountListRecMgr.Instance.IsControlAccount(jEntEdit.AccountNum)) {
					return true;
				}
			}
			return false;
		}

		private	bool	UserCanPostToControlAccounts() {
			return User.Instance.CanPostToControlAccount;
		}
		private bool CheckPostControlAccounts() {
			bool hasCtrlAcct = false;
			return CheckPostControlAccounts(out hasCtrlAcct);
		}
		private bool CheckPostControlAccounts(out bool hasCtrlAcct) {
			// An entry without control accounts passes; one with them needs the user's privilege
			// and the home currency.
			hasCtrlAcct = HasControlAccount();
			if (!hasCtrlAcct) {
				return true;
			}
			if(!UserCanPostToControlAccounts()) {
// You don't have privileges to post to control accounts.
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(146, "Journal", "GJPOST_CTRLACCT_NORIGHT"));
				return false;
			} 
			if(!CurrencyUsed.IsHome) {
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(146, "Journal", "GJPOST_FRGNCTRL_NOPOST"));
				return false;
			} 
			return true;
		}

		private	bool	CheckBeforePosting() {
			
			// Runs before the rest of IsJournalValidToPost: control accounts with a yes/no
			// confirmation, the original entry's control accounts when adjusting, that something
			// was entered, recurring changes, exchange rate, then every line.
			bool hasCtrlAcct = false;
			
			if (!CheckPostControlAccounts(out hasCtrlAcct)) {
				return false;
			}
			if (hasCtrlAcct) {
// You entered a general journal entry using a control account. These accounts, such as Inventory 
//	and Accounts Receivable, are automatically updated when you perform another accounting task. 
//	Although you can edit these accounts, doing so may cause your books to be out of balance.
				if (SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(0, new SimplyString("Journal", "GJPOST_CONTROLACCT"), 8820)) == AlertResult.NO) {
					return false;
				}
			}
			if (m_lookupUtil.IsInAdjusting && m_lookupUtil.OrgEntryHasCtrlAcct) {
				if(!UserCanPostToControlAccounts()) {
					SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(146, "Journal", "GJPOST_CTRLACCT_NORIGHT"));
					return false;
				}
// You are in the middle of an adjusting entry containing a control account. These accounts, such as Inventory 
//	and Accounts Receivable, are automatically updated when you perform another accounting task. 
//	Although you can edit these accounts, doing so may cause your books to be out of balance.

				if (SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(0, new SimplyString("Journal", "GJPOST_ADJCONTROLACCT"), 8820)) == AlertResult.NO) {
					return false;
				}
			}

			// something was entered
			if (!IsDirty) {	// see if the user actually entered any accounts or cleared all them;
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(98, "Journal", "NOACCOUNT"));
				FocusID = FOCUS_GRID;
				return false;
			}

			// for recurring entry
			if (m_rcEntryModel.RCLoaded && LinesIsEdited() && !m_rcEntryModel.AskAlertEntryChanged()) {
				return false;
			}

			if (!m_currencyUtil.ValidExchRate()) {
				return false;
			}

			if (!m_currencyUtil.CurCheckExchRate()) {
				return false;
			}

			if (!CheckEveryJournalLine(true)) {
				return false;
			}

			return true;
		}

		private	bool	CheckBalInHome(GeneralJourLine line) {
			// A foreign amount that converts to zero in home currency is refused with a warning.
			if (!CurrencyUsed.IsHome) {
				if (!line.GetAmount().Zero()) {	// foreign currency has amount
					if (line.GetAmount().ConvertToHomeAmount(ExchRate).Zero()) {
						Currencies.Instance.WarnBalanceZeroInHome();
						return false;
					}
				}
			} 
			return true;
		}

		private	bool 	CheckOneJournalLine(GeneralJourLine line, bool checkHomeBal) {
			// Reuses the grid ValidLine handler, so posting shows the same alerts as leaving a
			// line.
			GridValidEventArgs	args = new GridValidEventArgs(line);
			GenJourLine_ValidLine(null, args);
			if (!args.Valid) {
				return false;
			}
			if (checkHomeBal) {
				return CheckBalInHome(line);
			}
			return true;
		}


		private	bool 	CheckEveryJournalLine(bool checkHomeBal) {
			GridValidEventArgs	args = new GridValidEventArgs();

			// Stops at the first failing line.
			foreach (GeneralJourLine line in m_jourLines) {
				if (!CheckOneJournalLine(line, checkHomeBal)) {
					return false;
				}
			}
			return true;
		}
		
		private void ResetJournal(bool resetRC, bool afterPost) {
			// Clears lines, header text, tax lines and numbering, picks the latest tax revision
			// and ends any lookup. resetRC false keeps the loaded recurring entry, which
			// LoadRecurringEntry needs; AfterJournalPosting passes afterPost true.
			base.ResetJournal();
			m_currencyUtil.ResetCurrency();
			ClearAllLines();
			SourceString = "";
			CommentString = "";
			m_taxLines.Clear();
			m_taxLineNumber = 1;
			SalesTaxModel.TaxRevision = TaxInfoCache.Instance.GetLatestTaxRevision();
			SalesTaxModel.TaxLines.Clear();

			JournalLookupOption.CleanUp();
			if (resetRC) {
				m_rcEntryModel.ResetRcLoaded(afterPost);
			}
		}

		private	IListRecFilter CreateAccountListFilter() {
			// The filter carries both the qualifier bits and the current currency, so it must be
			// rebuilt after a currency change.
			return new AcctEnterListFilter(GetAcctEnterListQualifier()) { Currency = CurrencyUsed };
		}
		private	bool	FindForeignAccount(bool findAll, CurrencyInfo currToFind) {
			// findAll true looks for any line on a non-home-currency account; false looks for an
			// account in currToFind's currency. Lines without a valid account are skipped.
			foreach (GeneralJourLine jourLine in GeneralJourLines) {
				if (jourLine.AccountNum.IsValid()) {
					AccountListRec account = AccountListRecMgr.Instance.FindListRecByAcctNum(jourLine.AccountNum);
					SimplyAssert.IsTrue(null != account, "Only existing accounts could be selected in Journal");
					if (findAll) {
						if (account.Currency.IsHome) {
							continue;
						}
						return true;
					}
					if (account.Currency.ID == currToFind.ID) {
						return true;
					}
				}
			}
			return false;
		}

		private bool AccountStillPostable(Account account) {
			// Non-postable types, inventory asset accounts and the linked accounts tested below
			// can't take a general journal line.
			if (!account.AccountType.IsPostable()) {
				return false;
			}
			if (AccountRanges.Instance.IsAssetAcct(account.AcctNum) && account.IsInventAccount()) { // inventory account types
				return false;
			}
			if (LinkedAccounts.Instance.IsAcctARAP(account.AcctNum) ||
				IncomePrlSettings.Instance.AdvancedReceivable.EqualsNumAsID(account.AcctNum) ||
				LinkedAccounts.Instance.AcNholOwe.EqualsNumAsID(account.AcctNum)) {	// AR, AP, R8970k and R32290k
				return false;
			}
			return true;
		}

		private bool AccountCurrencyIsValid(GeneralJourLine line, Account account) {
			// Adjusting or single-currency books skip the test. Otherwise the account's currency
			// must still be the one recorded when the line's account was chosen, and a
			// home-currency entry needs a home-currency account.
			if (JournalLookupOption.IsInAdjusting) {
				return true;
			}

			if (!CompOther.Instance.UseMultiCurr) {	// normal case
				return true;
			}
			if (account.Currency.ID != line.AcctCurrencyID) {
				return false;
			}
			if (CurrencyUsed.IsHome && account.Currency.ID != CurrencyUsed.ID) {  // the entry is home currency only
				return false;
			}
			return true;
		}

		private bool CheckAccountInSharedMode() {
			// Outside shared mode nothing is re-checked. Each account is re-read and must still be
			// active, postable and in the recorded currency; the first failing test sets the
			// message, and the first failing account stops posting after earlier valid ones were
			// saved.
			if (!SimplySystem.Instance.SharedMode) {
				return true;
			}
			foreach (GeneralJourLine line in m_jourLines) {
				if (line.AccountNum.IsValid()) {
					Account accountClone = new Account();
					accountClone.ReadAccountByAcctNumExists(line.AccountNum);

					bool isValid = true;
					string errMsg = "";

					if (accountClone.Inactive) {
						isValid = false;
						errMsg = SimplyLanguage.Instance.GetString("io_error", "ACCTNOTACTIVE");
					}
					if (isValid && !AccountStillPostable(accountClone)) {
						isValid = false;
						errMsg = SimplyLanguage.Instance.GetString("io_error", "ACCTNOTPOSTABLE");

					}
					if (isValid && !AccountCurrencyIsValid(line, accountClone)) {
						isValid = false;
						errMsg = SimplyLanguage.Instance.GetString("io_error", "ACCTCHGTOFOREIGN");

					}
					if (isValid) {
						accountClone.Save();
					}
					if (!isValid) {
						accountClone.PlayLedgerErrorMessage((SimplyMessageId)68, errMsg, accountClone.GetAcctNumAndDesc());
						return false;
					}
				}
			}
			return true;
		}

		private	void	SaveApplyProjAllocFlag(int jourEntID) {
			// Stores whether projects were allocated to all lines, keyed by the entry number taken
			// before conversion.
			GenJourMiscBase misc = YearDiffUtility.Create(PostLastYear).CreateGenJourMisc();
			misc.JEntID = jourEntID;
			misc.AllocToAll = AllocateToAll;
			misc.Save();
		}

		private	Money	DefaultCredit() {
			// When debits exceed credits the difference is offered as credit: debits 300 and
			// credits 100 give 200; otherwise zero. DefaultDebit does the opposite.
			Money credit = DebitCreditDifference();
			return credit.IsPositive() ? credit : new Money(0.0, CurrencyUsed);
		}

		private	Money	DefaultDebit() {
			Money debit = DebitCreditDifference();
			return debit.IsNegative() ? debit * -1.0 : new Money(0.0, CurrencyUsed);
		}

		private	Money	DebitCreditDifference() {
			return TotalDebit - TotalCredit;
		}
		
		private	bool	AllocateInPercent() {
			// Percent allocation needs a currency with decimals; with zero decimals
			// IsProjectAllocationOK compares amounts instead.
			return CompOther.Instance.GJProjAllocMethod == ProjAllocMethod.PERCENTAGE &&
				JourEditRec.Decimals != 0;
		}

		private void	ReBuildProjectInfo(GeneralJourLine journalLine) {
			JEntAcctEdit acctLine = JourEditRec.GetJEntAcctLineAtPosition(GeneralJourLines.IndexOf(journalLine));
			ReBuildProjectInfo(journalLine, acctLine);
		}

		private void ReBuildProjectInfo(GeneralJourLine journalLine, JEntAcctEdit acctLine) {
			// Replaces every project line of the entry line with the grid line's allocation.
			acctLine.JEntProjEdits.Clear();
			foreach (ProjectAllocLine allocLine in journalLine.ProjAllocLines) {
				acctLine.InsertJEntProjEdit(allocLine.ProjectID, allocLine.Amount, allocLine.Percent);
			}
		}

		private GeneralJourLine AddNewJourLineAtPosition(int index) {
			AddNewJourLine(index);
			return (GeneralJourLine) GeneralJourLines[index++];
		}
		#endregion

		#region	Sales Taxes
		public void CheckTaxAccounts(bool save) {
			// EnableSalesTax is cleared and turned on again if any line with a non-zero amount
			// posts to the purchase or sales account of a reporting tax authority that has a valid
			// code. With save, matching lines are also written to the prestored lists.
			IBasicList taxAuthColl = TaxInfoCache.Instance.GetTaxAuthorityColl(m_salesTaxModel.TaxRevision);
			TaxCodeUtilAP tcUtilAP = new TaxCodeUtilAP();
			TaxCodeUtilAR tcUtilAR = new TaxCodeUtilAR();
			EnableSalesTax = false;
			
			if (save) {
				m_taxAcctPurchase.Clear();
				m_taxAcctRevenue.Clear();
			}

			bool firstAcctLine;
			bool firstAcctLine2;

		 	foreach (GeneralJourLine jourLine in m_jourLines) {
			 	if (jourLine.AccountNum.IsValid()) {
					// The header flags reset per journal line, so each line's first record in each
					// list is marked as header.
					firstAcctLine = true;
					firstAcctLine2 = true;
					foreach (TaxAuth taxAuth in taxAuthColl) {
						if (taxAuth.TaxRpt > 0) {
							// check for tax account match and that there is at least one valid tax code
							// tax authority and tax code are both valid if they are non-zero
							if (taxAuth.PurchaseAcctNum.EqualsNumAsID(jourLine.AccountNum) && 
								tcUtilAP.GJTaxHasValidCode(taxAuth.Id, m_salesTaxModel.TaxRevision)) {
								Money amount = jourLine.GetAmount();
								if (amount.NotZero()) {
									EnableSalesTax = true;
								}
								if (save) {
									// Stored amounts read debit minus credit in the purchase list
									// and credit minus debit in the revenue list, whatever the
									// account type: a 50 credit to a non-debit-type account is -50
									// as purchase and 50 as revenue.
									if (!AccountRanges.Instance.IsDebitType(jourLine.AccountNum)) {
										amount *= -1;
									}
									AddOneTaxAccountLine(m_taxAcctPurchase, taxAuth, jourLine, amount, firstAcctLine);
									firstAcctLine = false;
								}
							}
							if (taxAuth.SalesAcctNum.EqualsNumAsID(jourLine.AccountNum) &&
								tcUtilAR.GJTaxHasValidCode(taxAuth.Id, m_salesTaxModel.TaxRevision)) {
								Money amount = jourLine.GetAmount();
								if (amount.NotZero()) {
									EnableSalesTax = true;
								}
								if (save) {
									if (AccountRanges.Instance.IsDebitType(jourLine.AccountNum)) {
										amount *= -1;
									}
									AddOneTaxAccountLine(m_taxAcctRevenue, taxAuth, jourLine, amount, firstAcctLine2);
									firstAcctLine2 = false;
								}
							}
						}
					}
				}

			}
		}

		/// <summary>
		/// A journal line gets its tax line number once and reuses it for every record it adds.
		/// </summary>
		private void AddOneTaxAccountLine(IBasicList lines, TaxAuth taxAuth, GeneralJourLine jourLine, Money amount, bool isHeader) {
			GJSalesTaxModel.TaxAcctPrestore jourRec = new GJSalesTaxModel.TaxAcctPrestore();
			jourRec.IsAcctHeader = isHeader;
			jourRec.AccountNumber = jourLine.AccountNum;
			jourRec.Amount = amount.Amount;
			jourRec.TaxID = taxAuth.Id;
			jourRec.TaxName = taxAuth.Name;
			if (jourLine.GJTaxLineNumber == 0){
				jourLine.GJTaxLineNumber = m_taxLineNumber++;
			}
			jourRec.GJTaxLineNum = jourLine.GJTaxLineNumber;
			lines.Add(jourRec);
		}


		private	bool	CheckGJTaxLines() {
			// Passes with no tax lines. Otherwise the module's prestored list must not be empty,
			// and each header record needs a tax line with the same account and tax line number
			// whose tax amount equals the record's amount. Finally every tax line needs a non-zero
			// authority and code.
			bool retGood = true;

			if (m_taxLines.Count == 0) {
				return true;
			}

			if (ModuleState.TaxAcctsPrestored.Count == 0) {
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(147, "Alert", "ALRTGJTAXESCHANGED"));
				return false;
			}

			bool nextNotEqual = false;
			foreach (GJSalesTaxModel.TaxAcctPrestore taxAccount in ModuleState.TaxAcctsPrestored) {
				if (taxAccount.IsAcctHeader) {
					nextNotEqual = false;
					foreach (GJSalesTaxLine taxLine in m_taxLines) {
						if (taxLine.AccountNumber.Equals(taxAccount.AccountNumber) && taxLine.GJTaxLineNum == taxAccount.GJTaxLineNum) {
							if (taxLine.TaxAmount.Amount == taxAccount.Amount) {
								nextNotEqual = true;
							}
						}
					}	
					if (!nextNotEqual) {
						SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(147, "Alert", "ALRTGJTAXESCHANGED"));
						return false;
					}
				}
			}
						
			foreach (GJSalesTaxLine taxLine in m_taxLines) {
				if (taxLine.TaxAuthID == 0 || taxLine.TaxCodeID == 0) {
					SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(147, "Alert", "ALRTGJTAXESINCOMPLETE"));
					return false;
				}
			}
			return retGood;
		}

		private	void	CopyFromTaxContainerLine(IGJTaxLineToSave tax, GJSalesTaxLine line) {
			tax.AccountNumber = line.AccountNumber;
			tax.TaxAuth = line.TaxAuthID;
			tax.TaxCode = line.TaxCodeID;
			tax.Type = ModuleState.Module;
			tax.Tax = line.TaxAmount.Amount;
			tax.OthTax = line.OtherTaxAmt.Amount;
			tax.Taxable = line.TaxableAmt.Amount;
		}
		
		private	bool CopyToTaxContainerLine(IGJTaxLineToSave tax) {
			// A line whose rate can't be set is still added, with authority and code zeroed, which
			// CheckGJTaxLines reports as incomplete. Lines are numbered 1, 2, ... in the order
			// added.
			bool result = true;
			GJSalesTaxLine line = new GJSalesTaxLine(SalesTaxModel);
			line.TaxAuthID = tax.TaxAuth;
			line.TaxCodeID = tax.TaxCode;
			line.TaxAmount = new Money(tax.Tax, CurrencyUsed);
			line.TaxableAmt = new Money(tax.Taxable, CurrencyUsed);
			line.OtherTaxAmt = new Money(tax.OthTax, CurrencyUsed);
			line.AccountNumber = tax.AccountNumber;
			if ((result = SetLineTaxRate(line)) == false) {
				line.TaxAuthID = 0;
				line.TaxCodeID = 0;
			}
			SalesTaxLines.Add(line);
			line.GJTaxLineNum = (short) SalesTaxLines.Count;
			return result;
		}
		#endregion
		#region For Recurring Entries
		private	bool	LinesIsEdited() {
			if (((DataGridLine)m_jourLines[0]).LinesCollectionEdited()) { // this is enough
				return true;
			}
			if (m_taxLines.Count > 0) {
				if (((DataGridLine)m_taxLines[0]).LinesCollectionEdited()) { // this is enough
					return true;
				}
			}
			return false;
		}

		private	void	ResetLinesEdited() {
			((DataGridLine)m_jourLines[0]).ResetIsEditedFlag();
			if (m_taxLines.Count > 0) {
				((DataGridLine)m_taxLines[0]).ResetIsEditedFlag();
			}
		}
		#endregion

		#region Interface IJournalModel properties and functions
		public override bool InLookup { get { return JournalLookupOption.IsInLookup; } }

		/// <summary>
		/// Lines count for interface IJournalModel 
		/// </summary>
		public override	int		AllocLinesCount {
			get { return m_jourLines.Count; }
		}

		/// <summary>
		/// return a general line for interface IJournalModel 
		/// </summary>
		public override IJourLineToAlloc	GetJourLineByIndex(int ndx) {
			// Out-of-range indexes return the shared NULL line instead of throwing.
			if (m_jourLines.Count > 0 && ndx >= 0 && ndx < m_jourLines.Count) {
				return (IJourLineToAlloc)m_jourLines[ndx];
			}
			return JourLineToAllocBase.NULL;
		}

		/// <summary>
		/// GJ has an option to hide project allocations.
		/// </summary>
		public override bool HideProjAlloc { get { return CustomizeJournal.Instance.HideGenAlloc; } }

		/// <summary>
		/// property for interface IJournalModel 
		/// </summary>
		public override bool CheckHomeBalance { get { return true; } }

		/// <summary>
		/// Recalculate the journal lines after project allocation is done
		/// </summary>
		public override void AfterProjectAllocation() {
			// Without allocate-to-all only the grid's current row is copied again; with it every
			// line is.
			if (!AllocateToAll) {
				ReBuildProjectInfo((GeneralJourLine)GetJourLineByIndex(AllocModel.CurrentRow));
			} else {
				foreach (GeneralJourLine jourLine in GeneralJourLines) {
					ReBuildProjectInfo(jourLine);
				}
			}
		}

		#endregion
		#region IRecurringTransactions
		public bool CanBeStored { 
			get { 
				// Storable only outside lookup with a non-zero entry whose debits equal credits:
				// 100 against 100 qualifies, 0 against 0 doesn't.
				if (!InLookup) {
					if (TotalDebit.NotZero()) {
						return TotalDebit == TotalCredit;
					}
				}
				return false;
			}
		}
		public RcEntryModelBase RcEntryModel { get {return m_rcEntryModel;}}

		#region Load functions

		public bool LoadRecurringEntry() { 
			// The reset keeps the loaded recurring entry. Currency is set before the lines so
			// their amounts use it, and the edited flags are cleared last because loading the
			// lines marks them edited.
			ResetJournal(false, false);
			// this is set before the property to advance the date
			Date.Date = CurrentRcEntry.GetDateForPosting();
			PostPropertySet("Date", Date);
			SourceString = CurrentRcEntry.Source;
			CommentString = CurrentRcEntry.Comment;
			if (CurrentRcEntry.CurrencyUsed != null) {
				CurrencyUtil.SetCurrencyAndCheckRate(Currencies.Instance.GetCurrency(CurrentRcEntry.CurrencyUsed.ID));
			} else if (!CompOther.Instance.UseMultiCurr && CurrentRcEntry.ForeignCurrency) {
				// Without multi-currency a foreign recurring entry only warns and still loads.
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(148, "Rcentry", "RCALRTNOMULTICURR"));
			}
			LoadRcEntryLines();
			LoadRcTaxLines();
			ResetLinesEdited();
			return true;
		}


		#endregion
		#region store functions
		public bool CheckBeforeStore() {
			// Checks exchange rate, control accounts and tax lines; then each line must be blank
			// (no account, no amount) or complete (account and amount). An amount without an
			// account, or an account without an amount, blocks storing.
			if (!m_currencyUtil.ValidExchRate()) {
				return false;
			}

			if (!CheckPostControlAccounts()) {
				return false;
			}

			CheckTaxAccounts(true);
			if (!CheckGJTaxLines()) {
				m_salesTaxModel.RedoLines = true;
				DoSalesTax();				// go to tax dialog
				return false;
			}

			foreach (GeneralJourLine genLine in GeneralJourLines) {
				if (!genLine.AccountNum.IsValid()) {
					if (genLine.Debit.Amount == 0.0 && genLine.Credit.Amount == 0.0) {
						continue;
					}

				}
				if (genLine.AccountNum.IsValid()) {
					if (genLine.Debit.Amount != 0.0 || genLine.Credit.Amount != 0.0) {
						continue;
					}
				}
				return false;
			}

			Date.IsValidDate();

			return true;
		}

		public void StoreRcEntryDetails(RcEntryHeader blockRecord) {
			RcEntryGJ calendarBlock = (RcEntryGJ) blockRecord;
			calendarBlock.Source = SourceString;
			calendarBlock.Comment = CommentString;
			calendarBlock.CurrencyUsed = Currencies.Instance.GetCurrency(CurrencyUsed.ID);
			if (CompOther.Instance.UseMultiCurr && !CurrencyUsed.IsHome) {
				calendarBlock.ForeignCurrency = true;
				calendarBlock.ExchRate = ExchRate;
			} else {
				calendarBlock.ForeignCurrency = false;
				calendarBlock.ExchRate = 0.0;
			}
			calendarBlock.AlocToAll = AllocateToAll;
			short lineNumber = 0;
			// Only account lines with an amount in the entry's currency are stored, numbered from
			// 1 in stored order; skipping zero amounts also keeps the percent division below from
			// dividing by zero.
			foreach (JEntAcctEdit acct in JourEditRec.JEntAcctEdits) {
				if (acct.AccountNum.IsValid()) {
					if (CurrencyUsed.IsHome && acct.HomeAmount.Zero()) {
						continue;
					}
					if (!CurrencyUsed.IsHome && acct.ForeignAmount.Zero()) {
						continue;
					}
					RcEntryGJAccount	rcAcct = new RcEntryGJAccount();
					rcAcct.AccountNumber = acct.AccountNum;
					rcAcct.Amt = CurrencyUsed.IsHome ? acct.HomeAmount.Amount : acct.ForeignAmount.Amount;
					rcAcct.Comment = acct.Comment;
					rcAcct.LineNum = ++lineNumber;
					short lineNumberPj = 1;
					foreach (JEntProjEdit proj in acct.JEntProjEdits) {
						RcEntryGJProject	rcProj = new RcEntryGJProject();
						rcProj.ProjectID = proj.ProjectID;
						rcProj.LineNumPj = lineNumberPj++;
						rcProj.LineNumAc = lineNumber;
						// Percentage method stores the percent and derives the amount: 25 percent
						// of 200 is 50. Otherwise the amount is stored and the percent derived: 50
						// of 200 is 25, reduced to the home currency's decimals.
						if (AllocModel.AllocationMethod == ProjAllocMethod.PERCENTAGE) {
							rcProj.Amt2 = proj.Percent;
							if (proj.Percent != 0.0) {
								rcProj.Amt1 = ((CurrencyUsed.IsHome ? acct.HomeAmount : acct.ForeignAmount) * (proj.Percent/100.0)).Amount;
							}
						} else {
							rcProj.Amt1 = (CurrencyUsed.IsHome ? proj.HomeAmount : proj.ForeignAmount).Amount;
							rcProj.Amt2 = MiscDll.DiscardDecs(rcProj.Amt1 / rcAcct.Amt * 100.0, Currencies.Instance.GetHomeCurrencyDec());
						}
						rcAcct.ProjectLines.Add(rcProj);
					}
					calendarBlock.AccountLines.Add(rcAcct);
				}
			}

			lineNumber = 1;
			// Only complete tax lines with a taxable amount are stored.
			foreach (GJSalesTaxLine taxLine in m_taxLines) {
				if (taxLine.TaxAuthID != 0 && taxLine.TaxCodeID != 0) {
					if (!taxLine.TaxableAmt.Zero()) {
						RcEntryGJTax	gjRcTax = new RcEntryGJTax();
						CopyFromTaxContainerLine(gjRcTax, taxLine);
						gjRcTax.LineNum = lineNumber++;
						calendarBlock.TaxLines.Add(gjRcTax);
					}
				}
			}
		}

		public	void AfterRcEntryStored() {
			ResetLinesEdited();
		}

		public		string		GetDefaultStoreName() {
			return CommentString;
		}

		private void LoadRcEntryLines() {
			AccountRecallUtil			accountRecall = new AccountRecallUtil((ListRecFilter)AccountListModel.Filter);
			ProjectRecallUtil			projectRecall = new ProjectRecallUtil((ListRecFilter)AllocModel.ProjectListModel.Filter);
			AllocateToAll = CurrentRcEntry.AlocToAll;
			// the flag is temperarily used to determine if it's the first line to allocate;
			// the data is loaded when the RC model is initialized and cannot be read again
			bool needInitProrate = AllocateToAll;
			// Lines are inserted at positions 0, 1, 2 ...; lineNumber is bumped first, so recall
			// messages get 1-based numbers while RebuildOneJournalLine gets lineNumber - 1.
			int lineNumber = 0;		// the first RC enty account line's LineNum is 0
			foreach (RcEntryGJAccount acctLine in CurrentRcEntry.AccountLines) {
				GeneralJourLine newLine = AddNewJourLineAtPosition(lineNumber++);
				newLine.Comment = acctLine.Comment;
				// An unavailable account leaves the line without one after a message.
				if (accountRecall.LedgerAvailableForRecall(acctLine.AccountNumber, lineNumber) != null) {
					newLine.AccountNum = acctLine.AccountNumber;
				} else {
					string errorMsg = AccountRecallUtil.ConstructAccountMsg(acctLine.AccountNumber, SimplyLanguage.Instance.GetString("Rcentry", "RCALRTNOACCTPROJ"));
					accountRecall.DisplayRecallMessage(lineNumber, errorMsg);
				}
				// The side is chosen by whether the stored amount raises the account's balance,
				// and the absolute value goes in.
				if (AccountRanges.Instance.BalanceIncrease(newLine.AccountNum, acctLine.Amt)) {
					newLine.Debit = new Money(MiscDll.Fabs(acctLine.Amt), CurrencyUsed);
				} else {
					newLine.Credit = new Money(MiscDll.Fabs(acctLine.Amt), CurrencyUsed);
				}
				// Project lines for an account that can't take allocations are dropped with a
				// warning.
				if (acctLine.ProjectLines.Count > 0 && !AcctNum.CanAllocAcct(newLine.AccountNum)) {
					string errorMsg = AccountRecallUtil.ConstructAccountMsg(acctLine.AccountNumber, SimplyLanguage.Instance.GetString("Alert", "ALRTDISTOFF"));
					SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(245, errorMsg));
					// don't carry the project lines in
					RebuildOneJournalLine(lineNumber - 1);
					continue;
				}
				RebuildOneJournalLine(lineNumber - 1); // fill in JourEditRec before project allotment
				foreach (RcEntryGJProject project in acctLine.ProjectLines) {

					if (projectRecall.LedgerAvailableForRecall(project.ProjectID, lineNumber) != null) {
						ProjectAllocLine newProject = new ProjectAllocLine(newLine);
						newProject.ProjectID = project.ProjectID;
						newProject.Amount = new Money(project.Amt1, CurrencyUsed);
						newProject.Percent = project.Amt2;
						newLine.ProjAllocLines.Add(newProject);
					}
				}
				ReBuildProjectInfo(newLine);

				// The first line decides prorating: its project split seeds the allocation model,
				// and if it has none allocate-to-all is turned off.
				if (needInitProrate) {
					needInitProrate = false;
					if (newLine.ProjAllocLines.Count > 0) { // the project is within range
						AllocModel.InitializeAllocLines(newLine.ProjAllocLines);
					} else {
						AllocateToAll = false;
					}
				}
			}
			BalanceForeignEntries();
		}

		private bool AcctOkayForTaxes(IAcctNum acctNum) {
			// True when the account is the sales or purchase account of a reporting tax authority
			// with a valid code.
			IBasicList taxAuthColl = TaxInfoCache.Instance.GetTaxAuthorityColl(m_salesTaxModel.TaxRevision);
			TaxCodeUtilAP tcUtilAP = new TaxCodeUtilAP();
			TaxCodeUtilAR tcUtilAR = new TaxCodeUtilAR();
			foreach (TaxAuth taxAuth in taxAuthColl) {
				if (taxAuth.TaxRpt > 0) {
					// check for tax account match and that there is at least one valid tax code
					// tax authority and tax code are both valid if they are non-zero
					if (taxAuth.SalesAcctNum.EqualsNumAsID(acctNum) 
						&& tcUtilAR.GJTaxHasValidCode(taxAuth.Id, SalesTaxModel.TaxRevision)) {
						return true;
					}
					if (taxAuth.PurchaseAcctNum.EqualsNumAsID(acctNum) 
						&& tcUtilAP.GJTaxHasValidCode(taxAuth.Id, SalesTaxModel.TaxRevision)) {
						return true;
					}
				}
			}
			return false;
		}

		private	bool		SetLineTaxRate(GJSalesTaxLine line) {
			// Fails when the authority is missing, not reporting, without a valid code for the
			// current module, or the code has no detail; otherwise copies the rate.
			TaxAuth	taxAuth = TaxInfoCache.Instance.GetTaxAuth(line.TaxAuthID, SalesTaxModel.TaxRevision);
			if (taxAuth == null) {
				return false;
			}
			if (taxAuth.TaxRpt <= 0 || !ModuleState.TaxUtil.GJTaxHasValidCode(taxAuth.Id, SalesTaxModel.TaxRevision)) {
				return false;
			}
			TaxCodeDetail taxCodeDetail = TaxInfoCache.Instance.GetTaxCodeDetail(line.TaxCodeID, line.TaxAuthID, SalesTaxModel.TaxRevision);
			if (taxCodeDetail == null) {
				return false;
			}
			line.TaxRate = taxCodeDetail.Percent;
			return true;
		}

		private void LoadRcTaxLines() {
			if (CurrentRcEntry.TaxLines.Count <= 0) {
				return;
			}
			bool taxAcctRemoved = false;		// check single user mode and tax was changed
			bool taxRemoved = false;			// check if tax was changed
			// Sales versus purchase comes from the first tax line. Lines whose account no longer
			// takes taxes are skipped; lines whose rate is gone are still added incomplete. Each
			// kind of problem gives one alert.
			SalesTaxModel.IsSales = CurrentRcEntry.TaxLines[0].IsSalesTax;
			foreach (RcEntryGJTax taxLine in CurrentRcEntry.TaxLines) {
				if (!AcctOkayForTaxes(taxLine.AccountNumber)) {
					taxAcctRemoved = true;
					continue;
				}
				if (!CopyToTaxContainerLine(taxLine)) {
					taxRemoved = true;
					continue;
				}
			}
			if (taxAcctRemoved) {
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(149, "Rcentry", "RCALRTTAXACCTREMOVED"));
			}
			if (taxRemoved) {
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(149, "Rcentry", "RCALRTTAXREMOVED"));
			}
			// auto check if all accounts are still the same
			CheckTaxAccounts(false);

		}
		#endregion
		#endregion

		#region IJourEditReportSource
		public override int		ReportID { get { return 521; } }
		public override string	ReportTitle { get { return TerminologyBridge.Create().GenJourReportTitle; } }
		#endregion
		#region ILookupJournal
		public bool IsLookupMode {get {return InLookup;} }
		public bool IsAdjustMode {get {return m_lookupUtil.IsInAdjusting;}}
		public JournalLookupOption JournalLookupOption {
			get { return m_lookupUtil; }
			set { 
				m_lookupUtil = value as GeneralJournalLookupOption;
			}
		}
		/// <summary>
		/// called from look up common dialog
		/// </summary>
		/// <param name="key">journal number</param>
		public bool LoadLookupJournal(object key, bool lastYear, bool adjusting) {
			// Adjusting requires the entry to be adjustable; reversed entries and reversals are
			// refused in both modes.
			int journalEntID = (int)key;
			if (adjusting && !CanAdjustEntry(journalEntID)) {
				return false;
			}
			YearDiffUtility		yearDiff = YearDiffUtility.Create(lastYear);
			JourEntryNonCash entry = yearDiff.CreateJournalEntry();

			if (!entry.ReadWholeRecord(journalEntID)) {
				return false;
			}

			if (entry.IsReversedOrReversal()) {
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(150, "Adjust", "ADJ_NOTRAN"));
				return false;
			}

			GenJourMiscBase misc = yearDiff.CreateGenJourMisc();
			misc.JEntID = journalEntID;
			misc.Load();

			if (adjusting) {
				return LoadJournalForAdjust(entry, misc);
			} else {
				return LoadJournalForLookup(entry, misc, lastYear);
			}
		}

		private	bool LoadJournalForAdjust(JourEntryNonCash entry, GenJourMiscBase misc) {
			// Notes whether the original entry touches a control account, which CheckBeforePosting
			// checks again at posting and the version factory may refuse here.
			foreach (JEntAcctLine acctLine in entry.JournalAccounts) {
				if (AccountListRecMgr.Instance.IsControlAccount(acctLine.AccountNumber)) {
					m_lookupUtil.OrgEntryHasCtrlAcct = true;
					break;
				} 
			}
			if (!AEFactoryDomain.Instance.CreateGeneralJournalAEDiff().CanAdjustWithCtrlAcct(entry, m_lookupUtil.OrgEntryHasCtrlAcct)) {
				return false;
			}

			ProjectRecallUtil		projectRecall = new ProjectRecallUtil((ListRecFilter)AllocModel.ProjectListModel.Filter);
			LoadJournal(entry, misc, projectRecall);
			

			JournalWindowTitle = DefaultJournalName + SimplyLanguage.Instance.GetString("Adjust", "ADJ_ADJUST") + entry.Source;
			JournalLookupOption.JournalEntryAuditStamp = entry.AuditStamp;

			JournalLookupOption.IsInAdjusting = true;
			return true;
		}

		private	bool LoadJournalForLookup(JourEntryNonCash entry, GenJourMiscBase misc, bool lastYear) {
			// project unavailable are still inserted into journal with a warning message
			ProjectRecallUtil		projectRecall = new ProjectRecallUtil((ListRecFilter)AllocModel.ProjectListModel.Filter, false);
			LoadJournal(entry, misc, projectRecall);

			JournalWindowTitle = DefaultJournalName + TerminologyBridge.Create().GJLookupPostfix;

			m_lookupUtil.IsInLookup = true;
			m_lookupUtil.LastYear = lastYear;
			return true;
		}

		private	void	LoadJournal(JourEntryNonCash entry, GenJourMiscBase misc, ProjectRecallUtil projectRecall) {
			// ResetJournal clears everything, lookup state included, before the header is copied;
			// currency and rate come before the lines so their amounts use them.
			ResetJournal();
			SourceString = entry.Source;
			CommentString = entry.Comment;
			JournalDate = entry.JourDate;
			CurrencyUsed = entry.Currency;
			ExchRate = entry.ExchRate;
			LoadJournalLines(entry, misc, projectRecall);
			LoadTaxLines(entry);
			
			JourEditRec.Comment2 = entry.Comment2;
			JourEditRec.DateComment2 = entry.Cmt2Date;
			m_lookupUtil.JournalNumInUse = entry.ID;
		}

		private void LoadJournalLines(JournalEntry entry, GenJourMiscBase misc, ProjectRecallUtil projectRecall) {
			AccountRecallUtil		accountRecall = new AccountRecallUtil((ListRecFilter)AccountListModel.Filter);
			AllocateToAll = misc.AllocToAll;
			// the flag is temperarily used to determine if it's the first line to allocate;
			// the data is loaded when the RC model is initialized and cannot be read again
			bool needInitProrate = AllocateToAll;
			int lineNumber = 0;		// the first RC enty account line's LineNum is 0
			foreach (JEntAcctLine acctLine in entry.JournalAccounts) {
				// Zero account lines are skipped and the side is picked by account type. Percent
				// is project amount / line amount * 100 reduced to 2 decimals: 50 of 150 gives
				// 33.33.
				if (acctLine.GetAmount().Zero()) {
					continue;
				}
				GeneralJourLine newLine = AddNewJourLineAtPosition(lineNumber++);
				if (SimplySystem.Instance.SharedMode) {
					accountRecall.LedgerAvailableForRecall(acctLine.AccountNumber, lineNumber);
				}
				newLine.AccountNum = acctLine.AccountNumber;
				newLine.AcctCurrencyID = 0;
				newLine.Comment = acctLine.Comment;
				if (AccountRanges.Instance.IsDebitType(acctLine.AccountNumber)) {
					newLine.Debit = acctLine.GetAmount();
				} else {
					newLine.Credit = acctLine.GetAmount();
				}
				RebuildOneJournalLine(lineNumber - 1); // fill in JourEditRec before project allotment
				if (acctLine.ProjectLines.Count == 0 || !AcctNum.CanAllocAcct(newLine.AccountNum)) {
					continue;
				}
				foreach (JEntProjLine project in acctLine.ProjectLines) {
					if (projectRecall.LedgerAvailableForRecall(project.ProjectID, lineNumber) != null) {
						ProjectAllocLine newProject = new ProjectAllocLine(newLine);
						newProject.ProjectID = project.ProjectID;
						newProject.Amount = project.GetAmount();
						newProject.Percent = MiscDll.DiscardDecs(project.GetAmount().Amount / acctLine.GetAmount().Amount* 100.0, 2);
						newLine.ProjAllocLines.Add(newProject);
					}
				}
				ReBuildProjectInfo(newLine);
				// A missing project turns prorating off for the whole entry.
				if (projectRecall.LedgerMissing) {
					projectRecall.DisplayLedgerMissingMessage(lineNumber);
					needInitProrate = AllocateToAll = false;	// not enough for prorating
				}
				if (needInitProrate) {
					needInitProrate = false;
					if (newLine.ProjAllocLines.Count > 0) { // the project is within range
						AllocModel.InitializeAllocLines(newLine.ProjAllocLines);
					} else {
						AllocateToAll = false;
					}
				}
			}
		}

		private	void LoadTaxLines(JourEntryNonCash entry) {
			if (entry.JournalTaxes.Count == 0) {
				return;
			}
			// Sales or purchase and the tax revision come from the first tax record.
			JEntTax tax = entry.JournalTaxes[0] as JEntTax;
			IsSalesTax = tax.IsSalesTax;
			SalesTaxModel.TaxRevision = tax.TaxRevision;
			foreach (JEntTax taxLine in entry.JournalTaxes) {
				CopyToTaxContainerLine(taxLine);
			}
			// auto check if all accounts are still the same
			CheckTaxAccounts(false);
		}

		private bool CanAdjustEntry(int journalNum) {
			if (AccountantCopy.Read().IsJournalAdjustable(journalNum)) {
				return true;
			}
			SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(151, "AccountantCopy", "ACCT_COPY_NO_ENTRIES_ADJ"));
			return false;
		}
		
		public bool	AdjustFromLookup() {
			// Only a this-year entry shown in lookup can be reopened for adjusting.
			if (!m_lookupUtil.IsInLookup) {
				return false;
			}
			if (m_lookupUtil.LastYear) {
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(152, "Journal", "GJ_LYENTRY_NOADJ"));
				return false;
			}
			return LoadLookupJournal(m_lookupUtil.JournalNumInUse, m_lookupUtil.LastYear, true);
		}

		JournalEntryLookupOption GJQuickLookup(ref bool updateUI) {
			// Searches this fiscal year's entries with the same source, keeping normal,
			// non-reversed entries whose source matches exactly and that aren't the one being
			// adjusted. Unsaved lines need confirmation. One match is loaded for adjusting
			// directly; several return the lookup option filled with fiscal dates and source for
			// the UI to list.
			updateUI = false;
			JournalEntryTYList allEntries = new JournalEntryTYList() ;
			allEntries.Load(new JournalEntryFilter(0, Company.Instance.FiscalStart, Company.Instance.FiscalEnd, m_source, 0));
			List<JournalEntry> allowedEntries = new List<JournalEntry>();
			if (allEntries.Count == 0) {
				return null;
			}
			foreach (JournalEntry entry in allEntries) {
				if (entry.Type != JOURNALTYPES.NORMAL) {
					continue;
				}
				if (entry.IsReversedOrReversal()) {
					continue;
				}
				if (entry.Source != m_source) {
					continue;
				}
				if (m_lookupUtil.IsInAdjusting && m_lookupUtil.JournalNumInUse == entry.ID) {
					continue;
				}

				allowedEntries.Add(entry);
			}
			if (allowedEntries.Count == 0) {
				return null;
			}

			if (allowedEntries.Count > 0 && IsDirty) {
				if (SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(0, "Journal", "UNDOJOURNAL")) == AlertResult.NO) {
					return null;
				}
			}
			if (allowedEntries.Count == 1) {
				updateUI = LoadLookupJournal(allowedEntries[0].ID, false, true);
				return null;
			} 

			JournalEntryLookupOption option = JournalLookupOption as JournalEntryLookupOption;

			option.StartDate.Date = Company.Instance.FiscalStart;
			option.EndDate.Date = Company.Instance.FiscalEnd;
			option.Source = m_source;
			return option;
		}
		#endregion
		#region Support for IJournalWithCurrency

		public	JournalCurrencyUtil		CurrencyUtil { get { return m_currencyUtil; } }
		public string AdjustToolTipString { get { return TerminologyBridge.Create().AdjustGenJournalToolTip; } }
		public string AdjustMenuItemString { get { return TerminologyBridge.Create().AdjustGenJournalMenuItemString; } }
		public string AdjustStatusString { get { return SimplyLanguage.Instance.GetString("Status", "STAT_JOMU_ADJTRN"); } }
		public string LookupToolTipString { get { return TerminologyBridge.Create().LookupGenJournalToolTip; } }
		public string LookupMenuItemString { get { return TerminologyBridge.Create().LookupGenJournalMenuItemString; } }
		public string LookupStatusString { get { return TerminologyBridge.Create().LookupGenJournalMenuStatusString; } }

		public	void	AfterCurrencyChanged() {
			// The filter is rebuilt before the entry so the account list follows the new currency.
			m_accountListModel.Filter = CreateAccountListFilter();
			RebuildJournalEntry();
		}
		public	void	AfterExchRateChanged() {
			RebuildJournalEntry();
		}

		public	bool	ValidNewCurrency(CurrencyInfo newCurrency) {
			// Switching to home currency while lines use foreign accounts needs confirmation and
			// clears the lines. Switching to a foreign currency is refused with control accounts,
			// and needs confirmation and clears the lines when lines already use accounts in the
			// current foreign currency.
			if (newCurrency.IsHome) {
				if (FindForeignAccount(true, newCurrency)) {
					if (SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(0, "Alert", "ALRTUSINGFOREIGNACCT")) == AlertResult.NO) {
						return false;
					}
					ClearAllLines();
				}
			} else {
				if (HasControlAccount()) {
					string msg = SimplyLanguage.Instance.GetString("Journal", "GJPOST_NOFRGNCURR");
					msg = string.Format(msg, TerminologyBridge.Create().GeneralJournalName);
					SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(246, msg));
					return false;
				}
				if (JourEditRec.IsForeign && FindForeignAccount(false, JourEditRec.Currency)) {
					string msg = SimplyLanguage.Instance.GetString("Alert", "ALRTUSINGWRONGFOREIGNACCT");
					msg = string.Format(msg, JourEditRec.Currency.Description);
					if (SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(0, msg)) == AlertResult.NO) {
						return false;
					}
					ClearAllLines();
				}
			}
			return true;
		}
		#endregion
	}
}
