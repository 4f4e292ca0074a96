using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

using Sage.Simply.Domain.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;

using Simply.Domain.Utility;
using Simply.Domain.HomeWindows.SecondarySetup.VendorCustomer;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataAccess;
using Sage.Simply.Common;
using Sage.Simply.InteropToLegacy;
using Simply.Domain.Ledgers;
using Sage.Simply.DataTypes;

namespace Simply.Domain.HomeWindows.SecondarySetup
{
	public class SecSetupAccountModel : SecSetupLedgerModel
	{
        public const int NOLINEINVALID = 0;

		#region Private Members
		private AcctNum acctNum;
		private int currentAcctNum;

        private bool m_enableValidateButton;

		private Dictionary<int, ListItemCollection> m_cacheClass = new Dictionary<int, ListItemCollection>();
		private Dictionary<int, ListItemCollection> m_cacheType = new Dictionary<int, ListItemCollection>();
		
		// List of non postable account number that are under a subtotal/toal.
		// We do not want these account number to count when we are cycling through posting account numbers.
		private List<int> m_nonPostableAcctList = new List<int>();

        private IAskAlertAcctSelect m_iAskAlertAcctSelect;
        private IAskAlertDRCRBalanceSelect m_iAskAlertDRCRBalanceSelect;
		#endregion

		#region Constructor
		public SecSetupAccountModel()
		{
			// The Validate button starts enabled only when the stored chart of accounts is already
			// out of order. The check runs silently here, with no prompt.
			EnableValidateButton = CheckAccountOrder(false, true) != NOLINEINVALID;
		}
		#endregion

		#region Public Member
		public IAskAlertAcctSelect AskAlertAcctSelect
		{
			get { return m_iAskAlertAcctSelect; }
			set { m_iAskAlertAcctSelect = value; }
		}

        public IAskAlertDRCRBalanceSelect AskAlertDRCRBalanceSelect
        {
            get { return m_iAskAlertDRCRBalanceSelect; }
            set { m_iAskAlertDRCRBalanceSelect = value; }
        }

		public bool ShowForeignBalanceColumn
		{
			get { return CompOther.Instance.UseMultiCurr; }
		}

		public override int ContainerId
		{
			get { return Simply.Domain.Support.ContainerIDs.IDC_CNT_SEC_SETUP_ACCT; }
		}

		public bool BalanceEntryReadOnly
		{
			get { return Company.Instance.ReadyGEN; }
		}

		public override bool ModuleCompleteVisible
		{
			get { return !Company.Instance.ReadyGEN; }
		}

		public override bool ModuleHistoryComplete
		{
			// Control has 2 statuses based on Company.ReadyGEN
			get { return Company.Instance.ReadyGEN; }
		}

		public override MODULES Module
		{
			get { return MODULES.MYBUS; }
		}

		public override SIMPLY_BOOK_ID BookId
		{
			get { return SIMPLY_BOOK_ID.TABENT; }
		}

		public override ListRecMgr ListRecManager
		{
			get { return AccountListRecMgr.Instance; }
		}

		public string AcctBalanceHeader
		{
			get
			{
				if (ModuleHistoryComplete)
				{
					return SimplyLanguage.Instance.GetString("NET_SecSetup", "SS_ACCTBAL");
				}
				return SimplyLanguage.Instance.GetString("NET_SecSetup", "SS_ACCTBALHIST");
			}
		}

		public string ForeignAcctBalanceHeader
		{
			get
			{
				if (ModuleHistoryComplete)
				{
					return SimplyLanguage.Instance.GetString("NET_SecSetup", "SS_FOREIGNACCTBAL");
				}
				return SimplyLanguage.Instance.GetString("NET_SecSetup", "SS_FOREIGNACCTBALHIST");
			}
		}

        public bool EnableValidateButton
        {
            get { return m_enableValidateButton; }
            set
            {
                if (this.EnableValidateButton != value)
                {
                    try
                    {
                        PrePropertySet("EnableValidateButton", EnableValidateButton, value);
                        m_enableValidateButton = value;
                    }
                    finally
                    {
                        PostPropertySet("EnableValidateButton", value);
                    }
                }
            }
        } 

		/// <summary>
		/// The property name for binding Balance column of gridview
		/// </summary>
		public string AcctBalanceProperty
		{
			get
			{
				if (ModuleHistoryComplete)
				{
					return "CurrentAcctBalance";
				}
				return "StartAcctBalance";
			}
		}

		public string ForeignAcctBalanceProperty
		{			
			get
			{
				if (ModuleHistoryComplete)
				{
					return "CurrentForeignAcctBalance";
				}
				return "StartForeignAcctBalance";
			}
		}

		#endregion

		#region LedgerModel abstract override methods
		protected override LedgerObserver LedgerObserver
		{
			get { return AccountLedgerObserver.Instance; }
		}

		protected override LedgerObserver GridLedgerObserver
		{
			get { return AccountListGridViewObserver.Instance; }
		}

		public override string LedgerName
		{
			get { return SimplyLanguage.Instance.GetString("ledger", "GEN_ACCT"); }
		}

		public override string LedgerNameVar
		{
			get { return SimplyLanguage.Instance.GetString("NET_secsetup", "MENUGEN"); }
		}

		public override string LedgerNamePlural
		{
			get {return SimplyLanguage.Instance.GetString("compwind", "COMPGENL");}
		}

		public override string LedgerNamePluralVar
		{
			get { return SimplyLanguage.Instance.GetString("NET_secsetup", "GEN_PLURAL"); }
		}

		public override string SecSetupTutorial
		{
			get { return "account.exe"; }
		}
		#endregion

		#region ReadOnly delegates
		public void AccountBalanceReadOnly(object sender, GridValidEventArgs e)
		{
			AccountSecSetupGridLine gridLine = e.SelectedLine as AccountSecSetupGridLine;
			// Balances of non-postable rows, and all balances once history is complete, cannot be
			// edited.
			if (!gridLine.IsPostable() || Company.Instance.ReadyGEN)
			{
				e.Valid = false;
			}
		}
		public void PostedAccountReadOnly(object sender, GridValidEventArgs e)
		{
			AccountSecSetupGridLine gridLine = e.SelectedLine as AccountSecSetupGridLine;
			if (!gridLine.CanChangeAccountNumber)
			{
				e.Valid = false;
			}
		}

		public void ForeignAccountBalanceReadOnly(object sender, GridValidEventArgs e)
		{
			AccountSecSetupGridLine gridLine = e.SelectedLine as AccountSecSetupGridLine;
			if (!gridLine.IsPostable() || !gridLine.IsForeignAccount() || Company.Instance.ReadyGEN)
			{
				e.Valid = false;
			}
			// SR 46354
			// We do not allow user to enter Equity, Income and Cost of sale foreign account directly
			if (!gridLine.IsEmpty())
			{
				if ((gridLine.AcctClass != (int)AccountClass.Revenues) && (gridLine.AcctClass != (int)AccountClass.Equity)
					&& (gridLine.AcctClass != (int)AccountClass.Revenues) && (gridLine.AcctClass != (int)AccountClass.Equity)
					&&(gridLine.AcctClass != (int)AccountClass.Revenues) && (gridLine.AcctClass != (int)AccountClass.Equity))
				{
					e.Valid = false;
				}
			}
		}
		#endregion

		#region Public methods
		#region SecSetupWindow interface
		public override DataGridLine CreateNewLineForInsert(int row)
		{
			currentAcctNum = ((AccountSecSetupGridLine)this.GridLines[row]).AcctNumber;

			// A blank row has account number 0, so there is no upper bound to take a midpoint
			// against.
			if (currentAcctNum == 0)
				return null;

			// A zero from GetPreviousAccountNum means no number fits at this level, so the insert
			// is refused and CanInsert shows the "cannot insert" alert.
			int prevAcctNum = GetPreviousAccountNum();
			if (prevAcctNum == 0)
				return null;

            // The midpoint is taken on the short display numbers, not the stored full-length ones,
            // then padded back. Example with a 4-digit display length: between 1200 and 1100 the
            // new number is (1200 + 1100) / 2 = 1150. Integer division truncates, so neighbours
            // 1100 and 1101 give 1100, which already exists.
            int newAcctNum = (AcctNum.AcctNDigits(currentAcctNum, CompOther.Instance.AcctNumLen) +
                        AcctNum.AcctNDigits(prevAcctNum, CompOther.Instance.AcctNumLen)) / 2;

            //77207 - We need to make sure newAcctNum is the full length. Works ok for smaller numbers...
            newAcctNum = AcctNum.GetFullAcctNum(newAcctNum, CompOther.Instance.AcctNumLen); 

			AccountSecSetupGridLine newLine = new AccountSecSetupGridLine(null, this.GridLines, this);

			Ledgers.AccountLedgerModel ledgerModel = newLine.LedgerModel as Ledgers.AccountLedgerModel;
			(ledgerModel.Ledger as Account).AcctNum = new AcctNum(newAcctNum);
			(ledgerModel.Ledger as Account).AccountType = new AccountType("R");
			(ledgerModel.Ledger as Account).BankSelect = 1;

			acctNum = new AcctNum(newAcctNum);
			// Get the account group
			AccountGroup accountGroup = AccountRanges.Instance.GetAccountGroup(acctNum);
			// Rows that fall in the cost-of-sales number group start with the Cost class instead
			// of the default one.
			if (accountGroup.AccountGroupNum() == (int)AccountClass.CostSales)
			{
				(ledgerModel.Ledger as Account).AcctClass = (short)AccountClass.Cost;
			}

			// Allow allocation for accounts of these groups
			if (accountGroup.AccountGroupNum() == (int)AccountClass.CostSales ||
				accountGroup.AccountGroupNum() == (int)AccountClass.Assets)
			{
				(ledgerModel.Ledger as Account).Allocate = true;
			}

			// Any inserted row may break the account order, so the order check has to be runnable
			// again.
			EnableValidateButton = true;

			return newLine;
		}

		public override DataGridLine CreateNewLineAtEnd()
		{
			AccountSecSetupGridLine newLine = 
				new AccountSecSetupGridLine(null, this.GridLines, this);

			Ledgers.AccountLedgerModel ledgerModel = newLine.LedgerModel as Ledgers.AccountLedgerModel;
			(ledgerModel.Ledger as Account).AcctNum = new AcctNum(0);
			(ledgerModel.Ledger as Account).Name = "";
			(ledgerModel.Ledger as Account).AcctClass = -1;
			
			return newLine;
		}

		public override bool CheckForDuplicateName()
		{
			// Duplicate names are allowed on accounts
			return false;
		}

		public override void EnableValidateBtn()
		{
            EnableValidateButton = true;
		}
		#endregion	// SecSetupWindow interface

		public ListItemCollection CreateAcctClassList(int rowIndex)
		{
			AccountSecSetupGridLine gridLine = this.GridLines[rowIndex] as AccountSecSetupGridLine;

			acctNum = new AcctNum(gridLine.AcctNumber);

			AccountGroup accountGroup = AccountRanges.Instance.GetAccountGroup(acctNum);
			// On Grid editing, enter new account number => AcctNumWasEdit set to true
			// Then cycle between account types => this method is called again.
			// Check for 'AcctNumWasEdit' cause rather getting the current account type in memory.
			if (gridLine.IsNew == false && gridLine.IsDirty)
			{
				if (gridLine.AcctClassGroup != null &&
					gridLine.AcctClassGroup.AccountGroupNum() != accountGroup.AccountGroupNum())
				{
					SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ALRTGLCHGCLASS, "Alert", "ALRTGLCHGCLASS"));
					gridLine.AcctClass = 0;
				}
			}

			gridLine.AcctClassGroup = accountGroup;

			// Display account class based on account number?
			if (gridLine.IsPostable() == false && !NoAccountNumber(gridLine))
			{
				ListItemCollection classList = new ListItemCollection();
				classList.AddOneDataLine(string.Empty, gridLine.AcctClass);

				return classList;
			}

			// Class lists are cached per account group. All rows in a group share one collection,
			// so changing it affects each of them.
			if (this.m_cacheClass.ContainsKey(accountGroup.AccountGroupNum()) == false)
			{
				ListItemCollection classList = accountGroup.GetClassesDataSource();
				// The empty entry at index 0 maps to AccountClass.NONE and lets the class stay
				// blank.
				classList.InsertOneDataLine(0, string.Empty, (int)AccountClass.NONE); // Empty string at 0 position
				this.m_cacheClass.Add(accountGroup.AccountGroupNum(), classList);
			}

			return this.m_cacheClass[accountGroup.AccountGroupNum()];
		}

		public ListItemCollection CreateAcctTypeList(int rowIndex)
		{
			ListItemCollection list = new ListItemCollection();
			AccountSecSetupGridLine gridLine = (this.GridLines[rowIndex] as AccountSecSetupGridLine);

			acctNum = new AcctNum(gridLine.AcctNumber);
			AcctNum prevAcctNum = new AcctNum(gridLine.PrevNumber);

			// The current earnings account, or a row that was just renumbered away from it, may
			// only be blank or the controlled type (5).
			if (acctNum.AcctNumAsID == LinkedAccounts.Instance.CurrentEarning.AcctNumAsID ||
				prevAcctNum.AcctNumAsID == LinkedAccounts.Instance.CurrentEarning.AcctNumAsID)
			{
				// BLANK CHOICE:
				list.AddOneDataLine(" ", -1);	// no description should be used
				list.AddOneDataLine(SimplyLanguage.Instance.GetString("Ledger", "ACCUREAR"), 5);	// controlled

				// Resetting PrevNumber means the special list above shows only once after a
				// renumbering.
				gridLine.PrevNumber = 0;  // Don't want to show the combo again until prev AcctNum is changed
				return list;
			}

			if (!NoAccountNumber(gridLine) && !gridLine.IsEmpty() && gridLine.IsPostable())
			{
				// Accounts that are used, linked, carry a balance, appear in a budget or are
				// credit accounts may only switch between the two postable types, left (1) and
				// right (3).
				if (gridLine.HasBeenPostedTo() || gridLine.IsLinkedAccount() || gridLine.HasAnyBalance() ||
                    Sage.Simply.DataAccess.Custom.AccountDataService.AcctUsedInBudget(acctNum) ||
					gridLine.Credit())
				{
					// Key 1 caches the restricted list and key 0 the full list. The values match
					// the codes used by AcctType.
					if (!this.m_cacheType.ContainsKey(1))
					{
						// BLANK CHOICE:
						list.AddOneDataLine(" ", -1);	// no description should be used
						list.AddOneDataLine(SimplyLanguage.Instance.GetString("Access", "EXPORT_LEFT"), 1);
						list.AddOneDataLine(SimplyLanguage.Instance.GetString("Access", "EXPORT_RIGHT"), 3);

						this.m_cacheType.Add(1, list);
					}

					gridLine.PrevNumber = 0;  // Don't want to show the combo again until prev AcctNum is changed
					return this.m_cacheType[1];
				}

			}

			if (!this.m_cacheType.ContainsKey(0))
			{
				// BLANK CHOICE:
				list.AddOneDataLine(" ", -1);	// no description should be used
				list.AddOneDataLine(SimplyLanguage.Instance.GetString("Access", "EXPORT_HEADING"), 0);
				list.AddOneDataLine(SimplyLanguage.Instance.GetString("Access", "EXPORT_LEFT"), 1);
				list.AddOneDataLine(SimplyLanguage.Instance.GetString("Access", "EXPORT_SUBTOTAL"), 2);
				list.AddOneDataLine(SimplyLanguage.Instance.GetString("Access", "EXPORT_RIGHT"), 3);
				list.AddOneDataLine(SimplyLanguage.Instance.GetString("Access", "EXPORT_TOTAL"), 4);

				this.m_cacheType.Add(0, list);
			}

			gridLine.PrevNumber = 0;  // Don't want to show the combo again until prev AcctNum is changed
			return this.m_cacheType[0];
		}
		#endregion

        public int ValidateOrder()
        {
            int result = this.CheckAccountOrder(true, true);
            if (result == SecSetupAccountModel.NOLINEINVALID)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(default(SimplyMessageId), "Alert", "ALRTGLOK"));
            }

            return result;
        }

		public int GetRowIndexOfAccount(int accountnum)
		{
			// When no row matches, this returns GridLines.Count, one past the last index. The
			// postfix increment has no effect on the value returned.
			int i = 0;
			foreach (AccountSecSetupGridLine gridLine in this.GridLines)
			{
				if (gridLine.AcctNumber == accountnum)
					break;

				i++;
			}

			return i++;
		}

		public bool IsPostable(SecSetupGridLine line)
		{
			return (line as AccountSecSetupGridLine).IsPostable();
		}

		public bool NoAccountNumber(SecSetupGridLine line)
		{
			return (line as AccountSecSetupGridLine).AcctNumber == 0;
		}

		public bool DashReadOnlyValue(SecSetupGridLine secSetupGridLine, bool foreignColumn)
		{
			// Before history is complete, balance cells always show a dash read-only value. After
			// that, it depends on the row.
			if(!Company.Instance.ReadyGEN)
				return true;

			return (secSetupGridLine as AccountSecSetupGridLine).DashReadOnlyHistoricalValue(foreignColumn);
		}

		public int SelectedAcctClass(SecSetupGridLine line)
		{
			return (line as AccountSecSetupGridLine).AcctClass;
		}

		public int SelectedAcctType(SecSetupGridLine line)
		{
			return (line as AccountSecSetupGridLine).AcctType;
		}

		public void SetSelectedAcctType(SecSetupGridLine line, int Type)
		{
			(line as AccountSecSetupGridLine).AcctType = Type;
		}

		#region Private methods
        /// <summary>
        /// Runs before saving. First it offers to balance debits against credits, but only before
        /// history is complete. Then it checks the account order without a blocking alert. It
        /// returns true only when the order passes or the user chooses to continue; acctNumber
        /// receives the failing account number, or 0.
        /// </summary>
        public bool BalanceAndCheckAccountOrderBeforeSave(ref int acctNumber)
		{
            double diff = default(double);

            if (!Company.Instance.ReadyGEN && !ValidateDrCrModel.CheckDebitsEqualToCredits(out diff))
            {
                SelectDRCRBalanceModel model = new SelectDRCRBalanceModel();
                int selection;
                if (!AskAlertDRCRBalanceSelect.GetDRCRBalanceSelection(model, out selection))
                {
                    return false;
                }

                // Selection 0 cancels the save. Selection 1 balances the difference. Any other
                // value skips balancing and goes on to the order check.
                if (selection == 0)
                {
                    return false;
                }
                else if (selection == 1)
                {
                    // Zero means no retained earnings account is linked, so the user has to pick
                    // the account that takes the difference.
                    if (LinkedAccounts.Instance.RetainedEarning.AcctNumAsID != 0)
                    {
                        // Balance by retained earning
                        ValidateDrCrModel.ApplyDifference(new AcctNum(LinkedAccounts.Instance.RetainedEarning.AcctNumAsID), diff);
                    }
                    else
                    {
                        if (!AskAlertAcctSelect.GetAccountSelection(new ValidateDrCrModel()))
                        {
                            return false;
                        }
                    }
                }
            }

            acctNumber = this.CheckAccountOrder(true, false);
            return acctNumber == 0;
		}

		public int CheckAccountOrder(bool prompt, bool stopAlert)
		{
			string message = "";
			int errorLineNumber = 0;

			if (!SAHomeWindow.TestAcctOrder(ref message, ref errorLineNumber))
			{
				// The grid list may not be built yet when this runs from the constructor, so it is
				// built first.
				if (this.GridLines == null)
				{
					CreateList(false);
				}

				foreach (AccountSecSetupGridLine gridLine in this.GridLines)
				{
					if (gridLine.AcctNumber == errorLineNumber)
						break;
				}

				if (prompt)
				{
					if (stopAlert)
					{
						SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ALRTSHADEROW, message));
					}
					else if (SimplySystem.Instance.AlertInstance.ContinueAlert(new SimplyMessage(default(SimplyMessageId), message)) != AlertResult.CANCEL)
					{
						return SecSetupAccountModel.NOLINEINVALID;
					}
				}

				return errorLineNumber;
			}
			else
			{
                // Once the order passes, validating again would show nothing new, so the button is
                // turned off.
                EnableValidateButton = false;
				return SecSetupAccountModel.NOLINEINVALID;
			}
		}

		/// <summary>
		/// This is a flat copy of the account list, including credit accounts
		/// The data bound to the view is from here. Modify this to modify the view.
		/// </summary>
		/// <returns></returns>
		protected override SortableGridRecordBindingList CreateGridLines()
		{
			// Calculate the account balances.
			if (Company.Instance.ReadyGEN)
			{
				AccountListRecMgr.Instance.CalculateBalances();
			}

			// Gets the flat copy of the list balances from the list manager.
			SortableGridRecordBindingList gridLines = new SortableGridRecordBindingList();
			IList listCollection = AccountListRecMgr.Instance.ListCollection;

			AccountList accounts = new AccountList();
			accounts.LoadAll();

			// Copy the list balances into the grid lines for display.
			// Account ListRec are a cache of the Account records.  Get the account record 
			// from the list record.
			AccountSecSetupGridLine gridLine;
			foreach (AccountListRec ledger in listCollection)
			{
				//Create a new grid line.  pass the flat copy in as the target ledger.
                gridLine = new AccountSecSetupGridLine(accounts.GetByKey(ledger.ID), gridLines, this);

				// can get balances from here
				if (Company.Instance.ReadyGEN)
				{
					if (ledger.AccountType.IsSubTotal() || ledger.AccountType.IsTotal() ||
						ledger.AccountType.IsCurrentEarningAccount())
					{
						gridLine.AsAtBalance = ledger.Total;
					}
				}

				gridLines.Add(gridLine);
			}

			return gridLines;
		}

		private bool PromptForDebitsNotEqualCredits(double diff)
		{
			string creditDebitStr;
			// A positive difference is reported as a credit and a negative one as a debit. The
			// amount shown is always the absolute value.
			if (diff > 0)
			{
				creditDebitStr = SimplyLanguage.Instance.GetString("Setup", "SUCREDIT");
			}
			else
			{
				creditDebitStr = SimplyLanguage.Instance.GetString("Setup", "SUDEBIT");
			}

			Money money = new Money(Math.Abs(diff));

			string amountStr = money.ToString(4, true);
			string accountStr = LinkedAccounts.Instance.RetainedEarning.GetDescriptionString();

			//According to the spec, this should always default to balancing with retained
			//earnings.  The user can be allowed to select an account (with difficulty).
			string messageStr = SimplyLanguage.Instance.GetString("Setup", "SUBALRETAIN");
			messageStr = string.Format(messageStr, creditDebitStr, amountStr, accountStr);

			SimplySystem.Instance.AlertInstance.InfoAlert(new SimplyMessage(default(SimplyMessageId), messageStr));

			//Force the difference into the appropriate account
			ValidateDrCrModel.ApplyDifference(new AcctNum(LinkedAccounts.Instance.RetainedEarning.AcctNumAsID), diff);
			return true;
		}

		// Used by CreateNewLineForInsert
		private int GetPreviousAccountNum()
		{
			int prevIndex;

			List<int> numericLevelAccount = new List<int>();
			for (int i = 0; i < GridLines.Count; i++)
				numericLevelAccount.Add((GridLines[i] as AccountSecSetupGridLine).AcctNumber);

			// Add all the Total, Subtotal, Header Account number to the list
			foreach (int acctNum in this.m_nonPostableAcctList)
			{
				numericLevelAccount.Add(acctNum);
			}

			// Sort the array
			numericLevelAccount.Sort();

			// Retrieve the index of the previous array
			int index = numericLevelAccount.FindIndex(IndexOfCurrentAcctNum);

			// Get the previous account number
			prevIndex = index - 1;

			// Are we at the number that pertain to the Assets?
			if (prevIndex < 0)
			{
				// We are at the start of the numeric account list
				// so use the ten million mark as the last number
				return 10000000;
			}

			// Make sure that the account level are the same
			if (AcctNum.AcctNDigits(numericLevelAccount[prevIndex], CompOther.Instance.AcctNumLen)
			 == AcctNum.AcctNDigits(currentAcctNum, CompOther.Instance.AcctNumLen) - 1)
			{
				return 0;
			}

			return numericLevelAccount[prevIndex];
		}

		// Called by GetPreviousAcctNum
		private bool IndexOfCurrentAcctNum(int num)
		{
			if (num == currentAcctNum)
			{
				return true;
			}
			return false;
		}
		#endregion

		protected class AccountSecSetupGridLine : SecSetupGridLine
		{
            private const int DEFAULTACCTTYPE = 3;	// revenue
			private Money m_asAtBalance;

			private AccountGroup m_acctClassGroup;

			private bool m_lineOutOfOrder;

			private int m_prevNumber;

			public int AcctNumber
			{
				get { return Account.AcctNum.AcctNumAsID; }
				set
				{
					// The number changes only if it is in range and not already used. Otherwise
					// the old value stays and the range or duplicate alert has already been shown.
					if (AcctNumber != value && 
						CanChangeAccountNumberInRange(value) && 
						AccountNumberNotExist(value))
					{
						// PrevNumber keeps the old number so CreateAcctTypeList can still spot a
						// row that just moved away from the current earnings account.
						this.PrevNumber = AcctNumber;

						Account.AcctNum = new AcctNum(value);

						(this.ParentModel as SecSetupAccountModel).EnableValidateButton = true;

						//SR: 69091
						if (AcctNumber == 0)
						{
							this.AcctClass = (int)AccountClass.NONE;
						}
						else if (AcctClass == (int)AccountClass.NONE)
						{
							AcctClass = 0;
						}

					}
				}
			}

			public int PrevNumber
			{
				get 
				{ 
					return m_prevNumber; 
				}
				set 
				{ 
					m_prevNumber = value;
				}
			}

			public int AcctNumberDisp
			{
				get
				{
					return AcctNum.AcctNDigits(AcctNumber, CompOther.Instance.AcctNumLen);
				}
				set
				{
					// The grid edits the short display number, which is padded back to full length
					// before it is stored.
					AcctNumber = AcctNum.GetFullAcctNum(value, CompOther.Instance.AcctNumLen);
				}
			}

			public override string Name
			{
				get 
				{
					//field displays and allows editing of only one name at a time
					if(!SimplyLanguage.Instance.UseFrench())
						return Account.Name;
					else
						return Account.NameAlt;
				}
				set 
				{
					//means the name was copied from the alt to the name field by default
					if(string.Compare(Account.Name, Account.NameAlt, true) == 0)
					{
						Account.NameAlt = value.Trim();
						Account.Name = value.Trim();
					}
					else
					{
						if(!SimplyLanguage.Instance.UseFrench())
							Account.Name = value.Trim();
						else
							Account.NameAlt = value.Trim();
					}
				}
			}

			public int AcctClass
			{
				get 
				{
					// The PL, BS and RE classes all show as 0 in the class combo.
					if (Account.AcctClass == (int)AccountClass.PL ||
						Account.AcctClass == (int)AccountClass.BS ||
						Account.AcctClass == (int)AccountClass.RE)
					{
						return 0;
					}

					return Account.AcctClass; 
				}
				set 
				{
					ComboChanged = true;

					//While there is an account number, don't allow clearing the account class
					if (AcctNumber == 0 || value != (int)AccountClass.NONE)
						Account.AcctClass = (short)value;

					// ComboChanged stays true only if the stored class really took the new value.
					if (Account.AcctClass != value)
						ComboChanged = false;
				}
			}

			public AccountGroup AcctClassGroup
			{
				get { return m_acctClassGroup; }
				set { m_acctClassGroup = value; }
			}

			public Money StartAcctBalance
			{
				get { return Account.StartBalance; }
				set { Account.AdjustStartBalance(value); }
			}

			// As at balance -- Total column -- AsAtBalanceProperty
			public Money CurrentAcctBalance
			{
				get 
				{
					// if subtotal or totan. As at balance
					if (Account.AccountType.IsSubTotal() ||
							Account.AccountType.IsTotal() ||
							Account.AccountType.IsCurrentEarningAccount())
					{
						return AsAtBalance;
					}
					// otherwise current balance
					return Account.CurrentBalance;
				}
			}

			public Money StartForeignAcctBalance
			{
				get { return Account.FrgnStartBalance; }
				set { Account.AdjustFrgnStartBalance(value); }
			}

			// Foreign balance -- AsAtBalanceProperty
			public Money CurrentForeignAcctBalance
			{
				get { return Account.FrgnCurrentBalance; }
			}

			// Grand total of subtotal, total, header account
			public Money AsAtBalance
			{
				get { return m_asAtBalance; }
				set { m_asAtBalance = value; }
			}

			public int AcctType
			{
				get 
				{
					if (AcctNumber == 0)
						return -1;

					string type = Account.AccountType.CovertBackToString();
					// The codes 0 to 5 match the values used by the type combos in
					// CreateAcctTypeList. Any unknown letter maps to -1, the blank choice.
					switch (type)
					{
						case "H":	// heading
							return 0;
						case "L":	// left
							return 1;
						case "S":	// subtotal
							return 2;
						case "R":	// right
							return 3;
						case "T":	// total
							return 4;
						case "X":	// control ; this type should never be presented in the combo, but should be supported
							return 5;
						default:
							return -1;
					}
				}
				set 
				{
					if (value != this.AcctType)
					{
                        string type;
						switch (value)
						{
                            case 0:
                                type = "H";
								break;
                            case 1:
                                type = "L";
 								break;
                            case 2:
                                type = "S";
								break;
                            case 3:
                                type = "R";
								break;
                            case 4:
                                type = "T";
								break;
                            case 5:
                                type = "X";
								break;
							default:
                                // Codes outside 0 to 5, including the blank -1, leave the type
                                // unchanged.
                                return;
						}

						Account.AccountType = new AccountType(type);
                        (this.ParentModel as SecSetupAccountModel).EnableValidateButton = true;
					}
				}
			}

			/// <summary>
			/// Account number that is used for localization
			/// </summary>
			public override int LedgerId
			{
				get
				{
					AcctListRec acctRec = AccountListRecMgr.Instance.GetRecById(Account.ID) as AcctListRec;
					return acctRec.AcctNum.AcctNumAsID;
				}
			}

			public override bool IsBold
			{
				// Rows that you can't post to are bolded
				get
				{
					return !IsPostable();
				}
			}

			#region Constructor
			public AccountSecSetupGridLine(Account ledger, IList parentList, SecSetupLedgerModel parentModel)
				: base(ledger, parentList, parentModel)
			{
			}
			#endregion

			#region methods and extra properties

			public bool CanChangeAccountNumberInRange(int number)
			{
				// Test range
                if ((Account.CurrentBalance.Amount != 0) || (Account.IsLinkedAccount()))
				{
					AccountGroup accountGroup = AccountRanges.Instance.GetAccountGroup(Account.AcctNum);

					AcctNum acctNum = new AcctNum(number);
                    AccountRange acctRange = AccountRanges.Instance.GetAccountRangeBelong(Account.AcctNum);
                    // Both the start and end of the account's current range are inclusive bounds.
                    if (acctNum.AcctNumAsID >= acctRange.StartAcctNum.AcctNumAsID)
					{
                        if (acctNum.AcctNumAsID <= acctRange.EndAcctNum.AcctNumAsID)
                        {
                            return true;
                        }
					}

					AccountRanges.Instance.PostRangeMessage(
						AccountRanges.Instance.GetAcctClassFlag(Account.AcctNum),
						"Alert",
						"ALRTBADNUM");

					return false;
				}

				return true;
			}

			public bool AccountNumberNotExist(int number)
			{
				// Test account number already exist
				if (Account.IsNewRecord())
					return true;

				AcctNum keyAcctNum = new AcctNum(number);
                if (new Sage.Simply.DataAccess.Custom.AccountDataService().IsAccountRecExists(keyAcctNum))
				{
					//This Account Number already exists.  Do you want to attempt to save again?
					string msg = SimplyLanguage.Instance.GetString("Alert", "ALRTUSEDID");
					msg = String.Format(msg,
						SimplyLanguage.Instance.GetString("Alert", "ALRTACCT"),
						SimplyLanguage.Instance.GetString("Alert", "ALRTNUM"));
					SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ALRTUSEDID,	msg));
					return false;
				}

				return true;
			}

			public bool CanChangeAccountNumber
			{
				get
				{
					// A used account can only be renumbered in the Accountant edition.
					if (Account.IsAccountUsed() == false ||
						(Account.IsAccountUsed() && AccountantEdFactoryDomain.Instance.AccountantEdition))
						return true;
					else
						return false;
				}
			}

			public override Color? FontColor
			{
				get
				{
                    if (Account.AccountType.IsSubTotal() || Account.AccountType.IsTotal())
					{
                        return System.Drawing.Color.FromArgb(0, 0, 128);
					}
					return null;
				}
			}

			public override bool ShadeAllReadOnly
			{
				get
				{
                    return Company.Instance.ReadyGEN;
				}
			}

			public override bool LineOutOfOrder
			{
				get
				{
					return m_lineOutOfOrder;
				}
				set
				{
					m_lineOutOfOrder = value;
				}
			}

			public bool ModuleHistoryComplete
			{
				get 
				{
					return Company.Instance.ReadyGEN;
				}
			}

			private Account Account
			{
				get 
				{
					if (!UseLedgerModel)
						return Ledger as Account;

					return (this.LedgerModel.Ledger as Account);
				}
			}

			public bool IsForeignAccount()
			{
				return Account.IsForeignAccount();
			}

			public bool IsPostable()
			{
				if (Account == null)
				{
					return false;
				}

				return Account.AccountType.IsPostable();
			}

			public bool HasAnyBalance()
			{
				return Account.HasAnyBalance();
			}

			public bool HasBeenPostedTo()
			{
				return Account.IsAccountUsed();
			}

			public bool IsLinkedAccount()
			{
				return Account.IsLinkedAccount();
			}

			public bool Credit()
			{
				return Account.Credit;
			}

			public bool DashReadOnlyHistoricalValue(bool foreignColumn)
			{
				//The balance value only becomes editable when Start Balance is entered.
				if(ModuleHistoryComplete == false) // If satrt balance is entered
					return true;

				//For subtotals, headings and totals
				if(Account.AccountType.IsGroupHeader())
					return true;

				if(Account.IsForeignAccount())
				{
					// On foreign accounts the foreign column only accepts Revenues or Equity.
					// Every other class gets the dash.
					if(foreignColumn && Account.AcctClass != (int)AccountClass.Revenues && Account.AcctClass != (int)AccountClass.Equity
						&& Account.AcctClass != (int)AccountClass.Revenues && Account.AcctClass != (int)AccountClass.Equity
							&& Account.AcctClass != (int)AccountClass.Revenues && Account.AcctClass != (int)AccountClass.Equity)
					{
						return true;
					}
				}

				if(!Account.IsForeignAccount())
				{
					if(foreignColumn)
						return true;
				}

				return false;
			}

			/// <summary>
			/// Use by the BindableNetDataGrid's InsertAndClone()
			/// </summary>
			/// <returns></returns>
			public override bool IsEmpty()
			{
				// Before a row counts as empty, the number must be 0, the shown name empty and the
				// class NONE.
				if (base.IsEmpty() && AcctNumber == 0 && Name == "" && AcctClass == (int)AccountClass.NONE)
					return true;

				return false;
			}

			/// <summary>
			/// Used by the BindableNetDataGrid's InsertAndClone().
			/// Subclasses should call the base class method to set some fields with defaults
			/// </summary>
			/// <param name="fill">true to fill, false to clear</param>
			public override void FillOrClearRowDefaults(bool fill)
			{
				if (fill == false)
				{
                    // The class is cleared before the number, because the AcctClass setter only
                    // accepts NONE while the number is already 0.
                    AcctClass = (int)AccountClass.NONE;
					AcctNumber = 0;
                    AcctType = DEFAULTACCTTYPE;
				}

				base.FillOrClearRowDefaults(fill);
			}


			public override bool CanInsert()
			{
				// Figure out if this in last line or not
				int lineIndex = -1;
				foreach (DataGridLine line in this.ParentModel.GridLines)
				{
					lineIndex++;
					if (line == this)
					{
						break;
					}
				}

				// Searching for ourselves guarantees to find us... oh well, be paranoidly safe.
				if (lineIndex == -1)
				{
					return false;
				}

				// The line built here is only a test that an insert is possible. The caller
				// creates the real line.
				DataGridLine newLine = ParentModel.CreateNewLineForInsert(lineIndex);			
				if (newLine != null)
				{
					return true;
				}
					
				// If we can't insert, complain to user.
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ALGLNOINSR, "Ledgwind", "LEDGNOINSERT"));
				return false;
			}

            protected override LedgerModel CreateLedgerModel()
			{
                return VersionFactoryDomain.Instance.CreateAccountLedgerModel();
			}

			protected override void CopyLedgerToLedgerModel()
			{
				base.CopyLedgerToLedgerModel();

				Account acctLedger = (Ledger as Account);
				Account acctLedgerModel = (this.LedgerModel.Ledger as Account);
				acctLedgerModel.AcctNum = acctLedger.AcctNum;
                acctLedgerModel.AcctClass = acctLedger.AcctClass;
				acctLedgerModel.AccountType = acctLedger.AccountType;

				// Before history is complete, the balances are copied over. Once it is complete
				// they are not, because copying them sets the dirty flag.
				if (!Company.Instance.ReadyGEN)
				{
					// these will set DIRTY flag, set them only when company is not ready
					acctLedgerModel.StartBalance = acctLedger.StartBalance;
					acctLedgerModel.CurrentBalance = acctLedger.CurrentBalance;

					if (CompOther.Instance.UseMultiCurr)
					{
						acctLedgerModel.FrgnStartBalance = acctLedger.FrgnStartBalance;
						acctLedgerModel.FrgnCurrentBalance = acctLedger.FrgnCurrentBalance;
					}

					// copy last year balance only when company is not balanced!
					if (CompOther.Instance.HaveLYFiscal && !CompOther.Instance.ClearedJE)
					{
						acctLedgerModel.StartBalanceLY = acctLedger.StartBalanceLY;
						acctLedgerModel.CurrentBalanceLY = acctLedger.CurrentBalanceLY;

						if (CompOther.Instance.UseMultiCurr)
						{
							acctLedgerModel.FrgnStartBalanceLY = acctLedger.FrgnStartBalanceLY;
							acctLedgerModel.FrgnCurrentBalanceLY = acctLedger.FrgnCurrentBalanceLY;
						}
					}
				}
			}
			#endregion
		}
	}
}
