/*
 * Abstract base for an invoice journal model that keeps one invoice's line list (from
 * IInvoiceData) and its APARJournalModel in step. It handles running sales tax totals, subtotal
 * and total, and the grid column setup, and it loads a stored invoice record for lookup or
 * adjustment. A nested APARInvoiceDiff strategy, which defaults to APInvoiceDiff and is built
 * lazily through the virtual CreateAPARInvoiceDiff, chooses the exemption cache, cheque header
 * type, account filter and linked tax account. TaxRevision is the shared state that drives the tax
 * code list, the first and second tax authority IDs and the three Show…Tax flags. Lookup flows
 * from LoadLookupJournal through LoadInvoiceForLookup, SetupLookupJournal and
 * LoadLookupJournalLines, with change events queued and journal entry building held off until the
 * load ends. Reversal goes through ReverseEntry, ReverseITEntry (mark the record reversed, then
 * save a negated copy) and ReverseATransaction.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Simply.Domain.Journals.ProjectAlloc;
using Simply.Domain.Support;
using Simply.Domain.Support.SerialNumbers;
using Simply.Domain.Utility;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Journals.JournalSupport;
using Simply.Domain.SalesTax;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Framework.Domain;
namespace Simply.Domain.Journals.APARJournals
{
    /// <summary>
    /// UI used to build an invoice.
    /// IT: Invoices in general. This is the main served in Invoice, AP, and the invoice and purchases of Order Entry.
    /// </summary>
    public abstract class InvoiceUtil : ValidatingComponentNonData, IJournalToAlloc, ILookUpJournal
    {
        #region Constructor
        /// <summary>
        /// m_journal must be assigned before TaxRevision is set, because the setter reads the tax
        /// authorities and raises property notifications. The setter also calls the virtual
        /// CreateTaxCodeUtil from this base constructor, so a subclass override runs before the
        /// subclass constructor body has run.
        /// </summary>
        public InvoiceUtil(IInvoiceData data, APARJournalModel journal)
        {
            m_data = data;
            m_journal = journal;
            // Goes through the property rather than the field. If the latest revision is not 0,
            // the change branch builds the list and the show flags. If it returns 0, the else
            // branch still fills the empty tax code list.
            TaxRevision = Sage.Simply.DataAccess.Custom.TaxDataService.ReadLastestTaxRevision();
            // LastTaxCode starts from the user preference and is replaced by the ledger's tax code
            // in AfterAPARLedgerChanged when not adjusting.
            m_lastTaxCode = UserPreference.Instance.LastTaxCd;
            m_totTaxes = new LineTaxes();
            // A fresh account number from the factory marks "no previous default account". Reset
            // puts the same kind of value back.
            m_prevDefaultAccount = VersionFactoryDomainData.Instance.CreateAccountNum();
        }
        #endregion
        #region Public properties
        /// <summary>
        /// Record if one lookup line is invalid (deleted ledger or account).
        /// </summary>
        public ITJournalLookupOption APARJournalLookupOption
        {
            get
            {
                // Shares m_lookupOption with JournalLookupOption. A value set through that
                // interface property is cast to ITJournalLookupOption, so either property can
                // replace what the other returns.
                return m_lookupOption;
            }
            set
            {
                m_lookupOption = value;
            }
        }

        public bool IsGridLineEdited
        {
            get
            {
                return m_isGridLineEdited;
            }
            set
            {
                m_isGridLineEdited = value;
            }
        }

        /// <summary>
        /// Total of sales taxes in the journal lines.
        /// </summary>
        public LineTaxes TotalTaxes
        {
            get
            {
                // Always the same LineTaxes instance, created in the constructor.
                // CalculateTaxTotal and Reset clear and refill it in place, so a caller holding
                // this reference sees later recalculations.
                return m_totTaxes;
            }
        }

        /// <summary>
        /// ID of first tax authority.
        /// </summary>
        public int FirstTaxAuth
        {
            get
            {
                // Filled by the TaxRevision setter from the first authority of the revision. When
                // the revision has no authorities, the old value stays (0 at start). Used by
                // FirstTaxTotal and the first tax amount column header.
                return m_firstTaxAuth;
            }
            set
            {
                m_firstTaxAuth = value;
            }
        }

        /// <summary>
        /// ID of second tax authority.
        /// </summary>
        public int SecondTaxAuth
        {
            get
            {
                // Set only when the revision has at least two tax authorities. Otherwise it keeps
                // its previous value, which ShowSecondTax being false hides.
                return m_secondTaxAuth;
            }
            set
            {
                m_secondTaxAuth = value;
            }
        }

        /// <summary>
        /// Basic grid info required to show a grid.
        /// This is a default grid info with some basic information populated.
        /// </summary>
        public GridViewInfo InvoiceGridInfo
        {
            get
            {
                // FillDefaultGridInfo is virtual and writes into m_gridViewInfo, so the field must
                // be assigned before the call or an override would see null.
                if (m_gridViewInfo == null)
                {
                    m_gridViewInfo = new GridViewInfo();
                    FillDefaultGridInfo();
                }

                return m_gridViewInfo;
            }
        }

        /// <summary>
        /// List model for account per line.
        /// </summary>
        public virtual AccountListModel AccountColumnList
        {
            get
            {
                // Built once from AllAcountsFilter, so the account list is limited by whatever
                // currency that filter captured on first use.
                if (m_accountColumnList == null)
                {
                    m_accountColumnList = VersionFactoryDomain.Instance.CreateAccountListModel(AllAcountsFilter);
                }

                return m_accountColumnList;
            }
        }

        public SuggestedAcctEnterListFilter AllAcountsFilter
        {
            get
            {
                if (m_allAccountFilter == null)
                {
                    // The filter type comes from InvoiceDiff, which gives the AP filter by
                    // default. Currency is copied once at creation and this class does not update
                    // it if the journal currency later changes.
                    m_allAccountFilter = InvoiceDiff.CreateAccountFilter();
                    m_allAccountFilter.Currency = CurrencyUsed;
                }
                return m_allAccountFilter;
            }
        }

        public Simply.Domain.Journals.APARJournals.APARJournalModel APARJournal
        {
            get
            {
                return m_journal;
            }
        }

        public int TaxRevision
        {
            get
            {
                // 0 until the constructor sets the latest revision. LookupSetUpJour sets it back
                // to 0, and LoadLookupJournalLine then raises it to the highest line revision.
                return m_taxRevision;
            }
            set
            {
                // Runs only on a real change, so setting the same revision again does not rebuild
                // the tax code list or raise the show-flag events. A list still empty (revision 0,
                // the field's starting value, set first) is built below.
                if (m_taxRevision != value)
                {
                    // The field must change before CreateTaxCodeList, which reads m_taxRevision
                    // and not the property.
                    m_taxRevision = value;
                    CreateTaxCodeList();

                    // The getter already returns the new value here, so the authorities match the
                    // list just built.
                    IBasicList taxAuths = TaxInfoCache.Instance.GetTaxAuthorityColl(TaxRevision);

                    // Each entry is cast with as to TaxAuth. The two ID assignments depend only on
                    // how many authorities the revision has.
                    if (taxAuths.Count > 0)
                        FirstTaxAuth = (taxAuths[0] as TaxAuth).Id;

                    if (taxAuths.Count > 1)
                        SecondTaxAuth = (taxAuths[1] as TaxAuth).Id;

                    // Example: 0 authorities gives total only; 1 gives first column only; 2 gives
                    // first and second columns; 3 or more gives total only again. Each flag setter
                    // raises its events only when its value changes.
                    ShowTaxTotalOnly = taxAuths.Count > 2 || taxAuths.Count < 1;
                    ShowFirstTax = taxAuths.Count >= 1 && taxAuths.Count <= 2;
                    ShowSecondTax = taxAuths.Count == 2;
                }
                else if (m_taxCodeList.ListCollection.Count == 0)
                    CreateTaxCodeList();
            }

        }

        public ListItemCollection TaxCodeList
        {
            get
            {
                // The tax code grid column is given this same instance as ListItems.
                // CreateTaxCodeList refills it in place, so the column sees new codes without
                // being rebuilt.
                return m_taxCodeList;
            }
        }

        public bool BuildJournalEntry
        {
            get
            {
                // True except during LoadLookupJournal, which sets it false while loading and back
                // to true before the final RebuildJournalEntry.
                return m_buildJournalEntry;
            }
        }

        public string LastTaxCode
        {
            get
            {
                return m_lastTaxCode;
            }
            set
            {
                m_lastTaxCode = value;
            }
        }

        public bool IsAdjustMode
        {
            get
            {
                return m_adjustMode;
            }
            set
            {
                m_adjustMode = value;
            }
        }

        public bool IsLookupMode
        {
            get
            {
                return m_lookupMode;
            }
            set
            {
                m_lookupMode = value;
            }
        }

        public string OneTimeLedgerName
        {
            get
            {
                return m_oneTimeLedger;
            }
            set
            {
                m_oneTimeLedger = value;
            }
        }

        public bool IsRecurEntry
        {
            get
            {
                return m_recurEntry;
            }
            set
            {
                m_recurEntry = value;
            }
        }

        public IBasicList JournalLines
        {
            get
            {
                return m_data.JournalLines;
            }
        }

        public Money TotalTaxAmt
        {
            get
            {
                // Sums the excluded tax of all authorities, cut to the decimal places of the
                // journal currency, and wraps it in that currency.
                return new Money(TotalTaxes.TaxExcluded(CurrencyUsed.DecPlace), CurrencyUsed);
            }
        }

        public Money FirstTaxTotal
        {
            get
            {
                // Same as TotalTaxAmt but limited to FirstTaxAuth. An authority with no line taxes
                // gives whatever TaxExcluded returns for it.
                return new Money(TotalTaxes.TaxExcluded(FirstTaxAuth, CurrencyUsed.DecPlace), CurrencyUsed);
            }
        }

        public Money SecondTaxTotal
        {
            get
            {
                return new Money(TotalTaxes.TaxExcluded(SecondTaxAuth, CurrencyUsed.DecPlace), CurrencyUsed);
            }
        }

        public virtual bool ShowTaxTotalOnly
        {
            get
            {
                return m_showTaxTotalOnly;
            }
            set
            {
                // The value check keeps repeated sets from raising events. PostPropertySet sits in
                // finally so every PrePropertySet is paired with its post notification.
                if (m_showTaxTotalOnly != value)
                {
                    PrePropertySet("ShowTaxTotalOnly", m_showTaxTotalOnly, value);
                    try
                    {
                        m_showTaxTotalOnly = value;
                    }
                    finally
                    {
                        this.PostPropertySet("ShowTaxTotalOnly", m_showTaxTotalOnly);
                    }
                }
            }
        }

        public bool ShowFirstTax
        {
            get
            {
                return m_showFirstTax;
            }
            set
            {
                // Same notify pattern as ShowTaxTotalOnly. The TaxRevision setter is the only
                // writer shown here.
                if (m_showFirstTax != value)
                {
                    PrePropertySet("ShowFirstTax", m_showFirstTax, value);
                    try
                    {
                        m_showFirstTax = value;
                    }
                    finally
                    {
                        this.PostPropertySet("ShowFirstTax", m_showFirstTax);
                    }
                }
            }
        }

        public bool ShowSecondTax
        {
            get
            {
                return m_showSecondTax;
            }
            set
            {
                // True only for a revision with exactly two tax authorities. Set by the
                // TaxRevision setter.
                if (m_showSecondTax != value)
                {
                    PrePropertySet("ShowSecondTax", m_showSecondTax, value);
                    try
                    {
                        m_showSecondTax = value;
                    }
                    finally
                    {
                        this.PostPropertySet("ShowSecondTax", m_showSecondTax);
                    }
                }
            }
        }

        public Money SubTotalAmount
        {
            get
            {
                // Only the raw amount is stored. Each read wraps it in the journal's current
                // currency, so after a currency change the same number comes back labelled with
                // the new currency.
                return new Money(m_subTotal, APARJournal.CurrencyUsed);
            }
            set
            {
                // Only Amount is compared, so setting an equal amount in another currency raises
                // no events and changes nothing.
                if (m_subTotal != value.Amount)
                {
                    // The getter runs before the field changes, so PrePropertySet gets the old
                    // Money and PostPropertySet the new one.
                    this.PrePropertySet("SubTotalAmount", SubTotalAmount, value);
                    try
                    {
                        m_subTotal = value.Amount;
                    }
                    finally
                    {
                        this.PostPropertySet("SubTotalAmount", SubTotalAmount);
                    }
                }
            }
        }

        /// <summary>
        /// True if recurring loaded.
        /// This is in the class now because it is used to check if the cashflow balance
        /// is valid or not.
        /// </summary>
        public bool IsRCLoaded
        {
            get
            {
                // Constant false; nothing in this class sets a recurring-loaded state.
                return false;
            }
        }

        /// <summary>
        /// Reference cheque ID if editing a cheque.
        /// This would be the prepayment ID when editing a invoice with prepayment applied to it.
        /// </summary>
        public int AdjustChequeID {
            get {
                // Outside adjust mode the getter hides any stored ID and returns 0.
                // GetChequeHeaderForInvoice copies this into the header's ChequeID, so only
                // adjustments reuse an existing cheque ID.
                if (IsAdjustMode)
                    return m_adjustChequeID;
                
                return 0;
            }
            set {
                m_adjustChequeID = value;
            }
        }
        #endregion
        #region Protected fields
        /// <summary>
        /// Original source number. Used by adjust to user to generate the reverse entry.
        /// </summary>
        public string OrigSourceNum
        {
            get
            {
                return m_origSourceNum;
            }
            set
            {
                m_origSourceNum = value;
            }
        }
        /// <summary>
        /// Original amount of invoice. Used to show the diff in the AP bill diff printout.
        /// </summary>
        public double AdjustOrigInvoiceAmt
        {
            get
            {
                return m_adjustOrigInvoiceAmt;
            }
            set
            {
                m_adjustOrigInvoiceAmt = value;
            }
        }
        /// <summary>
        /// Exchange rate of original invoice amount.
        /// </summary>
        public double AdjustOrigExchRate
        {
            get
            {
                return m_adjustOrigExchRate;
            }
            set
            {
                m_adjustOrigExchRate = value;
            }
        }
        /// <summary>
        /// Previous default account to decide if the default account has changed when adding a new line.
        /// </summary>
        public IAcctNum PrevDefaultAccount
        {
            get
            {
                return m_prevDefaultAccount;
            }
            set
            {
                m_prevDefaultAccount = value;
            }
        }
        /// <summary>
        /// True if lookup in adjust mode. Used by export. If True and AdjustChequeID > 0
        /// the export is able to export prepayment that is related to this invoice.
        /// </summary>
        public bool IsLookupToAdjust
        {
            get
            {
                // Needs both the stored flag and adjust mode. Setting the flag has no effect while
                // IsAdjustMode is false.
                return IsAdjustMode && m_lookupToAdjust;
            }
            set
            {
                m_lookupToAdjust = value;
            }
        }

        /// <summary>
        /// ID of cheque header for editing and for securing purposes.
        /// </summary>
        public int ChequeHeaderID {
            get {
                return m_chequeHeaderID;
            }
            set {
                m_chequeHeaderID = value;
            }
        }

        public int CurrentLookupJourNum
        {
            get
            {
                return m_currentLookupJourNum;
            }
            set
            {
                m_currentLookupJourNum = value;
            }
        }
        public bool CurrentLookupAtCash
        {
            get
            {
                return m_currentLookupAtCash;
            }
            set
            {
                m_currentLookupAtCash = value;
            }
        }
        #endregion
        #region Protected properties

        /// <summary>
        /// Readonly cheque header.
        /// </summary>
        public APARChequeHeader ChequeHeader
        {
            get
            {
                // Each read creates a new, unsaved header of the type InvoiceDiff picks
                // (PaymentHeader for AP, ReceiptHeader for the base). Nothing is cached.
                return InvoiceDiff.CreateChequeHeader();
            }
        }

        /// <summary>
        /// Data service for invoice cheque header.
        /// </summary>
        public Sage.Simply.DataAccess.Custom.ChequeHeaderDataService ChequeHeaderDataService
        {
            get
            {
                // A new data service object on every read, matching the header type from
                // ChequeHeader.
                return InvoiceDiff.CreateChequeHeaderDataService();
            }
        }

        /// <summary>
        /// Helper method to create invoice specific thing for sub classes so that they don't interference with each other.
        /// </summary>
        protected APARInvoiceDiff InvoiceDiff
        {
            get
            {
                // Created on first use by the virtual factory. Every strategy call in this class
                // goes through this property, so the override chosen by the subclass applies
                // everywhere.
                if (m_invoiceDiff == null)
                {
                    m_invoiceDiff = CreateAPARInvoiceDiff();
                }

                return m_invoiceDiff;
            }
        }

        #endregion

        #region Public method
        /// <summary>
        /// Reverse the entry.
        /// </summary>
        /// <param name="jourEntID"></param>
        /// <param name="useAudit">True if use audit for writting journal entry.</param>
        /// <param name="correctEntry">True if replacing period should be used.</param>
        /// <returns></returns>
        public bool ReverseEntry(int jourEntID, bool useAudit, bool correctEntry) 
        {
            // Company ID 1 is passed when the caller does not give one.
            return ReverseEntry(jourEntID, useAudit, correctEntry, 1);
        }

        public bool ReverseEntry(int jourEntID, bool useAudit, bool correctEntry, int compID)
        {
            // Uses the journal entry audit stamp loaded by LoadLookupJournalLines' caller into the
            // current lookup option. On success the sales tax records are reversed against
            // GetNextJourEntNumber(OriginalLY) − 1, the entry number the reversal just took.
            if (!APARJournal.ReverseEntry(jourEntID, useAudit, APARJournal.CurrentJournalLookupOption.JournalEntryAuditStamp, correctEntry, compID))
                return false;

            // Calculate sales tax here instead of AR journal so that the logic can be shared with AP.
            APARJournal.ReverseSalesTaxRec(jourEntID, APARJournal.GetNextJourEntNumber(APARJournal.OriginalLY) - 1);
            return true;
        }

        public bool ReverseITEntry()
        {
            // Short-circuits: the negated copy is saved only after the original record and its
            // lookup record were both marked, and a failed mark adds nothing.
            return MarkITEntryReversed() && AddReversalITEntry();
        }

        public bool ReverseATransaction(int venCenId, string source, VYDTYPE transType, int journalNumber, int currencyId,
            DateTime? dateComment2, string comment2, double prepayApplyAmt, double prepayAmtExchRate, AuditStamp auditStamp)

        {
            // Finds the open transaction for this ledger, source and type. With no match, nothing
            // is changed and the method returns false.
            TransactionDetail transDel =
                TransactionUtil.ReadTransBySourceAndType(APARJournal.ModuleID, venCenId, source, transType);

            if (transDel == null)
                return false;

            // In shared mode with a stamp, the detail is locked and its stamp compared first. A
            // lock or concurrency failure returns before anything is read or deleted.
            if (SimplySystem.Instance.SharedMode && auditStamp != null)
            {
                var tDetail = APARJournal.APARDiff.CreateAPARTransDetail();
                tDetail.ID = transDel.DetailId;
                tDetail.AuditStamp = auditStamp;

                if (!tDetail.LockAndCheckConcurrency())
                    return false;
            }

            short homeDecplace = Currencies.Instance.GetHomeCurrencyDec();

            // Foreign handling applies only when multi-currency is on, the currency is not home
            // and the type is VYINV. In every other case the exchange difference sums stay 0 and
            // discounts are summed as plain amounts.
            bool isForeignInvoice = CompOther.Instance.UseMultiCurr && currencyId != CompOther.Instance.HomeCurrencyID && transType == VYDTYPE.VYINV;

            double transAmountInv = 0;
            double transAmountInvHome = 0;

            double exchDifferenceInv = 0;
            double exchDifference = 0;
            double discountAmountForeign = 0;
            double homeCurrencyAmountInv = 0;

            int currTransId = transDel.VenCusTrId;
            DateTime? invoiceDate = transDel.DetailDate;
            double invExchRate = transDel.DetailExchRate;
            // amt starts at the applied amount passed in and gains every VYPRE detail of the
            // header. Its final sign decides whether a credit note is made.
            double amt = prepayApplyAmt;

            if (isForeignInvoice)
            {
                // Home value of the passed amount at the passed rate, cut to home currency
                // decimals.
                homeCurrencyAmountInv = (amt * prepayAmtExchRate).DiscardDecs(homeDecplace);
            }

            TransactionDetailList headerList = new TransactionDetailList();
            // Loads every detail of the transaction header found above, so the loop sees all of
            // this invoice's VYPRE and VYDIS rows.
            headerList.Load(APARJournal.ModuleID, currTransId);

            foreach (TransactionDetail item in headerList)
            {
                TransactionDetailList detailList;

                // VYPRE rows add to amt. For a foreign invoice they also start a home currency
                // tally that the inner loop adjusts.
                if (item.DetailTranType == (int)VYDTYPE.VYPRE)
                {
                    amt += item.Amount;

                    if (isForeignInvoice)
                    {
                        // Home value at the row's own rate, cut to 4 decimals, not home currency
                        // decimals.
                        homeCurrencyAmountInv += (item.Amount * item.DetailExchRate).DiscardDecs(4);
                        transAmountInv = item.Amount;
                        transAmountInvHome = item.AmtHm.DiscardDecs(homeDecplace);

                        // keep track of existing applies in order to calc exch diff
                        // the only applies found should be matched to the invoice.
                        detailList = new TransactionDetailList();
                        // Loads every VYPRE detail for the same ledger and the row's source,
                        // including ones attached to other transaction headers.
                        detailList.Load(APARJournal.ModuleID, venCenId, item.DetailSource, VYDTYPE.VYPRE);

                        foreach (TransactionDetail detail in detailList)
                        {
                            // Only rows belonging to other headers count. Each adds its amount and
                            // moves its home value from the row's rate to the invoice's rate.
                            if (detail.VenCusTrId != currTransId)
                            {
                                transAmountInv += detail.Amount;
                                homeCurrencyAmountInv += (detail.Amount * item.DetailExchRate).DiscardDecs(4);
                                homeCurrencyAmountInv -= (detail.Amount * transDel.DetailExchRate).DiscardDecs(4);
                                transAmountInvHome += (detail.Amount * invExchRate).DiscardDecs(homeDecplace);
                            }
                        }
                        // Adds the gap between the tally valued at the row's rate and the tracked
                        // home amount. Example: transAmountInv 100 at rate 1.30 gives 130.00; with
                        // transAmountInvHome 125.00 the difference grows by 5.00.
                        exchDifferenceInv += ((transAmountInv * item.DetailExchRate).DiscardDecs(homeDecplace) - transAmountInvHome).DiscardDecs(homeDecplace);
                    }
                }
                else
                    if (item.DetailTranType == (int)VYDTYPE.VYDIS)
                    {
                        if (isForeignInvoice)
                        {
                            // Foreign VYDIS rows: the home value goes to exchDifference, the
                            // foreign amount to discountAmountForeign, and the rate gap against
                            // the invoice rate to exchDifferenceInv. Example: amount 10, row rate
                            // 1.30, invoice rate 1.25 gives +13.00 and +0.50.
                            exchDifference += (item.Amount * item.DetailExchRate).DiscardDecs(homeDecplace);
                            discountAmountForeign += item.Amount.DiscardDecs(Currencies.Instance.GetCurrencyDec(item.CurrncyId));
                            exchDifferenceInv += (item.Amount * item.DetailExchRate).DiscardDecs(homeDecplace);
                            exchDifferenceInv -= (item.Amount * invExchRate).DiscardDecs(homeDecplace);
                            exchDifferenceInv = exchDifferenceInv.DiscardDecs(homeDecplace);
                        }
                        else
                        {
                            // Home currency discounts are added as plain amounts, with no rate
                            // applied.
                            exchDifference += item.Amount;
                        }
                    }
            }

            // delete now
            if (!APARJournal.ReadRemoveTransHeaderAndDetail(transDel))
                return false;

            // reverse any cash/prompt discounts
            if (exchDifference.DiscardDecs(homeDecplace) != 0)
                if (!APARJournal.ReverseDiscount(source, invoiceDate, journalNumber, isForeignInvoice, currencyId, exchDifference.DiscardDecs(homeDecplace),
                                           discountAmountForeign, dateComment2, comment2))
                    return false;

            // Cut to the invoice currency decimals before the sign test, so a tiny negative
            // remainder beyond those decimals can come out as 0 and not create a credit note.
            amt = amt.DiscardDecs(Currencies.Instance.GetCurrencyDec(currencyId));

            // Zero or positive returns true at once. A negative amount goes to CreateCreditNote
            // with the negative Money. Example: passed amount 0 and VYPRE rows summing to −50 give
            // amt −50 and a credit note call. The base CreateCreditNote always returns true.
            if ((amt >= 0) || CreateCreditNote(new Money(amt, currencyId), homeCurrencyAmountInv, exchDifferenceInv, currencyId,
                isForeignInvoice, source, venCenId, invoiceDate, dateComment2, comment2, journalNumber))
                return true;

            return false;
        }

        public IAcctNum GetLinkedAcctOfTaxAuth(TaxAuth auth)
        {
            // The AP strategy returns the authority's purchase account and the base strategy its
            // sales account. IsAccountUsedInJournalLines compares against this.
            return InvoiceDiff.GetLinkedAcctOfTaxAuth(auth);
        }
        /// <summary>
        /// Insert tax exempt info for the current ledger.
        /// </summary>
        /// <param name="ledgerID"></param>
        public void TaxCacheAPARExemptions(int ledgerID)
        {
            // The exemption cache it fills is what IsTaxAuthExempt reads through
            // IsLedgerExemptTaxAuth.
            InvoiceDiff.TaxCacheAPARExemptions(ledgerID);
        }
        /// <summary>
        /// Reset all UI to a clean start.
        /// </summary>
        public virtual void Reset()
        {
            // The totals are zeroed before UpdateTaxTotalAmounts, so the notifications it raises
            // carry zero tax totals.
            APARJournal.TotalAmount = new Money(0);
            SubTotalAmount = new Money(0);
            m_totTaxes.Clear();
            UpdateTaxTotalAmounts();
            // Starts a new "no previous default account" value, as the constructor does.
            m_prevDefaultAccount = VersionFactoryDomainData.Instance.CreateAccountNum();
        }

        public void RecalculateTaxAndRebuildJourEnt(InvoiceRow row)
        {
            // The row's project allocation is updated before tax is recalculated and the entry
            // rebuilt, so the rebuilt entry uses the new allocation.
            AllocModel.SetProjectAllocForLineChange(row);
            RecalculateTaxAndRebuildJourEnt();
        }

        /// <summary>
        /// Recalculate taxes and rebuild journal entry.
        /// </summary>
        public void RecalculateTaxAndRebuildJourEnt()
        {
            // Taxes first, then duty (empty in the base), then the journal entry, so the entry is
            // built from current totals.
            CalculateTaxTotal();
            CalculateDutyTotal();
            APARJournal.RebuildJournalEntry();
        }
        /// <summary>
        /// Add a new invoice row at a certain position.
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public virtual InvoiceRow AddInvoiceRowAtPostion(int position)
        {
            // The row is initialised before insertion. position goes straight to Insert, so it
            // must lie between 0 and the line count.
            InvoiceRow row = CreateInvoiceRow();
            row.Intialize();
            JournalLines.Insert(position, row);
            return row;
        }
        /// <summary>
        /// Update totals amount.
        /// </summary>
        /// <param name="calcTax"></param>
        public virtual void UpdateTotals(bool calcTax)
        {
            // With calcTax false, TotalTaxes is used as it is. Lookup depends on this, because it
            // restores the saved tax totals just before calling with false.
            if (calcTax)
                CalculateTaxTotal();

            Money subtotal = new Money(APARJournal.CurrencyUsed);
            // The total starts at the excluded tax. Example: lines of 100 and 50 with 19.50
            // excluded tax give subtotal 150 and total 169.50.
            Money total = TotalTaxes.TaxExcluded(APARJournal.CurrencyUsed);

            for (int i = 0; i < AllocLinesCount; i++)
            {
                InvoiceRow row = GetJourLineByIndex(i) as InvoiceRow;
                total += row.LineAmount;
                // The subtotal goes through a virtual hook while the total always adds LineAmount,
                // so an override changes the subtotal only.
                AddLineAmountToSubTotal(ref subtotal, row);
            }

            SubTotalAmount = subtotal;
            APARJournal.TotalAmount = total;
        }

        public virtual void AfterAPARLedgerChanged()
        {
            // Outside adjust mode, a ledger change picks up the ledger's tax code as the last
            // code, resets the first line and may reselect the paid-by account. JournalLines[0]
            // needs at least one line.
            if (!IsAdjustMode)
            {
                LastTaxCode = TaxInfoCache.Instance.GetTaxCodeString(APARJournal.CurrentAPARLedger.TaxCodeID, TaxRevision);

                (JournalLines[0] as InvoiceRow).ResetFirstLineForAPARChange();

                ReselectPaidDepositAccount();
            }
            // The base hook caches the new ledger's exemptions and returns true, so every line's
            // tax is recalculated against them.
            if (RecalcTaxAfterLedgerChange())
            {
                RecalcAllLines();
            }
            if (!IsAdjustMode)
            {
                // Runs after the recalculation so rows left with tax code 0 lose their tax amounts
                // before the final totals and entry rebuild.
                FixTaxCodes();
            }
        }

        public virtual void TaxCode_Validating(object sender, GridValidEventArgs args)
        {
            // The cell is valid exactly when the row accepts the chosen item. cur is null when
            // CurrentItem is not an IListItem.
            InvoiceRow row = args.SelectedLine as APARInvoiceRow;
            IListItem cur = args.CurrentItem as IListItem;
            args.Valid = row.SetNewTaxCode(cur);
        }

        public ITRec GetITRec(int itRecId)
        {
            ITRec itRec = new ITRec(itRecId);
            // An ID of 0 or less skips Load through short-circuiting. Both that case and a failed
            // load show the same alert and return null.
            if (itRecId <= 0 || !itRec.Load())
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.Generic_ID_Text, "Invtrack", "ITNOREADREC"));
                return null;
            }
            return itRec;
        }

        public virtual void AcctNum_Validating(object sender, GridValidEventArgs args)
        {
            InvoiceRow row = args.SelectedLine as APARInvoiceRow;
            IAcctListItem cur = args.CurrentItem as IAcctListItem;
            // With no list item selected, an empty account number from the factory is passed, so
            // the row decides whether a blank account is valid.
            args.Valid = row.SetNewAccountNum((cur != null ? cur.IAcctNum : VersionFactoryDomainData.Instance.CreateAccountNum()));
        }

        /// <summary>
        /// Create tax code list.
        /// </summary>
        /// <returns></returns>
        public ListItemCollection CreateTaxCodeList()
        {
            // Clears and refills the same collection instance the tax code column holds, copying
            // every item from the list for m_taxRevision.
            m_taxCodeList.ListCollection.Clear();
            foreach (ListItemBase listitem in CreateTaxCodeUtil().GetTaxCodeList(m_taxRevision).ListCollection)
            {
                m_taxCodeList.ListCollection.Add(listitem);
            }
            return m_taxCodeList;
        }

        public void UpdateTaxTotalAmounts()
        {
            // Only notifications are raised here. The values are worked out from TotalTaxes when
            // the getters are read. In total-only mode the per-authority totals are not notified.
            if (ShowTaxTotalOnly)
            {
                PostPropertySet("TotalTaxAmt", TotalTaxAmt);
                return;
            }
            PostPropertySet("FirstTaxTotal", FirstTaxTotal);
            PostPropertySet("SecondTaxTotal", SecondTaxTotal);
        }

        public string GetTaxAuthName(int taxAuthID)
        {
            // Looks the authority up in the current TaxRevision. An unknown ID gives an empty
            // string, which becomes an empty column header.
            TaxAuth taxAuth = TaxInfoCache.Instance.GetTaxAuth(taxAuthID, TaxRevision);
            if (taxAuth != null)
                return taxAuth.NameInCurrLang;

            return string.Empty;
        }

        public virtual void PostChequeHeader()
        {
            // The header goes through the virtual PostChequeHeader overload. Its ChequeID is kept
            // only when the journal is paid by cheque; otherwise ChequeHeaderID is 0.
            APARChequeHeader header = GetChequeHeaderForInvoice();
            PostChequeHeader(header);
            ChequeHeaderID = APARJournal.PaidByCheque ? header.ChequeID : 0;
        }

        public void CacheAPARTaxExempt()
        {
            // Pairs with UnCacheAPARTaxExempt. The cache is keyed by the ledger current at call
            // time.
            InvoiceDiff.TaxCacheAPARExemptions(APARJournal.APARLedgerID);
        }

        public void UnCacheAPARTaxExempt()
        {
            InvoiceDiff.TaxUnCacheAPARExemptions();
        }

        public GridColumnInfo GetGridColumnInfoByID(int columnID)
        {
            // Reading InvoiceGridInfo may build the default grid info first. The first column with
            // the ID wins, and null means none matched.
            foreach (GridColumnInfo column in InvoiceGridInfo.ColumnList)
            {
                if (column.ColumnID == columnID)
                {
                    return column;
                }
            }

            return null;
        }

        public void HandleCurrency(ITRec itRec, bool showMessage)
        {
            // Three outcomes: multi-currency with a known currency sets currency and record rate;
            // multi-currency with an unknown currency only alerts (when asked) and leaves currency
            // and rate as they were; otherwise home currency with rate 0.
            if (itRec.UseMCurr)
            {
                CurrencyInfo currInfo = Currencies.Instance.CurrencyExists(itRec.CurIdUsed);
                if (currInfo == null)
                {
                    if (showMessage)
                    {
                        ListRec ledRec = APARJournal.APARDiff.ListRecManager.GetRecById(itRec.VenCusId);
                        string message = SimplyLanguage.Instance.GetString("Currency", "CURRNOTFOUND");
                        // The record from GetRecById is used directly for its name in the alert
                        // text.
                        message = string.Format(message, ledRec.Name);

                        SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.CanNotRead_CurrencyDB, message));
                    }
                }
                else
                {
                    APARJournal.CurrencyUtil.CurrencyUsed = currInfo;
                    APARJournal.ExchRate = itRec.ExchRate;
                }
            }
            else
            {
                APARJournal.CurrencyUtil.CurrencyUsed = Currencies.Instance.GetHomeCurrency();
                APARJournal.ExchRate = 0;
            }
        }
        /// <summary>
        /// Generate a string for telling user that they don't have cash right and why.
        /// </summary>
        /// <returns></returns>
        public string GetCashRightsString()
        {
            string res = SimplyLanguage.Instance.GetString("Alert", "ALRT_CASHNEEDRIGHTS");
            // The alert template is filled with the pay journal name from InvoiceDiff (a different
            // string for AP than for the base).
            res = string.Format(res, InvoiceDiff.PayJournalName);
            return res;
        }

        public bool IsAccountUsedInJournalLines(AcctNum acctNum)
        {
            InvoiceRow row;
            TaxAuth taxAuth;

            // For each line, checks the line's own account and then the linked account of every
            // tax authority in the line's tax code. It returns true on the first match and false
            // after all lines.
            for (int ndx = 0; ndx < AllocLinesCount; ndx++)
            {
                row = GetJourLineByIndex(ndx) as InvoiceRow;
                if (row.AccountNum.IsValid() && acctNum.EqualsNumAsID(row.AccountNum))
                {
                    return true;
                }

                // Also search in taxes.
                if (row.TaxCodeID != 1)
                {
                    // Lines with TaxCodeID 1 skip this tax search. The code is read from the
                    // current TaxRevision, not the row's own revision.
                    TaxCode taxCode = TaxInfoCache.Instance.GetTaxCode(row.TaxCodeID, TaxRevision);
                    // A code not found in the current revision, such as ID 0, has no details to check.
                    if (taxCode != null)
                    foreach (TaxCodeDetail detail in taxCode.TaxCodeDetails)
                    {
                        // The authority is also taken from the current revision. An authority
                        // missing there is passed over without a match.
                        taxAuth = TaxInfoCache.Instance.GetTaxAuth(detail.TaxAuthID, TaxRevision);
                        if (taxAuth != null)
                        {
                            if (acctNum.EqualsNumAsID(GetLinkedAcctOfTaxAuth(taxAuth)))
                                return true;
                        }
                    }
                }
            }

            return false;
        }

        public bool InvoiceHasPaymentActivity(int venCenID, string source, bool cashInv, VYDTYPE transType)
        {
            // No matching transaction means no activity.
            TransactionDetail transDel = TransactionUtil.ReadTransBySourceAndType(
                           APARJournal.ModuleID, venCenID, source, transType, 0); // Show in posted journal lines.

            if (transDel == null)
                return false;

            bool hasActivity = false;

            TransactionDetailList detailList = new TransactionDetailList();
            // Loads the details of the found transaction's header only.
            detailList.Load(APARJournal.ModuleID, transDel.HeaderId, true); // Load only file header.

            // Cash invoices look for the first VYPRE detail and count activity only when it is not
            // the last detail. Example: 3 details with the first VYPRE at index 0 gives true; at
            // index 2 it gives false.
            for (int i = 0; i < detailList.Count; ++i)
            {
                transDel = detailList[i];

                if (cashInv == true)
                {
                    if (transDel.DetailTranType != (int)VYDTYPE.VYPRE)
                        continue;

                    hasActivity = (i < detailList.Count - 1);
                    break;
                }
                else
                {
                    // Non-cash invoices: any detail at all counts as activity. An empty list gives
                    // false.
                    hasActivity = true;
                    break;
                }
            }

            return hasActivity;
        }
        #endregion
        #region Internal methods
        internal void CalculateTaxTotal()
        {
            // TotalTaxes is refilled first so the notifications that follow carry the new totals.
            CalculateTaxTotal(TotalTaxes);
            UpdateTaxTotalAmounts();
        }

        /// <summary>
        /// Empty in the base; subclasses fill duty totals. RecalculateTaxAndRebuildJourEnt calls it
        /// after the tax totals.
        /// </summary>
        internal virtual void CalculateDutyTotal()
        {
            //Even AP doesn't have such concept, but duty is like "non-recoverable tax" in AP. So calculate duty in the the same way as
            //the tax total.
        }

        internal LineTaxSummaryModel GetLineTaxSummaryModel(InvoiceRow row)
        {
            // APARJournal is cast with as, so the model gets null if the journal is not an
            // InvoiceModel.
            return new LineTaxSummaryModel(APARJournal as InvoiceModel, row);
        }

        internal void CalculateTaxTotal(LineTaxes total)
        {
            // Cleared first so the result holds only the current lines.
            total.Clear();

            for (int i = 0; i < AllocLinesCount; i++)
            {
                InvoiceRow row = GetJourLineByIndex(i) as InvoiceRow;
                // The real amount is set before the line's taxes are added. The AP strategy also
                // stores it as the row's expense amount.
                InvoiceDiff.SetRealExpAmt(row);
                total.AddLineTax(row.TaxDetails);
            }

            // Decimals are cut once after all lines are added, not line by line.
            total.DiscardDecsLineTax(CurrencyUsed.DecPlace);
        }
        internal bool IsAllJournalLinesValid(GridValidEventArgs e)
        {
            // Stops at the first line that fails. An empty line list gives true.
            foreach (InvoiceRow row in JournalLines)
            {
                if (! row.IsValidLineForPost(e))
                    return false;
            }

            return true;
        }
        #endregion
        #region Protected methods
        /// <summary>
        /// Create credit note to handle invoice over payment case.
        /// </summary>
        /// <param name="amount"></param>
        /// <param name="homeCurrencyAmount"></param>
        /// <param name="exchDifference"></param>
        /// <param name="currencyId"></param>
        /// <param name="foreignInvoice"></param>
        /// <param name="source"></param>
        /// <param name="venCenId"></param>
        /// <param name="invoiceDate"></param>
        /// <param name="dateComment2"></param>
        /// <param name="comment2"></param>
        /// <param name="journalNumber"></param>
        /// <returns></returns>
        protected virtual bool CreateCreditNote(Money amount, double homeCurrencyAmount, double exchDifference, int currencyId,
            bool foreignInvoice, string source, int venCenId, DateTime? invoiceDate, DateTime? dateComment2, string comment2,
            int journalNumber)
        {
            // The base does nothing and reports success, so ReverseATransaction treats a negative
            // balance as handled unless a subclass overrides this.
            return true;
        }

        /// <summary>
        /// Add new line amount to sub total. Sub class such as AR could foot back order quantity amount to the totla.
        /// </summary>
        /// <param name="subtotal"></param>
        /// <param name="row"></param>
        protected virtual void AddLineAmountToSubTotal(ref Money subtotal, InvoiceRow row)
        {
            // The base adds the same LineAmount that UpdateTotals adds to the total.
            subtotal += row.LineAmount;
        }
        /// <summary>
        /// Post a cheque to store having a reference to the payment. This will be useful when export prepayment.
        /// Some app allow prepayment be date in the future so that the user may want to generate cheque later.
        /// Most apps don't allow date in future so that AR override this function do nothing.
        /// </summary>
        /// <param name="header"></param>
        protected virtual void PostChequeHeader(Sage.Simply.Domain.Entities.ChequeHeader header)
        {
            // The header is updated for posting with the journal's paid-by-cheque flag and two
            // false flags.
            header.UpdateForPosting(APARJournal.PaidByCheque, false, false);
        }

        /// <summary>
        /// Ugly.
        /// Called in LoadLedgerRecord.
        /// Hint at a new ledger of  is being selected. Try to choose the right account for paid by type.
        /// The bad thing is the account is not loaded at this point.
        /// For foreign currency, the first of the currency account is filled without loaded.
        /// Try to use the home currency instead of account currency. AP don't care much about to us currency or the account currency
        /// but if other currency is used for paying the bill, if will cause account out of balance which will cause problem when
        /// checking the account around this fix.
        /// </summary>
        protected void ReselectPaidDepositAccount()
        {
            // Returns early when the journal does not use an account for its paid-by type and the
            // currency has not changed.
            if (!APARJournal.UseAccountForPaidByType() && CurrencyUsed == APARJournal.CurrencyUtil.CurrencyPrevious)
                return;

            // A reset is needed when the currency changed or the paid-by account's currency
            // differs from the journal's.
            if (NeedToResetPaidDepositAccount())
            {
                IAcctNum acctNumber = APARJournal.GetDefaultBankAccount(APARJournal.CurrencyUsed);
                // The account is replaced only when it differs. The next cheque number is reset
                // whenever a reset was needed, even if the account stayed the same.
                if (!acctNumber.Equals(APARJournal.PaidByAccount))
                {
                    APARJournal.SetPaidByAccountValueOnly(acctNumber);
                }

                // Should reset the cheque number along with the account.
                APARJournal.SetNextChequeNumber();
            }
        }
        protected virtual APARInvoiceDiff CreateAPARInvoiceDiff()
        {
            // AP is the default. A subclass overrides this to pick another strategy.
            return new APInvoiceDiff();
        }

        protected virtual void FillDefaultGridInfo()
        {
            // The grid is bound directly to the live line list, so inserts and clears on
            // JournalLines show in the grid.
            m_gridViewInfo.ID = GridViewID;
            m_gridViewInfo.DataSource = m_data.JournalLines;
            m_gridViewInfo.ZeroShowAsBlank = true;
            m_gridViewInfo.LineValidating = Invoice_LineValidating;
        }

        protected virtual GridColumnInfo CreateAccountColumnInfo()
        {
            // Bound through the unbound property AccountNum and checked by AcctNum_Validating.
            // Reading AccountColumnList here creates the account list on first use.
            return new LedgerColumnInfo
            {
                GridColumnType = ColumnType.AccountGridColumn,
                HeaderText = APARJournal.APARJourVersionDiff.AccountColumnHeader,
                ListModel = AccountColumnList,
                UnboundProperty = "AccountNum",
                CellValidating = AcctNum_Validating,
                Width = 120,
                MaxLength = 70
            };
        }

        protected virtual GridColumnInfo CreateDescColumnInfo()
        {
            // Description text can wrap and is limited to CNT_DESC_LENGTH (255) characters.
            return new TextGridColumnInfo()
            {
                WrapMode = DataGridViewTriState.True,
                HeaderText = SimplyLanguage.Instance.GetString("Containr", "CNTDESC"),
                Width = 192,
                MaxLength = CNT_DESC_LENGTH,
                DataPropertyName = "Description"
            };
        }

        protected virtual GridColumnInfo CreateTaxCodeColumnInfo()
        {
            // ListItems is the m_taxCodeList instance itself, so a refill by CreateTaxCodeList
            // reaches this column. Chosen codes are checked by TaxCode_Validating.
            return new SelectColumnInfo
            {
                HeaderText = SimplyLanguage.Instance.GetString("Containr", "CNTTAX"),
                Width = 30,
                MaxLength = 2,
                RecordName = SimplyLanguage.Instance.GetString("taxdef", "TAXCODEMISC"),
                CombineWithDash = true,
                UnboundProperty = "TaxCodeID",
                ListItems = m_taxCodeList,
                CellValidating = TaxCode_Validating,
                UseBilingual = true

            };            
        }

        protected virtual TaxCodeUtil CreateTaxCodeUtil()
        {
            // Called from the constructor through the TaxRevision setter, so an override must not
            // depend on subclass constructor state.
            return new TaxCodeUtilAP();
        }

        protected virtual GridColumnInfo CreateAmountColumnInfo()
        {
            return new MoneyGridColumnInfo
            {
                HeaderText = SimplyLanguage.Instance.GetString("Containr", "CNTAMOUNT"),
                Width = 60,
                MaxLength = 14,
                UseForeignDecplace = true,
                DataPropertyName = "LineAmount"
            };
        }

        protected virtual GridColumnInfo CreateTaxAmount1ColumnInfo()
        {
            // The header is the first authority's name in the current revision, or empty when it
            // is unknown.
            GridColumnInfo column = CreateTaxAmountColumnInfo();
            column.DataPropertyName = "TaxAmount1";
            column.HeaderText = GetTaxAuthName(FirstTaxAuth);
            return column;
        }

        protected virtual GridColumnInfo CreateTaxAmount2ColumnInfo()
        {
            // Same shared width and length as the first tax column, bound to TaxAmount2.
            GridColumnInfo column = CreateTaxAmountColumnInfo();
            column.DataPropertyName = "TaxAmount2";
            column.HeaderText = GetTaxAuthName(SecondTaxAuth);
            return column;
        }

        protected virtual GridColumnInfo CreateLineTaxAmountColumnInfo()
        {
            // Read-only: the per-line tax amount is worked out, not typed.
            GridColumnInfo column = CreateTaxAmountColumnInfo();
            column.DataPropertyName = "TaxLineAmount";
            column.ReadOnly = true;
            column.HeaderText = SimplyLanguage.Instance.GetString("Containr", "CNTTAXAMT");
            return column;
        }

        protected virtual GridColumnInfo CreateProjectAllocColumnInfo()
        {
            // Gives the column the lazily created AllocModel that this class also uses for
            // recalculation.
            return new ProjectAllocColumnInfo()
            {
                AllocModel = AllocModel,
            };
        }

        protected virtual bool RecalcTaxAfterLedgerChange()
        {
            // Caches the new ledger's exemptions before lines are recalculated. Always true in the
            // base.
            InvoiceDiff.TaxCacheAPARExemptions(APARJournal.APARLedgerID);
            return true;
        }

        protected virtual void RecalcAllLines()
        {
            // Each line is recalculated on its own, then totals are summed once at the end.
            for (int i = 0; i < AllocLinesCount; i++)
            {
                InvoiceRow row = GetJourLineByIndex(i) as InvoiceRow;
                RecalcTaxForOneLine(row);
            }
            CalculateTaxTotal();
        }

        protected virtual void RecalcTaxForOneLine(InvoiceRow row)
        {
            // RealAmount is reset to LineAmount before CalculateLineTax, which starts from that
            // amount.
            row.RealAmount = row.LineAmount;
            row.CalculateLineTax();
        }

        protected virtual APARChequeHeader GetChequeHeaderForInvoice()
        {
            // Filled from the journal's current ledger, address, date, currency and rate.
            // PaymentType is fixed at 1, and ChequeID is 0 unless adjusting.
            APARChequeHeader header = InvoiceDiff.CreateChequeHeader();
            header.IsEmailed = false;
            header.Printed1 = 0;
            header.BankAccountNumber = APARJournal.PaidByAccount;
            header.Name = APARJournal.CurrentAPARLedger.Name;
            header.Address1 = APARJournal.AddressLine1;
            header.Address2 = APARJournal.AddressLine2;
            header.Address3 = APARJournal.AddressLine3;
            header.Address4 = APARJournal.AddressLine4;
            header.Address5 = APARJournal.AddressLine5;
            header.Date = APARJournal.JournalDate;
            header.CurrencyID = APARJournal.CurrencyUsed.ID;
            header.ExchRate = APARJournal.ExchRate;
            header.LedgerID = APARJournal.APARLedgerID;
            header.PaymentType = 1;
            header.Version = FileVer.Instance.Vers;
            header.JournalType = (short)APARJournal.BookID;
            header.User = User.Instance.Username;
            header.ChequeID = AdjustChequeID;
            header.JourEntID = APARJournal.GetNextJourEntNumber();
            // Example: GetNextJourEntNumber returns 120, so a same-year adjustment puts 121 in the
            // header.
            if (IsAdjustMode && APARJournal.PostLastYear == APARJournal.OriginalLY)
            {
                // The reversal has taken the journal number for adjustment in last year
                // so use a new number to avoid confusion. People audit this number.
                header.JourEntID++;
            }

            return header;
        }

        internal virtual bool IsTaxAuthExempt(InvoiceRow row, TaxAuth taxAuth, TaxCodeDetail taxCodeDtl)
        {
            // Exempt if the tax code detail is marked exempt or the cached ledger exemptions cover
            // the authority. The exemption cache must already be filled for the current ledger.
            if (taxCodeDtl.Status == TaxStatus.Exempt || InvoiceDiff.IsLedgerExemptTaxAuth(APARJournal.APARLedgerID, taxCodeDtl.TaxAuthID))
                return true;

            return false;
        }

        #region Lookup and Adjust
        protected virtual bool SetupLookupJournal(ITRec itRec, InvoiceLookup itLookup, bool adjusting)
        {
            int warnFileDamaged = 0;
            bool lineDiscInRec = false;
            bool showHMDiff = true;
            int ledNdx = 0;

            // The adjust checks run before anything is read into the journal, so a refusal leaves
            // it as it is.
            if (adjusting && !CheckForAdjust(itRec))
                return false;

            // Also reports, by ref, a damage warning value and whether line discounts are stored.
            if (!itRec.ReadInCompleteInfo(APARJournal.ModuleID, ref warnFileDamaged, itLookup, ref lineDiscInRec))
                return false;

            // The recall uses the ledger list's own filter and checks whether the stored name
            // still matches.
            LedgerRecallUtil util = APARJournal.APARDiff.APARRecallUtil;
            util.Filter = (ListRecFilter)APARJournal.LedgerChoose.ListModel.Filter;
            util.CheckNameChange = true;
            util.RecalledName = itLookup.Name;

            // null from the recall means the ledger is not available, and SetUpLedgerRecord then
            // leaves the ledger unset.
            bool findLedger = util.LedgerAvailableForRecall(itRec.VenCusId) != null;

            AccountRecallUtil actRecall = new AccountRecallUtil();

            Account cashAccount = new Account();

            // In shared mode, a cash transaction's nonzero paid-by account that the account list
            // cache does not hold is loaded and added, so later lookups can find it.
            if (SimplySystem.Instance.SharedMode && itRec.CashTrans)
            {
                if (itLookup.AccountNumber.AcctNumAsID != 0 && !AccountListRecMgr.Instance.FindNdxByAcctNum(itLookup.AccountNumber, ref ledNdx))
                {
                    if (cashAccount.Load(itLookup.AccountNumber))
                    {
                        actRecall.AddRefreshOneLstRec(cashAccount);
                    }
                }
            }

            // Must run before the order and quote list is loaded and the header set up, because
            // they read the ledger ID set here.
            SetUpLedgerRecord(itRec.VenCusId, findLedger,
                itLookup);

            (APARJournal as InvoiceModel).OrderQuoteUtility.LoadOrderQuoteNumLst(itRec.VenCusId, true);

            // Only raises warnings; the load goes on.
            CheckCashAndCreditCard(itRec);
            CheckDuty(itRec.VenCusId, itRec.StoreDuty);
            // Sets currency and resets TaxRevision to 0 before the lines load, so each line can
            // raise the revision again.
            LookupSetUpJour(itRec, itLookup, adjusting);

            // Lines load after the header so they use the currency chosen in LookupSetUpJour.
            bool res = LoadLookupJournalLines(itRec, itLookup, adjusting);

            if (res)
            {
                // Reads the stored journal entry into JourEditRec. In shared mode each account of
                // that entry that the cache does not hold is loaded and added.
                if (FillITLookupJourEditRec(
                      itRec.CashAccnt,
                      warnFileDamaged,
                      itRec.JournalDate,
                      itRec.JourId,
                      true,
                      itRec.CashTrans) && SimplySystem.Instance.SharedMode)
                {
                    foreach (JEntAcctEdit jeAcctEdit in JourEditRec.JEntAcctEdits)
                    {
                        if (!AccountListRecMgr.Instance.FindNdxByAcctNum(jeAcctEdit.AccountNum, ref ledNdx))
                        {
                            if (cashAccount.Load(jeAcctEdit.AccountNum.AcctNumAsID))
                            {
                                actRecall.AddRefreshOneLstRec(cashAccount);
                            }
                        }
                    }
                }

                // The load warnings are skipped when the lookup is the first step of an
                // adjustment.
                if (! IsLookupToAdjust)
                    WarnAfterLoad(lineDiscInRec, itRec.VenCusId);
            }

            return res;
        }

        /// <summary>
        /// Empty in the base; subclasses check stored duty for the ledger.
        /// </summary>
        protected virtual void CheckDuty(int ledgerID, bool dutyAmountStored)
        { }

        protected virtual void FillAddress(InvoiceLookup itLookup)
        {
            // Copies the five address lines from the lookup record onto the journal.
            APARJournal.AddressLine1 = itLookup.Address1;
            APARJournal.AddressLine2 = itLookup.Address2;
            APARJournal.AddressLine3 = itLookup.Address3;
            APARJournal.AddressLine4 = itLookup.Address4;
            APARJournal.AddressLine5 = itLookup.Address5;
        }

        protected virtual void LookupSetUpJour(ITRec itRec, InvoiceLookup itLookup, bool adjusting)
        {
            // Sets the date, paid-by type, currency, lookup journal number and cash flag, then the
            // paid-by account, and checks it. The 0 revision at the end lets LoadLookupJournalLine
            // raise it to the highest line revision.
            APARJournal.DateOnly = new SimplyDate(itRec.JournalDate);

            if (itRec.CashTrans)
                APARJournal.SelectPaidByTypeOnly(itRec.PdByCash, itRec.PdbyCC, itRec.Source2);
            else
                APARJournal.PaidByTypeOnly = 0;

            // Shows the missing-currency alert, because this is a user lookup.
            HandleCurrency(itRec,true);
            CurrentLookupJourNum = itRec.JourId;
            CurrentLookupAtCash = itRec.CashAccnt;
            APARJournal.PaidByAccountOnly = itLookup.AccountNumber;
            // Runs after PaidByAccountOnly so the check sees the record's account.
            ValidatePaidByAccount(itRec);

            //Find appropriate revision for this invoice 
            TaxRevision = 0;
        }

        protected virtual void SetUpLedgerRecord(int ledgerID, bool findLedger, InvoiceLookup itLookup)
        {
            // A nonzero ledger ID that the recall did not find leaves the journal's ledger and
            // address unchanged.
            if (ledgerID == 0 || findLedger)
            {
                APARJournal.APARLedgerID = ledgerID==0? -5:ledgerID; // If it the customer is not foundit may have been deleted so use deleted ledger.
                FillAddress(itLookup);
            }
        }

        protected virtual bool IsValidPaidByAccount(bool paidByCash, AccountListRec listRec)
        {
            // The paid-by account must be a bank or cash type by account ranges.
            return AccountRanges.Instance.IsAcctBankCashType(APARJournal.PaidByAccount, listRec.AccountType, listRec.AcctClass);
        }

        protected virtual InvoiceRow CreateInvoiceRow(int currId, bool distByAmount, ITRLine itRecLine, InvoiceLookupLine itLookupLine, LineTaxes lineTaxes)
        {
            // Copies the lookup line's description, amounts and tax code and the record line's
            // account. Taxes come from the lineTaxes just filled.
            InvoiceRow row = CreateInvoiceRow();

            row.Description = itLookupLine.Desc;
            row.AccountNum = itRecLine.AccountNum;
            row.LineAmount = new Money(itLookupLine.AmtInclTx, CurrencyUsed);
            row.TaxLineAmount = new Money(itLookupLine.TaxAmt, CurrencyUsed);
            row.TaxCodeID = itLookupLine.TaxCode;
            row.TaxRevision = itLookupLine.TaxRev;
            row.TaxDetails.LineTaxCalcResult = lineTaxes.LineTaxCalcResult;
            // The code string uses the row's own revision, not the journal's TaxRevision.
            row.TaxCodeString = TaxInfoCache.Instance.GetTaxCodeString(row.TaxCodeID, row.TaxRevision);
            // Example: AmtInclTx 113 with 13 of included refundable tax gives RealAmount 100.
            row.RealAmount = row.LineAmount - lineTaxes.TaxIncludedRefundable(CurrencyUsed.DecPlace);

            // The amount to allocate comes from the record line's amount in the record currency.
            // It is the base for project percents or amounts.
            double allocAmount = row.GetAmountToAllocate(new Money(itRecLine.Amt, currId), itRecLine.AccountNum);

            row.ProjAllocLines = CreateProjAllocLines(currId, distByAmount, row, allocAmount, itLookupLine);

            return row;
        }

        protected virtual bool CheckInventory(int inventoryID, InvoiceLookupLine itLookupLine, bool adjusting, ref bool inActive)
        {
            // The base accepts every inventory line and leaves inActive alone.
            return true;
        }

        protected virtual bool LoadFreightLine(int currId, bool distByAmount, InvoiceLookupLine freightLookupLine, ProjectRecallUtil projectRecall)
        {
            // The base loads no freight line and reports success.
            return true;
        }

        protected virtual bool LoadLookupJournalLine(int currId, bool distByAmount, ITRLine itRecLine, InvoiceLookupLine itLookupLine,
            LineTaxes lineTaxes, InventLotList inventLots, ref int rowIndex)
        {
            // Keeps the highest revision seen. Example: lines with revisions 3, 5 and 4 move it
            // 0→3→5 and leave it at 5. Each rise goes through the setter, which rebuilds the tax
            // code list and show flags.
            if (TaxRevision == 0 || TaxRevision < itLookupLine.TaxRev)
            {
                TaxRevision = itLookupLine.TaxRev;
            }

            InvoiceRow row = CreateInvoiceRow(currId, distByAmount, itRecLine, itLookupLine, lineTaxes);
            if (row == null)
            {
                return false;
            }

            // rowIndex is advanced by ref so the next loaded line is inserted after this one.
            JournalLines.Insert(rowIndex++, row);

            return true;
        }

        protected virtual void LoadLookupAuditStamp(ITRec itRec, InvoiceLookup itLookupRec)
        {
            // Copies the record and this class's ID and search option onto the journal's current
            // lookup option, then resets both audit stamps to empty values.
            APARJournal.CurrentJournalLookupOption.ITRecord = itRec;
            APARJournal.CurrentJournalLookupOption.ITRecordID = APARJournalLookupOption.ITRecordID;
            APARJournal.CurrentJournalLookupOption.SearchOneCustomer = APARJournalLookupOption.SearchOneCustomer;

            APARJournal.CurrentJournalLookupOption.VCRecordAuditStamp = new AuditStamp();
            APARJournal.CurrentJournalLookupOption.JournalEntryAuditStamp = new AuditStamp();

            // Real stamps are read only in shared mode. A detail or entry that is not found leaves
            // the empty stamp.
            if (SimplySystem.Instance.SharedMode)
            {
                TransactionDetail transDet =
                    TransactionUtil.ReadTransBySourceAndType(APARJournal.ModuleID, itRec.VenCusId, itRec.Source1, APARJournal.TransDetailType, 0);
                if (transDet != null)
                    APARJournal.CurrentJournalLookupOption.VCRecordAuditStamp = new AuditStamp(transDet.ASDate, transDet.ASTime, transDet.ASUserId, transDet.ASOrgId);

                // The journal entry stamp comes from the last-year or this-year table, matched by
                // journal ID and company ID.
                if (APARJournal.PostLastYear)
                {
                    Sage.Simply.Domain.Entities.Collections.JournalEntryLYList JournalEntryLY = new Sage.Simply.Domain.Entities.Collections.JournalEntryLYList();
                    JournalEntryLY.Load(new Sage.Simply.DataAccess.EntityFilters.JourEntryByIdAndCompIdFilter(itRec.JourId, Sage.Simply.Domain.Entities.Company.Instance.Id));
                    if (JournalEntryLY.Count >= 1)
                        APARJournal.CurrentJournalLookupOption.JournalEntryAuditStamp = JournalEntryLY[0].AuditStamp;
                }
                else
                {
                    Sage.Simply.Domain.Entities.Collections.JournalEntryTYList JournalEntryTY = new Sage.Simply.Domain.Entities.Collections.JournalEntryTYList();
                    JournalEntryTY.Load(new Sage.Simply.DataAccess.EntityFilters.JourEntryByIdAndCompIdFilter(itRec.JourId, Sage.Simply.Domain.Entities.Company.Instance.Id));
                    if (JournalEntryTY.Count >= 1)
                        APARJournal.CurrentJournalLookupOption.JournalEntryAuditStamp = JournalEntryTY[0].AuditStamp;
                }
            }
        }

        protected bool ITLookupFillTaxes(InvoiceLookupLine itLookupLine, LineTaxes lineTaxes)
        {
            // Cleared first, so a failed load leaves no taxes behind.
            lineTaxes.Clear();
            if (!itLookupLine.LoadLineTaxes())
            {
                return false;
            }

            // Each stored line tax becomes one result. Adding stops at the first one SetTaxDetail
            // rejects, while the return value depends only on LoadLineTaxes.
            if (itLookupLine.InvoiceLineTaxes.Count > 0)
            {
                LineTaxCalcResult lineTaxResult;
                foreach (ITLULiT itLookupLineTax in itLookupLine.InvoiceLineTaxes)
                {
                    lineTaxResult = new LineTaxCalcResult();
                    lineTaxResult.IsExempt = itLookupLineTax.Exempt;
                    lineTaxResult.TaxAuthId = itLookupLineTax.TaxAuth;
                    if (!lineTaxResult.SetTaxDetail(itLookupLineTax.TaxAmt, itLookupLine.TaxCode, itLookupLineTax.TaxAuth, itLookupLine.TaxRev))
                        break;
                    lineTaxes.LineTaxCalcResult.Add(lineTaxResult);
                }
            }

            return true;
        }

        protected bool ITLookupFillProjects(bool distByAmount, InvoiceLookupLine itLookupLine, ProjectRecallUtil projectRecall)
        {
            // A failed load returns false. A line with no projects returns the load result without
            // checking.
            bool res = itLookupLine.LoadLineProjects();
            bool projErr = false;

            if (!res || itLookupLine.InvoiceLineProjects.Count <= 0)
            {
                return res;
            }

            // Every project is checked so one alert covers all missing projects on the line. A
            // missing project does not fail the line.
            foreach (ITLULiP itLookupLineProj in itLookupLine.InvoiceLineProjects)
            {
                projectRecall.LedgerAvailableForRecall(itLookupLineProj.ProjId);
                if (projectRecall.LedgerMissing)
                {
                    projErr = true;
                }
            }

            if (projErr)
            {
                string alertText = SimplyLanguage.Instance.GetString("Invtrack", "ITPROJDELETED");
                alertText = string.Format(alertText, itLookupLine.LineNum);
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.WarnMissing_Proj, alertText));
            }

            return res;
        }

        protected BasicList<ProjectAllocLine> CreateProjAllocLines(int currId, bool distByAmount, InvoiceRow row, double allocAmount, InvoiceLookupLine itLookupLine)
        {
            // One allocation line per stored project, cut to the record currency's decimals.
            BasicList<ProjectAllocLine> lineInfo = new BasicList<ProjectAllocLine>();
            short currDec = Currencies.Instance.GetCurrencyDec(currId);
            ProjectAllocLine currLine;

            foreach (ITLULiP itLookupLineProj in itLookupLine.InvoiceLineProjects)
            {
                currLine = new ProjectAllocLine(row);
                // By amount, the stored value is the amount and the percent is derived. Example:
                // 30 of 120 gives 25%.
                if (distByAmount)
                {
                    currLine.Amount = new Money(itLookupLineProj.Amount, currId);
                    currLine.Percent = (itLookupLineProj.Amount / allocAmount * 100).DiscardDecs(currDec);
                }
                else
                {
                    // By percent, the stored value is the percent and the amount is derived.
                    // Example: 25% of 120 gives 30.
                    currLine.Percent = itLookupLineProj.Amount;
                    currLine.Amount = new Money((allocAmount * (currLine.Percent / 100)).DiscardDecs(currDec), currId);
                }
                currLine.ProjectID = itLookupLineProj.ProjId;
                lineInfo.Add(currLine);
            }

            return lineInfo;
        }

        /// <summary>
        /// Do something before allocating is setup.
        /// For most journal, this is just to set the flag of whether to allocate to all.
        /// For sales, part of sales tax exemption should be read first.
        /// </summary>
        /// <param name="allocateToAll"></param>
        protected virtual void SetupProjectAllocation(bool allocateToAll, bool adjusting)
        {
            // The base only sets the flag; the adjusting argument is not used here.
            AllocateToAll = allocateToAll;
        }

        protected virtual bool CheckForAdjust(ITRec itRec)
        {
            string message = "";

            // Each check below alerts and returns false on the first failure. A cash transaction
            // needs the subclass's cash rights.
            if (itRec.CashTrans && !HasCashRightsForAdjust)
            {
                message = NoAdjustCashTransWarningString + GetCashRightsString();
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.Incomplete_Data, message));
                return false;
            }

            // No need to ask for access right to checkbook, because we don't 
            // use checkbooks in Accts Pay/Recv anymore.

            if (!itRec.Challan && !VersionFactoryDomain.Instance.IsValidJournalDate(itRec.JournalDate))
                return false;

            // With a period lock on, a record dated before the lock date cannot be adjusted.
            if (CompOther.Instance.PLok)
            {
                if (itRec.JournalDate < CompOther.Instance.PLok_Date)
                {
                    SimplyDate date = new SimplyDate(CompOther.Instance.PLok_Date);
                    message = String.Format(SimplyLanguage.Instance.GetString("Misc", "MISC_BADDATEPLOK"), date.DateString);
                    SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.No_JourneyWithinRange, message));
                    return false;
                }
            }

            // Records before the last-year start or fiscal start, or with no journal ID, are
            // checked against the last-year first number, others against the current one. Example:
            // FirstJNum 500 and a current-year JourId 480 gives out of range.
            if (!itRec.Challan)
            {
                bool outOfRange;
                if (itRec.JournalDate < Company.Instance.CDateLY || itRec.JourId <= 0 || itRec.JournalDate < Company.Instance.FiscalStart)
                    outOfRange = itRec.JourId < CompShared.Instance.FirstJNumLY;
                else
                    outOfRange = itRec.JourId < CompShared.Instance.FirstJNum;

                if (outOfRange)
                {
                    SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.CanNotAdjust_EntriesOutsideARange_Text,
                                                                        "Adjust", "ADJ_NOJE_CEN", 8900));
                    return false;
                }
            }

            Ledger ledger = null;

            // Ledger checks run only for a real ledger. For a one-time ledger (ID 0) ledger stays
            // null.
            if (itRec.VenCusId > 0)
            {
                LedgerRecallUtil util = APARJournal.APARDiff.APARRecallUtil;
                util.Filter = (ListRecFilter)APARJournal.LedgerChoose.ListModel.Filter; 
                util.LedgerNotAvailableString = LedgerRemovedForAdjWarningString;
                util.CheckInactive = true;

                // The recall also checks inactive ledgers and uses the subclass's removed-ledger
                // message.
                ledger = util.LedgerAvailableForRecall(itRec.VenCusId);

                if (ledger == null)
                {
                    return false;
                }

                // The record must still match its transaction for this ledger, source and detail
                // type.
                if (!itRec.ITRecIsSameAsTrans(APARJournal.ModuleID, itRec.VenCusId, itRec.Source1, APARJournal.TransDetailType))
                {
                    SimplySystem.Instance.AlertInstance.StopAlert(
                        new SimplyMessage(SimplyMessageId.Find_PassedTheEndOfTheFile, InvoiceRemovedForAdjWarningString));
                    return false;
                }

                if (itRec.CashTrans && InvoiceHasPaymentActivity(itRec.VenCusId, itRec.Source1, true, VYDTYPE.VYINV))
                {
                    SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.NoAdjust_InvoiceHasReversedPay,
                        NoAdjInvoiceHasReversedPayWarningString));
                    // Clears the chosen record ID so the lookup option no longer points at this
                    // invoice.
                    APARJournalLookupOption.ITRecordID = 0;
                    return false;
                }

                // The ledger's exemptions are cached before the invoice is loaded for adjustment.
                TaxCacheAPARExemptions(itRec.VenCusId);
            }

            // ledger is null here for one-time ledgers.
            CheckCalcDiscountSetting(itRec, itRec.VenCusId, ledger);

            return true;
        }

        /// <summary>
        /// Empty in the base; subclasses use the record and ledger to set discount calculation.
        /// </summary>
        protected virtual void CheckCalcDiscountSetting(ITRec itRec, int ledgerID, Ledger ledger)
        {
            // default to no action since only AR supports this
        }

        protected virtual bool SetCheckJournalForAdjust()
        {
            // Reads the record that LoadInvoiceForLookup stored on the journal's current lookup
            // option.
            ITRec itRec = APARJournal.CurrentJournalLookupOption.ITRecord;
            APARJournal.SetJournalWindowTitle();
            OrigSourceNum = itRec.Source1;
            AdjustOrigInvoiceAmt = itRec.InvAmt;

            // The exchange rate is kept only for a foreign invoice under multi-currency; otherwise
            // 0.
            if (CompOther.Instance.UseMultiCurr == true &&
                itRec.CurIdUsed != CompOther.Instance.HomeCurrencyID)
            {
                AdjustOrigExchRate = itRec.ExchRate;
            }
            else
            {
                AdjustOrigExchRate = 0;
            }

            // Goes through the setter, which stores the ID whatever the mode. The getter hides it
            // unless adjusting.
            AdjustChequeID = itRec.ChqId;
            return true;
        }

        protected virtual bool LoadInvoiceForLookup(object key, bool lastYear, bool adjusting)
        {
            bool res = true;

            // With unsaved changes the user is asked first. If they decline, nothing is loaded and
            // the method still returns true.
            if (!APARJournal.IsDirty || 
                SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(Utility.SimplyMessageId.AlertAbort_Cancel, "Journal", "UNDOJOURNAL")) == AlertResult.Yes)
            {
                APARJournal.ResetJournalInfo(false);

                IsLookupMode = !adjusting;
                IsAdjustMode = adjusting;
                // Taken before ITRecordID is updated further down, so it tells whether this same
                // record was already loaded.
                bool currentLoaded = (APARJournal.CurrentJournalLookupOption.ITRecordID == APARJournalLookupOption.ITRecordID);

                InvoiceLookup itLookup = new InvoiceLookup();
                ITRec itRec = new ITRec(APARJournalLookupOption.ITRecordID);
                if (itRec.Load())
                {
                    LoadLookupAuditStamp(itRec, itLookup);
                }
                else
                {
                    res = false;
                }

                if (res)
                {
                    // A one-time ledger's name is set before setup, which reads it, and cleared
                    // again if setup fails.
                    if (itRec.VenCusId == 0)
                    {
                        OneTimeLedgerName = itLookup.Name;
                    }
                    res = SetupLookupJournal(itRec, itLookup, adjusting);
                    if (!res && itRec.VenCusId == 0)
                    {
                        OneTimeLedgerName = "";
                    }
                }
                
                // Stored even when loading failed.
                APARJournal.CurrentJournalLookupOption.ITRecord = itRec;

                if (!res)
                {
                    // A failed adjust load stops here. A failed lookup goes on to set up
                    // allocation and tax totals.
                    if (adjusting) return false;
                }

                SetupProjectAllocation(itLookup.AlocToAll, adjusting);

                // A tax total load failure returns false before the record ID is stored.
                res = ITLookupFillTaxTotal(itLookup);
                if (!res)
                {
                    return false;
                }

                APARJournal.CurrentJournalLookupOption.ITRecordID = itRec.Id;

                // The saved totals replace the computed ones. UpdateTotals(false) then builds the
                // subtotal and total from them without recalculating tax.
                RestoreTaxTotal(itLookup.TaxTotals);

                UpdateTotals(false);
                UpdateTaxTotalAmounts();

                // The import alert shows only the first time a record is loaded.
                if (itRec.FromImp && !currentLoaded)
                {
                    SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ITFromImport, "Purorder", "POFROMIMPORT"));
                }

                // The year index and original date feed WarnJournalEntryGone and the later
                // reversal numbering.
                APARJournal.YearIndex = VersionFactoryDomainData.Instance.CreateDateUtil().CalculateYearIndex(itRec.JournalDate);
                APARJournal.OriginalDate = itRec.JournalDate;

                // No accounts in the read journal entry means it is no longer available, and the
                // user is warned.
                if (JourEditRec.NumberOfJEntAccts <= 0)
                {
                    WarnJournalEntryGone();
                }
            }

            return true;
        }

        protected virtual void FixTaxCodes()
        {
            foreach (InvoiceRow row in JournalLines)
            {
                // Rows with tax code 0 lose their tax amounts and details. Totals and the journal
                // entry are then rebuilt once.
                if (row.TaxCodeID == 0)
                {
                    row.ResetTaxAmount();
                    row.TaxDetails.Clear();
                }
            }

            CalculateTaxTotal();
            APARJournal.RebuildJournalEntry();
        }
        #endregion

        #endregion
        #region Private methods

        private bool MarkITEntryReversed()
        {
            ITRec itRec = APARJournal.CurrentJournalLookupOption.ITRecord;

            // No record, or invoice lookup turned off, means nothing to mark.
            if (itRec.Id <= 0 || !CompOther.Instance.EnableInvoiceLookup)
                return false;

            // The lookup record is cleared only after the record was marked reversed.
            return SetITRecordReversed(itRec) && SetITLookupCleared(itRec.Id);
        }

        private bool AddReversalITEntry()
        {
            int tempId = APARJournal.CurrentJournalLookupOption.ITRecord.Id;
            if (tempId <= 0)
            {
                // This can be a normal cheque so ignore this. The caller will take care of no IT at all case.
                return true;
            }

            // Reloads the original record so the copy starts from its saved values.
            ITRec itRec = GetITRec(tempId);
            if (itRec == null)
                return false;

            // ResetAsAdded makes Save write a new record and not overwrite the original.
            itRec.ResetAsAdded();
            itRec.LUCleared = true;
            itRec.Reversal = true;
            itRec.Comment = APARJournal.GetAdjustComment(itRec.JourId, true, true);
            itRec.Source1 = APARJournal.GetAdjustSource(OrigSourceNum);
            // The journal entry just written by the reversal. Example: a next number of 200 gives
            // JourId 199.
            itRec.JourId = APARJournal.GetNextJourEntNumber(APARJournal.OriginalLY) - 1;
            itRec.JournalDate = APARJournal.OriginalDate;
            itRec.Using = CompShared.Instance.SessionDate;
            itRec.Freight *= -1;
            // Saved before the lines so itRec.Id holds the new record's ID for them.
            itRec.Save();

            // Copy in the lookup line items but negate the qty, cost and amt.
            ITRLineList itRecLineList = ITLookupUtil.LoadITReLines(tempId);
            // The lines are also reset as added, so they are saved as new rows under the new
            // record.
            itRecLineList.ResetAsAdded();
            short lineNum = 1;
            foreach (ITRLine itRecLine in itRecLineList)
            {
                // The old line number is kept because the lot rows are loaded by the original
                // record ID and line number.
                short oldLineNum = itRecLine.LineNum;

                itRecLine.ITRecId = itRec.Id;
                itRecLine.LineNum = lineNum++;
                itRecLine.Reversal = true;
                // Example: a line with Qty 3 and Amt 150 becomes −3 and −150. Cost and Rev are
                // negated the same way, and lines are renumbered from 1.
                itRecLine.Qty *= -1;
                itRecLine.Amt *= -1;
                itRecLine.Cost *= -1;
                itRecLine.Rev *= -1;

                // Under FIFO, each line's lot rows are copied to the new record and line number
                // with quantities negated.
                if (CompOther.Instance.InvFIFO)
                {
                    InvtTrackLotList lotList = new InvtTrackLotList();
                    lotList.Load(new Sage.Simply.DataAccess.EntityFilters.ITRecLotByIdAndLineNumFilter(tempId, oldLineNum));
                    lotList.ResetAsAdded();
                    foreach (InvtTrackLot itRecLot in lotList)
                    {
                        itRecLot.ITRecId = itRec.Id;
                        itRecLot.LineNum = itRecLine.LineNum;
                        itRecLot.Qty *= -1;
                    }
                    lotList.Save();
                }
            }

            // All lines are saved together after the loop.
            itRecLineList.Save();
            return true;
        }

        private bool SetITRecordReversed(ITRec itRecToReverse)
        {
            // Only the ID and audit stamp are set, so Save writes the two flags on the existing
            // record.
            ITRec itRec = new ITRec();
            itRec.Id = itRecToReverse.Id;
            itRec.AuditStamp = itRecToReverse.AuditStamp;

            // Shared mode locks with a concurrency check against the stamp; standalone takes a
            // plain lock.
            bool locked = SimplySystem.Instance.SharedMode ? itRec.LockAndCheckConcurrency() : itRec.Lock();

            if (locked)
            {
                // Set this flag first, as if an error occurs we will need to know
                // in case we still wish to continue (mostly in standalone mode)
                itRec.LUCleared = true;
                itRec.Reversed = true;
                itRec.Save();
            }

            // Alerts appear only in standalone mode. A shared-mode failure returns false with no
            // message.
            if (!locked && !SimplySystem.Instance.SharedMode)
            {
                // Failure to clear lookup record is nonfatal. It will cause the input
                // to be deleted again if re-lookedup. Possibly some cleanup will be needed
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ITRec_LookupClearError, "Invtrack", "ITERRORLOOKUPCLEAR"));
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ITDataIntegrityDoubt, "Invtrack", "ITINTEGRITYDOUBT"));
            }

            return locked;
        }

        private bool SetITLookupCleared(int itRecordID)
        {
            InvoiceLookup itLookupRec = new InvoiceLookup();
            // The lookup record is addressed by the record ID alone.
            itLookupRec.ITRecId = itRecordID;

            // IT Lookup record is implied by record cleared flag of ITRecord
            bool retVal = itLookupRec.Lock();
            if (retVal)
            {
                // ITLookup record needs to be cleared. A clone of the ITRecord entry is made with
                // entries from the lookup record to do posting
                itLookupRec.AlreadyDeleted = true;
                itLookupRec.Save();
            }

            // Same standalone-only alerts as SetITRecordReversed.
            if (!retVal && !SimplySystem.Instance.SharedMode)
            {
                // Failure to clear lookup record is nonfatal. It will cause the input
                // to be deleted again if re-lookedup. Possibly some cleanup will be needed
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ITRec_LookupClearError, "Invtrack", "ITERRORLOOKUPCLEAR"));
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ITDataIntegrityDoubt, "Invtrack", "ITINTEGRITYDOUBT"));
            }

            return retVal;
        }

        private bool NeedToResetPaidDepositAccount()
        {
            // A currency change always means a reset.
            if (APARJournal.CurrencyUtil.CurrencyPrevious != APARJournal.CurrencyUsed)
                return true;

            // Otherwise a reset is needed only when the paid-by account's currency is not the
            // journal currency.
            return (AccountListRecMgr.Instance.GetRecByAcctNum(APARJournal.PaidByAccount).Currency != APARJournal.CurrencyUsed);
        }

        private void RestoreTaxTotal(BasicList<ITLUToT> itLookupTaxTotal)
        {
            // Builds the saved totals as tax results, refundable and non-refundable, each marked
            // as not a default tax amount.
            LineTaxes temp = new LineTaxes();
            LineTaxCalcResult lineTaxResult;

            foreach (ITLUToT itLookupTax in itLookupTaxTotal)
            {
                lineTaxResult = new LineTaxCalcResult();
                lineTaxResult.TaxAuthId = itLookupTax.TaxAuth;
                lineTaxResult.IsTaxAmtDef = false;
                lineTaxResult.TaxAmtExcRef = itLookupTax.TaxAmt;
                lineTaxResult.TaxAmtExcNonRef = itLookupTax.NonRef;
                temp.LineTaxCalcResult.Add(lineTaxResult);
            }

            {
                int i = 0;
                ITLUToT itLookupTax = null;

                // For each current authority found in the saved list, its amounts are zeroed, and
                // then the saved amounts are added. The index i only moves forward, so matching
                // relies on both lists being in ascending TaxAuth order. Example: current 1,3 with
                // saved 1,2 zeroes authority 1 only.
                foreach (LineTaxCalcResult curr in TotalTaxes.LineTaxCalcResult)
                {
                    for (; i < itLookupTaxTotal.Count; i++)
                    {
                        itLookupTax = itLookupTaxTotal[i];
                        if (curr.TaxAuthId <= itLookupTax.TaxAuth)
                        {
                            break;
                        }
                    }

                    if (i < itLookupTaxTotal.Count && curr.TaxAuthId == itLookupTax.TaxAuth)
                    {
                        curr.TaxAmtExcRef = 0;
                        curr.TaxAmtExcNonRef = 0;
                    }
                }

                // The saved totals are added after zeroing, so matched authorities end up with the
                // saved values.
                TotalTaxes.AddLineTax(temp);
            }
        }

        private void ValidatePaidByAccount(ITRec itRec)
        {
            AccountListRec listRec = AccountListRecMgr.Instance.GetRecByAcctNum(APARJournal.PaidByAccount);

            // Checked only for cash transactions not paid by credit card whose paid-by account is
            // listed and fails IsValidPaidByAccount. The result is a warning only.
            if (listRec != null && itRec.CashTrans && !itRec.PdbyCC && !IsValidPaidByAccount(itRec.PdByCash, listRec))
            {
                string message = SimplyLanguage.Instance.GetString("Alert", InvalidAccountMessage);
                string accountText = "";

                // The message names the account number padded to the company account length when
                // AcctInTrn is set, otherwise the account name.
                if (CompOther.Instance.AcctInTrn)
                {
                    accountText += AcctNum.AcctNDigits(APARJournal.PaidByAccount.AcctNumAsID, CompOther.Instance.AcctNumLen);
                }
                else
                {
                    accountText = listRec.NameInCurrentLanguage;
                }

                message = String.Format(message, accountText);

                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.Invalid_PaidByAccount, message));
            }
        }

        private bool LoadLookupJournalLines(ITRec itRec, InvoiceLookup itLookup, bool adjusting)
        {
            int j = 0;
            bool res = true;
            bool inActive = false;
            int rowIndex = 0;
            InvoiceLookupLine freightLookupLine = null;
            // Both recall helpers use the grid list filters and the adjusting flag. Project
            // missing alerts are left to ITLookupFillProjects.
            AccountRecallUtil acctRecallUtil = new AccountRecallUtil((ListRecFilter)AccountColumnList.Filter, adjusting);
            ProjectRecallUtil projectRecallUtil = new ProjectRecallUtil((ListRecFilter)AllocModel.ProjectListModel.Filter, adjusting);
            projectRecallUtil.DisplayLedgerMissing = false;
            LineTaxes lineTaxes = new LineTaxes();

            if (!adjusting)
                JournalLines.Clear();
            
            InvoiceLookupLine itLookupLine;
            foreach (ITRLine itRecLine in itRec.InvtTrackLines)
            {
                // j moves in step with every record line, VarLine ones included, so the two lists
                // must line up one to one.
                itLookupLine = itLookup.InvoiceLookupLines[j++];

                if (itRecLine.VarLine == false)
                {
                    // A freight line is held back and loaded after all other lines.
                    if (itLookupLine.Freight)
                    {
                        freightLookupLine = itLookupLine;
                        // Freight line might not be at the last so can't break.
                        continue;
                    }

                    lineTaxes.Clear();

                    // Each step below runs only if the step before succeeded for the same line.
                    // Inactive findings are gathered in inActive.
                    res = CheckInventory(itRecLine.InventId, itLookupLine, adjusting, ref inActive);

                    if (res)
                    {
                        res = acctRecallUtil.LedgerAvailableForRecallAllowInvalidKey(itRecLine.AccountNum, itLookupLine.LineNum) != null;
                        inActive = inActive || acctRecallUtil.InActive;
                    }

                    if (res)
                    {
                        res = ITLookupFillProjects(itLookup.DistByAmt, itLookupLine, projectRecallUtil);
                        inActive = inActive || projectRecallUtil.InActive;
                    }

                    if (res)
                    {
                        res = ITLookupFillTaxes(itLookupLine, lineTaxes);
                    }

                    if (res)
                    {
                        res = LoadLookupJournalLine(itRec.CurIdUsed, itLookup.DistByAmt, itRecLine, itLookupLine, lineTaxes, itRecLine.LotList, ref rowIndex);
                    }
                }
            }

            // If no line was flagged as freight and lookup lines remain after the last record
            // line, the next one is treated as the freight line.
            if (freightLookupLine == null && j < itLookup.InvoiceLookupLines.Count)
            {
                freightLookupLine = itLookup.InvoiceLookupLines[j];
            }

            if (freightLookupLine != null)
            {
                res = LoadFreightLine(itRec.CurIdUsed, itLookup.DistByAmt, freightLookupLine, projectRecallUtil);
                inActive = inActive || projectRecallUtil.InActive;
            }
            
            // The generic load alert is skipped when inactive items explain the failure, since
            // their recall already reported it.
            if (!res && !inActive)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.Generic_ID_Text, "Invtrack", "ITNOINSLOOKUP"));
            }

            return res;
        }

        private bool ITLookupFillTaxTotal(InvoiceLookup itLookup)
        {

            // Reads the saved tax totals into itLookup.TaxTotals for RestoreTaxTotal.
            if (!itLookup.LoadTaxTotals())
            {
                return false;
            }

            return true;
        }

        private bool FillITLookupJourEditRec(bool isCashAccounting, int cashEntId, DateTime? dateJournal, int jourNum, bool distByAmt, bool isCashJournal)
        {
            // Under cash accounting a cash entry ID of 0 or less cannot be read.
            if (isCashAccounting && cashEntId <= 0)
                return false;

            if (!CompShared.Instance.Reload())
                return false;

            // A cash entry is read when the company uses cash accounting but the record is not a
            // cash journal. Its ID replaces jourNum.
            bool isCashEntry = isCashAccounting && !isCashJournal;
            bool hasLYFiscal = false;

            if (!isCashEntry && jourNum == 0)
                return false;

            // A regular entry before the conversion date or below FirstJNum is read from last year
            // only if a last-year fiscal exists, the date lies within it and the number is at
            // least FirstJNumLY. Otherwise the method returns false.
            if (!isCashEntry)
            {
                if (dateJournal < Company.Instance.ConversionDate || jourNum < CompShared.Instance.FirstJNum)
                {
                    if (CompOther.Instance.HaveLYFiscal)
                    {
                        if (!(dateJournal < Company.Instance.CDateLY)
                            && jourNum >= CompShared.Instance.FirstJNumLY && !(dateJournal > Company.Instance.FiscalEndLY))
                            hasLYFiscal = true;
                        else
                            return false;
                    }
                    else
                        return false;
                }
            }

            JournalEntry entry;
            if (isCashEntry)
            {
                entry = new JournalEntryCash();
                jourNum = cashEntId; // jcEntId
            }
            else
            {
                // YearDiffUtility picks the last-year or current-year journal entry type from
                // hasLYFiscal.
                YearDiffUtility util = YearDiffUtility.Create(hasLYFiscal);
                entry = util.CreateJournalEntry();
            }

            return FillJourEditRec(jourNum, entry, distByAmt);
        }

        private bool FillJourEditRec(int cashEntId, JournalEntry entry, bool distByAmt)
        {
            // The cashEntId parameter carries whichever entry ID the caller chose, cash or
            // regular.
            if (!entry.ReadWholeRecord(cashEntId, Company.Instance.Id))
                return false;

            // Foreign info is set only for a non-home currency with a nonzero rate; otherwise home
            // currency and rate 0.
            if (!entry.Currency.IsHome && entry.ExchRate != 0)
            {
                JourEditRec.SetForeignInfo(entry.ExchRate, entry.Currency);
            }
            else
            {
                JourEditRec.SetForeignInfo(0, Currencies.Instance.GetHomeCurrency());
            }

            JourEditRec.DateComment2 = entry.Cmt2Date;
            JourEditRec.Comment2 = entry.Comment2;

            // Each entry account becomes an edit line, with foreign amounts when the entry is
            // foreign, and its project lines are inserted under it.
            foreach (JEntAcctLine entryAcctLines in entry.JournalAccounts)
            {
                JEntAcctEdit acctEdit;
                if (JourEditRec.IsForeign)
                {
                    acctEdit = JourEditRec.UpdateJEntAcct(entryAcctLines.AccountNumber, entryAcctLines.HomeAmount, entryAcctLines.ForeignAmount, false, false, true);
                }
                else
                {
                    acctEdit = JourEditRec.UpdateJEntAcct(entryAcctLines.AccountNumber, entryAcctLines.HomeAmount);
                }

                foreach (JEntProjLine entryProjLines in entryAcctLines.ProjectLines)
                {
                    if (JourEditRec.IsForeign)
                    {
                        acctEdit.InsertJEntProjEdit(entryProjLines.ProjectID, entryProjLines.HomeAmount.Amount, entryProjLines.ForeignAmount, 0, distByAmt);
                    }
                    else
                    {
                        acctEdit.InsertJEntProjEdit(entryProjLines.ProjectID, entryProjLines.HomeAmount.Amount, 0, distByAmt);
                    }
                }
            }

            return true;
        }

        private void WarnJournalEntryGone()
        {
            bool isHistory = false;
            string alertText;

            // Counts as history only when historical entries can be shown, the year index is above
            // 1 and the year before falls before ActHistSt.
            if (VersionFactoryDomain.Instance.CanDisplayHistoricalInMemoryJourEntry)
            {
                if (APARJournal.YearIndex > 1 && APARJournal.YearIndex - 1 < CompOther.Instance.ActHistSt)
                {
                    isHistory = true;
                }
            }

            // With a journal number the message names it; without one a cash-entry message is
            // used. Each has a history variant.
            if (CurrentLookupJourNum != 0)
            {
                string journalNumText = string.Format(Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Invtrack", "ITJNUMSTR"), CurrentLookupJourNum);

                if (isHistory)
                {
                    // Actually we also need to keep the AP/AR transation records, but this small bug isn't quite worth checking many tables here.
                    alertText = string.Format(Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Invtrack", TerminologyBridge.Create().HistoricalJEntryGoneStringId), journalNumText);
                }
                else
                {
                    // Actually we also need to keep the AP/AR transation records, but this small bug isn't quite worth checking many tables here.
                    alertText = string.Format(Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Invtrack", TerminologyBridge.Create().JournalEntryGoneStringId), journalNumText);
                }
            }
            else
            {
                // if journal is missing we need the audit trail to know
                // this info is not in IT record, but if payment exist with zero amt then JUMA journal was deleted.
                if (isHistory)
                    alertText = Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Invtrack", TerminologyBridge.Create().HistoricalCashJEntryGoneStringId);
                else
                    alertText = Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Invtrack", "ITUNPAIDENTRYGONE");
            }

            SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.JEAcct_EntryNotAvailable, alertText));
        }

        private void CheckCashAndCreditCard(ITRec itRec)
        {
            // Warns when company cash accounting and the record's cash flag disagree. A one-time
            // ledger is exempt from the first case.
            if (CompOther.Instance.IsCashAccounting && !itRec.CashAccnt && itRec.VenCusId != 0)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ITWas_NonCashUsing, "Invtrack", "ITWASNOTUSINGCASH"));
            }
            else if (!CompOther.Instance.IsCashAccounting && itRec.CashAccnt)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ITWas_NonCashUsing, "Invtrack", "ITWASUSINGCASH"));
            }

            // A paid-by credit card that can no longer be found triggers a warning naming it. The
            // load goes on.
            if (itRec.CashTrans && itRec.PdbyCC && !InvoiceDiff.FindCreditCard(itRec.Source2))
            {
                string message = SimplyLanguage.Instance.GetString("Invtrack", CreditCardRemovedString);
                message = String.Format(message, itRec.Source2);
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.Database_No_Credit_Cards_Label , message));
            }
        }

        private GridColumnInfo CreateTaxAmountColumnInfo()
        {
            // Shared base for the three tax amount columns; callers set binding and header.
            return new MoneyGridColumnInfo()
            {    
                Width = 48,
                MaxLength = 14
            };
        }
        #endregion
        #region Control event
        /// <summary>
        /// Check if a line is valid for posting.
        /// Could also handle the discrepency between journal lines and Grid line.
        /// Sales tax need this.
        /// </summary>
        /// <param name="e"></param>
        private void Invoice_LineValidating(object sender, GridValidEventArgs e)
        {
            // An earlier failure is kept; only rows that ask for validation are checked again.
            if (!e.Valid)
                return;

            InvoiceRow row = e.SelectedLine as InvoiceRow;
            if( row != null && row.NeedValidation() )
                e.Valid = row.IsValidLine(e);          
        }
        #endregion
        #region IT member fields
        /// <summary>
        /// Source of the live line list used by the grid, totals and allocation.
        /// </summary>
        private IInvoiceData m_data;
        private GridViewInfo m_gridViewInfo;
        private APARJournalModel m_journal;
        private AccountListModel m_accountColumnList;
        private SuggestedAcctEnterListFilter m_allAccountFilter;
        #endregion
        #region Private member fields
        /// <summary>
        /// Starts at 0; only the TaxRevision setter changes it.
        /// </summary>
        private int m_taxRevision;
        private string m_lastTaxCode;
        private APARInvoiceDiff m_invoiceDiff;
        /// <summary>
        /// Created by the field initializer so the constructor's TaxRevision assignment can fill
        /// it, and never replaced afterwards.
        /// </summary>
        private ListItemCollection m_taxCodeList = new ListItemCollection();
        #endregion
        #region Protected members
        public const int CNT_DESC_LENGTH = 255;

        /// <summary>
        /// Cleared only for the length of LoadLookupJournal.
        /// </summary>
        private bool m_buildJournalEntry = true;
        private ProjectAllocModel m_allocModel;
        private bool m_allocToAll;
        private LineTaxes m_totTaxes;
        private int m_firstTaxAuth;
        private int m_secondTaxAuth;
        private int m_adjustChequeID;
        private bool m_showTaxTotalOnly;
        private bool m_showFirstTax;
        private bool m_showSecondTax;
        /// <summary>
        /// Raw amount whose currency comes from the journal when SubTotalAmount is read.
        /// </summary>
        private double m_subTotal;
        private bool m_isGridLineEdited;

        private int m_chequeHeaderID;
        private ITJournalLookupOption m_lookupOption;
        private int m_currentLookupJourNum;
        private bool m_currentLookupAtCash;
        #endregion
        #region Lookup and adjust relate

        private bool m_lookupMode;
        private bool m_adjustMode;
        private string m_oneTimeLedger;
        private bool m_recurEntry;
        private bool m_lookupToAdjust;
        private string m_origSourceNum;
        private double m_adjustOrigInvoiceAmt;
        private double m_adjustOrigExchRate;
        private IAcctNum m_prevDefaultAccount;
        #endregion

        #region Abstract methods
        public abstract string InvoiceNumberTermString
        {
            get;
        }
        public abstract string RemoveMenuItemString
        {
            get;
        }
        public abstract string RemoveMenuItemStatusString
        {
            get; 
        }
        /// <summary>
        /// Subclass text used by CheckCashAndCreditCard, CheckForAdjust and ValidatePaidByAccount
        /// alerts.
        /// </summary>
        protected abstract string CreditCardRemovedString { get; }
        protected abstract string NoAdjustCashTransWarningString { get; }
        protected abstract string LedgerRemovedForAdjWarningString { get; }
        protected abstract string InvoiceRemovedForAdjWarningString { get; }
        protected abstract string NoAdjInvoiceHasReversedPayWarningString { get; }
        /// <summary>
        /// CheckForAdjust refuses cash transactions when this is false.
        /// </summary>
        protected abstract bool HasCashRightsForAdjust { get; }
        protected abstract string InvalidAccountMessage { get; }
        /// <summary>
        /// Copied into the grid info by FillDefaultGridInfo.
        /// </summary>
        protected abstract int GridViewID { get; }

        /// <summary>
        /// Used by sales tax core to calculate tax by item tax.
        /// </summary>
        /// <returns></returns>
        public abstract InvoiceRow CreateInvoiceRow();
        /// <summary>
        /// Create new ledger entry for a new line.
        /// </summary>
        /// <param name="originalLedgerID"></param>
        /// <returns></returns>
        public abstract void ResetLedgerEntry(int originalLedgerID);
        /// <summary>
        /// Derive from IProductItem instead of SimplyEntity at most time to help generalizing the invoice grid.
        /// </summary>
        /// <param name="currRow"></param>
        /// <returns></returns>
        public abstract SerialNumberModelBase CreateSerialNumModel(APARInvoiceRow currRow);
        /// <summary>
        /// Called by SetupLookupJournal after a successful load, unless looking up to adjust.
        /// </summary>
        protected abstract void WarnAfterLoad(bool warnLineDisc, int ledgerID);
        public abstract bool HideProjAlloc { get; }
        #endregion
        #region ILookUpJournal Members
        public abstract string AdjustToolTipString
        {
            get;
        }

        public abstract string AdjustMenuItemString
        {
            get;
        }

        public abstract string AdjustStatusString
        {
            get;
        }

        public abstract string LookupToolTipString
        {
            get;
        }

        public abstract string LookupMenuItemString
        {
            get;
        }

        public abstract string LookupStatusString
        {
            get;
        }
        #endregion
        #region IJournalToAlloc Members
        public ProjectAllocModel AllocModel
        {
            get
            {
                // Created once, with this object as the journal it allocates for.
                if (m_allocModel == null)
                {
                    m_allocModel = new ProjectAllocModel(this);
                }
                return m_allocModel;
            }
        }

        public string JournalWindowTitle
        {
            get
            {
                return APARJournal.JournalWindowTitle;
            }
        }

        public CurrencyInfo CurrencyUsed
        {
            get
            {
                return APARJournal.CurrencyUsed;
            }
        }

        public double ExchRate
        {
            get
            {
                return APARJournal.ExchRate;
            }
        }

        public JourEdit JourEditRec
        {
            get
            {
                return APARJournal.JourEditRec;
            }
        }

        public virtual int AllocLinesCount
        {
            get
            {
                // The loops in this class pair this count with GetJourLineByIndex, so an override
                // of either must keep them consistent.
                return m_data.JournalLines.Count;
            }
        }

        public bool CheckHomeBalance
        {
            get
            {
                // Constant false: home currency balance is not checked for these journals.
                return false;
            }
        }

        public bool InLookup
        {
            get
            {
                return IsLookupMode;
            }
        }

        public ProjAllocMethod AllocationMethod
        {
            get
            {
                // The allocation method follows the company setting for the journal's currency.
                return CompOther.Instance.GetGJProjAllocMethod(CurrencyUsed);
            }
        }

        public bool AllocateToAll
        {
            get
            {
                return m_allocToAll;
            }
            set
            {
                m_allocToAll = value;
            }
        }

        public virtual IJourLineToAlloc GetJourLineByIndex(int ndx)
        {
            return m_data.JournalLines[ndx] as IJourLineToAlloc;
        }

        public virtual void AfterProjectAllocation()
        {
            // Rebuilds the entry so project allocation changes reach it.
            APARJournal.RebuildJournalEntry();
        }
        #endregion
        #region ILookUpJournal Members


        public bool LoadLookupJournal(object key, bool lastYear, bool adjusting)
        {
            // Entry building is held off during the load so partial states are not built.
            m_buildJournalEntry = false;

            // Property events are queued and released together at EndChangeEventQueue, even when
            // the load fails.
            BeginChangeEventQueue();
            bool res = LoadInvoiceForLookup(key, lastYear, adjusting);

            // Adjust values from the record are captured only after a successful load.
            if (adjusting && res)
                res = SetCheckJournalForAdjust();

            EndChangeEventQueue();
            // The empty name announces a change to every property after the queue is released.
            PostPropertySet("", null);
            APARJournal.RebindAllControls();
            // Building is turned back on before the final rebuild, which builds the entry once
            // from the loaded state.
            m_buildJournalEntry = true;
            APARJournal.RebuildJournalEntry();
            return res;
        }

        public JournalLookupOption JournalLookupOption
        {
            get
            {
                return m_lookupOption; 
            }
            set
            {
                // A value of another JournalLookupOption type throws InvalidCastException here.
                m_lookupOption = (ITJournalLookupOption)value;
            }
        }

        public virtual bool AdjustFromLookup()
        {
            // Adjusting is allowed only from lookup mode and reloads the chosen record in adjust
            // mode.
            if (!IsLookupMode) return false;

            return LoadLookupJournal(APARJournalLookupOption.ITRecordID, false, true);
        }
        #endregion
        #region Nested types
        /// <summary>
        /// AP/AR invoice difference.
        /// </summary>
        protected class APARInvoiceDiff
        {
            public APARInvoiceDiff()
            { }

            public virtual string PayJournalName
            {
                get
                {
                    return SimplyLanguage.Instance.GetString("Lingo", "TERM_A_RCJ");
                }
            }

            public virtual void SetRealExpAmt(InvoiceRow row)
            {
                // The base ignores SetRealAmount's return value.
                row.SetRealAmount();
            }

            public virtual void TaxCacheAPARExemptions(int ledgerID)
            {
                TaxInfoCache.Instance.CacheCustExemptions(ledgerID);
            }

            public virtual void TaxUnCacheAPARExemptions()
            {
                TaxInfoCache.Instance.UncacheCustExemptions();
            }

            public virtual APARChequeHeader CreateChequeHeader()
            {
                return new ReceiptHeader();
            }

            public virtual Sage.Simply.DataAccess.Custom.ChequeHeaderDataService CreateChequeHeaderDataService()
            {
                return new Sage.Simply.DataAccess.Custom.ReceiptHeaderDataService();
            }

            public virtual SuggestedAcctEnterListFilter CreateAccountFilter()
            {
                return new ARSuggestedAcctEnterListFilter();
            }

            public virtual bool IsLedgerExemptTaxAuth(int ledgerID, int taxAuthID)
            {
                return TaxInfoCache.Instance.IsCustExemptFromTax(ledgerID, taxAuthID);
            }

            public virtual bool FindCreditCard(string creditCardName)
            {
                // The base calls FindCreditCard with false; the AP override passes true.
                return CreditCards.Instance.FindCreditCard(creditCardName, false);
            }

            public virtual IAcctNum GetLinkedAcctOfTaxAuth(TaxAuth auth)
            {
                return auth.SalesAcctNum;
            }
        }

        /// <summary>
        /// AP invoice difference.
        /// </summary>
        protected class APInvoiceDiff : APARInvoiceDiff
        {
            public APInvoiceDiff()
            { }

            public override string PayJournalName
            {
                get
                {
                    return SimplyLanguage.Instance.GetString("Lingo", "TERM_A_PYJ");
                }
            }

            public override void SetRealExpAmt(InvoiceRow row)
            {
                (row as IAPInvoiceRow).ExpenseAmount = row.SetRealAmount();
            }

            public override void TaxCacheAPARExemptions(int ledgerID)
            {
                TaxInfoCache.Instance.CacheVendExemptions(ledgerID);
            }

            public override void TaxUnCacheAPARExemptions()
            {
                TaxInfoCache.Instance.UncacheVendExemptions();
            }

            public override APARChequeHeader CreateChequeHeader()
            {
                return new PaymentHeader();
            }

            public override Sage.Simply.DataAccess.Custom.ChequeHeaderDataService CreateChequeHeaderDataService()
            {
                return new Sage.Simply.DataAccess.Custom.PaymentHeaderDataService();
            }

            public override SuggestedAcctEnterListFilter CreateAccountFilter()
            {
                return new APSuggestedAcctEnterListFilter();
            }

            public override bool IsLedgerExemptTaxAuth(int ledgerID, int taxAuthID)
            {
                return TaxInfoCache.Instance.IsVendExemptFromTax(ledgerID, taxAuthID);
            }

            public override bool FindCreditCard(string creditCardName)
            {
                return CreditCards.Instance.FindCreditCard(creditCardName, true);
            }

            public override IAcctNum GetLinkedAcctOfTaxAuth(TaxAuth auth)
            {
                return auth.PurchaseAcctNum;
            }
        }
        #endregion
    }
}
