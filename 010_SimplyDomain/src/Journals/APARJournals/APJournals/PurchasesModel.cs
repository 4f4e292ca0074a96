/*
 * Journal model for purchase invoices, orders and quotes. RebuildJournalEntry first updates the
 * invoice totals. It then runs the nested JourEntryBuilder, which clears JourEditRec and sums the
 * lines, freight and taxes into PurchaseAmt. On an invoice it also posts signed amounts to the
 * line, freight, tax, duty, discount and vendor or bank accounts. PostInvoice then runs a fixed
 * chain of posting steps that stops at the first failure. That chain charges the vendor balance
 * with the PurchaseAmt of the last build and takes inventory lines into stock through
 * UpdateInventCostAndQuantity. The constructor subscribes to PaymentJournalObserver, and
 * FormClosed unsubscribes.
 */
using System;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Journals.APARJournals.APARSupport;
using Simply.Domain.Journals.APARJournals.ARJournals;
using Simply.Domain.Journals.JournalSupport;
using Simply.Domain.Observers;
using Simply.Domain.SalesTax;
using Simply.Domain.Support;
using Simply.Domain.Utility;
using FIFOVariance = Simply.Domain.Journals.JournalSupport.FIFOVariance;

namespace Simply.Domain.Journals.APARJournals.APJournals
{
    /// <summary>
    /// Purchase-side journal model for invoices, orders and quotes, the mirror of SalesModel. The
    /// journal entry is rebuilt from the lines each time by JourEntryBuilder and posted through the
    /// inherited invoice flow; inventory lines add to stock at their cost (amount plus duty).
    /// </summary>
    public class PurchasesModel : InvoiceModel
    {
        /// <summary>
        /// Builds the in-memory journal entry (JourEditRec) from the lines, freight, taxes, duty,
        /// discount and payment method. Amounts are signed as changes of each account's natural
        /// balance, as in the sales builder: a debit adds to a debit-type account.
        /// </summary>
        private class JourEntryBuilder
        {
            /// <summary>
            /// RebuildJournalEntry makes a new builder on every rebuild, so the currency helper is
            /// taken from the model as it stands at that build.
            /// </summary>
            public JourEntryBuilder(PurchasesModel model)
            {
                m_model = model;
                m_currencyUtil = model.CreateJourEntBuildCurrencyUtil();
            }

            /// <summary>
            /// When APARInvoiceUtil.BuildJournalEntry is false, this returns at once and leaves the
            /// previous entry and PurchaseAmt as they were.
            /// </summary>
            public void BuildJournalEntry()
            {
                if (!m_model.APARInvoiceUtil.BuildJournalEntry)
                    return;

                // The entry is cleared and PurchaseAmt zeroed first, because every step below adds
                // to them with += or account updates; without this reset a second rebuild would
                // count the amounts twice.
                m_model.JourEditRec.ClearJourEnt();
                m_model.PurchaseAmt = 0;

                // Orders and quotes only gather totals: the loop skips their posting and the
                // method returns before the payment side.
                bool isInvoice = m_model.IsInvoice;
                // Collects the unsigned duty of the charged lines, so it can be owed on the duty
                // account in one posting after the loop.
                Money dutyTotal = new Money(m_model.CurrencyUsed);

                foreach (PurchasesRow row in m_model.JournalLines)
                {
                    // RealAmount is recalculated before it is read. Every transaction type adds it
                    // to PurchaseAmt, so orders and quotes get a total too.
                    row.SetRealAmount();
                    m_model.PurchaseAmt += row.RealAmount.Amount;
                    if (!isInvoice)
                        continue;

                    // The line (expense or, for items, inventory asset) account is debited.
                    Money addition = row.RealAmount;
                    // Signed as a change of the account's natural balance: a 100.00 line adds
                    // +100.00 to a debit-type expense or asset account, and -100.00 to a
                    // credit-type account; in both cases it is a debit.
                    if (!AccountRanges.Instance.IsDebitType(row.AccountNum))
                        addition *= -1;
                    m_currencyUtil.UpdateJEntAcct(row.AccountNum, addition);
                    // ExpenseAmount is the line amount without duty; any duty is posted to the
                    // same account just below.
                    row.ExpenseAmount = row.RealAmount;
                    // Spreads the line's AmountToAlloc over its project allocation lines for the
                    // same account.
                    m_currencyUtil.FindAndInsertGSProj(row.ProjAllocLines, row.AccountNum, row.AmountToAlloc, false);

                    // Duty adds to the cost of the line and is owed on the duty account.
                    if (m_model.ChargeDuty && row.DutyAmount.NotZero())
                    {
                        // Duty follows the line's sign rule on the line's own account. A 100.00
                        // line with 5.00 duty on a debit-type account adds +105.00 there. Duty is
                        // not added to PurchaseAmt, so the vendor does not owe it; the duty
                        // account carries it instead.
                        Money duty = row.DutyAmount;
                        if (!AccountRanges.Instance.IsDebitType(row.AccountNum))
                            duty *= -1;
                        m_currencyUtil.UpdateJEntAcct(row.AccountNum, duty);
                        dutyTotal += row.DutyAmount;
                    }
                }

                // freight line
                m_model.APARInvoiceUtil.FreightLine.SetRealAmount();
                // Freight counts in the purchase total for every transaction type. It is posted
                // only on an invoice with a valid freight expense account, the same test
                // EnableFreights uses.
                m_model.PurchaseAmt += m_model.APARInvoiceUtil.FreightLine.RealAmount.Amount;
                if (isInvoice && LinkedAccounts.Instance.AcNFrExp.IsValid())
                {
                    Money freight = m_model.APARInvoiceUtil.FreightLine.RealAmount;
                    if (!AccountRanges.Instance.IsDebitType(LinkedAccounts.Instance.AcNFrExp))
                        freight *= -1;
                    // Posts to the account JourGetAcctNumToUse gives for the linked freight
                    // account, signed by the natural-balance rule like the lines.
                    m_currencyUtil.UpdateJEntAcct(m_model.JourGetAcctNumToUse(LinkedAccounts.Instance.AcNFrExp), freight);
                }

                // Taxes paid go to each authority's purchase account; the total is owed to the vendor.
                if (m_model.APARInvoiceUtil.TotalTaxes.LineTaxCalcResult.Count > 0)
                {
                    // UpdateLineTaxes returns the whole tax whether or not it posts, so tax is in
                    // PurchaseAmt for orders and quotes as well.
                    m_model.PurchaseAmt += UpdateLineTaxes(isInvoice);
                }

                // The duty total is signed the opposite way to the lines, as a credit. Example:
                // 5.00 duty on a credit-type account adds +5.00, and on a debit-type account it
                // adds -5.00, so the 5.00 debited to the lines balances.
                if (isInvoice && dutyTotal.NotZero() && LinkedAccounts.Instance.AcTrackDuty.IsValid())
                {
                    Money duty = dutyTotal;
                    if (AccountRanges.Instance.IsDebitType(LinkedAccounts.Instance.AcTrackDuty))
                        duty *= -1;
                    m_currencyUtil.UpdateJEntAcct(m_model.JourGetAcctNumToUse(LinkedAccounts.Instance.AcTrackDuty), duty);
                }

                // For a charged purchase the discount is recalculated as a percent of the full
                // total including freight and tax. Example: 2 percent of 1,130.00 gives 22.60. A
                // cash purchase keeps the DiscountAmt already set.
                if (!m_model.IsCashTrans)
                {
                    m_model.SetDiscountAmountOnly(new Money(m_model.DiscountPercent * m_model.PurchaseAmt / 100, m_model.CurrencyUsed));
                }

                // Orders and quotes stop here, after their totals and discount, before any payment
                // account, foreign information or balancing.
                if (!isInvoice)
                    return;

                // Starts as the full purchase total in the transaction's currency. The cash branch
                // below may lower it by the discount taken.
                Money amount = new Money(m_model.PurchaseAmt, m_model.CurrencyUsed);
                // Only a cash purchase takes the discount in this entry. If the purchase discount
                // account is not valid, no discount is posted and the full amount is paid.
                if (m_model.IsCashTrans)
                {
                    // Paid now: the discount taken is a credit to the purchase discount account
                    // and the bank pays the rest.
                    if (m_model.DiscountAmt.NotZero() && LinkedAccounts.Instance.AcNpurDis.IsValid())
                    {
                        // Credited to the purchase discount account. Example: 1,130.00 paid with a
                        // 22.60 discount credits 22.60 there, and the bank then pays 1,107.40.
                        Money discount = m_model.DiscountAmt;
                        if (AccountRanges.Instance.IsDebitType(LinkedAccounts.Instance.AcNpurDis))
                            discount *= -1;
                        m_currencyUtil.UpdateJEntAcct(m_model.JourGetAcctNumToUse(LinkedAccounts.Instance.AcNpurDis), discount);
                        amount = amount - m_model.DiscountAmt;
                    }
                }

                // A cash purchase, or an entry APARDiff treats as cash on JournalDate, credits the
                // paying account. For example, a debit-type bank account gets -1,107.40. Any other
                // invoice posts the positive total to the payables account.
                if (m_model.IsCashTrans || m_model.APARDiff.IsCashEntry(m_model.JournalDate))
                {
                    if (AccountRanges.Instance.IsDebitType(m_model.PaidByAccount))
                        amount *= -1;
                    m_currencyUtil.UpdateJEntAcct(m_model.PaidByAccount, amount);
                }
                else
                {
                    // Charged: the whole purchase is owed on the payables control account.
                    m_currencyUtil.UpdateJEntAcct(m_model.JourGetAcctNumToUse(m_model.APARDiff.ModuleLinkAccount), amount, true, false, true);
                }

                // Foreign information is set only after every account has been posted, and the
                // balancing step follows it.
                m_model.JourEditRec.SetForeignInfo(m_model.ExchRate, m_model.CurrencyUsed);
                // A home-currency entry only balances its project allocations. A foreign entry is
                // balanced with the line count, the currency's decimal places and the vendor's
                // default department.
                if (m_model.CurrencyUsed.IsHome)
                {
                    m_model.JourEditRec.BalanceProjsForCompletion();
                }
                else
                {
                    m_model.JourEditRec.BalanceForeignEntries(true, m_model.JournalLines.Count, m_model.CurrencyUsed.DecPlace, m_model.CurrentAPARLedger.DefaultDeptID);
                }
            }

            /// <summary>
            /// Posts each authority's tax (on an invoice) and returns the total tax.
            /// </summary>
            private double UpdateLineTaxes(bool post)
            {
                // The journal's combined tax results, one per tax authority, taken after
                // RebuildJournalEntry has run UpdateTotals.
                LineTaxes lineTaxes = m_model.APARInvoiceUtil.TotalTaxes;
                double taxAmt = 0;
                foreach (LineTaxCalcResult calcResult in lineTaxes.LineTaxCalcResult)
                {
                    // Each authority's tax is rounded to the currency's decimal places before it
                    // is summed, so the total matches what is posted.
                    Money postAmt = new Money(calcResult.AllTaxAmount(m_model.CurrencyUsed.DecPlace), m_model.CurrencyUsed);
                    taxAmt += postAmt.Amount;
                    // Zero amounts and non-posting calls add to the total but write nothing.
                    if (!post || postAmt.Zero())
                        continue;
                    // The authority is looked up for the journal's tax revision. If it is not
                    // found, or has no valid purchase account, its tax still counts in the
                    // returned total but is not posted.
                    TaxAuth taxAuth = TaxInfoCache.Instance.GetTaxAuth(calcResult.TaxAuthId, m_model.APARInvoiceUtil.TaxRevision);
                    if (taxAuth != null && taxAuth.PurchaseAcctNum.IsValid())
                    {
                        // Tax paid is a debit: +7.50 on a debit-type account and -7.50 on a
                        // credit-type one.
                        postAmt *= AccountRanges.Instance.IsDebitType(taxAuth.PurchaseAcctNum) ? 1 : -1;
                        m_currencyUtil.UpdateJEntAcct(m_model.JourGetAcctNumToUse(taxAuth.PurchaseAcctNum), postAmt);
                    }
                }
                return taxAmt;
            }

            /// <summary>
            /// The model being built, and the currency helper made from it in the constructor; both
            /// are used for this one build only.
            /// </summary>
            PurchasesModel m_model;
            JourEntBuildCurrencyUtil m_currencyUtil;
        }

        #region Construction

        /// <summary>
        /// Each field is set before ResetAdjustVariables runs. CompShared is reloaded, so values
        /// read from it later, such as NxtPONum, are current.
        /// </summary>
        public PurchasesModel()
        {
            m_versionDiff = VersionFactoryDomain.Instance.CreatePurchaseVersionDiff();
            m_dutyTotal = new Money(CurrencyUsed);
            // A new journal starts with its goods marked received; ResetJournal and
            // AfterJournalPosting set this again.
            m_invoiceReceived = true;

            CompShared.Instance.Reload();
            InvoiceNumber = "";

            ResetAdjustVariables();

            // Removed in FormClosed.
            PaymentJournalObserver.Instance.JournalChanged += new EventHandler(JournalPaymentChanged);

            // The cached vendor tax exemptions are dropped, so they are read again for this
            // journal.
            TaxInfoCache.Instance.UncacheVendExemptions();
        }

        #endregion

        #region Properties

        public PurchaseVersionDiff PurchaseVersionDiff
        {
            get { return m_versionDiff; }
        }

        public Vendor CurrentVendor
        {
            get { return LedgerChoose.CurrentLedger as Vendor; }
        }

        /// <summary>
        /// Duty is charged when the company tracks duty and the vendor on file charges it.
        /// </summary>
        [DependsOn("APARLedgerID")]
        public bool ChargeDuty
        {
            // All four tests must hold: the company tracks duty, the vendor is a ledger on file
            // (CurrentVendor is null for any other ledger), and that vendor charges duty.
            get { return CompOther.Instance.TrackDuty && IsCurrentAPARLedOnFile && CurrentVendor != null && CurrentVendor.ChrgeDuty; }
        }

        /// <summary>
        /// Total duty of the lines, kept by PurchasesInvoiceUtil.UpdateDutyTotals.
        /// </summary>
        public Money DutyTotal
        {
            get { return m_dutyTotal; }
            set
            {
                // Notifies only when the amount changes. Money values are compared by Amount
                // alone, and value must not be null because its Amount is read. PostPropertySet
                // sits in finally, so it always follows the PrePropertySet call.
                if (m_dutyTotal == null || m_dutyTotal.Amount != value.Amount)
                {
                    this.PrePropertySet("DutyTotal", m_dutyTotal, value);
                    try
                    {
                        m_dutyTotal = value;
                    }
                    finally
                    {
                        this.PostPropertySet("DutyTotal", value);
                    }
                }
            }
        }

        /// <summary>
        /// Whether the goods of this invoice were received (the transaction stores the inverse).
        /// </summary>
        public bool IsInvoiceReceived
        {
            // Stored on the invoice lookup record as NotRecd in CopyOverInvoiceLookupData.
            get { return m_invoiceReceived; }
            set { m_invoiceReceived = value; }
        }

        /// <summary>
        /// Cleared after posting and whenever the vendor changes.
        /// </summary>
        public bool IsChequePrinted
        {
            get { return m_chequePrinted; }
            set { m_chequePrinted = value; }
        }

        /// <summary>
        /// Zeroed together with IsChequePrinted after posting and on a vendor change.
        /// </summary>
        public int LastPrintedChqId
        {
            get { return m_lastPrintedChqId; }
            set { m_lastPrintedChqId = value; }
        }

        /// <summary>
        /// The ship-to address shows once a vendor is chosen.
        /// </summary>
        [DependsOn("APARLedgerID")]
        public bool IsShiptoVisible
        {
            // An APARLedgerID of 0 means no vendor has been chosen.
            get { return APARLedgerID != 0; }
        }

        public override SIMPLY_BOOK_ID BookID
        {
            get { return SIMPLY_BOOK_ID.PURCHASES_JOURNAL; }
        }

        public override string DefaultJournalName
        {
            get { return TerminologyBridge.Create().PurchaseJournalName; }
        }

        public override string JournalToolsSubMenuString
        {
            get { return SimplyLanguage.Instance.GetString("Journal", "TOOL_PURCHASES"); }
        }

        public override int ReportID
        {
            get { return 523; }
        }

        public override string ReportTitle
        {
            get { return TerminologyBridge.Create().InMemPurchaseJourReportTitle; }
        }

        public override string EnterCreditNoteNumberMessage
        {
            get { return SimplyLanguage.Instance.GetString("Adjust", "ADJ_ASKCREDITNUM_PURJOUR"); }
        }

        public override int EnterCreditNoteNumberHelpId
        {
            get { return 27110; }
        }

        public override IBasicList JournalLines
        {
            get
            {
                // The new list is assigned before ClearJournalLines runs, so any read of
                // JournalLines made during that call finds this list instead of entering this
                // branch again.
                if (ReferenceEquals(m_purchaseLines, null))
                {
                    m_purchaseLines = new BasicList<PurchasesRow>();
                    ClearJournalLines();
                }
                return m_purchaseLines;
            }
        }

        public override IBasicList RemovedJourLines
        {
            get
            {
                if (ReferenceEquals(m_removedLines, null))
                {
                    m_removedLines = new BasicList<PurchasesRow>();
                }
                return m_removedLines;
            }
        }

        public override InvoiceUtil InvoiceUtility
        {
            get
            {
                // Created on first use. CurrentJournalLookupOption is set from the util's Clone
                // only then, not on later reads.
                if (ReferenceEquals(m_invoiceUtil, null))
                {
                    m_invoiceUtil = new PurchasesInvoiceUtil(this, this);
                    CurrentJournalLookupOption = (ITJournalLookupOption)m_invoiceUtil.APARJournalLookupOption.Clone();
                }
                return m_invoiceUtil;
            }
        }

        public override OrderQuoteUtil OrderQuoteUtility
        {
            get
            {
                if (ReferenceEquals(m_orderQuoteUtil, null))
                {
                    m_orderQuoteUtil = new PurchaseOrderQuoteUtil(this);
                }
                return m_orderQuoteUtil;
            }
        }

        public override bool HideOrderQuote
        {
            // The order-and-quote area is hidden only when both purchase orders and purchase
            // quotes are hidden.
            get { return CompVC.Instance.HidePurchaseOrder && CompVC.Instance.HidePurchaseQuote; }
        }

        public override bool HideOrder
        {
            get { return CompVC.Instance.HidePurchaseOrder; }
        }

        public override bool HideQuote
        {
            get { return CompVC.Instance.HidePurchaseQuote; }
        }

        [DependsOn("TransactionType")]
        public override string TransTypeString
        {
            get
            {
                // Any transaction type other than order or quote reads as an invoice.
                if (TransactionType == (int)IT_TRANSTYPES.ORDER)
                    return OrderTransactionTypeString;
                if (TransactionType == (int)IT_TRANSTYPES.QUOTE)
                    return QuoteTransactionTypeString;
                return InvoiceTransactionTypeString;
            }
        }

        [DependsOn("TransactionType")]
        public override string GetOrderNoTerms
        {
            get
            {
                // Example labels: a quote shows the quote label. An order shows the order label,
                // or the quote label if orders are hidden. An invoice shows the combined label
                // when both are shown, otherwise the label of whichever is not hidden; when both
                // are hidden this is the quote label.
                if (TransactionType == (int)IT_TRANSTYPES.QUOTE)
                    return QuoteNoTermString;
                if (TransactionType == (int)IT_TRANSTYPES.ORDER)
                    return HideOrder ? QuoteNoTermString : OrderNoTermString;
                if (!HideOrder && !HideQuote)
                    return OrderQuoteNoTermString;
                return HideOrder ? QuoteNoTermString : OrderNoTermString;
            }
        }

        public override string OrderQuoteNoTermString
        {
            get { return SimplyLanguage.Instance.GetString("batchprnt", "BATCHAPORDQUOTE") + ": "; }
        }

        public override string OrderNoTermString
        {
            get { return SimplyLanguage.Instance.GetString("batchprnt", "BATCHSRC_PO") + ": "; }
        }

        public override string QuoteNoTermString
        {
            get { return SimplyLanguage.Instance.GetString("Purorder", "APQUOTENO") + ": "; }
        }

        public override IAcctNum FreightLinkedAccount
        {
            get { return LinkedAccounts.Instance.AcNFrExp; }
        }

        [DependsOn("IsOneTimeLedger")]
        public override bool HideOrderNumber
        {
            // A one-time vendor never shows an order number, whatever the company settings.
            get { return HideOrderQuote || IsOneTimeLedger; }
        }

        [DependsOn("TransactionType")]
        public override bool HideShipDate
        {
            // Invoices hide the ship date; orders and quotes show it.
            get { return IsInvoice; }
        }

        public override bool EnableFreights
        {
            get { return LinkedAccounts.Instance.AcNFrExp.IsValid(); }
        }

        public override string LookupPrevMenuItemString
        {
            get { return SimplyLanguage.Instance.GetString("Menu", "MENU_PREV_INVOICE"); }
        }

        public override string LookupPrevStatusString
        {
            get { return SimplyLanguage.Instance.GetString("Status", "STAT_PU_PREV"); }
        }

        public override string LookupNextMenuItemString
        {
            get { return SimplyLanguage.Instance.GetString("Menu", "MENU_NEXT_INVOICE"); }
        }

        public override string LookupNextStatusString
        {
            get { return SimplyLanguage.Instance.GetString("Status", "STAT_PU_NEXT"); }
        }

        public override string InvoiceTransactionTypeString
        {
            get { return SimplyLanguage.Instance.GetString("Todolist", "TODOPURINVOICE"); }
        }

        public override string OrderTransactionTypeString
        {
            get { return SimplyLanguage.Instance.GetString("Todolist", "TODOPURORDER"); }
        }

        public override string QuoteTransactionTypeString
        {
            get { return SimplyLanguage.Instance.GetString("Todolist", "TODOPURQUOTE"); }
        }

        [DependsOn("IsLookupMode")]
        public override string UndoEntryMenuText
        {
            get
            {
                if (IsLookupMode)
                    return SimplyLanguage.Instance.GetString("NET_Menu", "MENU_EDIT_CREATENEWINV_PURCHASES");
                return base.UndoEntryMenuText;
            }
        }

        public override bool RecallMenuItemEnabled
        {
            get
            {
                // In shared mode the item is always enabled without loading anything. Otherwise
                // the whole RcEntryPurList is loaded just to see if any record exists.
                if (SimplySystem.Instance.SharedMode)
                    return true;
                RcEntryPurList recEntryList = new RcEntryPurList();
                recEntryList.LoadAll();
                return recEntryList.Count > 0;
            }
        }

        public override bool AdjustMenuItemEnabled
        {
            get
            {
                // A looked-up order with a zero total and a single line cannot be adjusted; every
                // other case depends on the user's right to edit purchases.
                if (IsLookupMode && IsOrder && TotalAmount.Amount == 0 && JournalLines.Count == 1)
                    return false;
                return User.Instance.CanEditPurchaseJournal();
            }
        }

        public override bool ReverseMenuItemEnabled
        {
            // Reversal needs the edit right and an entry that has been looked up or is being
            // adjusted.
            get { return User.Instance.CanEditPurchaseJournal() && (IsLookupMode || IsAdjustMode); }
        }

        public override bool LookupMenuItemEnabled
        {
            get { return CompOther.Instance.EnableInvoiceLookup && User.Instance.CanViewPurchaseJournal(); }
        }

        [DependsOn("TransactionType")]
        public override bool StoreMenuItemEnabled
        {
            get
            {
                // Without the edit right nothing can be stored. An invoice also needs a vendor,
                // plus adjust mode, a nonzero total or at least one line; orders and quotes need
                // only the right.
                if (!User.Instance.CanEditPurchaseJournal())
                    return false;
                if (IsInvoice)
                    return APARLedgerID != 0 && (IsAdjustMode || TotalAmount.Amount != 0 || JournalLines.Count >= 1);
                return true;
            }
        }

        public override bool FillOrderMenuItemEnabled
        {
            get { return base.FillOrderMenuItemEnabled && User.Instance.CanEditPurchaseJournal(); }
        }

        public override bool AllocateMenuItemEnabled
        {
            get
            {
                // Allocation applies to invoices only, and to a selected row whose index lies
                // within the line list.
                if (IsOrder || IsQuote)
                    return false;
                InvoiceRow lineInShow = null;
                if (SelectedGridLineIndex < JournalLines.Count && SelectedGridLineIndex > -1)
                {
                    lineInShow = JournalLines[SelectedGridLineIndex] as InvoiceRow;
                }
                if (lineInShow == null)
                    return false;
                // A looked-up invoice only shows allocations that already exist; a new entry
                // allows them on any account that CanAllocAcct accepts.
                if (IsLookupMode)
                    return lineInShow.ProjAllocLines.Count > 0;
                return lineInShow.AccountNum.CanAllocAcct();
            }
        }

        #endregion

        #region Internal and protected properties

        /// <summary>
        /// The purchase total (lines, freight and tax) of the last journal entry build.
        /// </summary>
        internal double PurchaseAmt
        {
            // Read by PostInvoice to update the vendor balance. It holds lines, freight and tax
            // before any discount and without duty, as summed by the last BuildJournalEntry.
            get { return m_purchaseAmt; }
            set { m_purchaseAmt = value; }
        }

        internal override string TaxCodeRemovedAlertMsg
        {
            get { return SimplyLanguage.Instance.GetString("taxdef", "TAXCODEREMOVEDVEN"); }
        }

        internal override string NoChangePayMethodMessage
        {
            get { return SimplyLanguage.Instance.GetString("Adjust", "ADJ_INVHASPAY_VEN"); }
        }

        protected override string NoLowerCreditNoteInvoiceMsgId
        {
            get { return "ALRTPJNOLOWERCRNOTEINV"; }
        }

        protected override string NoReverseSerailNumberInvoiceWithPosQty
        {
            get { return TerminologyBridge.Create().NoReverseSerailNumberPurchaseInvoiceWithPosQty; }
        }

        protected override string NoReverseSerailNumberInvoiceWithNegQty
        {
            get { return TerminologyBridge.Create().NoReverseSerailNumberPurchaseInvoiceWithNegQty; }
        }

        protected override int NoReverseSerailNumberInvoiceHelpId
        {
            get { return 9076; }
        }

        /// <summary>
        /// Purchases post with the shared invoice code's own sign (sales use -1).
        /// </summary>
        protected override double Multiplier
        {
            get { return 1; }
        }

        protected override string ReverseToNegativeInventMessage
        {
            get { return SimplyLanguage.Instance.GetString("io_error", "INVREVNEGERR"); }
        }

        protected override string AdjustToNegativeInventMessage
        {
            get { return TerminologyBridge.Create().AdjustAPToNegativeInventMessage; }
        }

        protected override string LedgerNameChangeWarningString
        {
            get { return SimplyLanguage.Instance.GetString("Alert", "ALRTADJVENDNAMEONINVOICE"); }
        }

        protected override string LedgerNameNoChangeWarningString
        {
            get { return SimplyLanguage.Instance.GetString("Alert", "ALRTADJCANNOTCHGVENDNAME"); }
        }

        protected override IT_JOURTYPES JournalType
        {
            get { return IT_JOURTYPES.PURCHASE; }
        }

        protected override JournalObserver JournalObserverInstance
        {
            get { return PurchaseJournalObserver.Instance; }
        }

        protected override string GetReferenceNumber
        {
            // Set-only: any value assigned clears ReferenceNumber to an empty string.
            set { ReferenceNumber = ""; }
        }

        #endregion

        #region Methods

        public override void RebuildJournalEntry()
        {
            // Totals are updated before the build because the builder reads the tax totals and
            // line amounts they produce.
            APARInvoiceUtil.UpdateTotals(false);
            JourEntryBuilder builder = new JourEntryBuilder(this);
            builder.BuildJournalEntry();
        }

        public override string GetTaxSummaryStatText()
        {
            return SimplyLanguage.Instance.GetString("taxdef", "TAXSUMPROMPT4");
        }

        public override bool PostOrderQuote()
        {
            // When the base posting fails, nothing more is posted.
            if (!base.PostOrderQuote())
                return false;
            // A prepaid order also posts its deposit entry.
            if (IsPrePayOrder)
                return PostJourEntAndUpdateAcctBal();
            return true;
        }

        public override void ResetJournal()
        {
            // The base reset runs first, then the purchase-only fields go back to a new journal's
            // state.
            base.ResetJournal();
            InvoiceNumber = "";
            IsInvoiceReceived = true;
        }

        public override void FormClosed()
        {
            base.FormClosed();
            // A new delegate with the same target and method equals the one added in the
            // constructor, so this removes it. Until this runs, the observer keeps this model
            // reachable.
            PaymentJournalObserver.Instance.JournalChanged -= new EventHandler(JournalPaymentChanged);
        }

        /// <summary>
        /// Intentionally empty: purchases do not advance a cheque number here.
        /// </summary>
        public override void SetNextChequeNumber()
        {
        }

        protected override bool CanEditThisJournal()
        {
            return User.Instance.CanEditPurchaseJournal();
        }

        /// <summary>
        /// Posts the invoice: the transaction and its reversal records, taxes, the journal entry,
        /// the vendor balance, the items taken into stock and the tracking and lookup records.
        /// </summary>
        protected override bool PostInvoice()
        {
            // Each step runs only when the one before it succeeded. InvtLotPost is made first
            // because UpdateInventCostAndQuantity inserts its new lots into
            // InvtLotPost.InventLotsList.
            if (!base.PostInvoice())
                return false;

            InvtLotPost = new InvtLotPostUtil(this);

            if (!PostTransactionData())
                return false;

            if (!PostReverseRecord())
                return false;

            // Serial-number variances are collected once the transaction and reversal records are
            // posted, and handed to the last step with the recurring entry.
            BasicList<FIFOVariance> variances = new BasicList<FIFOVariance>();
            AddVarianceForSerialNum(variances);

            PurchasesTaxPostUtil taxPostUtil = new PurchasesTaxPostUtil(APARInvoiceUtil);
            if (!taxPostUtil.PostTaxRecord())
                return false;

            // The journal entry is posted before the vendor balance changes.
            // UpdateAPARLedgerBalance then uses PurchaseAmt from the last build, so the entry must
            // be rebuilt before posting.
            if (!PostJourEntAndUpdateAcctBal())
                return false;

            if (!UpdateAPARLedgerBalance(PurchaseAmt))
                return false;

            if (!UpdateInventCostAndQuantity())
                return false;

            PostInvTrackAndLookupRec(false, 0);
            if (!ValidateQtyForRemovedItem())
                return false;

            return UpdateInvValueAndRecurrEntry(variances);
        }

        protected override void NeedToUpdateOrderQuoteNum()
        {
            // Only orders and quotes with a numeric number take part; invoices and non-numeric
            // numbers leave the counters alone.
            if (IsInvoice || !MiscDll.IsNumber(CurrentOrderQuoteNum, true))
                return;

            int nextNumber = 0;
            int number = Convert.ToInt32(CurrentOrderQuoteNum);
            // Compares the entered number with the company's next purchase order number and
            // remembers that next number in OrigOrderQuoteNumber, for the shared-mode update after
            // posting.
            UpdateOrderQuoteNumber = (new PurchaseOrderNumUtil()).IsToUpdateNextNum(number, CompShared.Instance.NxtPONum, ref nextNumber);
            OrigOrderQuoteNumber = CompShared.Instance.NxtPONum;
            if (UpdateOrderQuoteNumber && nextNumber != number)
            {
                SetAndUpdateOrderQuoteNum(Convert.ToString(nextNumber));
            }
        }

        protected override void UpdateNextOrderQuoteNumber()
        {
            // In shared mode the number remembered before posting and the current NxtPONum are
            // both passed to the util. The flag is then cleared, so this update runs only once for
            // each number.
            if (SimplySystem.Instance.SharedMode && !IsInvoice && MiscDll.IsNumber(CurrentOrderQuoteNum, true) && UpdateOrderQuoteNumber)
            {
                int number = Convert.ToInt32(CurrentOrderQuoteNum);
                int nextNumber = (new PurchaseOrderNumUtil()).UpdateNextSharedNum(OrigOrderQuoteNumber, CompShared.Instance.NxtPONum, number);
                OrigOrderQuoteNumber = CompShared.Instance.NxtPONum;
                if (nextNumber != number)
                {
                    SetAndUpdateOrderQuoteNum(Convert.ToString(nextNumber));
                }
                UpdateOrderQuoteNumber = false;
            }
        }

        protected override void UpdateNextOrderQuoteNumberSingleMode()
        {
            // Runs only in single-user mode, and only for an order or quote whose number was
            // marked for update and is numeric.
            if (IsInvoice || SimplySystem.Instance.SharedMode || !UpdateOrderQuoteNumber || !MiscDll.IsNumber(CurrentOrderQuoteNum, true))
                return;
            int number = Convert.ToInt32(CurrentOrderQuoteNum);
            // The number wraps to 1 after 999999999, as on the sales side.
            CompShared.Instance.NxtPONum = number >= 999999999 ? 1 : number + 1;
        }

        protected override void AfterJournalPosting()
        {
            base.AfterJournalPosting();
            // When posting took inventory below zero, the adjustment journal's observers are told;
            // after that the purchase-only fields are cleared for the next entry.
            if (AdjInventToNegative)
            {
                AdjustJournalObserver.Instance.OnJournalChanged(new EventArgs());
            }
            InvoiceNumber = "";
            IsInvoiceReceived = true;
            IsChequePrinted = false;
            LastPrintedChqId = 0;
        }

        protected override LedgerChooseUtil CreateLedgerChooseUtil()
        {
            return new VendorChooseUtil();
        }

        protected override void SetAPARLedgerBackup()
        {
            SetVendorBackup();
        }

        protected override APARJournalDiff CreateAPARJournalDiff()
        {
            return new APJournalDiff();
        }

        protected override void AfterLedgerChanged()
        {
            // Cheque print state belongs to the previous vendor, so it is reset.
            base.AfterLedgerChanged();
            IsChequePrinted = false;
            LastPrintedChqId = 0;
            // Duty follows the new vendor.
            if (!ChargeDuty)
            {
                // A vendor that does not charge duty clears the duty on every line; for example,
                // 5.00 of duty becomes 0.
                foreach (PurchasesRow row in JournalLines)
                {
                    row.DutyAmount = new Money(0, CurrencyUsed);
                }
            }
            ((PurchasesInvoiceUtil)InvoiceUtility).UpdateDutyTotals();
        }

        internal override bool CalcDiscBeforeTax()
        {
            // A vendor on file uses its own discount-before-tax setting; a one-time or new vendor
            // uses the company default.
            if (IsCurrentAPARLedOnFile && CurrentVendor != null)
                return CurrentVendor.DiscBfrTx;
            return CompVC.Instance.VDiscBfTx;
        }

        protected override string GetDiscountSignNoMathStringID()
        {
            return "TERMS_DISCNEGVEN";
        }

        protected override string GetDiscountTooBigStringID()
        {
            return "TERMS_DISCTOOBIGV";
        }

        protected override ListItemCollection CreateTransTypeList()
        {
            // Invoice is always offered; order and quote are each added only when not hidden. Each
            // item's value is its IT_TRANSTYPES number.
            ListItemCollection tList = new ListItemCollection();
            tList.AddOneItem(new ListItemBase(InvoiceTransactionTypeString, (int)IT_TRANSTYPES.INVOICE));
            if (!HideOrder)
            {
                tList.AddOneItem(new ListItemBase(OrderTransactionTypeString, (int)IT_TRANSTYPES.ORDER));
            }
            if (!HideQuote)
            {
                tList.AddOneItem(new ListItemBase(QuoteTransactionTypeString, (int)IT_TRANSTYPES.QUOTE));
            }
            return tList;
        }

        protected override void CopyOverInvtTrackData(ITRec trackRecord, bool isOrder, int orderId)
        {
            base.CopyOverInvtTrackData(trackRecord, isOrder, orderId);
            // Records whether duty applied at posting time, taken from the current vendor and
            // company settings.
            trackRecord.StoreDuty = ChargeDuty;
        }

        protected override void CopyOverInvoiceLookupData(InvoiceLookup lookupRecord, bool isOrder, int orderId)
        {
            base.CopyOverInvoiceLookupData(lookupRecord, isOrder, orderId);
            // Read back unchanged by PurchasesInvoiceUtil.LookupSetUpJour.
            lookupRecord.NotRecd = IsInvoiceReceived;
        }

        protected override string GetSwitchCurrencyMsgID()
        {
            return "PJSWITCHCURR";
        }

        protected override void RefillPriceForLedgerChange()
        {
            // Each line's price is filled again for the newly chosen vendor.
            foreach (PurchasesRow row in JournalLines)
            {
                row.RefillPrice();
            }
        }

        /// <summary>
        /// Reversing a purchase takes the lot's original quantity and value back out of the lot.
        /// </summary>
        protected override void ReverseLot(InvLot lotToReverse, OriginalLot origLot, ITRLine line, double exchRate, bool isForeign)
        {
            // Example: a lot of 10 units, whose original purchase was 4 at 2.50, keeps 6 units and
            // loses 10.00 of value. Quantity is limited to 4 decimal places and value to the home
            // currency's decimals.
            lotToReverse.Qty = MiscDll.DiscardDecs(lotToReverse.Qty - origLot.Qty, 4);
            lotToReverse.Value -= MiscDll.DiscardDecs(origLot.Qty * origLot.UnitCost, Currencies.Instance.GetHomeCurrencyDec());
            lotToReverse.Save();
        }

        protected override bool CheckProjectDate()
        {
            // Purchases pass the project date check without testing anything.
            return true;
        }

        protected override string GetNoLinkAccount4CashAcctingMessage()
        {
            return SimplyLanguage.Instance.GetString("Alert", "ALRT_NOLINKACCT_CASHACCTING_VEN");
        }

        protected override string GetInvoiceNumberString()
        {
            return SimplyLanguage.Instance.GetString("Purorder", "INVOICENUMBER");
        }

        protected override string GetConvertToOrderMessage()
        {
            return SimplyLanguage.Instance.GetString("Purorder", "CONVERTTOORDER");
        }

        protected override bool CheckDuplidateOrderQuoteNumber()
        {
            // Purchases always pass the duplicate order and quote number check.
            return true;
        }

        protected override string GetInvalidOrderQuoteNumberMessage()
        {
            return SimplyLanguage.Instance.GetString("Purorder", "INVALIDPONUM");
        }

        protected override string GetPrePayAmountTooBigMessage()
        {
            return SimplyLanguage.Instance.GetString("Purorder", "PREPAYTOOBIG");
        }

        protected override string GetPrePayAmountNegatvieMessage()
        {
            return SimplyLanguage.Instance.GetString("Purorder", "PREPAYNEGATIVE");
        }

        protected override string GetPrePayAmountZeroForAdjustMessage()
        {
            return SimplyLanguage.Instance.GetString("Purorder", "PREPAYZEROADJ");
        }

        protected override string GetPrePayAmountZeroMessage()
        {
            return SimplyLanguage.Instance.GetString("Purorder", "PREPAYZERO");
        }

        protected override string GetNoPrePayLinkAccountMessage()
        {
            return SimplyLanguage.Instance.GetString("Purorder", "NOPREPAYLINKACCT");
        }

        protected override string GetNoOrderQuantityMessage()
        {
            return SimplyLanguage.Instance.GetString("Purorder", "NOORDERQTY");
        }

        protected override string GetNoQuoteQuantityMessage()
        {
            return SimplyLanguage.Instance.GetString("Purorder", "NOQUOTEQTY");
        }

        protected override string GetOneTimeNoPayLaterMessage()
        {
            return SimplyLanguage.Instance.GetString("Alert", "ALRT_ONETIMEVEN_NOPAYLATER");
        }

        protected override int GetOneTimeNoPayLaterHelpID()
        {
            return 0;
        }

        protected override string GetNoDiscountAccountMessage()
        {
            return SimplyLanguage.Instance.GetString("Alert", "ALRT_NOPURDISCACCT");
        }

        protected override string GetCreditNoteWarnMessage()
        {
            return SimplyLanguage.Instance.GetString("Alert", "ALRT_VENCREDITNOTE");
        }

        protected override SimplyMessage GetNonReversalSerialNumberMsg(double origQty)
        {
            // A positive original quantity picks the positive-quantity message; zero or negative
            // picks the other one.
            string message = origQty > 0 ? NoReverseSerailNumberInvoiceWithPosQty : NoReverseSerailNumberInvoiceWithNegQty;
            return new SimplyMessage(SimplyMessageId.StopAlert, message, NoReverseSerailNumberInvoiceHelpId);
        }

        protected override SimplyMessage GetNonReversalSerialNumberMsgInChangingQty(double origQty, string partNumber, int numNonReversible)
        {
            // The part number and the number of serial numbers that cannot be reversed fill the
            // string's first two placeholders.
            string message = string.Format(SimplyLanguage.Instance.GetString("SerialNumber", "SNUM_NOREVERSE_PUR"), partNumber, numNonReversible);
            return new SimplyMessage(SimplyMessageId.StopAlert, message, NoReverseSerailNumberInvoiceHelpId);
        }

        protected override bool CheckDuplicateChequeNumber()
        {
            // Purchases always pass the duplicate cheque number check.
            return true;
        }

        protected override bool IsOrderQuotePrintedOrEmailedOK()
        {
            return true;
        }

        /// <summary>
        /// Takes each inventory line into stock at its location: quantity up by the line quantity
        /// in stock units, stock value up by the line's home-currency cost (amount plus duty), last
        /// cost recalculated; FIFO items also get a lot, serialized items post their numbers.
        /// </summary>
        private bool UpdateInventCostAndQuantity()
        {
            // One Invent object is reused for every row by setting its ID. Rows without an
            // inventory ID and non-inventory rows are skipped.
            Invent inventory = new Invent();
            foreach (PurchasesRow row in JournalLines)
            {
                if (row.InventID <= 0 || row.IsRecNonInventory())
                    continue;

                inventory.ID = row.InventID;
                // A failed lock or a changed item relation stops the whole posting. Rows handled
                // before this one have already been saved.
                if (!inventory.Lock())
                    return false;
                if (!row.ItemRecord.IsInvRelSame(inventory))
                    return false;

                InventByLocation stock = InventByLocation.GetQtyCostOneLocToSave(row.InventID, LocationID);
                // The line quantity is converted into stock units for the item's unit type, so
                // stock always counts in one unit.
                double qty = row.ItemRecord.CreateToUnitHelper(row.UnitType).ConvertToStockQuantity(row.InventID, row.Quantity);
                // Cost in home currency. Example: a 100.00 line with 5.00 of charged duty at an
                // exchange rate of 1.25 gives 131.25, limited to the home currency's decimals.
                double cost = row.RealAmount.Amount + (ChargeDuty ? row.DutyAmount.Amount : 0);
                if (IsForeignEntry)
                {
                    cost *= ExchRate;
                }
                cost = MiscDll.DiscardDecs(cost, Currencies.Instance.GetHomeCurrencyDec());

                // Under FIFO, a serialized item gets its cost through the serial number line's new
                // cost layer and posting, not through a separate lot.
                if (CompOther.Instance.InvFIFO && row.ItemRecord.SerialNum)
                {
                    if (row.SerialNumTransac.CurrentTransacLineNum >= 0)
                    {
                        InvtSerialNumberTransac serialNumLine = SerialNumTransLines[row.SerialNumTransac.CurrentTransacLineNum];
                        InvLot costLayer = serialNumLine.GetNewCostLayer();
                        if (costLayer != null)
                        {
                            costLayer.Value = cost;
                            // Example: a cost of 131.25 for 4 units gives a unit cost of 32.8125,
                            // limited to 4 decimal places.
                            costLayer.UnitCost = MiscDll.DiscardDecs(cost / qty, 4);
                        }
                        double serialCost = 0;
                        bool success = false;
                        if (serialNumLine.Post(JournalDate, new InventLotList(), ref serialCost, ref success))
                        {
                            serialNumLine.CheckVariance(row.InventID, row.ItemRecord, IsAdjustMode);
                        }
                    }
                }
                else if (CompOther.Instance.InvFIFO && qty > 0)
                {
                    InvLot lot = new InvLot();
                    lot.InventId = row.InventID;
                    lot.InvLocId = LocationID;
                    lot.OrigQty = lot.Qty = qty;
                    lot.Value = cost;
                    lot.UnitCost = MiscDll.DiscardDecs(cost / qty, 4);
                    lot.EntDate = JournalDate;
                    lot.Save();
                    // The lot is saved and also added to InvtLotPost's list, which is why
                    // PostInvoice creates InvtLotPost before this runs.
                    InvtLotPost.InventLotsList.InsertALot(lot);
                }

                // A negative line quantity lowers stock. If stock would fall below zero and the
                // company does not allow negative inventory, the error shows and posting stops.
                stock.InStock = MiscDll.DiscardDecs(stock.InStock + qty, 6);
                if (stock.InStock < 0 && !CompOther.Instance.AllowNegativeInventory)
                {
                    inventory.PlayLedgerErrorMessage(SimplyMessageId.None, SimplyLanguage.Instance.GetString("io_error", "INVPOSTNEGERR"),
                        CompOther.Instance.ConstructItemHeader(inventory.PartCode, inventory.NameInCurrentLang), 8530);
                    return false;
                }
                // Stock value grows by the same home-currency cost, and the last cost is then
                // recalculated from the updated stock.
                stock.CostStk = MiscDll.DiscardDecs(stock.CostStk + cost, Currencies.Instance.GetHomeCurrencyDec());
                stock.LastCost = stock.CalcInvItemCost();
                inventory.Save();
                stock.Save();
            }
            return true;
        }

        #endregion

        #region Data

        PurchaseVersionDiff m_versionDiff;
        /// <summary>
        /// Created on first read of JournalLines; RemovedJourLines creates m_removedLines the same
        /// way.
        /// </summary>
        BasicList<PurchasesRow> m_purchaseLines;
        BasicList<PurchasesRow> m_removedLines;
        PurchasesInvoiceUtil m_invoiceUtil;
        OrderQuoteUtil m_orderQuoteUtil;
        /// <summary>
        /// Starts in the journal's currency at construction; it is replaced only through the
        /// DutyTotal setter.
        /// </summary>
        Money m_dutyTotal;
        bool m_invoiceReceived;
        bool m_chequePrinted;
        int m_lastPrintedChqId;
        /// <summary>
        /// Written only by JourEntryBuilder, which sets it to zero and then adds to it during each
        /// build.
        /// </summary>
        double m_purchaseAmt;

        #endregion
    }
}
