/*
 * Holds the editable state of an invoice, order or quote entry and turns it into posted records.
 * TransactionType (1 invoice, 2 order, 3 quote) and PaidByType (0 bill later, 1 cash, 2 cheque, 3
 * credit card) drive most of the derived flags, labels and checks. IsJournalValidToPost chains
 * IsOKToPostOrderQuote and IsValidInvoiceToPost/IsValidInvoice, and DoJournalPosting branches to
 * PostInvoice or PostOrderQuote; helpers build journal entries and inventory tracking and lookup
 * records, and in adjust mode reverse the looked-up record, its payments, its stock and any source
 * order. The discount is kept both as a percent and as an amount, and UseCashDiscAmt says which
 * one the user set. Serial-number transactions are gathered into SerialNumTransLines in row order,
 * so later steps can index them by CurrentTransacLineNum; subclasses supply rows, message texts,
 * Multiplier and the order/quote helper through the abstract members.
 */
namespace Simply.Domain.Journals.APARJournals
{
    using System;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;

    using Sage.Simply.Common;
    using Sage.Simply.DataTypes;
    using Sage.Simply.DataAccess.Custom;
    using Sage.Simply.DataAccess.EntityFilters;
    using Sage.Simply.Domain.Entities;
    using Sage.Simply.Domain.Entities.Collections;
    using Sage.Simply.Domain.Entities.Support;

    using Simply.Domain.Data;
    using Simply.Domain.Journals.JournalSupport;
    using Simply.Domain.LedgersUtil;
    using Simply.Domain.Reports.JourEntriesReports.InMemJourEntriesReports;
    using Simply.Domain.Support;
    using Simply.Domain.Utility;

    /// <summary>
    /// Implementation of InvoiceModel - Model for "Invoice" super window.
    /// </summary>
#pragma warning disable 648
    public abstract class InvoiceModel : APARJournalModel, IInvoiceData, INavigateLookUpJournal, IJourWithLocation
#pragma warning restore 648
    {
        /// <summary>
        /// Location of the record being adjusted or looked up. LookupInvLocID reads and writes it
        /// only in those modes and reports 1 otherwise, so a stored value is hidden, not cleared,
        /// while neither mode is on.
        /// </summary>
        private int m_lookupInvLocID = 1;
        /// <summary>
        /// Current order/quote number. CurrentOrderQuoteNum writes it and loads the matching
        /// record. SetAndUpdateOrderQuoteNum writes it with a notification only, which is how
        /// resets and the duplicate-number path clear it without a load.
        /// </summary>
        private string m_currOENum = "";

        /// <summary>
        /// Typed invoice number. It is the Source of the entry and, except for prepaid orders, the
        /// source that StringSourceForPost writes to posted records.
        /// </summary>
        private string m_invoiceNumber = "";

        /// <summary>
        /// Cash-basis journal entries built by ConvertCashJourEditToEntry, one per call.
        /// ConvertAndPostJourEnt then hands the whole list to PostJournalEntries.
        /// </summary>
        private IBasicList m_cashJournalEntries = new BasicList<JournalEntryCash>();

        #region local constants
        /// <summary>
        /// refers to a grid.
        /// </summary>
        public const short FOCUS_GRID = 100;

        /// <summary>
        /// refers to the edit box in order/quote line.
        /// </summary>
        public const short FOCUS_ORDERQUOTENUM = 101;

        /// <summary>
        /// refers to disc % edit.
        /// </summary>
        public const short FOCUS_DISC_PER = 102;

        /// <summary>
        /// refers to Disc Amt. edit box.
        /// </summary>
        public const short FOCUS_DISC_AMT = 103;

        /// <summary>
        /// refers to the prepay amount edit box.
        /// </summary>
        public const short FOCUS_PREPAY_AMT = 104;

        /// <summary>
        /// refers to the reference number edit box.
        /// </summary>
        public const short FOCUS_REFERENCE = 105;
        
        /// <summary>
        /// Refers to the paidType combo box that is used in invoice as well as order.
        /// </summary>
        public const short FOCUS_PAYTYPE = 106;

        /// <summary>
        /// Refers to the bank account set in pay from field.
        /// </summary>
        public const short FOCUS_PAIDFROM = 107;

        /// <summary>
        /// refers to the invoice number edit box.
        /// </summary>
        public const short FOCUS_INVOICENUM = 108;

        /// <summary>
        /// refers to the cheque number edit box.
        /// </summary>
        public const short FOCUS_CHQUENUM = 109;

        /// <summary>
        /// Possible value for PaidByType that denotes the "Bill Later" option.
        /// </summary>
        public const short PDBILLLATER = 0;

        /// <summary>
        /// BuiltIn PaidByType value for cash.
        /// </summary>
        public const short PDCASH = 1;

        /// <summary>
        /// BuiltIn PaidByType value for cheque.
        /// </summary>
        public const short PDCHEQUE = 2;

        /// <summary>
        /// BuiltIn PaidByType value for credit card.
        /// </summary>
        public const short PDCREDITCARD = 3;

        /// <summary>
        /// SO TransType enum/TransactionType constant.
        /// </summary>
        public const short TRANSINVOICE = 1;

        /// <summary>
        /// SO TransType enum/TransactionType constant.
        /// </summary>
        public const short TRANSORDER = 2;

        /// <summary>
        /// SO TransType enum/TransactionType constant.
        /// </summary>
        public const short TRANSQUOTE = 3;

        /// <summary>
        /// Maximum length of a transaction number.
        /// </summary>
        public const short TRANSNUM_LENGTH = 20;
        #endregion

        #region constructors
        /// <summary>
        /// Initializes a new instance of the InvoiceModel class.
        /// </summary>
        public InvoiceModel()
        {
            // Assigned to the field rather than through LocationID, so no location validation, row
            // reset or journal rebuild runs while the model is still being built.
            m_locationID = GetDefaultLocationID();
            // DateTime.MinValue stands for no ship date: CopyOverInvoiceLookupData writes null in
            // that case, and ResetJournalInfo restores the same value.
            m_shipDate = new SimplyDate(DateTime.MinValue);
            // The inventory finder gets this model as its owner; its column info is filled once
            // here.
            m_inventList = new InventListFinderModel(this);
            m_inventList.FillFinderColumnsInfo(true);
            // Virtual call from the constructor, so an override runs before the subclass
            // constructor body. The base version blanks the default department and account of
            // CurrentAPARLedger.
            InitializeOneTimeLedger();
            // Six slots backing ShiptoAddressLine1 to 6. They start as null, and only
            // ResetShipToAddress turns them into empty strings.
            m_shiptoAddressLines = new String[6];
            m_prePaidLoaded = false;
            m_removedFromBatchPrint = false;
            // While subscribed, InventoryLedgerMutexed flags any item used by a row of this entry;
            // FormClosed removes the handler again.
            InventoryLedgerObserver.Instance.LedgerMutexed += InventoryLedgerMutexed;
            // Shipping fields start empty; ResetJournalInfo empties them again after each posting.
            m_shipper = string.Empty;
            m_shipTrackingNumber = string.Empty;
        }
        #endregion

        #region member variables
        /// <summary>
        /// Built on first read of LocationList, and only when multi-location is shown. It is never
        /// rebuilt afterwards and stays null in a single-location setup.
        /// </summary>
        private Sage.Simply.Common.ListItemCollection m_locationList;
        /// <summary>
        /// Written by the constructor and by OnLocationChange; the LocationID setter reaches it
        /// only through OnLocationChange.
        /// </summary>
        private int m_locationID;
        /// <summary>
        /// When true, ResetJournalInfo and AfterLedgerChanged keep the current location instead of
        /// restoring the default.
        /// </summary>
        private bool m_locationPinned;
        private SimplyDate m_shipDate;
        private InventListFinderModel m_inventList;
        /// <summary>
        /// The discount is kept twice: as a percent here and as an amount in m_discountAmt.
        /// SetDiscountPerOnly derives the amount from the percent, and the DiscountAmt setter
        /// zeroes the percent.
        /// </summary>
        private double m_discPer;
        private double m_discountAmt;
        /// <summary>
        /// Amount paid; JournalPaymentChanged refreshes it from CalculateAmountPaid.
        /// </summary>
        private double m_paidAmt;
        /// <summary>
        /// True once the user typed a discount amount (DiscountAmt setter), false after a percent
        /// was applied (SetDiscountPerOnly). When true, UpdateDiscountAmount leaves the typed
        /// amount alone and CheckTermsAndDisc checks the amount instead of the percent.
        /// CopyOverInvtTrackData records DiscAmt only while it is set.
        /// </summary>
        private bool m_useCashDiscAmt;
        private bool m_orderPrinted;
        private bool m_orderEmailed;
        /// <summary>
        /// Whether a prepaid order was loaded into this invoice; feeds ShowPrePayment,
        /// IsPrePayOrder, IsLedgerComboEnabled and ShowAmountOwing.
        /// </summary>
        private bool m_prePaidLoaded;
        private String[] m_shiptoAddressLines;
        /// <summary>
        /// Prepayment amount for orders; IsPrePaidOrderValid requires it to be positive and not
        /// above TotalAmount.
        /// </summary>
        private double m_prepayamount;
        private bool m_fromImport;
        /// <summary>
        /// Created on first read of InvtLotPost, with this model as owner.
        /// </summary>
        private Simply.Domain.Journals.JournalSupport.InvtLotPostUtil m_invtLotPost;
        private bool m_removedFromBatchPrint;
        /// <summary>
        /// Cleared at the start of PostOrderQuote, before NeedToUpdateOrderQuoteNum runs.
        /// </summary>
        private bool m_updateOrderQuoteNum;
        /// <summary>
        /// When set and the entry is not being adjusted, CopyOverInvtTrackData writes OrdType 1 to
        /// the tracking record.
        /// </summary>
        private bool m_OELoaded;
        private bool m_updateTodo;

        private int m_origOrderQuoteNumber;
        /// <summary>
        /// Serial-number transactions in posting order, rebuilt by SaveSNumTransLinesForInvJourDB;
        /// each row's CurrentTransacLineNum is its index here.
        /// </summary>
        private BasicList<InvtSerialNumberTransac> m_SerialNumTransLines;
        /// <summary>
        /// Navigation flags set by the caller; the IsNextLookupAvailable and IsPrevLookupAvailable
        /// getters also require lookup mode.
        /// </summary>
        private bool m_nextLookupAvailable;
        private bool m_prevLookupAvailable;
        private string m_referenceNumber = "";
        private bool m_enableLocation = true;
        /// <summary>
        /// Row and column to focus, set together with FocusID = FOCUS_GRID by SetGridToBeFocused.
        /// </summary>
        private int m_gridLineToFocus;
        private int m_gridColumnToFocus;
        private string m_shipper = "";
        private string m_shipTrackingNumber = "";

        /// <summary>
        /// Supplier of credit note numbers. GetDefCrNoteNumber calls its GetNumber, so it must be
        /// assigned before AddCreditNote runs.
        /// </summary>
        private IGetCreditNoteNumber m_getCreditNoteNumber;
        /// <summary>
        /// While true, a ledger name change in adjust mode goes to NeedToResetLedger; a yes answer
        /// there clears it, so the question is asked once.
        /// </summary>
        private bool m_askAPARAdjust;
        /// <summary>
        /// Set by CheckInvValues when it posts a stock value adjustment; AfterJournalPosting then
        /// shows the advice message.
        /// </summary>
        private bool m_adjInventToNegative;
        /// <summary>
        /// Copied to the tracking record's PPId when posting in adjust mode.
        /// </summary>
        private int m_prePaidTransID;

        private int m_selectedGridLineIndex = 0;
        /// <summary>
        /// Transaction type before the latest change. CanChangeTransactionType and
        /// AfterTransactionTypeChange compare it with TransactionType to spot a switch between type
        /// 0 and any other type.
        /// </summary>
        private TRANSTYPE m_previousTransType;
        #endregion

        #region member properties
        /// <summary>
        /// Written at the end of AfterTransactionTypeChange, after the comparisons that still need
        /// the old value.
        /// </summary>
        public TRANSTYPE PreviousTransType
        {
            get { return m_previousTransType; }
            set { m_previousTransType = value; }
        }

        /// <summary>
        /// Is -1 when SetGridToBeFocused was given a row not found in JournalLines, because it
        /// stores the result of IndexOf.
        /// </summary>
        public int GridLineToFocus
        {
            get { return m_gridLineToFocus; }
            set { m_gridLineToFocus = value; }
        }

        public int GridColumnToFocus
        {
            get { return m_gridColumnToFocus; }
            set { m_gridColumnToFocus = value; }
        }

        /// <summary>
        /// The lookup button is offered for invoices only.
        /// </summary>
        [DependsOn("TransactionType")]
        public override bool ShowLookupButton
        {
            get { return IsInvoice; }
        }

        /// <summary>
        /// Plain field access with no property notification, unlike most setters in this class.
        /// Posted as the lookup record's ShpprName.
        /// </summary>
        public string Shipper
        {
            get
            {
                return m_shipper;
            }
            set
            {
                m_shipper = value;
            }
        }

        /// <summary>
        /// Posted as the lookup record's TrackingN; plain field access with no notification.
        /// </summary>
        public string ShipTrackingNumber
        {
            get
            {
                return m_shipTrackingNumber;
            }
            set
            {
                m_shipTrackingNumber = value;
            }
        }

        /// <summary>
        /// Gets the variable to InventListFindModel.
        /// </summary>
        public InventListFinderModel InventoryList
        {
            get { return m_inventList; }
        }

        /// <summary>
        /// Gets or sets the ship date in Invoice window.
        /// </summary>
        public SimplyDate ShipDate
        {
            get
            {
                return m_shipDate;
            }

            set
            {
                // Equality decides whether anything happens, so setting an equal date raises no
                // notification. The object returned by Clone() is stored, not the caller's object.
                if (!m_shipDate.Equals(value))
                {
                    PrePropertySet("ShipDate", m_shipDate, value);
                    try
                    {
                        m_shipDate = value.Clone() as SimplyDate;
                    }
                    finally
                    {
                        PostPropertySet("ShipDate", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the Location ID for this invoice.
        /// </summary>
        [ValidationMethod("ValidateLocationID", typeof(InvoiceModel))]
        public int LocationID
        {
            get { return m_locationID; }
            set
            {
                // The ValidationMethod attribute names ValidateLocationID, which wraps
                // CanChangeLocation and can stop a change that would affect picked serial numbers.
                if (m_locationID != value)
                {
                    PrePropertySet("LocationID", LocationID, value);
                    try
                    {
                        // OnLocationChange resets every row with the old and new IDs, writes the
                        // field and rebuilds the journal entry; the finally block notifies even if
                        // that throws.
                        OnLocationChange(value);
                    }
                    finally
                    {
                        PostPropertySet("LocationID", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets locationID for adjusting lookup journals.
        /// </summary>
        public int LookupInvLocID
        {
            // Example: in adjust mode with m_lookupInvLocID 4 this returns 4; after both modes end
            // it returns 1, even though the field still holds 4.
            get
            {
                if (IsAdjustMode || IsLookupMode)
                {
                    return m_lookupInvLocID;
                }

                return 1;
            }

            set
            {
                // Writes are dropped outside adjust and lookup mode, so the mode has to be set
                // before the location is stored.
                if (IsAdjustMode || IsLookupMode)
                {
                    m_lookupInvLocID = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the currdiscPercent of this order in InvModel.
        /// </summary>
        [ValidationMethod("ValidateDiscountRateRange", typeof(InvoiceModel))]
        public double DiscountPercent
        {
            get
            {
                return m_discPer;
            }

            set
            {
                // Validated by ValidateDiscountRateRange (0 to 99.99, two decimals).
                // SetDiscountPerOnly stores the percent, recomputes the amount and clears
                // UseCashDiscAmt; RebuildJournalEntry then reflects the new discount.
                if (m_discPer != value)
                {
                    PrePropertySet("DiscountPercent", DiscountPercent, value);
                    try
                    {
                        this.SetDiscountPerOnly(value);
                        RebuildJournalEntry();
                    }
                    finally
                    {
                        // SetDiscountPerOnly has already posted DiscountPercent and DiscountAmt;
                        // this closes the Pre/Post pair for the percent.
                        PostPropertySet("DiscountPercent", DiscountPercent);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the Discount amount.
        /// </summary>
        [ValidationMethod("ValidateDiscountAmount", typeof(InvoiceModel))]
        public Money DiscountAmt
        {
            get
            {
                // Built on each read from the stored number and the current CurrencyUsed, so a
                // currency change relabels the same amount.
                return new Money(m_discountAmt, this.CurrencyUsed);
            }

            set
            {
                // Only the numeric part is compared, so an equal amount in another currency does
                // nothing. ValidateDiscountAmount runs CheckCashDiscount on the value.
                if (m_discountAmt != value.Amount)
                {
                    PrePropertySet("DiscountAmt", this.DiscountAmt, value);
                    try
                    {
                        // A typed amount wins over the percent: UseCashDiscAmt becomes true and
                        // the percent drops to 0, with its own notification. Example: a 2 percent
                        // discount giving 20.00, then the user types 25.00, leaves 0 percent and
                        // 25.00.
                        m_discountAmt = value.Amount;
                        UseCashDiscAmt = true;
                        m_discPer = 0;
                        PostPropertySet("DiscountPercent", this.DiscountPercent);
                        RebuildJournalEntry();
                    }
                    finally
                    {
                        PostPropertySet("DiscountAmt", this.DiscountAmt);
                    }
                }
            }
        }

        public Money PaidAmt
        {
            get
            {
                // Compared by amount only in the setter; the currency of the Money passed in is
                // not kept.
                return new Money(m_paidAmt, this.CurrencyUsed);
            }

            set
            {
                if (m_paidAmt != value.Amount)
                {
                    PrePropertySet("PaidAmt", this.PaidAmt, value);
                    try
                    {
                        m_paidAmt = value.Amount;
                    }
                    finally
                    {
                        PostPropertySet("PaidAmt", this.PaidAmt);
                    }
                }
            }
        }

        /// <summary>
        /// gets the amount outstanding
        /// </summary>
        [DependsOn("TotalAmount")]
        [DependsOn("PrePayAmount")]
        [DependsOn("DiscountAmt")]
        [DependsOn("PaidAmt")]
        public Money OwingAmount
        {
            get
            {
                // Worked values: a bill-later invoice with TotalAmount 500, PaidAmt 0 and a loaded
                // prepayment of 100 owes 500 + 0 - 100 = 400. For a cash invoice with PaidAmt >=
                // 0, amountPaid is Total - prePaid - discount, so the result reduces to PaidAmt;
                // with PaidAmt < 0 it reduces to 0.
                Money prePaid = new Money(0, this.CurrencyUsed);
                Money discount = new Money(0, this.CurrencyUsed);
                Money amountPaid = new Money(0, this.CurrencyUsed);

                // The prepayment counts only when the prepayment area is shown.
                if (ShowPrePayment)
                {
                    prePaid = PrePayAmount;
                }

                if (IsCashTrans)
                {
                    discount = DiscountAmt;
                    if (this.PaidAmt.Amount >= 0)
                    {
                        amountPaid = TotalAmount - prePaid - discount;
                    }
                    else
                    {
                        amountPaid = TotalAmount + PaidAmt - prePaid - discount;
                    }
                }

                return TotalAmount + PaidAmt - prePaid - discount - amountPaid;
            }
        }

        /// <summary>
        /// gets the is ledger combo enabled
        /// </summary>
        [DependsOn("IsAdjustMode")]
        [DependsOn("TransactionType")]
        [DependsOn("PrePaidLoaded")]
        public bool IsLedgerComboEnabled
        {
            get
            {
                // Invoices always allow choosing the ledger. Orders and quotes allow it only
                // outside adjust mode and before a prepaid order is loaded.
                if (IsInvoice)
                {
                    return true;
                }

                if (!IsAdjustMode && !PrePaidLoaded)
                {
                    return true;
                }

                return false;
            }
        }
               
        /// <summary>Gets the net total after discount.</summary>
        [DependsOn("PaidAmt")]
        [DependsOn("PrePayAmount")]
        [DependsOn("DiscountAmt")]
        [DependsOn("TotalAmount")]
        public Money NetTotalAfterDiscount
        {
            get
            {
                // Same arithmetic as OwingAmount, but returns only the paid part, which is zero
                // unless IsCashTrans. Example: a cash invoice with TotalAmount 1000, discount 20,
                // no prepayment and PaidAmt 0 gives 980; with PaidAmt -50 it gives 930.
                Money prePaid = new Money(0, this.CurrencyUsed);
                Money discount = new Money(0, this.CurrencyUsed);
                Money amountPaid = new Money(0, this.CurrencyUsed);

                if (ShowPrePayment)
                {
                    prePaid = PrePayAmount;
                }

                if (IsCashTrans)
                {
                    discount = DiscountAmt;
                    if (this.PaidAmt.Amount >= 0)
                    {
                        amountPaid = TotalAmount - prePaid - discount;
                    }
                    else
                    {
                        amountPaid = TotalAmount + PaidAmt - prePaid - discount;
                    }
                }

                return amountPaid;
            }
        }

        public bool UseCashDiscAmt
        {
            get { return m_useCashDiscAmt; }
            set { m_useCashDiscAmt = value; }
        }

        public bool ShowLocationInfo
        {
            // Taken from the version factory's multi-location setting; LocationList and
            // GetDefaultLocationID both depend on it.
            get { return VersionFactoryDomain.Instance.UseMultiLocation; }
        }

        public bool EnableLocation
        {
            get
            {
                return m_enableLocation;
            }

            set
            {
                // ResetJournalInfo sets it back to true.
                if (m_enableLocation != value)
                {
                    PrePropertySet("EnableLocation", m_enableLocation, value);
                    try
                    {
                        m_enableLocation = value;
                    }
                    finally
                    {
                        PostPropertySet("EnableLocation", m_enableLocation);
                    }
                }
            }
        }

        public Sage.Simply.Common.ListItemCollection LocationList
        {
            get
            {
                // Built once on first read, as the sorted location list created with both flags
                // false.
                if (m_locationList == null && ShowLocationInfo)
                {
                    m_locationList = Locations.Instance.CreateSortedLocList(false, false);
                }

                return m_locationList;
            }
        }

        /// <summary>
        /// Gets the Transaction Detail Type for this window.
        /// </summary>
        public override VYDTYPE TransDetailType
        {
            // Same detail type that IsValidInvoiceNumber and GetDefCrNoteNumber use when searching
            // for duplicates.
            get { return VYDTYPE.VYDAPAR1; }
        }

        /// <summary>
        /// TransType enum/TransactionType combobox. 
        /// </summary>
        [DependsOn("TransactionType")]
        public bool IsInvoice
        {
            // A TransactionType of 0 matches none of IsInvoice, IsOrder or IsQuote;
            // AfterTransactionTypeChange treats switches to and from 0 specially.
            get { return TransactionType == TRANSINVOICE; }
        }

        /// <summary>
        /// TransType enum/TransactionType combobox. 
        /// </summary>
        [DependsOn("TransactionType")]
        public bool IsOrder
        {
            get { return TransactionType == TRANSORDER; }
        }

        /// <summary>
        /// TransType enum/TransactionType combobox. 
        /// </summary>
        [DependsOn("TransactionType")]
        public bool IsQuote
        {
            get { return TransactionType == TRANSQUOTE; }
        }
        #endregion
        #region public
        [DependsOn("Date")]
        [DependsOn("TransactionType")]
        [DependsOn("PaidByType")]
        public override bool UseBankAccount
        {
            get
            {
                // Quotes never use a bank account. Under cash accounting, a new bill-later invoice
                // uses one only if it is dated on or after the company cash date; in other cases
                // pay types up to cash + 1 (0, 1 or 2) qualify, so a credit card (3) does not.
                // Under accrual only cash (1) and cheque (2) qualify.
                if (IsQuote)
                {
                    return false;
                }

                if (CompOther.Instance.IsCashAccounting)
                {
                    if (!IsLookupMode && IsInvoice && this.PaidByType == PDBILLLATER)
                    {
                        return Date.Date >= Company.Instance.CashDate;
                    }
                    else
                    {
                        return (this.PaidByType <= GetPaidByCashID() + 1);
                    }
                }
                else
                {
                    return (this.PaidByType == GetPaidByCashID() || this.PaidByType == GetPaidByCashID() + 1);
                }
            }
        }

        //// does the pre-payment region need to be shown. 
        [DependsOn("PaidByType")]
        [DependsOn("TransactionType")]
        public bool ShowPrePayment
        {
            get
            {
                // Invoices show the area only once a prepaid order has been loaded, orders show it
                // for any pay type other than bill later, and quotes never show it.
                if (IsInvoice)
                {
                    return PrePaidLoaded;
                }
                else
                {
                    return IsPrePayOrder;
                }
            }
        }

        public bool PrePaidLoaded
        {
            get { return m_prePaidLoaded; }
            set
            {
                if (m_prePaidLoaded != value)
                {
                    PrePropertySet("PrePaidLoaded", m_prePaidLoaded, value);
                    try
                    {
                        m_prePaidLoaded = value;
                    }
                    finally
                    {
                        PostPropertySet("PrePaidLoaded", m_prePaidLoaded);
                    }
                }
            }
        }

        //// Are removed from print batch for this invoice
        public bool RemovedFromBatchPrint
        {
            get
            {
                return m_removedFromBatchPrint;
            }

            set
            {
                m_removedFromBatchPrint = value;
            }
        }

        /// <summary>
        /// Gets or sets the SO Number if available. Also loads the order/quote.
        /// </summary>
        [ValidateStringLength(MaxLength = TRANSNUM_LENGTH)]
        public string CurrentOrderQuoteNum
        {
            get
            {
                return m_currOENum;
            }

            set
            {
                // Values longer than TRANSNUM_LENGTH (20) are dropped here rather than only
                // flagged by the length validation, so the old number stays.
                if (m_currOENum != value && value.Length <= TRANSNUM_LENGTH)
                {
                    PrePropertySet("CurrentOrderQuoteNum", CurrentOrderQuoteNum, value);
                    try
                    {
                        bool orderNotYetLoaded = false;
                        // The field is written before the load, and an empty number only clears it
                        // without loading anything.
                        this.m_currOENum = value;
                        if (!String.IsNullOrEmpty(m_currOENum))
                        {
                            OrderQuoteUtility.LoadOrderQuote(this.m_currOENum, ref orderNotYetLoaded);
                        }
                    }
                    finally
                    {
                        PostPropertySet("CurrentOrderQuoteNum", value);
                    }
                }
            }
        }

        public Money PrePayAmount
        {
            get { return new Money(this.m_prepayamount, this.CurrencyUsed); }
            set
            {
                // Compared by amount only; the currency of value is not stored.
                if (this.m_prepayamount != value.Amount)
                {
                    PrePropertySet("PrePayAmount", this.PrePayAmount, value);
                    try
                    {
                        this.m_prepayamount = value.Amount;
                    }
                    finally
                    {
                        PostPropertySet("PrePayAmount", this.PrePayAmount);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the variable to check whether the order used is over. 
        /// </summary>
        public bool GetOrderQuoteLoaded
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the variable to check whether the order used is a prepaid.
        /// </summary>
        public bool IsPrepaidOrderLoaded
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// gets whether the order is a cash trans
        /// </summary>
        [DependsOn("TransactionType")]
        [DependsOn("PaidByType")]
        public override bool IsCashTrans
        {
            // True for any invoice whose pay type is not bill later, including cheque and credit
            // card. Orders and quotes are never cash transactions here.
            get { return IsInvoice && PaidByType != PDBILLLATER; }
        }

        /// <summary>
        /// gets whether the reference number is shown
        /// </summary>
        [DependsOn("PaidByType")]
        [DependsOn("TransactionType")]
        public bool ShowReferenceNo
        {
            // only for prepaid orders
            get { return IsOrder && PaidByType != PDBILLLATER; }
        }

        /// <summary>
        /// Used as the posting source for prepaid orders through StringSourceForPost;
        /// IsPrePaidOrderValid requires it to be non-blank.
        /// </summary>
        public string ReferenceNumber
        {
            get
            {
                return m_referenceNumber;
            }

            set
            {
                if (m_referenceNumber != value)
                {
                    PrePropertySet("ReferenceNumber", this.ReferenceNumber, value);
                    try
                    {
                        m_referenceNumber = value;
                    }
                    finally
                    {
                        PostPropertySet("ReferenceNumber", value);
                    }
                }
            }
        }

        /// <summary>Gets a value indicating whether [show cheque number].</summary>
        [DependsOn("PaidByType")]
        [DependsOn("TransactionType")]
        public override bool ShowChequeNumber
        {
            // Cheque payments show the cheque number on invoices and orders, but not on quotes.
            get { return PaidByCheque && !IsQuote; }
        }

        // used to show or not show the "'" character
        [DependsOn("TransactionType")]
        [DependsOn("PaidByType")]
        public bool ShowChequeNoAsterisk
        {
            // Marks the cheque number as required on invoices only, matching IsValidChequeNumber,
            // which runs from IsValidInvoice.
            get { return IsInvoice && ShowChequeNumber; }
        }

        [DependsOn("PaidByType")]
        public string PaymentAmtLabelText
        {
            get
            {
                // Checked in this order: cash (1), cheque (cash + 1), a credit card found by
                // GetCreditCardUsed with its name formatted into the text, and otherwise the
                // generic amount label, which covers bill later.
                if (this.PaidByType == GetPaidByCashID())
                {
                    return SimplyLanguage.Instance.GetString("Journal", "CASHAMTTXT");
                }

                if (this.PaidByType == GetPaidByCashID() + 1)
                {
                    return SimplyLanguage.Instance.GetString("Journal", "CHQAMTTXT");
                }

                CreditCard card = this.GetCreditCardUsed();
                if (card != null)
                {
                    return String.Format(SimplyLanguage.Instance.GetString("Journal", "CREDITAMTTXT"), card.Name);
                }

                return SimplyLanguage.Instance.GetString("Salorder", "OEREPAMT2");
            }
        }

        public bool IsPrePayOrder
        {
            get
            {
                // Orders count as prepaid for any pay type but bill later. An invoice being
                // adjusted or reversed reports the PrePaid flag of the looked-up record, and
                // otherwise whether a prepaid order is loaded. Quotes are never prepaid.
                if (IsOrder)
                {
                    return PaidByType != PDBILLLATER;
                }

                if (IsInvoice)
                {
                    if (this.IsAdjustMode || this.IsReversing)
                    {
                        return this.CurrentJournalLookupOption.ITRecord.PrePaid;
                    }

                    return this.PrePaidLoaded;
                }

                return false;
            }
        }

        /// <summary>
        /// gets the value whether or not an order/qoute is loaded into this journal
        /// </summary>
        public bool IsOrderQuoteLoaded
        {
            get { return m_OELoaded; }
            set { m_OELoaded = value; }
        }

        public bool UpdateTodo
        {
            get { return m_updateTodo; }
            set { m_updateTodo = value; }
        }

        /// <summary>
        /// gets the value to show amount owing
        /// </summary>
        [DependsOn("IsAdjustMode")]
        [DependsOn("PrePaidLoaded")]
        [DependsOn("PaidByType")]
        [DependsOn("TransactionType")]
        [DependsOn("IsLookupMode")]
        public bool ShowAmountOwing
        {
            get
            {
                // Shown whenever adjusting or looking up, and otherwise only for a bill-later
                // invoice that holds a loaded prepayment.
                return IsAdjustMode || IsLookupMode ||
                       (PrePaidLoaded && IsInvoice && PaidByType == PDBILLLATER);
            }
        }

        /// <summary>
        /// gets the Post button terms for this window.
        /// </summary>
        [DependsOn("TransactionType")]
        [DependsOn("PaidByType")]
        public override string PostBtnTerms
        {
            get
            {
                // Bill-later entries and all orders and quotes get the POSTCASHBUTSTR text; paid
                // invoices get the terminology bridge's posting text.
                if ((PaidByType == PDBILLLATER) || !IsInvoice)
                {
                    return SimplyLanguage.Instance.GetString("Misc", "POSTCASHBUTSTR");
                }
                else
                {
                    return TerminologyBridge.Create().JourPostBtnText;
                }
            }
        }

        /// <summary>
        /// gets the ShowPostBtn
        /// </summary>
        [DependsOn("TransactionType")]
        [DependsOn("IsLookupMode")]
        public override bool ShowPostBtn
        {
            // Only an invoice in lookup mode hides the Post button; orders and quotes in lookup
            // mode keep it.
            get { return !(IsInvoice && IsLookupMode); }
        }

        [DependsOn("IsOneTimeLedger")]
        public bool HideOrderNoButton
        {
            get 
            { 
                // Hidden when the subclass hides order/quote support or the current ledger is a
                // one-time ledger.
                return HideOrderQuote || IsOneTimeLedger; 
            }
        }

        /// <summary>
        /// is the payment method editable - depends on the Economics right
        /// </summary>
        [DependsOn("IsLookupMode")]
        public bool EnablePaidType
        {
            // Needs the module's right to edit payments and is off in lookup mode;
            // RefillPaidByAfterLedgerChange does nothing while this is false.
            get { return APARDiff.CanEditPayJournal && !IsLookupMode; }
        }

        /// <summary>
        /// gets whether the order option is enabled.
        /// </summary>
        [DependsOn("IsOneTimeLedger")]
        [DependsOn("APARLedgerID")]
        public bool EnableTransactionTypeDropDown
        {
            get
            {
                // Exact opposite of HideOrderNoButton: the type list is editable exactly when that
                // button is shown.
                return !HideOrderQuote && !IsOneTimeLedger;
            }
        }

        /// <summary>
        /// sets whether or not an order has been printed.
        /// </summary>
        public bool IsOrderPrinted
        {
            // AfterLedgerChanged clears both the printed and the emailed flag.
            get { return m_orderPrinted; }
            set { m_orderPrinted = value; }
        }

        /// <summary>
        /// Gets or sets whether the order has been emailed.
        /// </summary>
        public bool IsOrderEmailed
        {
            get { return m_orderEmailed; }
            set { m_orderEmailed = value; }
        }

        /// <summary>
        /// gets or sets whether the location option is pinned in the Invoice/Order window.
        /// </summary>
        public bool IsLocationPinned
        {
            get
            {
                return m_locationPinned;
            }

            set
            {
                if (m_locationPinned != value)
                {
                    PrePropertySet("IsLocationPinned", this.IsLocationPinned, value);
                    try
                    {
                        m_locationPinned = value;
                    }
                    finally
                    {
                        PostPropertySet("IsLocationPinned", this.IsLocationPinned);
                    }
                }
            }
        }

        /// <summary>
        /// gets or sets the delegate for credit note number verification.
        /// </summary>
        public IGetCreditNoteNumber GetCreditNoteNumber
        {
            get
            {
                return m_getCreditNoteNumber;
            }

            set
            {
                m_getCreditNoteNumber = value;
            }
        }

        /// <summary>
        /// gets the view/edit message for the customer if one exists
        /// </summary>
        [DependsOn("APARLedgerID")]
        public string AccessLedgerLinkText
        {
            get
            {
                // Edit text when the current ledger is on file, add text otherwise.
                return (IsCurrentAPARLedOnFile) ? SimplyLanguage.Instance.GetString("NET_Journal", "LEDGER_EDIT") : SimplyLanguage.Instance.GetString("NET_Journal", "LEDGER_ADD");
            }
        }

        /// <summary>
        /// gets if the address field is enabled
        /// </summary>
        [DependsOn("TransactionType")]
        [DependsOn("APARLedgerID")]
        public virtual bool IsAddressEnabled
        {
            get
            {
                // Address fields are editable only for one-time ledgers; subclasses may override
                // this.
                return IsOneTimeLedger;
            }
        }

        /// <summary>
        /// gets and sets the shipto information
        /// </summary>
        [DependsOn("APARLedgerID")]
        [ValidateStringLength(MaxLength = 75)]
        public string ShiptoAddressLine1
        {
            // Each ShiptoAddressLineN maps to slot N-1 of m_shiptoAddressLines and is limited to
            // 75 characters by validation. Reads return null until a value is set or
            // ResetShipToAddress runs.
            get { return m_shiptoAddressLines[0]; }
            set
            {
                if (m_shiptoAddressLines[0] != value)
                {
                    PrePropertySet("ShiptoAddressLine1", m_shiptoAddressLines[0], value);
                    try
                    {
                        m_shiptoAddressLines[0] = value;
                    }
                    finally
                    {
                        PostPropertySet("ShiptoAddressLine1", value);
                    }
                }
            }
        }

        [ValidateStringLength(MaxLength = 75)]
        [DependsOn("APARLedgerID")]
        public string ShiptoAddressLine2
        {
            get
            {
                return m_shiptoAddressLines[1];
            }

            set
            {
                if (m_shiptoAddressLines[1] != value)
                {
                    PrePropertySet("ShiptoAddressLine2", m_shiptoAddressLines[1], value);
                    try
                    {
                        m_shiptoAddressLines[1] = value;
                    }
                    finally
                    {
                        PostPropertySet("ShiptoAddressLine2", value);
                    }
                }
            }
        }

        [ValidateStringLength(MaxLength = 75)]
        [DependsOn("APARLedgerID")]
        public string ShiptoAddressLine3
        {
            get
            {
                return m_shiptoAddressLines[2];
            }

            set
            {
                if (m_shiptoAddressLines[2] != value)
                {
                    PrePropertySet("ShiptoAddressLine3", m_shiptoAddressLines[2], value);
                    try
                    {
                        m_shiptoAddressLines[2] = value;
                    }
                    finally
                    {
                        PostPropertySet("ShiptoAddressLine3", value);
                    }
                }
            }
        }

        [ValidateStringLength(MaxLength = 75)]
        [DependsOn("APARLedgerID")]
        public string ShiptoAddressLine4
        {
            get
            {
                return m_shiptoAddressLines[3];
            }

            set
            {
                if (m_shiptoAddressLines[3] != value)
                {
                    PrePropertySet("ShiptoAddressLine4", m_shiptoAddressLines[3], value);
                    try
                    {
                        m_shiptoAddressLines[3] = value;
                    }
                    finally
                    {
                        PostPropertySet("ShiptoAddressLine4", value);
                    }
                }
            }
        }

        [ValidateStringLength(MaxLength = 75)]
        [DependsOn("APARLedgerID")]
        public string ShiptoAddressLine5
        {
            get
            {
                return m_shiptoAddressLines[4];
            }

            set
            {
                if (m_shiptoAddressLines[4] != value)
                {
                    PrePropertySet("ShiptoAddressLine5", m_shiptoAddressLines[4], value);
                    try
                    {
                        m_shiptoAddressLines[4] = value;
                    }
                    finally
                    {
                        PostPropertySet("ShiptoAddressLine5", value);
                    }
                }
            }
        }

        [DependsOn("APARLedgerID")]
        [ValidateStringLength(MaxLength = 75)]
        public string ShiptoAddressLine6
        {
            get
            {
                return m_shiptoAddressLines[5];
            }

            set
            {
                if (m_shiptoAddressLines[5] != value)
                {
                    PrePropertySet("ShiptoAddressLine6", m_shiptoAddressLines[5], value);
                    try
                    {
                        m_shiptoAddressLines[5] = value;
                    }
                    finally
                    {
                        PostPropertySet("ShiptoAddressLine6", value);
                    }
                }
            }
        }

        [ValidateStringLength(MaxLength = TRANSNUM_LENGTH)]
        public string InvoiceNumber
        {
            get
            {
                return this.m_invoiceNumber;
            }

            set
            {
                if (this.m_invoiceNumber != value)
                {
                    PrePropertySet("InvoiceNumber", this.InvoiceNumber, value);
                    try
                    {
                        this.m_invoiceNumber = value;
                    }
                    finally
                    {
                        PostPropertySet("InvoiceNumber", this.InvoiceNumber);
                    }
                }
            }
        }

        public bool IsFromImport
        {
            // Set by import callers. PostOrderQuote lets an imported invoice update its order
            // through UpdateOrderQuoteFromImport and exempts imports from the filled-order
            // refusal; the flag is posted as FromImp.
            get { return m_fromImport; }
            set { m_fromImport = value; }
        }

        public bool IsOrderInAdjust
        {
            // Invoices never count as order adjustments. For orders and quotes, any non-empty
            // CurrOrderAdjustment means an existing record is being replaced.
            get
            {
                if (this.IsInvoice)
                {
                    return false;
                }

                return OrderQuoteUtility.CurrOrderAdjustment != null
                       && OrderQuoteUtility.CurrOrderAdjustment != String.Empty;
            }
        }

        public InvoiceJournalLookupOption InvoiceJournalLookupOption
        {
            get
            {
                // Cast of the utility's lookup option; an option of another type raises
                // InvalidCastException.
                return (InvoiceJournalLookupOption)APARInvoiceUtil.JournalLookupOption;
            }

            set
            {
                APARInvoiceUtil.JournalLookupOption = value;
            }
        }

        public int OrigOrderQuoteNumber
        {
            get { return m_origOrderQuoteNumber; }
            set { m_origOrderQuoteNumber = value; }
        }

        public APARInvoiceUtil APARInvoiceUtil
        {
            // Cast of InvoiceUtility; the subclass must supply an APARInvoiceUtil there, or every
            // use of this property throws InvalidCastException.
            get { return (APARInvoiceUtil)InvoiceUtility; }
        }

        [DependsOn("TransactionType")]
        public string AdjustMenuItemString
        {
            get { return InvoiceUtility.AdjustMenuItemString; }
        }

        [DependsOn("TransactionType")]
        public string AdjustStatusString
        {
            get { return InvoiceUtility.AdjustStatusString; }
        }

        /// <summary>
        /// gets local funciton to determine if we should ask for change adj ledger 
        /// when journal lookup the first time.
        /// </summary>
        public bool AskAPARLedgerAdjust
        {
            get { return m_askAPARAdjust; }
            set { m_askAPARAdjust = value; }
        }

        /// <summary>
        /// Gets and sets the pre-paid transacrion ID for orders
        /// </summary>
        public int PrePaidTransID
        {
            get { return m_prePaidTransID; }
            set { m_prePaidTransID = value; }
        }

        public bool AdjustLedgerIDChanged
        {
            get
            {
                // IDs of zero or below are folded to 0 before the comparison. Example:
                // APARLedgerID -6 against a looked-up VenCusId 0 counts as unchanged, while
                // APARLedgerID 12 against 9 counts as changed.
                int apARLedgerIdToUse = (APARLedgerID > 0) ? APARLedgerID : 0;
                return apARLedgerIdToUse != CurrentJournalLookupOption.ITRecord.VenCusId;
            }
        }

        public virtual bool PrintMenuItemEnabled
        {
            get
            {
                return true;
            }
        }

        [DependsOn("TransactionType")]
        public bool AddInfoMenuItemEnabled
        {
            // Orders and quotes disable additional info; invoices and a type of 0 enable it.
            get { return !IsOrder && !IsQuote; }
        }

        /// <summary>
        /// Read by GetLineTaxSummaryModel() and FillOrderMenuItemEnabled; starts at row 0.
        /// </summary>
        public int SelectedGridLineIndex
        {
            get
            {
                return m_selectedGridLineIndex;
            }

            set
            {
                if (value != m_selectedGridLineIndex)
                {
                    PrePropertySet("SelectedGridLineIndex", m_selectedGridLineIndex, value);
                    try
                    {
                        m_selectedGridLineIndex = value;
                    }
                    finally
                    {
                        PostPropertySet("SelectedGridLineIndex", value);
                    }
                }
            }
        }
        
        [DependsOn("SelectedGridLineIndex")]
        [DependsOn("APARLedgerID")]
        [DependsOn("TransactionType")]
        public virtual bool FillOrderMenuItemEnabled
        {
            get
            {
                // Checks run in order. No ledger disables at once, and outside adjust mode a zero
                // total with no rows disables too. If the selected row exists and has a non-zero
                // amount, its account ID must be above 0. Finally the current number must be an
                // order rather than a quote, and the window must be in neither lookup nor quote
                // mode.
                bool bIsEnabled = true;

                if (APARLedgerID == 0)
                {
                    return false;
                }

                if (!IsAdjustMode)
                {
                    if (TotalAmount.Amount == 0
                        && JournalLines.Count < 1)
                    {
                        bIsEnabled = false;
                    }
                }

                if (bIsEnabled)
                {
                   InvoiceRow row = null;
                   // An index outside 0..Count-1 leaves row null, so the row check is skipped
                   // instead of failing.
                   if((SelectedGridLineIndex < JournalLines.Count ) &&(SelectedGridLineIndex > -1))
                   {
                      row = JournalLines[SelectedGridLineIndex] as InvoiceRow;
                   }
                    if (row != null)
                    {
                        if (row.LineAmount.Amount != 0)
                       {
                          bIsEnabled = row.AccountNum.AcctNumAsID > 0;
                       }
                    }
                }

                if (bIsEnabled)
                {
                    bIsEnabled = OrderQuoteUtility.IsOrderQuoteNum(CurrentOrderQuoteNum)
                                 && !OrderQuoteUtility.IsQuoteNum(CurrentOrderQuoteNum)
                                 && !IsLookupMode && !IsQuote;
                }

                return bIsEnabled;
            }
        }

        public void NevigateLookup(bool next)
        {
            // CanNevigateLookup moves the lookup option's ITRecordID to the neighbouring record
            // and reports whether that record is dated before the fiscal start; only then is the
            // record loaded.
            bool lastYear = false;
            if (CanNevigateLookup(next, out lastYear))
            {
                InvoiceUtility.LoadLookupJournal(InvoiceUtility.APARJournalLookupOption.ITRecordID, lastYear, false);
            }
        }

        public bool IsNextLookupAvailable
        {
            // The stored flag counts only in lookup mode.
            get { return m_nextLookupAvailable && this.IsLookupMode; }
            set { m_nextLookupAvailable = value; }
        }

        public bool IsPrevLookupAvailable
        {
            get { return m_prevLookupAvailable && this.IsLookupMode; }
            set { m_prevLookupAvailable = value; }
        }

        #region removal agenda
        public bool EnableRemovalMenuItem
        {
            // Offered only in lookup mode, and only when CanEditThisJournal allows editing.
            get { return CanEditThisJournal() && IsLookupMode; }
        }
        #endregion
        #endregion
        #region properties for printing / serialization
        internal string StringSourceForPost
        {
            get
            {
                // Prepaid orders post under their reference number; invoices, quotes and other
                // orders post under the invoice number. ITRec Source1, the FIFO variance checks
                // and CheckInvValues all use this value.
                if (IsOrder && IsPrePayOrder)
                {
                    return ReferenceNumber;
                }
                return InvoiceNumber;
            }
        }

        internal string StringChequeForPost
        {
            get
            {
                // Cheque payments give the cheque number and bill later gives an empty string.
                // Cash or card give the display text of the matching pay-by list item.
                if (PaidByCheque)
                {
                    return ChequeNumber;
                }
                else if (PaidByType == PDBILLLATER)
                {
                    return string.Empty;
                }
                else
                {
                    return PaidByList.FindById(PaidByType).DisplayString;
                }
            }
        }

        /// <summary>
        /// gets variable for reverse to negative invent adjust indicator
        /// </summary>
        protected bool AdjInventToNegative
        {
            get { return m_adjInventToNegative; }
        }

        #endregion

        #region Protected Properties
        protected override string Source
        {
            get { return InvoiceNumber; }
        }

        protected BasicList<InvtSerialNumberTransac> SerialNumTransLines
        {
            get
            {
                // Created on first read, so callers never see null.
                if (m_SerialNumTransLines == null)
                {
                    m_SerialNumTransLines = new BasicList<InvtSerialNumberTransac>();
                }

                return m_SerialNumTransLines;
            }
        }

        protected IBasicList CashJournalEntries
        {
            get
            {
                return m_cashJournalEntries;
            }
        }

        #endregion

        #region Protected methods
        /// <summary>
        /// Gets the Default TransType for this window.
        /// </summary>
        protected override int DefaultTransType
        {
            // New windows start as invoices.
            get { return TRANSINVOICE; }
        }

        protected Simply.Domain.Journals.JournalSupport.InvtLotPostUtil InvtLotPost
        {
            get
            {
                // Created on first read with this model as owner; the setter may replace it.
                if (m_invtLotPost == null)
                {
                    m_invtLotPost = new Simply.Domain.Journals.JournalSupport.InvtLotPostUtil(this);
                }

                return m_invtLotPost;
            }

            set
            {
                m_invtLotPost = value;
            }
        }

        protected bool UpdateOrderQuoteNumber
        {
            get { return this.m_updateOrderQuoteNum; }
            set { m_updateOrderQuoteNum = value; }
        }

        protected virtual bool ToCheckOrderNumberUsed
        {
            // Virtual switch for the used-number check in PostOrderQuote; true here.
            get { return true; }
        }

        /// <summary>
        /// gets whether the looked up invoice was posted as pay later.
        /// </summary>
        private bool IsInvoicePaidLater
        {
            get
            {
                // Read from the looked-up record, not from the current entry: no cash flag, no
                // card flag and no cheque ID means the record was posted as pay later.
                return !CurrentJournalLookupOption.ITRecord.PdByCash
                    && !CurrentJournalLookupOption.ITRecord.PdbyCC
                    && CurrentJournalLookupOption.ITRecord.ChqId == 0;
            }
        }

        [DependsOn("TransactionType")]
        public abstract bool HideShipDate { get; }

        /// <summary>
        /// Rows of the entry. Most loops here declare APARInvoiceRow as the element type, so every
        /// element must be of that type.
        /// </summary>
        public abstract Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList JournalLines
        {
            get;
        }

        /// <summary>
        /// Rows taken out of the entry; the serial-number checks and SaveSNumTransLinesForInvJourDB
        /// treat them as lines whose original serial numbers are reversed.
        /// </summary>
        public abstract Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList RemovedJourLines
        {
            get;
        }

        /// <summary>
        /// Order/quote helper used for loading, number lists, duplicate checks and removal of
        /// orders and quotes.
        /// </summary>
        public abstract OrderQuoteUtil OrderQuoteUtility
        {
            get;
        }

        public abstract IAcctNum FreightLinkedAccount
        {
            get;
        }

        public abstract string EnterCreditNoteNumberMessage
        {
            get;
        }

        public abstract int EnterCreditNoteNumberHelpId
        {
            get;
        }

        /// <summary>
        /// String ID shown by CanReverseInvoice when the original invoice already has payment
        /// details.
        /// </summary>
        protected abstract string NoLowerCreditNoteInvoiceMsgId
        {
            get;
        }

        [DependsOn("IsOneTimeLedger")]
        public abstract bool HideOrderNumber
        {
            get;
        }

        public abstract bool HideOrderQuote
        {
            get;
        }

        public abstract bool HideOrder
        {
            get;
        }

        public abstract bool HideQuote
        {
            get;
        }

        [DependsOn("TransactionType")]
        public abstract string GetOrderNoTerms { get; }

        // Order/Quote No Terms

        public abstract string OrderQuoteNoTermString { get; }

        public abstract string OrderNoTermString { get; }

        public abstract string QuoteNoTermString { get; }

        public abstract bool EnableFreights { get; }

        public abstract string InvoiceTransactionTypeString { get; }

        public abstract string OrderTransactionTypeString { get; }

        public abstract string QuoteTransactionTypeString { get; }

        public abstract bool StoreMenuItemEnabled { get; }

        public abstract bool RecallMenuItemEnabled { get; }

        public abstract bool AdjustMenuItemEnabled { get; }

        public abstract bool ReverseMenuItemEnabled { get; }

        public abstract bool LookupMenuItemEnabled { get; }

        [DependsOn("TransactionType")]
        [DependsOn("SelectedGridLineIndex")]
        public abstract bool AllocateMenuItemEnabled
        {
            get;
        }

        public abstract string LookupPrevMenuItemString { get; }

        public abstract string LookupPrevStatusString { get; }

        public abstract string LookupNextMenuItemString { get; }

        public abstract string LookupNextStatusString { get; }

        /// <summary>
        /// gets abstracted variable for TaxCodeRemoved alert message
        /// </summary>
        internal abstract string TaxCodeRemovedAlertMsg { get; }

        [DependsOn("PaidByType")]
        protected abstract string GetReferenceNumber
        {
            set;
        }

        /// <summary>
        /// gets abstracted variable for no changing paymethod message
        /// </summary>
        internal abstract string NoChangePayMethodMessage { get; }

        /// <summary>
        /// String IDs chosen by CanReverseAllSerialNumberTransacs from the quantity sign of the
        /// first row that cannot be reversed.
        /// </summary>
        protected abstract string NoReverseSerailNumberInvoiceWithPosQty
        {
            get;
        }

        protected abstract string NoReverseSerailNumberInvoiceWithNegQty
        {
            get;
        }

        protected abstract int NoReverseSerailNumberInvoiceHelpId
        {
            get;
        }

        /// <summary>
        /// Sign factor supplied by the subclass for reversals: stock, cost and rebuilt lots are
        /// computed from the line quantity or cost times this value.
        /// </summary>
        protected abstract double Multiplier
        {
            get;
        }

        public abstract string GetTaxSummaryStatText();

        /// <summary>
        /// gets abstracted variable for ReverseInventToNegative
        /// </summary>
        protected abstract string ReverseToNegativeInventMessage
        {
            get;
        }

        /// <summary>
        /// gets abstracted variable for AdjustInventToNegative
        /// </summary>
        protected abstract string AdjustToNegativeInventMessage
        {
            get;
        }

        /// <summary>
        /// Called by ReverseInvoiceItems for each original FIFO lot of a reversed line, after that
        /// lot has been locked.
        /// </summary>
        protected abstract void ReverseLot(InvLot lotToReverse, OriginalLot origLot, ITRLine line, double exchRate, bool isForeign);
        #endregion
        #region internal
        public LineTaxSummaryModel GetLineTaxSummaryModel(InvoiceRow row)
        {
            // Delegates to the invoice utility for the given row.
            return APARInvoiceUtil.GetLineTaxSummaryModel(row);
        }

        public LineTaxSummaryModel GetLineTaxSummaryModel()
        {
            // Uses the selected row; a row that is not an InvoiceRow is passed on as null.
            InvoiceRow row = JournalLines[SelectedGridLineIndex] as InvoiceRow;
            return this.GetLineTaxSummaryModel(row);
        }

        public override bool UseAccountForPaidByType()
        {
            // Extends the base rule to bill-later entries whose date falls in the cash-accounting
            // period.
            return base.UseAccountForPaidByType() || (PaidByType == PDBILLLATER && APARDiff.IsCashEntry(JournalDate));
        }

        public override JEDispInfo CreateJourEntDispInfo()
        {
            // Adds invoice details to the base display info: the bill-later flag, invoice type,
            // lookup mode, and the looked-up record's cash flag and journal number.
            JEDispInfo info = base.CreateJourEntDispInfo();
            info.BillLater = this.PaidByType == PDBILLLATER;
            info.InvoiceType = this.IsInvoice;
            info.LookUp = IsLookupMode;

            info.LookupCash = this.APARInvoiceUtil.CurrentLookupAtCash;
            info.LookupJNum = this.APARInvoiceUtil.CurrentLookupJourNum;

            return info;
        }

        internal abstract bool CalcDiscBeforeTax();
        #endregion
        #region additional needed methods.
        /// <summary>Updates the discount amount.</summary>
        public void UpdateDiscountAmount(bool useDiscBeforeTaxParam, bool discBeforeTaxparm)
        {
            // Nothing is recomputed for non-cash entries, a typed amount or a zero percent; only
            // NetTotalAfterDiscount is announced again. Otherwise the amount is the percent of the
            // base. Example: TotalAmount 1130, taxes 130, discount before tax and 2 percent give
            // (1130 - 130) x 0.02 = 20.
            if (!IsCashTrans || UseCashDiscAmt || DiscountPercent == 0)
            {
                PostPropertySet("NetTotalAfterDiscount", NetTotalAfterDiscount);
                return;
            }

            // When useDiscBeforeTaxParam is true, discBeforeTaxparm decides whether taxes come off
            // first; otherwise CalcDiscBeforeTax decides. SetDiscountAmountOnly stores the result
            // without validation or journal rebuild.
            this.SetDiscountAmountOnly(
              this.ComputerInvoiceAmtForDiscount(useDiscBeforeTaxParam, discBeforeTaxparm) * (this.DiscountPercent / 100));
        }

        protected abstract string GetDiscountSignNoMathStringID();

        protected abstract string GetDiscountTooBigStringID();

        /// <summary>
        /// Called from APARLedgerNameValidating when item rows exist, the currency changed and the
        /// user agreed to refill prices.
        /// </summary>
        protected abstract void RefillPriceForLedgerChange();

        /// <summary>
        /// Called by PostOrderQuote right after UpdateOrderQuoteNumber is cleared, and followed by
        /// UpdateNextOrderQuoteNumber.
        /// </summary>
        protected abstract void NeedToUpdateOrderQuoteNum();

        protected abstract void UpdateNextOrderQuoteNumber();

        /// <summary>
        /// Called after a new order or quote record has been added.
        /// </summary>
        protected abstract void UpdateNextOrderQuoteNumberSingleMode();

        protected abstract string GetSwitchCurrencyMsgID();

        /// <summary>
        /// checks whether project date must be within date range
        /// </summary>
        protected abstract bool CheckProjectDate();

        /// <summary>
        /// IsValidInvoice formats this with the company cash date when no link account exists.
        /// </summary>
        protected abstract string GetNoLinkAccount4CashAcctingMessage();

        protected abstract string GetCreditNoteWarnMessage();

        protected abstract string GetNoDiscountAccountMessage();

        /// <summary>
        /// When this returns false, IsValidChequeNumber skips the duplicate cheque search.
        /// </summary>
        protected abstract bool CheckDuplicateChequeNumber();

        protected abstract string GetInvoiceNumberString();

        protected abstract string GetOneTimeNoPayLaterMessage();

        protected abstract int GetOneTimeNoPayLaterHelpID();

        protected abstract string GetNoOrderQuantityMessage();
        
        protected abstract string GetNoQuoteQuantityMessage();

        /// <summary>
        /// First check of IsOKToPostOrderQuote; false stops the posting.
        /// </summary>
        protected abstract bool IsOrderQuotePrintedOrEmailedOK();

        protected abstract string GetConvertToOrderMessage();

        /// <summary>
        /// Together with FindOrderNumber, gates the used-number alert in IsOKToPostOrderQuote.
        /// </summary>
        protected abstract bool CheckDuplidateOrderQuoteNumber();
 
        protected abstract string GetInvalidOrderQuoteNumberMessage();

        protected abstract string GetPrePayAmountTooBigMessage();

        protected abstract string GetPrePayAmountNegatvieMessage();

        protected abstract string GetPrePayAmountZeroForAdjustMessage();

        protected abstract string GetPrePayAmountZeroMessage();

        protected abstract string GetNoPrePayLinkAccountMessage();

        /// <summary>
        /// Built by IsValidInvSerialNumberTransac from the original quantity of the row that cannot
        /// be reversed.
        /// </summary>
        protected abstract Simply.Domain.Utility.SimplyMessage GetNonReversalSerialNumberMsg(double origQty);

        protected abstract Simply.Domain.Utility.SimplyMessage GetNonReversalSerialNumberMsgInChangingQty(
            double origQty, string partNumber, int numNonReversible);
        #endregion

        #region public methods
        /// <summary>
        /// loads the ledger record with the given ID if it exists.
        /// </summary>
        /// <param name="ledgerId">the ledger ID.</param>
        /// <param name="existed">set to whether the ledger exists.</param>
        /// <returns>the ledger record.</returns>
        public APARLedger GetAPARLedgerRecord(int ledgerId, ref bool existed)
        {
            // A ledger object is returned even for an unknown ID. existed is then false and the
            // object is left unloaded, so callers must check existed.
            APARLedger ledger = LedgerChoose.LedgerFactory.CreateLedger() as APARLedger;
            if (ledger.DoesEntityExist(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(ledgerId)))
            {
                existed = true;
                ledger.ID = ledgerId;
                ledger.Load();
            }
            else
            {
                existed = false;
            }

            return ledger;
        }

        /// <summary>
        /// sets the order/quote number without loading it and notifies the change.
        /// </summary>
        /// <param name="num">the order/quote number.</param>
        public void SetAndUpdateOrderQuoteNum(string num)
        {
            // Unlike the CurrentOrderQuoteNum setter, this skips PrePropertySet and the record
            // load. null or values over 20 characters are ignored, and "" clears the number.
            if (num != null && num.Length <= TRANSNUM_LENGTH)
            {
                m_currOENum = num;
                PostPropertySet("CurrentOrderQuoteNum", num);
            }
        }

        /// <summary>
        /// posts the order or quote records.
        /// </summary>
        public virtual bool PostOrderQuote()
        {
            int qType = 0;
            bool result = true;
            bool orderRemoved = false;
            // The record starts from InitOrderQuoteData; it is filled from this model only on the
            // branch that adds a new order or quote.
            OrderQuotes orderQuote = OrderQuoteUtility.CreateOrderQuoteRecord();
            // Cleared before the subclass hooks run, so NeedToUpdateOrderQuoteNum decides afresh.
            UpdateOrderQuoteNumber = false;
            orderQuote.InitOrderQuoteData();
            NeedToUpdateOrderQuoteNum();
            UpdateNextOrderQuoteNumber();
            UpdateSharedDepositNumber();

            // Used-number check for orders and quotes. It is skipped when the subclass turns it
            // off, and when adjusting under the same number as the record being replaced. Example:
            // adjusting order 1001 and keeping 1001 passes, while changing it to an existing 1002
            // stops.
            if (ToCheckOrderNumberUsed
                && (!IsAdjustMode || string.Compare(OrderQuoteUtility.CurrOrderAdjustment, CurrentOrderQuoteNum) != 0)
                && !IsInvoice
                && OrderQuoteUtility.DataService.FindOrderNumber(CurrentOrderQuoteNum, ref qType))
            {
                SimplySystem.Instance.AlertInstance.StopAlert(
                    new SimplyMessage(SimplyMessageId.ORDERNO_USED, OrderQuoteUtility.OrderNumerUsedWarningMsg));
                return false;
            }

            if (IsFromImport && IsInvoice)
            {
                // An imported invoice updates its source order first; if that fails, result
                // becomes false and the branches below that need result are skipped.
                result = OrderQuoteUtility.UpdateOrderQuoteFromImport(orderQuote);
            }

            // A fill applies to non-quotes that are either being adjusted or were not started from
            // a quote, and only when the order helper reports OrderFilled.
            bool filledOrder = result && !IsQuote
                && (IsAdjustMode || OrderQuoteUtility.CurrLoadedQuoteNum.Length == 0)
                && OrderQuoteUtility.OrderFilled;

            if (filledOrder)
            {
                // A new, non-imported order cannot be posted already filled: it gets the
                // no-quantity alert and result becomes false.
                if (!IsAdjustMode && IsOrder && !IsFromImport)
                {
                    SimplySystem.Instance.AlertInstance.StopAlert(
                        new SimplyMessage(SimplyMessageId.NO_ORDER_QTY, OrderQuoteUtility.NoOrderQuantityAlertMsg));
                    result = false;
                }

                if (result)
                {
                    // Otherwise the filled order is removed, with a different info alert for
                    // adjusting and for normal posting; orderRemoved records the removal.
                    result = OrderQuoteUtility.RemoveAPAROrderQuoteTransaction(CurrentOrderQuoteNum);
                    if (result)
                    {
                        if (IsAdjustMode)
                        {
                            SimplySystem.Instance.AlertInstance.InfoAlert(
                                new SimplyMessage(SimplyMessageId.ASKALERT, OrderQuoteUtility.OrderRemovedInfoMsg));
                        }
                        else
                        {
                            SimplySystem.Instance.AlertInstance.InfoAlert(
                                new SimplyMessage(SimplyMessageId.ASKALERT, OrderQuoteUtility.OrderFilledRemovedInfoMsg));
                        }

                        orderRemoved = true;
                    }
                }
            }
            else if (result && OrderQuoteUtility.CurrLoadedQuoteNum.Length > 0 && IsInvoice)
            {
                // An invoice built from a loaded quote removes that quote once it is filled.
                if (OrderQuoteUtility.OrderFilled)
                {
                    result = OrderQuoteUtility.RemoveOrderQuote(OrderQuoteUtility.CurrLoadedQuoteNum);
                }
                else
                {
                    throw new NotImplementedException("converting from quote to invoice not implemented yet.");
                }
            }
            else if (result)
            {
                if (IsInvoice)
                {
                    throw new NotImplementedException("converting from order to invoice not implemented yet.");
                }

                // Adjusting an order or quote: the old record must still exist, is loaded and then
                // removed, and the new version is added below.
                if (IsAdjustMode)
                {
                    result = OrderQuoteUtility.DataService.FindOrderNumber(OrderQuoteUtility.CurrOrderAdjustment, ref qType);
                    if (!result)
                    {
                        // The message depends on whether a quote was loaded: order-removed text
                        // when CurrLoadedQuoteNum is empty, quote-removed text otherwise.
                        SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ORDER_REMOVED,
                            string.IsNullOrEmpty(OrderQuoteUtility.CurrLoadedQuoteNum)
                                ? OrderQuoteUtility.OrderRemovedWarningMsg
                                : OrderQuoteUtility.QuoteRemovedWarningMsg));
                    }

                    if (result)
                    {
                        result = orderQuote.LoadCompleteOrderRecord(OrderQuoteUtility.CurrOrderAdjustment);
                    }

                    if (result && PrePaidLoaded)
                    {
                        throw new NotImplementedException("Prepay not implemented yet.");
                    }

                    if (result && IsPrePayOrder)
                    {
                        throw new NotImplementedException("Prepay not implemented yet.");
                    }

                    result = OrderQuoteUtility.RemoveOrderQuote(OrderQuoteUtility.CurrOrderAdjustment);
                }
                else if (IsPrePayOrder)
                {
                    throw new NotImplementedException("Prepay not implemented yet.");
                }

                if (result && IsAdjustMode && PrePaidLoaded)
                {
                    throw new NotImplementedException("Prepay not implemented yet.");
                }

                // Writes the model into the record and adds it under the next journal entry
                // number, then advances the single-user order/quote number.
                OrderQuoteUtility.FillOrderQuoteFromDataModel(orderQuote);
                OrderQuoteUtility.AddOrderQuote(GetNextJourEntNumber(), orderQuote);
                UpdateNextOrderQuoteNumberSingleMode();
            }

            IsAdjustMode = false;
            if (result && !IsQuote && !UpdateTodo)
            {
                UpdateTodo = IsAdjustMode || orderRemoved;
            }

            if (IsPrePayOrder)
            {
                throw new NotImplementedException("Pre order transaction is not implemented yet.");
            }

            return true;
        }

        public void AfterOrderQuoteRemoval()
        {
            // Runs the same reset as after posting: allocation reset, journal info reset and,
            // unless the ledger is pinned, ship-to clearing.
            AfterJournalPosting();
        }

        public void DisplayEarlyDiscountPayment(double discPercent, double amt)
        {
            // Order matters: the percent is applied first, then the amount overrides it, zeroing
            // the percent and setting UseCashDiscAmt. If amt equals the amount the percent already
            // produced, the DiscountAmt setter does nothing and the percent stays.
            DiscountPercent = discPercent;
            DiscountAmt = new Money(amt, CurrencyUsed);
        }

        public override void ResetJournal()
        {
            // Base reset first. Then shared company data is reloaded, the totals and adjust state
            // are cleared, the rows are replaced by one blank row and the lookup option is cleaned
            // up; both modes are switched off last.
            base.ResetJournal();
            CompShared.Instance.Reload();
            TotalAmount = new Money(0, CurrencyUsed);
            PaidAmt = new Money(0, CurrencyUsed);
            ResetAdjustVariables();
            ClearJournalLines();
            this.InvoiceJournalLookupOption.CleanUp();
            IsLookupMode = false;
            IsAdjustMode = false;
        }

        public override void ResetJournalInfo(bool undo)
        {
            // Base reset first, then the shipping and order fields are cleared.
            base.ResetJournalInfo(undo);
            Shipper = "";
            ShipTrackingNumber = "";
            SetAndUpdateOrderQuoteNum("");
            this.APARInvoiceUtil.Reset();
            // Takes the percent of CurrentAPARLedger before APARLedgerID may be reset below. It is
            // set without the validation and rebuild that the DiscountPercent setter would run.
            SetDiscountPerOnly(CurrentAPARLedger.DiscPercent);
            if (!IsLocationPinned)
            {
                // Goes through the LocationID setter, so validation and row resets apply.
                LocationID = GetDefaultLocationID();
            }

            EnableLocation = true;
            ChequeNumber = "";
            // Reloads the order/quote list for the pinned ledger, or for ledger 0 when the ledger
            // is not pinned.
            OrderQuoteUtility.LoadLstRecords(APARLedgerPinned ? APARLedgerID : 0);
            if (!APARLedgerPinned)
            {
                APARLedgerID = 0;
            }

            if (undo)
            {
                // Undo picks the default pay type: cash for a one-time ledger, which
                // IsValidInvoice refuses to bill later, and bill later otherwise.
                PaidByType = IsOneTimeLedger ? GetPaidByCashID() : PDBILLLATER;
            }

            // Back to the no-ship-date value.
            ShipDate = new SimplyDate(DateTime.MinValue);
        }

        public override void FormClosed()
        {
            base.FormClosed();
            // Removes both handlers so the observers stop calling into this model once the form is
            // closed.
            InventoryLedgerObserver.Instance.LedgerMutexed -= InventoryLedgerMutexed;
            ProjectLedgerObserver.Instance.LedgerMutexed -= InvoiceUtility.AllocModel.ProjectLedgerMutexed;
        }

        public void SetGridToBeFocused(APARInvoiceRow row, int columnID)
        {
            // Focus goes to the grid, at the row's index (-1 if the row is absent) and the given
            // column.
            FocusID = FOCUS_GRID;
            GridLineToFocus = JournalLines.IndexOf(row);
            GridColumnToFocus = columnID;
        }

        /// <summary>
        /// gets the appropriate credit note string.
        /// </summary>
        /// <param name="ledgerID">the current ledger ID.</param>
        /// <param name="source">the passed in source string.</param>
        /// <param name="amount">the amount.</param>
        /// <param name="isCreditNote">is it a credit note.</param>
        /// <returns>a string.</returns>
        public string GetDefCrNoteNumber(int ledgerID, string source, Money amount, bool isCreditNote)
        {
           // Builds prefix + source, trimming the source from the left so the result fits in 20
           // characters. Example: with a 3-character prefix and a 19-character source, the last 17
           // source characters are kept.
           string partID = SimplyLanguage.Instance.GetString("Adjust", isCreditNote ? "ADJ_CRNOTE" : "ADJ_DRNOTE");
           string newString = source;
            if (source.Length > TRANSNUM_LENGTH - partID.Length)
            {
                newString = source.Substring(source.Length - (TRANSNUM_LENGTH - partID.Length));
            }

            partID += newString;
            int j = 0;
            // While the number clashes with an existing source or reference for this ledger, it is
            // varied. With room for 4 more characters, the current second and minute are appended;
            // otherwise the last character is replaced by the counter. The loop stops after the
            // round in which j is 10, so at most 11 variations are tried.
            while (IsTransDuplicateBySource(ledgerID, partID, VYDTYPE.VYDAPAR1)
                || IsTransDuplicateByReference(ledgerID, partID, VYDTYPE.VYDAPARJINVCREDPAID))
            {
                if (partID.Length + 4 <= TRANSNUM_LENGTH)
                {
                    DateTime time = DateTime.Now;
                    partID = partID + time.Second + time.Minute;
                }
                else
                {
                    partID = partID.Substring(0, partID.Length - 1) + j;
                }

                if (j > 9)
                {
                    break;
                }

                j++;
            }

            // The final choice is delegated to GetCreditNoteNumber, which must already be set.
            return GetCreditNoteNumber.GetNumber(partID, ledgerID, amount, this);
        }

        public override void AfterCurrencyChanged()
        {
            // The account filter and column list are reassigned only when the currency really
            // changed.
            if (InvoiceUtility.AllAcountsFilter.Currency.ID != this.CurrencyUsed.ID)
            {
                InvoiceUtility.AllAcountsFilter.Currency = this.CurrencyUsed;
                InvoiceUtility.AccountColumnList.Filter = InvoiceUtility.AllAcountsFilter;
            }
        }
        #endregion
        #region private
        internal double ComputeInvoiceAmt(bool discBeforeTax, double amount)
        {
            // With discount before tax, taxes come off first and the result goes through
            // DiscardDecs with the currency's decimal places; 1130 with 130 tax gives 1000.
            // Otherwise amount is returned unchanged.
            if (discBeforeTax)
            {
                return MiscDll.DiscardDecs(amount - APARInvoiceUtil.TotalTaxes.AllTaxes(this.CurrencyUsed).Amount, this.CurrencyUsed.DecPlace);
            }

            return amount;
        }

        internal override void ClearJournalLines()
        {
            // The grid always keeps one blank row at index 0 after clearing; JournalLineDirty
            // relies on this by checking the single row's IsEdited.
            JournalLines.Clear();
            APARInvoiceUtil.AddInvoiceRowAtPostion(0);

            if (APARLedgerPinned)
            {
                // A pinned ledger keeps its tax code for the new first row.
                InvoiceUtility.LastTaxCode = TaxInfoCache.Instance.GetTaxCodeString(CurrentAPARLedger.TaxCodeID, InvoiceUtility.TaxRevision);
                (JournalLines[0] as InvoiceRow).ResetFirstLineForAPARChange();
            }
        }

        public int GetDefaultLocationID()
        {
            // Single-location setups always use location 1. Otherwise the ledger's own location
            // wins if the ledger is on file and the list contains that location; if not, the first
            // list entry is used.
            if (ShowLocationInfo)
            {
                if (CurrentAPARLedger.ID > 0 && CurrentAPARLedger.InvtLocationID > 0 &&
                    LocationList.FindById(CurrentAPARLedger.InvtLocationID) != null)
                {
                    return CurrentAPARLedger.InvtLocationID;
                }

                return (LocationList.ListCollection[0] as Sage.Simply.Common.IListItem).ID;
            }

            return 1;
        }

        public bool FindNextPrevITRecord(bool next)
        {
            // Returns whether a record exists on the requested side of the current one, within the
            // lookup option's dates, source, journal type and number. No current record, or a
            // failed reload of shared data, gives false.
            int currITRecId = this.CurrentJournalLookupOption.ITRecordID;
            if (currITRecId <= 0)
            {
                return false;
            }

            ITRec current = this.CurrentJournalLookupOption.ITRecord;
            if (current == null)
            {
                return false;
            }

            if (!CompShared.Instance.Reload())
            {
                return false;
            }

            // -1 is passed when the search is not limited to one customer or vendor.
            int cusVenId = this.CurrentJournalLookupOption.SearchOneCustomer ? current.VenCusId : -1;
            ITRecNavigateFindingFilter filter = new ITRecNavigateFindingFilter(cusVenId, this.ModuleID, 
                this.InvoiceJournalLookupOption.StartDate.Date, 
                this.InvoiceJournalLookupOption.EndDate.Date, 
                this.InvoiceJournalLookupOption.Source,
                current.ITJournalType,
                this.InvoiceJournalLookupOption.JournalNumber,
                currITRecId,
                next);

            ITRecList list = new ITRecList();
            list.Load(filter);

            return list.Count > 0;
        }

        protected override bool CanChangeTransactionType()
        {
            bool canChange = true;
            // A switch crosses the line when exactly one of the old and new types is 0. Only then,
            // with unsaved changes and not a forward switch (see IsSwitchingForward), is the user
            // asked; any answer other than yes blocks the change.
            bool crossLine = (this.PreviousTransType == 0 && TransactionType != 0)
                 || (PreviousTransType != 0 && TransactionType == 0);
            if (crossLine && IsDirty && !IsSwitchingForward())
            {
                canChange = SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.ASKALERT, "Journal", "UNDOJOURNAL")) == AlertResult.yes;
            }

            return canChange;
        }

        protected override void AfterTransactionTypeChange()
        {
            base.AfterTransactionTypeChange();

            // Same crossing test as CanChangeTransactionType. A crossing clears the journal info
            // with undo, so the pay type returns to its default.
            bool crossLine = (this.PreviousTransType == 0 && TransactionType != 0)
                             || (PreviousTransType != 0 && TransactionType == 0);

            if (crossLine)
            {
                IsSwitchingForward();
            }

            if (crossLine)
            {
                ResetJournalInfo(true);
            }

            // Stored last, so the tests above still see the previous type.
            this.PreviousTransType = (TRANSTYPE)(short)TransactionType;
        }

        protected override bool AddCreditNote(int venCenId, 
                                              APARTrans header, 
                                              double originalAmount, 
                                              int transHeaderId, 
                                              double homeAmount, 
                                              Money amount, 
                                              bool useForeign)
        {
            // Header and detail share source, date and type 0. The source comes from
            // GetDefCrNoteNumber, which is asked for a credit note when originalAmount is zero or
            // more and for a debit note otherwise.
            APARTrans apartran = APARDiff.CreateAPARTrans();
            APARTransDetail detail = APARDiff.CreateAPARTransDetail();
            apartran.APARLedgerID = venCenId;
            apartran.Source = detail.Source = this.GetDefCrNoteNumber(venCenId, header.Source, amount, originalAmount >= 0);
            apartran.Date = detail.Date = header.Date;
            apartran.TransType = detail.TransType = 0;
            detail.TransID = transHeaderId;
            detail.Amount = amount.Amount;
            apartran.IsForeign = useForeign;
            if (useForeign)
            {
                // The rate is the home amount over the foreign amount, to 7 decimals, and the
                // detail's home amount is recomputed from it. Example: 130 home for 100 foreign
                // gives 1.3 and a home amount of 130 at home decimals. Home-currency notes store
                // rate 0 and home amount 0.
                apartran.ExchRate = detail.ExchRate = MiscDll.DiscardDecs(homeAmount / amount.Amount, 7);
                apartran.CurrencyID = amount.Currency.ID;
                detail.AmountHome =
                    new Money(MiscDll.DiscardDecs(
                    detail.Amount * apartran.ExchRate, Currencies.Instance.GetHomeCurrencyDec()));
            }
            else
            {
                apartran.ExchRate = detail.ExchRate = 0.0;
                detail.AmountHome = new Money(0.0);
                apartran.CurrencyID = CompOther.Instance.HomeCurrencyID;
            }

            return this.AddTransDataToDatabase(apartran, detail);
        }

        protected override void AfterDateChange()
        {
            base.AfterDateChange();
            // Rebuilt because the cash-entry tests and bank account use depend on the date.
            RebuildJournalEntry();
        }

        protected override bool JournalLineDirty()
        {
            // More than one row counts as dirty even if the extra rows are blank; no rows is
            // clean; a single row is dirty only if it was edited.
            if (JournalLines.Count > 1)
            {
                return true;
            }

            if (JournalLines.Count == 0)
            {
                return false;
            }
            return (JournalLines[0] as APARInvoiceRow).IsEdited;
        }

        protected void AddVarianceForSerialNum(Sage.DALRONO.RALNONO.Framework.Common.Collections.BasicList<FIFOVariance> FIFOVarList)
        {
            // Both variance lists start empty on every call, even when serial numbers are off.
            InvtLotPost.ClearFIFOVarianceList();
            FIFOVarList.Clear();

            if (!CompOther.Instance.InvSNum)
            {
                return;
            }

            bool locChanged = false;
            // In adjust mode with a changed location, variances belong to the original location
            // and are handed back in FIFOVarList for UpdateInvValueAndRecurrEntry to check there;
            // otherwise they go straight into InvtLotPost.
            if (IsAdjustMode && (LocationID != LookupInvLocID))
            {
                locChanged = true;
            }

            foreach (InvtSerialNumberTransac trans in SerialNumTransLines)
            {
                // Only transactions tied to a line of the original record (ITRLineNum above 0)
                // carry a variance to move.
                if (trans.ITRLineNum > 0)
                {
                    InvLot lot = trans.OrigInvLots.GetALotByNdx(0);

                    if (locChanged)
                    {
                        FIFOVariance fV = new FIFOVariance();
                        fV.InventID = lot.InventId;
                        fV.VairanceAmount = trans.Variance;
                        FIFOVarList.Add(fV);
                    }
                    else
                    {
                        InvtLotPost.AddToVariance(lot.InventId, trans.Variance);
                    }

                    // Zeroed once taken, so it is not counted a second time.
                    trans.Variance = 0;
                }
            }

            if (!locChanged)
            {
                // Keeps the collected variances for the FIFO check that follows.
                InvtLotPost.ClearVarList = false;
            }
        }

        /// <summary>
        /// Updates the inventory if serial number, FIFO, recurrence entries if any.
        /// </summary>
        /// <param name="FIFOVarList">Sort of a cache for FIFO variences</param>
        /// <returns>true if things are correct/updated else false</returns>
        protected bool UpdateInvValueAndRecurrEntry(Sage.DALRONO.RALNONO.Framework.Common.Collections.BasicList<FIFOVariance> FIFOVarList)
        {
            foreach (APARInvoiceRow row in JournalLines)
            {
                if (row.ItemRecord.SerialNum)
                {
                    // Indexes SerialNumTransLines by the row's CurrentTransacLineNum, so
                    // SaveSNumTransLinesForInvJourDB must already have run for these rows.
                    InvtLotPost.AddToVariance(row.ItemRecord.ID, SerialNumTransLines[row.SerialNumTransac.CurrentTransacLineNum].Variance);
                }
            }

            InvtLotPost.ClearVarList = false;
            if (CompOther.Instance.InvFIFO)
            {
                // Under FIFO, the variance is checked at the current location; when an adjustment
                // moved the entry to another location, the original location's list is loaded and
                // checked too. Without FIFO, an adjustment runs CheckInvValues instead.
                if (!InvtLotPost.CheckFIFOVariance(StringSourceForPost, LocationID))
                {
                    return false;
                }

                if (IsAdjustMode && (LocationID != LookupInvLocID))
                {
                    InvtLotPost.SetFIFOVarList(FIFOVarList);
                    if (!InvtLotPost.CheckFIFOVariance(StringSourceForPost, LookupInvLocID))
                    {
                        return false;
                    }
                }
            }
            else
            {
                if (IsAdjustMode && (!CheckInvValues()))
                {
                    return false;
                }
            }

            if (this.APARInvoiceUtil.IsRCLoaded)
            {
                throw new NotImplementedException();
            }

            return true;
        }

        protected override void AfterJournalPosting()
        {
            base.AfterJournalPosting();
            // The advice comes first. Then allocation state is reset and journal info is cleared
            // without undo, so the pay type is kept.
            if (this.AdjInventToNegative)
            {
                this.AdviceInventAdjustedToNegative();
            }

            this.APARInvoiceUtil.AllocModel.ResetAllocModel();

            this.APARInvoiceUtil.AllocateToAll = this.APARInvoiceUtil.AllocModel.AllocEntireJour = false;
            ResetJournalInfo(false);
            if (!APARLedgerPinned)
            {
                // A pinned ledger keeps its ship-to lines for the next entry.
                ResetShipToAddress();
            }
        }

        protected override void HandleTransactionTypeChanged()
        {
            base.HandleTransactionTypeChanged();

            // Refreshes the order/quote numbers for the current ledger after a type change.
            this.OrderQuoteUtility.LoadOrderQuoteNumLst(this.APARLedgerID, true);
        }

        protected void JournalPaymentChanged(object sender, EventArgs e)
        {
            // Event handler: recomputes PaidAmt whenever the payments change.
            this.PaidAmt = this.CalculateAmountPaid();
        }

        protected virtual void ResetShipToAddress()
        {
            // Writes the array directly, so no property notifications are raised.
            for (int idx = 0; idx < m_shiptoAddressLines.Length; ++idx)
            {
                m_shiptoAddressLines[idx] = "";
            }
        }

        /// <summary>
        /// gets the stock cost after the line is reversed
        /// </summary>
        protected virtual double GetCostStockAfterReverse(double origCostStock, ITRLine line, 
                                                          double exchRate, bool isForeign)
        {
            // Example with Multiplier 1: stock cost 500 and line cost 120 give 380, at home
            // currency decimals. Subclasses receive the rate and the foreign flag so they can
            // override this.
            return MiscDll.DiscardDecs(origCostStock - line.Cost * Multiplier, Currencies.Instance.GetHomeCurrencyDec());
        }

        /// <summary>
        /// creates a lot if one doesn't exist.
        /// </summary>
        /// <param name="line">the IT record line.</param>
        /// <param name="itRec">the ITRecord.</param>
        /// <param name="isForeign">form a foreign company.</param>
        protected virtual InvLot CreateLotFromITRecord(ITRLine line, ITRec itRec, bool isForeign)
        {
            InvLot lot = new InvLot();
            lot.InventId = line.InventId;
            lot.InvLocId = line.InvLocId;
            // The quantity is the reversed line quantity: line Qty 5 with Multiplier 1 gives -5.
            // Origin fields are filled only for non-zero quantities, and the lot is returned
            // without being saved here.
            lot.OrigQty = lot.Qty = line.Qty * -1 * this.Multiplier;
            lot.EntDate = this.OriginalDate;
            if (line.Qty != 0)
            {
                lot.OrigITId = itRec.Id;
                lot.ITJour = itRec.Journal;
                lot.JourNum = itRec.JourId;
                lot.Source = itRec.Source1;
                lot.TrfLoc = itRec.TrfLoc;
            }

            return lot;
        }

        /// <summary>
        /// This method validates the invetory quantity for multi location
        /// inventory by adjusting the quantity For the items removed from the 
        /// invoice.
        /// </summary>
        /// <returns>true if no inventory alert - else false.</returns>
        protected bool ValidateQtyForRemovedItem()
        {
            // When negative inventory is allowed, the whole check is skipped.
            if (CompOther.Instance.AllowNegativeInventory)
            {
                return true;
            }

            Invent part = new Invent();
            ITRLineList oldItemLines = ITLookupUtil.LoadITReLines(this.CurrentJournalLookupOption.ITRecordID);
            foreach (ITRLine line in oldItemLines)
            {
                // Only lines that name an existing, non-service inventory item are checked, and a
                // part that fails to load stops the check with false.
                if ((line.InventId != 0) && !(line.Service)
                   && new InventDataService().IsLedgerRecExists(line.InventId))
                {
                    part.ID = line.InventId;
                    if (!part.Load())
                    {
                        return false;
                    }

                    InventByLocation ibyl = InventByLocation.GetQtyCostOneLocToSave(line.InventId, LookupInvLocID);
                    Invent oldPart = part.Clone() as Invent;
                    // Projected stock at the original location after the line is removed: 3 in
                    // stock minus Qty 5 x Multiplier 1 gives -2, which raises the alert and
                    // returns false. Nothing is saved; the location record is used only for the
                    // arithmetic.
                    ibyl.InStock = MiscDll.DiscardDecs(ibyl.InStock - (line.Qty * Multiplier), 6);
                    if (ibyl.InStock < 0)
                    {
                        part.PlayLedgerErrorMessage(SimplyMessageId.POSTWARN, 
                            this.AdjustToNegativeInventMessage, CompOther.Instance.ConstructItemHeader(part.PartCode, part.NameInCurrentLang), 8530);
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// reverses the inventory in the system.
        /// </summary>
        /// <param name="checkNegativeInv">checks for negative inventory.</param>
        /// <returns>false if it is reversal fails.</returns>
        private bool ReverseInvoiceItems(bool checkNegativeInv)
        {
            int itId = this.CurrentJournalLookupOption.ITRecordID;
            // No tracking record for the looked-up ID means nothing can be reversed.
            ITRec rec = this.APARInvoiceUtil.GetITRec(itId);
            if (rec == null)
            {
                return false;
            }

            // The record counts as foreign only if multi-currency is on, the record used it, and
            // its currency is not the home currency.
            bool isForeign = CompOther.Instance.UseMultiCurr && rec.UseMCurr && rec.CurIdUsed != CompOther.Instance.HomeCurrencyID;
            double currDec = Currencies.Instance.GetHomeCurrencyDec();

            Sage.Simply.Domain.Entities.Invent part = new Sage.Simply.Domain.Entities.Invent();
            ITRLineList itLines = ITLookupUtil.LoadITReLines(itId);
            foreach (ITRLine line in itLines)
            {
                if ((line.InventId != 0) && !(line.Service)
                    && new InventDataService().IsLedgerRecExists(line.InventId))
                {
                    part.ID = line.InventId;
                    // Items are locked before their stock changes. A failed lock returns false at
                    // that line, after the lines before it have already been saved.
                    if (!part.Lock())
                    {
                        return false;
                    }

                    InventByLocation ibyl = InventByLocation.GetQtyCostOneLocToSave(line.InventId, LookupInvLocID);
                    Invent oldPart = part.Clone() as Invent;
                    // Stock drops by Qty x Multiplier, to 6 decimals. With checkNegativeInv set
                    // and negative stock not allowed, a negative result alerts and stops before
                    // anything is saved for this line.
                    ibyl.InStock = MiscDll.DiscardDecs(ibyl.InStock - (line.Qty * Multiplier), 6);
                    if (checkNegativeInv && (ibyl.InStock < 0) && !CompOther.Instance.AllowNegativeInventory)
                    {
                        part.PlayLedgerErrorMessage(SimplyMessageId.POSTWARN, this.ReverseToNegativeInventMessage, 
                            CompOther.Instance.ConstructItemHeader(part.PartCode, part.NameInCurrentLang), 8530);
                        return false;
                    }

                    // The cost is adjusted, then the item and location records are saved.
                    ibyl.CostStk = this.GetCostStockAfterReverse(ibyl.CostStk, line, rec.ExchRate, isForeign);
                    part.Save();
                    ibyl.Save();
                    if (CompOther.Instance.InvFIFO && part.SerialNum)
                    {
                        throw new NotImplementedException();
                    }
                    else if (CompOther.Instance.InvFIFO)
                    {
                        // Under FIFO, each original lot of the line is locked and reversed through
                        // the subclass. When the line has no original lots, a lot is built from
                        // the record for lines that name an item.
                        OriginalLotList lots = new OriginalLotList();
                        lots.Load(itId, line.LineNum);
                        if (lots.Count > 0)
                        {
                            foreach (OriginalLot origLot in lots)
                            {
                                InvLot lot = new InvLot(origLot.Id);
                                if (!lot.Lock())
                                {
                                    return false;
                                }

                                ReverseLot(lot, origLot, line, rec.ExchRate, isForeign);
                            }
                        }
                        else if (line.InventId > 0)
                        {
                            CreateLotFromITRecord(line, rec, isForeign);
                        }
                    }
                }
            }

            return true;
        }

        protected bool PostReverseRecord()
        {
            // Only adjustments have a previous record to reverse.
            if (!IsAdjustMode)
            {
                return true;
            }

            // When the ledger changed, the original ledger is loaded so its totals can be taken
            // back; otherwise the current ledger object is reused.
            APARLedger serverData = LedgerChoose.LedgerFactory.CreateLedger() as APARLedger;
           
            // change ledger.
            if (ActualAPARLedgerID != CurrentJournalLookupOption.ITRecord.VenCusId)
            {
                serverData.ID = CurrentJournalLookupOption.ITRecord.VenCusId;
                if (!serverData.Load())
                {
                    return false;
                }
            }
            else
            {
                serverData = CurrentAPARLedger;
            }

            double currDec = Currencies.Instance.GetHomeCurrencyDec();
            // Reverses the journal entry of the looked-up record; the last argument says whether
            // the new entry has any account lines.
            if (!this.APARInvoiceUtil.ReverseEntry(this.APARInvoiceUtil.CurrentLookupJourNum, SimplySystem.Instance.SharedMode, this.JourEditRec.NumberOfJEntAccts != 0))
            {
                return false;
            }

            // An invoice filled from an order gives the order back its quantities, but only if
            // that order still exists.
            if (this.APARInvoiceUtil.FromOrder)
            {
                int qType = 0;
                string oNum = OrderQuoteUtility.CurrOrderAdjustment;
                if (this.OrderQuoteUtility.DataService.FindOrderNumber(oNum.ToString(), ref qType) &&
                    !this.ReverseOrder(oNum, CurrentJournalLookupOption.ITRecordID, 
                    ((InvoiceJournalLookupOption)CurrentJournalLookupOption).OrderAuditStamp))
                {
                    return false;
                }
            }

            // Then the tracking entry is reversed.
            if (!this.APARInvoiceUtil.ReverseITEntry())
            {
                return false;
            }

            // For a record with a ledger that is not flagged Challan, the original amount comes
            // off last year's or this year's total depending on OriginalLY. The home-currency
            // figures are reduced too for a foreign ledger, and the locked ledger is then updated.
            if ((CurrentJournalLookupOption.ITRecord.VenCusId > 0) && (!CurrentJournalLookupOption.ITRecord.Challan))
            {
                APARLedger vc = LedgerChoose.LedgerFactory.CreateLedger() as APARLedger;
                vc.ID = CurrentJournalLookupOption.ITRecord.VenCusId;
                vc.Lock();
                if (this.OriginalLY)
                {
                    serverData.LastYrAmt -= this.APARInvoiceUtil.AdjustOrigInvoiceAmt;
                    if (Sage.Simply.Domain.Entities.CompOther.Instance.UseMultiCurr && !serverData.Currency.IsHome)
                    {
                        serverData.AmountLYHome -= MiscDll.DiscardDecs(this.APARInvoiceUtil.AdjustOrigInvoiceAmt * this.APARInvoiceUtil.AdjustOrigExchRate, Currencies.Instance.GetHomeCurrencyDec());
                    }
                }
                else
                {
                    serverData.AmountYtd -= this.APARInvoiceUtil.AdjustOrigInvoiceAmt;
                    if (Sage.Simply.Domain.Entities.CompOther.Instance.UseMultiCurr && !serverData.Currency.IsHome)
                    {
                        serverData.AmountYtdHome -= MiscDll.DiscardDecs(this.APARInvoiceUtil.AdjustOrigInvoiceAmt * this.APARInvoiceUtil.AdjustOrigExchRate, Currencies.Instance.GetHomeCurrencyDec());
                    }
                }

                serverData.UpdateLedgerAndList(vc);
            }

            // The stock reversal runs last, without the negative-stock check.
            return this.ReverseInvoiceItems(false);
        }

        /// <summary>
        /// Returns whether this journal uses no sales tax.
        /// </summary>
        /// <returns>false, the journal uses sales taxes</returns>
        protected override bool JournalHasNoSalesTax()
        {
            // Invoices carry sales taxes.
            return false;
        }

        protected override void SetListRecBackUpFlags()
        {
            base.SetListRecBackUpFlags();

            // Project records are backed up only when projects are shown.
            SetInventBackup();

            if (!CompOther.Instance.HideProject)
            {
                SetProjectBackup();
            }

            SetAPARLedgerBackup();
        }

        /// <summary>
        /// gets the Paid by cash Identification
        /// </summary>
        protected override int GetPaidByCashID()
        {
            // Cash is 1; UseBankAccount and PaymentAmtLabelText treat cash + 1 as cheque.
            return PDCASH;
        }

        /// <summary>
        /// creates a list of paid by types that contains bill later
        /// </summary>
        protected override Sage.Simply.Common.ListItemCollection CreatePaidByList()
        {
            Sage.Simply.Common.ListItemCollection list = base.CreatePaidByList();
            // Bill later is added at index 0 unless it is already there.
            InsertPayLaterType(list);
            return list;
        }

        /// <summary>
        /// set the ledger information according to the ledger that was passed in
        /// </summary>
        protected override void AfterLedgerChanged()
        {
            base.AfterLedgerChanged();

            // With no ledger or a one-time ledger, the one-time defaults are reset and the type is
            // forced to invoice, since the type list is disabled for one-time ledgers.
            if (APARLedgerID <= 0)
            {
                InitializeOneTimeLedger();
                if (IsOneTimeLedger && !IsInvoice)
                {
                    TransactionType = TRANSINVOICE;
                }
            }

            // The pay type list is adjusted before the utilities react to the new ledger.
            RefillPaidByAfterLedgerChange();

            APARInvoiceUtil.AfterAPARLedgerChanged();
            OrderQuoteUtility.AfterAPARLedgerChanged();
            // A new ledger starts with the order marked as neither printed nor emailed.
            IsOrderEmailed = false;
            IsOrderPrinted = false;
            // Outside adjust mode, with multiple locations and no pinned location, the location
            // follows the ledger's default.
            if (!IsAdjustMode && ShowLocationInfo && !IsLocationPinned)
            {
                LocationID = GetDefaultLocationID();
            }
        }

        protected virtual void InitializeOneTimeLedger()
        {
            // One-time ledgers get no default department and a blank default account.
            CurrentAPARLedger.DefaultDeptID = 0;
			CurrentAPARLedger.DefaultAccount = VersionFactoryDomainData.Instance.CreateAccountNum();
        }

        protected Money ComputerInvoiceAmtForDiscount(bool useDiscBeforeTaxParam, bool discBeforeTaxparm)
        {
            // The explicit flag is used only when useDiscBeforeTaxParam is true. Example:
            // TotalAmount 1130 with taxes 130 gives a base of 1000 before tax, or 1130 after tax.
            bool discBeforeTax = false;
            if (useDiscBeforeTaxParam)
            {
                discBeforeTax = discBeforeTaxparm;
            }
            else
            {
                discBeforeTax = this.CalcDiscBeforeTax();
            }

            if (discBeforeTax)
            {
                return TotalAmount - APARInvoiceUtil.TotalTaxes.AllTaxes(this.CurrencyUsed);
            }
            else
            {
                return TotalAmount;
            }
        }

        protected void SetDiscountAmountOnly(Money amount)
        {
            // Writes the amount and notifies, without validation, without a change to
            // UseCashDiscAmt and without a journal rebuild.
            m_discountAmt = amount.Amount;
            this.PostPropertySet("DiscountAmt", this.DiscountAmt);
        }

        internal void SetDiscountPerOnly(double percent)
        {
            // The percent is stored first because the amount below reads m_discPer, and the base
            // is chosen by CalcDiscBeforeTax. UseCashDiscAmt ends false, so the percent is what
            // counts.
            m_discPer = percent;
            this.PostPropertySet("DiscountPercent", this.DiscountPercent);
            this.SetDiscountAmountOnly(
                this.ComputerInvoiceAmtForDiscount(false, false) * (this.m_discPer / 100));
            UseCashDiscAmt = false;
        }

        protected bool CheckCashDiscount(Money toCheck)
        {
            // A zero total counts as positive. The discount must have the total's sign and must
            // not be larger than the total. Examples with total 100: -5 fails the sign test, 150
            // is too big and 30 passes; with total -100, -150 is too big. Each failure raises its
            // own stop alert.
            Money zero = new Money(this.CurrencyUsed);
            if ((TotalAmount >= zero && toCheck < zero) || (TotalAmount < zero && toCheck > zero))
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.VALIDATION, "Terms", this.GetDiscountSignNoMathStringID()));
            }
            else if ((TotalAmount >= zero && toCheck > TotalAmount) || (TotalAmount < zero && toCheck < TotalAmount))
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.VALIDATION, "Terms", this.GetDiscountTooBigStringID()));
            }
            else
            {
                return true;
            }

            return false;
        }

        protected bool CanChangeLocation(int locationID)
        {
            // Without serial numbers, any location may be chosen.
            if (!CompOther.Instance.InvSNum)
            {
                return true;
            }

            bool removeSnumInfo = false;
            foreach (APARInvoiceRow row in JournalLines)
            {
                if (row.ItemRecord.SerialNum)
                {
                    int nonReversible;
                    // In adjust mode, rows from the original record must be reversible, or the
                    // change stops with a message chosen by whether the row increases stock.
                    // Decreasing rows that already picked serial numbers will need them picked
                    // again.
                    if (IsAdjustMode && row.SerialNumTransac.ITRLineNum != 0)
                    {
                        if (!row.SerialNumTransac.CanReverseOrigTransac(out nonReversible))
                        {
                            SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.SERIAL_NUMBER_CHECK,
                                "SerialNumber", row.IsInventoryIncreasing() ? "SNUM_ONCHANGELOC_NOTINSTOCK" : "SNUM_ONCHANGELOC_ALREADYINSTOCK"));
                            return false;
                        }

                        if (row.IsInventoryDecreasing() && row.SerialNumTransac.NewInvLots.DataList.Count > 0)
                        {
                            removeSnumInfo = true;
                        }
                    }
                    else
                    {
                        // For other rows, the first decreasing row with picked serial numbers is
                        // enough to ask.
                        if (row.IsInventoryDecreasing() && row.SerialNumTransac.NewInvLots.DataList.Count > 0)
                        {
                            removeSnumInfo = true;
                            break;
                        }
                    }
                }
            }

            if (removeSnumInfo)
            {
                // The user confirms that picked serial numbers will have to be picked again; any
                // answer other than yes keeps the old location.
                return SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.ASKALERT,
                    "SerialNumber", "SNUM_RESELECT_ONCHANGELOC")) == AlertResult.yes;
            }

            return true;
        }

        /// <summary>
        /// resets the local adjust variables.
        /// </summary>
        protected virtual void ResetAdjustVariables()
        {
            // Clears every adjust-mode marker kept in the utilities, including the original
            // source, amount and rate that PostReverseRecord and PostTransactionData read.
            IsAdjustMode = false;

            this.InvoiceUtility.AdjustChequeID = 0;
            this.OrderQuoteUtility.AdjustOrderID = 0;
            this.APARInvoiceUtil.AdjustCashInvoice = false;
            this.InvoiceUtility.CurrentLookupJourNum = 0;
            this.InvoiceUtility.OrigSourceNum = "";
            this.InvoiceUtility.AdjustOrigInvoiceAmt = 0;
            this.InvoiceUtility.AdjustOrigExchRate = 0;
            this.APARInvoiceUtil.FromOrder = false;
        }

        protected override bool DoJournalPosting()
        {
            // Base posting first. Then invoices post through PostInvoice and orders or quotes
            // through PostOrderQuote; a type of 0 posts through neither.
            if (!base.DoJournalPosting())
            {
                return false;
            }

            if (IsInvoice && !PostInvoice())
            {
                return false;
            }

            if (IsOrder || IsQuote)
            {
                bool result = PostOrderQuote();
                if (!result)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// posts invoice records
        /// </summary>
        protected virtual bool PostInvoice()
        {
            if (CompOther.Instance.InvSNum)
            {
                // The base invoice posting only rebuilds the serial-number transaction list;
                // subclasses extend it.
                SaveSNumTransLinesForInvJourDB();
            }

            return true;
        }

        /// <summary>
        /// post transaction data to server.
        /// </summary>
        protected bool PostTransactionData()
        {
            // When adjusting an invoice paid by cheque, the old cheque header is locked and marked
            // reversed.
            if (IsAdjustMode && (this.APARInvoiceUtil.AdjustChequeID != 0))
            {
                APARChequeHeader header = this.APARInvoiceUtil.ChequeHeader;
                header.ChequeID = this.APARInvoiceUtil.AdjustChequeID;
                if (!header.Lock())
                {
                    return false;
                }

                header.IsReversed = true;
                header.Save();
            }

            // The ID is reset before the new header is posted; CopyOverInvtTrackData later copies
            // ChequeHeaderID into the tracking record.
            this.APARInvoiceUtil.ChequeHeaderID = 0;
            this.APARInvoiceUtil.PostChequeHeader();

            if (IsAdjustMode && CurrentJournalLookupOption.ITRecord.VenCusId > 0)
            {
                // Payments on the original invoice are marked adjusted, and also reversed when the
                // entry moved to another ledger.
                bool setReversed = ActualAPARLedgerID != CurrentJournalLookupOption.ITRecord.VenCusId;
                if (!SetInvoicePaymentsAdjustedAndReversed(CurrentJournalLookupOption.ITRecord.VenCusId, InvoiceUtility.OrigSourceNum, setReversed))
                {
                    return false;
                }
            }

            if (!APARInvoiceUtil.PostTransAndDetail())
            {
                return false;
            }

            return true;
        }
        #endregion
        #region post helper methods
        /// <summary>
        /// validate accounts in shared mode.
        /// </summary>
        /// <returns></returns>
        protected bool CheckAccountsInSharedMode()
        {
            // Single-user mode skips these checks.
            if (!SimplySystem.Instance.SharedMode)
            {
                return true;
            }

            Account acc = new Account();
            foreach (APARInvoiceRow row in JournalLines)
            {
                if (row.AccountNum.IsValid())
                {
                    // Each valid row account is loaded at posting time; a failed load stops
                    // posting.
                    if (!acc.Load(new AcctNum(row.AccountNum.AcctNumAsID)))
                    {
                        return false;
                    }

                    // For accounts not yet used under multi-currency, a home-currency entry may
                    // not post to a foreign bank or cash account, and a foreign entry may not post
                    // to an account in another foreign currency.
                    if (CompOther.Instance.UseMultiCurr && !acc.Used)
                    {
                        if (this.CurrencyUsed.IsHome
                        && AccountRanges.Instance.IsAcctBankCashType(acc.AcctNum, acc.AccountType, acc.AcctClass)
                        && !acc.Currency.IsHome)
                        {
                            acc.PlayLedgerErrorMessage(SimplyMessageId.POSTERROR, SimplyLanguage.Instance.GetString("io_error", "ACCTCHGTOFOREIGN"), acc.GetAcctNumAndDesc());
                            return false;
                        }

                        if (!this.CurrencyUsed.IsHome && !acc.Currency.IsHome && acc.Currency.ID != this.CurrencyUsed.ID)
                        {
                            acc.PlayLedgerErrorMessage(SimplyMessageId.POSTERROR, SimplyLanguage.Instance.GetString("io_error", "ACCTCHGTOFOREIGN"), acc.GetAcctNumAndDesc());
                            return false;
                        }
                    }

                    // Non-inventory rows may not use an inventory asset account, an account type
                    // that is not postable, or a linked account marked not postable.
                    if (row.IsRecNonInventory())
                    {
                        if ((acc.IsInventAccount() && AccountRanges.Instance.IsAssetAcct(acc.AcctNum)) || !acc.AccountType.IsPostable())
                        {
                            acc.PlayLedgerErrorMessage(SimplyMessageId.POSTERROR, SimplyLanguage.Instance.GetString("io_error", "ACCTNOTPOSTABLE"), acc.GetAcctNumAndDesc());
                            return false;
                        }

                        if (LinkedAccounts.Instance.IsLinkedAccountNotPostable(acc.AcctNum))
                        {
                            acc.PlayLedgerErrorMessage(
                                SimplyMessageId.POSTERROR,
                                SimplyLanguage.Instance.GetString("io_error", "ACCTNOTPOSTABLE"),
                                acc.GetAcctNumAndDesc());
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        protected bool DoInvoiceJournal(string source, string comment)
        {
            // Dates in the cash-accounting period get a cash journal entry and other dates a
            // regular one; a ledger not on file is posted as ledger 0.
            if (APARDiff.IsCashEntry(JournalDate))
            {
                return ConvertCashJourEditToEntry(JOURNALTYPES.SALESJOURNAL,
                    source, comment, IsCurrentAPARLedOnFile ? APARLedgerID : 0, PMNT_CLASS.PMNT_PAID);
            }
            else
            {
                return ConvertJourEditToEntry(this.ModuleID, JOURNALTYPES.SALESJOURNAL,
                    source, comment, IsCurrentAPARLedOnFile ? APARLedgerID : 0, PMNT_CLASS.PMNT_PAID);
            }
        }

        /// <summary>
        /// gets the discount amount to the journal.
        /// </summary>
        protected virtual double GetDiscountAmtForConvertJourEntry()
        {
            return DiscountAmt.Amount;
        }

        protected bool ConvertCashJourEditToEntry(JOURNALTYPES journalType, string source,
            string comment, int ledRecID, PMNT_CLASS pmntClass)
        {
            // Stops before creating anything when the journal is out of balance.
            if (!CheckJourEntBalance())
            {
                return false;
            }

            double discountAmt = this.GetDiscountAmtForConvertJourEntry();
            // When the whole discount sits on the discount account line, that line is dropped and
            // its amount goes onto the paid-by line instead.
            bool useDiscount = UseAllDiscountInJournal(discountAmt);

            JournalEntryCash JE = new JournalEntryCash();
            // The entry is added to CashJournalEntries before it is filled, so it stays in the
            // list even if a later step returns false.
            this.CashJournalEntries.Add(JE);

            CopyOverJourEditToEntry(JourEditRec, JE, this.ModuleID, JournalDate,
                journalType, source, comment, ledRecID, pmntClass);
            JE.BankAcctNum = PaidByAccount;
            JE.Paid = IsCashTrans ? 1 : 0;
            // Cash transactions mark every line and project line with 1000000000, other entries
            // with 0.
            int perPaid = IsCashTrans ? 1000000000 : 0;

            Account acc = new Account();
            JEntAcctLineCash unusedDiscountLine = null;
            foreach (JEntAcctLineCash jeAcctLineCash in JE.AcctLinesCash)
            {
                if ((useDiscount && jeAcctLineCash.AccountNumber.EqualsNumAsID(APARDiff.ModuleDiscountAccount)))
                {
                    unusedDiscountLine = jeAcctLineCash;
                    continue;
                }

                // Every account that is kept is marked used; a failure stops the conversion.
                if (!acc.MarkAccountAsUsed(jeAcctLineCash.AccountNumber))
                {
                    return false;
                }

                jeAcctLineCash.PerPaid = perPaid;
                if (jeAcctLineCash.AccountNumber.EqualsNumAsID(PaidByAccount))
                {
                    // The paid-by account line takes over the discount amount that the dropped
                    // discount line carried.
                    jeAcctLineCash.HomeAmount += new Money(discountAmt);
                }

                foreach (JEntProjLineCash proj in jeAcctLineCash.ProjectLinesCash)
                {
                    proj.PerPaid = perPaid;
                }
            }

            if (unusedDiscountLine != null)
            {
                // Removed only after the loop has finished going through the lines.
                JE.AcctLinesCash.Remove(unusedDiscountLine);
            }

            // Moves the company's earliest cash date back if this journal is earlier.
            Company.Instance.EarlyCash = SimplyBaseDate.MinOf(Company.Instance.EarlyCash, JournalDate);

            return true;
        }

        protected virtual bool ConvertAndPostJourEnt()
        {
            string invoiceString = "";
            string chequeString = "";
            string desc = "";
            // With cheque-as-source on, a cash transaction swaps the two strings, so the cheque or
            // payment text becomes the source.
            if (CompOther.Instance.ChqAsSrce && IsCashTrans)
            {
                invoiceString = StringChequeForPost;
                chequeString = StringSourceForPost;
            }
            else
            {
                invoiceString = StringSourceForPost;
                chequeString = StringChequeForPost;
            }

            desc = CurrentAPARLedger.Name;
            if (IsCashTrans)
            {
                // Cash entries put the payment text before the ledger name, e.g. "1005, " followed
                // by the name for cheque 1005.
                desc = chequeString + ", " + desc;
            }

            // prepay needs a journal entry.
            if (this.IsPrePayOrder || IsCashTrans || !APARDiff.IsCashEntry(JournalDate))
            {
                // A regular entry is made for prepaid orders, for cash transactions and for any
                // date outside the cash-accounting period; a cash invoice dated in that period
                // gets both a regular and a cash entry.
                if (!ConvertJourEditToEntry(this.ModuleID, JOURNALTYPES.SALESJOURNAL,
                    invoiceString, desc, this.IsCurrentAPARLedOnFile ? APARLedgerID : 0, PMNT_CLASS.PMNT_PAID))
                {
                    return false;
                }

                // write entries to database.
                PostJournalEntries();
            }

            // The cash entry is made only for ledgers on file, and not for prepaid orders.
            if (APARDiff.IsCashEntry(JournalDate) && this.IsCurrentAPARLedOnFile && !this.IsPrePayOrder)
            {
                if (!ConvertCashJourEditToEntry(JOURNALTYPES.SALESJOURNAL,
                    invoiceString, desc, this.IsCurrentAPARLedOnFile ? APARLedgerID : 0, PMNT_CLASS.PMNT_PAID))
                {
                    return false;
                }

                // write entries to database.
                PostJournalEntries(this.CashJournalEntries);
            }

            return true;
        }

        protected bool PostJourEntAndUpdateAcctBal()
        {
            Account acc = new Account();
            // Entries are posted before the shared-mode checks, so a failed check there leaves the
            // entries already written.
            if (!this.ConvertAndPostJourEnt())
            {
                return false;
            }

            if (!this.CheckAccountsInSharedMode())
            {
                return false;
            }

            if (SimplySystem.Instance.SharedMode)
            {
                // In shared mode the paid-by account is checked for cash-related entries. Cheques
                // need a bank account, cash and cash-accounting bill later need a bank or cash
                // account, and a foreign account must match the entry's currency.
                if (IsCashTrans || APARDiff.IsCashEntry(JournalDate))
                {
                    if (PaidByCheque || PaidByCash ||
                        (CompOther.Instance.IsCashAccounting && PaidByType == PDBILLLATER))
                    {
                        acc.Load(new AcctNum(PaidByAccount.AcctNumAsID));
                        if (PaidByCheque && !AccountRanges.Instance.IsAcctBankType(acc.AcctNum, acc.AccountType, acc.AcctClass))
                        {
                            acc.PlayLedgerErrorMessage(SimplyMessageId.POSTERROR, SimplyLanguage.Instance.GetString("io_error", "ACCTNOTBANK"), acc.GetAcctNumAndDesc());
                            return false;
                        }

                        if (PaidByCash ||
                            (CompOther.Instance.IsCashAccounting && PaidByType == PDBILLLATER))
                        {
                            if (!AccountRanges.Instance.IsAcctBankCashType(acc.AcctNum, acc.AccountType, acc.AcctClass))
                            {
                                acc.PlayLedgerErrorMessage(SimplyMessageId.POSTERROR, SimplyLanguage.Instance.GetString("io_error", "ACCTNOTBANKCASH"), acc.GetAcctNumAndDesc());
                                return false;
                            }
                        }

                        if (CompOther.Instance.UseMultiCurr && !acc.Currency.IsHome
                            && acc.Currency.ID != this.CurrencyUsed.ID)
                        {
                            acc.PlayLedgerErrorMessage(SimplyMessageId.POSTERROR, SimplyLanguage.Instance.GetString("io_error", "ACCTCHGTOFOREIGN"), acc.GetAcctNumAndDesc());
                            return false;
                        }

                        acc.Save();
                    }
                }
            }

            // Account balances are updated unless the entry is neither prepaid nor a cash
            // transaction and is dated in the cash-accounting period; in that case true is
            // returned without an update.
            if ((!this.IsPrePayOrder && !IsCashTrans && APARDiff.IsCashEntry(JournalDate)) || UpdateAccountBalance())
            {
                return true;
            }

            return false;
        }

        protected void UpdateITYTDVals(int inventID, int locationID, DateTime? date, double quantity, double invtAmt, double amount, bool isReversed)
        {
            // Lines without an item are ignored.
            if (inventID <= 0)
            {
                return;
            }

            InvExt item = Invent.FindInvtExtByInventAndLocIDs(inventID, locationID);
            bool ynRecExists = (item != null);
            // A missing per-location record is created, with LastSold set to this date.
            if (!ynRecExists)
            {
                item = new InvExt();
                item.InventId = inventID;
                item.InvLocId = locationID;
                item.LastSold = date;
            }

            // LastSold only moves forward.
            if (SimplyBaseDate.IsGreaterThan(date, item.LastSold))
            {
                item.LastSold = date;
            }

            // Dates in this fiscal year update the year-to-date counters, dates in last fiscal
            // year (when there is one) update the prior counters, and other dates change only
            // LastSold. A reversal lowers the transaction count, e.g. from 4 to 3, while amount,
            // units and cost are added as passed, whatever isReversed is.
            if (SimplyBaseDate.IsGreaterEqualTo(date, Company.Instance.FiscalStart) 
                && SimplyBaseDate.IsLesserEqualTo(date, Company.Instance.FiscalEnd))
            {
                if (isReversed)
                {
                    item.YTDNumTx -= 1;
                }
                else
                {
                    item.YTDNumTx += 1;
                }

                item.YTDAmtSld = MiscDll.DiscardDecs(item.YTDAmtSld + amount, Currencies.Instance.GetHomeCurrencyDec());
                item.YTDUntSld = MiscDll.DiscardDecs(item.YTDUntSld + quantity, 6);
                item.YTDCOGS = MiscDll.DiscardDecs(item.YTDCOGS + invtAmt, Currencies.Instance.GetHomeCurrencyDec());
            }
            else if (CompOther.Instance.HaveLYFiscal && SimplyBaseDate.IsGreaterEqualTo(date, Company.Instance.FiscalStartLY)
                && SimplyBaseDate.IsLesserEqualTo(date, Company.Instance.FiscalEndLY))
            {
                 if (isReversed)
                {
                    item.PrNumTx -= 1;
                }
                else
                {
                    item.PrNumTx += 1;
                }

                item.PrAmtSld = MiscDll.DiscardDecs(item.PrAmtSld + amount, Currencies.Instance.GetHomeCurrencyDec());
                item.PrUntSld = MiscDll.DiscardDecs(item.PrUntSld + quantity, 6);
                item.PriorCOGS = MiscDll.DiscardDecs(item.PriorCOGS + invtAmt, Currencies.Instance.GetHomeCurrencyDec());
            }

            item.Save();
        }

        protected virtual void CopyOverInvtTrackData(ITRec trackRecord, bool isOrder, int orderId)
        {
            // A ledger not on file is recorded as 0.
            int apARLedgerIdToUse = (IsCurrentAPARLedOnFile) ? APARLedgerID : 0;

            int jend = 0;
            // With no account lines the entry number stays 0. A cash-basis invoice for a ledger on
            // file that is neither prepaid nor a cash transaction also gets 0, since no regular
            // entry was posted for it. Otherwise the number is the next entry number minus 1, so
            // this must run after the entries are posted.
            if (this.JourEditRec.JEntAcctEdits.Count > 0)
            {
                jend =
                    ((IsCurrentAPARLedOnFile)
                     && APARDiff.IsCashEntry(JournalDate)
                     && !this.IsPrePayOrder && !this.IsCashTrans) ? 0 : GetNextJourEntNumber() - 1;
            }

            trackRecord.Journal = (short)ITMiscDll.GetJourForIT((int)BookID, false);
            trackRecord.JourId = jend; // standard journal entry number
            trackRecord.VenCusId = apARLedgerIdToUse; // APARLedgerId
            trackRecord.ChqId = this.APARInvoiceUtil.ChequeHeaderID; // cheque number for lookup.
            trackRecord.CashTrans = this.IsCashTrans; // is cash transaction...
            trackRecord.FromPO = isOrder;
            trackRecord.JournalDate = JournalDate;
            trackRecord.Source1 = this.StringSourceForPost;
            trackRecord.Source2 = this.StringChequeForPost;
            trackRecord.Source3 = "";
            trackRecord.Reference = "";
            trackRecord.Freight = APARInvoiceUtil.FreightLine.RealAmount.Amount;
            trackRecord.InvAmt = TotalAmount.Amount;
            // Cash transactions record the typed percent and no terms; other entries record the
            // ledger terms. DiscAmt holds only a typed cash discount amount.
            trackRecord.DiscPer = (IsCashTrans ? DiscountPercent : APARInvoiceUtil.DiscPerTerm);
            trackRecord.DiscDay = IsCashTrans ? (short)0 : (short)APARInvoiceUtil.DiscDayTerm;
            trackRecord.NetDay = IsCashTrans ? (short)0 : (short)APARInvoiceUtil.DiscNetTerm;
            trackRecord.DiscAmt = (IsCashTrans && UseCashDiscAmt) ? DiscountAmt.Amount : 0;
            trackRecord.PdByCash = PaidByCash;
            trackRecord.PdbyCC = PaidByCreditCard;
            trackRecord.DiscBfTax = CalcDiscBeforeTax();
            trackRecord.FromImp = IsFromImport;
            trackRecord.UseMCurr = IsForeignEntry;
            trackRecord.InvLocId = LocationID;
            // Records dated before Company.ITLstClr are marked LUCleared right away.
            if (SimplyBaseDate.IsLesserThan(trackRecord.JournalDate, Company.Instance.ITLstClr))
            {
                trackRecord.LUCleared = true;
            }

            // OrdType is 1 only for a new entry built from a loaded order or quote.
            if (IsAdjustMode)
            {
                trackRecord.OrdType = 0;
            }
            else if (IsOrderQuoteLoaded)
            {
                trackRecord.OrdType = 1;
            }
            else
            {
                trackRecord.OrdType = 0;
            }

            trackRecord.CurIdUsed = CurrencyUsed.ID;
            trackRecord.ExchRate = ExchRate;
            trackRecord.PrePaid = IsPrePayOrder;
            trackRecord.OrigPPId = 0;
            trackRecord.PPId = 0;
            trackRecord.PrePAmt = 0;
            trackRecord.User = User.Instance.Username;
            trackRecord.Using = CompShared.Instance.SessionDate;
            // Set under cash accounting for entries dated in the cash period that are not prepaid
            // orders.
            trackRecord.CashAccnt = CompOther.Instance.IsCashAccounting
                                            && APARDiff.IsCashEntry(this.JournalDate)
                                            && !this.IsPrePayOrder;

            if (IsAdjustMode)
            {
                // Adjustments keep the original prepayment ID and flag, and record the current
                // prepayment ID and amount.
                trackRecord.OrigPPId = CurrentJournalLookupOption.ITRecord.OrigPPId;
                trackRecord.PrePaid = CurrentJournalLookupOption.ITRecord.PrePaid;
                trackRecord.PPId = this.PrePaidTransID;
                trackRecord.PrePAmt = PrePayAmount.Amount;
            }
            else if (this.PrePaidLoaded)
            {
                throw new NotImplementedException();
            }
        }

        protected virtual void CopyOverInvoiceLookupData(InvoiceLookup lookupRecord, bool isOrder, int orderId)
        {
            lookupRecord.FromPO = isOrder;
            lookupRecord.Total = this.TotalAmount.Amount;
            lookupRecord.ShpprName = this.Shipper;
            lookupRecord.TrackingN = this.ShipTrackingNumber;
            lookupRecord.PONum = this.CurrentOrderQuoteNum;
            lookupRecord.AccountNumber = this.PaidByAccount;
            // The no-ship-date value becomes null in the lookup record.
            if (this.ShipDate.Date == DateTime.MinValue)
            {
                lookupRecord.ShipDate = null;
            }
            else
            {
                lookupRecord.ShipDate = this.ShipDate.Date;
            }

            // Allocation by amount follows the company's project allocation method, but is turned
            // off below when allocating to all.
            lookupRecord.DistByAmt = CompOther.Instance.GetGJProjAllocMethod(CurrencyUsed)
                                     == ProjAllocMethod.WORKSHEETS_ACCT_PROJ_ALLOC_BY_AMT;
            lookupRecord.Name = this.CurrentAPARLedger.Name;
            lookupRecord.Address1 = AddressLine1;
            lookupRecord.Address2 = AddressLine2;
            lookupRecord.Address3 = AddressLine3;
            lookupRecord.Address4 = AddressLine4;
            lookupRecord.Address5 = AddressLine5;
            lookupRecord.ShipTo1 = this.ShiptoAddressLine1;
            lookupRecord.ShipTo2 = this.ShiptoAddressLine2;
            lookupRecord.ShipTo3 = this.ShiptoAddressLine3;
            lookupRecord.ShipTo4 = this.ShiptoAddressLine4;
            lookupRecord.ShipTo5 = this.ShiptoAddressLine5;
            lookupRecord.ShipTo6 = this.ShiptoAddressLine6;
            lookupRecord.AlocToAll = this.APARInvoiceUtil.AllocateToAll;
            if (this.APARInvoiceUtil.AllocateToAll)
            {
                lookupRecord.DistByAmt = false;
            }

            lookupRecord.LangPref = CurrentAPARLedger.LanguagePref;
        }

        /// <summary>
        /// Hook run when the freight row is reached; empty here.
        /// </summary>
        protected virtual void AddVarianceLookupLines(ITRec track, InvoiceLookup lookup)
        {
        }

        /// <summary>
        /// posts inventory tracking and lookup records.
        /// </summary>
        /// <param name="isOrder">is it an order.</param>
        /// <param name="orderId">the order ID.</param>
        /// <returns>itrecord ID.</returns>
        protected int PostInvTrackAndLookupRec(bool isOrder, int orderId)
        {
            Invent part = new Invent();
            InventByLocation invByL = new InventByLocation();
            InvLot invLot = new InvLot();
            ITRec trackRecord = new ITRec();
            InvoiceLookup lookupRecord = new InvoiceLookup();
            ITRLine itrLine = new ITRLine();
            InvoiceLookupLine lookLine = new InvoiceLookupLine();
            InvLot lineLot = new InvLot();

            // Tracking and lookup headers are filled before the lines, and SetLookupBankAcct may
            // then clear the lookup record's bank account.
            this.CopyOverInvtTrackData(trackRecord, isOrder, orderId);
            this.CopyOverInvoiceLookupData(lookupRecord, isOrder, orderId);
            SetLookupBankAcct(lookupRecord, trackRecord);

            for (int idx = 0; idx < this.APARInvoiceUtil.AllocLinesCount; ++idx)
            {
                InvoiceRow row = this.APARInvoiceUtil.GetJourLineByIndex(idx) as InvoiceRow;

                // The row at index AllocLinesCount - 2 is skipped once the tracking record already
                // has lines.
                if (idx == this.APARInvoiceUtil.AllocLinesCount - 2 && trackRecord.InvtTrackLines.Count > 0)
                {
                    continue;
                }

                itrLine = new ITRLine();
                lookLine = new InvoiceLookupLine();
                row.CopyDataToITLines(itrLine, lookLine);
                // The freight row goes only to the lookup record, after the variance hook; other
                // rows go to both records.
                lookLine.Freight = (row == this.APARInvoiceUtil.FreightLine);
                if (lookLine.Freight)
                {
                    AddVarianceLookupLines(trackRecord, lookupRecord);
                }

                if (!lookLine.Freight)
                {
                    ITRecUtil.AddInvtTrackingLine(trackRecord, itrLine);
                }

                lookupRecord.InvoiceLookupLines.Add(lookLine);
            }

            this.APARInvoiceUtil.TotalTaxes.AddTotTaxEntsToInvoiceLookup(lookupRecord);
            // The tracking record is saved first, so its ID can be written into the lookup record
            // before that one is saved.
            trackRecord.AddCompleteITRec();
            lookupRecord.ITRecId = trackRecord.Id;
            lookupRecord.AddCompleteIonviceLookup();

            return trackRecord.Id;
        }

        public override ValidationProblem APARLedgerNameValidating(string newName)
        {
            // remove the on the fly ledger if it exists.
            if (APARLedgerID != 0 && APARLedgerID != -6)
            {
                // Removes a trailing -6 entry from the ledger list unless APARLedgerID is 0 or -6.
                RemoveOneTimeLedgerFromAddOnFly();
            }

            // Base validation first; a problem found there is returned as it is.
            ValidationProblem problem = base.APARLedgerNameValidating(newName);
            if (problem != null)
            {
                return problem;
            }

            if (this.IsAdjustMode)
            {
                APARLedgerNameValidateOnAdjustMode(newName);
            }

            // Outside adjust mode, a name that differs from the current ledger's is taken as a
            // newly typed ledger: ID -6 with that name.
            if (!IsAdjustMode && newName != CurrentAPARLedger.Name)
            {
                APARLedgerID = -6;
                CurrentAPARLedger.Name = newName;
            }

            // Without the right to edit payments, a one-time ledger is refused. The alert names
            // the ledger and journal, name and ID are cleared, and an empty ValidationProblem is
            // returned.
            if (!APARDiff.CanEditPayJournal && this.IsOneTimeLedger)
            {
                string resString = SimplyLanguage.Instance.GetString("Alert", "ALRT_NOUSEONETIMECASH");
                resString = string.Format(resString, APARDiff.LedgerName, APARDiff.InvoiceJournalName);
                resString += this.APARInvoiceUtil.GetCashRightsString();
                SimplySystem.Instance.AlertInstance.StopAlert(
                    new SimplyMessage(SimplyMessageId.VALIDATION, resString));
                CurrentAPARLedger.Name = "";
                APARLedgerID = 0;
                return new ValidationProblem();
            }

            // Rows with accounts in the old foreign currency are cleared before prices are looked
            // at.
            ClearAllForeignAcct();

            // adjust the invoices price if the ledger is changed,
            if (IsAnyPriceEntered() && newName != string.Empty
                && CurrencyUsed.ID != CurrencyUtil.CurrencyPrevious.ID)
            {
                // Prices are refilled only when items were entered, a name was given, the currency
                // changed and the user agrees; the new currency is then remembered.
                if (NeedRefillPrice())
                {
                    RefillPriceForLedgerChange();
                }

                CurrencyUtil.CurrencyPrevious = CurrencyUsed;
            }

            return problem;
        }

        /// <summary>
        /// removes one time ledger from the lookup list
        /// </summary>
        private void RemoveOneTimeLedgerFromAddOnFly()
        {
            // Only the last list entry is checked, and it is removed only if its ID is -6.
            int count = LedgerChoose.ListModel.ListCollection.Count;
            if (count > 0 && (LedgerChoose.ListModel.ListCollection[count - 1] as ListRec).ID == -6)
            {
                LedgerChoose.ListModel.ListCollection.RemoveAt(count - 1);
            }
        }

        protected virtual bool NeedRefillPrice()
        {
            // Asks only when a row with an item exists; the answer must be yes to refill.
            if (!IsAnyPriceEntered())
            {
                return false;
            }

            return SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.ASKALERT,
                "Journal", this.GetSwitchCurrencyMsgID())) == AlertResult.yes;
        }

        protected bool IsAnyPriceEntered()
        {
            foreach (APARInvoiceRow row in JournalLines)
            {
                // Any row with an item counts, whatever its price.
                if (row.InventID > 0)
                {
                    return true;
                }
            }

            return false;
        }

        protected override void AccountLedgerMutexed(MutexEventArgs e)
        {
            // Nothing more is checked when the base class already flagged the account or the key
            // is not a valid account.
            base.AccountLedgerMutexed(e);
            if (e.Mutexed)
            {
                return;
            }

            AcctNum acctNum = (AcctNum)e.LedgerKey;
            if (!acctNum.IsValid())
            {
                return;
            }
            
            // An account is flagged when any row uses it; for quotes the checks end there.
            if (InvoiceUtility.IsAccountUsedInJournalLines(acctNum))
            {
                e.Mutexed = true;
                return;
            }

            if (IsQuote)
            {
                return;
            }

            // Bill-later invoices also flag the module link account. With any other pay type,
            // invoices flag the discount account and orders the prepayment account. Each pay type
            // then flags its own account: the paid-by account for cheque and cash, or the card's
            // expense and payment accounts.
            if (this.PaidByType == 0)
            {
                if (IsInvoice && acctNum.EqualsNumAsID(APARDiff.ModuleLinkAccount))
                {
                    e.Mutexed = true;
                    return;
                }
            }
            else
            {
                if (IsInvoice && acctNum.EqualsNumAsID(APARDiff.ModuleDiscountAccount))
                {
                    e.Mutexed = true;
                    return;
                }
                else if (IsOrder && acctNum.EqualsNumAsID(APARDiff.ModulePrePaymentAccount))
                {
                    e.Mutexed = true;
                    return;
                }

                if (this.PaidByCheque)
                {
                    if (acctNum.EqualsNumAsID(this.PaidByAccount))
                    {
                        e.Mutexed = true;
                        return;
                    }
                }
                else if (this.PaidByCash)
                {
                    if (acctNum.EqualsNumAsID(PaidByAccount))
                    {
                        e.Mutexed = true;
                        return;
                    }
                }
                else if (PaidByCreditCard)
                {
                    CreditCard card = GetCreditCardUsed();
                    if (acctNum.EqualsNumAsID(card.AcctNumExpense) || acctNum.EqualsNumAsID(APARDiff.GetCreditCardAccountToUse(card)))
                    {
                        e.Mutexed = true;
                        return;
                    }
                }
            }
        }

        protected override bool IsJournalValidToPost(GridValidEventArgs e)
        {
            if (!base.IsJournalValidToPost(e))
            {
                return false;
            }

            // Lookup mode can only post a reversal.
            if (IsLookupMode && !IsReversing)
            {
                return false;
            }

            if (this.InvoiceUtility.IsRCLoaded)
            {
                throw new NotImplementedException();
            }

            // Row checks are skipped when reversing.
            if (!IsReversing && !InvoiceUtility.IsAllJournalLinesValid(e))
            {
                return false;
            }

            // The order/quote checks pass at once for invoices, and the invoice checks pass at
            // once for orders and quotes.
            if (!IsOKToPostOrderQuote())
            {
                return false;
            }

            if (!IsValidInvoiceToPost())
            {
                return false;
            }

            return true;
        }
           
        protected virtual bool IsOKToPostOrderQuote()
        {
            // Invoices skip every check below.
            if (IsInvoice)
            {
                return true;
            }

            // order or quote
            if (!IsOrderQuotePrintedOrEmailedOK())
            {
                return false;
            }

            // Posting a loaded quote as an order asks for confirmation, then records the quote
            // number as the record being replaced.
            if (!MiscDll.IsStringAllBlanks(OrderQuoteUtility.CurrLoadedQuoteNum) && IsOrder)
            {
                if (SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.ASKALERT, 
                    GetConvertToOrderMessage())) == AlertResult.no)
                {
                    return false;
                }

                OrderQuoteUtility.CurrOrderAdjustment = OrderQuoteUtility.CurrLoadedQuoteNum;
            }

            int qType = 0;
            // A number already in use is refused unless the adjustment keeps the same number; the
            // number is then cleared.
            if (this.OrderQuoteUtility.DataService.FindOrderNumber(CurrentOrderQuoteNum, ref qType) &&
                CheckDuplidateOrderQuoteNumber())
            {
                if (!IsAdjustMode || (OrderQuoteUtility.CurrOrderAdjustment != CurrentOrderQuoteNum))
                {
                    SimplySystem.Instance.AlertInstance.StopAlert(
                       new SimplyMessage(SimplyMessageId.ORDERNO_USED, OrderQuoteUtility.OrderNumerUsedWarningMsg));
                    SetAndUpdateOrderQuoteNum("");
                    return false;
                }
            }

            if (!IsValidAPARLedger())
            {
                return false;
            }

            // A blank number is refused, and focus moves to the number box.
            if (MiscDll.IsStringAllBlanks(CurrentOrderQuoteNum))
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.VALIDATION,
                    GetInvalidOrderQuoteNumberMessage()));
                this.FocusID = FOCUS_ORDERQUOTENUM;
                return false;
            }

            if (!CheckDatesForPosting())
            {
                return false;
            }

            if (!IsShipDateValid())
            {
                return false;
            }

            if (!CheckTermsAndDisc())
            {
                return false;
            }

            // The ledger is locked before the currency check; a failed lock stops posting.
            APARLedger ledger = (LedgerChoose.LedgerFactory.CreateLedger() as APARLedger);
            ledger.ID = APARLedgerID;
            if (!ledger.Lock())
            {
                return false;
            }

            if (!CheckMultiCurrInfo(true, ledger))
            {
                return false;
            }

            if (!IsPrePaidOrderValid())
            {
                return false;
            }

            bool emptyQty = false;
            // Quantity check for new orders and all quotes; adjusted orders skip it. A row fails
            // when it has a valid account but nothing ordered, for orders also nothing
            // back-ordered, or when it has an item but nothing ordered. Example: an order row with
            // 5 ordered, 0 back-ordered and a valid account fails, and focus goes to the
            // back-order column.
            if (!IsOrder || !IsAdjustMode)
            {
                foreach (APARInvoiceRow row in JournalLines)
                {
                    emptyQty = (row.Ordered == 0) && row.AccountNum.IsValid();
                    if (IsOrder)
                    {
                        emptyQty = emptyQty || (row.BackOrdered == 0) && row.AccountNum.IsValid();
                    }

                    emptyQty = emptyQty || ((row.InventID > 0) && (row.Ordered == 0));
                    if (emptyQty)
                    {
                        SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.NO_ORDER_QTY, 
                            IsOrder ? GetNoOrderQuantityMessage() : GetNoQuoteQuantityMessage()));
                        this.SetGridToBeFocused(row, row.Ordered == 0 ? this.APARInvoiceUtil.OrderGridColumnID : this.APARInvoiceUtil.BackOrderGridColumnID);
                        return false;
                    }
                }
            }

            if (this.IsPrePayOrder && !this.IsReversing && IsAdjustMode)
            {
                throw new NotImplementedException();
            }

            return true;
        }

        protected bool IsShipDateValid()
        {
            // Hidden or blank ship dates pass; otherwise GetDate checks the date against the
            // journal date and the ending date.
            if (HideShipDate)
            {
                return true;
            }

            if (MiscDll.IsStringAllBlanks(ShipDate.DateString))
            {
                return true;
            }

            return ShipDate.GetDate(SimplyLanguage.Instance.GetString("SalOrder", "OEREPSHIP"), JournalDate, CompShared.Instance.GetEndingDate());
        }

        protected virtual bool IsValidInvoiceToPost()
        {
            // Project date checks run only when the subclass asks for them.
            if (!IsValidInvoice())
            {
                return false;
            }

            if (CheckProjectDate())
            {
                if (!JourEditRec.IsProjectDateOk(JournalDate))
                {
                    return false;
                }

                // Adjustments take the last-year flag from YearIndex == 1, new entries from
                // PostLastYear.
                bool post = this.YearIndex == 1;
                if (!IsAdjustMode)
                {
                    post = PostLastYear;
                }

                // The journal date check is skipped when reversing, and when adjusting with no
                // account lines.
                if (!IsAdjustMode || (JourEditRec.JEntAcctEdits.Count != 0))
                {
                    if (!IsReversing && !IsJournalDateOK(post))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        protected virtual bool DoesGridSerialNumQtyMatch(APARInvoiceRow row, double serializedQty)
        {
            // Rows without serial numbers always match.
            if (!row.ItemRecord.SerialNum)
            {
                return true;
            }

            UnitConversionHelperBase unitConversionHelper = InventUnitsSupport.CreateToUnitHelper(row.ItemRecord, row.UnitType);
            // The row quantity is made positive and converted to serialized units; e.g. -3 becomes
            // 3 before conversion. The comparison is exact.
            double snQty = unitConversionHelper.QuantityToSerializedQty(row.ItemRecord.ID, 
                    row.Quantity < 0 ? row.Quantity * -1 : row.Quantity);

            if (snQty == serializedQty)
            {
                return true;
            }

            // On a mismatch, the alert shows the part code, both counts and the remaining quantity
            // in row units, and focus goes to the quantity column.
            string snQtyText = SimplyFormat.FormatFloat(snQty, 0, 4);
            string serializedQtyText = SimplyFormat.FormatFloat(serializedQty, 0, 4);
            unitConversionHelper = InventUnitsSupport.CreateToUnitHelper(row.ItemRecord, row.UnitType);
            double remainQty = unitConversionHelper.SerializedQtyToQtyType(row.InventID, serializedQty);
            string remainQtyText = SimplyFormat.FormatFloat(remainQty, 4, 4);
            string alertText = SimplyLanguage.Instance.GetString("Alert", row.IsInventoryDecreasing() ?
                "ALRT_QTYSNUM_DONTMATCH_SELECT" : "ALRT_QTYSNUM_DONTMATCH_ASSIGN");
            alertText = string.Format(alertText, new object[] { row.ItemRecord.PartCode, snQtyText, serializedQtyText, remainQtyText });

            SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.SERIAL_NUMBER_CHECK,
                        alertText, 9062));
            this.SetGridToBeFocused(row, this.APARInvoiceUtil.QuantityGridColumnID);
            return false;
        }

        /// <summary>Determines whether the invoice is valid.</summary>
        protected virtual bool IsValidInvoice()
        {
            // Orders and quotes pass.
            if (!IsInvoice)
            {
                return true;
            }

            // IsValidPaymentMethod refuses to switch an adjusted invoice that has payments to a
            // cash pay type.
            if (IsAdjustMode && !IsReversing && !IsValidPaymentMethod())
            {
                return false;
            }

            // check if the invoice is being reversed.
            if (this.IsReversing)
            {
                throw new NotImplementedException();
            }

            if (!IsValidAPARLedger())
            {
                return false;
            }

            // One-time ledgers cannot bill later.
            if (!IsCurrentAPARLedOnFile && this.PaidByType == PDBILLLATER)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.PAID_TYPE_CHECK,
                     GetOneTimeNoPayLaterMessage(), GetOneTimeNoPayLaterHelpID()));
                return false;
            }

            // if paytype is not been selected return false
            if (PaidByType < 0)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.PAID_TYPE_CHECK,
                    "Alert", "ALRTNOPDTYPE"));
                FocusID = FOCUS_PAYTYPE;
                return false;
            }

            // if isCash or ischeque but the account is not selected
            if (PaidByCash || PaidByCheque)
            {
                if (!PaidByAccount.IsValid())
                {
                    SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.PAID_FROM_CHECK,
                        "Alert", "ALRTNOPDFROM"));
                    FocusID = FOCUS_PAIDFROM;
                    return false;
                }
            }

            if (!IsValidDateForPosting())
            {
                return false;
            }

            if (!IsShipDateValid())
            {
                return false;
            }

            // check if there is invoice number  
            if (!IsValidInvoiceNumber())
            {
                FocusID = FOCUS_INVOICENUM;
                return false;
            }

            // check if there is any cheque number
            if (!IsValidChequeNumber())
            {
                FocusID = FOCUS_CHQUENUM;
                return false;
            }

            // check the terms and disc percentage.
            if (!CheckTermsAndDisc())
            {
                return false;
            }

            // A cash discount needs a linked discount account.
            if (IsCashTrans)
            {
                if (DiscountAmt.NotZero() && !APARDiff.ModuleDiscountAccount.IsValid())
                {
                    SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.VALIDATION,
                        GetNoDiscountAccountMessage()));
                    return false;
                }
            }

            // A ledger on file is loaded for the currency check; otherwise an empty ledger object
            // is passed.
            APARLedger host = (LedgerChoose.LedgerFactory.CreateLedger() as APARLedger);
            if (IsCurrentAPARLedOnFile)
            {
                host.ID = APARLedgerID;
                if (!host.Load())
                {
                    return false;
                }
            }

            if (!this.CheckMultiCurrInfo(true, host))
            {
                return false;
            }


            if (!IsPrePaidInvoiceOkay())
            {
                return false;
            }

            if (!IsValidInvSerialNumberTransac())
            {
                return false;
            }

            if (!IsValidReverseInvoice())
            {
                return false;
            }

            double amount;
            string warnString;
            // When the adjustment leaves a credit note to create, the user's answer decides the
            // result, and the checks below do not run.
            if (NeedToGenerateCreditNote(out amount))
            {
                warnString = GetCreditNoteWarnMessage();
                warnString = string.Format(warnString, SimplyFormat.FormatNegFloat(amount, CurrencyUsed.DecPlace, 4));
                return SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.ASKALERT,
                    warnString)) == AlertResult.yes;
            }

            if (!IsReversing && !JourEditRec.IsJourDistribOK())
            {
                return false;
            }

            // Under cash accounting, a non-cash invoice dated before the cash date needs a link
            // account and the user's confirmation. Without the account it is refused, with the
            // cash date in the message.
            if (!IsReversing && !IsCashTrans && CompOther.Instance.IsCashAccounting && SimplyBaseDate.IsLesserThan(JournalDate, Company.Instance.CashDate))
            {
                if (APARDiff.ModuleLinkAccount.IsValid())
                {
                    if (SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.ASKALERT, "Cash",
                        "CASHDOACCRUAL")) != AlertResult.yes)
                    {
                        return false;
                    }
                }
                else
                {
                    string resString = GetNoLinkAccount4CashAcctingMessage();
                    resString = String.Format(resString, new SimplyDate(Company.Instance.CashDate).DateString);
                    SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.VALIDATION,
                        resString, 8610));
                    return false;
                }
            }

            return true;
        }

        protected virtual bool IsValidInvoiceNumber()
        {
            // A blank number is refused, using the subclass's name for the number.
            if (MiscDll.IsStringAllBlanks(InvoiceNumber))
            {
                string resString = SimplyLanguage.Instance.GetString("Alert", "ALRTINVNUM");
                resString = string.Format(resString, GetInvoiceNumberString());
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.INVOICE_NO_CHECK, resString));
                return false;
            }

            // Lookup mode skips the duplicate search.
            if (IsLookupMode)
            {
                return true;
            }

            // An unchanged number from the looked-up record passes; in adjust mode only if the
            // ledger is unchanged too.
            ITRec orgRec = CurrentJournalLookupOption.ITRecord;

            if (!MiscDll.IsStringAllBlanks(orgRec.Source1))
            {
                if (orgRec.Source1 == InvoiceNumber)
                {
                    if ((!IsAdjustMode) || (CurrentAPARLedger.ID == orgRec.VenCusId))
                    {
                        return true;
                    }
                }
            }

            // One-time ledgers are not searched for duplicates.
            if (!IsCurrentAPARLedOnFile)
            {
                return true;
            }

            // Any invoice transaction with this number for the ledger counts as a duplicate.
            if (APARDiff.CreateAPARDataService().NumOfInvoiceTransBySource(CurrentAPARLedger.ID, 
                InvoiceNumber, (short)VYDTYPE.VYDAPAR1) > 0)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.DUPLICATED_INVOICENO, GetDuplicatedInvoiceNumMessage()));
                return false;
            }

            return true;
        }

        protected virtual bool IsValidChequeNumber()
        {
            if (!this.PaidByCheque)
            {
                return true;
            }

            if (MiscDll.IsStringAllBlanks(ChequeNumber))
            {
                string resString = SimplyLanguage.Instance.GetString("Alert", "ALRTNONUM");
                resString = string.Format(resString, CountryFactoryDomain.Instance.GetChequeSring());
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.NO_CHECKNUMBER, resString));
                return false;
            }

            // No duplicate search for one-time ledgers, or when the subclass turns it off.
            if (!IsCurrentAPARLedOnFile || !CheckDuplicateChequeNumber())
            {
                return true;
            }

            string cashString = SimplyLanguage.Instance.GetString("Journal", "CASHSTRING");
            // The localized cash text may repeat.
            if (cashString == ChequeNumber)
            {
                return true;
            }

            // A duplicate is a paid transaction with the same number, ledger and bank account.
            if (APARDiff.CreateAPARDataService().NumOfInvoiceTransBySourceBank(CurrentAPARLedger.ID, ChequeNumber, (short)VYDTYPE.VYDAPARPAID,
                PaidByAccount.AcctNumAsID) > 0)
            {
                string resString = SimplyLanguage.Instance.GetString("Alert", "ALRTDUPCHQ");
                resString = string.Format(resString, CountryFactoryDomain.Instance.GetChequeSring());
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.CHECKNO_EXISTS, resString));
                return false;
            }

            return true;
        }

        protected virtual string GetDuplicatedInvoiceNumMessage()
        {
            return APARDiff.GetDuplicateInvNumMesage();
        }

        protected override bool IsValidDateForPosting()
        {
            // Last-year dates go through GetDateLY. Invoice adjustments accept dates from the
            // earliest adjustable date, everything else from the conversion date, in both cases up
            // to the session date.
            if (APARJourVersionDiff.CheckLastYearDate(IsInvoice && IsAdjustMode))
            {
                return GetDateLY();
            }

            if (IsInvoice && IsAdjustMode)
            {
                return Date.GetDateTY(string.Empty, Company.Instance.GetITEarliestAdjustDate(), CompShared.Instance.SessionDate, true, (!APARDiff.IsReady && IsInvoice));
            }

            return Date.GetDateTY(string.Empty, Company.Instance.ConversionDate, CompShared.Instance.SessionDate, false, (!APARDiff.IsReady && IsInvoice));
        }

        /// <summary>
        /// makes sure the entire journal is okay with the currency changes.
        /// </summary>
        /// <returns>true if currency changes are okay.</returns>
        protected override bool IsAccountsCurrencyValid()
        {
            CurrencyInfo entryCurrency = new CurrencyInfo();
            // A row with a foreign account needs a foreign entry in that same currency; the first
            // failing row stops with its alert.
            foreach (APARInvoiceRow row in JournalLines)
            {
                if (Sage.Simply.Domain.Entities.AccountListRecMgr.Instance.IsForeignAccount(row.AccountNum, ref entryCurrency))
                {
                    if (!IsForeignEntry)
                    {
                        string textSour = SimplyLanguage.Instance.GetString("Currency", "CURRWRONGBANKPOST");
                        textSour = String.Format(textSour, APARDiff.LedgerName);
                        SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.CURRENCY,
                            textSour));
                        return false;
                    }
                    else if (IsForeignEntry && entryCurrency.ID != this.CurrencyUsed.ID)
                    {
                        Account acc = new Account();
                        acc.Load(new AcctNum(row.AccountNum));
                        string resSour = SimplyLanguage.Instance.GetString("Alert", "ALRTFOREIGNACCT");
                        resSour = String.Format(resSour, acc.GetAcctNumAndDesc(), this.CurrencyUsed.Description);
                        SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.CURRENCY,
                            resSour));
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// determines if currency of the pay from account should be checked.
        /// </summary>
        /// <returns>true if the pay from account currency should be checked.</returns>
        protected override bool NeedToCheckPayAccountCurrency()
        {
            if (!CompOther.Instance.UseMultiCurr)
            {
                return false;
            }

            // Invoices and prepaid orders paid by cash or cheque, or billed later under cash
            // accounting, get their pay account's currency checked.
            return (IsInvoice || IsPrePayOrder)
                    && (PaidByCash || PaidByCheque
                        || (CompOther.Instance.IsCashAccounting && PaidByType == PDBILLLATER));
        }

        /// <summary>
        /// determines if we should check for the journal line account in balance but empty foreign tran
        /// </summary>
        /// <returns>true if to check.</returns>
        protected override bool NeedToCheckForeignEmptyJourEntry()
        {
            if (!CompOther.Instance.UseMultiCurr)
            {
                return false;
            }

            // Only new invoices are checked.
            return IsInvoice && !IsAdjustMode;
        }

        private void SetLookupBankAcct(InvoiceLookup lookupRecord, ITRec trackRecord)
        {
            // Bill-later and card entries get an empty bank account in the lookup record, except
            // bill later under cash accounting on or after the cash date, which keeps the paid-by
            // account copied earlier. Cash and cheque entries keep theirs.
            if ((!trackRecord.CashTrans) || (trackRecord.PdbyCC))
            {
                if (!(trackRecord.CashTrans)
                    && (CompOther.Instance.IsCashAccounting)
                    && (trackRecord.JournalDate >= Company.Instance.CashDate))
                {
                    return;
                }
                else
                {
                    lookupRecord.AccountNumber = VersionFactoryDomainData.Instance.CreateAccountNum();
                }
            }
        }

        private bool IsValidReverseInvoice()
        {
            // When adjusting with no account lines, or when reversing, the rows lose their new
            // lots; the invoice must then be a cash transaction or pass CanReverseInvoice, and all
            // serial numbers must be reversible.
            if ((IsAdjustMode && JourEditRec.NumberOfJEntAccts == 0) || this.IsReversing)
            {
                this.PrepareReverseSaleInvoice();

                if (CurrentJournalLookupOption.ITRecord.CashTrans
                    || this.CanReverseInvoice())
                {
                    if (!CanReverseAllSerialNumberTransacs())
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else if (IsAdjustMode && this.ActualAPARLedgerID != this.CurrentJournalLookupOption.ITRecord.VenCusId)
            {
                // An adjustment that moves the invoice to another ledger must also pass
                // CanReverseInvoice.
                if (!this.CanReverseInvoice())
                {
                    return false;
                }
            }

            return true;
        }

        private bool CanReverseAllSerialNumberTransacs()
        {
            int nonReversibleNum;
            bool result = true;
            string stringID = "";
            // Stops at the first row that cannot be reversed, checking current rows first and then
            // removed rows; the message depends on whether that row's quantity is positive.
            foreach (APARInvoiceRow row in JournalLines)
            {
                if (row.ItemRecord.SerialNum && !row.SerialNumTransac.CanReverseOrigTransac(out nonReversibleNum))
                {
                    result = false;
                    if (row.Quantity > 0)
                    {
                        stringID = this.NoReverseSerailNumberInvoiceWithPosQty;
                    }
                    else
                    {
                        stringID = this.NoReverseSerailNumberInvoiceWithNegQty;
                    }

                    break;
                }
            }

            if (result)
            {
                foreach (APARInvoiceRow row in RemovedJourLines)
                {
                    if (row.ItemRecord.SerialNum && !row.SerialNumTransac.CanReverseOrigTransac(out nonReversibleNum))
                    {
                        result = false;
                        if (row.Quantity > 0)
                        {
                            stringID = this.NoReverseSerailNumberInvoiceWithPosQty;
                        }
                        else
                        {
                            stringID = this.NoReverseSerailNumberInvoiceWithNegQty;
                        }

                        break;
                    }
                }
            }

            if (!result)
            {
               string alertText= SimplyLanguage.Instance.GetString("Alert", stringID);
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.NO_REVERSE_SERIAL_TRANSAC,
                   alertText, this.NoReverseSerailNumberInvoiceHelpId));
            }

            return result;
        }

        private bool CanReverseInvoice()
        {
            int venCusId = this.CurrentJournalLookupOption.ITRecord.VenCusId;
            double otherPaymentAmt = 0;
            // Sums the type 1 detail amounts under the original transaction for this ledger and
            // number; a positive total blocks the reversal. Example: details of 50 and 25 give 75
            // and a stop alert. A missing ledger or transaction gives 0 and allows it.
            if (APARDiff.CreateAPARDataService().IsLedgerRecExists(venCusId))
            {
                TransactionDetail transDetail = TransactionUtil.ReadTransBySourceAndType(ModuleID, venCusId, 
                    InvoiceUtility.OrigSourceNum, VYDTYPE.VYDAPAR1);
                if (transDetail != null)
                {
                    TransactionDetailList detList = new TransactionDetailList();
                    detList.Load(this.ModuleID, transDetail.VenCusTrId);
                    foreach (TransactionDetail detail in detList)
                    {
                        if (detail.DetailTranType == 1)
                        {
                            otherPaymentAmt += detail.Amount;
                        }
                    }

                    otherPaymentAmt = MiscDll.DiscardDecs(
                        otherPaymentAmt, Currencies.Instance.GetCurrencyDec(transDetail.CurrncyId));
                }
            }

            if (otherPaymentAmt > 0)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.UNLEGAL_INVOICE, 
                    "Alert", NoLowerCreditNoteInvoiceMsgId));
                return false;
            }

            return true;
        }

        private void PrepareReverseSaleInvoice()
        {
            // Every row loses its new lots, quantity and unit cost, so only the original is
            // reversed.
            foreach (APARInvoiceRow row in JournalLines)
            {
                row.SerialNumTransac.NewInvLots.CleanLots();
                row.SerialNumTransac.NewQuantity = 0;
                row.SerialNumTransac.NewUnitCost = 0;
            }
        }

        private bool IsSwitchingForward()
        {
            // Forward switches are quote to invoice, quote to 0, and order to 0.
            if ((PreviousTransType == TRANSTYPE.QUOTETYPE && TransactionType == TRANSINVOICE)
                || (PreviousTransType == TRANSTYPE.QUOTETYPE && TransactionType == 0)
                || (PreviousTransType == TRANSTYPE.ORDERTYPE && TransactionType == 0))
            {
                return true;
            }

            return false;
        }

        // validates sales invoice inventory values
        private bool CheckInvValues()
        {
            // The flag is reset before each check.
            m_adjInventToNegative = false;
            InventValueList invValueList = new InventValueList();
            // Inventory values for the original location.
            invValueList.Load(LookupInvLocID);
            JourEdit editAsse = new JourEdit();
            foreach (InventValue part in invValueList)
            {
                // Each value moves CostStk off its asset account onto its variance account, or
                // onto the expense account when no variance account is set.
                editAsse.UpdateJEntAcct(part.AssetAccount, new Money(-part.CostStk));
                if (part.VarianceAccount.AcctNumAsID != 0)
                {
                    editAsse.UpdateJEntAcct(part.VarianceAccount, new Money(part.CostStk));
                }
                else
                {
                    editAsse.UpdateJEntAcct(part.ExpenseAccount, new Money(part.CostStk));
                }
            }

            // Only when something must be moved: the entry is posted under the inventory module
            // and balances are updated. A tracking record with zero totals is written, each item's
            // cost at the location is zeroed with LastCost recomputed, and the advice flag is set.
            if (editAsse.NumberOfJEntAccts > 0)
            {
                // Dates before the fiscal start count as last year.
                bool oriLY = JournalDate < Company.Instance.FiscalStart;
                string comment = SimplyLanguage.Instance.GetString("Adjust", "ADJ_ADJINVCOMM");
                editAsse.DateComment2 = JourEditRec.DateComment2;
                editAsse.Comment2 = JourEditRec.Comment2;
                if (!ConvertJourEditToEntry(editAsse, MODULES.INVENT, JOURNALTYPES.SALESJOURNAL,
                    this.StringSourceForPost, comment, -1, PMNT_CLASS.PMNT_PAID, false))
                {
                    return false;
                }

                this.PostJournalEntries();
              
                if (!editAsse.UpdateAccountBalance(oriLY, false))
                {
                    return false;
                }

                ITRec trackRecord = new ITRec();
                InvoiceLookup lookupRecord = new InvoiceLookup();
                trackRecord.Journal = (short)ITMiscDll.GetJourForIT(16, false);
                // The entry just posted: the next number for that year minus 1.
                trackRecord.JourId = GetNextJourEntNumber(oriLY) - 1; // standard journal entry number
                trackRecord.VenCusId = 0;
                trackRecord.CashTrans = false; // is cash transaction...
                trackRecord.FromPO = false;
                trackRecord.JournalDate = JournalDate;
                trackRecord.Source1 = this.StringSourceForPost;
                trackRecord.Source2 = "";
                trackRecord.Source3 = "";
                trackRecord.Comment = comment;
                trackRecord.Freight = 0;
                trackRecord.InvAmt = 0;
                trackRecord.DiscPer = 0;
                trackRecord.DiscDay = 0;
                trackRecord.NetDay = 0;
                trackRecord.DiscAmt = 0;
                trackRecord.PdByCash = false;
                trackRecord.PdbyCC = false;
                trackRecord.DiscBfTax = false;
                trackRecord.StoreDuty = false;
                trackRecord.Reference = "";
                trackRecord.CurIdUsed = CompOther.Instance.HomeCurrencyID;
                trackRecord.ExchRate = 0;
                if (SimplyBaseDate.IsLesserThan(trackRecord.JournalDate, Company.Instance.ITLstClr))
                {
                    trackRecord.LUCleared = true;
                }

                lookupRecord.FromPO = false;
                lookupRecord.Total = 0;
                lookupRecord.ShpprName = "";
                lookupRecord.TrackingN = "";
                lookupRecord.PONum = "";
                lookupRecord.AccountNumber = VersionFactoryDomainData.Instance.CreateAccountNum(0, 0);

                lookupRecord.DistByAmt = CompOther.Instance.GetGJProjAllocMethod(CurrencyUsed)
                                         == ProjAllocMethod.WORKSHEETS_ACCT_PROJ_ALLOC_BY_AMT;
                foreach (InventValue part in invValueList)
                {
                    Invent opart = new Invent(part.Id);
                    if (!opart.Lock())
                    {
                        return false;
                    }

                    InventByLocation ibyl = InventByLocation.GetQtyCostOneLocToSave(part.Id, LookupInvLocID);
                    // The line amount is the negated cost that is removed.
                    double amt = -ibyl.CostStk;
                    ibyl.CostStk = 0;
                    ibyl.LastCost = ibyl.CalcInvItemCost();
                    ibyl.Save();
                    ITRLine iline = new ITRLine();
                    InvoiceLookupLine line = new InvoiceLookupLine();
                    iline.TsfIn = false;
                    iline.VarLine = true;
                    iline.Source = opart.PartCode;
                    iline.InventId = opart.ID;
                    iline.AccountNum = opart.AssetAccount;
                    iline.Qty = 0;
                    iline.Amt = amt;
                    iline.Cost = amt;
                    iline.Price = 0;
                    iline.Service = opart.Service;
                    iline.InvLocId = LookupInvLocID;
                    iline.DefPrc = false;
                    iline.PrcListId = 0;
                    line.Units = opart.StockUnitInCurrentLang;
                    line.Desc = opart.NameInCurrentLang;
                    line.TaxCode = 0;
                    line.TaxRev = 0;
                    line.Price = amt;
                    line.AmtInclTx = amt;
                    line.Ordered = 0;
                    line.Remaining = 0;
                    line.TaxAmt = 0;
                    line.DutyAmt = 0;
                    line.DutyPer = 0;
                    ITRecUtil.AddInvtTrackingLine(trackRecord, iline);
                    lookupRecord.InvoiceLookupLines.Add(line);
                }

                // A failed tracking save stops here; the lookup record is written only after it.
                if (!trackRecord.AddCompleteITRec())
                {
                    return false;
                }

                lookupRecord.ITRecId = trackRecord.Id;
                lookupRecord.AddCompleteIonviceLookup();
                m_adjInventToNegative = true;
            }

            return true;
        }


        private bool ReverseOrder(string orderNumber, int itRecordID, Sage.Simply.DataAccess.AuditStamp stamp)
        {
            OrderQuotes ordQuote = this.OrderQuoteUtility.CreateOrderQuoteRecord();
            // The order must load, or nothing is changed.
            if (!ordQuote.LoadCompleteOrderRecord(orderNumber))
            {
                return false;
            }

            int tmpID = ordQuote.ID;

            // In shared mode, the order's revision must match the stamp captured at lookup;
            // otherwise a ConcurrencyException is thrown.
            if (SimplySystem.Instance.SharedMode && !stamp.Equals(ordQuote.Revision))
            {
                throw new Sage.DALRONO.RALNONO.Framework.DataTypes.ConcurrencyException();
            }

            ITRec itRec = new ITRec();
            if (!itRec.Load(itRecordID))
            {
                return false;
            }

            ITRLineList aITLines = ITLookupUtil.LoadITReLines(itRecordID);
            int j = 0;
            // Order lines and original record lines are paired by position, and each order
            // quantity loses the invoiced quantity, to 6 decimals. Example: 10 ordered and 4
            // invoiced leaves 6. Order lines beyond the record's line count stay as they are.
            foreach (OrderQuoteLine line in ordQuote.DetailLines)
            {
                if (j >= aITLines.Count)
                {
                    break;
                }

                ITRLine itLine = aITLines[j];
                line.Quantity -= itLine.Qty;
                line.Quantity = MiscDll.DiscardDecs(line.Quantity, 6);
                ++j;
            }

            if (!ordQuote.ReplaceUpdateOrder(this.IsInvoice))
            {
                return false;
            }

            // In shared mode, the fresh audit stamp is kept for the next comparison.
            if (SimplySystem.Instance.SharedMode && tmpID != 0)
            {
                if (ordQuote.Load())
                {
                    ((InvoiceJournalLookupOption)CurrentJournalLookupOption).OrderAuditStamp = ordQuote.AuditStamp.Clone() as Sage.Simply.DataAccess.AuditStamp;
                }
            }

            return true;
        }

        private bool SetInvoicePaymentsAdjustedAndReversed(int venCenId, string source, bool setReversed)
        {
            // No payment list means failure.
            TransactionDetailList detailList = FetchAllPayments(venCenId, source, VYDTYPE.VYDAPAR1); 
            if (detailList == null)
            {
                return false;
            }

            foreach (TransactionDetail detail in detailList)
            {
                // Only payments made by cheque have a header to mark. Each header is locked,
                // marked adjusted unless it already is, and marked reversed when asked unless it
                // already is.
                if (detail.ChqId != 0)
                {
                    APARChequeHeader header = this.APARInvoiceUtil.ChequeHeader;
                    header.ChequeID = detail.ChqId;
                    if (!header.Lock())
                    {
                        return false;
                    }

                    if (!header.IsInvAdjusted && !APARInvoiceUtil.ChequeHeaderDataService.SetInvoicePaymentsAdjusted(header.ChequeID))
                    {
                        return false;
                    }

                    if (setReversed && !header.IsInvReversed && !APARInvoiceUtil.ChequeHeaderDataService.SetInvoicePaymentsReversed(header.ChequeID))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        private void APARLedgerNameValidateOnAdjustMode(string newName)
        {
            // this a local function that must determine if a ledger has changed, if it HAS and ledger not from p.o, we must reset
            // the ledger and pop up the variout Custommer ledger and new invoice 
            if (CurrentJournalLookupOption != null)
            {
                bool dontdoit = false;
                int venCusIdLookup = CurrentJournalLookupOption.ITRecord.VenCusId;
                // A one-time ledger is treated as -1 here.
                int venCusIdActual = IsCurrentAPARLedOnFile ? APARLedgerID : -1;

                newName = MiscDll.StripTrailingBlanks(newName);

                bool done = false;
                // A change is considered when the original had no ledger or a different one, and
                // only while AskAPARLedgerAdjust is set and a non-blank name was typed.
                if (venCusIdLookup == 0 || ((venCusIdLookup != venCusIdActual) && !done))
                {
                    if (AskAPARLedgerAdjust && (!MiscDll.IsStringAllBlanks(newName)))
                    {
                        dontdoit = NeedToResetLedger();
                        // Passes the reset decision and the original ID to
                        // SetJournalAfterNameChange.
                        SetJournalAfterNameChange(dontdoit, venCusIdLookup);
                    }
                }
            }
        }

        private bool NeedToResetLedger()
        {
            // Records flagged FromPO cannot change ledger: the user is stopped and true is
            // returned.
            if (CurrentJournalLookupOption.ITRecord.FromPO)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.LEDGER_CHANGE_CHECK, this.LedgerNameNoChangeWarningString));
                return true;
            }

            // Otherwise yes accepts the change and stops further prompts; any other answer means
            // the ledger is reset.
            if (SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.ASKALERT,
                this.LedgerNameChangeWarningString)) == AlertResult.yes)
            {
                AskAPARLedgerAdjust = false;
                return false;
            }

            return true;
        }

        private bool CheckTermsAndDisc()
        {
            // Cash invoices check the typed amount or the percent (0 to 99.99, two decimals) and
            // focus the matching box on failure; all other entries check the ledger terms.
            if (IsInvoice && IsCashTrans)
            {
                if (UseCashDiscAmt)
                {
                    if (!CheckCashDiscount((DiscountAmt)))
                    {
                        this.FocusID = FOCUS_DISC_AMT;
                        return false;
                    }
                }
                else if (!SmpMisc.CheckFltBounds(this.DiscountPercent, 0, 99.99, 2, SimplyLanguage.Instance.GetString("Terms", "TERMS_DISCP")))
                {
                    this.FocusID = FOCUS_DISC_PER;
                    return false;
                }
            }
            else
            {
                if (!CompVC.IsTermsValid(this.APARInvoiceUtil.DiscPerTerm, (short)this.APARInvoiceUtil.DiscDayTerm, (short)this.APARInvoiceUtil.DiscNetTerm))
                {
                    return false;
                }
            }

            return true;
        }

        private bool IsValidPaymentMethod()
        {
            // Applies only to a ledger on file whose original invoice has payment activity:
            // switching a non-cash invoice to a cash pay type is refused.
            if (IsCurrentAPARLedOnFile && InvoiceUtility.InvoiceHasPaymentActivity(ActualAPARLedgerID, InvoiceUtility.OrigSourceNum, this.APARInvoiceUtil.AdjustCashInvoice, VYDTYPE.VYDAPAR1))
            {
                if (IsCashTrans && !this.APARInvoiceUtil.AdjustCashInvoice)
                {
                    SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.LEDGER_CHANGE_CHECK,
                      this.NoChangePayMethodMessage, 8950));
                    return false;
                }
            }

            return true;
        }

        private bool CanNevigateLookup(bool next, out bool lastYear)
        {
            lastYear = false;
            int itId = CurrentJournalLookupOption.ITRecordID;
            if (itId <= 0)
            {
                return false;
            }

            ITRec currentItRec = CurrentJournalLookupOption.ITRecord;
            if (currentItRec == null)
            {
                return false;
            }

            if (!CompShared.Instance.Reload())
            {
                return false;
            }

            int cusVenID = CurrentJournalLookupOption.SearchOneCustomer ? currentItRec.VenCusId : -1;
            ITCntRecordList listRecords = new ITCntRecordList();
            // Loads the matching records in order and finds the position of the current one; if it
            // is absent, the counter ends at Count.
            listRecords.Load(cusVenID, this.ModuleID, CurrentJournalLookupOption.StartDate.Date, CurrentJournalLookupOption.EndDate.Date,
                             CurrentJournalLookupOption.Source, currentItRec.ITJournalType, true, CurrentJournalLookupOption.JournalNumber);
            int cntr = 0;
            foreach (ITCntRecord rec in listRecords)
            {
                if (rec.Id == itId)
                {
                    break;
                }

                ++cntr;
            }

            // Next needs a later entry. Previous needs a counter above 0; when the current record
            // is absent, this picks the last entry. The chosen ID goes into the lookup option, and
            // lastYear says whether its date is before the fiscal start.
            if (next)
            {
                if (cntr < listRecords.Count - 1)
                {
                    this.InvoiceUtility.APARJournalLookupOption.ITRecordID = listRecords[cntr + 1].Id;
                    lastYear = SimplyBaseDate.IsLesserThan(listRecords[cntr + 1].JournalDate, Company.Instance.FiscalStart);
                    return true;
                }
            }
            else if (cntr > 0)
            {
                this.InvoiceUtility.APARJournalLookupOption.ITRecordID = listRecords[cntr - 1].Id;
                lastYear = SimplyBaseDate.IsLesserThan(listRecords[cntr - 1].JournalDate, Company.Instance.FiscalStart);
                return true;
            }

            return false;
        }

        private void ClearAllForeignAcct()
        {
            // already home doesn't matter.
            if (CurrencyUtil.CurrencyPrevious.IsHome)
            {
                return;
            }

            // this currency has already been taken care of.
            if (CurrencyUtil.CurrencyPrevious.ID == CurrencyUsed.ID)
            {
                return;
            }

            CurrencyInfo entryCurrency = null;
            // Rows whose account is foreign in a currency other than the new one lose the account
            // and their project allocations.
            foreach (APARInvoiceRow row in JournalLines)
            {
                if (row.AccountNum.IsValid())
                {
                    entryCurrency = Currencies.Instance.GetHomeCurrency();
                    if (Sage.Simply.Domain.Entities.AccountListRecMgr.Instance.IsForeignAccount(row.AccountNum, ref entryCurrency)
                            && entryCurrency.ID != CurrencyUsed.ID)
                    {
                        row.AccountNum = VersionFactoryDomainData.Instance.CreateAccountNum();
                        row.ProjAllocLines.Clear();
                    }
                }
            }
        }

        private bool UseAllDiscountInJournal(double discAmount)
        {
            // Only cash entries with a discount qualify.
            if (!IsCashTrans || discAmount == 0)
            {
                return false;
            }

            foreach (JEntAcctEdit acctLineEdit in this.JourEditRec.JEntAcctEdits)
            {
                // The discount account line must carry exactly the discount, signed by its account
                // type. For a discount of 20 that is +20 on a debit-type account or -20 on a
                // credit-type account.
                if (acctLineEdit.AccountNum.EqualsNumAsID(APARDiff.ModuleDiscountAccount))
                {
                    if (Sage.Simply.Domain.Entities.AccountRanges.Instance.IsDebitType(acctLineEdit.AccountNum))
                    {
                        return acctLineEdit.HomeAmount.Amount == discAmount;
                    }
                    else
                    {
                        return acctLineEdit.HomeAmount.Amount == -discAmount;
                    }
                }
            }

            return false;
        }

        private void SaveSNumTransLinesForInvJourDB()
        {
            // Transaction line numbers are positions in SerialNumTransLines. Rows without serial
            // numbers take none, so the indexes used in UpdateInvValueAndRecurrEntry stay aligned.
            SerialNumTransLines.Clear();
            // Line numbers start at 0 and count only the serial-number rows in JournalLines.
            short transacLineNum = 0;

            // add new jobs first then removed jobs and then correct
            foreach (APARInvoiceRow row in JournalLines)
            {
                if (!row.ItemRecord.SerialNum)
                {
                    // no corresponding snum transaction exists
                    continue;
                }

                SerialNumTransLines.Add(row.SerialNumTransac);
                row.SerialNumTransac.CurrentTransacLineNum = transacLineNum;
                ++transacLineNum;
            }

            foreach (APARInvoiceRow row in RemovedJourLines)
            {
                if (!row.ItemRecord.SerialNum)
                {
                    continue;
                }

                // the removed jobs
                row.SerialNumTransac.CurrentTransacLineNum = -1;
                // Removed rows get -1 and no new lots, quantity or cost, so posting only reverses
                // their original serial numbers.
                row.SerialNumTransac.NewInvLots.CleanLots();
                row.SerialNumTransac.NewQuantity = 0;
                row.SerialNumTransac.NewUnitCost = 0;
                SerialNumTransLines.Add(row.SerialNumTransac);
            }
        }

        /// <summary>
        /// we reject the discountPercent change as early as possible.
        /// </summary>
        /// <param name="target">The validating component.</param>
        /// <param name="propertyName">The propery name being validated.</param>
        /// <param name="value">The property for validation.</param>
        /// <param name="attribute">The ValidationMethodAttribute</param>
        private static ValidationProblem ValidateDiscountRateRange(ValidatingComponent target, string propertyName, object value, ValidationMethodAttribute attribute)
        {
            // Accepts 0 to 99.99 with two decimals; CheckFltBounds is given the percent caption
            // for its message.
            double discPer = (double)value;
            ValidationProblem problem = null;
            if (!SmpMisc.CheckFltBounds(discPer, 0, 99.99, 2, SimplyLanguage.Instance.GetString("Terms", "TERMS_DISCP")))
            {
                problem = new ValidationProblem(ValidationResult.STOP, target, propertyName, "");
            }

            return problem;
        }

        /// <summary>
        /// we reject the discountAmount change as early as possible.
        /// </summary>
        /// <param name="target">The validating component.</param>
        /// <param name="propertyName">The propery name being validated.</param>
        /// <param name="value">The property for validation.</param>
        /// <param name="attribute">The ValidationMethodAttribute</param>
        private static ValidationProblem ValidateDiscountAmount(ValidatingComponent target, string propertyName, object value, ValidationMethodAttribute attribute)
        {
            Money discAmt = (Money)value;
            ValidationProblem problem = null;
            // CheckCashDiscount shows its own alert, so the problem carries an empty message.
            if (!(target as InvoiceModel).CheckCashDiscount(discAmt))
            {
                problem = new ValidationProblem(ValidationResult.STOP, target, propertyName, "");
            }

            return problem;
        }

        /// <summary>
        /// we reject the target changes as early as possible.
        /// </summary>
        /// <param name="target">The validating component.</param>
        /// <param name="propertyName">The propery name being validated.</param>
        /// <param name="value">The property for validation.</param>
        /// <param name="attribute">The ValidationMethodAttribute</param>
        private static ValidationProblem ValidateLocationID(ValidatingComponent target, string propertyName, object value, ValidationMethodAttribute attribute)
        {
            ValidationProblem problem = null;
            // CanChangeLocation may ask the user; a refusal becomes a STOP problem.
            if (!(target as InvoiceModel).CanChangeLocation((int)value))
            {
                problem = new ValidationProblem(ValidationResult.STOP, target, propertyName, "");
            }

            return problem;
        }

        /// <summary>
        /// refills the paid by type.
        /// </summary>
        private void RefillPaidByAfterLedgerChange()
        {
            if (!EnablePaidType)
            {
                return;
            }

            // Moving from a one-time ledger to a regular one puts bill later back and selects it.
            // Moving the other way removes it, and a bill-later choice falls back to 1 (cash).
            int savedPaidType = PaidByType;
            int newID = savedPaidType;
            bool refill = false;
            if (this.LedgerChoose.IsPreviousOneTimeLedger && !this.LedgerChoose.IsCurrentOneTimeLedger)
            {
                InsertPayLaterType(PaidByList);
                refill = true;
                newID = PDBILLLATER;
            }

            if (!this.LedgerChoose.IsPreviousOneTimeLedger && this.LedgerChoose.IsCurrentOneTimeLedger)
            {
                RemovePayLaterType(PaidByList);
                refill = true;
                if (savedPaidType == PDBILLLATER)
                {
                    newID = 1;
                }
            }

            if (refill)
            {
                SetPaidByTypeValueOnly(newID);
            }
        }

        /// <summary>
        /// inserts bill later into the passed in list.
        /// </summary>
        /// <param name="list">the list to insert into.</param>
        private void InsertPayLaterType(Sage.Simply.Common.ListItemCollection list)
        {
            // Only index 0 is checked, so repeated calls add bill later just once.
            if ((list.ListCollection[0] as Sage.Simply.Common.IListItem).ID != PDBILLLATER)
            {
                list.InsertOneDataLine(0, SimplyLanguage.Instance.GetString("Journal", "PDTYPEBILLLATER"), PDBILLLATER);
            }
        }

        private void RemovePayLaterType(Sage.Simply.Common.ListItemCollection list)
        {
            // Removes the entry only when bill later sits at index 0.
            if ((list.ListCollection[0] as Sage.Simply.Common.IListItem).ID == PDBILLLATER)
            {
                list.ListCollection.RemoveAt(0);
            }
        }

        private void OnLocationChange(int newLocation)
        {
            // Rows get both IDs while LocationID still returns the old one; the field changes only
            // after every row is reset, and the journal entry is rebuilt last.
            foreach (APARInvoiceRow row in JournalLines)
            {
                row.ResetForLocationChange(LocationID, newLocation);
            }

            m_locationID = newLocation;
            RebuildJournalEntry();
        }

        private void InventoryLedgerMutexed(MutexEventArgs e)
        {
            // Flags an item when any row uses it; keys already flagged or not above 0 are left
            // alone.
            if (e.Mutexed)
            {
                return;
            }

            int inventID = (int)e.LedgerKey;
            if (inventID <= 0)
            {
                return;
            }

            foreach (APARInvoiceRow row in JournalLines)
            {
                if (row.InventID == inventID)
                {
                    e.Mutexed = true;
                    return;
                }
            }
        }

        private void UpdateSharedDepositNumber()
        {
            if (SimplySystem.Instance.SharedMode && !this.IsInvoice && IsPrePayOrder
                && MiscDll.IsNumber(ReferenceNumber, true) && this.UpdateDepositNumber)
            {
                throw new NotImplementedException("prepay not implemented yet");
            }
        }

        private bool IsPrePaidOrderValid()
        {
            // Checks in order: not above the total, not negative, not zero (adjust mode has its
            // own message), a valid date for the year, a non-blank reference, a linked prepayment
            // account, and the foreign balance under multi-currency.
            if (!IsPrePayOrder)
            {
                return true;
            }

            if (this.PrePayAmount > this.TotalAmount)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(
                    new SimplyMessage(SimplyMessageId.PREPAY_ORDER_CHECK, this.GetPrePayAmountTooBigMessage()));
                this.FocusID = FOCUS_PREPAY_AMT;
                return false;
            }

            if (this.PrePayAmount.Amount < 0)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.PREPAY_ORDER_CHECK,
                        this.GetPrePayAmountNegatvieMessage()));
                this.FocusID = FOCUS_PREPAY_AMT;
                return false;
            }

            if (this.PrePayAmount.Zero())
            {
                SimplySystem.Instance.AlertInstance.StopAlert(
                    new SimplyMessage(SimplyMessageId.PREPAY_ORDER_CHECK,
                        this.IsAdjustMode ? this.GetPrePayAmountZeroForAdjustMessage() : this.GetPrePayAmountZeroMessage()));
                this.FocusID = FOCUS_PREPAY_AMT;
                return false;
            }

            bool postLastYear = this.YearIndex == 1;
            if (!this.IsAdjustMode)
            {
                postLastYear = this.PostLastYear;
            }

            if (!this.IsJournalDateOK(postLastYear))
            {
                return false;
            }

            if (MiscDll.IsStringAllBlanks(this.ReferenceNumber))
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.PREPAY_ORDER_CHECK,
                        "Purorder", "POPREPAYMENTBLANKREF"));
                this.FocusID = FOCUS_REFERENCE;
                return false;
            }

            if (!this.APARDiff.ModulePrePaymentAccount.IsValid())
            {
                SimplySystem.Instance.AlertInstance.StopAlert(
                    new SimplyMessage(SimplyMessageId.PREPAY_ORDER_CHECK, GetNoPrePayLinkAccountMessage()));
                return false;
            }

            if (!this.IsPrepaidOrderLoaded && CompOther.Instance.UseMultiCurr && !this.JourEditRec.CheckForeignTranBal())
            {
                return false;
            }

            return true;
        }

        private bool IsPrePaidInvoiceOkay()
        {
            // Bill-later prepaid invoices cannot be posted in the cash period.
            if (this.PaidByType == 0 && this.IsPrePayOrder && !this.IsReversing
                && APARDiff.IsCashEntry(JournalDate))
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(
                        SimplyMessageId.PREPAY_ORDER_CHECK, "Alert", "ALRT_NOBILLLATERINCASHACCT"));
                return false;
            }

            bool isForeign = this.IsForeignEntry;
            ITRec rec = (this.InvoiceUtility.JournalLookupOption as ITJournalLookupOption).ITRecord;
            // A reversal takes the foreign flag from the original record instead of the current
            // entry.
            if (this.IsReversing)
            {
                isForeign = CompOther.Instance.UseMultiCurr && rec.UseMCurr
                    && rec.CurIdUsed != Currencies.Instance.GetHomeCurrency().ID;
            }

            if (isForeign)
            {
                if (this.IsInvoice && this.IsAdjustMode || this.IsReversing)
                {
                    if (this.IsPrepaidOrderLoaded && APARInvoiceUtil.IsPaidOrderReversed(rec.OrigPPId))
                    {
                        string txt = SimplyLanguage.Instance.GetString("Alert",
                            this.IsReversing ? TerminologyBridge.Create().PaidOrderReversedMsgID : "ALRTNOTREVFOREIGNORDER");
                        SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(
                            SimplyMessageId.PREPAY_ORDER_CHECK, txt));
                        return false;
                    }
                }
            }

            return true;
        }

        private bool IsValidInvSerialNumberTransac()
        {
            // Skipped when serial numbers are off.
            if (!CompOther.Instance.InvSNum)
            {
                return true;
            }

            int nonReversibleNum = 0;
            int removedLineCount = RemovedJourLines.Count;
            // Removed rows must be reversible before the current rows are checked.
            if (removedLineCount > 0)
            {
                for (int index = 0; index < removedLineCount; ++index)
                {
                    APARInvoiceRow invRow = RemovedJourLines[index] as APARInvoiceRow;
                    if (invRow != null && !invRow.SerialNumTransac.CanReverseOrigTransac(out nonReversibleNum))
                    {
                        SimplyMessage message = this.GetNonReversalSerialNumberMsg(invRow.SerialNumTransac.OrigQuantity);
                        SimplySystem.Instance.AlertInstance.StopAlert(message);
                        return false;
                    }
                }
            }

            foreach (APARInvoiceRow row in JournalLines)
            {
                if (row.ItemRecord.SerialNum)
                {
                    InvtSerialNumberTransac trans = row.SerialNumTransac;

                    if (trans == null)
                    {
                        return false;
                    }

                    // The row's serialized count must match its quantity.
                    if (!DoesGridSerialNumQtyMatch(row, trans.NewInvLots.CountSerialNum()))
                    {
                        return false;
                    }

                    // Adjusted rows whose removed serial numbers cannot be reversed stop, with a
                    // different message when the sign of the quantity flipped.
                    if (this.IsAdjustMode && !trans.CanReverseRemovedSerialNumbers())
                    {
                        if ((trans.OrigQuantity > 0 && row.Quantity < 0)
                            || (trans.OrigQuantity < 0 && row.Quantity > 0))
                         {
                            SimplyMessage message = this.GetNonReversalSerialNumberMsgInChangingQty(
                                trans.OrigQuantity, row.InventNumber, nonReversibleNum);
                            SimplySystem.Instance.AlertInstance.StopAlert(message);
                            return false;
                        }
                        else
                        {
                            SimplyMessage message = this.GetNonReversalSerialNumberMsg(trans.OrigQuantity);
                            SimplySystem.Instance.AlertInstance.StopAlert(message);
                            return false;
                        }
                    }

                    // New serial numbers must be postable at the current location; the message
                    // says not available for negative quantities and duplicated for positive ones.
                    if (!trans.CanPostNewSerialNumbers(this.LocationID))
                    {
                        string stringID = string.Empty;
                        SimplyMessageId messageID = SimplyMessageId.UNDEFINED;
                        if (row.Quantity < 0)
                        {
                            stringID = SimplyLanguage.Instance.GetString("SerialNumber", "SNUM_NOT_AVAILABLE");
                            messageID = SimplyMessageId.SERIALNUM_NOTAVAILABLE;
                        }
                        else
                        {
                            stringID = SimplyLanguage.Instance.GetString("SerialNumber", "SNUM_DUPLICATED");
                            messageID = SimplyMessageId.SERIALNUM_DUPLICATED;
                        }

                        stringID = String.Format(stringID, row.InventNumber);
                        SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(messageID, stringID));
                        this.SetGridToBeFocused(row, APARInvoiceUtil.QuantityGridColumnID);
                        return false;
                    }


                    if (!DoesGridSerialNumQtyMatch(row, trans.NewInvLots.CountSerialNum()))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        private bool NeedToGenerateCreditNote(out double creditNote)
        {
            creditNote = 0;

            // Only adjustments of invoices posted as pay later can need a credit note.
            if (!IsAdjustMode)
            {
                return false;
            }

            if (!IsInvoicePaidLater)
            {
                return false;
            }

            // get the original invoice amount that was posted as a transaction.
            ITRec curRec = CurrentJournalLookupOption.ITRecord;
            TransactionDetailList detailList = new TransactionDetailList();
            // The first detail found for the original ledger, invoice number and type gives the
            // original amount.
            detailList.Load(ModuleID, curRec.VenCusId, InvoiceNumber, VYDTYPE.VYDAPAR1);
            if (detailList.Count == 0)
            {
                return false;
            }

            double unassignedAmount = detailList[0].Amount;

            // get the other transactions that were posted in conjunction with this one
            // transaction.
            double otherPaymentAmt = 0;
            TransactionDetailList details = new TransactionDetailList();
            details.Load(this.ModuleID, detailList[0].VenCusTrId);
            foreach (TransactionDetail detail in details)
            {

                // Every detail except type 2 is added up.
                if (detail.DetailTranType != 2)
                {
                    otherPaymentAmt += detail.Amount;
                }
            }

            // If the ledger changed, any non-zero sum becomes the credit note. Otherwise the new
            // total is added to the sum, and a result with the opposite sign to both the original
            // and the new total becomes the credit note. Example: original 500, new total 200 and
            // details summing to -300 give -100, so a credit note is needed.
            if (CurrentAPARLedger.ID != curRec.VenCusId && otherPaymentAmt != 0)
            {
                creditNote = otherPaymentAmt;
                return true;
            }
            else
            {
                // do the readding and subtracting correctly.
                if (otherPaymentAmt != 0)
                {
                    otherPaymentAmt = MiscDll.DiscardDecs(this.TotalAmount.Amount + otherPaymentAmt, CurrencyUsed.DecPlace);
                }

                if ((unassignedAmount >= 0 && this.TotalAmount.Amount >= 0 && otherPaymentAmt < 0) ||
                        (unassignedAmount < 0 && this.TotalAmount.Amount < 0 && otherPaymentAmt > 0))
                {
                    creditNote = otherPaymentAmt;
                    return true;
                }
            }

            return false;
        }

        private void AdviceInventAdjustedToNegative()
        {
            // Shown only when the version turns this advice on.
            if (!VersionFactoryDomain.Instance.AdviceInventAdjToNegative)
            {
                return;
            }

            SimplySystem.Instance.AlertInstance.AdviceAlert(
                new SimplyMessage(SimplyMessageId.ADVICEALERT, "Advice", "TRA_INV_ADJUSTED"));
        }
        #endregion
    }
}
