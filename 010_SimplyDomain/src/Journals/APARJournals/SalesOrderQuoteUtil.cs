/*
 * Fits the shared order/quote logic to sales. It supplies the sales record and line types, the
 * next order number from CompShared, and text from the "Salorder" and "Journal" language sections.
 * On save, FillOrderQuoteFromDataModel copies salesperson, ship-to, comment, quote print/email
 * flags and cheque number from the SalesModel onto a SalesOrder. On load, the overrides do the
 * reverse: they map default comments to the target document type, check the ledger's status and
 * restore the cheque number and salesperson. Model is cast to SalesModel and records to SalesOrder
 * throughout, so other types make those methods throw.
 */
using System;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataTypes;
using Simply.Domain.Journals.APARJournals.ARJournals;
using Simply.Domain.Journals.JournalSupport;
using Simply.Domain.Utility;


namespace Simply.Domain.Journals.APARJournals
{
    public class SalesOrderQuoteUtil : OrderQuoteUtil
    {
        public SalesOrderQuoteUtil(InvoiceModel model) : base(model)
        {
            // Set here, and the getter also builds a new list whenever the stored one is null, so
            // reads never return null.
            this.CompleteOrderQuoteList = new ActiveSalesOrderQuoteList();
        }

        public override ActiveOrderQuoteList CompleteOrderQuoteList
        {
            get
            {
                if (null == base.CompleteOrderQuoteList)
                {
                    base.CompleteOrderQuoteList = new ActiveSalesOrderQuoteList();
                }
                return base.CompleteOrderQuoteList;
            }
            set
            {
                base.CompleteOrderQuoteList = value;
            }
        }
        public override int CompanySharedNextOrderNum
        {
            // Reads the value cached in CompShared; InitCurrQuoteNum reloads CompShared before
            // using it.
            get { return CompShared.Instance.NxtSONum; }
        }

        public override OrderQuoteDataService DataService
        {
            get
            {
                // A null service, whether never set or assigned through the setter, is replaced by
                // a new SalesOrderQuoteDataService on the next read.
                if (null == base.DataService)
                {
                    base.DataService = new SalesOrderQuoteDataService();
                }
                return base.DataService;
            }
            set { base.DataService = value; }
        }

        #region ======== messages displayed to user ===============

        public override string OrderRemovedWarningMsg
        {
            get { return SimplyLanguage.Instance.GetString("Salorder", "OEREMOVED"); }
        }

        public override string QuoteRemovedWarningMsg
        {
            get { return SimplyLanguage.Instance.GetString("Salorder", "SQREMOVED"); }
        }

        public override string OrderNumerUsedWarningMsg
        {
            get { return SimplyLanguage.Instance.GetString("Salorder", "OEDUPNUMSU"); }
        }

        public override string NoOrderQuantityAlertMsg
        {
            get { return SimplyLanguage.Instance.GetString("Salorder", "OENOQTY"); }
        }

        public override string NoQuoteQuantityAlertMsg
        {
            get { return SimplyLanguage.Instance.GetString("Salorder", "SQNOQTY"); }
        }

        /// <summary>
        /// Uses the same key as OrderRemovedWarningMsg, so the info and warning texts match;
        /// QuoteRemovedInfoMsg likewise shares its key with QuoteRemovedWarningMsg.
        /// </summary>
        public override string OrderRemovedInfoMsg
        {
            get { return SimplyLanguage.Instance.GetString("Salorder", "OEREMOVED"); }
        }

        public override string QuoteRemovedInfoMsg
        {
            get { return SimplyLanguage.Instance.GetString("Salorder", "SQREMOVED"); }
        }

        public override string OrderFilledRemovedInfoMsg
        {
            get { return SimplyLanguage.Instance.GetString("Salorder", "OEFILLED"); }
        }

        #endregion

        public override OrderLookUpModel CreateOrderLookUpModel
        {
            // Each read builds a new lookup model bound to this util, so callers should keep the
            // instance they get.
            get { return new SalesOrderLookUpModel(this); }
        }
        #region === diaplayed Messages ===
        protected override string DiscardJournAlterOrderNumberMsg
        {
            get { return SimplyLanguage.Instance.GetString("Journal", "DISCARDJENT_ALTERARNO"); }
        }

        protected override string QuoteNumConvertedMsg
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Salorder", "OEORDERINTOQUOTE");
            }
        }

        protected override string ImportTotalWarningMsg
        {
            get { return SimplyLanguage.Instance.GetString("Salorder", "OEFROMIMPORT2"); }
        }

        protected override string ImportEntryWarningMsg
        {
            get { return SimplyLanguage.Instance.GetString("Salorder", "OEFROMIMPORT"); }
        }

        protected override string UnsavedItemChangeMsgID
        {
            // Returns the message ID itself, not a looked-up string as the neighbouring properties
            // do.
            get { return "ALRTINVLEDNOTSAVED_SALORDER"; }
        }

        protected override string AlertOrderRemovalMsg
        {
            get { return SimplyLanguage.Instance.GetString("Journal", "REMOVEARORDER"); }
        }

        protected override string AlertQuoteRemovalMsg
        {
            get { return SimplyLanguage.Instance.GetString("Journal", "REMOVEARQUOTE"); }
        }

        #endregion

        /// <summary>
        /// These four factories give the base class the sales-specific record, line, tax line and
        /// tax total types; later casts to SalesOrder and SOLine depend on them.
        /// </summary>
        public override OrderQuotes CreateOrderQuoteRecord()
        {
            return new SalesOrder();
        }

        public override OrderQuoteLine CreateOrderQuoteLine()
        {
            return new SOLine();
        }

        public override OrderQuoteLineDetail CreateOrderQuoteTaxLine()
        {
            return new SOLineT();
        }

        public override OrderQuoteTotalTax CreateOrderQuoteTaxTotal()
        {
            return new SOToT();
        }

        public override void FillOrderQuoteFromDataModel(OrderQuotes dataRecord)
        {
            // The base fills the shared fields first and the sales fields are layered on top;
            // dataRecord must be a SalesOrder.
            base.FillOrderQuoteFromDataModel(dataRecord);
            SalesOrder oQ = dataRecord as SalesOrder;
            oQ.SoldBy = ((SalesModel)Model).SalesmanID;
            // A salesman ID of 0 or less means none and leaves SoldBy1 empty; a positive ID is
            // looked up in SalesmenList for its display text.
            if (((SalesModel)Model).SalesmanID > 0)
            {
                oQ.SoldBy1 = ((SalesModel)Model).SalesmenList.FindById(((SalesModel)Model).SalesmanID).DisplayString;
            }
            else
            {
                oQ.SoldBy1 = string.Empty;
            }
            oQ.AddrId = ((SalesModel)Model).SelectedShiptoAddr;
            oQ.Comment = ((SalesModel)Model).Comment;
            
            // Print and email flags are copied only for quotes; for orders they stay as they were
            // after the base fill.
            if (Model.IsQuote)
            {
                oQ.Printed = ((SalesModel)Model).IsQuotePrinted;
                oQ.Emailed = ((SalesModel)Model).IsQuoteEmailed;
            }
            // Etran and DSProc are cleared on every save, whatever the record held.
            oQ.Etran = false;
            oQ.DSProc = false;
            // A cheque number made only of blanks is stored as an empty string, so "   " is saved
            // as "".
            if (MiscDll.IsStringAllBlanks(Model.ChequeNumber))
            {
                oQ.ChqNum = string.Empty;
            }
            else
            {
                oQ.ChqNum = Model.ChequeNumber;
            }
        }

        /// <summary>
        /// After the base setup, a quote gets its number shown through InitCurrQuoteNum. Otherwise
        /// only OrigNextOrderQuoteNum is recorded, e.g. NxtSONum 1050 gives 1050.
        /// </summary>
        public override void InitCurrOrderNum()
        {
            base.InitCurrOrderNum();
            if (Model.IsQuote)
            {
                InitCurrQuoteNum();
                return;
            }
            OrigNextOrderQuoteNum = CompanySharedNextOrderNum;
        }

        #region Region Methods

        protected override OrderQuoteLine FillOrderQuoteLine(OrderQuotes dataRecord, APARInvoiceRow row,
                                                             bool isFreightLine)
        {
            // The base line comes from CreateOrderQuoteLine and so is an SOLine, and row must be a
            // SalesRow. The sales pricing fields (base price, its default flag, discount percent,
            // price list) are copied onto the line.
            SOLine opLine = (SOLine)base.FillOrderQuoteLine(dataRecord, row, isFreightLine);
            SalesRow soRow = (SalesRow)row;
            opLine.BasePrice = soRow.BasePrice;
            opLine.DefBsPric = soRow.IsDefaultBasePrice;
            opLine.LineDisc = soRow.DiscPercent;
            opLine.PrcListId = soRow.PriceListID;
            return opLine;
        }

        protected override void WarnLineDiscountInfo(OrderQuoteLine line, ref bool warnLineDisc)
        {
            // Checked only when CalcCenLineDiscount is false. The flag is OR-ed, so once any line
            // sets it, it stays true. A line sets it when its base price differs from its price
            // and its discount is non-zero, e.g. base 100, price 90, discount 10.
            if (!VersionFactoryDomain.Instance.CalcCenLineDiscount())
            {
                warnLineDisc |= ((SOLine)line).BasePrice != line.Price && ((SOLine)line).LineDisc != 0;
            }
        }

        protected override void WarnLineDiscountDisplay()
        {
            string msg = "";
            // Chooses the account-terms wording when that user preference is on, then shows it as
            // a stop alert.
            if (UserPreference.Instance.AcctTerms)
            {
                msg = SimplyLanguage.Instance.GetString("Journal", "SJ_DISCNOTSHOW_ACCTERM");
            }
            else
            {
                msg = SimplyLanguage.Instance.GetString("Journal", "SJ_DISCNOTSHOW");
            }
            SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.JournalMenuID, msg, 9047));
        }

        protected override bool IsLoadingLedgerActive(APARLedger ledger)
        {
            // Active means not inactive and, when the version allows internal customers, not an
            // internal customer. The Customer cast is reached only in that second case.
            return ledger.Inactive == false &&
                   (VersionFactoryDomainData.Instance.AllowInternalCustomer() == false || ((Customer)ledger).IntCust == false);
        }

        #endregion

        protected override void LoadOrderQuoteComments(OrderQuotes record)
        {
            SalesOrder oQRecord = record as SalesOrder;
            // A comment still equal to the source type's default in the current language is
            // replaced by the target type's default: quote to order, quote to invoice, or order to
            // invoice. Any other comment, including loads into the same type, is copied as is.
            if (record.IsQuote)
            {
                if (Model.IsOrder)
                {
                    if (String.Compare(oQRecord.Comment, CompVC.Instance.QuoteCommentInCurrLanguage) == 0)
                    {
                        ((SalesModel)Model).Comment = CompVC.Instance.OrderCommentInCurrLanguage;
                        return;
                    }
                }
                else if (Model.IsInvoice)
                {
                    if (String.Compare(oQRecord.Comment, CompVC.Instance.QuoteCommentInCurrLanguage) == 0)
                    {
                        ((SalesModel)Model).Comment = CompVC.Instance.InvoiceCommentInCurrLanguage;
                        return;
                    }
                }
            }
            else
            {
                if (Model.IsInvoice)
                {
                    if (String.Compare(oQRecord.Comment, CompVC.Instance.OrderCommentInCurrLanguage) == 0)
                    {
                        ((SalesModel)Model).Comment = CompVC.Instance.InvoiceCommentInCurrLanguage;
                        return;
                    }
                }
            }

            ((SalesModel)Model).Comment = oQRecord.Comment;
        }

        protected override void LoadOrderQuoteAddress(OrderQuotes record)
        {
            base.LoadOrderQuoteAddress(record);

            // For imported records, only the highest non-empty ship-to line among 6, 5 and 4 is
            // passed through FormatCountryPost; if all three are empty nothing changes.
            if (record.IsImport)
            {
                if (record.ShipToAddress6.Length > 0)
                {
                    record.ShipToAddress6 = Model.APARInvoiceUtil.FormatCountryPost(record.ShipToAddress6);
                }
                else if (record.ShipToAddress5.Length > 0)
                {
                    record.ShipToAddress5 = Model.APARInvoiceUtil.FormatCountryPost(record.ShipToAddress5);
                }
                else if (record.ShipToAddress4.Length > 0)
                {
                    record.ShipToAddress4 = Model.APARInvoiceUtil.FormatCountryPost(record.ShipToAddress4);
                }
            }
            // The stored address is selected in the ship-to list only when that list is shown.
            if (((SalesModel)Model).ShowShiptoList)
            {
                ((SalesModel)Model).SetSelectedShiptoAddr(((SalesOrder)record).AddrId);
            }
        }

        protected override void UnloadOrderQuoteJournal(bool lookup)
        {
            // After the base unload, the comment is reset through the invoice util, which must be
            // a SalesInvoiceUtil.
            base.UnloadOrderQuoteJournal(lookup);
            ((SalesInvoiceUtil)Model.InvoiceUtility).SetComment();
        }

        protected override void AdjustOrderQuotePrices()
        {
            // Each journal line is cast to SalesRow. Only rows still on a default unit or base
            // price are rechecked, so manually priced rows keep their price.
            foreach (SalesRow row in Model.JournalLines)
            {
                if (row.IsDefaultUnitPrice || row.IsDefaultBasePrice)
                {
                    row.CheckDefaultPrice(Model.IsLookupMode, Model.IsInvoice);
                }
            }
        }

        /// <summary>
        /// Passes the saved salesman ID and display text to the invoice util.
        /// </summary>
        protected override void SetSalesPerson(OrderQuotes record)
        {
            ((SalesInvoiceUtil)Model.InvoiceUtility).SetSalesPerson(((SalesOrder)record).SoldBy, ((SalesOrder)record).SoldBy1);
        }

        #region ======== other methods called when loading orders/quotes ===============

        /// <summary>
        /// A reset is needed when the base asks for one or when orderNum is a quote number.
        /// </summary>
        protected override bool ToResetBeforeLoadingOrderQuoteRecord(string orderNum)
        {
            if (base.ToResetBeforeLoadingOrderQuoteRecord(orderNum))
            {
                return true;
            }
            return IsQuoteNum(orderNum);
        }

        protected override void ResetBeforeLoadingOrderQuoteRecord()
        {
            base.ResetBeforeLoadingOrderQuoteRecord();
            // Clears the adjusted cheque and order IDs along with the base reset, so the next
            // record does not carry them over.
            Model.InvoiceUtility.AdjustChequeID = 0;
            AdjustOrderID = 0;
        }

        /// <summary>
        /// Returns false, which stops the load, only when a recall check refuses an inactive or
        /// internal ledger; every other path returns true.
        /// </summary>
        protected override bool HandleLedgerStatusAtLoading(OrderQuotes dataRecord)
        {
            int itemNdx = 0;
            bool bLedgerFound = false;
            APARLedger ledgerRecord = Model.GetAPARLedgerRecord(dataRecord.LedgerId, ref bLedgerFound);
            LedgerRecallUtil recallUtil = Model.APARDiff.APARRecallUtil;
            // Found and active: the ledger's language preference is adopted and a change from the
            // record's language is noted. In shared mode the ledger is also added to the recall
            // list when it is not listed yet.
            if (bLedgerFound && IsLoadingLedgerActive(ledgerRecord))
            {
                Model.APARInvoiceUtil.PreferredLanguage = ledgerRecord.LanguagePref;

                Model.APARInvoiceUtil.LanguagePrefChanged = (dataRecord.LanguagePref != Model.APARInvoiceUtil.PreferredLanguage);
                if (SimplySystem.Instance.SharedMode &&
                    !Model.APARDiff.ListRecManager.FindNdxById(dataRecord.LedgerId, ref itemNdx))
                {
                    recallUtil.AddRefreshOneLstRec(ledgerRecord);
                }
                Model.APARLedgerID = dataRecord.LedgerId;
            }
            else
            {
                // An inactive ledger is checked by the recall util only when loading into an
                // invoice, or a quote into an order. If it passes, or is not checked, its ID is
                // kept; otherwise the ledger ID is cleared to 0.
                if (IsLoadingLedgerActive(ledgerRecord) == false)
                {
                    if (Model.IsInvoice || (Model.IsOrder && dataRecord.IsQuote))
                    {
                        recallUtil.IsAtLoading = true;
                        if (!recallUtil.CheckInactiveLedger(ledgerRecord))
                        {
                            return false;
                        }
                        if (!recallUtil.CheckInternalLedger(ledgerRecord))
                        {
                            return false;
                        }
                    }
                    Model.APARLedgerID = dataRecord.LedgerId;
                }
                else
                {
                    Model.APARLedgerID = 0;
                }
                // Tax exemptions are cached for any positive ledger ID from the record, even when
                // Model.APARLedgerID was set to 0.
                if (dataRecord.LedgerId > 0)
                {
                    Model.APARInvoiceUtil.TaxCacheAPARExemptions(dataRecord.LedgerId);
                }
            }
            return true;
        }

        protected override void LoadOrderQuoteChequeNumber(OrderQuotes record)
        {
            // Mirrors the save rule: a cheque number made only of blanks loads as empty.
            if (MiscDll.IsStringAllBlanks(((SalesOrder)record).ChqNum))
            {
                Model.ChequeNumber = string.Empty;
            }
            else
            {
                Model.ChequeNumber = ((SalesOrder)record).ChqNum;
            }
        }

        #endregion

        /// <summary>
        /// Reloads the shared company data so the number read is current. It then shows NxtSONum,
        /// or blank when that is 0 or less (e.g. 1050 shows "1050"), and records it as the original
        /// next number. Quotes use the same NxtSONum counter as orders.
        /// </summary>
        private void InitCurrQuoteNum()
        {
            CompShared.Instance.Reload();
            if (CompShared.Instance.NxtSONum > 0)
            {
                Model.SetAndUpdateOrderQuoteNum(CompanySharedNextOrderNum.ToString());
            }
            else
            {
                Model.SetAndUpdateOrderQuoteNum(String.Empty);
            }
            OrigNextOrderQuoteNum = CompanySharedNextOrderNum;
        }
    }
}
