/*
 * Base model for the journals that post against one selected ledger. It holds the ledger, the
 * paid-by method, the bank account, the cheque number and the address lines. Each user-visible
 * change is wrapped in PrePropertySet and PostPropertySet, and most changes end by rebuilding the
 * journal entry. Subclasses supply the journal-specific rules through abstract members. APARDiff,
 * created on first use, supplies module accounts, filters, data services and messages. A ledger
 * change runs through APARLedgerID into AfterLedgerChanged and then RebuildJournalEntry; a paid-by
 * change runs through AfterPaidByTypeChanged to the bank-account filter and the next cheque
 * number. The database helpers save, update, remove and replace transaction headers and details,
 * and post conversion and discount reversal journals when an edited payment changes amounts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Journals.JournalSupport;
using Simply.Domain.LedgersUtil;
using Sage.Simply.DataViewerFramework.Domain;
using System.Drawing;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Journals.APARJournals
{
    /// <summary>
    /// Common base of AR and AP Journals, including: AP/AP cash, cheque journals, AR/AP invoice, adjust invoice, AR deposits
    /// Note: There are several Action methods JournalAccountApplyToThis, JournalOrderApplyToThis in custom web service,
    /// which uses this two class directly
    /// </summary>
    public abstract class APARJournalModel : JournalModel, IJournalWithCurrency
    {
        /// <summary>
        /// Length caps used by the ValidateStringLength attributes below; LENGTH_CHQNUMBER also
        /// cuts the stored detail source before it is used as an adjustment source in
        /// ReplaceATransaction.
        /// </summary>
        public const int LENGTH_ADDRESSLINE = 75;
        public const int LENGTH_CHQNUMBER = 20;
        public const int LENGTH_NAME = 52;

        /// <summary>
        /// Detail transaction type that marks a discount row. ReplaceATransaction compares each
        /// allocated row's DetailTranType with it to separate discount rows from payment or
        /// prepayment rows.
        /// </summary>
        private const int DETAIL_TRANTYPE_DISCOUNT = 2;

        #region Event
        /// <summary>
        /// Delegate behind TransTypeChanged. HandleTransactionTypeChanged invokes it with no
        /// arguments, and it stays null until a handler subscribes.
        /// </summary>
        private Sage.Simply.Common.SimplyEventHandler m_transTypeChanged;
        public event SimplyEventHandler TransTypeChanged
        {
            // Synchronized accessors lock the instance during add and remove, so subscribers
            // attached from different threads do not overwrite each other's combined delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_transTypeChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_transTypeChanged -= value; }
        }
        #endregion

        #region Private Field
        private LedgerChooseUtil m_ledgerChoose = null;  //not used for service
        /// <summary>
        /// Owns the journal currency and exchange rate. CurrencyUsed and ExchRate read through it,
        /// AfterLedgerChanged sets its currency from the ledger, and both ledger-ID setters store
        /// the old currency in CurrencyPrevious before switching.
        /// </summary>
        private JournalCurrencyUtil m_currencyUtil;

        /// <summary>
        /// Be null when service call this method, else be init in PaidByList property.
        /// </summary>
        private ListItemCollection m_paidByList = null;  
        /// <summary>
        /// Built on first read of TransTypeList by the subclass's CreateTransTypeList, then reused
        /// for the life of the model.
        /// </summary>
        private ListItemCollection m_transTypeList = null;

        /// <summary>
        /// Created on first read of APARDiff by CreateAPARJournalDiff and reused. Every
        /// module-specific account, filter, data service and message used in this class comes
        /// through it.
        /// </summary>
        private APARJournalDiff m_aparDiff = null;

        /// <summary>
        /// Paid-by ID. Cash is GetPaidByCashID(), cheque is one more, and credit cards start two
        /// above cash, in CreatePaidByList order. The value starts at 0 until it is set.
        /// </summary>
        private int m_paidByType = 0;
        /// <summary>
        /// 0 means not yet chosen; the TransactionType getter replaces it with DefaultTransType on
        /// first read.
        /// </summary>
        private int m_transType = 0;
        private APARVersionDiff m_versionDiff;
        /// <summary>
        /// Current paid-by bank account. It starts as a fresh account number from the factory, and
        /// the PaidByAccount getter replaces it with the default bank account whenever IsValid()
        /// fails.
        /// </summary>
        private IAcctNum m_paidByAcct;
        /// <summary>
        /// Cheque number text. It is empty unless set through ChequeNumber or SetNextChequeNumber,
        /// and validation caps it at LENGTH_CHQNUMBER.
        /// </summary>
        private string m_chequeNum = "";
        private AccountListModel m_paidByAcctList = null;

        ///<summary>
        ///it is the bank account ILEnter sent to. It cannot be the foreign bank account. We need this properly for checking.
        /// This Account is set before calling ValidateTrans to check the todays transaction and before validating todays Cheque number.
        /// Both call ILenter.
        ///</summary>
        private ISelectBankCashAccount m_selectBankAcct;

        /// <summary>
        /// Only stored and exposed internally through IsReversing; no logic in this class branches
        /// on it.
        /// </summary>
        private bool m_isReversing = false;

        /// <summary>
        /// Five address lines, indexed 0 to 4 behind AddressLine1 to AddressLine5, refilled from
        /// the ledger by UpdateLedgerAddress.
        /// </summary>
        private string[] m_addressLines;

        /// <summary>
        /// Read by AfterJournalPosting: when true, only the entries and Comment2 are cleared, so
        /// the ledger and currency carry over to the next entry.
        /// </summary>
        private bool m_aparLedgerPinned;

        //for electronic payment
        private bool m_updateDepositNum = false;

        //for journal delete
        private double m_totalAmount = 0;

        /// <summary>
        /// Lookup selection stored by QuickLookup. CalculateAmountPaid reads its ITRecordID and
        /// ITRecord, so it must be set before that call.
        /// </summary>
        private ITJournalLookupOption m_currentLookupOption;

        #endregion


        #region Constructor
        /// <summary>
        /// Every journal gets its own currency helper, version diff, empty paid-by account and
        /// five-slot address array before any property is read. The LedgerMutexed subscription
        /// reads the LedgerChoose property, which creates the ledger chooser here. That keeps
        /// m_ledgerChoose non-null for members that use the field directly, such as APARLedgerID
        /// and APARLedgerName. FormClosed removes the same handler.
        /// </summary>
        public APARJournalModel()
        {
            m_currencyUtil = new JournalCurrencyUtil(this);
            m_versionDiff = VersionFactoryDomain.Instance.CreateAPARVersionDiff();
            m_paidByAcct = VersionFactoryDomainData.Instance.CreateAccountNum();
            m_addressLines = new string[5];

            //Once the Ledger information displaying within journal is mutex by other network user, 
            //we will clean the displaying ledger to avoid the journal posting occur on the current ledger item being mutex.
            LedgerChoose.LedgerFactory.GetListRecManager().LedgerObserver.LedgerMutexed +=
                new LedgerMutexEventHanlder(APARLedgerIsUsed);
        }
        #endregion
        
        /// <summary>
        /// Set by QuickLookup to a clone of the lookup option it loads; stays null until then.
        /// </summary>
        public ITJournalLookupOption CurrentJournalLookupOption
        {
            get { return m_currentLookupOption; }
            set { m_currentLookupOption = value; }
        }
        
        #region ISimplyIL Properties

        /// <summary>
        /// Fixed true here. Its DependsOn attribute names TransactionType, tying the property to
        /// that property's change notifications.
        /// </summary>
        [DependsOn("TransactionType")]
        public virtual bool ShowLookupButton
        {
            get { return true; }
        }

        /// <summary>
        /// Bank account selector passed to APARDiff.CanPaidByCheque by the PaidByType setter. When
        /// that call refuses, switching to cheque is abandoned.
        /// </summary>
        public ISelectBankCashAccount SelectBankAccount
        {
            get { return m_selectBankAcct; }
            set { m_selectBankAcct = value; }
        }

        public ISelectJournal SelectJournal { get ; set ; }

        public ISearchJournal SearchJournal { get ; set ; }

        /// <summary>
        /// The module comes from APARDiff, so reading it creates the diff object if needed.
        /// Transaction lookups, removals and QuickLookup all pass this ID.
        /// </summary>
        public override MODULES ModuleID
        {
            get { return APARDiff.ModuleID; }
        }

        public TransactionDetailDataService TransactionDetailDataService
        {
            get { return APARDiff.TransactionDetailDataService; }
        }

        #endregion

        #region "IL"

        #region public


        public APARVersionDiff APARJourVersionDiff
        {
            get { return m_versionDiff; }
        }

        public abstract VYDTYPE TransDetailType { get; }

        public abstract InvoiceUtil InvoiceUtility { get; }

        /// <summary>
        /// Checked by the TransactionType setter; false keeps the old type and only re-posts it.
        /// </summary>
        protected abstract bool CanChangeTransactionType();

        [DependsOn("TransactionType")]
        public abstract string TransTypeString { get; }

        protected abstract string LedgerNameChangeWarningString { get; }

        protected abstract string LedgerNameNoChangeWarningString { get; }

        protected abstract IT_JOURTYPES JournalType { get; }

        /// <summary>
        /// Used by the TransactionType getter while m_transType is still 0.
        /// </summary>
        protected abstract int DefaultTransType { get; }

        internal abstract void ClearJournalLines();

        protected abstract bool CanEditThisJournal();

        protected abstract bool JournalLineDirty();

        protected abstract LedgerChooseUtil CreateLedgerChooseUtil();

        protected abstract void SetAPARLedgerBackup();

        protected abstract ListItemCollection CreateTransTypeList();

        /// <summary>
        /// Base of the paid-by numbering used throughout this class: cash is this ID, cheque is one
        /// more, and credit cards start at two more.
        /// </summary>
        protected abstract int GetPaidByCashID();

        protected abstract APARJournalDiff CreateAPARJournalDiff();

        protected abstract bool IsAccountsCurrencyValid();

        protected abstract bool NeedToCheckPayAccountCurrency();

        protected abstract bool NeedToCheckForeignEmptyJourEntry();
        
        #region  Collection Initializatize
        //For the performance, the following collection should be created when ILEnter opens, 
        //not at the first time that control is focused

        public ListItemCollection PaidByList
        {
            get
            {
                // Built once, on first read, from the credit card settings at that moment, and
                // kept for the life of the model.
                if (m_paidByList == null)
                {
                    m_paidByList = CreatePaidByList();
                }
                return m_paidByList;
            }
        }
        public ListItemCollection TransTypeList
        {
            get
            {
                if (m_transTypeList == null)
                {
                    m_transTypeList = CreateTransTypeList();
                }
                return m_transTypeList;
            }
        }
        public AccountListModel PaidByAcctList
        {
            get
            {
                if (m_paidByAcctList == null)
                {
                    // The filter is chosen by whether the current paid-by type is cash at first
                    // read. AfterPaidByTypeChanged swaps it later when the cash/non-cash choice
                    // changes.
                    m_paidByAcctList = VersionFactoryDomain.Instance.CreateAccountListModel(APARDiff.CreatePaidByAcctFilter(PaidByType == GetPaidByCashID()));
                }
                return m_paidByAcctList;
            }
        }
        #endregion

        public int PaidByType
        {
            get { return m_paidByType; }
            set
            {
                if (m_paidByType != value)
                {
                    // PrePropertySet is paired with PostPropertySet in the finally block, so
                    // listeners get a closing notification even when the change is refused or
                    // throws.
                    this.PrePropertySet("PaidByType", m_paidByType, value);

                    try
                    {
                        // Switching to cheque is refused when APARDiff.CanPaidByCheque rejects the
                        // selected bank account. The early return leaves m_paidByType unchanged,
                        // and the finally block then posts the old value.
                        if (IsPaidByChequeType(value) && !APARDiff.CanPaidByCheque(m_selectBankAcct))
                        {
                            return;
                        }
                        // The old type is kept so AfterPaidByTypeChanged can ask
                        // NoResetPaidByAccount whether the bank account must be reset.
                        int temp = m_paidByType;
                        m_paidByType = value;
                        AfterPaidByTypeChanged(temp);
                    }
                    finally
                    {
                        this.PostPropertySet("PaidByType", this.PaidByType);
                    }
                }
            }
        }

        /// <summary>
        /// Write-only setter with no notification, cheque check or AfterPaidByTypeChanged call, so
        /// the bank account, filter and cheque number are not refreshed.
        /// </summary>
        public int PaidByTypeOnly
        {
            set { m_paidByType = value; }
        }

        public int TransactionType
        {
            get
            {
                // Lazy default: a stored 0 is replaced by DefaultTransType on first read and kept
                // from then on.
                if (m_transType == 0)
                {
                    m_transType = this.DefaultTransType;
                }
                return m_transType;
            }
            set
            {
                if (m_transType != value)
                {
                    // When the subclass forbids the change, the new value is dropped and only
                    // PostPropertySet runs, without PrePropertySet, re-posting the current type.
                    if (this.CanChangeTransactionType())
                    {

                        this.PrePropertySet("TransactionType", m_transType, value);

                        try
                        {
                            m_transType = value;
                            // Both run after the new value is stored: the TransTypeChanged event
                            // fires first, then the subclass hook AfterTransactionTypeChange.
                            HandleTransactionTypeChanged();

                            AfterTransactionTypeChange();
                        }
                        finally
                        {
                            this.PostPropertySet("TransactionType", this.TransactionType);
                        }
                    }
                    else
                    {
                        this.PostPropertySet("TransactionType", this.TransactionType);
                    }
                }
            }
        }

        #region AP/AR Ledger

        public LedgerChooseUtil LedgerChoose
        {
            get
            {
                if (m_ledgerChoose == null)
                {
                    m_ledgerChoose = CreateLedgerChooseUtil();
                    // Enabled on creation so IsOneTimeLedger can return true. The chooser itself
                    // comes from the subclass's CreateLedgerChooseUtil.
                    m_ledgerChoose.ListModel.HasOneTimeItem = true;
                }
                return m_ledgerChoose;
            }
        }

        /// <summary>
        /// Returns 0 when the ledger is not on file (ID not above 0) and the chooser's ID
        /// otherwise. For example, ID -5 gives 0 and ID 12 gives 12.
        /// </summary>
        public int ActualAPARLedgerID
        {
            get
            {
                if (!this.IsCurrentAPARLedOnFile)
                {
                    return 0;
                }
                else
                {
                    return m_ledgerChoose.CurrentLedgerID;
                }
            }
        }

        public int APARLedgerID
        {
            get
            {
                return m_ledgerChoose.CurrentLedgerID;
            }
            set
            {
                if (m_ledgerChoose.CurrentLedgerID != value)
                {
                    this.PrePropertySet("APARLedgerID", m_ledgerChoose.CurrentLedgerID, value);

                    try
                    {
                        // The old currency must be captured before the ledger changes, because
                        // CurrencyUsed reads the currency helper that AfterLedgerChanged
                        // overwrites with the new ledger's currency.
                        CurrencyUtil.CurrencyPrevious = CurrencyUsed;
                        m_ledgerChoose.CurrentLedgerID = value;
                        // AfterLedgerChanged sets the currency and address from the new ledger
                        // before RebuildJournalEntry rebuilds the lines, so the rebuilt lines use
                        // them.
                        AfterLedgerChanged();
                        RebuildJournalEntry();
                    }
                    finally
                    {
                        this.PostPropertySet("APARLedgerID", value);
                    }
                }
            }
        }

        /// <summary>
        /// Can be called by service
        /// </summary>
        public virtual int APARLedgerIDOnly
        {
            // Does the same currency bookkeeping as APARLedgerID but skips notifications,
            // AfterLedgerChanged and the rebuild, so currency and address lines stay as they were.
            set
            {
                if (m_ledgerChoose.CurrentLedgerID != value)
                {
                    m_currencyUtil.CurrencyPrevious = this.CurrencyUsed;
                    m_ledgerChoose.CurrentLedgerID = value;
                }
            }
        }

        public virtual void RebindAllControls()
        {
            // Posts a change with an empty property name and a null value instead of naming any
            // one property.
            this.PostPropertySet("", null);
        }

        /// <summary>
        /// ValidateAPARLedgerName passes the typed name to APARLedgerNameValidating, which may
        /// switch APARLedgerID. The getter always shows the chooser's current ledger name rather
        /// than the typed text.
        /// </summary>
        [ValidationMethod("ValidateAPARLedgerName", typeof(APARJournalModel))]
        [ValidateStringLength(MaxLength = LENGTH_NAME)]
        public string APARLedgerName
        {
            get
            {
                return m_ledgerChoose.CurrentLedger.Name;
            }
            set
            {
                //Make the display under control of validation method, by using begin change queue
                this.BeginChangeEventQueue();
                this.EndChangeEventQueue();
            }
        }

        [DependsOn("APARLedgerID")]
        public bool IsOneTimeLedger
        {
            get
            {
                // True only when the list allows a one-time item and the ledger ID is -5 or -6.
                // For example, ID -6 gives true, while ID 0 or any positive ID gives false.
                return this.LedgerChoose.ListModel.HasOneTimeItem &&
                                (this.APARLedgerID == -5 ||
                                this.APARLedgerID == -6);
            }
        }

        /// <summary>
        /// When a new Ledger id selected or changed, this property will be true; If User did not select a Ledger or a error occurred by mouse focus out, 
        /// this property will be false; No need to check the value of LedgerID or LedgerName
        /// </summary>
        /// <remarks>
        /// Not for Journal Lookup
        /// </remarks>
        [DependsOn("APARLedgerID")]
        public bool APARLedgerSelected
        {
            get
            {
                // Any positive ID, or a one-time ID of -5 or -6, counts as selected; 0 and other
                // negative IDs do not.
                return IsCurrentAPARLedOnFile || this.IsOneTimeLedger;
            }
        }

        /// <summary>
        /// Only positive IDs are on file; ActualAPARLedgerID, UpdateAPARLedgerBalance,
        /// DoJournalPosting and the currency checks all branch on this test.
        /// </summary>
        public virtual bool IsCurrentAPARLedOnFile
        {
            get
            {
                return this.APARLedgerID > 0;
            }
        }
        #endregion

        #region Currency
        public override CurrencyInfo CurrencyUsed
        {
            // The getter reads the currency helper, and the setter does not store anything. The
            // currency changes only through CurrencyUtil, as AfterLedgerChanged does.
            get { return m_currencyUtil.CurrencyUsed; }
            set { }
        }

        public override double ExchRate
        {
            get { return m_currencyUtil.ExchRate; }
            set { m_currencyUtil.ExchRate = value; }
        }

        #endregion

        public APARLedger CurrentAPARLedger
        {
            // Yields null if the chooser's current ledger is not an APARLedger.
            // AfterLedgerChanged, UpdateAPARLedgerBalance and JourGetAcctNumToUse read its members
            // directly.
            get { return this.LedgerChoose.CurrentLedger as APARLedger; }
        }

        #region Amount Properties
        public virtual bool PaidByCreditCard
        {
            get
            {
                // With cash ID 1, cash is 1, cheque is 2, and any type of 3 or higher is a credit
                // card.
                return this.PaidByType >= (GetPaidByCashID() + 2);
            }
        }


        public IAcctNum PaidByAccount
        {
            get
            {
                // An invalid account is replaced lazily by the default bank account for
                // CurrencyUsed, so reading this property can change stored state.
                if (!m_paidByAcct.IsValid())
                {
                    m_paidByAcct = GetDefaultBankAccount();
                }
                return m_paidByAcct;
            }
            set
            {
                if (!m_paidByAcct.Equals(value))
                {
                    this.PrePropertySet("PaidByAccount", PaidByAccount, value);

                    try
                    {
                        // The clone returned by value.Clone() is stored, not the caller's
                        // instance. The cheque number is then refreshed for the new bank account
                        // before the entry is rebuilt.
                        m_paidByAcct = value.Clone() as IAcctNum;
                        SetNextChequeNumber();
                        RebuildJournalEntry();
                    }
                    finally
                    {
                        this.PostPropertySet("PaidByAccount", m_paidByAcct);
                    }
                }
            }
        }

        public IAcctNum PaidByAccountOnly
        {
            // Stores a clone without notification, cheque-number refresh or entry rebuild.
            set { m_paidByAcct = value.Clone() as IAcctNum; }
        }

        [DependsOn("PaidByType")]
        public virtual bool UseBankAccount
        {
            get
            {
                // True for cash and cheque only; credit card types do not use a bank account.
                return this.PaidByType == GetPaidByCashID() || this.PaidByType == GetPaidByCashID() + 1;
            }
        }

        public bool PaidByCheque
        {
            get
            {
                return this.PaidByType == GetPaidByCashID() + 1;
            }
        }

        public bool PaidByCash
        {
            get
            {
                return this.PaidByType == GetPaidByCashID();
            }
        }

        [DependsOn("PaidByType")]
        public virtual bool ShowChequeNumber
        {
            get { return this.PaidByCheque; }
        }

        /// <summary>
        /// Besides its own setter, this value is written by SetNextChequeNumber, so a change of
        /// paid-by account or paid-by type can overwrite a typed number.
        /// </summary>
        [ValidateStringLength(MaxLength = LENGTH_CHQNUMBER)]
        [DependsOn("PaidByAccount")]
        public string ChequeNumber
        {
            get { return m_chequeNum; }
            set
            {
                if (m_chequeNum != value)
                {
                    this.PrePropertySet("ChequeNumber", ChequeNumber, value);

                    try
                    {
                        m_chequeNum = value;
                    }
                    finally
                    {
                        this.PostPropertySet("ChequeNumber", ChequeNumber);
                    }
                }
            }
        }


        /// <summary>
        /// All five address properties follow one pattern: compare, PrePropertySet, store into
        /// m_addressLines, then PostPropertySet in finally. UpdateLedgerAddress writes the array
        /// directly, skipping these notifications.
        /// </summary>
        [ValidateStringLength(MaxLength = LENGTH_ADDRESSLINE)]
        [DependsOn("APARLedgerID")]
        public string AddressLine1
        {
            get { return m_addressLines[0]; }
            set
            {
                if (m_addressLines[0] != value)
                {
                    this.PrePropertySet("AddressLine1", m_addressLines[0], value);

                    try
                    {
                        m_addressLines[0] = value;
                    }
                    finally
                    {
                        this.PostPropertySet("AddressLine1", this.AddressLine1);
                    }
                }
            }
        }

        [ValidateStringLength(MaxLength = LENGTH_ADDRESSLINE)]
        [DependsOn("APARLedgerID")]
        public string AddressLine2
        {
            get { return m_addressLines[1]; }
            set
            {
                if (m_addressLines[1] != value)
                {
                    this.PrePropertySet("AddressLine2", m_addressLines[1], value);

                    try
                    {
                        m_addressLines[1] = value;
                    }
                    finally
                    {
                        this.PostPropertySet("AddressLine2", this.AddressLine2);
                    }
                }
            }
        }


        [DependsOn("APARLedgerID")]
        [ValidateStringLength(MaxLength = LENGTH_ADDRESSLINE)]
        public string AddressLine3
        {
            get { return m_addressLines[2]; }
            set
            {
                if (m_addressLines[2] != value)
                {
                    this.PrePropertySet("AddressLine3", m_addressLines[2], value);

                    try
                    {
                        m_addressLines[2] = value;
                    }
                    finally
                    {
                        this.PostPropertySet("AddressLine3", AddressLine3);
                    }

                }
            }
        }

        [DependsOn("APARLedgerID")]
        [ValidateStringLength(MaxLength = LENGTH_ADDRESSLINE)]
        public string AddressLine4
        {
            get { return m_addressLines[3]; }
            set
            {

                if (m_addressLines[3] != value)
                {
                    this.PrePropertySet("AddressLine4", m_addressLines[3], value);

                    try
                    {
                        m_addressLines[3] = value;
                    }
                    finally
                    {
                        this.PostPropertySet("AddressLine4", this.AddressLine4);
                    }
                }
            }
        }


        [ValidateStringLength(MaxLength = LENGTH_ADDRESSLINE)]
        [DependsOn("APARLedgerID")]
        public string AddressLine5
        {
            get { return m_addressLines[4]; }
            set
            {

                if (m_addressLines[4] != value)
                {
                    this.PrePropertySet("AddressLine5", m_addressLines[4], value);

                    try
                    {
                        m_addressLines[4] = value;
                    }
                    finally
                    {
                        this.PostPropertySet("AddressLine5", this.AddressLine5);
                    }
                }
            }
        }

        /// <summary>
        /// Previous data entry is leave un-clear before posting
        /// </summary>
        public bool APARLedgerPinned
        {
            get { return m_aparLedgerPinned; }
            // AfterJournalPosting reads this flag to choose between clearing only the entries and
            // clearing the whole journal.
            set
            {
                if (m_aparLedgerPinned != value)
                {
                    this.PrePropertySet("APARLedgerPinned", m_aparLedgerPinned, value);

                    try
                    {
                        m_aparLedgerPinned = value;
                    }
                    finally
                    {
                        this.PostPropertySet("APARLedgerPinned", m_aparLedgerPinned);
                    }
                }
            }
        }

        public bool UpdateDepositNumber
        {
            get { return m_updateDepositNum; }
            set
            {
                if (m_updateDepositNum != value)
                {
                    this.PrePropertySet("UpdateDepositNumber", m_updateDepositNum, value);

                    try
                    {
                        m_updateDepositNum = value;
                    }
                    finally
                    {
                        this.PostPropertySet("UpdateDepositNumber", m_updateDepositNum);
                    }
                }
            }
        }

        public virtual Color WindowBackGroundColor
        {
            // Fixed RGB background unless a subclass overrides the property.
            get { return Color.FromArgb(198, 227, 254); }
        }
        #endregion

        [DependsOn("PaidByType")]
        public virtual bool CanProcessCreditCard
        {
            // Both flags return fixed values here; their DependsOn attributes name the properties
            // they are tied to for change notifications.
            get { return false; }
        }
        [DependsOn("TransactionType")]
        [DependsOn("PaidByType")]
        public virtual bool IsCashTrans
        {
            get { return true; }
        }
        #region Lookup --ITLookupInfo

        public DateTime? OriginalDate { get; set; }

        /// <summary>
        /// Stored as a plain double and wrapped in CurrencyUsed on each read. The setter compares
        /// only the amount, so a Money in another currency with the same amount raises no change.
        /// </summary>
        public Money TotalAmount
        {
            get { return new Money(m_totalAmount, this.CurrencyUsed); }
            set 
            {
                if (m_totalAmount != value.Amount)
                {
                    this.PrePropertySet("TotalAmount", TotalAmount, value);

                    try
                    {
                        m_totalAmount = value.Amount;
                    }
                    finally
                    {
                        this.PostPropertySet("TotalAmount", TotalAmount);
                    }
                }
                
            }
        }

        /// <summary>
        /// Should be Overrided if the subclass has additional InvoiceModel
        /// </summary>
        public bool IsAdjustMode
        {
            // The flag lives in InvoiceUtility, so this model and the invoice helper share one
            // adjust-mode value. The notification carries the value passed in.
            set
            {
                if (InvoiceUtility.IsAdjustMode != value)
                {
                    this.PrePropertySet("IsAdjustMode", IsAdjustMode, value);

                    try
                    {
                        InvoiceUtility.IsAdjustMode = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IsAdjustMode", value);
                    }
                }
            }
            get
            {
                return InvoiceUtility.IsAdjustMode;
            }
        }

        public bool IsLookupMode
        {
            // Like IsAdjustMode, the flag is stored in InvoiceUtility and this setter only adds
            // the change notifications.
            set
            {
                if (InvoiceUtility.IsLookupMode != value)
                {
                    this.PrePropertySet("IsLookupMode", IsLookupMode, value);

                    try
                    {
                        InvoiceUtility.IsLookupMode = value;
                    }
                    finally
                    {
                        this.PostPropertySet("IsLookupMode", value);
                    }
                }
            }
            get
            {
                return InvoiceUtility.IsLookupMode;
            }
        }
        #endregion

        public override bool IsDirty
        {
            get
            {
                // Checks run in priority order: adjust mode is always dirty, lookup mode never is,
                // a nonzero total is dirty, and only then do the subclass's journal lines decide.
                // For example, lookup mode with a total of 50 still reports false.
                if (this.IsAdjustMode)   //Adjust IL
                {
                    return true;
                }

                if (this.IsLookupMode)
                {
                    return false;
                }

                if (this.TotalAmount.Amount != 0)
                {
                    return true;
                }

                //Here if it's not dirty, it is kind of not enough, because the entry before removing all the selected invoice,
                //the focus may have on the journal entry area, such as changing account, currency, exchangerate etc. Then it also sets to dirty!
                return this.JournalLineDirty(); 
            }
            set
            {
                // Assignment goes to the base class; the getter above computes dirtiness from the
                // current state instead.
                base.IsDirty = value;
            }
        }
        #endregion
        #endregion


        #region External Interface to process--DataService 
        /// <summary>
        /// It's Source1 in Vendors AP Forms, But this is flexible.
        /// </summary>
        protected virtual string Source
        {
            // QuickLookup matches existing transactions on this value. With the default it is the
            // cheque number, so an empty cheque number skips the direct match and goes to the
            // search dialog.
            get { return this.ChequeNumber; }
        }

        protected virtual bool BySource1
        {
            // Passed as the last argument to ITCntRecordList.Load in QuickLookup.
            get { return true; }
        }
        #endregion

        internal bool IsReversing
        {
            get { return m_isReversing; }
            set { m_isReversing = value; }
        }

        internal APARJournalDiff APARDiff
        {
            get
            {
                if (m_aparDiff == null)
                {
                    m_aparDiff = CreateAPARJournalDiff();
                }
                return m_aparDiff;
            }
        }

        #region Functions
        public bool RemoveATransaction(int venCenId, string source, VYDTYPE transType, bool useAudit, AuditStamp auditStamp)
        {
            // This overload passes cheque ID 0 to the lookup.
            return RemoveATransaction(venCenId, source, transType, useAudit, auditStamp, 0);
        }

        public bool RemoveATransaction(int venCenId, string source, VYDTYPE transType, bool useAudit, AuditStamp auditStamp, int chqID)
        {
            // Finds the detail row by module, ledger, source, type and cheque ID; no match means
            // there is nothing to remove, and the method returns false.
            TransactionDetail transDetail = TransactionUtil.ReadTransBySourceAndType(ModuleID, venCenId, source, transType, chqID);
            if (transDetail == null)
            {
                return false;
            }

            // With auditing, a detail object carrying the caller's audit stamp must lock and pass
            // the concurrency check before anything is deleted; failure returns false with no
            // deletion.
            if (useAudit)
            {
                APARTransDetail tmpAPARDetail = APARDiff.CreateAPARTransDetail();
                tmpAPARDetail.ID = transDetail.DetailId;
                tmpAPARDetail.AuditStamp = auditStamp;
                if (!tmpAPARDetail.LockAndCheckConcurrency())
                {
                    return false;
                }
            }

            // Removes the header's details, this detail and the header; any failed load inside
            // returns false.
            if (!ReadRemoveTransHeaderAndDetail(transDetail))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Without audit this only calls AddTransDataToDatabase. With audit, the existing row must
        /// be found, a detail must be supplied and the lock must pass. The caller's auditStamp is
        /// then replaced by a clone of the locked row's stamp, so the ref value changes before the
        /// save.
        /// </summary>
        public bool SaveTransDataToDatabase(APARTrans header, APARTransDetail detail, int venCedId, string source, VYDTYPE transType, bool useAudit, ref AuditStamp auditStamp)
        {
            bool saveOrUpdateDataToDB = true;
            if (useAudit)
            {
                TransactionDetail original = TransactionUtil.ReadTransBySourceAndType(this.ModuleID, venCedId, source, transType);
                if (original == null || detail == null)
                {
                    return false;
                }

                APARTransDetail tmpAPARDetail = this.APARDiff.CreateAPARTransDetail();
                tmpAPARDetail.ID = original.DetailId;
                tmpAPARDetail.AuditStamp = auditStamp;
                if (!tmpAPARDetail.LockAndCheckConcurrency())
                {
                    return false;
                }
                auditStamp = tmpAPARDetail.AuditStamp.Clone() as AuditStamp;
            }

            if (saveOrUpdateDataToDB)
            {
                saveOrUpdateDataToDB = AddTransDataToDatabase(header, detail);
            }

            return saveOrUpdateDataToDB;
            
        }

        public bool AddTransDataToDatabase(APARTrans header, APARTransDetail detail)
        {
            // The header is saved first so its ID can be copied into the detail's TransID before
            // the detail is saved.
            header.Save();
            detail.TransID = header.ID;
            detail.Save();
            // In shared mode the header status is updated after both rows are written. The method
            // returns true whenever the saves return normally.
            if (SimplySystem.Instance.SharedMode)
            {
                header.UpdateStatus();
            }
            return true;
        }

        public bool UpdateTransData(APARTrans header, APARTransDetail detail, int transHeaderId, int transDetailId)
        {
            // The header is rewritten only for types TransactionUtil accepts as header types. For
            // other types only the detail is updated, still linked to transHeaderId.
            if (IsTransHeader((VYDTYPE)header.TransType))
            {
                if (!UpdateTransHeader(header, transHeaderId))
                {
                    return false;
                }
            }
            detail.TransID = transHeaderId;
           
            return UpdateTransDetail(detail, transDetailId);
           
        }

        public bool UpdateTransHeader(APARTrans header, int transHeaderId)
        {
            APARTrans tmpAPARTrans = APARDiff.CreateAPARTrans();
            tmpAPARTrans.ID = transHeaderId;
            // The stored header is loaded, and only the fields copied by CopyTransHeaderData are
            // replaced, so its ID and any field outside that list keep their saved values.
            if (!tmpAPARTrans.Load())
            {
                return false;
            }

            //Copy data between
            CopyTransHeaderData(header, tmpAPARTrans);

            tmpAPARTrans.Save();
            if (SimplySystem.Instance.SharedMode)
            {
                tmpAPARTrans.UpdateStatus();
            }
            return true;
            
        }

        public bool UpdateTransDetail(APARTransDetail detail, int transDetailId)
        {
            APARTransDetail tmpAPARDetail = APARDiff.CreateAPARTransDetail();
            tmpAPARDetail.ID = transDetailId;
            // Same load, copy, save and shared-mode status update as UpdateTransHeader, using
            // CopyTransDetailData; a failed load returns false before anything is written.
            if (!tmpAPARDetail.Load())
            {
                return false;
            }

            //Copy data between
            CopyTransDetailData(detail, tmpAPARDetail);

            tmpAPARDetail.Save();

            if (SimplySystem.Instance.SharedMode)
            {
                tmpAPARDetail.UpdateStatus();
            }
            return true;
        }

        /// <summary>
        /// return true when all right, otherwise return false
        /// </summary>
        public virtual bool AddTransDataToDatabase(APARTrans header, APARTransDetail detail, bool checkDuplicate)
        {
            // Save errors stop before the duplicate check. The count includes the row just saved,
            // so more than one match in shared mode means another transaction with the same
            // ledger, source and type exists. The rows stay saved when false is returned.
            if (!AddTransDataToDatabase(header, detail))
            {
                return false;
            }
            if (checkDuplicate && SimplySystem.Instance.SharedMode)
            {
                if (APARDiff.CreateAPARDataService().NumOfInvoiceTransBySource(header.APARLedgerID, header.Source, (short)this.TransDetailType) > 1)
                {
                    SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.APAR_INVOICE_DUPLICATE, this.APARDiff.GetDuplicateInvNumMesage()));
                    return false;
                }
            }
            return true;
        }

        public bool AddTransDetailToDatabase(APARTransDetail detail)
        {
            detail.Save();
            if (SimplySystem.Instance.SharedMode)
            {
                // Shared mode also needs the parent header's status updated, so the header is
                // loaded by the detail's TransID. A missing header returns false after the detail
                // has already been saved.
                APARTrans header = APARDiff.CreateAPARTrans();
                header.ID = detail.TransID;
                if (!header.Load())
                {
                    return false;
                }
                header.UpdateStatus();
            }
            return true;
        }

        /// <summary>
        /// All APAR module need this function to post auto adjust entry when deleting delete or editing records
        /// </summary>
        /// <param name="acctToUse">
        /// when deleting a Transaction header:  use Conversion with CXXXX as source field;(TCMPMMDD)
        /// when releasing a regular prepay: use Discount Taken to source field;(DThhmmss)
        /// else use Discount Adjust to source field;(DAhhmmss)
        /// </param>
        public bool ReverseRegl(IAcctNum acctToUse, string source, DateTime? journalDate, int journalNumber, double homeCurrencyAmount, DateTime? comment2Date, string comment2)
        {
            // Builds a two-line home-currency journal, acctToUse against
            // LinkedAccounts.Instance.AcNTrackConv, and posts it only when the amount is nonzero
            // at home-currency decimals.
            JourEdit newJour = new JourEdit();
            newJour.DateComment2 = comment2Date;
            newJour.Comment2 = comment2;
            newJour.Currency = Currencies.Instance.GetHomeCurrency();
            newJour.ExchRate = 0; //note: this parameter must set for homecuuency
            JEntAcctEdit jeAcctEdit = new JEntAcctEdit(newJour);

            jeAcctEdit.AccountNum = acctToUse;
            // If entering jour add a record if necessary
            double amtSign = APARDiff.ReverseJourEditAmountSign(acctToUse) ? -1.0 : 1.0;
            // ReverseJourEditAmountSign picks the sign for acctToUse. For example, 12.50 with a
            // reversed sign becomes -12.50 on this line.
            jeAcctEdit.HomeAmount = new Money(amtSign * homeCurrencyAmount, CompOther.Instance.HomeCurrencyID);

            newJour.JEntAcctEdits.Insert(0,jeAcctEdit);

            // The second line starts as a clone of the first, so it carries the same home amount
            // before its sign and account are adjusted.
            JEntAcctEdit jeAcctEdit2 = jeAcctEdit.Clone() as JEntAcctEdit;

            // When acctToUse and AcNTrackConv have the same debit type, the amount is negated so
            // the two lines offset; for example, 12.50 becomes -12.50 on the AcNTrackConv line.
            // Accounts of different debit type keep the same amount.
            if (AccountRanges.Instance.IsDebitType( LinkedAccounts.Instance.AcNTrackConv) == AccountRanges.Instance.IsDebitType(acctToUse))
            {
                jeAcctEdit2.HomeAmount = jeAcctEdit2.HomeAmount * -1;
            }

            jeAcctEdit2.AccountNum = LinkedAccounts.Instance.AcNTrackConv;

            newJour.JEntAcctEdits.Insert(1, jeAcctEdit2);

            string commentText = "";
            // PostLastYear and OriginalLY choose the text: the CORRTY text when posting to last
            // year for an original that was not, the CORRLY text in the opposite case, and the
            // plain text otherwise. The journal number then fills the placeholder.
            if (this.PostLastYear && !this.OriginalLY)
            {
                commentText = SimplyLanguage.Instance.GetString("Adjust", "ADJ_MULTI_COMMENT_CORRTY");
            }
            else if (!this.PostLastYear && this.OriginalLY)
            {
                commentText = SimplyLanguage.Instance.GetString("Adjust", "ADJ_MULTI_COMMENT_CORRLY");
            }
            else
            {
                commentText = SimplyLanguage.Instance.GetString("Adjust", "ADJ_MULTI_COMMENT");
            }
            commentText = string.Format(commentText, journalNumber);

            short decs = Sage.Simply.Domain.Entities.Currencies.Instance.GetHomeCurrencyDec();

            // A zero amount after DiscardDecs at home decimals posts nothing, and the method still
            // returns true.
            if (MiscDll.DiscardDecs(homeCurrencyAmount, decs) != 0)
            {
                bool useLastYear = false;
                // Nullable date comparison: a null journalDate, or one before FiscalStartLY, fails
                // both tests and leaves useLastYear false. Only dates from FiscalStartLY up to
                // before FiscalStart use last year.
                if (journalDate >= Company.Instance.FiscalStart)
                {
                    useLastYear = false;
                }
                else if (journalDate >= Company.Instance.FiscalStartLY)
                {
                    useLastYear = true;
                }

                // A false result from ConvertJourEditToEntry returns before posting or touching
                // balances.
                if (!ConvertJourEditToEntry(newJour, this.ModuleID, journalDate,
                        JOURNALTYPES.GeneralJournal, source, commentText, -1, PMNT_CLASS.PmntClassNone, false, useLastYear))
                {
                    return false;
                }

                // Entries are posted before account balances are updated, and UpdateAccountBalance
                // runs once for the whole journal.
                this.PostJournalEntries();
                //This jourEdit is not needed to void because it is created in this function and will be clear after function return.
                //Update the account balance only once for adjusting the discount before payment
                if (!newJour.UpdateAccountBalance(useLastYear, false))// this saves the account record
                {
                    return false;
                }
            }
            return true;
        }

        public bool ReadRemoveTransHeaderAndDetail(TransactionDetail transDetail)
        {
            // Loads every detail under the header and deletes each one. The loop stops with false
            // at the first row that fails to load, and deletions made before that point are not
            // undone here.
            TransactionDetailList itrecTranDetailList = new TransactionDetailList();
            itrecTranDetailList.Load(this.ModuleID, transDetail.HeaderId);
            foreach (TransactionDetail item in itrecTranDetailList)
            {
                APARTransDetail tmpAPARDetail = APARDiff.CreateAPARTransDetail();
                tmpAPARDetail.ID = item.DetailId;
                if (!tmpAPARDetail.Load())
                {
                    return false;
                }
                tmpAPARDetail.Delete();
            }

            // The detail passed in is then loaded by its own ID and deleted, followed by the
            // header; any failed load returns false at that point.
            APARTransDetail apartransDetail = APARDiff.CreateAPARTransDetail();
            apartransDetail.ID = transDetail.DetailId;
            if (!apartransDetail.Load())
            {
                return false;
            }
            apartransDetail.Delete();

            APARTrans apartrans = APARDiff.CreateAPARTrans();
            apartrans.ID = transDetail.HeaderId;
            if (!apartrans.Load())
            {
                return false;
            }
            apartrans.Delete();

            // In shared mode UpdateStatus is called on the header object after its Delete.
            if (SimplySystem.Instance.SharedMode)
            {
                apartrans.UpdateStatus();
            }
            return true;
        }

        /// <summary>
        /// All APAR module(except invoice) need this method to reverse the Discount 
        /// when deleting or editing records
        /// </summary>
        /// <remarks>
        /// Need to Reverse both existing Discount from Invoice and Discounts adjusted before this payment
        /// Both APCredits and APPayments may need this method
        /// </remarks>
        public bool ReverseDiscount(string source, DateTime? invoiceDate, int journalNumber,
            bool isForeignTrans, int currencyID, double homeCurrencyAmount, double foreignCurrencyAmount, DateTime? dateComment2, string comment2)
        {
            // Line one puts the negated home amount on ModuleLinkAccount; line two puts the signed
            // amount on ModuleDiscountAccount. Foreign amounts are filled only for foreign
            // transactions.
            JourEdit newJour = new JourEdit();
            newJour.DateComment2 = dateComment2;
            newJour.Comment2 = comment2;
            JEntAcctEdit jeAcctEdit = new JEntAcctEdit(newJour);
            jeAcctEdit.AccountNum = APARDiff.ModuleLinkAccount;
            jeAcctEdit.HomeAmount = new Money(-1.0 * homeCurrencyAmount, CompOther.Instance.HomeCurrencyID);
            if (isForeignTrans)
            {
                jeAcctEdit.ForeignAmount = new Money(-1.0 * foreignCurrencyAmount, currencyID);
            }
            newJour.JEntAcctEdits.Insert(0, jeAcctEdit);

            JEntAcctEdit jeAcctEdit2 = jeAcctEdit.Clone() as JEntAcctEdit;
            // The sign depends on the discount account. With a reversed sign both lines carry
            // minus the amount; otherwise the lines are -5.00 and 5.00 for an amount of 5.00.
            double amtSign = APARDiff.ReverseJourEditAmountSign(APARDiff.ModuleDiscountAccount) ? -1.0 : 1.0;
            jeAcctEdit2.HomeAmount = new Money(amtSign * homeCurrencyAmount, CompOther.Instance.HomeCurrencyID);
            if (isForeignTrans)
            {
                jeAcctEdit2.ForeignAmount = new Money(amtSign * foreignCurrencyAmount, currencyID);
            }
            jeAcctEdit2.AccountNum = APARDiff.ModuleDiscountAccount;
            newJour.JEntAcctEdits.Insert(1, jeAcctEdit2);


            // Chosen from invoiceDate by the same fiscal-year rule as in ReverseRegl: a null date,
            // or one before FiscalStartLY, keeps this year.
            bool useLastYear = false;
            if (invoiceDate >= Company.Instance.FiscalStart)
            {
                useLastYear = false;
            }
            else if (invoiceDate >= Company.Instance.FiscalStartLY)
            {
                useLastYear = true;
            }

            string commentText = "";
            // Unlike ReverseRegl, the comment text compares the date-derived useLastYear with
            // OriginalLY, not PostLastYear.
            if (useLastYear && !this.OriginalLY)
            {
                commentText = SimplyLanguage.Instance.GetString("Adjust", "ADJ_DISC_COMMENT_CORRTY");
            }
            else if (!useLastYear && this.OriginalLY)
            {
                commentText = SimplyLanguage.Instance.GetString("Adjust", "ADJ_DISC_COMMENT_CORRLY");
            }
            else
            {
                commentText = SimplyLanguage.Instance.GetString("Adjust", "ADJ_DISC_COMMENT");
            }
            commentText = string.Format(commentText, journalNumber);

            short decs = Sage.Simply.Domain.Entities.Currencies.Instance.GetHomeCurrencyDec();

            if (MiscDll.DiscardDecs(homeCurrencyAmount, decs) != 0)
            {
                // The exchange rate and currency are set only when there is something to post.
                // Home transactions keep rate 0 and the home currency ID.
                int currency = CompOther.Instance.HomeCurrencyID;
                double chequeExchRate = 0;
                if (isForeignTrans)
                {
                    // The rate is the discount line's home amount over its foreign amount, passed
                    // through DiscardDecs with 7 decimals; for example, 6.50 home over 5.00
                    // foreign gives 1.3.
                    chequeExchRate = MiscDll.DiscardDecs(jeAcctEdit2.HomeAmount / jeAcctEdit2.ForeignAmount, 7);
                    currency = currencyID;
                }
                newJour.ExchRate = chequeExchRate;
                newJour.Currency = Currencies.Instance.GetCurrency(currency);

                // The entry is posted with the CustomerCreditMemo journal type. A failure of
                // either the conversion or the balance update returns false.
                if (this.ConvertJourEditToEntry(newJour, this.ModuleID, invoiceDate,
                            JOURNALTYPES.CustomerCreditMemo, source, commentText, -1, PMNT_CLASS.PmntClassNone, false, useLastYear))
                {
                    this.PostJournalEntries();
                    //This jourEdit is not needed to void because it is created in this function and will be clear after function return.
                    //Update the account balance only once for adjusting the discount before payment
                    //this saves the account record
                    if (newJour.UpdateAccountBalance(useLastYear, false) == false)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Returns true if succeeds, false if encounters errors. The transhead will be overwritten with the amount in the base currency, and 
        /// the transDetail "Amount" will be in the curr currency.
        /// </summary>
        public bool ReplaceATransaction(APARTrans header, APARTransDetail detail, string source, VYDTYPE transType, int journalNumber,
            int currencyID, bool useAudit, AuditStamp auditStamp, DateTime? comment2Date, string comment2, ref bool reglGenerated)
        {   
            // An empty source returns false before any lookup. Otherwise the detail row is found
            // by ledger, source and type and handed to the private overload, which returns false
            // if it is null.
            if (source.Length <= 0)
            {
                return false;
            }

            int ledID = header.APARLedgerID;
            TransactionDetail transDetail = TransactionUtil.ReadTransBySourceAndType(this.ModuleID, ledID, source, transType);
            return ReplaceATransaction(header, detail, transDetail, transType, journalNumber, currencyID, useAudit, auditStamp, comment2Date, comment2, ref reglGenerated);
        }
        /// <summary>
        /// Returns true if succeeds, false if encounters errors. The transhead will be overwritten with the amount in the base currency, and 
        /// the transDetail "Amount" will be in the curr currency.
        /// </summary>
        public bool ReplaceATransaction(APARTrans header, APARTransDetail detail, int transID, VYDTYPE transType, int journalNumber,
            int currencyID, bool useAudit, AuditStamp auditStamp, DateTime? comment2Date, string comment2, ref bool reglGenerated)
        {
            // Non-positive IDs return false; any other ID is read directly and handed to the
            // private overload.
            if (transID <= 0)
            {
                return false;
            }

            TransactionDetail transDetail = TransactionUtil.ReadTransByID(this.ModuleID, transID);
            return ReplaceATransaction(header, detail, transDetail, transType, journalNumber, currencyID, useAudit, auditStamp, comment2Date, comment2, ref reglGenerated);
        }


        /// <summary>
        /// Copy the behavior of   SimplyPayableJournal.cs ==> private void BtnQuickLookup_Click(System.Object eventSender, System.EventArgs eventArgs)
        /// instruct ILENTER to view lookup invoices
        /// called by Invoice panel lookup button
        /// </summary>
        public virtual bool QuickLookup()
        {
            // Matches existing transactions by Source within a date window. No match opens the
            // search dialog, several matches open the select dialog, and a single match is loaded
            // directly; the chosen record's date then sets the lookup end date.
            int numMatch = 0;

            // The window starts at the later of the two last-cleared dates. It ends at fiscal year
            // end in shared mode, otherwise at the later of the latest transaction date and the
            // session date.
            DateTime? dateMin = SimplyBaseDate.MaxOf(Company.Instance.ITLstClr, Company.Instance.LULstClr);
            DateTime? dateMax = SimplySystem.Instance.SharedMode ? Company.Instance.FiscalEnd :
                SimplyBaseDate.MaxOf(CompShared.Instance.DateLatestTrans, CompShared.Instance.SessionDate);
            ITCntRecordList displayLookupRecords = new ITCntRecordList();

            // Get the record count into l.numMatch
            if (Source.Length != 0)
            {
                // The match count drives the branches below; an empty Source leaves it at 0.
                displayLookupRecords.Load(-1, APARDiff.ModuleID, dateMin, dateMax, Source,
                    this.JournalType, true, -1, 0.0, true, this.BySource1);
                numMatch = displayLookupRecords.Count;
            }

            // For starters , assume user actually wants a bigger list.
            if (numMatch == 0)
            {
                // This path returns without the undo question asked further down; declining the
                // search returns false.
                if (SearchJournal.SearchITJournal(InvoiceUtility.JournalLookupOption) == false)
                {
                    return false;
                }
                return InvoiceUtility.LoadLookupJournal((int)InvoiceUtility.JournalLookupOption.SelectedKey,
                    InvoiceUtility.JournalLookupOption.SelectedLastYear, false);
            }

            // Ask the user if he wanted to undo the journal
            if (this.IsDirty && SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.COMM_ASKALERT, "Journal", "UNDOJOURNAL")) == AlertResult.RESULT_CANCEL)
            {
                // The undo question is asked only when IsDirty is true, and Cancel aborts with
                // false.
                return false;
            }

            int INTvId;
            DateTime? startDate;

            // With several matches the option is reset and given the date window and Source, and
            // the user picks one; cancelling returns false.
            if (numMatch > 1)
            {
                InvoiceUtility.JournalLookupOption.InitializeOption();
                InvoiceUtility.JournalLookupOption.StartDate
                    = new SimplyDate(dateMin);
                InvoiceUtility.JournalLookupOption.EndDate
                    = new SimplyDate(dateMax);

                InvoiceUtility.JournalLookupOption.Source = Source;
                if (SelectJournal.SelectITJournal(InvoiceUtility.JournalLookupOption) == false)
                {
                    return false;
                }
                INTvId = (int)InvoiceUtility.JournalLookupOption.SelectedKey;
                startDate = InvoiceUtility.JournalLookupOption.SelectedDate;
            }
            else
            {
                // With exactly one match, its ID and journal date are used without asking.
                INTvId = displayLookupRecords[0].Id;
                startDate = displayLookupRecords[0].JournalDate;
            }

            // A non-positive record ID loads nothing and returns false.
            if (INTvId > 0)
            {
                InvoiceUtility.JournalLookupOption.InitializeOption();
                ((ITJournalLookupOption)(object)InvoiceUtility.JournalLookupOption).ITRecordID = INTvId;
                ((ITJournalLookupOption)(object)InvoiceUtility.JournalLookupOption).ITRecord.JournalDate = startDate;
                // End-date rules, in order: start at FiscalEnd; if startDate is on or before
                // DateLatestTrans use startDate; if it is on or before SessionDate use
                // SessionDate, which wins when both hold. For example, start day 10, latest
                // transaction day 20 and session day 15 give day 15.
                InvoiceUtility.JournalLookupOption.EndDate
                    = new SimplyDate(Company.Instance.FiscalEnd);
                if (startDate <= CompShared.Instance.DateLatestTrans)
                {
                    InvoiceUtility.JournalLookupOption.EndDate = new SimplyDate(startDate);
                }
                if (startDate <= CompShared.Instance.SessionDate)
                {
                    InvoiceUtility.JournalLookupOption.EndDate = new SimplyDate(CompShared.Instance.SessionDate);
                }
                // A clone, not InvoiceUtility's own option object, is stored before the journal is
                // reset and loaded.
                CurrentJournalLookupOption = InvoiceUtility.JournalLookupOption.Clone() as ITJournalLookupOption;
                ResetJournalInfo(false);
                return InvoiceUtility.LoadLookupJournal(INTvId, 
                    InvoiceUtility.JournalLookupOption.SelectedLastYear, false);
            }
            return false;
        }
        /// <summary>
        /// It's used by all invoice ILEnter controller in presigning validation
        /// </summary>
        public bool IsTransDuplicateBySource(int id, string source, VYDTYPE type)
        {
            // Any count above 0 is a duplicate here, because the check runs before anything is
            // saved. The data service counts by ledger ID, source and type.
            return APARDiff.CreateAPARDataService().NumOfInvoiceTransBySource(id, source, (short)type) > 0;
        }

        public bool IsTransDuplicateByReference(int id, string reference, VYDTYPE type)
        {
            // Same rule as IsTransDuplicateBySource, but counted by reference instead of source.
            return APARDiff.CreateAPARDataService().NumOfInvoiceTransByReference(id, reference, (short)type) > 0;
        }

        /// <summary>
        /// Total Payment Journal
        /// </summary>
        public Money CalculateAmountPaid()
        {
            // Starts from the paid amount the data service reports for the looked-up record, so
            // CurrentJournalLookupOption must already be set, as QuickLookup does.
            double sum = TransactionDetailDataService.GetInvoicePaidAmount(CurrentJournalLookupOption.ITRecordID);
            //prepayment when validating will not be shown!!
            ITRec itRec = CurrentJournalLookupOption.ITRecord;
            // A prepayment not made by cash or card and without a cheque ID is added on top; for
            // example, 300 paid plus a 100 prepayment gives 400.
            if (itRec.PrePaid && !itRec.PdByCash && !itRec.PdbyCC && itRec.ChqId == 0)
            {
                sum += itRec.PrePAmt;
            }
         
            return new Money(sum, this.CurrencyUsed);
        }

        /// <summary>
        /// Automatically updates the AP/AR Ledger Master with the amount being passed in.
        /// </summary>
        /// <param name="totalAmount">the home currency amount that will be added</param>
        /// <returns>True if the operation is successful, false if there is an error</returns>
        public bool UpdateAPARLedgerBalance(double totalAmount)
        {
            // Only on-file ledgers (ID above 0) are updated; one-time ledgers return true
            // unchanged.
            if (this.IsCurrentAPARLedOnFile)
            {
                if (PostLastYear)
                {
                    CurrentAPARLedger.LastYrAmt += totalAmount;
                    // Foreign entries also add the home-currency equivalent, the amount times
                    // ExchRate at home decimals; for example, 100 at rate 1.25 adds 125.00.
                    if (IsForeignEntry)
                        CurrentAPARLedger.AmountLYHome += MiscDll.DiscardDecs(totalAmount * this.ExchRate, Sage.Simply.Domain.Entities.Currencies.Instance.GetHomeCurrencyDec());
                }
                else
                {
                    CurrentAPARLedger.AmountYtd += totalAmount;  //"inv_debit", "inv_credit"
                    if (IsForeignEntry)
                        CurrentAPARLedger.AmountYtdHome += MiscDll.DiscardDecs(totalAmount * this.ExchRate, Sage.Simply.Domain.Entities.Currencies.Instance.GetHomeCurrencyDec());
                }

                // LastInvoice only moves forward: it is set when empty or earlier than
                // JournalDate.
                if (CurrentAPARLedger.LastInvoice == null ||
                    CurrentAPARLedger.LastInvoice < this.JournalDate)
                {
                    CurrentAPARLedger.LastInvoice = this.JournalDate;
                }

                // A fresh ledger record with the same ID is locked, and UpdateLedgerAndList then
                // merges the in-memory ledger into it. A failed lock returns false after the
                // in-memory amounts have already changed.
                APARLedger uptodateLedger = m_ledgerChoose.LedgerFactory.CreateLedger() as APARLedger;
                uptodateLedger.ID = this.APARLedgerID;
                if (!uptodateLedger.Lock())
                {
                    return false;
                }

                CurrentAPARLedger.UpdateLedgerAndList(uptodateLedger);
            }

            return true;
        }


        public IAcctNum JourGetAcctNumToUse(IAcctNum acctNum)
        {
            // Uses the current ledger's default department, so a current ledger must be selected.
            return JourGetAcctNumToUse(acctNum, CurrentAPARLedger.DefaultDeptID);
        }

        public virtual bool UseAccountForPaidByType()
        {
            // Same test as UseBankAccount: true for cash or cheque.
            return (PaidByType == GetPaidByCashID() || PaidByType == (GetPaidByCashID() + 1));
        }


        public IAcctNum GetDefaultBankAccount(CurrencyInfo currency)
        {
            // A non-home currency uses the module's foreign bank account for that currency when
            // one loads. Home currency, or a foreign currency with no foreign bank record, falls
            // back to the module bank account.
            if (!currency.IsHome)
            {
                ForeignBank foreignBank = new ForeignBank();
                if (foreignBank.Load((short)APARDiff.ModuleID, currency.ID))
                {
                    return foreignBank.BankAccount;
                }
            }
            return APARDiff.ModuleBankAccount;
        }
        #endregion

        #region Test SERVICE
        private bool IsDefaultOneTimeLedger(string ledgerName)
        {
            // Returns false for any name; no member of this class calls it.
            return false;
        }
        public void SetPaidByAccountValueOnly(IAcctNum acctNum)
        {
            // Stores the account as given, without cloning or PrePropertySet, then posts through
            // the getter, which swaps in the default bank account if the value is invalid.
            m_paidByAcct = acctNum;
            this.PostPropertySet("PaidByAccount", this.PaidByAccount);
        }
        #endregion


        public CreditCard GetCreditCardUsed()
        {
            if (this.PaidByCreditCard)
            {
                // Looks the current type up in PaidByList; credit card items carry their
                // CreditCard, so the card for the selected type is returned.
                return (this.PaidByList.FindById(this.PaidByType) as PaidByListItem).CreditCardInfo;
            }
            return null;
        }

        public virtual void SetNextChequeNumber()
        {
            if (PaidByCheque)
            {
                int nextChequeNum = GetNextChequeNumber();
                // Only cheque payments get a number. A next number of 0 or below clears the field;
                // for example, 1045 becomes "1045".
                ChequeNumber = nextChequeNum > 0 ? nextChequeNum.ToString() : "";
            }
        }

        /// <summary>
        /// Cash takes priority over credit card, and cheque is chosen when neither flag is set. The
        /// PaidByType setter applies, including its cheque check. A card name not found gives the
        /// first card's ID, and no valid cards gives -1.
        /// </summary>
        public void SelectPaidByType(bool paidByCash, bool paidByCreditCard, string creditCardName)
        {
            if (paidByCash)
            {
                PaidByType = GetPaidByCashID();
                return;
            }
            if (paidByCreditCard)
            {
                PaidByType = GetPaidByCreditCardTypeByName(GetPaidByCashID() + 2, creditCardName);
                return;
            }
            PaidByType = GetPaidByCashID() + 1;
        }

        /// <summary>
        /// Makes the same choice as SelectPaidByType but stores it through PaidByTypeOnly, with no
        /// cheque check, notification or follow-up.
        /// </summary>
        public void SelectPaidByTypeOnly(bool paidByCash, bool paidByCreditCard, string creditCardName)
        {
            if (paidByCash)
            {
                PaidByTypeOnly = GetPaidByCashID();
                return;
            }
            if (paidByCreditCard)
            {
                PaidByTypeOnly = GetPaidByCreditCardTypeByName(GetPaidByCashID() + 2, creditCardName);
                return;
            }
            PaidByTypeOnly = GetPaidByCashID() + 1;
        }

        public override void FormClosed()
        {
            base.FormClosed();
            // Removes the LedgerMutexed handler added in the constructor; a delegate built from
            // the same method on the same instance matches the one subscribed.
            m_ledgerChoose.LedgerFactory.GetListRecManager().LedgerObserver.LedgerMutexed -=
                new LedgerMutexEventHanlder(APARLedgerIsUsed);
        }

        public void SetAndUpdateExchRate(double rate)
        {
            m_currencyUtil.SetAndUpdateExchRate(rate);
        }


        #region protected method

        protected TransactionDetailList FetchAllPayments(int venCenId, string source, VYDTYPE transType)
        {
            // Returns null when the original row is not found; otherwise it loads every detail
            // under the original's VenCusTrId.
            TransactionDetail original = Sage.Simply.Domain.Entities.Support.TransactionUtil.ReadTransBySourceAndType(ModuleID, venCenId, source, transType);
            if (original == null)
            {
                return null;
            }

            TransactionDetailList transList = new TransactionDetailList();
            transList.Load(this.ModuleID, original.VenCusTrId);

            return transList;
        }

        protected virtual bool AddCreditNote(int venCenId, APARTrans header, double originalAmount, int transHeaderId, double homeAmount,
            Money amount, bool useForeign)
        {
            // The base version does nothing and returns true. ReplaceATransaction uses the result
            // as updateOnly, so an override returning false skips the final update there.
            return true;
        }

        /// <remarks>has no problem what type is set: cash cheque or creditcard</remarks>
        protected void SetPaidByTypeValueOnly(int type)
        {
            // Posts the change without PrePropertySet, the cheque check or AfterPaidByTypeChanged.
            m_paidByType = type;
            this.PostPropertySet("PaidByType", this.PaidByType);
        }

        protected override void AfterDateChange()
        {
            // A new journal date lets the currency helper check whether the current exchange rate
            // is old.
            m_currencyUtil.CheckForOldExchRate();
        }

        protected override void SetListRecBackUpFlags()
        {
            SetAccountBackup();
        }

        protected virtual void AfterLedgerChanged()
        {
        
            // The currency follows the new ledger first, then the address lines are copied from
            // that same ledger.
            m_currencyUtil.CurrencyUsed = CurrentAPARLedger.Currency;
            this.UpdateLedgerAddress();
        }

        protected virtual void AfterPaidByTypeChanged(int previousType)
        {
            //those two properties (PaidByCheque and UseBankAccount) should not be modified when
            //IL is just for initialization, i.e. PaidByType does not change, but necessarily fires event.

            if (this.UseBankAccount)
            {
                // Reached for cash or cheque only; credit card types go straight to the rebuild.
                IAcctNum acctNum = this.PaidByAccount;
                AcctEnterListFilter filter = APARDiff.CreatePaidByAcctFilter(this.PaidByType == GetPaidByCashID());
                // The account filter is rebuilt only when its qualification differs from the
                // current one, for example when going from cheque to cash. A change that keeps the
                // same qualification keeps both the filter and the account.
                if (filter.QualificationValue != (this.PaidByAcctList.Filter as AcctEnterListFilter).QualificationValue)
                {
                    this.PaidByAcctList.Filter = APARDiff.CreatePaidByAcctFilter(this.PaidByType == GetPaidByCashID());
                    //if previous paidby type is not in group, then must change the value
                    if (!APARDiff.NoResetPaidByAccount(previousType, m_paidByType, GetPaidByCashID()))
                    {
                        acctNum = this.GetDefaultBankAccount();
                    }
                    // SetPaidByAccountValueOnly stores and posts the account without the
                    // PaidByAccount setter's own cheque refresh and rebuild, which run once below.
                    this.SetPaidByAccountValueOnly(acctNum);
                }
                this.SetNextChequeNumber();
            }
            // SetNextChequeNumber does nothing unless the new type is cheque, while the rebuild
            // runs for every type change.
            this.RebuildJournalEntry();
        }

        protected override bool IsJournalValidToPost(Simply.Domain.Utility.GridValidEventArgs e)
        {
            // The journal can post only when the subclass allows editing it.
            if (!CanEditThisJournal())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// For Payable Cheque Report, we need to mark the bank account used and make the account dirty to save to db as well
        /// And also update  the ledger used currency information
        /// </summary>
        protected override bool DoJournalPosting()
        {
            // Only on-file ledgers in multi-currency companies get the currency check and marking;
            // others post without them.
            if (IsCurrentAPARLedOnFile && Sage.Simply.Domain.Entities.CompOther.Instance.UseMultiCurr)
            {
                if (SimplySystem.Instance.SharedMode)
                {
                    // Shared mode rejects posting when the ledger's currency ID differs from the
                    // journal's; otherwise the ledger record is saved.
                    if (this.CurrentAPARLedger.CurrencyID != this.CurrencyUsed.ID)
                    {
                        string message = SimplyLanguage.Instance.GetString("io_error", "MU_CURRCONFLICT");
                        message = string.Format(message, APARDiff.LedgerName);
                        SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.SEC_CURRUSER_BAD, message));
                        return false;
                    }
                    this.CurrentAPARLedger.Save();
                }
                // MarkVenCenCurrUsed runs in shared and single-user mode alike, and a false result
                // stops posting.
                if (!MarkVenCenCurrUsed(this.CurrentAPARLedger))
                {
                    return false;
                }
            }
            return true;
        }

        protected override void AfterJournalPosting()
        {
            // A pinned ledger keeps the ledger selection and currency: only the entries, Comment2
            // and its date are cleared. Otherwise the whole edit record is cleared and the
            // currency reset.
            if (APARLedgerPinned)  //For search
            {
                this.JourEditRec.ClearJourEnt();
                this.JourEditRec.Comment2 = "";

                this.JourEditRec.DateComment2 = DateTime.MinValue;
            }
            else
            {
                this.JourEditRec.Clear();
                this.CurrencyUtil.ResetCurrency();
            }
            // Subclass lines are cleared in both cases before the base class completes posting.
            this.ClearJournalLines();
            base.AfterJournalPosting();
        }

        protected virtual ListItemCollection CreatePaidByList()
        {
            ListItemCollection paidByListItem = new ListItemCollection();
            
            //PAID BY CASH
            int cashId = GetPaidByCashID();
            // IDs are consecutive. With cash ID 1 the list is cash 1, cheque 2, then the valid
            // cards 3, 4 and so on in settings order; cards APARDiff rejects take no number.
            paidByListItem.AddOneItem(new PaidByListItem(SimplyLanguage.Instance.GetString("Journal", "PDTYPECASH"), cashId));

            //PAID BY CHEQUE
            int chequeId = cashId + 1;
            paidByListItem.AddOneItem(new PaidByListItem(SimplyLanguage.Instance.GetString("Journal", "PDTYPECHEQUE_CDN"), chequeId));

            //PAID BY CREDIT CARD
            int cCard = chequeId+1;
            foreach (Sage.Simply.Domain.Entities.CreditCard card in CreditCards.Instance.Settings)
            {
                if (this.APARDiff.ValidCreditCard(card))
                {
                    paidByListItem.AddOneItem(new PaidByListItem(card.Name, cCard++, card));
                }
            }
            return paidByListItem;
        }

        /// <summary>
        /// Counts only cards APARDiff accepts, matching CreatePaidByList numbering. For example,
        /// start 3 with valid cards A, B and C: the name "b" gives 4 (case-insensitive), an unknown
        /// name gives 3, and no valid cards gives -1.
        /// </summary>
        protected int GetPaidByCreditCardTypeByName(int creditCardStart, string creditCardName)
        {
            int creditCardType = creditCardStart;
            int count = 0;
            bool hasClass = false;
            foreach (CreditCard cCard in CreditCards.Instance.Settings)
            {
                if (this.APARDiff.ValidCreditCard(cCard))
                {
                    hasClass = true;
                    if (string.Compare(cCard.Name, creditCardName, true) == 0)
                    {
                        creditCardType = creditCardStart + count;
                        break;
                    }
                    count++;
                }
            }
            if (!hasClass)
            {
                return -1; //No Class defined
            }
            return creditCardType;
        }

        protected virtual void AfterTransactionTypeChange()
        {
        }

        protected virtual void HandleTransactionTypeChanged()
        {
            // Raises TransTypeChanged only when a handler has subscribed.
            if (m_transTypeChanged != null)
            {
                m_transTypeChanged();
            }
        }

        #region Name Property Change Logic -  for payable Payment
        /// <summary>
        /// Always returns null, so the typed name never fails validation. Its effect is to switch
        /// APARLedgerID when the name matches a ledger the filter accepts; an unchanged name does
        /// nothing.
        /// </summary>
        public virtual ValidationProblem APARLedgerNameValidating(string newName)
        {
            ValidationProblem problem = null;
            if (newName != CurrentAPARLedger.Name)
            {
                //1. If user input a existed name, use its Ledger Information
                ListRec tmpLedger
                    = m_ledgerChoose.LedgerFactory.GetListRecManager().LedgerRecordExisting(newName);
                int index = 0;
                // In shared mode, a name missing from the local list but found case-insensitively
                // by the data service is added. A new ledger record goes into the list manager, is
                // fetched back at the index AddRec returns, and observers are told about it.
                if (tmpLedger == null && SimplySystem.Instance.SharedMode &&
                    APARDiff.CreateAPARDataService().FindNameNoCase(newName, true, ref index))
                {
                    APARLedger newLedger =
                        m_ledgerChoose.LedgerFactory.CreateLedger() as APARLedger;
                    int jewel =
                        m_ledgerChoose.LedgerFactory.GetListRecManager().AddRec(newLedger);
                    tmpLedger =
                    ((IList)m_ledgerChoose.LedgerFactory.GetListRecManager().ListCollection)[jewel] as ListRec;
                    m_ledgerChoose.LedgerFactory.GetListRecManager().LedgerObserver.OnLedgerRecordAdded(null, tmpLedger);
                }

                // Switching uses the APARLedgerID setter, so currency, address and journal entry
                // follow the new ledger. A name whose record the list filter rejects leaves the
                // ledger unchanged.
                if (tmpLedger != null &&
                    m_ledgerChoose.ListModel.Filter.IsValidListRecToFill(tmpLedger))
                {
                    this.APARLedgerID = tmpLedger.ID;
                }
            }
            return problem;
        }

        protected virtual void SetJournalAfterNameChange(bool reset, int originalLedgerID)
        {
            //Revert back to the original name //depend on whether Credit Limit  hit
            if (reset)
            {
                //Recover the data entry if the data entry has been cleared by this programs changing the LedgerID
                InvoiceUtility.ResetLedgerEntry(originalLedgerID);
                APARLedgerID = originalLedgerID;
            }
        }
        #endregion

        protected bool IsValidAPARLedger()
        {
            // An empty name stops with the no-ledger message.
            if (this.APARLedgerName == string.Empty)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.APAR_PAYMENT_BADLEDGER, APARDiff.NoAPARLedgerMessage));
                return false;
            }

            //Check In IF applyToThis is selected during lookup
            int index = 0;
            // An on-file ledger whose name is not found in the sorted name list stops with the
            // unknown-ledger message; one-time ledgers skip this search.
            if ((IsCurrentAPARLedOnFile &&
                    !((this.LedgerChoose.LedgerFactory.GetListRecManager()
                        as SortByNameListRecMgr).FindNdxByName(this.APARLedgerName, out index))))
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.APAR_PAYMENT_BADLEDGER, APARDiff.UnknownAPARLedgerMessage));
                return false;
            }

            return true;
        }

        protected bool CheckJournalCurrency(int updateCurrency)
        {
            // Single-user mode always passes; shared mode requires the journal currency ID to
            // equal updateCurrency.
            if (!SimplySystem.Instance.SharedMode)
            {
                return true;
            }

            return this.CurrencyUsed.ID == updateCurrency;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure: ledger currency, the subclass's
        /// account currencies, a nonzero rate for foreign entries, the bank account currency, then
        /// the helper's rate check and the empty-entry check. Companies without multi-currency pass
        /// at once.
        /// </summary>
        protected bool CheckMultiCurrInfo(bool checkExchRate, APARLedger uptodateLedger)
        {
            if (!CompOther.Instance.UseMultiCurr)
            {
                return true;
            }

            //{ Check currencies }
            string sKey; 
            // Compared with the freshly loaded uptodateLedger rather than the in-memory ledger;
            // the message key depends on shared mode.
            if (IsCurrentAPARLedOnFile && !CheckJournalCurrency(uptodateLedger.CurrencyID))
            {
                sKey = SimplyLanguage.Instance.GetString("io_error", SimplySystem.Instance.SharedMode ? "MU_CURRCONFLICT" : "SU_CURRCONFLICT");
                sKey = string.Format(sKey, APARDiff.LedgerName);
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.SEC_CURRUSER_BAD, sKey));
               return false;
            }

            if (!IsAccountsCurrencyValid())
            {
                return false;
            }

            //{ Check exchange rate }
            if (checkExchRate && IsForeignEntry && MiscDll.DiscardDecs(ExchRate, 7) == 0)
            {
                // A foreign entry cannot post with an exchange rate that is 0 at 7 decimals.
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.COMM_VALIDATION, "Currency", "CURRNOEXCHRATE"));
                return false;
            }
                    
            if (NeedToCheckPayAccountCurrency())
            {
                //{ Make sure the bank account can accept this type of currency }
                AccountListRec bankAccount = AccountListRecMgr.Instance.GetRecByAcctNum(PaidByAccount);
                // A foreign entry paid from a home-currency bank only asks, and the user may
                // continue. Any other mismatch between journal and bank currency stops. A ledger
                // that is not on file needs a home-currency bank.
                if (IsCurrentAPARLedOnFile)
                {
                    if (IsForeignEntry && bankAccount.Currency.IsHome)
                    {
                        sKey = SimplyLanguage.Instance.GetString("Currency", "CURRPAYWITHFOREIGN");
                        sKey = string.Format(sKey, bankAccount.NameInCurrentLanguage, APARLedgerName);
                        if (SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.COMM_ASKALERT, sKey)) == AlertResult.RESULT_CANCEL)
                        {
                            return false;
                        }
                    }
                    else if (CurrencyUsed.ID != bankAccount.Currency.ID)
                    {
                        sKey = SimplyLanguage.Instance.GetString("Currency", "CURRWRONGBANKACCT");
                        sKey = string.Format(sKey, bankAccount.NameInCurrentLanguage, APARLedgerName);
                        SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.APAR_PAYMENT_BADCURRACCT, sKey));
                        return false;
                    }
                }
                else if (!bankAccount.Currency.IsHome)
                {
                    SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.APAR_PAYMENT_BADLEDGER,
                        APARDiff.WrongBankForOneTimeLedgerMessage));
                    return false;
                }
            }

            if (checkExchRate && IsCurrentAPARLedOnFile && IsForeignEntry)
            {
                if (!CurrencyUtil.CurCheckExchRate())
                {
                    return false;
                }
                //{ Check for empty entry }
                if (NeedToCheckForeignEmptyJourEntry() && this.JourEditRec.JEntAcctEdits.Count == 0)
                {
                    // Reached only for foreign entries, so the foreign alert key is the one used.
                    SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.COMM_ALERT, "Alert", IsForeignEntry ? "ALRTFORNONUM" : "ALRTENTNONUM"));
                    return false;
                }
            }
            return true;
        }

        #endregion


        #region Private method
        private int GetNextChequeNumber()
        {
            Account tmpAccount = new Account();
            // A new Account object supplies the next cheque number for the paid-by bank account.
            return tmpAccount.GetNextChequeNum(this.PaidByAccount);
        }

        /// <summary>
        /// Replaces a stored detail with new values. When the amount, discount percent and, for
        /// foreign, the rate are unchanged, it only rewrites the header and detail. Otherwise it
        /// reallocates the stored details, posts conversion and discount reversals, and adds
        /// cancel-discount and overpayment rows. AddCreditNote then decides whether the final
        /// update runs, and the result reports whether that update ran and succeeded.
        /// </summary>
        private bool ReplaceATransaction(APARTrans header, APARTransDetail detail, TransactionDetail transDetail,
            VYDTYPE transType, int journalNumber, int currencyID, bool useAudit, AuditStamp auditStamp,
            DateTime? comment2Date, string comment2, ref bool reglGenerated)
        {
            reglGenerated = false;
            short decs = Sage.Simply.Domain.Entities.Currencies.Instance.GetHomeCurrencyDec();
            int ledID = header.APARLedgerID;
            // Foreign only in multi-currency companies, and only when the currency differs from
            // home.
            bool useForeign = (CompOther.Instance.UseMultiCurr && currencyID != CompOther.Instance.HomeCurrencyID);
            double oldHomeAmount = 0;
            double homeAmount = 0;
            double prepayAdjustment = 0;
            double oldHomeDiscount = 0;
            double discount = 0;
            double prepayAmountTotal = 0;
            double discountChange = 0;
            double discountChangeHomeAmount = 0;

            if (transDetail == null)
            {
                return false;
            }
            // The adjust source is built from the stored detail source cut to LENGTH_CHQNUMBER
            // characters.
            string source = MiscDll.GetStringTrunkByLength(transDetail.DetailSource, LENGTH_CHQNUMBER);
            int transHeaderId = transDetail.VenCusTrId;

            APARTrans tmpAPARTrans = this.APARDiff.CreateAPARTrans();
            tmpAPARTrans.ID = transHeaderId;
            // The header is locked before anything else; failure returns false with nothing
            // changed.
            if (!tmpAPARTrans.Lock())
            {
                return false;
            }

            // The audit check runs only when useAudit is set and a stamp is given.
            if (useAudit && auditStamp != null)
            {
                APARTransDetail tmpAPARDetail = this.APARDiff.CreateAPARTransDetail();
                tmpAPARDetail.ID = transDetail.DetailId;
                tmpAPARDetail.AuditStamp = auditStamp;
                if (!tmpAPARDetail.LockAndCheckConcurrency())
                {
                    return false;
                }
            }

            double originalAmout = transDetail.Amount;

            //"Credit memos apply as positive (the AR model) and payments as negative
            //(AP model, direction reversed by APPayableJournal?Service.ILEnterD.ConvertAmount())
            double application = detail.Amount;
            double transHeaderExchRate = 0;
            if (useForeign)
            {
                transHeaderExchRate = transDetail.DetailExchRate;
            }

            // Example of the update-only path: stored 100.00, new 100.00, the same discount
            // percent and, for foreign, the same rate 1.25, so no adjustment rows or journals are
            // made.
            bool notAdjustNeeded = true;
            bool updateOnly = false;
            if (originalAmout == application && transDetail.DiscPer == header.DiscPercent)
            {
                if (!useForeign || transHeaderExchRate == header.ExchRate)
                {
                    updateOnly = true;
                    notAdjustNeeded = false;
                }
            }

            if (notAdjustNeeded)
            {
                // A stored order ID above 0 marks a prepayment, which selects the prepayment
                // account for the conversion reversal below.
                bool Prepay = transDetail.OrdId > 0;
                TransactionDetailList tempTransList = new TransactionDetailList();
                TransactionDetailList allocatedTransList = new TransactionDetailList();
                tempTransList.Load(this.ModuleID, transHeaderId, false);

                if (tempTransList.Count > 0)
                {
                    // AllocateManualAdjustment pairs the stored details and fills
                    // allocatedTransList. A header without details leaves the list empty, so every
                    // total stays 0.
                    this.AllocateManualAdjustment(tempTransList, allocatedTransList, originalAmout, transHeaderExchRate);
                }
                foreach (TransactionDetail item in allocatedTransList)
                {
                    // Discount rows feed the discount totals; every other row adds to
                    // prepayAmountTotal in transaction currency.
                    if (item.DetailTranType == DETAIL_TRANTYPE_DISCOUNT)
                    {
                        if (useForeign)
                        {
                            // Foreign discounts build three totals: home at each row's own rate,
                            // the stored home amounts, and the foreign amount at the transaction
                            // currency's decimals.
                            discount += MiscDll.DiscardDecs(item.Amount * item.DetailExchRate, decs);
                            oldHomeDiscount += MiscDll.DiscardDecs(item.AmtHm, decs);
                            discountChange += MiscDll.DiscardDecs(item.Amount, Currencies.Instance.GetCurrencyDec(transDetail.CurrncyId));
                        }
                        else
                        {
                            discount += item.Amount;
                        }
                    }
                    else
                    {
                        prepayAmountTotal += item.Amount;
                    }

                    if (useForeign)
                    {
                        if (item.DetailTranType != DETAIL_TRANTYPE_DISCOUNT)
                        {
                            // For foreign non-discount rows, homeAmount gathers each row revalued
                            // at its own rate minus its stored home amount, while oldHomeAmount
                            // sums the stored home amounts.
                            oldHomeAmount += MiscDll.DiscardDecs(item.AmtHm, decs);
                            oldHomeAmount = MiscDll.DiscardDecs(oldHomeAmount, decs);
                            homeAmount += MiscDll.DiscardDecs(item.Amount * item.DetailExchRate, decs);
                            homeAmount -= MiscDll.DiscardDecs(item.AmtHm, decs);
                            homeAmount = MiscDll.DiscardDecs(homeAmount, decs);
                            // application is used up row by row. For example, with application -50
                            // and rows 30 then 40: row 30 is not above 50, so its rate difference
                            // goes to prepayAdjustment and application becomes -20. Row 40 is
                            // above 20, so the remaining -20 is revalued at the new and row rates
                            // and application becomes 0.
                            if (Math.Abs(application) > 0)
                            {
                                if (application > 0 ? -item.Amount > application : item.Amount > -application)
                                {
                                    prepayAdjustment += MiscDll.DiscardDecs(application * detail.ExchRate, decs);
                                    prepayAdjustment -= MiscDll.DiscardDecs(application * item.DetailExchRate, decs);
                                    prepayAdjustment = MiscDll.DiscardDecs(prepayAdjustment, decs);
                                    discountChangeHomeAmount += MiscDll.DiscardDecs(item.Amount * item.DetailExchRate, decs);
                                    discountChangeHomeAmount += MiscDll.DiscardDecs(application * item.DetailExchRate, decs);
                                    discountChangeHomeAmount = MiscDll.DiscardDecs(discountChangeHomeAmount, decs);
                                    application = 0;
                                }
                                else
                                {
                                    prepayAdjustment += MiscDll.DiscardDecs(item.Amount * item.DetailExchRate, decs);
                                    prepayAdjustment -= MiscDll.DiscardDecs(item.Amount * detail.ExchRate, decs);
                                    prepayAdjustment = MiscDll.DiscardDecs(prepayAdjustment, decs);
                                    application += item.Amount;
                                }
                            }
                            else
                            {
                                // Once application is 0, each later row's home value is added to
                                // discountChangeHomeAmount.
                                discountChangeHomeAmount += MiscDll.DiscardDecs(item.Amount * item.DetailExchRate, decs);
                                discountChangeHomeAmount += MiscDll.DiscardDecs(application * item.DetailExchRate, decs);
                                discountChangeHomeAmount = MiscDll.DiscardDecs(discountChangeHomeAmount, decs);
                            }

                        }
                        else
                        {
                            // Foreign discount rows add their revaluation, from the stored header
                            // rate to their own rate, to homeAmount.
                            homeAmount += MiscDll.DiscardDecs(item.Amount * item.DetailExchRate, decs);
                            homeAmount -= MiscDll.DiscardDecs(item.Amount * transHeaderExchRate, decs);
                            homeAmount = MiscDll.DiscardDecs(homeAmount, decs);
                        }
                    }
                }

                //here is not the same to the legacy, because the legacy does not include the function 
                //to delete a transaction's single disoount transactiondetail or Payment transactiondetail
                //So only one TransactionDetail is disocunt and one Tranasctiondetail is paymentment. There is no case
                //That the SUM of totle output prepayAdjustment equals to zero
                if (prepayAmountTotal != 0)
                {
                    // The new amount is netted against the stored non-discount rows. For example,
                    // new 80 with rows totalling -100 gives -20, which later becomes a PayAdjust
                    // row of 20; a total of 0 stays 0.
                    prepayAmountTotal = MiscDll.DiscardDecs(detail.Amount + prepayAmountTotal, Currencies.Instance.GetCurrencyDec(transDetail.CurrncyId));
                }

                // GetAdjustSource derives the source used by the reversal journals and the
                // adjustment rows below.
                source = GetAdjustSource(source);
                if (useForeign)
                {
                    // Foreign replacements post a conversion reversal of homeAmount minus
                    // prepayAdjustment and set reglGenerated. Order-linked payments post against
                    // the prepayment account, others against the module link account.
                    reglGenerated = true;

                    //to deposit要区分有没有order,以用不同的accnumber去计算多币种的差价，但是增加货币
                    if (Prepay)
                    {
                        this.ReverseRegl(this.APARDiff.ModulePrePaymentAccount, source, header.Date, journalNumber, MiscDll.DiscardDecs(homeAmount - prepayAdjustment, decs), //Conversion Adjust
                                            comment2Date, comment2);
                    }
                    else
                    {
                        this.ReverseRegl(this.APARDiff.ModuleLinkAccount, source, header.Date, journalNumber, MiscDll.DiscardDecs(homeAmount - prepayAdjustment, decs),
                                            comment2Date, comment2);
                    }
                }

                {
                    APARTransDetail transd;
                    // A nonzero discount posts a discount reversal and writes a PostDiscount row
                    // that cancels it. Foreign rows carry the negated foreign amount at a rate of
                    // stored home over foreign (7 decimals); home rows carry the negated amount at
                    // rate 0.
                    if (MiscDll.DiscardDecs(discount, decs) != 0)
                    {
                        this.ReverseDiscount(source, header.Date, journalNumber,
                            useForeign, currencyID, MiscDll.DiscardDecs(discount, decs), discountChange, comment2Date, comment2);
                        transd = this.APARDiff.CreateAPARTransDetail();
                        transd.Source = SimplyLanguage.Instance.GetString("Adjust", "ADJ_CANCELDISC");
                        transd.Date = header.Date;
                        transd.TransType = (short)VYDTYPE.PostDiscount;
                        transd.TransID = transHeaderId;
                        if (useForeign)
                        {
                            transd.Amount = -1.0 * discountChange;
                            transd.ExchRate = MiscDll.DiscardDecs(oldHomeDiscount / discountChange, 7);
                            transd.AmountHome = new Money(MiscDll.DiscardDecs(transd.Amount * transd.ExchRate, Currencies.Instance.GetHomeCurrencyDec()));
                        }
                        else
                        {
                            transd.Amount = -1.0 * discount;
                            transd.ExchRate = 0.0;
                            transd.AmountHome = new Money(0);
                        }
                        if (!this.AddTransDetailToDatabase(transd))
                        {
                            return false;
                        }
                    }
                    // An adjustment is needed when the old and new amounts share a sign and the
                    // netted total has the opposite sign. For example, old 100, new 80 and total
                    // -20 qualify; old -100, new -50 and total 50 reach the check below.
                    if (originalAmout >= 0.0 && detail.Amount >= 0.0 && prepayAmountTotal < 0
                        || originalAmout < 0.0 && detail.Amount < 0.0 && prepayAmountTotal > 0)
                    {
                        // A positive total with a new amount above the original, for example -50
                        // against -100, shows a stop alert and returns false.
                        if (prepayAmountTotal > 0 && detail.Amount > originalAmout)
                        {
                            SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.APAR_PAYMENT_CANNOTLOWERCREDIT,
                                            this.APARDiff.GetCannotLowerCreditNoteMessage((VYDTYPE)header.TransType)));
                            return false;
                        }
                        // The PayAdjust row offsets the netted total. Foreign rows take their home
                        // amount from the stored home total plus the new detail's home amount, and
                        // a rate of home over foreign at 7 decimals.
                        transd = this.APARDiff.CreateAPARTransDetail();
                        transd.Source = SimplyLanguage.Instance.GetString("Adjust", "ADJ_OVERPMT");
                        transd.Date = header.Date;
                        transd.TransType = (short)VYDTYPE.PayAdjust;
                        transd.TransID = transHeaderId;
                        transd.Amount = -1.0 * prepayAmountTotal; //transdetail offset the total tranheader amount
                        if (useForeign)
                        {
                            transd.AmountHome = new Money(-1.0 * MiscDll.DiscardDecs(oldHomeAmount + detail.AmountHome.Amount, decs));
                            transd.ExchRate = MiscDll.DiscardDecs(transd.AmountHome.Amount / transd.Amount, 7);
                        }
                        else
                        {
                            transd.ExchRate = 0.0;
                            transd.AmountHome = new Money(0);
                        }

                        if (!this.AddTransDetailToDatabase(transd))
                        {
                            return false;
                        }

                        // AddCreditNote's result decides whether the final update runs; the base
                        // version returns true.
                        updateOnly = this.AddCreditNote(ledID, header, originalAmout, transHeaderId,
                            discountChangeHomeAmount, new Money(prepayAmountTotal, transDetail.CurrncyId), useForeign);
                    }
                    else
                    {
                        // Without a sign conflict no overpayment row is written, and the header
                        // and detail are just updated.
                        updateOnly = true;
                    }
                }
            }

            if (updateOnly)
            {
                if (!this.UpdateTransData(header, detail, transDetail.VenCusTrId, transDetail.DetailId))
                {
                    return false;
                }

                // Invoice header types get their payment home amounts recalculated after the
                // update.
                if (header.TransType == (short)VYDTYPE.PostInvoice || header.TransType == (short)VYDTYPE.PostPinvoice)
                {
                    //Recalculate the home amounts for the invoice payments.
                    RecalcInvPmt(detail);
                }
            }

            return updateOnly;
        }

        /// <summary>
        /// Recalculates the home currency amounts for the invoice payments.
        /// </summary>
        private void RecalcInvPmt(APARTransDetail transDetail)
        {
            // Revalues every detail under the header at the new detail's rate, walking in load
            // order with a running foreign total. The row at which that total reaches minus
            // transDetail.Amount absorbs rounding, so that its home amount plus the earlier ones
            // plus transDetail.AmountHome comes to zero.
            double amount = 0;
            double homeAmount = 0;
            double adjustment = 0;
            double newHomeTotal = 0;

            TransactionDetailList tempTransList = new TransactionDetailList();
            tempTransList.Load(this.ModuleID, transDetail.TransID);
            short decs = Sage.Simply.Domain.Entities.Currencies.Instance.GetHomeCurrencyDec();
            foreach (TransactionDetail detail in tempTransList)
            {
                amount += detail.Amount;
                // The match uses the journal edit record's decimals. For example, rows -60 and
                // -40, amount 100, rate 1.005 and home decimals 2: -60 gives -60.30; at -40 the
                // totals match and -40.20 is computed, and with AmountHome 100.49 the adjustment
                // of -0.01 turns it into -40.19.
                if (MiscDll.DiscardDecs(-1.0 * amount, this.JourEditRec.Decimals) == MiscDll.DiscardDecs(transDetail.Amount, this.JourEditRec.Decimals))
                {
                    homeAmount = MiscDll.DiscardDecs(detail.Amount * transDetail.ExchRate, decs);
                    adjustment = homeAmount + newHomeTotal + transDetail.AmountHome.Amount;
                    adjustment = MiscDll.DiscardDecs(adjustment, decs);
                    if (adjustment != 0)
                    {
                        homeAmount -= adjustment;
                    }
                }
                else
                {
                    homeAmount = MiscDll.DiscardDecs(detail.Amount * transDetail.ExchRate, decs);
                }
                APARTransDetail tranDetail = this.APARDiff.CreateAPARTransDetail();
                tranDetail.ID = detail.DetailId;
                // Each row is locked before saving. A failed lock ends the method, and rows saved
                // before it keep their new values.
                if (!tranDetail.Lock())
                {
                    return;
                }
                tranDetail.AmountHome = new Money(homeAmount);
                tranDetail.Save();
                newHomeTotal += homeAmount;
            }
        }

        private bool IsTransHeader(VYDTYPE transType)
        {
            return Sage.Simply.Domain.Entities.Support.TransactionUtil.IsValidTransHeader(transType);
        }

        /// <remarks>
        ///DoQueryLines    procedure PayablePayment.pas
        /// </remarks>
        private void AllocateManualAdjustment(TransactionDetailList allDetailList, TransactionDetailList toBeAdjustDetailList,
            double originalAmount, double originalExchRate)
        {
            //All Credit Memo is in X.Y format
            //All Discount is in XY.XXX format
            //if the status is in pay/credit adjust, only Discount and Apply type
            //if the status is in normal PayablePayment  , the Discount is negative and credit adjust is positive!
            double amount;
            // discPayAmount holds a row not yet paired with an opposing row; 0 means nothing is
            // held.
            double discPayAmount = 0;
            // Rows are read from last to first and inserted at the front, so the rows kept end up
            // in their stored order.
            for (int i = allDetailList.Count - 1; i >= 0; i--)
            {
                TransactionDetail transDetail = allDetailList[i];

                amount = transDetail.Amount;

                //Clean the Prepayment if original check just contains a Prepayment, No Credit Memo line and No PrePaymentAmount
                if (discPayAmount == 0 && 
                   (originalAmount < 0.0 && amount > 0.0 || originalAmount >= 0.0 && amount < 0.0))
                {
                    // A row whose sign opposes originalAmount while nothing is held is kept as it
                    // is.
                    toBeAdjustDetailList.Insert(0, transDetail); //there's no prepayment. ie. the entire paid amount is for the invoice
                    continue;
                }

                // A row with the same sign as originalAmount is held back so it can be merged into
                // the next opposing row.
                if (discPayAmount == 0 &&   //Pass the Overpayment and save it for later summary up
                    ((originalAmount < 0.0 && amount < 0.0) || (originalAmount >= 0.0 && amount > 0.0)))
                {
                    discPayAmount = amount;
                    continue;
                }

                // If the held amount plus this row still opposes originalAmount, the held amount
                // is folded into this row, including its home amount at originalExchRate. For
                // example, original -100 with rows [30, -5] read backwards: -5 is held, then 30
                // becomes 25 and is kept.
                if ((originalAmount < 0.0 && (discPayAmount + amount) > 0.0) ||
                    (originalAmount >= 0.0 && (discPayAmount + amount) < 0.0))
                {
                    transDetail.Amount += discPayAmount;
                    transDetail.AmtHm += MiscDll.DiscardDecs(discPayAmount * originalExchRate, Sage.Simply.Domain.Entities.Currencies.Instance.GetHomeCurrencyDec());
                    //There is only one prepayment or Discount within every pair of CreditMemo and Payment linked to the Original check
                    toBeAdjustDetailList.Insert(0, transDetail);
                    discPayAmount = 0;
                }
                else
                {
                    //If there are more than one official transactionDetail in a original Credit Memo , 
                    //pass the former transaction Detail and save it as discount/payment summary up
                    discPayAmount += transDetail.Amount;
                }
            }
        }


        private bool IsPaidByChequeType(int newType)
        {
            // Cheque is exactly one above the cash ID.
            return (newType == (GetPaidByCashID() + 1));
        }
        private IAcctNum GetDefaultBankAccount()
        {
            return GetDefaultBankAccount(CurrencyUsed);
        }

        private void UpdateLedgerAddress()
        {
            // Copies the first five lines straight into the array, skipping the address setters'
            // notifications. The address properties carry DependsOn("APARLedgerID"), and the
            // APARLedgerID setter posts after this runs. The ledger must return at least five
            // lines.
            string[] lines = this.CurrentAPARLedger.CreateAddressLines();
            for (int i = 0; i < 5; i++)
            {
                m_addressLines[i] = lines[i];
            }
        }
       
        #endregion
      
        #region Validation

        private static ValidationProblem ValidateAPARLedgerName(ValidatingComponent target, string propertyName, object value, ValidationMethodAttribute attribute)
        {
            // Referenced by name from the ValidationMethod attribute on APARLedgerName; it casts
            // the target and forwards the new value.
            return (target as APARJournalModel).APARLedgerNameValidating((string)value);
        }
        #endregion


        /// <summary>
        /// Implmenting the Multiuser cross platform mutex
        /// </summary>
        private void APARLedgerIsUsed(MutexEventArgs e)
        {
            if (!e.Mutexed)
            {
                // Only positive keys that match the current ledger are marked. An event that is
                // already marked is left alone, so this handler never clears another listener's
                // mark.
                int recordID = (int)e.LedgerKey;
                if (recordID > 0)
                {
                    e.Mutexed =
                        recordID == this.APARLedgerID;
                }
            }
        }


        /// <summary>
        /// Copy data between
        /// </summary>
        private void CopyTransHeaderData(APARTrans fromHeader, APARTrans toHeader)
        {
            // The target's ID is not among the copied fields, so the loaded record keeps its
            // identity while taking the new values.
            toHeader.APARLedgerID = fromHeader.APARLedgerID;
            toHeader.CreditCardName = fromHeader.CreditCardName;
            toHeader.CurrencyID = fromHeader.CurrencyID;
            toHeader.Date = fromHeader.Date;
            toHeader.DiscBeforeTax = fromHeader.DiscBeforeTax;
            toHeader.DiscDay = fromHeader.DiscDay;
            toHeader.DiscPercent = fromHeader.DiscPercent;
            toHeader.ExchRate = fromHeader.ExchRate;
            toHeader.HasDetail = fromHeader.HasDetail;
            toHeader.IsCash = fromHeader.IsCash;
            toHeader.IsForeign = fromHeader.IsForeign;
            toHeader.IsPrepaidOrderFilled = fromHeader.IsPrepaidOrderFilled;
            toHeader.JECashID = fromHeader.JECashID;
            toHeader.NetDay = fromHeader.NetDay;
            toHeader.NotReceived = fromHeader.NotReceived;
            toHeader.OrderID = fromHeader.OrderID;
            toHeader.PaidType = fromHeader.PaidType;
            toHeader.PreTaxAmt = fromHeader.PreTaxAmt;
            toHeader.Source = fromHeader.Source;
            toHeader.TransType = fromHeader.TransType;
        }

        /// <summary>
        /// Copy data between
        /// </summary>
        private void CopyTransDetailData(APARTransDetail fromDetail, APARTransDetail toDetail)
        {
            // AuditStamp is copied along with the amounts, so the saved row takes the caller's
            // stamp.
            toDetail.Amount = fromDetail.Amount;
            toDetail.AmountHome = fromDetail.AmountHome;
            toDetail.AmtOwing = fromDetail.AmtOwing;
            toDetail.BankAccount = fromDetail.BankAccount;
            toDetail.ChequeID = fromDetail.ChequeID;
            toDetail.Date = fromDetail.Date;
            toDetail.ExchRate = fromDetail.ExchRate;
            toDetail.IsCreditCardTrans = fromDetail.IsCreditCardTrans;
            toDetail.IsHistTrans = fromDetail.IsHistTrans;
            toDetail.IsReversed = fromDetail.IsReversed;
            toDetail.AuditStamp = fromDetail.AuditStamp;
            toDetail.Source = fromDetail.Source;
            toDetail.TransID = fromDetail.TransID;
            toDetail.TransType = fromDetail.TransType;
        }
        #region IJournalWithCurrency Members

        public JournalCurrencyUtil CurrencyUtil
        {
            get { return m_currencyUtil; }
        }

        public bool ValidNewCurrency(CurrencyInfo newCurrency)
        {
            // Accepts any currency.
            return true;
        }

        public virtual void AfterCurrencyChanged()
        {
        }

        public virtual void AfterExchRateChanged()
        {
            // A rate change rebuilds the journal entry, while a currency change does nothing more
            // here.
            RebuildJournalEntry();
        }

        #endregion
    }

    #region PaidBy ListItem

    /// <summary>
    /// List item in PaidByList. Cash and cheque items leave the card null; credit card items carry
    /// the card that GetCreditCardUsed returns.
    /// </summary>
    class PaidByListItem : ListItemBase
    {
        private CreditCard m_creditCard;

        public PaidByListItem(string display, int value)
            : base(display, value)
        {
        }
        public PaidByListItem(string display, int value, CreditCard card)
            : this(display, value)
        {
            m_creditCard = card;
        }

        public CreditCard CreditCardInfo
        {
            get { return m_creditCard; }
            set { m_creditCard = value; }
        }
    }

    #endregion
}
