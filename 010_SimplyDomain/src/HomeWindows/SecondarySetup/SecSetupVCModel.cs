using System;
using System.Collections;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataTypes;
using Simply.Domain.HomeWindows.SecondarySetup;
using Simply.Domain.HomeWindows.SecondarySetup.VendorCustomer;
using Simply.Domain.LedgersUtil;
using Simply.Domain.MiscFeatures;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Common;
using Simply.Domain.Utility;

namespace Simply.Domain.HomeWindows.SecondarySetup
{
    /// <summary>
    /// Model for the secondary window that handles sales and purchase setups.
    /// </summary>
    public abstract class SecSetupVCModel : SecSetupLedgerModel
    {
        #region Constants

        public const int BAL_OWING_ID = 10;

        #endregion // Constants

        #region Fields
        /// <summary>
        /// Both prompt objects must be assigned before Save meets a nonzero difference, because
        /// Save calls them without null checks.
        /// </summary>
        private IAskAlertAcctSelect m_iAskAlertAcctSelect;
        private IAskAlertBalanceSelect m_iAskAlertBalanceSelect;
        /// <summary>
        /// An empty string means no footnote. CreateGridLines sets this while module history is
        /// incomplete.
        /// </summary>
        private string m_depositFootNote = "";
        #endregion // Fields

        #region Constructor
        protected SecSetupVCModel() { }
        #endregion // Constructor

        #region Properties

        /// <summary>
        /// The factory setup value speciying whether there will be a balance owing as at
        /// for this module.
        /// </summary>
        public abstract bool AllowDrillToBalanceOwing { get; }

        /// <summary>
        /// Should be overridden by the sales or purchases specific models.
        /// Returns the id of the history tab to return to when coming back from this view in historical mode.
        /// </summary>
        public abstract int HistoricalTabId
        {
            get;
        }

        /// <summary>
        /// Get the AR or AP ID, as appropriate.
        /// </summary>
        protected abstract IAcctNum APARAcctNum
        {
            get;
        }

        /// <summary>
        /// Get the prepayments ID, as appropriate.
        /// </summary>
        protected abstract IAcctNum PrePayAcctNum
        {
            get;
        }
        /// <summary>
        /// Textual representation of this account.
        /// </summary>
        protected abstract string APARAcctName
        {
            get;
        }
        
        protected abstract VendCustHistory HistoryHelper
        {
            get;
        }

        /// <summary>
        /// Create the string name for the deposit to report in the deposit footnote.
        /// Derived class should override this for its deposits, eg. for sales, deposit from vendor.
        /// </summary>
        /// <returns></returns>
        protected abstract string CreateDepositFootnote();
        
        /// <summary>
        /// The object to prompt the user for a particular account if the balance
        /// affected cannot be determined.
        /// </summary>
        public IAskAlertAcctSelect AskAlertAcctSelect
        {
            get
            {
                return m_iAskAlertAcctSelect;
            }

            set
            {
                m_iAskAlertAcctSelect = value;
            }
        }

        /// <summary>
        /// The object to prompt the user which account to apply the difference in balance.
        /// </summary>
        public IAskAlertBalanceSelect AskAlertBalanceSelect
        {
            get
            {
                return m_iAskAlertBalanceSelect;
            }

            set
            {
                m_iAskAlertBalanceSelect = value;
            }
        }

        /// <summary>
        /// Balance as at total.
        /// </summary>
        public Money BalanceAsAtTotal
        {
            get
            {
                // The sum is in home currency. Foreign-currency ledgers contribute their
                // home-converted totals, and all others contribute their plain totals.
                double balAmt = 0;
                VCDataService vcDataService = LedgerDataService.CreateDataServiceByModule(Module) as VCDataService;
                foreach (APARListRec aparListRec in ListRecManager.ListCollection)
                {
                    if (aparListRec.CurrncyId != Currencies.Instance.GetHomeCurrency().ID)
                    {
                        balAmt += vcDataService.GetTotalTransHomeById(aparListRec.ID);
                    }
                    else
                    {
                        balAmt += vcDataService.GetTotalTransById(aparListRec.ID);
                    }
                }

                // If we have prepayments (depsits) activated we need to adjust our AR for the associated accounting (prepayments).
                // We also should only do this if AP/AR are two different GL Accounts.
                if (APARAcctNum.AcctNumAsID != PrePayAcctNum.AcctNumAsID)
                {
                    balAmt -= HistoryHelper.CalculatedTotalDeposits();
                }

                // Rounded to home-currency decimals so the equality test in AccountsBalanced is
                // not thrown off by fractions below a cent.
                balAmt = MiscDll.DiscardDecs(balAmt, Currencies.Instance.GetHomeCurrencyDec());
                return new Money(balAmt);
            }
        }

        /// <summary>
        /// Get a string representing the balance as at toal.
        /// </summary>
        public string BalanceAsAtTotalStr
        {
            get
            {
                return BalanceAsAtTotal.ToString(SimplyFormat.DOLLSIGN, true);
            }
        }

        public bool ShowAPARBalance
        {
            get
            {
                // Shown only under accrual accounting, with module history still open, and when a
                // linked AP/AR account record exists.
                return !CompOther.Instance.IsCashAccounting &&
                        ModuleHistoryComplete == false &&
                        GetARAPBalance() != null;
            }
        }

        public string DepositFootNote
        {
            get { return m_depositFootNote; }
        }

        public bool ShowDepositFootNote
        {
            // Visibility follows the footnote text, so clearing the text hides it.
            get { return m_depositFootNote != ""; }
        }

        #endregion //Properties

        #region Methods
        /// <summary>
        /// Current balance of the linked AP or AR account. If not specified, return null.
        /// </summary>
        /// <returns></returns>
        public Money? GetARAPBalance()
        {
            // A zero AcctNumAsID means no AP/AR account is linked. Null is also returned when the
            // linked number has no account record.
            if (APARAcctNum.AcctNumAsID != 0)
            {
                AccountListRec account = AccountListRecMgr.Instance.GetRecByAcctNum(APARAcctNum);
                if (account != null)
                {
                    return new Money(account.CurrentBalance.Amount);
                }
            }
            return null;
        }

        /// <summary>
        /// String representation of the balance of the linked AP or AR account.
        /// </summary>
        /// <returns></returns>
        public string GetARAPBalanceStr()
        {
            Money? balance = GetARAPBalance();
            if (balance != null)
            {
                return ((Money)balance).ToString(SimplyFormat.DOLLSIGN, true);
            }
            else
            {
                // Placeholder text shown when there is no linked account balance.
                return "---";
            }
        }
        
        /// <summary>
        /// Get the display text for the linked ARAP account.
        /// </summary>
        /// <returns>the display text to use for this account</returns>
        public string GetARAPAcctDisplayString()
        {
            // Null when the account is unlinked or has no record, as in GetARAPBalance.
            if (APARAcctNum.AcctNumAsID != 0)
            {
                AccountListRec account = AccountListRecMgr.Instance.GetRecByAcctNum(APARAcctNum);
                if (account != null)
                {
                    return account.DisplayString;
                }
            }

            return null;
        }
        
        /// <summary>
        /// Get the description for the linked ARAP account.
        /// </summary>
        /// <returns>the description to use for this account</returns>
        public string GetARAPAcctDescString()
        {
            if (APARAcctNum.AcctNumAsID != 0)
            {
                AccountListRec account = AccountListRecMgr.Instance.GetRecByAcctNum(APARAcctNum);
                if (account != null)
                {
                    return account.DescriptionString;
                }
            }

            return null;
        }

        /// <summary>
        /// Text for the link.
        /// </summary>
        /// <returns>Appropriate text for the link.</returns>
        public string ARAPHelpLinkText()
        {
            // Reports a match only when a linked balance exists and equals the history total.
            if (AccountsBalanced() == true)
            {
                return SimplyLanguage.Instance.GetString("NET_secSetup", "MATCH");
            }
            else
            {
                return SimplyLanguage.Instance.GetString("NET_secSetup", "NOMATCH");
            }
        }

        /// <summary>
        /// Do the account balances balance?
        /// </summary>
        /// <returns></returns>
        public bool AccountsBalanced()
        {
            Money? balance = GetARAPBalance();
            Money ARAPBalAsAt = BalanceAsAtTotal;

            // A missing linked balance never counts as balanced. The history side is already
            // rounded to home-currency decimals.
            return balance != null && ((Money)balance) == ARAPBalAsAt;
        }
        #endregion

        #region Overriden base methods
        /// <summary>
        /// Save UI setup data for this module and the history list ties to AR or AP, if needed.
        /// </summary>
        /// <returns></returns>
        public override bool Save()
        {
            //If the user can drill through to the balance owing (purchase or sales) and may edit
            //general journals, we will check for differences and do the balancing if necessary.
            if (AllowDrillToBalanceOwing == true &&
                APARAcctNum.AcctNumAsID != 0 && 
                LinkedAccounts.Instance.RetainedEarning.AcctNumAsID != 0 &&
                CompOther.Instance.IsCashAccounting == false &&
                User.Instance.CanEditGeneralJournals())
            {
                //SelectBalanceModel interacts with the dialog in question.
                SelectBalanceModel selectBalanceModel;
                // Answer 0 stops the save, and answer 2 applies the difference. Any other answer
                // falls through and saves without posting anything.
                int answer = 0;
                double diff1, diff2;
                // diff1 is the subledger history total minus the AP/AR account's current balance.
                // The prepayment difference in diff2 is not acted on here.
                HistoryHelper.HistCalcDiff(out diff1, out diff2);
                if (diff1 != 0)
                {
                    selectBalanceModel = new SelectBalanceModel(APARAcctName, LedgerNamePlural);

                    // A dismissed prompt aborts the save with nothing posted.
                    if (!AskAlertBalanceSelect.GetBalanceSelection(selectBalanceModel, out answer))
                    {
                        return false;
                    }

                    if (answer == 0)
                    {
                        return false;    
                    }    
                    else if (answer == 2)
                    {
                        // If variance gets applied to retained earnings by default
                        if (CompOther.Instance.AutoApplyBalanceToRetainedEarnings)
                        {
                            // With auto-apply on, the difference goes to retained earnings without
                            // asking for an account.
                            VCAcctSelectModel.ApplyBalance(diff1, LinkedAccounts.Instance.RetainedEarning, APARAcctNum);
                        }
                        else
                        {
                            VCAcctSelectModel vcModel = new VCAcctSelectModel(diff1, APARAcctNum, APARAcctName);
                            // Cancelling the account prompt aborts the whole save.
                            if (!AskAlertAcctSelect.GetAccountSelection(vcModel))
                            {
                                return false;
                            }
                        }
                    }
                }
            }

            // The module setup is saved only if no prompt above stopped it.
            return base.Save();
        }

        public bool HasGJViewRights()
        {
            return User.Instance.CanViewAccountLedger();
        }
        #endregion // Overriden base methods

        #region LedgerModel overrides

        /// <summary>
        /// Determines the deposit footnote while the module history is not complete.
        /// </summary>
        protected override SortableGridRecordBindingList CreateGridLines()
        {
            // The footnote is refreshed only while history is incomplete; otherwise it keeps its
            // last value. This override produces no grid lines.
            if (ModuleHistoryComplete == false)
            {
                // The footnote appears only for a separate prepayment account combined with a
                // negative deposit total.
                if (APARAcctNum.AcctNumAsID != PrePayAcctNum.AcctNumAsID &&
                    HistoryHelper.CalculatedTotalDeposits() < 0)
                {
                    m_depositFootNote = CreateDepositFootnote();                    
                }
                else
                {
                    m_depositFootNote = "";
                }
            }

            return null;
        }
        #endregion // LedgerModel overrides        

        #region Overriden base classes
        /// <summary>
        /// Shows blank for empty rows and fixed text for internal rows. All other rows show the
        /// formatted amount.
        /// </summary>
        protected class MoneyForLink : MoneyForDisplay
        {
            private VCSecSetupGridLine m_line;

            public MoneyForLink(Money money, bool showSymbol, VCSecSetupGridLine line) : base(money, showSymbol)
            {
                m_line = line;
            }

            public override string ToString()
            {
                if (m_line != null)
                {
                    if (m_line.IsEmpty())
                    {
                        return "";
                    }
                    else if (m_line.IsInternal())
                    {
                        return SimplyLanguage.Instance.GetString("Misc", "MISCNOLASTPAID");
                    }
                }

                return base.ToString();
            }

        }
        
        /// <summary>
        /// Purchases and Sales GridLines inherit from this class so that they can share
        /// the AddressFromDefaultCountry and PhoneFromDefaultCountry property helper sets.
        /// </summary>
        protected abstract class VCSecSetupGridLine : SecSetupLedgerModel.SecSetupGridLine
        {
            #region Fields
            private MoneyForDisplay m_balanceAsAt;
            #endregion // Fields

            public VCSecSetupGridLine(APARLedger aparLedger, System.Collections.IList parentList, SecSetupLedgerModel parentModel)
                : base(aparLedger, parentList, parentModel)
            {
                // Each row starts with a zero balance in home currency.
                m_balanceAsAt = new MoneyForLink(new Money(0, Currencies.Instance.GetHomeCurrency()), true, this);
            }
          
            #region Properties
            public override string Name
            {
                get
                {
                    return APARLedger.Name;
                }
                set
                {
                    // Trailing blanks are stripped before storing.
                    APARLedger.Name = MiscDll.StripTrailingBlanks(value);
                }
            }

            public string Phone
            {
                get
                {
                    return APARLedger.Phone1;
                }
                set
                {
                    APARLedger.Phone1 = value;
                }
            }

            public string Email
            {
                get
                {
                    return APARLedger.Email;
                }
                set
                {
                    APARLedger.Email = value;
                }
            }

            public string Contact
            {
                get
                {
                    return APARLedger.Contact;
                }
                set
                {
                    APARLedger.Contact = value;
                }
            }

            public string Street1
            {
                get
                {
                    return APARLedger.Street1;
                }
                set
                {
                    APARLedger.Street1 = value;
                }
            }

            public string Street2
            {
                get
                {
                    return APARLedger.Street2;
                }
                set
                {
                    APARLedger.Street2 = value;
                }
            }

            public string City
            {
                get
                {
                    return APARLedger.City;
                }
                set
                {
                    APARLedger.City = value;
                }
            }

            public string ProvState
            {
                get
                {
                    return APARLedger.ProvState;
                }
                set
                {
                    APARLedger.ProvState = value;
                }
            }

            /// <summary>
            /// Need this property to make this ledger process like a sales ledger. Otherwise,
            /// it generates some odd ToString after the fact and generates a weird result
            /// when you add an entry then change it without a reload.
            /// </summary>
            public string PostalZip
            {
                get
                {
                    // Displayed formatted and upper-cased. The setter stores the code with hyphens
                    // and spaces removed, so "12-345" is stored as "12345". A null value throws on
                    // Replace.
                    return SimplyFormat.FormatPost(APARLedger.PostalZip).ToUpper();
                }
                set
                {
                    string trimmedPost = value;
                    trimmedPost = trimmedPost.Replace("-", "");
                    trimmedPost = trimmedPost.Replace(" ", "");
                    APARLedger.PostalZip = trimmedPost;
                }
            }

            public string Country
            {
                get
                {
                    return APARLedger.Country;
                }
                set
                {
                    APARLedger.Country = value;
                }
            }

            public MoneyForDisplay BalanceOwingAsAt
            {
                get
                {
                    return m_balanceAsAt;
                }
                set
                {
                    m_balanceAsAt = value;
                }
            }
            #endregion // Properties

            #region Private Properties
            private APARLedger APARLedger
            {
                get
                {
                    // Reads and writes go to the ledger model's copy when UseLedgerModel is set.
                    // Otherwise they go to the row's own ledger.
                    return UseLedgerModel ? this.LedgerModel.Ledger as APARLedger : this.Ledger as APARLedger;
                }
            }
            #endregion // Private Properties

            #region Overriden base methods
            public override bool IsEmpty()
            {
                 // City, ProvState and Country are not checked, so a row holding only those still
                 // counts as empty.
                 if (base.IsEmpty() && Phone == "" && Contact == "" && Street1 == "" &&
                        Street2 == "" && PostalZip == "" && Email == "")
                 {
                     return true;
                }

                return false;
            }

            /// <summary>
            /// Rows are not internal by default. Derived rows override this to get the fixed
            /// balance text.
            /// </summary>
            public virtual bool IsInternal()
            {
                return false;
            }
            #endregion

            #region Overriden base classes
            public override void FillOrClearRowDefaults(bool fill)
            {
                if (!fill)
                {
                    // Fields are cleared before the base call, so base logic sees the blank
                    // values.
                    Phone = "";
                    Email = "";
                    Street1 = "";
                    Street2 = "";
                    City = "";
                    ProvState = "";
                    Country = "";
                    PostalZip = "";
                    Contact = "";
                }

                base.FillOrClearRowDefaults(fill);
            }
            
            #endregion // Overriden base classes

            #region Overriden base methods
            protected override void CopyLedgerToLedgerModel()
            {
                // The base copy runs first. Then the contact and address fields are copied.
                base.CopyLedgerToLedgerModel();

                APARLedger ledger = this.Ledger as APARLedger;

                APARLedger ledgerModel = this.LedgerModel.Ledger as APARLedger;

                // Copy all the parent information.
                ledgerModel.Name = ledger.Name;
                ledgerModel.Phone1 = ledger.Phone1;
                ledgerModel.City = ledger.City;
                ledgerModel.Contact = ledger.Contact;
                ledgerModel.Street1 = ledger.Street1;
                ledgerModel.Street2 = ledger.Street2;
                ledgerModel.ProvState = ledger.ProvState;
                ledgerModel.PostalZip = ledger.PostalZip;
                ledgerModel.Email = ledger.Email;
                ledgerModel.Country = ledger.Country;
            }
            #endregion // Overriden base methods
        }
        #endregion // Overriden base classes
    }
}
