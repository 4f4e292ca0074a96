/*
 * Base class for journals that save, recall, adjust, convert and remove order and quote records.
 * It keeps an in-memory list of active orders and quotes and a sorted list of their numbers for
 * the journal's picker, and it moves data between the journal model and OrderQuotes records.
 * Saving runs FillOrderQuoteFromDataModel (header, edited rows, freight and tax totals) and then
 * AddOrderQuote. Recalling runs LoadOrderQuote, which uses the journal kind, the number's status
 * and the user's answers to decide whether to call LoadOrderQuoteRecord; that method sets up the
 * header, rebuilds the grid row by row and restores saved tax totals. Derived classes supply the
 * record factories, message texts and several hooks. The loaded order and quote numbers, the
 * adjustment number, the next-number snapshot and AdjustOrderID are shared state that later calls
 * read, and in shared mode removals lock the record and check its audit stamp first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Journals.JournalSupport;
using Simply.Domain.SalesTax;
using Simply.Domain.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain;

namespace Simply.Domain.Journals.APARJournals
{
    /// <summary>
    /// Handles reading data from/writing data to an order/quote record.
    /// </summary>
    public abstract class OrderQuoteUtil : ValidatingComponentNonData
    {
        /// <summary>
        /// Also used as the pad width in OrderQuoteLstRec, so numeric order numbers sort by value.
        /// </summary>
        public const short OE_NUM = 20; //invoice num field is 20 char long
        /// <summary>
        /// Backing delegate for AfterReload; SetCurrentSelected invokes it each time
        /// LoadOrderQuoteNumLst rebuilds the number list.
        /// </summary>
        private SimplyEventHandler de;

        /// <summary>
        /// Active orders and quotes held in memory; IsOrderQuoteNum, IsQuoteNum and
        /// LoadOrderQuoteNumLst read it, and AddOrderRecToList appends to it.
        /// </summary>
        private ActiveOrderQuoteList m_completeOrderQuoteLst;
        /// <summary>
        /// Number list shown to the user, built from m_completeOrderQuoteLst by
        /// LoadOrderQuoteNumLst and filtered by ledger and journal kind.
        /// </summary>
        private ListItemCollection m_orderQuoteNumLst;
        private InvoiceModel m_model;
        /// <summary>
        /// Snapshot of the company's next order number, taken after list rebuilds and loads.
        /// </summary>
        private int m_origNextOENum;
        /// <summary>
        /// ID of the order record last loaded into a non-invoice journal; IsOrderInvoiced uses it
        /// to decide whether the location can still be edited.
        /// </summary>
        private int m_adjustOrderId;
        private OrderQuoteDataService m_dataService;

        /// <summary>
        /// Read into OrigNextOrderQuoteNum whenever the number list is rebuilt without clearing,
        /// and after a record is loaded.
        /// </summary>
        public abstract int CompanySharedNextOrderNum { get; }
        public abstract string OrderRemovedWarningMsg { get; }
        public abstract string QuoteRemovedWarningMsg { get; }
        public abstract string OrderNumerUsedWarningMsg { get; }
        public abstract string NoOrderQuantityAlertMsg { get; }
        public abstract string NoQuoteQuantityAlertMsg { get; }
        public abstract string OrderRemovedInfoMsg { get; }
        public abstract string QuoteRemovedInfoMsg { get; }
        public abstract string OrderFilledRemovedInfoMsg { get; }
        public abstract OrderLookUpModel CreateOrderLookUpModel { get; }

        protected abstract string DiscardJournAlterOrderNumberMsg { get; }
        protected abstract string QuoteNumConvertedMsg { get; }
        protected abstract string ImportTotalWarningMsg { get; }
        protected abstract string ImportEntryWarningMsg { get; }
        protected abstract string UnsavedItemChangeMsgID { get; }

        /// <summary>
        /// Order removal alert message
        /// </summary>
        protected abstract string AlertOrderRemovalMsg { get; }
        /// <summary>
        /// Quote removal alert message
        /// </summary>
        protected abstract string AlertQuoteRemovalMsg { get; }

        /// <summary>
        /// Factory for a fresh, empty record; every lookup, load and removal in this class starts
        /// from one.
        /// </summary>
        public abstract OrderQuotes CreateOrderQuoteRecord();
        public abstract OrderQuoteLine CreateOrderQuoteLine();
        public abstract OrderQuoteLineDetail CreateOrderQuoteTaxLine();
        public abstract OrderQuoteTotalTax CreateOrderQuoteTaxTotal();
        /// <summary>
        /// Called by SetUpOrderQuoteJournal after the ledger is fetched; returning false stops the
        /// load before the grid is touched.
        /// </summary>
        protected abstract bool HandleLedgerStatusAtLoading(OrderQuotes dataRecord);

        /// <summary>
        /// The add and remove accessors are marked Synchronized, so subscribing and unsubscribing
        /// lock on this instance.
        /// </summary>
        public event SimplyEventHandler AfterReload
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { de += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { de -= value; }
        }

        #region Private fields

        //Current order/quote number loaded into the journal
        private string m_curOrderAdj = "";
        /// <summary>
        /// Loaded order number; the setter keeps at most OE_NUM characters.
        /// </summary>
        private string m_curOELoaded = "";
        /// <summary>
        /// Loaded quote number; the setter has the same length rule as the order number.
        /// </summary>
        private string m_curQTLoaded = "";

        #endregion Private fields

        #region Public functions

        /// <summary>
        /// The field has no initializer, so the list is always created here; LoadOrderQuoteNumLst
        /// then uses the field directly.
        /// </summary>
        public OrderQuoteUtil(InvoiceModel model)
        {
            if (m_orderQuoteNumLst == null)
                m_orderQuoteNumLst = new ListItemCollection();
            m_model = model;
        }

        /// <summary>
        /// Record list of order no. where first record is the last in order
        /// </summary>
        public virtual ActiveOrderQuoteList CompleteOrderQuoteList
        {
            get { return m_completeOrderQuoteLst; }
            set { m_completeOrderQuoteLst = value; }
        }

        /// <summary>
        /// List of FAController.ListItemCollection
        /// </summary>
        public ListItemCollection OrderQuoteNumList
        {
            get
            {
                if (m_orderQuoteNumLst == null)
                    m_orderQuoteNumLst = new ListItemCollection();
                return (m_orderQuoteNumLst);
            }
            set { m_orderQuoteNumLst = value; }
        }

        public InvoiceModel Model
        {
            get { return m_model; }
            set { m_model = value; }
        }

        public string CurrOrderAdjustment
        {
            get { return (m_curOrderAdj); }
            set { m_curOrderAdj = value; }
        }

        /// <summary>
        /// Get and set current loaded order number
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 20)]
        public string CurrLoadedOrderNum
        {
            get { return (m_curOELoaded); }
            // A value longer than 20 characters is ignored and the previous number is kept; a null
            // value throws NullReferenceException when Length is read.
            set
            {
                if (value.Length <= OE_NUM)
                    m_curOELoaded = value;
            }
        }

        /// <summary>
        /// Get and set current loaded quote number
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength = 20)]
        public string CurrLoadedQuoteNum
        {
            get { return (m_curQTLoaded); }
            set
            {
                if (value.Length <= OE_NUM)
                    m_curQTLoaded = value;
            }
        }

        public int OrigNextOrderQuoteNum
        {
            get { return m_origNextOENum; }
            set { m_origNextOENum = value; }
        }

        ///<summary>
        ///True if no backorder
        ///</summary>
        public bool OrderFilled
        {
            // Scans every journal row: one row with a nonzero BackOrdered makes this false, and an
            // empty journal counts as filled.
            get
            {
                foreach (APARInvoiceRow row in Model.JournalLines)
                {
                    if (row.BackOrdered != 0)
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// gets the rowindex for current journal that indicates the order
        /// Identifier to Adjust..., useful for sales order.
        /// </summary>
        public int AdjustOrderID
        {
            get
            {
                return m_adjustOrderId;
            }
            set
            {
                m_adjustOrderId = value;
            }
        }

        public bool OrderQuoteInOrderQuoteLookupMode
        {
            // Invoices never report this mode; for orders and quotes it mirrors the model's lookup
            // flag.
            get
            {
                if (Model.IsInvoice)
                    return false;
                return Model.IsLookupMode;
            }
        }

        public virtual OrderQuoteDataService DataService
        {
            get { return m_dataService; }
            set { m_dataService = value; }
        }

        #endregion

        #region Protected Interface
        [ValidateStringLengthAttribute(MaxLength = 20)]
        protected string CurrLoadedOrderQuoteNum
        {
            get
            {
                if (Model.IsQuote) return CurrLoadedQuoteNum;
                return CurrLoadedOrderNum;
            }
            // The value goes to the quote number in a quote journal and to the order number in an
            // order journal. In any other journal nothing is stored, and too-long values are
            // dropped.
            set
            {
                if (value.Length <= OE_NUM)
                {
                    if (Model.IsQuote)
                        CurrLoadedQuoteNum = value;
                    else if (Model.IsOrder)
                        CurrLoadedOrderNum = value;
                }
            }
        }

        /// <summary>
        /// When the list has entries and the program is not in shared mode, only memory is
        /// searched. Otherwise the data store is asked through a fresh record, so records added by
        /// other users are seen.
        /// </summary>
        public bool IsOrderQuoteNum(string num)
        {
            int idx = 0;
            if (CompleteOrderQuoteList.Count != 0
                && !SimplySystem.Instance.SharedMode)
            {
                return FindOrderRecInMemory(num, out idx);
            }
            OrderQuotes record = CreateOrderQuoteRecord();
            return record.LoadCompleteOrderRecord(num);
        }

        /// <summary>
        /// Load all order no. where ledgerID<=0 means no filering
        /// </summary>
        /// <param name="clear">true - if want to initialize all the current strings</param>
        public void LoadOrderQuoteNumLst(int ledgerID, bool clear)
        {
            // The old entries are cleared first, so the two early-return ledger IDs leave the
            // picker empty.
            m_orderQuoteNumLst.ListCollection.Clear();
            if (ledgerID == -5
                || ledgerID == -6)
                return;
            foreach (ActiveOrderQuote orderRec in CompleteOrderQuoteList)
            {
                // In a quote journal only quotes are listed; in order and invoice journals every
                // active record is eligible.
                if (orderRec.IsQuote || !m_model.IsQuote)
                {
                    // A ledger ID of zero or below adds every eligible record; a positive ID adds
                    // only records with that LedgerId.
                    if (ledgerID <= 0)
                        m_orderQuoteNumLst.AddOneItem(new OrderQuoteLstRec(orderRec.OrderNumber, orderRec.OrderId));
                    else if (ledgerID == orderRec.LedgerId)
                        m_orderQuoteNumLst.AddOneItem(new OrderQuoteLstRec(orderRec.OrderNumber, orderRec.OrderId));
                }
            }
            // The comparer sorts on the padded string, so "9" comes before "10" rather than after
            // it.
            m_orderQuoteNumLst.ListCollection.Sort(new ComparerByOrderNumberPadString());
            // Raises AfterReload so subscribers can react to the rebuilt list.
            SetCurrentSelected();

            // Clearing also resets the model's number and the loaded numbers. Without clearing,
            // only the next-number snapshot is refreshed, so the current selection survives.
            if (clear)
            {
                InitCurrOrderNum();
            }
            else
            {
                OrigNextOrderQuoteNum = CompanySharedNextOrderNum;
            }
        }

        /// <summary>
        /// Empties the model's order/quote number, both loaded numbers and the adjustment number,
        /// and marks that nothing is loaded.
        /// </summary>
        public virtual void InitCurrOrderNum()
        {
            // initialize current order/quote number
            Model.SetAndUpdateOrderQuoteNum("");
            CurrLoadedQuoteNum = "";
            CurrLoadedOrderNum = "";
            CurrOrderAdjustment = "";
            Model.IsOrderQuoteLoaded = false;
        }

        public void AfterAPARLedgerChanged()
        {
            // Rebuilds the picker for the new ledger without clearing, then reapplies the current
            // number so the model refreshes its display.
            LoadOrderQuoteNumLst(Model.APARLedgerID, false);
            Model.SetAndUpdateOrderQuoteNum(Model.CurrentOrderQuoteNum);
        }

        public void DropDownOrderQuoteNumList()
        {
            // Reloads on drop-down only when both shared mode and the user's auto-refresh
            // preference are on.
            if (SimplySystem.Instance.SharedMode && UserPreference.Instance.AutoRefreshList)
            {
                RefreshOrderQuoteList();
            }
        }

        /// <summary>
        /// Reloads only if the record's status check reports a change. A pinned ledger limits the
        /// list to that ledger, and zero means no filter. Returns false only when LoadLstRecords
        /// fails; an unchanged status returns true.
        /// </summary>
        public bool RefreshOrderQuoteList()
        {
            if (CreateOrderQuoteRecord().IsStatusChanged())
            {
                if (LoadLstRecords(Model.APARLedgerPinned ? Model.APARLedgerID : 0))
                {
                    // LoadLstRecords has already rebuilt the list with clearing; this second pass
                    // rebuilds it without clearing, which refreshes the next-number snapshot.
                    LoadOrderQuoteNumLst(Model.APARLedgerPinned ? Model.APARLedgerID : 0, false);
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        public void ReloadOrderQuoteList()
        {
            if (CompleteOrderQuoteList == null)
            {
                this.LoadLstRecords(Model.APARLedgerPinned ? Model.APARLedgerID : 0);
                return;
            }
            // When a list already exists, it is refreshed only in shared mode, where other users
            // can change the records.
            if (SimplySystem.Instance.SharedMode)
            {
                this.RefreshOrderQuoteList();
            }
        }

        public bool LoadLstRecords(int ledgerId)
        {
            // Reloads the active records and rebuilds the picker with clear set to true, so the
            // journal's current numbers are reset as well.
            CompleteOrderQuoteList.Load();
            LoadOrderQuoteNumLst(ledgerId, true);
            return (CompleteOrderQuoteList != null);
        }

        public ActiveOrderQuote GetOrderListRecByNdx(int idx)
        {
            // Returns null for indexes outside the list, for example -1 or Count.
            if (idx < 0 || idx >= m_completeOrderQuoteLst.Count)
                return null;
            return m_completeOrderQuoteLst[idx];
        }

        /// <summary>
        /// Determine whether the record is in the list or not
        /// </summary>
        public bool FindOrderRecInMemory(string orderNum, out int idx)
        {
            bool ret = false;
            idx = 0;
            foreach (ActiveOrderQuote recNum in this.CompleteOrderQuoteList)
            {
                if (String.Compare(recNum.OrderNumber, orderNum, true) == 0)
                {
                    ret = true;
                    break;
                }
                idx++;
            }
            return ret;
        }

        public bool UpdateOrderQuoteFromImport(OrderQuotes dataRecord)
        {
            int id = 0;
            if (dataRecord == null)
                return false;

            // The record ID is found from the journal's current number; if the number is gone,
            // nothing is changed.
            if (!(DataService.FindOrderNumber(Model.CurrentOrderQuoteNum, ref id)))
            {
                // the order no has been removed already
                return false;
            }
            // In shared mode the record is locked and saved under its ID before it is read again,
            // so a failed lock returns false with no changes made.
            if (SimplySystem.Instance.SharedMode)
            {
                dataRecord.ID = id;
                if (!dataRecord.Lock())
                    return false;
                dataRecord.Save();
            }
            dataRecord.ReadOrderQuoteRecord(id);
            // Merges the journal rows into the record's lines that were just read.
            UpdateEachOrderQuoteLine(dataRecord);
            return true;
        }

        public void AddOrderQuote(int jourNum, OrderQuotes dataRecord)
        {
            // The journal number and location are stamped on the record before it is saved.
            dataRecord.JournalID = jourNum;
            dataRecord.InvLocationID = Model.LocationID;
            dataRecord.SaveOrderQuoteRecord();
            // False marks this as an add; RemoveOrderQuote passes true here.
            dataRecord.UpdateOrderModule(false, Model.IsInvoice);
            // In shared mode a record that received an ID is reloaded after the save.
            if(SimplySystem.Instance.SharedMode && dataRecord.ID != 0)
            {
                dataRecord.Load();
            }
        }

        public bool RemoveOrderQuote(string num)
        {
            OrderQuotes orderQuoteRecord = CreateOrderQuoteRecord();
            int id = 0;
            if (!(DataService.FindOrderNumber(num, ref id)))
                return false;

            //if shared mode, compare audit stamp and lock the record
            if (SimplySystem.Instance.SharedMode)
            {
                orderQuoteRecord.ID = id;
                // The audit stamp was stored in the lookup option when the record was loaded by
                // LoadOrderQuoteRecord, so the concurrency check fails if another user saved the
                // record since then.
                orderQuoteRecord.AuditStamp = ((InvoiceJournalLookupOption)Model.CurrentJournalLookupOption).OrderAuditStamp;
                if (!orderQuoteRecord.LockAndCheckConcurrency())
                    return false;
            }

            orderQuoteRecord.ReadOrderQuoteRecord(id);
            // The number is marked removed before UpdateOrderModule runs; a false result from that
            // call makes the method return false.
            DataService.MarkOrderQuoteRemoved(num);
            if (!orderQuoteRecord.UpdateOrderModule(true, Model.IsInvoice))
                return false;
            if (SimplySystem.Instance.SharedMode)
            {
                orderQuoteRecord.UpdateStatus();
            }
            return true;
        }

       
        public bool RemoveAPAROrderQuote(string num)
        {
            // Nothing is removed when the model hides order/quote numbers.
            if (Model.HideOrderQuote)
                return false;

            // An order journal asks with the order text and a quote journal with the quote text;
            // answering No stops the removal.
            if (Model.IsOrder && SimplySystem.Instance.AlertInstance.AskAlert(
                new SimplyMessage(SimplyMessageId.NoMessageId, AlertOrderRemovalMsg)) == AlertResult.No)
            {
                return false;
            }

            if (Model.IsQuote && SimplySystem.Instance.AlertInstance.AskAlert(
                new SimplyMessage(SimplyMessageId.NoMessageId, AlertQuoteRemovalMsg)) == AlertResult.No)
            {
                return false;
            }

            // The removal is blocked if an inventory ledger for any row's item is open with
            // unsaved changes.
            foreach (APARInvoiceRow row in Model.JournalLines)
            {
                if (JournalSupportUtil.IsInvOpenAndDirtyOnInvLed(row.InventNumber, TerminologyBridge.Create().TransactionRemovalAlertMsgID))
                    return false;
            }

            // RemoveAPAROrderQuoteTransaction runs inside the transaction manager with the number
            // as its argument.
            if (!SimplySystem.Instance.TransactionManager.DoTransaction(RemoveAPAROrderQuoteTransaction, num))
            {
                return false;
            }

            // The lists are rebuilt with no ledger filter and with clearing, which resets the
            // journal's current numbers.
            LoadLstRecords(0);
            // A recalled record that was shown in lookup mode is left, and the change is flagged
            // for the view.
            if (Model.IsLookupMode)
            {
                Model.IsLookupMode = false;
                Model.LookupModeChanged = true;
            }

            Model.AfterOrderQuoteRemoval();
            return true;
        }


        /// <summary>
        /// Writes the header, then one line for each edited row, then the freight line when its
        /// amount is nonzero, then one tax-total record for each authority in the journal's totals.
        /// Rows that were never edited are not saved.
        /// </summary>
        public virtual void FillOrderQuoteFromDataModel(OrderQuotes dataRecord)
        {
            FillOrderQuoteHeaderFromDataModel(dataRecord);

            // add the line items
            foreach (APARInvoiceRow row in Model.JournalLines)
            {
                if (row.IsEdited)
                    FillOrderQuoteLine(dataRecord, row, false);
            }

            // set the freight line
            if (Model.APARInvoiceUtil.FreightLine.LineAmount.NotZero())
                FillOrderQuoteLine(dataRecord, Model.APARInvoiceUtil.FreightLine, true);

            // Add the tax lines
            foreach (LineTaxCalcResult totTaxLine in Model.APARInvoiceUtil.TotalTaxes.LineTaxCalcResult)
            {
                // Each total stores its refundable and non-refundable excluded amounts and has
                // RecordId 0.
                OrderQuoteTotalTax aRecord = CreateOrderQuoteTaxTotal();
                aRecord.TaxAmt = totTaxLine.TaxAmtExcRef;
                aRecord.NonRef = totTaxLine.TaxAmtExcNonRef;
                aRecord.TaxAuth = totTaxLine.TaxAuthId;
                aRecord.RecordId = 0;
                dataRecord.AddToTaxTotalLst(aRecord);
            }

            // Update record to saved/emailed status
            dataRecord.Printed = Model.IsOrderPrinted;
            dataRecord.Emailed = Model.IsOrderEmailed;
        }

        /// <summary>
        /// convert a quote to an order
        /// (the new journal will update the lines, etc. with date, orderno, last sono, etc.
        /// do not reload any journal apar data in this method, since the journal data is reloaded)
        /// </summary>
        public bool LoadOrderQuote(string orderNum, ref bool numSwitchedFromExistOrder)
        {
            bool reload = false;
            bool doNotResetOrderQuote = false;
            bool quoteToInvoice = false;
            bool quoteToOrder = false;
            bool prevIsLookupMode = Model.IsLookupMode;

            string num = orderNum.Trim();
            numSwitchedFromExistOrder = false;
            // Entering the number that is already loaded skips every check and reload, and only
            // reapplies the number and refreshes state below.
            if (String.Compare(num, CurrLoadedOrderQuoteNum) != 0)
            {
                reload = true;
                // Loading a quote into an order or invoice journal is a conversion; the flags
                // decide the adjust step and how lines load.
                if (!Model.IsQuote && IsQuoteNum(num))
                {
                    if (Model.IsOrder)//covert quote to order when loading
                        quoteToOrder = true;
                    else// covert quote to invoice when loading
                        quoteToInvoice = true;
                }
                else if ((this.IsOrderQuoteNum(num)) && !IsQuoteNum(num) && Model.IsQuote)
                {
                    //write this warning msg only if the invoice or environment just loaded and the user loads a new quote
                    SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.SimplyInternalLogicInconsistancyFoundMessageId, QuoteNumConvertedMsg));
                    reload = false;
                    doNotResetOrderQuote = true;
                }
                else if (!Model.IsInvoice)
                {
                    if (OrderQuoteInOrderQuoteLookupMode)
                    {
                        int idx = 0;
                        // The XOR is true when exactly one of the current and new numbers is an
                        // existing record, so switching between two existing numbers, or between
                        // two new ones, reloads without asking.
                        if (FindOrderRecInMemory(Model.CurrentOrderQuoteNum, out idx) ^ FindOrderRecInMemory(num, out idx))
                        {
                            // the user recalls from existing order numbers; let the user alert the first time
                            numSwitchedFromExistOrder = true;
                            if ((reload = SimplySystem.Instance.AlertInstance.AskAlert(
                                    new SimplyMessage(SimplyMessageId.NoMessageId, DiscardJournAlterOrderNumberMsg))
                                == AlertResult.Yes))
                            {
                                // Passing true takes the journal out of lookup mode before the
                                // number is replaced.
                                this.UnloadOrderQuoteJournal(true);
                                Model.SetAndUpdateOrderQuoteNum(num);
                            }
                            else
                            {
                                doNotResetOrderQuote = true;
                            }
                        }
                    }
                    else if (!this.IsOrderQuoteNum(num))
                    {
                        // A new number typed while an existing record is shown discards that
                        // record only if the user agrees and no adjustment is in progress.
                        if (this.IsOrderQuoteNum(Model.CurrentOrderQuoteNum))
                        {
                            // the journal has been changed...ask to reset the payment 
                            if (CurrOrderAdjustment.Length == 0)
                            {
                                if ((reload = SimplySystem.Instance.AlertInstance.AskAlert(new
                                            SimplyMessage(SimplyMessageId.NoMessageId, DiscardJournAlterOrderNumberMsg)) == AlertResult.Yes))
                                {
                                    numSwitchedFromExistOrder = true;
                                    // if sales order, do not change lookup mode
                                    this.UnloadOrderQuoteJournal(Model.IsOrder &&
                                        this.IsQuoteNum(Model.CurrentOrderQuoteNum));//quote->new order
                                }
                                else
                                    doNotResetOrderQuote = true;
                            }
                        }
                        // A new number has nothing to load, so nothing is reloaded whatever the
                        // user answered.
                        reload = false;
                    }
                    else if (Model.IsDirty)
                    {
                        // Moving to another existing record while the journal has unsaved changes
                        // asks first; No keeps the old number and skips the reload.
                        if (!((reload = SimplySystem.Instance.AlertInstance.AskAlert(
                            new SimplyMessage(SimplyMessageId.NoMessageId, DiscardJournAlterOrderNumberMsg)) == AlertResult.Yes)))
                        {
                            doNotResetOrderQuote = true;
                        }
                    }
                }
                else
                {
                    //if in invoice, load order should reset the journal
                    if (this.IsOrderQuoteNum(Model.CurrentOrderQuoteNum))
                    {
                        // In an invoice journal, moving away from an existing order/quote always
                        // resets the journal first.
                        this.UnloadOrderQuoteJournal(false);
                        numSwitchedFromExistOrder = true;
                    }
                    else
                    {
                        reload = true;
                        doNotResetOrderQuote = false;
                    }
                }
                // see if already in journal....
                if (reload)
                {
                    // A failed load returns false straight away, so the number steps below do not
                    // run.
                    if (!this.LoadOrderQuoteRecord(num, quoteToInvoice))
                        return (false);
                }
            }

            // set back the order quote num if not loaded, load errors occured.
            if (!doNotResetOrderQuote)
            {
                Model.SetAndUpdateOrderQuoteNum(num);
            }
            else
            {
                Model.SetAndUpdateOrderQuoteNum(CurrLoadedOrderQuoteNum);
            }

            OrigNextOrderQuoteNum = CompShared.Instance.NxtSONum;
            // Quote-to-order conversion moves at once from lookup into adjust mode.
            if (quoteToOrder)
                AdjustOrderQuote();

            if (Model.ShowLocationInfo)
            {
                // The location is locked when viewing a record, when an invoice is based on an
                // existing order/quote, or when the order being edited has been invoiced.
                if (Model.IsLookupMode ||
                    (Model.IsInvoice && IsOrderQuoteNum(num)) ||
                    (Model.IsOrder && DataService.IsOrderInvoiced(AdjustOrderID)))
                    Model.EnableLocation = false;
            }
            // Flags a change by comparing with the lookup state saved on entry, since several
            // branches toggle it.
            Model.LookupModeChanged = !(prevIsLookupMode == Model.IsLookupMode);
            PostPropertySet(String.Empty, null);
            Model.RebindAllControls();
            return (reload);
        }

        public void AdjustAPAROrderQuote()
        {
            foreach (APARInvoiceRow row in Model.JournalLines)
            {
                // Adjustment stops if any row's inventory ledger is open with unsaved changes.
                if (JournalSupportUtil.IsInvOpenAndDirtyOnInvLed(row.InventNumber, "ALRTINVLEDNOTSAVED_ADJ"))
                    return;
            }

            if (Model.IsLookupMode)
            {
                // After a successful switch to adjust mode, the journal entry is rebuilt and the
                // number is remembered as being adjusted.
                if (this.AdjustOrderQuote())
                {
                    Model.RebuildJournalEntry();
                    CurrOrderAdjustment = Model.CurrentOrderQuoteNum;
                }
            }

            if (Model.ShowLocationInfo)
            {
                // The location stays locked for an order that has already been invoiced; otherwise
                // it is made editable.
                if (Model.IsOrder && AdjustOrderID != 0 && DataService.IsOrderInvoiced(AdjustOrderID))
                {
                    Model.EnableLocation = false;
                    return;
                }
                Model.EnableLocation = true;
            }
        }

        /// <summary>
        /// Takes object so it can be passed to the transaction manager. The prepaid-order flag is
        /// set first, then RemoveOrderQuote runs and its result is returned.
        /// </summary>
        public bool RemoveAPAROrderQuoteTransaction(object orderNum)
        {
            int id = 0;
            string num = orderNum as String;
            if (!(DataService.FindOrderNumber(num, ref id)))
            {
                // the order no has been removed already
                return false;
            }
            DataService.MarkPrepayOrderFilled(id);
            return this.RemoveOrderQuote(num);
        }

        public bool IsQuoteNum(string num)
        {
            int idx = 0;
            // With a non-empty list, only memory is searched, even in shared mode, so a number
            // missing from it gives false. With an empty list, the data store is read.
            if (CompleteOrderQuoteList.Count != 0)
            {
                if (FindOrderRecInMemory(num, out idx))
                {
                    return this.GetOrderListRecByNdx(idx).IsQuote;
                }
            }
            else
            {
                OrderQuotes tmpQuote = CreateOrderQuoteRecord();
                if (tmpQuote.LoadCompleteOrderRecord(num))
                {
                    return tmpQuote.IsQuote;

                }
            }
            return false;
        }
        #endregion
        #region protected functions

        /// <summary>
        /// Create a order quote line item and return it
        /// </summary>
        protected virtual OrderQuoteLine FillOrderQuoteLine(
            OrderQuotes dataRecord, APARInvoiceRow row, bool isFreightLine)
        {
            // FillOrderQuoteLine builds one line: quantities are converted to stock units, and one
            // tax detail is attached for each tax authority on the row.
            int idx = 0;
            OrderQuoteLine orderQuoteLine = CreateOrderQuoteLine();
            // The line is added to the record before its fields are set; its LineNum is read
            // afterwards for the tax details.
            dataRecord.AddToDetailLineLst(orderQuoteLine);

            UnitConversionHelperBase unitConversionHelper = InventUnitsSupport.CreateToUnitHelper(row.ItemRecord, row.UnitType);

            orderQuoteLine.InventId = row.InventID;
            orderQuoteLine.PartCode = row.InventNumber;
            // Quantity, ordered and back-ordered amounts are stored in stock units, converted from
            // the row's unit type.
            orderQuoteLine.Quantity = unitConversionHelper.ConvertToStockQuantity(row.InventID, row.Quantity);
            orderQuoteLine.Ordered = unitConversionHelper.ConvertToStockQuantity(row.InventID, row.Ordered);
            orderQuoteLine.Remaining = unitConversionHelper.ConvertToStockQuantity(row.InventID, row.BackOrdered);
            orderQuoteLine.Units = row.Unit;
            orderQuoteLine.UnitType = row.UnitType;
            orderQuoteLine.Desc = row.Description;
            orderQuoteLine.Price = row.Price;
            orderQuoteLine.TaxCode = row.TaxCodeID;
            orderQuoteLine.TaxRev = row.TaxRevision;
            orderQuoteLine.HaveFreight = isFreightLine;
            orderQuoteLine.Amount = row.LineAmount.Amount;
            orderQuoteLine.AcctId = row.AccountNum.AcctNumAsID;
            orderQuoteLine.AcctDptId = AcctNum.GetDepartmentID(row.AccountNum);
            orderQuoteLine.DefPrc = row.IsDefaultUnitPrice;
            orderQuoteLine.InvLocId = Model.LocationID;
            // InvItem is set when the part code is found in the inventory list, and the item
            // record is attached only when the index found is above zero.
            if (InventListRecDataService.FindInvPartCode(row.InventNumber, ref idx))
                orderQuoteLine.InvItem = true;
            if (idx > 0)
                orderQuoteLine.ItemRecord = row.ItemRecord;

            foreach (LineTaxCalcResult taxLine in row.TaxDetails.LineTaxCalcResult)
            {
                OrderQuoteLineDetail aOrderQuoteLine = CreateOrderQuoteTaxLine();
                aOrderQuoteLine.Exempt = taxLine.IsExempt;
                aOrderQuoteLine.TaxAmtDef = taxLine.IsTaxAmtDef;
                aOrderQuoteLine.taxAuth = taxLine.TaxAuthId;
                // The stored tax is the sum of the four parts; for example, 1.00 excluded
                // refundable plus 0.50 excluded non-refundable gives 1.50.
                aOrderQuoteLine.TaxAmount = taxLine.TaxAmtExcNonRef +
                    taxLine.TaxAmtExcRef +
                    taxLine.TaxAmtIncNonRef +
                    taxLine.TaxAmtIncRef;
                aOrderQuoteLine.LineNum = orderQuoteLine.LineNum;
                aOrderQuoteLine.RecordId = 0;
                orderQuoteLine.AddToTaxLineLst(aOrderQuoteLine);
            }

            return (orderQuoteLine);
        }

        //Add the order quote record to order quote num list. This function will only affect Order or Quote.
        //Invoice is not affected
        protected void AddOrderRecToList(OrderQuotes record)
        {
            // Only the summary fields the picker needs are copied. The record is appended at the
            // end of the list and the list is not re-sorted.
            ActiveOrderQuote activeRecord = new ActiveOrderQuote();
            activeRecord.IsQuote = record.IsQuote;
            activeRecord.LedgerId = record.LedgerId;
            activeRecord.OrderDate = record.OrderDate;
            activeRecord.OrderNumber = record.OrderNumber;
            activeRecord.ShipDate = record.ShipDate;
            activeRecord.Total = record.Total;
            this.CompleteOrderQuoteList.Add(activeRecord);
        }

        /// <summary>
        /// Empty hook. LoadOneOrderQuoteGridRow calls it for each line, and warnLineDisc carries
        /// across lines so WarnLineDiscountDisplay can run once after the grid is built.
        /// </summary>
        protected virtual void WarnLineDiscountInfo(OrderQuoteLine line, ref bool warnLineDisc)
        {
        }

        protected virtual void WarnLineDiscountDisplay()
        {

        }

        /// <summary>
        /// Reports a ledger as active when its Inactive flag is clear.
        /// </summary>
        protected virtual bool IsLoadingLedgerActive(APARLedger ledger)
        {
            return !ledger.Inactive;
        }

        protected virtual void LoadOrderQuoteComments(OrderQuotes record)
        {
        }

        protected virtual void AdjustOrderQuotePrices()
        {
            ;
        }

        /// <summary>
        /// Copies all six ship-to address lines from the record into the model.
        /// </summary>
        protected virtual void LoadOrderQuoteAddress(OrderQuotes record)
        {
            Model.ShiptoAddressLine1 = record.ShipToAddress1;
            Model.ShiptoAddressLine2 = record.ShipToAddress2;
            Model.ShiptoAddressLine3 = record.ShipToAddress3;
            Model.ShiptoAddressLine4 = record.ShipToAddress4;
            Model.ShiptoAddressLine5 = record.ShipToAddress5;
            Model.ShiptoAddressLine6 = record.ShipToAddress6;
        }

        /// <summary>
        /// Clears both loaded numbers, resets journal info, terms and discounts, and relinks the
        /// freight line to its default account. Lookup mode changes only when asked.
        /// </summary>
        protected virtual void UnloadOrderQuoteJournal(bool lookup)
        {
            // Clear the screen
            if (lookup)
            {
                Model.IsLookupMode = false;
            }
            CurrLoadedOrderNum = "";
            CurrLoadedQuoteNum = "";
            Model.ResetJournalInfo(false);
            Model.APARInvoiceUtil.ResetTermsAndDisc();
            Model.APARInvoiceUtil.FreightLine.AccountNum = Model.FreightLinkedAccount;
        }

        protected virtual void SetSalesPerson(OrderQuotes record)
        {
        }

        /// <summary>
        /// Only acts in lookup mode, where it switches the recalled record to adjust mode; outside
        /// lookup mode it returns true without changes. A ledger that fails the inactive or
        /// internal checks returns false.
        /// </summary>
        protected virtual bool AdjustOrderQuote()
        {
            CusomterRecallUtil aInst = new CusomterRecallUtil();
            OrderQuotes record = CreateOrderQuoteRecord();
            if (Model.IsLookupMode)
            {
                ((APARInvoiceUtil)Model.InvoiceUtility).PreferredLanguage = Model.CurrentAPARLedger.LanguagePref;
                if (!aInst.CheckInactiveLedger(Model.CurrentAPARLedger))
                    return false;
                if (!aInst.CheckInternalLedger(Model.CurrentAPARLedger))
                    return false;

                //check if order quote still exists.  
                if (record.LoadCompleteOrderRecord(Model.CurrentOrderQuoteNum))
                {
                    Model.IsLookupMode = false;
                    Model.IsAdjustMode = true;
                    SetSalesPerson(record);
                }
                if (Model.PrePaidLoaded)
                {
                    throw new NotImplementedException("Loading a prepaid order/quote is not done yet.");
                }
                Model.IsLookupMode = false;
                Model.IsAdjustMode = true;
                //add an empty line to journal after loaded order/quote lines
                Model.InvoiceUtility.AddInvoiceRowAtPostion(Model.JournalLines.Count);
                CurrOrderAdjustment = Model.CurrentOrderQuoteNum;
                Model.SetJournalWindowTitle();

                // OriginalBO has to be recorded before prices are adjusted or the user edits the
                // rows.
                AdjustOrderQuoteOriginalBackOrder();
                AdjustOrderQuotePrices();
            }
            return true;
        }

        protected virtual void UpdateEachOrderQuoteLine(OrderQuotes dataRecord)
        {
            //for each grid line: 
            //  if there are no quote/order lines with the same part code or if 
            //  there is an amount or qty (on either the order or quote)
            //      add new one
            //      continue
            //  else if there a quote line with the same part code and the quote is also an order
            //      update the quote for the difference

            //  if there is a line with the same part code
            //      update just that line
            APARInvoiceRow row;
            // Journal rows and record lines are walked together, row i against line i, and the
            // walk stops when the rows run out.
            OrderQuoteLine aOrderLine = null;
            int idx = 0;
            double qty = 0;
            bool hasOrderLine = false;
            if (dataRecord == null) return;
            if (Model.InvoiceUtility.JournalLines.Count == 0) return;
            row = Model.InvoiceUtility.GetJourLineByIndex(idx++) as APARInvoiceRow;
                        
            foreach (OrderQuoteLine aOQLine in dataRecord.DetailLines)
            {
                aOrderLine = null;
                hasOrderLine = false;
                // Item rows have their quantity converted to stock units; non-item rows use the
                // quantity as entered.
                if (row.InventID > 0)
                {
                    qty = InventUnitsSupport.CreateToUnitHelper(row.ItemRecord, (short)row.QuantityUnitType).ConvertToStockQuantity(row.InventID, row.Quantity);
                }
                else
                {
                    qty = row.Quantity;
                }
                if (row.MatchOrderQuoteLine(aOQLine))
                {
                    hasOrderLine = true;
                    aOrderLine = aOQLine;
                }
                else
                {
                    // When the paired line does not match, the first matching line is kept. The
                    // search ends early at a line that covers the quantity: for a quote its
                    // ordered amount, otherwise its remaining amount.
                    foreach (OrderQuoteLine newOQLine in dataRecord.DetailLines)
                    {
                        if (row.MatchOrderQuoteLine(newOQLine))
                        {
                            if (aOrderLine == null)
                                aOrderLine = newOQLine;
                            if (dataRecord.IsQuote && newOQLine.Ordered >= qty ||
                                newOQLine.Remaining >= qty)
                            {
                                hasOrderLine = true;
                                break;
                            }
                        }
                    }
                }
                if (hasOrderLine || aOrderLine != null)
                {
                    // For a quote, Remaining starts from Ordered. The row's quantity is then taken
                    // off Remaining, floored at 0 and capped at Ordered. Example: Ordered 10,
                    // Remaining 4, qty 3 gives 7 for a quote and 1 for an order; qty 6 on that
                    // order gives 0.
                    if (dataRecord.IsQuote)
                        aOrderLine.Remaining = aOrderLine.Ordered;
                    aOrderLine.Remaining = Math.Min(aOrderLine.Ordered,
                        Math.Max(0, MiscDll.DiscardDecs(aOrderLine.Remaining - qty, 6)));
                    // The journal quantity is added to the line's Quantity, and the row is
                    // refreshed from the updated line.
                    aOrderLine.Quantity = MiscDll.DiscardDecs(aOrderLine.Quantity + qty, 6);
                    row.UpdateRowFromImportOrderLine(aOrderLine);
                }
                if (idx >= Model.InvoiceUtility.JournalLines.Count)
                    break;
                row = Model.InvoiceUtility.GetJourLineByIndex(idx++) as APARInvoiceRow;
            }
        }

        protected virtual bool ToResetBeforeLoadingOrderQuoteRecord(String orderNum)
        {
            // By default the journal is reset before a load only when it is showing a recalled
            // record.
            return Model.IsLookupMode;
        }

        protected virtual void ResetBeforeLoadingOrderQuoteRecord()
        {
            // Clear the screen away for new invoice ie Clear all lines from journal
            Model.IsLookupMode = false;
            CurrLoadedOrderNum = "";
            CurrLoadedQuoteNum = "";
        }

        protected virtual void CheckDutyOnImports(OrderQuotes record)
        {
        }

        protected virtual void LoadOrderQuoteChequeNumber(OrderQuotes record)
        {
        }
        #endregion protected functions

        #region Private functions
        private void FillOrderQuoteHeaderFromDataModel(OrderQuotes dataRecord)
        {
            // The record is initialized first, so fields not set below keep their initial values.
            dataRecord.InitOrderQuoteData();
            dataRecord.IsQuote = Model.IsQuote;
            dataRecord.LedgerId = Model.APARLedgerID;
            dataRecord.Name = Model.CurrentAPARLedger.Name;
            dataRecord.IsImport = Model.IsFromImport;
            dataRecord.Address1 = Model.AddressLine1;
            dataRecord.Address2 = Model.AddressLine2;
            dataRecord.Address3 = Model.AddressLine3;
            dataRecord.Address4 = Model.AddressLine4;
            dataRecord.Address5 = Model.AddressLine5;
            dataRecord.ShipToAddress1 = Model.ShiptoAddressLine1;
            dataRecord.ShipToAddress2 = Model.ShiptoAddressLine2;
            dataRecord.ShipToAddress3 = Model.ShiptoAddressLine3;
            dataRecord.ShipToAddress4 = Model.ShiptoAddressLine4;
            dataRecord.ShipToAddress5 = Model.ShiptoAddressLine5;
            dataRecord.ShipToAddress6 = Model.ShiptoAddressLine6;
            dataRecord.Shipper = Model.Shipper;
            dataRecord.OrderNumber = Model.CurrentOrderQuoteNum;
            // Only the date part of the ship and order dates is stored.
            dataRecord.ShipDate = Model.ShipDate.Date;
            dataRecord.OrderDate = Model.Date.Date;
            dataRecord.DiscountPercent = Model.APARInvoiceUtil.DiscPerTerm;
            dataRecord.DiscountDay = (short)Model.APARInvoiceUtil.DiscDayTerm;
            dataRecord.NetDay = (short)(Model.APARInvoiceUtil.DiscNetTerm);
            dataRecord.Total = Model.TotalAmount.Amount;
            dataRecord.CurrencyId = Model.CurrencyUsed.ID;
            dataRecord.ExchangeRate = Model.ExchRate;
            dataRecord.User = User.Instance.Username;
            dataRecord.ChequeID = Model.APARInvoiceUtil.ChequeHeaderID;
            dataRecord.IsPrepaid = Model.IsPrePayOrder;
            // A credit card payment overrides the model's paid-by type.
            if (Model.PaidByCreditCard)
            {
                dataRecord.PaymentType = (short)PaymentMethod.CreditCard;
            }
            else
            {
                dataRecord.PaymentType = (short)Model.PaidByType;
            }
            // A prepaid record takes the next journal entry number, the paid-by account and the
            // ledger's default department.
            if (dataRecord.IsPrepaid)
            {
                dataRecord.PaidJor = Model.GetNextJourEntNumber();
                dataRecord.AccountNum = Model.PaidByAccount.AcctNumAsID;
                dataRecord.DepartmentID = Model.CurrentAPARLedger.DefaultDeptID;
            }
            // A card name is stored only for a prepaid order paid by credit card; in every other
            // case it is empty.
            if (Model.IsPrePayOrder && Model.PaidByCreditCard)
            {
                CreditCard creditCard = Model.GetCreditCardUsed();
                if (creditCard != null)
                {
                    dataRecord.CardName = creditCard.Name;
                }
                else
                {
                    dataRecord.CardName = "";
                }
            }
            else
            {
                dataRecord.CardName = "";
            }
            dataRecord.IsRmBPLst = Model.RemovedFromBatchPrint;
            dataRecord.InvLocationID = Model.LocationID;
            dataRecord.LanguagePref = Model.CurrentAPARLedger.LanguagePref;
        }

        private void SetCurrentSelected()
        {
            // Raises AfterReload when there are subscribers.
            if (de != null)
            {
                de();
            }
        }

        private bool LoadOrderQuoteGrid(OrderQuotes dataRecord, bool quoteToInvoice)
        {
            int lastestTaxRevision, maxTaxRevFromDetailLines = 0;
            bool lookup = false;
            bool warnLineDisc = false;
            bool missingTaxCode = false;
            // LoadOrderQuoteGrid rebuilds the grid from the record's lines. Freight lines go to
            // the freight line and the rest go through LoadOneOrderQuoteGridRow. One failing row
            // aborts the load and leaves the lines added so far.
            lastestTaxRevision = TaxDataService.ReadLastestTaxRevision();

            // An invoice uses the latest tax revision. Orders and quotes take the highest revision
            // found on the lines; for example, lines at revisions 3, 5 and 4 give 5.
            if (Model.IsInvoice)
            {
                maxTaxRevFromDetailLines = lastestTaxRevision;
            }
            // Lines load in lookup form unless the journal is an invoice or a quote is being
            // loaded into an order journal.
            lookup = !Model.IsInvoice && (!dataRecord.IsQuote || !Model.IsOrder);

            // Clear the grid
            Model.JournalLines.Clear();

            // Other than the freight line
            Model.APARInvoiceUtil.FreightLine.Clear();
            Model.APARInvoiceUtil.FreightLine.AccountNum = Model.FreightLinkedAccount;
            if (dataRecord != null)
            {
                // read the and load the entries in the grid
                int idx = 0;
                foreach (OrderQuoteLine line in dataRecord.DetailLines)
                {
                    if (!Model.IsInvoice)
                    {
                        if (line.TaxRev != maxTaxRevFromDetailLines)
                        {
                            if (maxTaxRevFromDetailLines == 0)
                                maxTaxRevFromDetailLines = line.TaxRev;
                            else if (line.TaxRev > maxTaxRevFromDetailLines)
                                maxTaxRevFromDetailLines = line.TaxRev;
                        }
                    }
                    else
                    {
                        // In an invoice, a line whose tax code is missing under the latest
                        // revision is set to code 1, and one notice is shown after the grid is
                        // built.
                        if (TaxInfoCache.Instance.GetTaxCode(line.TaxCode, lastestTaxRevision) == null)
                        {
                            missingTaxCode = true;
                            line.TaxCode = 1;
                        }
                    }
                    if (line.HaveFreight)
                    {
                        Model.APARInvoiceUtil.FreightLine.LoadOrderQuoteDetailLine(
                            dataRecord, line, quoteToInvoice, lookup, Model.IsOrder, Model.IsQuote, ((APARInvoiceUtil)Model.InvoiceUtility).LanguagePrefChanged, ((APARInvoiceUtil)Model.InvoiceUtility).PreferredLanguage);
                    }
                    else if (!LoadOneOrderQuoteGridRow(dataRecord, line, quoteToInvoice, lookup, ref idx, ref warnLineDisc))
                    {
                        return false;
                    }

                }
                Model.APARInvoiceUtil.TaxRevision = maxTaxRevFromDetailLines;
                if (warnLineDisc)
                {
                    WarnLineDiscountDisplay();
                }
                //Displays the Prompt msg,if the Ledger is other than CompanyDefLanguage
                if (Model.APARInvoiceUtil.LanguagePrefChanged && dataRecord.LedgerId > 0 && CompOther.Instance.ShowBiBtn)
                {
                    SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.JournalWarningMessageId, Model.APARInvoiceUtil.LedgerPrefLanguageChangedAlertMsg));
                }
            }
            Model.APARInvoiceUtil.DisplayFreightLineData();
            if (missingTaxCode)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.JournalInformationMessageId, this.Model.TaxCodeRemovedAlertMsg, SimplyTitleString.StandardInfo));
            }
            return true;
        }

        private bool SetUpOrderQuoteJournal(OrderQuotes dataRecord, bool quoteToInvoice)
        {
            bool prevActive = false;
            // SetUpOrderQuoteJournal fills the header: the ledger is loaded first, and the status
            // hook may stop the load before the grid is rebuilt.
            Model.GetAPARLedgerRecord(dataRecord.LedgerId, ref prevActive);
            LedgerRecallUtil apaArRecallUtil = Model.APARDiff.APARRecallUtil;

            if (!HandleLedgerStatusAtLoading(dataRecord))
            {
                return false;
            }

            if (dataRecord.IsPrepaid)
            {
                throw new NotImplementedException("Prepay order is not implemented yet.");
            }
            if (!LoadOrderQuoteGrid(dataRecord, quoteToInvoice))
            {
                return false;
            }
            // Set only after the grid loaded, so a failed grid load leaves the modes unchanged.
            Model.IsLookupMode = true;
            Model.IsAdjustMode = false;
            SetSalesPerson(dataRecord);
            LoadOrderQuoteAddress(dataRecord);
            LoadOrderQuoteComments(dataRecord);
            Model.Shipper = dataRecord.Shipper;

            // The record's date is copied when an order journal loads an order, or when a quote
            // journal loads a record. Converted quotes keep the journal's date.
            if ((Model.IsOrder && !dataRecord.IsQuote) ||
                Model.IsQuote)
            {
                Model.Date = new SimplyDate(dataRecord.OrderDate);
            }

            if (!Model.HideShipDate)
            {
                Model.ShipDate = new SimplyDate(dataRecord.ShipDate);
            }
            if (dataRecord.DiscountPercent > 0)
            {
                // The early-payment discount is shown only when the record has a positive percent;
                // otherwise it is cleared.
                Model.DisplayEarlyDiscountPayment(dataRecord.DiscountPercent, 0);
            }
            else
            {
                Model.DisplayEarlyDiscountPayment(0, 0);
            }
            Model.APARInvoiceUtil.ResetTerms(dataRecord.DiscountPercent, dataRecord.DiscountDay, dataRecord.NetDay);
            Model.TotalAmount = new Money(dataRecord.Total);
            if (dataRecord.IsPrepaid)
            {
                throw new NotImplementedException("Prepay order is not implemented yet.");
            }


            // Display the cheqno if this is from a prepaid order.

            LoadOrderQuoteChequeNumber(dataRecord);

            return true;
        }

        private bool LoadOneOrderQuoteGridRow(OrderQuotes record, OrderQuoteLine line, bool quoteToInvoice, bool lookup, ref int idx, ref bool warnLineDisc)
        {
            // LoadOneOrderQuoteGridRow builds one grid row from a record line, refreshing list
            // entries in shared mode and checking item and account when the line will be posted.
            Account account = new Account();
            APARInvoiceRow row = null;
            InventRecallUtil invRecallUtil = new InventRecallUtil();
            AccountRecallUtil accRecallUtil = new AccountRecallUtil();
            Invent invItem = new Invent();
            bool hasItem = false;
            int newPos = 0;

            row = (APARInvoiceRow)Model.APARInvoiceUtil.CreateInvoiceRow();

            // Get row data
            if (line.InventId != 0)
            {
                invItem.ID = line.InventId;
                if (hasItem = invItem.Load())
                {
                    row.ItemRecord = invItem.Clone() as Invent;
                }
            }
            // In shared mode, items and accounts missing from the in-memory lists are added, since
            // another user may have created them.
            if (hasItem && SimplySystem.Instance.SharedMode)
            {
                if (!InventListRecMgr.Instance.FindNdxById(line.InventId, ref newPos))
                    invRecallUtil.AddRefreshOneLstRec(invItem);
            }

            account.Load(new AcctNum(line.AcctId));
            if (SimplySystem.Instance.SharedMode &&
                line.AcctId != 0)
            {
                if (!AccountListRecMgr.Instance.FindNdxById(line.AcctId, ref newPos))
                    accRecallUtil.AddRefreshOneLstRec(account);
            }
            // && binds tighter than ||, so the checks run for invoices and for quotes loaded into
            // order journals. Any failed check aborts the whole grid load.
            if (Model.IsInvoice || Model.IsOrder && record.IsQuote)
            {
                InventListRec iListRec = InventListRecMgr.Instance.GetRecById(line.InventId) as InventListRec;
                if (!invRecallUtil.CheckInactiveLedger(iListRec))
                    return false;
                if (!invRecallUtil.CheckInternalLedger(iListRec))
                    return false;
                if (JournalSupportUtil.IsInvOpenAndDirtyOnInvLed(iListRec.PartCode, UnsavedItemChangeMsgID))
                    return false;
                if (!accRecallUtil.CheckInactiveLedger(account))
                    return false;
            }
            // Warn allowing at this point allows the user to see the method trigerring the message
            WarnLineDiscountInfo(line, ref warnLineDisc);

            row.LoadOrderQuoteDetailLine(record, line, quoteToInvoice, lookup, Model.IsOrder, Model.IsQuote, ((APARInvoiceUtil)Model.InvoiceUtility).LanguagePrefChanged, ((APARInvoiceUtil)Model.InvoiceUtility).PreferredLanguage);

            // Rows that come out blank are not inserted and idx is not advanced, so the following
            // rows keep the record's order without gaps.
            if (row.IsBlankRow())
            {
                return true;
            }
            
            Model.JournalLines.Insert(idx++, row);
            
            return true;
        }


        /// <summary>
        /// Load a given order number into the grid.
        /// </summary>
        private bool LoadOrderQuoteRecord(string orderNum, bool quoteToInvoice)
        {
            int idx = 0;
            // LoadOrderQuoteRecord reads a record by number and fills the journal with it. It
            // returns false if the record cannot be read or the journal setup fails.
            string prevQTNum = CurrLoadedQuoteNum;
            OrderQuotes record = null;
            if (ToResetBeforeLoadingOrderQuoteRecord(orderNum))
            {
                ResetBeforeLoadingOrderQuoteRecord();
            }
            record = CreateOrderQuoteRecord();
            if (!record.LoadCompleteOrderRecord(orderNum))
            {
                return false;
            }
            // The year index and original date come from the record's order date.
            Model.YearIndex = VersionFactoryDomainData.Instance.CreateDateUtil().CalculateYearIndex(record.OrderDate);
            Model.OriginalDate = record.OrderDate;

            //If the journal is already rc loaded, show error message to notify the user
            if (Model.InvoiceUtility.IsRCLoaded)
            {
                throw new NotImplementedException();
            }
	        // Stored so RemoveOrderQuote can check the record has not changed since this load.
	        Model.InvoiceJournalLookupOption.OrderAuditStamp = record.AuditStamp;
            // record where we came from
            Model.SetAndUpdateOrderQuoteNum(orderNum);
            // In shared mode a record created by another user is added to memory and the picker is
            // rebuilt for its ledger.
            if (SimplySystem.Instance.SharedMode
                && !(FindOrderRecInMemory(orderNum, out idx)))
            {
                AddOrderRecToList(record);
                LoadOrderQuoteNumLst(record.LedgerId, false);
            }
            if (!SetUpOrderQuoteJournal(record, quoteToInvoice))
            {
                return (false);
            }
            // Recorded only after setup succeeded, so a failed load leaves the previous loaded
            // number in place.
            CurrLoadedOrderQuoteNum = orderNum;

            // Next order number may have changed...
            OrigNextOrderQuoteNum = CompanySharedNextOrderNum;
            Model.IsOrderQuoteLoaded = true;
            // set AdjustInvoice to allow duplicate serial no.
            if (!Model.IsInvoice)
            {
                Model.InvoiceUtility.AdjustChequeID = record.ChequeID;
                AdjustOrderID = record.ID; // the order id will be used to adjust sales orders
            }
            if (!Model.IsInvoice)
            {
                // Lookup mode applies except when a quote is loaded into an order journal, which
                // moves to adjust mode in LoadOrderQuote.
                if (!record.IsQuote || !Model.IsOrder)
                {
                    Model.IsLookupMode = true;
                    Model.SetJournalWindowTitle();
                }
            }
            // buisness rule if import from order and total amount are the same, warn
            // if import from order and total amount are different, say that you import
            // to record until reports print.
            if (record.IsImport)
            {
                // The loaded total is compared with the record's total after MiscDll.DiscardDecs
                // with the currency's decimal places; each case shows a different import warning.
                if (Model.TotalAmount.Amount != MiscDll.DiscardDecs(record.Total, Model.CurrencyUsed.DecPlace))
                {
                    SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.SimplyInternalLogicInconsistancyFoundMessageId, ImportTotalWarningMsg));
                }
                else
                {
                    SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.SimplyInternalLogicInconsistancyFoundMessageId, ImportEntryWarningMsg));
                }
            }
            CheckDutyOnImports(record);
            // The saved exchange rate is applied only for records in a foreign currency.
            if (record.CurrencyId != CompOther.Instance.HomeCurrencyID)
            {
                Model.SetAndUpdateExchRate(record.ExchangeRate);
            }
            // Saved tax totals are restored for order and quote journals and for quote-to-invoice
            // conversion, then totals and the entry are recomputed.
            if (Model.IsOrder || Model.IsQuote || quoteToInvoice)
            {
                RestoreOrderQuoteTaxTotal(record);
            }
            Model.APARInvoiceUtil.UpdateTotals(true);
            Model.RebuildJournalEntry();

            if (record.IsPrepaid)
            {
                throw new NotImplementedException("Loading a prepaid sales order is not implemented yet.");
            }
            return (true);
        }

        private void RestoreOrderQuoteTaxTotal(OrderQuotes record)
        {
            // RestoreOrderQuoteTaxTotal brings back the saved tax totals: they are collected for
            // each authority and passed to TotalTaxes.AddLineTax after the calculated amounts for
            // the same authorities are zeroed.
            LineTaxes orderTaxResults = new LineTaxes();
            LineTaxCalcResult taxTotalCalc;
            foreach (OrderQuoteTotalTax totalTax in record.TaxTotals)
            {
                taxTotalCalc = new LineTaxCalcResult();
                taxTotalCalc.TaxAuthId = totalTax.TaxAuth;
                taxTotalCalc.IsTaxAmtDef = false;
                taxTotalCalc.TaxAmtExcRef = totalTax.TaxAmt;
                taxTotalCalc.TaxAmtExcNonRef = totalTax.NonRef;
                orderTaxResults.LineTaxCalcResult.Add(taxTotalCalc);
            }
            {
                // j is not reset between totals, so the scan steps forward through the saved
                // totals. Matches are found only when both lists are in ascending authority order.
                int j = 0;
                OrderQuoteTotalTax orderTaxTotal = null;

                foreach (LineTaxCalcResult calcTaxTotal in Model.InvoiceUtility.TotalTaxes.LineTaxCalcResult)
                {
                    for (; j < record.TaxTotals.Count; j++)
                    {
                        orderTaxTotal = record.GetTaxTotalByIndex(j);
                        if (calcTaxTotal.TaxAuthId <= orderTaxTotal.TaxAuth)
                            break;
                    }
                    // reset if match orderTaxTotal
                    if (j < record.TaxTotals.Count && calcTaxTotal.TaxAuthId == orderTaxTotal.TaxAuth)
                    {
                        calcTaxTotal.TaxAmtExcRef = 0;
                        calcTaxTotal.TaxAmtExcNonRef = 0;
                    }
                }
                Model.InvoiceUtility.TotalTaxes.AddLineTax(orderTaxResults);
            }
        }

        private void AdjustOrderQuoteOriginalBackOrder()
        {
            foreach (APARInvoiceRow row in Model.JournalLines)
            {
                // OriginalBO is the row's shipped plus back-ordered amount in stock units; for
                // example, 2 plus 3 gives 5 in the row's unit.
                row.OriginalBO = InventUnitsSupport.CreateToUnitHelper(row.ItemRecord,
                    row.UnitType).ConvertToStockQuantity(row.InventID, row.Quantity + row.BackOrdered);
            }
        }
        #endregion
        #region nested classes
        /// <summary>
        /// Picker entry pairing the shown number with the record ID, plus a sort key.
        /// </summary>
        protected class OrderQuoteLstRec : ListItemBase
        {
            private string m_padString = "";

            public OrderQuoteLstRec(string display, int value)
            {
                // DisplayString must be set before SetPadString, which reads it.
                DisplayString = display;
                SetPadString();
                ID = value;
            }

            public string PadString
            {
                get
                {
                    return m_padString;
                }
            }
            private void SetPadString()
            {
                // A numeric number shorter than 20 characters is left-padded to 20, so "7" and
                // "120" line up by value. Numbers that are not numeric, or already 20 long, are
                // left as they are.
                if (MiscDll.IsNumber(DisplayString, false) && OE_NUM != DisplayString.Length)
                    m_padString = DisplayString.PadLeft(OE_NUM);
                else
                    m_padString = DisplayString;
            }
        }

        //Sort the order quote list by order number padded
        private class ComparerByOrderNumberPadString : System.Collections.IComparer
        {
            public int Compare(object x, object y)
            {
                OrderQuoteLstRec xo = (OrderQuoteLstRec)x;
                OrderQuoteLstRec yo = (OrderQuoteLstRec)y;
                // Case-insensitive comparison of the padded keys.
                return String.Compare(xo.PadString, yo.PadString, true);
            }
        }
        #endregion
    }

}
