/*
 * Keeps the invoice journal's working state in step with the screen and the ledger tables. A
 * single freight line is kept apart from the item lines: it is created on first use, kept out of
 * the subtotal, and still reached for project allocation as the slot just after the last item
 * line. Freight setters and the grid-cell validators change a row or the freight line, recalculate
 * tax, then raise property notifications through PrePropertySet/PostPropertySet. Lookup and adjust
 * loading rebuild rows, freight, terms, prepayment, language and location from a stored invoice
 * record. PostTransAndDetail then writes, removes, reverses or replaces the matching ledger
 * transactions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Simply.Domain.LedgersUtil;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.DataAccess.Custom;
using Simply.Domain.Support;
using Simply.Domain.Data;
using Simply.Domain.Journals.JournalSupport;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Support;
using Sage.DALRONO.RALNONO.Framework.Common;
using Simply.Domain.SalesTax;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Simply.Domain.Journals.ProjectAlloc;

namespace Simply.Domain.Journals.APARJournals
{
    #region APARInvoiceUtil
    public abstract class APARInvoiceUtil : InvoiceUtil
    {
        #region Constants
        /// <summary>
        /// Maximum typed length shared by the quantity, ordered, back-ordered, unit and price
        /// columns built below.
        /// </summary>
        public const int CNT_UNIT_LENGTH = 15;
        /// <summary>
        /// Decimal places shown in the quantity, ordered and back-ordered columns, and also the
        /// precision that order back-order quantities are cut to in UpdateInvoiceBackOrder.
        /// </summary>
        public const int QTY_DECIMALS = 4;
        public const int PRICE_DECIMALS = 4;
        #endregion

        #region Fields
        /// <summary>
        /// Backing field for FreightLine. It stays null until the property is first read, and is
        /// never placed in JournalLines, so item-line loops skip it.
        /// </summary>
        private APARInvoiceRow m_freighLine;
        /// <summary>
        /// Payment terms held for the current ledger or lookup record. ResetTerms fills them, and
        /// PostTransAndDetail copies them into a non-cash transaction header.
        /// </summary>
        private double m_discPerTerm;
        private int m_discDayTerm;
        private int m_netDayTerm;
        /// <summary>
        /// Discount-before-tax flag read from the stored invoice record at lookup, and passed back
        /// when a cash invoice's discount is recalculated line by line.
        /// </summary>
        private bool m_lookupDiscBeforeTax;
        /// <summary>
        /// Set when an invoice being adjusted came from an order, and cleared when that order must
        /// not be adjusted along with it.
        /// </summary>
        private bool m_fromOrder;
        /// <summary>
        /// Set from the stored record's CashTrans flag before an adjustment. In PostTransAndDetail
        /// it chooses removing the original transaction over reversing it.
        /// </summary>
        private bool m_adjustCashInvoice;
        /// <summary>
        /// Language code used to choose item names and unit names for the rows. It is changed
        /// without raising a notification.
        /// </summary>
        private int m_preferredLanguage;
        /// <summary>
        /// True when the language picked for the ledger differs from the one stored with the
        /// invoice that was looked up. Rows use it when they set their unit text.
        /// </summary>
        private bool m_languagePrefChanged;
        #endregion

        #region Constructors
        /// <summary>
        /// The freight line is not built here, so a derived class's CreateFreightLine can rely on
        /// its own constructor having run before first use.
        /// </summary>
        public APARInvoiceUtil(IInvoiceData data, APARJournalModel journal)
            : base(data, journal)
        {
        }
        #endregion

        #region Instance Properties (Abstract)
        /// <summary>
        /// Column IDs come from the derived journal and are stamped onto the column descriptions in
        /// the Create*ColumnInfo methods.
        /// </summary>
        public abstract int ItemGridColumnID { get; }
        public abstract int QuantityGridColumnID { get; }
        public abstract int OrderGridColumnID { get; }
        public abstract int BackOrderGridColumnID { get; }
        public abstract int UnitGridColumnID { get; }
        public abstract int DescGridColumnID { get; }
        public abstract int PricecGridColumnID { get; }
        public abstract int AmountGridColumnID { get; }
        public abstract string LedgerPrefLanguageChangedAlertMsg { get; }
        /// <summary>
        /// Alert text used by CheckForAdjust when a discounted cash invoice's tax details can't be
        /// linked.
        /// </summary>
        protected abstract string AdjustOldVersionTaxString { get; }
        /// <summary>
        /// Alert text shown by SetCheckJournalForAdjust when an imported entry came from an order.
        /// The order link is then dropped.
        /// </summary>
        protected abstract string AdjustImportEntryNoUpdateOrder { get; }
        /// <summary>
        /// Warning shown when the linked order was recorded after the invoice, so the order is not
        /// adjusted.
        /// </summary>
        protected abstract string NoAdjustOrderWarningString { get; }
        #endregion

        #region Instance Methods (Abstract)
        /// <summary>
        /// Called by FillDefaultGridInfo after the description column and before the account
        /// column. The derived journal adds its price, amount and tax columns here.
        /// </summary>
        protected abstract void FillPriceAndTaxColumnsInfo();
        /// <summary>
        /// Called once, by the FreightLine getter, which then clears the row and gives it the
        /// freight linked account.
        /// </summary>
        protected abstract APARInvoiceRow CreateFreightLine();
        #endregion

        #region Instance Properties (Freight-related)
        public APARInvoiceRow FreightLine
        {
            get
            {
                // Lazy creation means the first read, even from Reset or a property notification,
                // builds the line. The line then takes the linked account current at that moment.
                if (m_freighLine == null)
                {
                    m_freighLine = CreateFreightLine();
                    m_freighLine.Clear();
                    m_freighLine.AccountNum = (APARJournal as InvoiceModel).FreightLinkedAccount;
                }
                return m_freighLine;
            }
        }

        /// <summary>
        /// Setting the freight amount rebuilds the line's amount in the journal currency, resets
        /// its taxes and recalculates them. An unchanged value raises no notification.
        /// </summary>
        public Money FreightAmount
        {
            get { return FreightLine.LineAmount; }
            set
            {
                if (FreightLine.LineAmount != value)
                {
                    PrePropertySet("FreightAmount", FreightAmount, value);
                    try
                    {
                        // Only the numeric part of the incoming value is kept, and the journal's
                        // currency is applied. A value tagged with another currency is therefore
                        // taken as journal currency.
                        FreightLine.LineAmount = new Money(value.Amount, APARJournal.CurrencyUsed);
                        FreightLine.CheckAndResetLineTaxes();
                        FreightLine.RealAmount = FreightLine.LineAmount;
                        RecalculateFreightTax();
                    }
                    finally
                    {
                        // The notification sits in finally, so listeners see the stored value even
                        // when the tax recalculation throws.
                        PostPropertySet("FreightAmount", FreightAmount);
                    }
                }
            }
        }

        /// <summary>
        /// A typed code is checked by ValidateFreightTaxCode before it is stored.
        /// </summary>
        [ValidationMethod("ValidateFreightTaxCode", typeof(APARInvoiceUtil))]
        [DependsOn("FreightAmount")]
        public string FreightTaxCode
        {
            get
            {
                return FreightLine.TaxCodeString;
            }
            set
            {
                if (FreightTaxCode == value)
                {
                    return;
                }

                PrePropertySet("FreightTaxCode", FreightTaxCode, value);
                try
                {
                    // The ID is resolved under the journal's TaxRevision, and the string is then
                    // rebuilt from that ID. The stored text is the cache's form of the code, not
                    // the text as typed.
                    FreightLine.TaxCodeID = TaxInfoCache.Instance.GetTaxCodeId(value, TaxRevision);
                    FreightLine.TaxCodeString =
                        TaxInfoCache.Instance.GetTaxCodeString(FreightLine.TaxCodeID,
                                                                                       TaxRevision);
                    RecalculateFreightTax();
                }
                finally
                {
                    PostPropertySet("FreightTaxCode", FreightTaxCode);
                }
            }
        }
        
        /// <summary>
        /// A fixed localized label for the selector. It does not depend on the freight line's
        /// current code.
        /// </summary>
        public string FreightTaxCodeNameForSelector
        {
   	        get	
		    {
                return SimplyLanguage.Instance.GetString("taxdef", "TAXCODEMISC");
		    }
        }

        /// <summary>
        /// Lets the first-authority freight tax be typed directly. The amount is pushed into the
        /// line for FirstTaxAuth and journal totals are rebuilt without calling CalculateLineTax,
        /// so the typed figure is kept.
        /// </summary>
        public Money FreightFirstTaxTotal
        {
            get { return FirstFrieghtTaxAmount; }
            set
            {
                if (FirstFrieghtTaxAmount != value)
                {
                    PrePropertySet("FreightFirstTaxTotal", FreightFirstTaxTotal, value);
                    try
                    {
                        FirstFrieghtTaxAmount = value;
                        FreightLine.UpdateTaxAmount(FirstFrieghtTaxAmount.Amount, FirstTaxAuth);
                        RecalculateTaxAndRebuildJourEnt(FreightLine);
                    }
                    finally
                    {
                        PostPropertySet("FreightFirstTaxTotal", FreightFirstTaxTotal);
                    }
                }
            }
        }

        /// <summary>
        /// Storage for the first freight tax total is left to the derived journal. The setter above
        /// writes here before updating the line.
        /// </summary>
        protected abstract Money FirstFrieghtTaxAmount { get; set; }

        /// <summary>
        /// Same flow as FreightFirstTaxTotal, for SecondTaxAuth and SecondFrieghtTaxAmount.
        /// </summary>
        public Money FreightSecondTaxTotal
        {
            get { return SecondFrieghtTaxAmount; }
            set
            {
                if (SecondFrieghtTaxAmount != value)
                {
                    PrePropertySet("FreightSecondTaxTotal", FreightSecondTaxTotal, value);
                    try
                    {
                        SecondFrieghtTaxAmount = value;
                        FreightLine.UpdateTaxAmount(SecondFrieghtTaxAmount.Amount, SecondTaxAuth);
                        RecalculateTaxAndRebuildJourEnt(FreightLine);
                    }
                    finally
                    {
                        PostPropertySet("FreightSecondTaxTotal", FreightSecondTaxTotal);
                    }
                }
            }
        }

        protected abstract Money SecondFrieghtTaxAmount { get;  set; }

        /// <summary>
        /// Read straight from the freight line's tax amount. It has no setter, so it changes only
        /// through recalculation or loading.
        /// </summary>
        public Money FreightTotalTaxAmt
        {
            get { return FreightLine.TaxLineAmount; }
        }
        
        [DependsOn("FreightTaxCode")]
        public bool FirstFreightTaxEnabled
        {
            // The first freight tax can be typed only when the freight tax code ID is at least 11
            // and IsTaxExempt finds the first authority not exempt for that code.
            get { return (FreightLine.TaxCodeID >= 11 && !IsTaxExempt(FirstTaxAuth)); }
        }

        [DependsOn("FreightTaxCode")]
        public bool SecondFreightTaxEnabled
        {
            // Same test as FirstFreightTaxEnabled, applied to the second tax authority.
            get { return (FreightLine.TaxCodeID >= 11 && !IsTaxExempt(SecondTaxAuth)); }
        }


        public bool FreightAllocated
        {
            get { return FreightLine.IsAllocated; }
        }

        /// <summary>
        /// Non-invoice documents never allocate freight. While editing, the linked account must
        /// surely allow allocation and there must be a nonzero amount to allocate. In lookup it
        /// simply mirrors whether the freight already carries an allocation.
        /// </summary>
        [DependsOn("FreightAmount")]
        public bool EnableFreightAlloc
        {
            get
            {
                if (!InvoiceJournal.IsInvoice)
                {
                    return false;
                }

                if (!IsLookupMode)
                {
                    if (AcctNum.CanAllocAcctForSure(FreightLine.AccountNum))
                    {
                        return FreightLine.AmountToAlloc.NotZero();
                    }
                    return false;
                }
                else
                {
                    return FreightAllocated;
                }
            }
        }
        #endregion

        #region Instance Property Overrides
        /// <summary>
        /// Counts the freight line as one extra allocation line. With 3 item lines this returns 4,
        /// and GetJourLineByIndex(3) returns the freight line.
        /// </summary>
        public override int AllocLinesCount
        {
            get { return base.AllocLinesCount + 1; }
        }
        #endregion

        #region Instance Properties (Terms & Discount)
        /// <summary>
        /// Each term setter raises notifications only when the value actually changes, so
        /// ResetTerms with the same values is silent.
        /// </summary>
        public double DiscPerTerm
        {
            get { return m_discPerTerm; }
            set
            {
                if (m_discPerTerm != value)
                {
                    PrePropertySet("DiscPerTerm", DiscPerTerm, value);
                    try
                    {
                        m_discPerTerm = value;
                    }
                    finally
                    {
                        PostPropertySet("DiscPerTerm", DiscPerTerm);
                    }
                }
            }
        }

        public int DiscDayTerm
        {
            get { return m_discDayTerm; }
            set
            {
                if (m_discDayTerm != value)
                {
                    PrePropertySet("DiscDayTerm", DiscDayTerm, value);
                    try
                    {
                        m_discDayTerm = value;
                    }
                    finally
                    {
                        PostPropertySet("DiscDayTerm", DiscDayTerm);
                    }
                }
            }
        }

        public int DiscNetTerm
        {
            get { return m_netDayTerm; }
            set
            {
                if (m_netDayTerm != value)
                {
                    PrePropertySet("DiscNetTerm", DiscNetTerm, value);
                    try
                    {
                        m_netDayTerm = value;
                    }
                    finally
                    {
                        PostPropertySet("DiscNetTerm", DiscNetTerm);
                    }
                }
            }
        }
        #endregion

        #region Instance Properties (AdjustMode/LookupMode)
        /// <summary>
        /// Plain flag with no notification. It is set while preparing an adjustment and read during
        /// posting and order handling.
        /// </summary>
        public bool FromOrder
        {
            get { return m_fromOrder; }
            set { m_fromOrder = value; }
        }

        public bool AdjustCashInvoice
        {
            get { return m_adjustCashInvoice; }
            set { m_adjustCashInvoice = value; }
        }


        /// <summary>
        /// Project allocation is hidden for any document that is not an invoice.
        /// </summary>
        public override bool HideProjAlloc
        {
            get
            {
                return !InvoiceJournal.IsInvoice;
            }
        }

        /// <summary>
        /// The base lookup option is cast directly, so the journal must hold an
        /// InvoiceJournalLookupOption for this to work.
        /// </summary>
        public InvoiceJournalLookupOption InvoiceJournalLookupOption
        {
            get
            {
                return (InvoiceJournalLookupOption)APARJournalLookupOption;
            }
            set
            {
                APARJournalLookupOption = value;
            }
        }

        #endregion

        #region Instance Properties (Bilingual)
        public int PreferredLanguage
        {
            get { return m_preferredLanguage; }
            set { m_preferredLanguage = value; }
        }

        /// <summary>
        /// Unlike PreferredLanguage, this flag raises notifications, so bound controls can react
        /// when the language mismatch changes.
        /// </summary>
        public bool LanguagePrefChanged
        {
            get { return m_languagePrefChanged; }
            set
            {
                if (m_languagePrefChanged != value)
                {
                    PrePropertySet("LanguagePrefChanged", LanguagePrefChanged, value);
                    try
                    {
                        m_languagePrefChanged = value;
                    }
                    finally
                    {
                        PostPropertySet("LanguagePrefChanged", LanguagePrefChanged);
                    }
                }

            }
        }
        #endregion

        #region Instance Properties (Protected)
        /// <summary>
        /// Uses an as-cast, so this is null when the journal is not an InvoiceModel.
        /// </summary>
        protected InvoiceModel InvoiceJournal
        {
            get { return APARJournal as InvoiceModel; }
        }

        protected bool LookupDiscBeforeTax
        {
            get { return m_lookupDiscBeforeTax; }
            set { m_lookupDiscBeforeTax = value; }
        }
        #endregion

        #region Invoice Journal
        /// <summary>
        /// Reloads ledger details for the invoice in lookup, from its original ledger ID. The
        /// stored invoice record is loaded first because SetUpLedgerRecord needs its language. Row
        /// text is refreshed only when that step changed the preferred language, and currency
        /// handling runs last.
        /// </summary>
        public override void ResetLedgerEntry(int originalLedgerID)
        {
            //preferred langauge
            int oldLangPref = PreferredLanguage;
            // Tells SetUpLedgerRecord whether the original ledger still exists. The language is
            // taken from the ledger only when it is new (ID 0) or still on file.
            bool findLedger = APARJournal.APARDiff.CreateAPARDataService().IsLedgerRecExists(originalLedgerID);

            InvoiceLookup itLookup = new InvoiceLookup();
            itLookup.Load(APARJournal.CurrentJournalLookupOption.ITRecord.Id);

            SetUpLedgerRecord(originalLedgerID, findLedger, itLookup);
            if (oldLangPref != PreferredLanguage)
            {
                RefreshBilingualFields(oldLangPref, PreferredLanguage);
            }

            HandleCurrency(APARJournal.CurrentJournalLookupOption.ITRecord, false);
        }

        /// <summary>
        /// Hook for derived journals. This base always reports the account column as shown.
        /// </summary>
        public virtual bool IsAccountColumnHidden()
        {
            return false;
        }

        /// <summary>
        /// After the base reset, the freight line is zeroed, set to NoneTax with a blank code and
        /// cleared of tax details. Because the fields are set directly, no tax recalculation runs,
        /// so the five notifications are raised by hand. Terms are then reloaded from the current
        /// ledger.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            FreightLine.LineAmount = FreightLine.RealAmount = FreightLine.TaxLineAmount = new Money(0);
            FreightLine.TaxCodeID = (int)TaxCodeInvoice.NoneTax;
            FreightLine.TaxCodeString = "";
            FreightLine.TaxDetails.Clear();
            PostPropertySet("FreightAmount", FreightAmount);
            PostPropertySet("FreightTaxCode", FreightTaxCode);
            PostPropertySet("FreightTotalTaxAmt", FreightTotalTaxAmt);
            PostPropertySet("FreightFirstTaxTotal", FreightFirstTaxTotal);
            PostPropertySet("FreightSecondTaxTotal", FreightSecondTaxTotal);
            // Reads CurrentAPARLedger, so a current ledger must be available when Reset runs.
            ResetTerms();
        }

        /// <summary>
        /// Writes the ledger-side transactions for the invoice, in two paths: cash invoices
        /// (payment and discount lines) and non-cash invoices (terms and prepayments). In adjust
        /// mode the original transaction is first removed, reversed or replaced. It returns false
        /// at the first failing database step, and later steps don't run.
        /// </summary>
        public virtual bool PostTransAndDetail()
        {
            // Matters only in adjust mode. It is cleared when the ledger is on file and set again
            // whenever the original transaction was removed or reversed, which makes the code add
            // a new transaction rather than replace the old one.
            bool addPrepay = true;
            double discAmtHome;
            double diffHome;

            APARTrans transHeader = APARJournal.APARDiff.CreateAPARTrans();
            APARTransDetail transDetail = APARJournal.APARDiff.CreateAPARTransDetail();
            // Home-currency decimal places, used to cut home amounts below.
            short decimals = Currencies.Instance.GetHomeCurrencyDec();


            // The header and detail are filled once with the invoice total. The cash path copies
            // the detail into the payment and discount lines. The non-cash prepay step later
            // reuses these same objects after they are written.
            CopyTransHeadAndDtlData(transHeader, transDetail);

            if (APARJournal.IsCurrentAPARLedOnFile)
            {
                addPrepay = false;
            }

            // Audit stamp of the looked-up record, passed to remove, reverse and replace so they
            // can check the stored entry.
            AuditStamp auditStamp = APARJournal.CurrentJournalLookupOption.VCRecordAuditStamp;


            #region Handle Prepaid Transaction Before Ledger Check
            ITRec itRec = APARJournal.CurrentJournalLookupOption.ITRecord;
            if (InvoiceJournal.IsCashTrans)
            {
                // Adjusting a cash invoice. If the original was cash, or the ledger is unchanged,
                // the original transaction is removed; it is skipped when no ledger was recorded
                // or Challan is set. Otherwise the ledger changed, and the old ledger's entry is
                // reversed using the original currency, prepaid amount and exchange rate.
                if (IsAdjustMode)
                {
                    int currentLedgerID = APARJournal.ActualAPARLedgerID;
                    if (AdjustCashInvoice || currentLedgerID == itRec.VenCusId)
                    {
                        if (!itRec.Challan && itRec.VenCusId > 0)
                        {
                            if (!APARJournal.RemoveATransaction(itRec.VenCusId, OrigSourceNum, default(VYDTYPE), SimplySystem.Instance.SharedMode, auditStamp))
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        if (currentLedgerID != itRec.VenCusId)
                        {
                            if (itRec.VenCusId > 0)
                            {
                                if (!ReverseATransaction(itRec.VenCusId, OrigSourceNum, default(VYDTYPE), CurrentLookupJourNum, itRec.CurIdUsed, JourEditRec.DateComment2, JourEditRec.Comment2, itRec.PrePAmt, itRec.ExchRate, auditStamp))
                                {
                                    return false;
                                }
                            }
                        }
                    }
                    addPrepay = true;//we need to add a new one in either case
                }


                // A ledger that is not on file gets no ledger transactions; only the reversal work
                // above applies.
                if (InvoiceJournal.IsCurrentAPARLedOnFile)
                {
                    //only add the data when original ledger is changed or we are not adjusting
                    if (!IsAdjustMode || addPrepay)
                    {
                        if (!APARJournal.AddTransDataToDatabase(transHeader, transDetail, true))
                        {
                            return false;
                        }

                        // The payment line starts as a copy of the invoice detail. It then takes
                        // the cheque string as source and the cheque header ID.
                        APARTransDetail payLine = APARJournal.APARDiff.CreateAPARTransDetail();
                        transDetail.CopyTo(payLine);
                        payLine.Source = InvoiceJournal.StringChequeForPost;
                        payLine.ChequeID = ChequeHeaderID;

                        //if discount is applied, post discount amount as add transactions
                        discAmtHome = 0;
                        // A discount becomes its own line of TransType 2 with the amount negated.
                        // Its home amount is the amount times the rate, not cut to decimals.
                        // Example: 10.00 at rate 1.3 gives Amount -10 and AmountHome -13.
                        if (InvoiceJournal.DiscountAmt.NotZero())
                        {
                            APARTransDetail discLine = APARJournal.APARDiff.CreateAPARTransDetail();
                            payLine.CopyTo(discLine);
                            discLine.TransType = 2;
                            discLine.Amount = InvoiceJournal.DiscountAmt.Amount * -1;
                            //foreign currency, home currency is not editable
                            discLine.AmountHome = new Money(discLine.Amount * InvoiceJournal.ExchRate);
                            discAmtHome = discLine.AmountHome.Amount;

                            if (!APARJournal.AddTransDetailToDatabase(discLine))
                            {
                                return false;
                            }
                        }

                        // Payment line of TransType 1. For cash that is not a credit card, the
                        // bank account is the account the payment came from.
                        payLine.TransType = 1;
                        //add the balance
                        if (InvoiceJournal.IsCashTrans && !InvoiceJournal.PaidByCreditCard)
                        {
                            payLine.BankAccount = InvoiceJournal.PaidByAccount;
                        }
                        // Balance paid = total minus discount, cut to the currency's decimals,
                        // then negated. Example: total 105.00 and discount 2.10 give -102.90.
                        if (InvoiceJournal.DiscountAmt.NotZero())
                        {
                            payLine.Amount = MiscDll.DiscardDecs(InvoiceJournal.TotalAmount.Amount - InvoiceJournal.DiscountAmt.Amount, InvoiceJournal.CurrencyUsed.DecPlace) * -1;
                        }
                        else
                        {
                            payLine.Amount = InvoiceJournal.TotalAmount.Amount * -1;
                        }
                        payLine.AmountHome = new Money(payLine.Amount * InvoiceJournal.ExchRate);


                        //home amount needs to be specialized minus discount amount
                        if (!InvoiceJournal.CurrencyUsed.IsHome)
                        {
                            diffHome = MiscDll.DiscardDecs(MiscDll.DiscardDecs(InvoiceJournal.TotalAmount.Amount * InvoiceJournal.ExchRate, decimals) + payLine.AmountHome.Amount + discAmtHome, decimals);
                            if (diffHome != 0)
                            {
                                payLine.AmountHome -= diffHome;
                            }
                        }

                        if (!APARJournal.AddTransDetailToDatabase(payLine))
                        {
                            return false;
                        }

                        #region Check whether cheque number is duplicate
                        //only check this when we are actually posting the batch and cheque number is visible
                        if (SimplySystem.Instance.SharedMode && InvoiceJournal.PaidByCheque
                            && !IsAdjustMode && !InvoiceJournal.IsLookupMode)
                        {
                            string cashString = SimplyLanguage.Instance.GetString("Journal", "CASHSTRING");
                            if (cashString != InvoiceJournal.StringChequeForPost)
                            {
                                if (InvoiceJournal.APARDiff.CreateAPARDataService().NumOfInvoiceTransBySourceBank(InvoiceJournal.ActualAPARLedgerID, InvoiceJournal.StringChequeForPost, 1, InvoiceJournal.PaidByAccount.AcctNumAsID) > 1)
                                {
                                    string msg = SimplyLanguage.Instance.GetString("Alert", "ALRTDUPCHQ");

                                    msg = string.Format(msg, SimplyLanguage.Instance.GetString("Chqprnt", "CHQPRNTCDCHQ"));
                                    SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.DuplicateChequeNumber, msg));
                                    // Returns false after the invoice and payment lines have
                                    // already been added above.
                                    return false;
                                }
                            }
                        }
                        #endregion
                    }
                    else //replace the existing one
                    {
                        bool emailPosted = false;
                        if (!APARJournal.ReplaceATransaction(transHeader, transDetail, OrigSourceNum, default(VYDTYPE), CurrentLookupJourNum, InvoiceJournal.CurrencyUsed.ID, SimplySystem.Instance.SharedMode, auditStamp, JourEditRec.DateComment2, JourEditRec.Comment2, ref emailPosted))
                        {
                            return false;
                        }
                    }
                }
            }
            else
            {

                // Terms are written into the header only here, for non-cash invoices whose ledger
                // is on file.
                if (InvoiceJournal.IsCurrentAPARLedOnFile)
                {
                    //will do that only here
                    transHeader.DiscPercent = DiscPerTerm;
                    transHeader.DiscDay = (short)DiscDayTerm;
                    transHeader.NetDay = (short)DiscNetTerm;
                }

                // Adjusting a non-cash invoice. If the original was cash, it is removed and a new
                // entry is added. If the ledger changed, the old ledger's entry is reversed and a
                // new one added. If the ledger is the same, addPrepay stays false and the entry is
                // replaced below.
                if (IsAdjustMode)
                {
                    if (AdjustCashInvoice)
                    {

                        if (itRec.VenCusId > 0)
                        {
                            if (!APARJournal.RemoveATransaction(itRec.VenCusId, OrigSourceNum, default(VYDTYPE), SimplySystem.Instance.SharedMode, auditStamp))
                            {
                                return false;
                            }
                        }
                        addPrepay = true;
                    }
                    else
                    {
                        if (APARJournal.ActualAPARLedgerID != itRec.VenCusId)
                        {
                            if (itRec.VenCusId > 0)
                            {
                                if (!ReverseATransaction(itRec.VenCusId, OrigSourceNum, default(VYDTYPE), CurrentLookupJourNum, itRec.CurIdUsed, JourEditRec.DateComment2, JourEditRec.Comment2, itRec.PrePAmt, itRec.ExchRate, auditStamp))
                                {
                                    return false;
                                }

                                addPrepay = true;
                            }
                        }
                    }
                }



                if (InvoiceJournal.IsCurrentAPARLedOnFile)
                {
                    //only add the data when original vendor changed or we are not adjusting
                    if (!IsAdjustMode || addPrepay)
                    {
                        if (!APARJournal.AddTransDataToDatabase(transHeader, transDetail, true))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        //replace the prepaid
                        if (itRec.VenCusId > 0)
                        {
                            bool emailPosted = false;
                            if (!APARJournal.ReplaceATransaction(transHeader, transDetail, OrigSourceNum,
                                               default(VYDTYPE), CurrentLookupJourNum, InvoiceJournal.CurrencyUsed.ID,
                                               SimplySystem.Instance.SharedMode, auditStamp,
                                               JourEditRec.DateComment2, JourEditRec.Comment2, ref emailPosted))
                            {
                                return false;
                            }
                        }
                    }


                    //the pre-paid does get increased, need to add the prepaid insert
                    if (IsAdjustMode && itRec.PrePAmt != 0 && !addPrepay)
                    {
                        APARTrans newTransHeader = (APARTrans)(transHeader.Clone());
                        APARTransDetail newTransDetail = (APARTransDetail)(transDetail.Clone());

                        newTransHeader.Source = newTransDetail.Source = InvoiceJournal.StringSourceForPost;
                        newTransHeader.TransType = newTransDetail.TransType = 1;

                        double newPrepayAmt = itRec.PrePAmt;
                        newTransDetail.Amount = newPrepayAmt;
                        //adjusted invoice must use the original ex rate
                        newTransHeader.ExchRate = newTransDetail.ExchRate = itRec.ExchRate;
                        newTransDetail.AmountHome = new Money(MiscDll.DiscardDecs(newTransDetail.Amount * newTransDetail.ExchRate, decimals));

                        if (!APARJournal.AddTransDataToDatabase(newTransHeader, newTransDetail))
                        {
                            return false;
                        }
                    }

                    //only if secondpay amt is not 0, add another trans.
                    if (InvoiceJournal.IsPrePayOrder && !InvoiceJournal.IsCashTrans && InvoiceJournal.PrePayAmount.NotZero())
                    {

                        transHeader.Source = transDetail.Source = InvoiceJournal.StringSourceForPost;
                        transHeader.TransType = transDetail.TransType = 1;

                        transDetail.Amount = -1 * InvoiceJournal.PrePayAmount.Amount;
                        transDetail.AmountHome = new Money(MiscDll.DiscardDecs(transDetail.Amount * transDetail.ExchRate, decimals));

                        if (!APARJournal.AddTransDataToDatabase(transHeader, transDetail))
                        {
                            return false;
                        }
                    }
                }
            }

            #region Handle PrePaid Remove
            // The original prepayment detail is deleted by its ID after either path has posted,
            // whenever an adjusted invoice had a nonzero prepayment.
            if (IsAdjustMode && itRec.PrePaid && itRec.PrePAmt != 0)
            {
                if (!RemoveATransactionByID(itRec.PPId))
                {
                    return false;
                }
            }
            #endregion
            #endregion

            return true;
        }

        /// <summary>
        /// Orders and quotes can't be adjusted through this path.
        /// </summary>
        public override bool AdjustFromLookup()
        {
            if (!InvoiceJournal.IsInvoice)
            {
                return false;
            }
            return base.AdjustFromLookup();
        }

        /// <summary>
        /// Writes a credit note for a ledger. A foreign invoice with an exchange difference (cut to
        /// home decimals) first posts that difference against the module link account through
        /// ReverseRegl. The credit note is then added as TransType 0, with its source from
        /// GetDefCrNoteNumber.
        /// </summary>
        protected override bool CreateCreditNote(Money amount, double homeCurrencyAmount, double exchDifference, int currencyId,
                                  bool foreignInvoice, string source, int venCenId, DateTime? invoiceDate, DateTime? dateComment2, string comment2, int journalNumber)
        {
            short decimals = Currencies.Instance.GetHomeCurrencyDec();


            exchDifference = MiscDll.DiscardDecs(exchDifference, decimals);
            if (foreignInvoice && exchDifference != 0)
            {
                APARJournal.ReverseRegl(APARJournal.APARDiff.ModuleLinkAccount, source, invoiceDate, journalNumber, exchDifference, dateComment2, comment2);
            }

            APARTrans trans = APARJournal.APARDiff.CreateAPARTrans();
            APARTransDetail detail = APARJournal.APARDiff.CreateAPARTransDetail();

            string creditNoteSource = InvoiceJournal.GetDefCrNoteNumber(venCenId, source, amount, true);

            trans.Source = detail.Source = creditNoteSource;
            trans.Date = detail.Date = invoiceDate;
            trans.TransType = detail.TransType = 0;
            detail.Amount = amount.Amount;
            // For foreign notes the rate is home amount divided by amount, for example 125.00 /
            // 100 = 1.25. It is cut to 7 decimals only when there is no exchange difference. A
            // zero amount or a home-currency note stores rate 0, avoiding division by a zero
            // amount.
            if (foreignInvoice)
            {
                if (amount.Amount != 0)
                {
                    if (exchDifference != 0)
                    {
                        trans.ExchRate = homeCurrencyAmount / amount.Amount;
                    }
                    else
                    {
                        trans.ExchRate = MiscDll.DiscardDecs(homeCurrencyAmount / amount.Amount, 7);
                    }
                }
                else
                {
                    trans.ExchRate = 0;
                }
            }
            else
            {
                trans.ExchRate = 0;
            }
            detail.ExchRate = trans.ExchRate;

            // Home amount = amount times rate, cut to home decimals. Home-currency notes store 0
            // because the amount is already home.
            if (foreignInvoice)
            {
                detail.AmountHome = new Money(MiscDll.DiscardDecs(amount.Amount * detail.ExchRate, decimals));
            }
            else
            {
                detail.AmountHome = new Money(0);
            }


            trans.IsForeign = foreignInvoice;
            trans.CurrencyID = currencyId;
            trans.APARLedgerID = venCenId;


            if (!APARJournal.AddTransDataToDatabase(trans, detail))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Keeps only the code part before the dash separator of the selected item's display text,
        /// then goes through FreightTaxCode so validation, tax recalculation and notifications all
        /// run.
        /// </summary>
        public void SetFreightTaxCode(IListItem taxCodeItem)
        {
            FreightTaxCode = ListItemCollectionBase.CodeBeforeCombineString(taxCodeItem.DisplayString, SimplyFormat.GetDashString());
        }

        #region Validating Methods
        /// <summary>
        /// The cell value is either a location-bound inventory record or raw typed text. Typed text
        /// becomes a record carrying only the part code. Outside shared mode an unchanged item
        /// returns early; in shared mode the row is always reinitialised.
        /// </summary>
        public virtual void InventItem_Validating(Object sender, GridValidEventArgs args)
        {
            APARInvoiceRow row = args.SelectedLine as APARInvoiceRow;
            InventListRecByLocation invtRecByLocation = args.CurrentItem as InventListRecByLocation;
            InventListRec newListRec = null;
            APARInvoiceRow rowForValidItem=null;
            if (invtRecByLocation != null)
            {
                newListRec = invtRecByLocation.ListRec;
            }
            if (newListRec == null)
            {
                newListRec = new InventListRec();
                newListRec.PartCode = args.CurrentItem as string;				
            }
            bool inventChanged = newListRec.ID != row.InventID || newListRec.PartCode != row.InventNumber;
            if (!inventChanged && !SimplySystem.Instance.SharedMode)
            {
                return;
            }
            // Rejects an item that is open with unsaved changes in the inventory ledger, so the
            // row doesn't pick up stale data.
            if (JournalSupportUtil.IsInvOpenAndDirtyOnInvLed(newListRec.PartCode, "ALRTINVLEDNOTSAVED"))
            {
                args.Valid = false;
                return;
            }
            if (IsAdjustMode)
            {
                // While adjusting an invoice, replacing a serial-numbered item whose saved line
                // has a serial-number transaction is allowed only if that transaction can be
                // reversed. The alert text depends on the quantity sign and names the book
                // reported back.
                if (inventChanged && CompOther.Instance.InvSNum && row.ItemRecord.SerialNum && IsInvoice())
                {
                    InvtSerialNumberTransac snTransac = row.SerialNumTransac;
                    if (snTransac != null && snTransac.ITRLineNum > 0)
                    {
                        int bookId;
                        if (!snTransac.CanReverseOrigTransac(out bookId))
                        {
                            string key;
                            int errorID;
                            if (row.Quantity > 0)
                            {
                                key = "SNUM_CLEAR_ITEM_ALREADYINSTOCK";
                                errorID = 9072;
                            }
                            else
                            {
                                key = "SNUM_CLEAR_ITEM_NOTINSTOCK";
                                errorID = 9071;
                            }
                            string msg = SimplyLanguage.Instance.GetString("SerialNumber", key);
                            msg = String.Format(msg, row.InventNumber, bookId);
                            SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ModuleProblem, msg, errorID));
                            args.Valid = false;
                            return;
                        }
                        rowForValidItem=row;
                        rowForValidItem.InventNumber = row.InventNumber;
                    }
                }
            }
            // The row receives the new record and whether it changed, and rebuilds its own fields
            // from it.
            row.InitializeWithInventoryChange(newListRec, inventChanged);

        }

        /// <summary>
        /// The grid hands the typed value as a boxed double. The row applies it and decides whether
        /// it is valid.
        /// </summary>
        public virtual void Quantity_Validating(Object sender, GridValidEventArgs args)
        {
            APARInvoiceRow row = args.SelectedLine as APARInvoiceRow;
            double newQuantity = (double)args.CurrentItem;
            args.Valid = row.SetupNewQuantity(newQuantity);
        }

        public virtual void Order_Validating(Object sender, GridValidEventArgs args)
        {
            APARInvoiceRow row = args.SelectedLine as APARInvoiceRow;
            double newOrder = (double)args.CurrentItem;
            args.Valid = row.SetupNewOrder(newOrder);
        }

        public virtual void Remaining_Validating(Object sender, GridValidEventArgs args)
        {
            APARInvoiceRow row = args.SelectedLine as APARInvoiceRow;
            double newRemaining = (double)args.CurrentItem;
            args.Valid = row.SetupNewRemaining(newRemaining);
        }

        /// <summary>
        /// Supplies the unit choices for the current row's item.
        /// </summary>
        public virtual void Unit_BuildList(Object sender, GridEventArgs args)
        {
            APARInvoiceRow row = args.SelectedLine as APARInvoiceRow;
            args.CurrentItem = row.BuildUnitList();
        }

        /// <summary>
        /// A chosen list entry gives a unit type and its display text. Free text gives type 0 with
        /// the raw text. args.Valid is not set here, so the unit is always accepted.
        /// </summary>
        public virtual void Unit_Validating(Object sender, GridValidEventArgs args)
        {
            APARInvoiceRow row = args.SelectedLine as APARInvoiceRow;
            ListItemBase unit = args.CurrentItem as ListItemBase;
            short unitTypeInGrid = 0;
            string unitInString = "";

            if (unit != null)
            {
                unitTypeInGrid = (short)unit.ID;
                unitInString = unit.DisplayString;
            }
            else
            {
                unitInString = args.CurrentItem as string;
            }

            row.SetupNewUnit(unitTypeInGrid, unitInString);
        }

        /// <summary>
        /// The row turns the raw cell value into a price before applying it, so parsing stays in
        /// the row.
        /// </summary>
        public virtual void Price_Validating(Object sender, GridValidEventArgs args)
        {
            APARInvoiceRow row = args.SelectedLine as APARInvoiceRow;
            args.Valid = row.SetupNewPrice(row.GetNewPrice(args.CurrentItem));
        }

        public virtual void Amount_Validating(Object sender, GridValidEventArgs args)
        {
            APARInvoiceRow row = args.SelectedLine as APARInvoiceRow;
            args.Valid = row.SetupNewAmount((double)args.CurrentItem);
        }
        #endregion

        #region Methods (Static Validating)
        /// <summary>
        /// Blank text means NoneTax and is valid. Other text must match an entry in this journal's
        /// tax-code list, compared using the localized dash separator. IDs at or below EmptyData,
        /// including no match, give an Invalid problem. Null means valid.
        /// </summary>
        private static ValidationProblem ValidateFreightTaxCode(ValidatingComponent target, string propertyName, object value, ValidationMethodAttribute attribute)
        {
            string displayString = (string)value;
            ValidationProblem ret = null;
            APARInvoiceUtil vm = target as APARInvoiceUtil;
            int id = (int)TaxCodeInvoice.EmptyData;

            if (MiscDll.IsStringAllBlanks(displayString))
            {
                id = (int)TaxCodeInvoice.NoneTax;
            }
            else
            {
                IListItem taxCodeItem = vm.CreateTaxCodeList().FindItemByDisplayString(displayString, SimplyLanguage.Instance.GetString("Journal", "TAX_DASH"));
                if (taxCodeItem != null)
                {
                    id = taxCodeItem.ID;
                }
            }

            if (id <= (int)TaxCodeInvoice.EmptyData)
            {
                ret = new ValidationProblem(ValidationResult.Invalid, target, propertyName, "");
            }

            return ret;
        }
        #endregion
        #endregion

        #region Grid Info
        /// <summary>
        /// The order of these calls sets each column's position in the list. The derived price/tax
        /// columns go between description and account, and FillOtherColumnsInfo adds anything
        /// further.
        /// </summary>
        protected override void FillDefaultGridInfo()
        {
            base.FillDefaultGridInfo();
            InvoiceGridInfo.ColumnList.Add(CreateInventoryColumnInfo());
            InvoiceGridInfo.ColumnList.Add(CreateQuantityColumnInfo());
            InvoiceGridInfo.ColumnList.Add(CreateOrderedColumnInfo());
            InvoiceGridInfo.ColumnList.Add(CreateBackOrderedColumnInfo());
            InvoiceGridInfo.ColumnList.Add(CreateUnitColumnInfo());
            InvoiceGridInfo.ColumnList.Add(CreateDescColumnInfo());
            FillPriceAndTaxColumnsInfo();
            InvoiceGridInfo.ColumnList.Add(CreateAccountColumnInfo());
            InvoiceGridInfo.ColumnList.Add(CreateProjectAllocColumnInfo());
            FillOtherColumnsInfo();
            InvoiceGridInfo.SetDefaultDisplayOrder();
        }
        #endregion

        #region Instance Methods (Public)
        /// <summary>
        /// The freight line sits at index JournalLines.Count, matching the extra line counted by
        /// AllocLinesCount.
        /// </summary>
        public override IJourLineToAlloc GetJourLineByIndex(int ndx)
        {
            if (ndx == JournalLines.Count)
            {
                return FreightLine;
            }
            return base.GetJourLineByIndex(ndx);
        }

        /// <summary>
        /// The discount amount depends on the new totals, so it is refreshed only after the base
        /// has recomputed them.
        /// </summary>
        public override void UpdateTotals(bool calcTax)
        {
            base.UpdateTotals(calcTax);
            InvoiceJournal.UpdateDiscountAmount(false, false);
        }

        /// <summary>
        /// On a ledger change, row text moves to the new ledger's language. Outside adjust mode,
        /// terms and discount percent also follow the new ledger. While adjusting, the original
        /// invoice's terms are kept.
        /// </summary>
        public override void AfterAPARLedgerChanged()
        {
            base.AfterAPARLedgerChanged();
            int oldLangPref = PreferredLanguage;
            PreferredLanguage = APARJournal.CurrentAPARLedger.LanguagePref;
            RefreshBilingualFields(oldLangPref, PreferredLanguage);
            if (!IsAdjustMode)
            {
                ResetTerms();
                InvoiceJournal.SetDiscountPerOnly(APARJournal.CurrentAPARLedger.DiscPercent);
            }
        }

        /// <summary>
        /// Only raises notifications. It assumes the freight tax figures were already recalculated.
        /// </summary>
        public void UpdateFreightTaxAmount()
        {
            PostPropertySet("FreightTotalTaxAmt", FreightTotalTaxAmt);
            PostPropertySet("FreightFirstTaxTotal", FreightFirstTaxTotal);
            PostPropertySet("FreightSecondTaxTotal", FreightSecondTaxTotal);
        }

        public bool IsInvoice()
        {
            return InvoiceJournal.IsInvoice;
        }

        /// <summary>
        /// The header switches to the quantity-and-serial-numbers text only on invoices when serial
        /// numbers are enabled for the company.
        /// </summary>
        public virtual string GetQuantityColumnHeaderName()
        {
            string columnValue = SimplyLanguage.Instance.GetString("Containr", "CNTSHIP");
            if (IsInvoice() && CompOther.Instance.InvSNum)
            {
                columnValue = SimplyLanguage.Instance.GetString("Containr", "CNTQUANTITY_N_SERIALNUMS");
            }

            return columnValue;
        }


        /// <summary>
        /// Goes through the property setters, so each term that really changes raises its own
        /// notification.
        /// </summary>
        public void ResetTerms(double discPer, short discDay, short netDay)
        {
            DiscPerTerm = discPer;
            DiscDayTerm = discDay;
            DiscNetTerm = netDay;
        }

        public virtual void DisplayFreightLineData()
        {
            PostPropertySet("FreightAmount", FreightAmount);
            PostPropertySet("FreightTaxCode", FreightTaxCode);
            PostPropertySet("FreightTotalTaxAmt", FreightTotalTaxAmt);
            PostPropertySet("FreightFirstTaxTotal", FreightFirstTaxTotal);
            PostPropertySet("FreightSecondTaxTotal", FreightSecondTaxTotal);
        }

        /// <summary>
        /// Splits at the first ", " into at most two parts; the second part is passed through
        /// FormatPost and prefixed with the first and a space. Example: "A, B, C" gives "A " +
        /// FormatPost("B, C"). Text without the separator, or with an empty part before it, is
        /// formatted whole. Empty input gives "".
        /// </summary>
        public string FormatCountryPost(string address)
        {
            string ret = "";
            string[] lines;
            string[] splitStrings = { ", " };

            lines = address.Split(splitStrings, 2, StringSplitOptions.RemoveEmptyEntries);
            if (lines.Length == 0)
            {
                return ret;
            }
            if (lines.Length == 2)
            {
                ret = SimplyFormat.FormatPost(lines[1]);
            }
            else
            {
                ret = SimplyFormat.FormatPost(lines[0]);
            }
            if (lines.Length == 2 && lines[0].Length > 0)
            {
                ret = lines[0] + " " + ret;
            }
            return ret;
        }
        #endregion

        #region Instance Methods (Protected)
        /// <summary>
        /// Used by CheckCalcDiscountSetting to compare the stored discount-before-tax setting with
        /// the ledger's.
        /// </summary>
        protected abstract bool IsCalcDiscountSettingChanged(bool postedDiscBeforeTax, int ledgerID, Sage.Simply.Domain.Entities.Ledger ledger);

        /// <summary>
        /// For a ledger on file, the ledger is reloaded from storage. Its discount percent is used
        /// only when positive, otherwise 0. The discount amount is zeroed and terms are copied from
        /// the ledger. With no ledger on file, terms and discount all go to zero.
        /// </summary>
        public void ResetTermsAndDisc()
        {
            if (InvoiceJournal.IsCurrentAPARLedOnFile)
            {
                APARLedger aparLedger = InvoiceJournal.LedgerChoose.LedgerFactory.CreateLedger() as APARLedger;
                aparLedger.ID = InvoiceJournal.APARLedgerID;
                aparLedger.Load();
                if (aparLedger.DiscPercent > 0)
                {
                    InvoiceJournal.DiscountPercent = aparLedger.DiscPercent;
                }
                else
                {
                    InvoiceJournal.DiscountPercent = 0;
                }
                InvoiceJournal.DiscountAmt = new Money(0);
                ResetTerms(aparLedger.DiscPercent, aparLedger.DiscountDay, aparLedger.NetDay);
            }
            else
            {
                ResetTerms(0, 0, 0);
                InvoiceJournal.DiscountPercent = 0;
                InvoiceJournal.DiscountAmt = new Money(0);
            }
        }

        /// <summary>
        /// Orders and quotes are handed to the order/quote utility, and nothing happens under cash
        /// accounting. The flag reset stays true only when the journal is dirty and the undo
        /// question is not answered Yes.
        /// </summary>
        public void AdjustAPARJournal()
        {
            //reset the order quote journal as well if theyu exists
            if (!InvoiceJournal.IsInvoice)
            {
                InvoiceJournal.OrderQuoteUtility.AdjustAPAROrderQuote();
                return;
            }

            if (CompOther.Instance.IsCashAccounting)
            {
                return;
            }

            bool wasInLookup = IsLookupMode;
            bool reset = true;

            if (!APARJournal.IsDirty || SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.Question, "Journal", "UNDOJOURNAL")) == AlertResult.Yes)
            {
                reset = false;
            }


            // The record ID is cleared first. When the journal was in lookup, the lookup record
            // and its audit stamps are then copied from the current lookup option, and the journal
            // info is reset.
            if (reset)
            {
                APARJournalLookupOption.ITRecordID = 0;
                if (wasInLookup)
                {
                    this.InvoiceJournalLookupOption.ITRecordID = APARJournal.CurrentJournalLookupOption.ITRecordID;
                    this.InvoiceJournalLookupOption.ITRecord = APARJournal.CurrentJournalLookupOption.ITRecord.Clone() as ITRec;
                    this.InvoiceJournalLookupOption.VCRecordAuditStamp = APARJournal.CurrentJournalLookupOption.VCRecordAuditStamp.Clone() as AuditStamp;
                    this.InvoiceJournalLookupOption.JournalEntryAuditStamp = APARJournal.CurrentJournalLookupOption.JournalEntryAuditStamp.Clone() as AuditStamp;
                    this.InvoiceJournalLookupOption.OrderAuditStamp = (APARJournal.CurrentJournalLookupOption as InvoiceJournalLookupOption).OrderAuditStamp.Clone() as AuditStamp;
                }
                APARJournal.ResetJournalInfo(false);
            }
        }

        /// <summary>
        /// Loads the prepayment header, then its order. The completing-order journal is PaidJor -
        /// 1, so PaidJor 42 checks journal 41. A missing order or a computed ID of 0 or less gives
        /// false. Otherwise the result is whether that journal entry carries the Reversed type bit.
        /// </summary>
        public bool IsPaidOrderReversed(int prepaymentID)
        {
            APARTrans prepaidTransHdr = APARJournal.APARDiff.CreateAPARTrans();
            prepaidTransHdr.ID = prepaymentID;
            prepaidTransHdr.Load();
            OrderQuotes orderRec1 = InvoiceJournal.OrderQuoteUtility.CreateOrderQuoteRecord();
            orderRec1.ID = prepaidTransHdr.OrderID;
            if (!orderRec1.Load())
            {
                return false;
            }

            //the journal entry for the completing-order is always jor-1
            int completingOrderJournalId = orderRec1.PaidJor - 1;
            if (completingOrderJournalId <= 0)
            {
                return false;
            }

            JournalEntryTY jourEntryRec1 = new JournalEntryTY();
            jourEntryRec1.ID = completingOrderJournalId;
            jourEntryRec1.Load();

            return (jourEntryRec1.Type & JOURNALTYPES.Reversed) != 0;//whether prepay is being unpaid
        }
        #endregion

        #region Instance Methods (Internal or Protected)
        /// <summary>
        /// The freight line is left out of the item subtotal, so freight is not counted as an item
        /// amount.
        /// </summary>
        protected override void AddLineAmountToSubTotal(ref Money subtotal, InvoiceRow row)
        {
            if (row != FreightLine)
            {
                subtotal = subtotal + row.LineAmount;
            }
        }

        /// <summary>
        /// Builds the invoice's TransType 0 header and detail from the journal. Home amount is
        /// total times rate for foreign currency, otherwise 0. An adjustment carries a copy of the
        /// looked-up audit stamp. A cash-basis date, when the invoice is not a prepaid order, marks
        /// the header cash and reserves the next cash journal ID.
        /// </summary>
        protected virtual void CopyTransHeadAndDtlData(APARTrans transHeader, APARTransDetail transDetail)
        {
            transHeader.Source = transDetail.Source = InvoiceJournal.StringSourceForPost;
            transHeader.APARLedgerID = InvoiceJournal.APARLedgerID;
            transHeader.Date = transDetail.Date = InvoiceJournal.JournalDate;
            transHeader.TransType = transDetail.TransType = 0;
            transDetail.Amount = InvoiceJournal.TotalAmount.Amount;
            transHeader.DiscBeforeTax = InvoiceJournal.CalcDiscBeforeTax();
            transHeader.PreTaxAmt = InvoiceJournal.ComputeInvoiceAmt(transHeader.DiscBeforeTax, InvoiceJournal.TotalAmount.Amount);
            transHeader.IsForeign = !InvoiceJournal.CurrencyUsed.IsHome;
            transHeader.CurrencyID = InvoiceJournal.CurrencyUsed.ID;
            transHeader.ExchRate = transDetail.ExchRate = InvoiceJournal.ExchRate;
            //foreign currency, home currency is not editable           
            transDetail.AmountHome = transHeader.IsForeign ? new Money(transDetail.Amount * InvoiceJournal.ExchRate) : new Money(0);
            transDetail.IsCreditCardTrans = InvoiceJournal.PaidByCreditCard;
            if (IsAdjustMode)
            {
                transDetail.AuditStamp = ((((APARJournal.CurrentJournalLookupOption as InvoiceJournalLookupOption).VCRecordAuditStamp.Clone()) as AuditStamp));
            }

            transHeader.JECashID = 0;
            transHeader.IsCash = InvoiceJournal.APARDiff.IsCashEntry(InvoiceJournal.JournalDate)
                                 && !InvoiceJournal.IsPrePayOrder;
            //while updating the jour num, remember the jeCashIDs
            if (transHeader.IsCash)
            {
                JournalEntryCash tempJeCashRec = new JournalEntryCash();
                transHeader.JECashID = tempJeCashRec.GetNextPID();
            }

        }

        /// <summary>
        /// Besides the base test, an authority counts as exempt when the row's item carries an
        /// exemption for it.
        /// </summary>
        internal override bool IsTaxAuthExempt(InvoiceRow row, TaxAuth taxAuth, TaxCodeDetail taxCodeDtl)
        {
            if (base.IsTaxAuthExempt(row, taxAuth, taxCodeDtl))
            {
                return true;
            }

            APARInvoiceRow aparRow = row as APARInvoiceRow;
            if (TaxInfoCache.IsTaxExempt(aparRow.InvtExempt, taxCodeDtl.TaxAuthID))
            {
                return true;
            }

            return false;
        }

        protected void FillOrderQuoteList()
        {
        }

        /// <summary>
        /// Hook called last in FillDefaultGridInfo. Derived journals add extra columns here; the
        /// base adds none.
        /// </summary>
        protected virtual void FillOtherColumnsInfo()
        {
        }

        /// <summary>
        /// AllowValueNotInList lets a typed part code reach InventItem_Validating as plain text
        /// rather than a list record.
        /// </summary>
        protected virtual GridColumnInfo CreateInventoryColumnInfo()
        {
            return new InventoryColumnInfo
            {
                HeaderText = SimplyLanguage.Instance.GetString("Containr", "CNTITEMNO"),
                ColumnID = ItemGridColumnID,
                ListModel = InvoiceJournal.InventoryList,
                Width = 60,
                MaxLength = 52,
                UnboundProperty = "InventID",
                AllowValueNotInList = true,
                InvtNumberProperty = "InventNumber",
                CellValidating = InventItem_Validating
            };
        }



        /// <summary>
        /// Uses the serial-number column type and shows zero as blank.
        /// </summary>
        protected virtual GridColumnInfo CreateQuantityColumnInfo()
        {
            return new InventorySerialNumberColumnInfo
            {
                HeaderText = GetQuantityColumnHeaderName(),
                ColumnID = QuantityGridColumnID,
                Decimals = QTY_DECIMALS,
                Format = (uint)(CtrlDataType.DblDataType | CtrlDataType.NeutralNumberFormat),
                Width = 84,
                MaxLength = CNT_UNIT_LENGTH,
                ZeroAsBlank = true,
                DataPropertyName = "Quantity",
                CellValidating = Quantity_Validating
            };
        }

        /// <summary>
        /// Read-only and greyed out, yet still wired to Order_Validating for any code that sets the
        /// value.
        /// </summary>
        protected virtual GridColumnInfo CreateOrderedColumnInfo()
        {
            return new DoubleGridColumnInfo
            {
                HeaderText = SimplyLanguage.Instance.GetString("Containr", "CNTORDER"),
                ColumnID = OrderGridColumnID,
                Decimals = QTY_DECIMALS,
                Format = (uint)(CtrlDataType.DblDataType | CtrlDataType.NeutralNumberFormat),
                Width = 42,
                MaxLength = CNT_UNIT_LENGTH,
                DataPropertyName = "Ordered",
                ReadOnly = true,
                GreyoutReadOnly = true,
                CellValidating = Order_Validating
            };
        }

        /// <summary>
        /// Same as the ordered column, bound to BackOrdered and validated through
        /// Remaining_Validating.
        /// </summary>
        protected virtual GridColumnInfo CreateBackOrderedColumnInfo()
        {
            return new DoubleGridColumnInfo
            {
                HeaderText = SimplyLanguage.Instance.GetString("Containr", "CNTREMAIN"),
                ColumnID = BackOrderGridColumnID,
                Decimals = QTY_DECIMALS,
                Format = (uint)(CtrlDataType.DblDataType | CtrlDataType.NeutralNumberFormat),
                Width = 42,
                MaxLength = CNT_UNIT_LENGTH,
                DataPropertyName = "BackOrdered",
                ReadOnly = true,
                GreyoutReadOnly = true,
                CellValidating = Remaining_Validating
            };
        }

        /// <summary>
        /// Text that isn't in the list is stored through the Unit property, while chosen entries
        /// set UnitType. UseBilingual is set for this column.
        /// </summary>
        protected virtual GridColumnInfo CreateUnitColumnInfo()
        {
            SelectColumnInfo columnInfo = new SelectColumnInfo();

            columnInfo.GridColumnType = ColumnType.SelectShortColumn;
            columnInfo.HeaderText = SimplyLanguage.Instance.GetString("Containr", "CNTUNIT");
            columnInfo.ColumnID = UnitGridColumnID;
            columnInfo.Width = 42;
            columnInfo.MaxLength = CNT_UNIT_LENGTH;
            columnInfo.UnboundProperty = "UnitType";
            columnInfo.RecordName = columnInfo.HeaderText;
            columnInfo.NotInListProperty = "Unit";
            columnInfo.AllowValueNotInList = true;
            columnInfo.BuildList = Unit_BuildList;
            columnInfo.CellValidating = Unit_Validating;
            columnInfo.UseBilingual = true;
            return columnInfo;
        }

        /// <summary>
        /// The column object comes from CreatePriceColumnInfoInstance, so a derived journal can
        /// change its type and keep these settings.
        /// </summary>
        protected virtual GridColumnInfo CreatePriceColumnInfo()
        {
            TextGridColumnInfo columnInfo = CreatePriceColumnInfoInstance();

            columnInfo.HeaderText = SimplyLanguage.Instance.GetString("Containr", "CNTPRICE");
            columnInfo.ColumnID = PricecGridColumnID;
            columnInfo.Width = 72;
            columnInfo.MaxLength = CNT_UNIT_LENGTH;
            columnInfo.DataPropertyName = "Price";
            columnInfo.CellValidating = Price_Validating;

            return columnInfo;
        }

        /// <summary>
        /// Reuses the base description column and changes only its ID, so the base must return a
        /// TextGridColumnInfo.
        /// </summary>
        protected override GridColumnInfo CreateDescColumnInfo()
        {
            TextGridColumnInfo columnInfo = base.CreateDescColumnInfo() as TextGridColumnInfo;

            columnInfo.ColumnID = DescGridColumnID;
            return columnInfo;
        }

        protected virtual TextGridColumnInfo CreatePriceColumnInfoInstance()
        {
            return new DoubleGridColumnInfo();
        }

        /// <summary>
        /// Reuses the base money column and adds this journal's ID and Amount_Validating.
        /// </summary>
        protected override GridColumnInfo CreateAmountColumnInfo()
        {
            MoneyGridColumnInfo columnInfo = base.CreateAmountColumnInfo() as MoneyGridColumnInfo;

            columnInfo.ColumnID = AmountGridColumnID;
            columnInfo.CellValidating = Amount_Validating;

            return columnInfo;
        }

        /// <summary>
        /// For each item row whose part code is still found, the description and unit are swapped
        /// to the new language only when they still equal the old-language names. Text the user
        /// edited therefore stays. Non-inventory rows keep their unit.
        /// </summary>
        protected virtual void RefreshBilingualFields(int oldLangPref, int newLangPref)
        {
            string rowDesc;
            string rowUnit;
            int inventID;
            UnitConversionHelperBase unitTransHelper;

            foreach (APARInvoiceRow row in JournalLines)
            {
                if (row.InventID > 0)
                {
                    rowDesc = MiscDll.StripTrailingBlanks(row.Description);
                    rowUnit = MiscDll.StripTrailingBlanks(row.Unit);
                    inventID = 0;
                    if (InventListRecDataService.FindInvPartCode(MiscDll.StripTrailingBlanks(row.InventNumber), ref inventID))
                    {
                        if (String.Compare(rowDesc, row.ItemRecord.GetNameByLanguage((SimplyLanguage.LANGUAGE)oldLangPref)) == 0)
                        {
                            row.Description = row.ItemRecord.GetNameByLanguage((SimplyLanguage.LANGUAGE)newLangPref);
                        }

                        if (!row.IsRecNonInventory())
                        {
                            unitTransHelper = InventUnitsSupport.CreateToUnitHelper(row.ItemRecord, row.UnitType);
                            if (String.Compare(rowUnit, unitTransHelper.GetUnitNameByLanguage((SimplyLanguage.LANGUAGE)oldLangPref)) == 0)
                            {
                                row.Unit = unitTransHelper.GetUnitNameByLanguage((SimplyLanguage.LANGUAGE)newLangPref);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// add all lines, send back the rowIndex
        /// </summary>
        protected override bool LoadLookupJournalLine(int currId, bool distByAmount, ITRLine itRecLine,
            InvoiceLookupLine itLookupLine, LineTaxes lineTaxes, InventLotList inventLots, ref int rowIndex)
        {
            //add one line to the list
            if (!base.LoadLookupJournalLine(currId, distByAmount, itRecLine, itLookupLine, lineTaxes,
                                            inventLots, ref rowIndex))
            {
                return false;
            }

            // For a cash invoice whose discount is a percent (not a fixed amount), the discount is
            // recomputed after each loaded line, using the stored discount-before-tax setting.
            if (InvoiceJournal.IsCashTrans && !InvoiceJournal.UseCashDiscAmt)
            {
                //if this is cash transaction, discount is calculated by the term and transaction amount
                InvoiceJournal.UpdateDiscountAmount(true, LookupDiscBeforeTax);
            }

            return true;
        }


        /// <summary>
        /// The six ship-to lines are copied from the stored invoice after the base address fields.
        /// </summary>
        protected override void FillAddress(InvoiceLookup itLookup)
        {
            base.FillAddress(itLookup);
            InvoiceJournal.ShiptoAddressLine1 = itLookup.ShipTo1;
            InvoiceJournal.ShiptoAddressLine2 = itLookup.ShipTo2;
            InvoiceJournal.ShiptoAddressLine3 = itLookup.ShipTo3;
            InvoiceJournal.ShiptoAddressLine4 = itLookup.ShipTo4;
            InvoiceJournal.ShiptoAddressLine5 = itLookup.ShipTo5;
            InvoiceJournal.ShiptoAddressLine6 = itLookup.ShipTo6;
        }


        /// <summary>
        /// The order audit stamp starts empty. In shared mode, for an invoice from an order whose
        /// lookup is not cleared, it takes the completing order's stamp when the stored invoice
        /// data and that order are both found.
        /// </summary>
        protected override void LoadLookupAuditStamp(ITRec itRec, InvoiceLookup itLookupRec)
        {
            base.LoadLookupAuditStamp(itRec, itLookupRec);

            (InvoiceJournal.CurrentJournalLookupOption as InvoiceJournalLookupOption).OrderAuditStamp = new AuditStamp();
            if (SimplySystem.Instance.SharedMode)
            {
                bool isITLookupRecFound = ITLookupUtil.GetITLookupRec(APARJournalLookupOption.ITRecordID, itLookupRec);
                if (itRec.FromPO && !itRec.LUCleared)
                {
                    if (isITLookupRecFound)
                    {
                        OrderQuotes tmp = InvoiceJournal.OrderQuoteUtility.CreateOrderQuoteRecord();
                        if (tmp.LoadCompleteOrderRecord(itLookupRec.PONum))
                        {
                            (InvoiceJournal.CurrentJournalLookupOption as InvoiceJournalLookupOption).OrderAuditStamp = tmp.AuditStamp;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The freight allocation is cleared when its account can't be allocated, both before and
        /// after the base setup, because the base may mark allocate-to-all. With allocate-to-all,
        /// the shared allocation is seeded from the freight line, else from the first line. If
        /// neither is allocated, the flag is turned off.
        /// </summary>
        protected override void SetupProjectAllocation(bool allocateToAll, bool adjusting)
        {

            //make sure that the freight line project alloc is handled before base.setup is called
            if (adjusting && FreightLine.IsAllocated && !AcctNum.CanAllocAcct(FreightLine.AccountNum))
            {
                FreightLine.ProjAllocLines.Clear();
            }

            base.SetupProjectAllocation(allocateToAll, adjusting);
            //This is needed.. if the check box is there but the projects are not got changed
            //it would check the check box as result of allocating to all
            //and write based for advance only rule
            if (IsAdjustMode && !AcctNum.CanAllocAcctForSure(FreightLine.AccountNum))
            {
                FreightLine.ProjAllocLines.Clear();
            }

            if (AllocateToAll)
            {
                if (FreightLine.IsAllocated)
                {
                    AllocModel.InitializeAllocLines(FreightLine.ProjAllocLines);
                    return;
                }

                if (JournalLines.Count > 0 && ((APARInvoiceRow)JournalLines[0]).IsAllocated)
                {
                    AllocModel.InitializeAllocLines(((APARInvoiceRow)JournalLines[0]).ProjAllocLines);
                    return;
                }

                AllocateToAll = false;
            }
        }

        /// <summary>
        /// The journal's tax revision is raised to the freight line's when the journal has none or
        /// an older one. Projects, then taxes, then the line itself are loaded, each only if the
        /// step before succeeded. The result reports whether all of them did.
        /// </summary>
        protected override bool LoadFreightLine(int currId, bool distByAmount, InvoiceLookupLine lookupLine,
            ProjectRecallUtil projectRecall)
        {
            InvoiceLookupLine freightLookupLine = lookupLine;
            bool isTaxRetrieved = true;

            if (TaxRevision == 0 || TaxRevision < freightLookupLine.TaxRev)
            {
                TaxRevision = freightLookupLine.TaxRev;
            }

            if (freightLookupLine != null)
            {
                LineTaxes lineTaxes = new LineTaxes();

                isTaxRetrieved = ITLookupFillProjects(distByAmount, freightLookupLine, projectRecall);

                if (isTaxRetrieved)
                {
                    isTaxRetrieved = ITLookupFillTaxes(freightLookupLine, lineTaxes);
                }

                if (isTaxRetrieved)
                {
                    LoadLookupFreightLine(currId, distByAmount, freightLookupLine, lineTaxes);
                }
            }
            return isTaxRetrieved;
        }

        // If the line is created successfully, return a new line to add to the list of lines
        // If not, return null
        protected override InvoiceRow CreateInvoiceRow(int currId, bool distByAmount, ITRLine itRecLine,
            InvoiceLookupLine itLookupLine, LineTaxes lineTaxes)
        {
            //Build the ar line from the info from the itrline
            InvoiceLookupLine invLookupLine = itLookupLine;

            // A null from the base means no row could be built, and null is passed on.
            APARInvoiceRow aparInvoiceRow = base.CreateInvoiceRow(currId, distByAmount, itRecLine, itLookupLine, lineTaxes) as APARInvoiceRow;

            if (aparInvoiceRow == null)
            {
                return null;
            }
            //already fill some value
            aparInvoiceRow.InventID = itRecLine.InventId;
            aparInvoiceRow.InventNumber = itRecLine.Source;
            // A row with a part number skips item validation. Without one, the domain setting
            // decides.
            if (aparInvoiceRow.InventNumber.Length > 0)
            {
                aparInvoiceRow.ValidateItem = false;
            }
            else
            {
                if (VersionFactoryDomain.Instance.ValidateItem)
                {
                    aparInvoiceRow.ValidateItem = true;
                }
                else
                {
                    aparInvoiceRow.ValidateItem = false;
                }
            }

            // While adjusting, an item open with unsaved changes in the inventory ledger stops
            // this row from being created.
            if (IsAdjustMode && JournalSupportUtil.IsInvOpenAndDirtyOnInvLed(aparInvoiceRow.InventNumber, "ALRTINVLEDNOTSAVED_ADJ"))
            {
                return null;
            }
            else
            {
                if (aparInvoiceRow.InventID > 0)
                {
                    aparInvoiceRow.ItemRecord.Load(aparInvoiceRow.InventID);
                    aparInvoiceRow.InvtByLocation.GetQtyCostOneLoc(aparInvoiceRow.InventID, InvoiceJournal.LocationID);
                }
            }

            aparInvoiceRow.IsDefaultUnitPrice = itRecLine.DefPrc;
            aparInvoiceRow.IsService = itRecLine.Service;
            aparInvoiceRow.Unit = invLookupLine.Units;
            aparInvoiceRow.UnitType = invLookupLine.UnitType;

            UnitConversionHelperBase unitTransHelper = InventUnitsSupport.CreateToUnitHelper(aparInvoiceRow.ItemRecord, aparInvoiceRow.UnitType);

            aparInvoiceRow.SetRowUnit(PreferredLanguage, LanguagePrefChanged);
            // The stored quantity is in stock units and is converted to the row's unit before
            // display.
            aparInvoiceRow.Quantity = unitTransHelper.ConvertFromStockQuantity(aparInvoiceRow.InventID, itRecLine.Qty);
            aparInvoiceRow.Price = invLookupLine.Price;
            aparInvoiceRow.InLimbo = 0;//x1 - not available at adjustment time            
            //The database tranlated the amount from stock qty to the unit that the fast item using in purchasing
            aparInvoiceRow.Ordered = unitTransHelper.ConvertFromStockUnitCost(aparInvoiceRow.InventID, invLookupLine.Ordered);
            aparInvoiceRow.BackOrdered = unitTransHelper.ConvertFromStockUnitCost(aparInvoiceRow.InventID, invLookupLine.Remaining);
            // Adjust mode keeps the original quantity and cost so later edits can be compared, and
            // loads the item's tax exemptions. New entries start both at 0.
            if (IsAdjustMode)
            {
                aparInvoiceRow.OriginalQty = unitTransHelper.ConvertFromStockUnitCost(aparInvoiceRow.InventID, aparInvoiceRow.Quantity);
                aparInvoiceRow.OriginalCost = itRecLine.Cost;
                if (aparInvoiceRow.InventID > 0)
                {
                    aparInvoiceRow.InvtExempt.Load(new InvtTaxExemptionFilter(aparInvoiceRow.InventID));
                }
            }
            else
            {
                aparInvoiceRow.OriginalQty = 0;
                aparInvoiceRow.OriginalCost = 0;
            }

            ///clean serial number transactions.
            aparInvoiceRow.SerialNumTransac.Clean(InvoiceJournal.BookID);

            return aparInvoiceRow;
        }

        protected override APARChequeHeader GetChequeHeaderForInvoice()
        {
            // Amount used is total minus discount minus prepayment; for example 200 - 4 - 50 =
            // 146. At rate 1.1 the home amount is 160.60 at two home decimals. PaidType is stored
            // as PaidByType minus one.
            APARChequeHeader returnValue = base.GetChequeHeaderForInvoice();

            returnValue.AmountUsed = InvoiceJournal.TotalAmount-InvoiceJournal.DiscountAmt-InvoiceJournal.PrePayAmount;
            returnValue.AmountHome = new Money(MiscDll.DiscardDecs(returnValue.AmountUsed.Amount * ExchRate, Currencies.Instance.GetHomeCurrencyDec()));
            returnValue.PaidType = (short)(InvoiceJournal.PaidByType - 1);
            return returnValue;
        }

        protected override void SetUpLedgerRecord(int ledgerID, bool findLedger, InvoiceLookup itLookup)
        {
            base.SetUpLedgerRecord(ledgerID, findLedger, itLookup);

            // The language is set only for a new ledger or one still on file, so a deleted ledger
            // keeps the current language.
            if (ledgerID == 0 || findLedger)//brand new or original record still there
            {
                //bilingual part
                SetPreferredLanguage(itLookup.LangPref, ledgerID);
            }
        }

        protected override void LookupSetUpJour(ITRec itRec, InvoiceLookup itLookup, bool adjusting)
        {
            base.LookupSetUpJour(itRec, itLookup, adjusting);

            InvoiceJournal.InvoiceNumber = itRec.Source1;
            // Cash and credit-card payments show no cheque number. Other invoices restore it from
            // Source2.
            if (itRec.CashTrans && (itRec.PdByCash || itRec.PdbyCC))
            {
                APARJournal.ChequeNumber = "";
            }
            else
            {
                APARJournal.ChequeNumber = itRec.Source2;
            }



            InvoiceJournal.ShipDate = new SimplyDate(itLookup.ShipDate);
            //this will cause order number to change, need order change first
            InvoiceJournal.SetAndUpdateOrderQuoteNum(itLookup.PONum);


            // A prepaid invoice restores its prepayment in its original currency. Otherwise the
            // prepayment is zero in that currency. PrePaidLoaded records which case applied.
            if (itRec.PrePaid)
            {
                InvoiceJournal.PrePayAmount = new Money(itRec.PrePAmt, itRec.CurIdUsed);
                InvoiceJournal.PrePaidLoaded = true;
            }
            else
            {
                InvoiceJournal.PrePayAmount = new Money(0, itRec.CurIdUsed);
                InvoiceJournal.PrePaidLoaded = false;
            }

            SetupDiscountTerm(itRec);

            LookupDiscBeforeTax = itRec.DiscBfTax;

            // The location defaults first and is replaced by the stored one only when that
            // location is still in the list.
            if (InvoiceJournal.ShowLocationInfo)
            {
                InvoiceJournal.LocationID = InvoiceJournal.GetDefaultLocationID();
                //override the location selection from lookup
                if (InvoiceJournal.LocationList.FindById(itRec.InvLocId) != null)
                {
                    InvoiceJournal.LocationID = itRec.InvLocId;
                    InvoiceJournal.LookupInvLocID = itRec.InvLocId;
                }
            }
        }

        protected override void CheckCalcDiscountSetting(ITRec itRec, int ledgerID, Ledger ledger)
        {
            // Only cash invoices with a discount percent are checked. A changed
            // discount-before-tax setting raises a stop alert, but the lookup carries on.
            if (itRec.CashTrans && itRec.DiscPer > 0)
            {

                if (IsCalcDiscountSettingChanged(itRec.DiscBfTax, ledgerID, ledger))
                {
                    SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ValidDiscInTax, "Adjust", "ADJ_DISCTAX"));

                }
            }
        }

        /// <summary>
        /// After the base checks pass, order linkage is decided. An imported entry from an order is
        /// unlinked after an alert. If the order's journal ID is at or below the invoice's (order
        /// 118, invoice 120), the order is adjusted too, with back-orders taken from it. A later
        /// order (120 against 118) triggers a warning, and the link is dropped.
        /// </summary>
        protected override bool SetCheckJournalForAdjust()
        {
            if (!base.SetCheckJournalForAdjust())
            {
                return false;
            }

            InvoiceJournal.AskAPARLedgerAdjust = true;
            ITRec invoiceRec = APARJournal.CurrentJournalLookupOption.ITRecord;
            AdjustCashInvoice = invoiceRec.CashTrans;
            //Make sure that the order number is correct 
            InvoiceJournal.OrderQuoteUtility.AdjustOrderID = 0;
            FromOrder = invoiceRec.FromPO;
            if (FromOrder &&  invoiceRec.FromImp)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.AdjustImportEntry, AdjustImportEntryNoUpdateOrder));
                FromOrder = false;
            }
            if (FromOrder)
            {
                //currentOrderQuoteNumber should already be set from SetupOrderBackOrderNumber
                if (!InvoiceJournal.OrderQuoteUtility.IsOrderQuoteNum(InvoiceJournal.CurrentOrderQuoteNum))
                {
                    //for case like the sales entry is from the older version, don't alert
                    SimplySystem.Instance.AlertInstance.StopAlert(
                        new SimplyMessage(SimplyMessageId.QuestionUpdatedOrder,
                                          "Journal",
                                          "PJPOSOREMD"));
                }

                int jourID = 0;
                OrderQuotes orderRec1 = InvoiceJournal.OrderQuoteUtility.CreateOrderQuoteRecord();
                if (orderRec1.LoadCompleteOrderRecord(InvoiceJournal.CurrentOrderQuoteNum))
                {
                    jourID = orderRec1.JournalID;
                }

                if (jourID <= invoiceRec.JourId)
                {
                    InvoiceJournal.OrderQuoteUtility.CurrOrderAdjustment = InvoiceJournal.CurrentOrderQuoteNum;
                    //if there are positive back orders, update the invoice back order (mymsc does it in its msc_back function)
                    UpdateInvoiceBackOrder(orderRec1, true);

                    // it is used to mark if the course is from an invoice not an sales order 
                    UpdateOrderLineFlag();
                }
                else
                {
                    if (jourID > 0)
                    {
                        SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.NoAdjustOrder, NoAdjustOrderWarningString));
                        UpdateInvoiceBackOrder(orderRec1, false);
                    }
                    InvoiceJournal.OrderQuoteUtility.CurrOrderAdjustment = "";
                    FromOrder = false;
                }
            }
            else
            {
                //double check.  Since the from_order is not on, we have to make sure that the nosoradj is true so that the adjustment to
                //the corresponding order is also not true
                InvoiceJournal.OrderQuoteUtility.CurrOrderAdjustment = "";
            }

            // With location info shown and no order number, the location can't be changed during
            // the adjustment.
            if (InvoiceJournal.ShowLocationInfo && MiscDll.IsStringAllBlanks(InvoiceJournal.CurrentOrderQuoteNum))
            {
                InvoiceJournal.EnableLocation = false;
            }

            return true;
        }
        #endregion


        #region Methods (Internal or Protected - Overriden)
        /// <summary>
        /// The freight line is recalculated and its notifications raised before the item lines.
        /// </summary>
        protected override void RecalcAllLines()
        {
            //this make sure to clear the add tax info.
            RecalcTaxForOneLine(FreightLine);
            UpdateFreightTaxAmount();
            base.RecalcAllLines();
        }
        protected override bool CheckForAdjust(ITRec itRec)
        {
            if (!base.CheckForAdjust(itRec)) //some conditions in the base didn't match
            {
                return false;
            }

            // A cash invoice with a discount percent can be adjusted only if its stored tax
            // details can still be linked.
            if (itRec.CashTrans && itRec.DiscPer > 0)
            {
                // this check was supposed to be offline one but because layer.GetTaxDetails
                // is used 
                // the check failed for Common tax code count match 
                // to be able to use the code without refactoring it that much
                // run it to see if it is a valid ledrec
                if (!CountryFactoryDomain.Instance.CanLinkTaxDetail(itRec.Data, AdjustOldVersionTaxString))
                {
                    return false;
                }
            }

            return true;
        }



        protected override bool CheckInventory(int inventoryID, InvoiceLookupLine itLookupLine, bool adjusting, ref bool inActive)
        {
            bool isInvtRetrieved = true;

            // Recalls the item with name checking, so a stored name that no longer matches alerts
            // the user. The inactive state is passed back through the ref argument.
            InventRecallUtil invtRecall = new InventRecallUtil(InvoiceJournal.InventoryList.Filter as ListRecFilter, adjusting, false);
            invtRecall.CheckNameChange = true;//alert user if invt not match
            invtRecall.RecalledName = itLookupLine.Item;
            isInvtRetrieved = (invtRecall.LedgerAvailableForRecallAllowInvalidKey(inventoryID, itLookupLine.LineNum) != null);
            inActive = invtRecall.InActive;

            return isInvtRetrieved;
        }

        protected override bool LoadInvoiceForLookup(object key, bool lastYear, bool adjusting)
        {
            // On failure, lookup and adjust modes are both left and the journal is reset. On
            // success, next/previous navigation and the amount paid are computed.
            if (!base.LoadInvoiceForLookup(key, lastYear, adjusting))
            {
                IsLookupMode = false;
                IsAdjustMode = false;
                InvoiceJournal.ResetJournal();
                return false;
            }

            InvoiceJournal.IsNextLookupAvailable = InvoiceJournal.FindNextPrevITRecord(true);
            InvoiceJournal.IsPrevLookupAvailable = InvoiceJournal.FindNextPrevITRecord(false);
            InvoiceJournal.PaidAmt = InvoiceJournal.CalculateAmountPaid();

            return true;
        }
        #endregion

        #region Invoice Journal private Methods
        /// <summary>
        /// Any missing authority or tax-code detail counts as exempt, as does a purchase-exempt
        /// authority, a status other than Apply, an item exemption, or, when the ledger is on file,
        /// a ledger exemption. A field therefore enables only when every check passes.
        /// </summary>
        private bool IsTaxExempt(int taxAuthId)
        {
            TaxAuth taxAuth = TaxInfoCache.Instance.GetTaxAuth(taxAuthId, FreightLine.TaxRevision);
            if (taxAuth == null || taxAuth.IsPurTaxExempt)
            {
                return true;
            }

            TaxCodeDetail taxCodeDtl = TaxInfoCache.Instance.GetTaxCodeDetail(FreightLine.TaxCodeID, taxAuthId, FreightLine.TaxRevision);
            if (taxCodeDtl == null)
            {
                return true;
            }
            if (taxCodeDtl.Status != TaxStatus.Apply)
            {
                return true;
            }
            if (TaxInfoCache.IsTaxExempt(FreightLine.InvtExempt, taxCodeDtl.TaxAuthID))
            {
                return true;
            }

            if (APARJournal.IsCurrentAPARLedOnFile && IsTaxAuthExempt(FreightLine, taxAuth, taxCodeDtl))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Tax is recalculated from the line amount, the journal entry is rebuilt, and every
        /// freight tax field plus the allocation flag is notified.
        /// </summary>
        private void RecalculateFreightTax()
        {
            FreightLine.RealAmount = FreightLine.LineAmount;
            FreightLine.CalculateLineTax();
            RecalculateTaxAndRebuildJourEnt(FreightLine);
            PostPropertySet("FreightTotalTaxAmt", FreightTotalTaxAmt);
            PostPropertySet("FreightFirstTaxTotal", FreightFirstTaxTotal);
            PostPropertySet("FreightSecondTaxTotal", FreightSecondTaxTotal);
            PostPropertySet("FreightAllocated", FreightAllocated);
        }

        /// <summary>
        /// A detail that can't be loaded makes the prepayment removal fail, and PostTransAndDetail
        /// then returns false.
        /// </summary>
        private bool RemoveATransactionByID(int detailID)
        {
            APARTransDetail prePayDetail = APARJournal.APARDiff.CreateAPARTransDetail();
            prePayDetail.ID = detailID;

            if (!prePayDetail.Load())
            {
                return false;
            }

            prePayDetail.Delete();
            return true;
        }


        /// <summary>
        /// Lines are paired with order detail lines by position. updateBO takes back-orders from
        /// the order; otherwise, and for lines past the order's last line (such as the blank row),
        /// the invoice's own back-orders are converted to stock units.
        /// </summary>
        private void UpdateInvoiceBackOrder(OrderQuotes orderQuote, bool updateBO)
        {
            int cntr = 0;
            foreach (APARInvoiceRow aparRow in JournalLines)
            {
                // The counter advances only while order lines remain. Rows beyond the order's line
                // count get null and fall to the else branch.
                OrderQuoteLine completeLine = cntr < orderQuote.DetailLines.Count ? ((Sage.DALRONO.RALNONO.Framework.Common.Collections.IBasicList)orderQuote.DetailLines)[cntr++] as OrderQuoteLine : null;
                UnitConversionHelperBase unitTransHelper = InventUnitsSupport.CreateToUnitHelper(aparRow.ItemRecord, aparRow.UnitType);
                if (updateBO && completeLine != null)
                {
                    // The order's remaining quantity, kept to QTY_DECIMALS places in stock units,
                    // becomes the original back-order and is converted to the row's unit for
                    // display.
                    aparRow.OriginalBO = MiscDll.DiscardDecs(completeLine.Remaining, QTY_DECIMALS);
                    aparRow.BackOrdered = unitTransHelper.ConvertFromStockQuantity(aparRow.InventID, aparRow.OriginalBO);
                }
                else //don't update BO
                {
                    // Without an order line, the row's own back-order is converted back to stock
                    // units as the original.
                    aparRow.OriginalBO = unitTransHelper.ConvertToStockQuantity(aparRow.InventID, aparRow.BackOrdered);
                }
            }
        }

        private void UpdateOrderLineFlag()
        {
            // Marks every row as an order line after the invoice is tied to an order being
            // adjusted.
            foreach (APARInvoiceRow aparRow in JournalLines)
            {
                //it is used to mark if the course is from an invoice not an sales order 
                aparRow.IsOrderLine = true;
            }
        }

        private void SetupDiscountTerm(ITRec itRec)
        {
            // For cash invoices a stored percent takes priority over a stored amount.
            // UseCashDiscAmt records which of the two drives the discount. Non-cash invoices
            // restore the stored terms instead.
            if (itRec.CashTrans)
            {
                if (itRec.DiscPer != 0)
                {
                    InvoiceJournal.DiscountPercent = itRec.DiscPer;
                    InvoiceJournal.UseCashDiscAmt = false;
                }
                else if (itRec.DiscAmt != 0)
                {
                    InvoiceJournal.DiscountAmt = new Money(itRec.DiscAmt, itRec.CurIdUsed);
                    InvoiceJournal.UseCashDiscAmt = true;
                }
                else
                {
                    InvoiceJournal.DiscountPercent = 0;
                    InvoiceJournal.UseCashDiscAmt = false;
                }
            }
            else
            {
                //use the ledger term at lookup
                ResetTerms(itRec.DiscPer, itRec.DiscDay, itRec.NetDay);
            }
        }


        private void LoadLookupFreightLine(int currId, bool distByAmount, InvoiceLookupLine itLookupLine, LineTaxes lineTaxes)
        {
            //all the tax stuff
            FreightLine.TaxDetails.LineTaxCalcResult = lineTaxes.LineTaxCalcResult;
            FreightLine.TaxRevision = itLookupLine.TaxRev;
            FreightLine.TaxCodeID = itLookupLine.TaxCode;
            FreightLine.TaxCodeString = TaxInfoCache.Instance.GetTaxCodeString(FreightLine.TaxCodeID, FreightLine.TaxRevision);

            FreightLine.AccountNum = VersionFactoryDomainData.Instance.CreateAccountNum(InvoiceJournal.FreightLinkedAccount.AcctNumAsID, 0);

            FreightLine.TaxLineAmount = new Money(itLookupLine.TaxAmt, CurrencyUsed);
            FreightLine.LineAmount = new Money(itLookupLine.AmtInclTx, CurrencyUsed);
            //real amt
            //x6 3.0 freight line correctly included in multicurrency calc
            FreightLine.RealAmount = FreightLine.LineAmount - lineTaxes.TaxIncludedNonRefundable(CurrencyUsed.DecPlace);

            // build the project allocated lines
            FreightLine.ProjAllocLines = CreateProjAllocLines(currId, distByAmount, FreightLine, itLookupLine.AmtInclTx, itLookupLine);



            // Fields are set directly above, so notifications are raised here.
            DisplayFreightLineData();
        }

        private void ResetTerms()
        {
            // Terms come from the journal's current ledger record.
            ResetTerms(APARJournal.CurrentAPARLedger.DiscPercent, APARJournal.CurrentAPARLedger.DiscountDay, APARJournal.CurrentAPARLedger.NetDay);
        }

        /// <summary>
        /// Bilingual
        /// </summary>
        private void SetPreferredLanguage(int prefLangInLookup, int ledgerID)
        {
            //default language is set by the system option
            int langPref = (int)SimplyLanguage.Instance.LanguageCode();

            //x6 fb28782
            if (ledgerID > 0)
            {
                // An existing ledger's stored language overrides the system language; new entries
                // keep the system language.
                langPref = GetCurrentPreferredLanguage(ledgerID);
            }

            PreferredLanguage = langPref;

            // Set when the invoice was stored in a language other than the one now chosen.
            LanguagePrefChanged = prefLangInLookup != langPref;
        }

        private int GetCurrentPreferredLanguage(int ledgerID)
        {
            // Loads a fresh copy of the ledger so its stored language is read, not the journal's
            // in-memory ledger.
            APARLedger tempLedger = APARJournal.LedgerChoose.LedgerFactory.CreateLedger() as APARLedger;
            tempLedger.ID = ledgerID;

            tempLedger.Load();
            return tempLedger.LanguagePref;
        }

        private Money GetTotalTaxAmountByTaxAuth(int taxAuth)
        {
            //there should be 2 line taxes for a line
            LineTaxCalcResult lineTaxDetail = FreightLine.TaxDetails.GetTaxDetailByAuthID(taxAuth);

            if (lineTaxDetail == null)
            {
                return new Money(0, CurrencyUsed);
            }

            return new Money(lineTaxDetail.AllTaxAmount(CurrencyUsed.DecPlace), CurrencyUsed);
        }

        #endregion
    }

    #endregion

}
