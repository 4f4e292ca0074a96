/*
 * Adapts the shared receivables/payables invoice logic to the sales journal. It defines the sales
 * grid column IDs and builds the price, base price, discount, amount and tax code columns. It
 * creates sales and freight rows and picks localized menu, status and alert text by whether the
 * journal is an order, a quote or an invoice. When a stored invoice is loaded for lookup or
 * adjust, the base class drives the load and calls the overrides here to fill in rows,
 * salesperson, comment, cheque and timeslip fields. It also keeps cost layers and COGS for
 * serialized items in step with totals, and asks to recalculate tax when a customer's exemptions
 * change.
 */
using System;
using System.Text;

using Sage.Simply.Common;
using Simply.Domain.Support;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Simply.Domain.Journals.JournalSupport;
using Simply.Domain.SalesTax;
using Sage.Simply.InteropToLegacy;
using Simply.Domain.Support.SerialNumbers;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;


namespace Simply.Domain.Journals.APARJournals.ARJournals
{
    /// <summary>
    /// Most members are overrides that the base class calls at fixed points. State is shared
    /// through InvoiceJournal, which this class usually reads through the SalesJournal cast.
    /// </summary>
    public class SalesInvoiceUtil : APARInvoiceUtil
    {
        #region SalesJournal constants

        /// <summary>
        /// Distinct grid column identifiers for the sales grid; the *GridColumnID overrides below
        /// hand them to the base class, so changing a value changes which column the base treats as
        /// item, quantity, price and so on.
        /// </summary>
        private const int SALFLD1_ITEM = 30;
        private const int SALFLD2_QTY = 31;
        private const int SALFLD3_ORDER = 32;
        private const int SALFLD4_REMAIN = 33;
        private const int SALFLD5_UNIT = 34;
        private const int SALFLD6_DESC = 35;
        private const int SALFLD7_PRICE = 36;
        private const int SALFLD8_AMOUNT = 37;
        private const int SALFLD_SST_PST = 38;
        private const int SALFLD_GST = 39;
        private const int SALFLD_QST = 40;
        private const int SALFLD_ACCT = 41;
        private const int SALFLD_DIST = 42;
        private const int SALFLD_BASEPRICE = 43;
        private const int SALFLD_DISCPER = 44;
        private const int SALFLD_VAT = 50;
        private const int SALFLD_TAXCODE = 51;
        /// <summary>
        /// Used as the MaxLength of the discount percent cell, so at most 7 characters can be typed
        /// there.
        /// </summary>
        public const int CNT_DISCPERCENT_LENGTH = 7;
        #endregion

        #region constructor

        /// <summary>
        /// The lookup option is created after the base constructor has run, and it receives this
        /// instance.
        /// </summary>
        public SalesInvoiceUtil(IInvoiceData data, APARJournalModel journal)
            : base(data, journal)
        {
            InvoiceJournalLookupOption = new SalesJournalLookupOption(this);
        }

        #endregion

        #region override properties

        public override string InvoiceNumberTermString
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Ledger", "CEN_INV_NUMCOL");
            }
        }

        /// <summary>
        /// Maps the base class's generic column roles onto the sales constants above.
        /// </summary>
        public override int ItemGridColumnID
        {
            get { return SALFLD1_ITEM; }
        }
        public override int QuantityGridColumnID
        {
            get { return SALFLD2_QTY; }
        }
        public override int OrderGridColumnID
        {
            get { return SALFLD3_ORDER; }
        }
        public override int BackOrderGridColumnID
        {
            get { return SALFLD4_REMAIN; }
        }
        public override int UnitGridColumnID
        {
            get { return SALFLD5_UNIT; }
        }
        public override int DescGridColumnID
        {
            get { return SALFLD6_DESC; }
        }
        public override int PricecGridColumnID
        {
            get { return SALFLD7_PRICE; }
        }
        public override int AmountGridColumnID
        {
            get { return SALFLD8_AMOUNT; }
        }

        /// <summary>
        /// Uses an "as" cast, so it yields null when InvoiceJournal is not a SalesModel; members
        /// below dereference it without a check.
        /// </summary>
        public SalesModel SalesJournal
        {
            get 
            {
                return InvoiceJournal as SalesModel;
            }
        }

        /// <summary>
        /// Order wording is checked first, so an invoice with both HideQuote and HideOrder set gets
        /// the order text. Example: a quote with no hide flags skips the first test and gets the
        /// quote text; a plain invoice with neither flag gets the entry text.
        /// </summary>
        public override string RemoveMenuItemString
        {
            get
            {
                if (InvoiceJournal.IsOrder ||
                    (InvoiceJournal.IsInvoice && InvoiceJournal.HideQuote))
                    return SimplyLanguage.Instance.GetString("Salorder", "REMV_MENUOE");
                else if (InvoiceJournal.IsQuote ||
                        (InvoiceJournal.IsInvoice && InvoiceJournal.HideOrder))
                    return SimplyLanguage.Instance.GetString("Salorder", "REMV_MENUQT");
                else
                    return SimplyLanguage.Instance.GetString("Salorder", "REMV_MENUENTRY");
            }
        }

        public override string RemoveMenuItemStatusString
        {
            get { return SimplyLanguage.Instance.GetString("Status", "STAT_JOMU_ARREMOVE"); }
        }

        public override string LedgerPrefLanguageChangedAlertMsg
        {
            get { return SimplyLanguage.Instance.GetString("Misc", "BILINGUAL_CENLANGPREFCHANGED"); }
        }

        /// <summary>
        /// Chooses between the adjust and lookup texts held by the journal's SalesVersionDiff,
        /// based on IsAdjustMode.
        /// </summary>
        protected override string CreditCardRemovedString
        {
            get
            {
                if (IsAdjustMode)
                    return SalesJournal.SalesVersionDiff.AdjustCreditCardRemovedString;
                else
                    return SalesJournal.SalesVersionDiff.LookupCreditCardRemovedString;
            }
        }

        protected override string InvalidAccountMessage
        {
            get { return "ALRTBANKCASHNOMORE_CEN"; }
        }

        #region Adjust Invoice related

        /// <summary>
        /// Whether a cash sale may be adjusted depends on the current user's right to edit the
        /// receipts journal.
        /// </summary>
        protected override bool HasCashRightsForAdjust
        {
            get { return User.Instance.CanEditReceiptsJournal(); }
        }

        protected override string NoAdjustCashTransWarningString
        {
            get { return SimplyLanguage.Instance.GetString("Alert", "ALRT_NOADJUSTCASH_CEN"); }
        }

        protected override string LedgerRemovedForAdjWarningString
        {
            get { return SimplyLanguage.Instance.GetString("Adjust", "ADJ_NOCUST"); }
        }

        protected override string InvoiceRemovedForAdjWarningString
        {
            get { return SimplyLanguage.Instance.GetString("Adjust", "ADJ_NOINV_CEN"); }
        }

        protected override string NoAdjInvoiceHasReversedPayWarningString
        {
            get { return SimplyLanguage.Instance.GetString("Adjust", "ADJ_NOCASH_CEN"); }
        }

        protected override string AdjustOldVersionTaxString
        {
            get { return SimplyLanguage.Instance.GetString("Adjust", "ADJ_PREVVERSCEN"); }
        }

        protected override string AdjustImportEntryNoUpdateOrder
        {
            get { return SimplyLanguage.Instance.GetString("NET_Adjust", "NOADJIMPORTSALENT"); }
        }
        protected override string NoAdjustOrderWarningString
        {
            get { return SimplyLanguage.Instance.GetString("Adjust", "ADJ_NOADJOE"); }
        }
        #endregion

        protected override int GridViewID
        {
            get { return 5008; }
        }

        /// <summary>
        /// Both freight tax properties cast FreightLine to SalesFreightRow, the type
        /// CreateFreightLine returns; any other freight row type would give null here, and the
        /// member access would throw.
        /// </summary>
        protected override Money FirstFrieghtTaxAmount
        {
            get { return (FreightLine as SalesFreightRow).TaxAmount1; }
            set { (FreightLine as SalesFreightRow).TaxAmount1 = value; }
        }

        protected override Money SecondFrieghtTaxAmount
        {
            get { return (FreightLine as SalesFreightRow).TaxAmount2; }
            set { (FreightLine as SalesFreightRow).TaxAmount2 = value; }
        }

        #endregion

        #region SalesJournal specific method

        /// <summary>
        /// Static, so it can be called without an instance. It is true only for the base price (43)
        /// and price (36) columns. Example: 36 gives true, 37 (amount) gives false.
        /// </summary>
        public static bool IsSalesPriceColumns(int columnID)
        {
            return ((columnID == SALFLD_BASEPRICE) ||
                    (columnID == SALFLD7_PRICE));
        }

        /// <summary>
        /// The cheque header is posted only when the sale is paid by cheque; otherwise nothing is
        /// posted.
        /// </summary>
        public override void PostChequeHeader()
        {
            if (SalesJournal.PaidByCheque)
            {
                base.PostChequeHeader();
            }
        }

        #endregion

        #region override and new methods

        /// <summary>
        /// Every new grid line is a SalesRow; the grid handlers below rely on this when they cast
        /// SelectedLine.
        /// </summary>
        public override InvoiceRow CreateInvoiceRow()
        {
            return new SalesRow(this);
        }

        /// <summary>
        /// Build-list handler shared by the price and base price columns. It asks the selected row
        /// for its price list and returns that list through args.CurrentItem.
        /// </summary>
        public void Price_BuildList(object sender, GridEventArgs args)
        {
            SalesRow rowA = args.SelectedLine as SalesRow;
            args.CurrentItem = rowA.CreatePriceList();
        }

        /// <summary>
        /// A null row gives null. A quantity of zero or more is a sale, which selects existing
        /// serial numbers; a negative quantity is a return, which enters serial numbers coming back
        /// into stock. Example: quantity -2 gives an EnterSerialNumberModel.
        /// </summary>
        public override SerialNumberModelBase CreateSerialNumModel(APARInvoiceRow currRow)
        {
            if(currRow == null)
            {
                return null;
            }

            if (currRow.Quantity >= 0)//Invoice
            {
                return new SelectSerialNumberModel(currRow);
            }
            else//Return
            {
                return new EnterSerialNumberModel(currRow);
            }
        }

        /// <summary>
        /// Base totals are computed first, so every recalculation also refreshes the COGS of
        /// serialized lines afterwards.
        /// </summary>
        public override void UpdateTotals(bool calcTax)
        {
            base.UpdateTotals(calcTax);
            UpdateInvtSerialNumCOGS();
        }

        /// <summary>
        /// Builds the new cost layer for serialized stock coming back on a return. The guard exits
        /// unless the line has a negative quantity on a non-service inventory item (InventID not 0)
        /// that is flagged for serial numbers.
        /// </summary>
        public void AddSerializedLot(APARInvoiceRow row, InvtSerialNumberTransac invSerialNumTrans, int invLocId)
        {
            if (row.Quantity >= 0 || row.InventID == 0 || row.IsService || row.ItemRecord.SerialNum == false)
            {
                return;
            }

            // Reuses the transaction's pending cost layer when it has one; otherwise starts a
            // fresh lot.
            InvLot newLot = invSerialNumTrans.GetNewCostLayer();
            if (newLot == null)
            {
                newLot = new InvLot();
            }

            // Converts the line quantity to stock units and negates it, so the returned quantity
            // becomes positive. Example: -3 selling units at a 1:1 conversion gives 3.
            double stkQty = InventUnitsSupport.CreateToUnitHelper(row.ItemRecord, row.UnitType).ConvertToStockQuantity(row.InventID, row.Quantity) * -1;

            // Deduct or increment previously used qty
            double usedStockQty = invSerialNumTrans.GetUsedStockUnits(row.InventID, row.ItemRecord);
            // Example: 3 stock units returned with 1 already used gives a lot quantity of 2.
            stkQty -= usedStockQty;

            newLot.Id = 0;
            newLot.InventId = row.InventID;
            newLot.InvLocId = invLocId;
            // OrigQty and Qty start equal for the new layer.
            newLot.OrigQty = stkQty;
            newLot.Qty = stkQty;

            InventLotListCollection iLists = new InventLotListCollection();
            // The unit cost is the item's last cost at the lot's location; the same value is later
            // stored as NewUnitCost, so the lot and the transaction carry one cost.
            double unitCost = iLists.GetLastCost(newLot.InventId, newLot.InvLocId);
            newLot.UnitCost = unitCost;

            // Ensure Value has the same number of decimals as SubTotal, i.e. journal currency
            newLot.Value = MiscDll.DiscardDecs(newLot.Qty * newLot.UnitCost,
                Currencies.Instance.GetCurrencyDec(CompOther.Instance.HomeCurrencyID));

            newLot.EntDate = APARJournal.JournalDate;

            // Writes the filled lot back to the transaction as its new cost layer.
            invSerialNumTrans.UpdateNewCostLayer(newLot);
            invSerialNumTrans.NewUnitCost = unitCost;
        }

        /// <summary>
        /// Sets the company default comment in the current language: the order text for orders, the
        /// quote text for quotes, and the invoice text for anything else. The direct casts throw if
        /// the journal is not a SalesModel.
        /// </summary>
        public void SetComment()
        {
            if (InvoiceJournal.IsOrder)
                ((SalesModel)InvoiceJournal).Comment = CompVC.Instance.OrderCommentInCurrLanguage;
            else if (InvoiceJournal.IsQuote)
                ((SalesModel)InvoiceJournal).Comment= CompVC.Instance.QuoteCommentInCurrLanguage;
            else
                ((SalesModel)InvoiceJournal).Comment = CompVC.Instance.InvoiceCommentInCurrLanguage;
        }
        
        /// <summary>
        /// Checks the given salesperson, raises alerts, and writes the result to
        /// SalesJournal.SalesmanID. It returns early for a recurring entry with id 0, or for any
        /// other entry with an empty name; outside recurring entries empName must not be null,
        /// because its Length is read.
        /// </summary>
        public void SetSalesPerson(int empID, string empName)
        {
            if ((IsRecurEntry && empID == 0) || (!IsRecurEntry && empName.Length == 0))
                //recurring entry doesn't store sales person name
                return;

            // The existence check goes to the employee data service, not to the in-memory list.
            bool found = (new EmployeeDataService()).IsLedgerRecExists(empID);  //true - in list; false - deleted

            bool salesPerson = false;
            bool active = true;
            int salesmanIndex = 0;
            string mapName = "";
            // entryID starts as the given id; each rejecting check below sets it to 0, and its
            // final value becomes SalesmanID.
            int entryID = empID;

            #region Refresh list/Retrieve info
            EmployeeRecallUtil employeeRecallUtil = new EmployeeRecallUtil();

            Employee employee;
            // In shared mode, an employee that exists in the database but is missing from the
            // in-memory list is added to it. FindNdxById fills salesmanIndex only as a ref result.
            if (found && SimplySystem.Instance.SharedMode)
            {
                //Refresh the find-one-employee-list to prevent stale data
                employee = new Employee();
                if (employee.Load(empID))
                {
                    //This employee was found in the DB, so make sure our in memory list is refreshed
                    if (!EmployeeListRecMgr.Instance.FindNdxById(empID, ref salesmanIndex))
                        employeeRecallUtil.AddRefreshOneLstRec(employee);
                }
            }

            //It refreshes list if needed.
            EmployeeListRec employeeListRec = (EmployeeListRec)EmployeeListRecMgr.Instance.GetRecById(empID);

            //Get employee name
            mapName = employeeListRec.Name;

            //employee active
            active = !employeeListRec.Inactive;

            //issue a warning if employee is not a sales person
            JobCategory jobCategory = JobCategories.Instance.GetJobCategoryByID(employeeListRec.JobCatId);

            // With no job category, salesPerson stays false, so the recurring-entry terminated
            // check below is skipped.
            if (jobCategory != null)
            {
                salesPerson = jobCategory.IsSales;
            }
            #endregion
            #region Warnings

            // The name-change alert appears only for an existing employee in lookup or adjust
            // mode. The comparison is case-sensitive (ignoreCase false), so "Ann" against "ann"
            // raises it.
            if (found)
            {
                if (IsLookupMode || IsAdjustMode)
                {
                    if (String.Compare(mapName, empName, false) != 0)
                    {
                     
                        SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.SPNameChanged, "Alert", "ALRTSPNAMECHANGED"));  //1
                    }
                }
            }

            // Only a recurring entry with an existing, active salesperson gets the terminated
            // check; when CheckTerminatedEmployee returns false, the salesperson is cleared.
            if (found  && salesPerson && (IsRecurEntry))
            {
                if (active)
                {
                    if (!employeeRecallUtil.CheckTerminatedEmployee(empID, "ALRT_TERMEMP_SJ_RC"))
                        entryID = 0;
                }
            }

            // Recurring entries and adjust mode get the salesperson-gone alert and a cleared
            // salesperson when the employee is missing.
            if ((IsRecurEntry || IsAdjustMode) && !found)  //if not found
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.SalespersonNA, "Alert", "ALRTSALESPERSONGONE"));  //2                
                entryID = 0;
            }

            // In adjust mode the salesperson is also cleared when CheckInactiveLedger returns
            // false for the list record.
            if (IsAdjustMode && !employeeRecallUtil.CheckInactiveLedger(employeeListRec))
            {
                entryID = 0;
            }
            #endregion

            //refill screen field
            SalesJournal.SalesmanID = entryID;

            //alert user in lookup or adjust modes
            if (IsLookupMode || IsAdjustMode)
            {
                // Only an active employee in lookup or adjust mode leaves here quietly. In any
                // other mode no return happens at this point, so control reaches one of the two
                // alerts below.
                if (active)
                    return;  //No warning if employee NOT inactive
            }

            if (found)  //if employee is inactive
            {
                // The localized text is used as a format string, with empName filling its
                // placeholder.
                string preMsg = SimplyLanguage.Instance.GetString("Alert", "ALRTEMPNOSP");
                preMsg = String.Format(preMsg, empName);

                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.SalespersonNA, preMsg));  //3
            }
            else //not found
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.SalespersonNA, "Alert", "ALRTSALESPERSONGONE"));  //2
            }
        }

        #region protected methods

        /// <summary>
        /// The sales freight row is the type the freight tax properties above cast to.
        /// </summary>
        protected override APARInvoiceRow CreateFreightLine()
        {
            return new SalesFreightRow(this);
        }

        /// <summary>
        /// After the base refresh, the comment is switched to the new language's default only if it
        /// still equals the old language's default, so a typed comment is kept. String.Compare here
        /// is culture-sensitive and case-sensitive.
        /// </summary>
        protected override void RefreshBilingualFields(int oldLangPref, int newLangPref)
        {
            base.RefreshBilingualFields(oldLangPref, newLangPref);

            string comment = SalesJournal.Comment;
            if (SalesJournal.IsOrder)
            {
                if (String.Compare(comment, CompVC.Instance.GetOrderCommentByLanguage((SimplyLanguage.LANGUAGE)oldLangPref)) == 0)
                    SalesJournal.Comment = CompVC.Instance.GetOrderCommentByLanguage((SimplyLanguage.LANGUAGE)newLangPref);
            }
            else if (SalesJournal.IsQuote)
            {
                if (String.Compare(comment, CompVC.Instance.GetQuoteCommentByLanguage((SimplyLanguage.LANGUAGE)oldLangPref)) == 0)
                    SalesJournal.Comment = CompVC.Instance.GetQuoteCommentByLanguage((SimplyLanguage.LANGUAGE)newLangPref);
            }
            else
            {
                if (String.Compare(comment, CompVC.Instance.GetInvoiceCommentByLanguage((SimplyLanguage.LANGUAGE)oldLangPref)) == 0)
                    SalesJournal.Comment = CompVC.Instance.GetInvoiceCommentByLanguage((SimplyLanguage.LANGUAGE)newLangPref);
            }
        }

        /// <summary>
        /// Columns are added in this order: base price and discount (only when line discounts are
        /// calculated), then price, amount and tax code. The one variable is reused for all three
        /// later columns, and the tax code column's ID is replaced with SALFLD_TAXCODE after it is
        /// created.
        /// </summary>
        protected override void FillPriceAndTaxColumnsInfo()
        {
            if (VersionFactoryDomain.Instance.CalcCenLineDiscount())
            {
                InvoiceGridInfo.ColumnList.Add(CreateBasePriceColumnInfo());

                InvoiceGridInfo.ColumnList.Add(CreateDiscountColumnInfo());
            }

            GridColumnInfo priceColumnInfo = CreatePriceColumnInfo();
            InvoiceGridInfo.ColumnList.Add(priceColumnInfo);

            priceColumnInfo = CreateAmountColumnInfo();
            InvoiceGridInfo.ColumnList.Add(priceColumnInfo);

            priceColumnInfo = CreateTaxCodeColumnInfo();
            priceColumnInfo.ColumnID = SALFLD_TAXCODE;
            InvoiceGridInfo.ColumnList.Add(priceColumnInfo);
        }

        /// <summary>
        /// Bound to BasePrice, with the price list ID as the unbound property. It shares
        /// Price_BuildList with the price column, and edits pass through BasePrice_Validating.
        /// </summary>
        protected virtual GridColumnInfo CreateBasePriceColumnInfo()
        {
            return new SelectColumnInfo
            {
                ColumnID = SALFLD_BASEPRICE,
                HeaderText = SimplyLanguage.Instance.GetString("Containr", "CNT_BASEPRICE"),
                RecordName = SimplyLanguage.Instance.GetString("Journal", "BASEPRICE"),
                Width = 72, MaxLength = 15,
                UnboundProperty = "PriceListID", DataPropertyName = "BasePrice",
                ShowImageLeft = true, DataAlign = GridColumnAlign.Right,
                BuildList = new GridEventHandler(Price_BuildList),
                CellValidating = new GridValidEventHandler(BasePrice_Validating),
                UseBilingual = true
            };
        }

        protected virtual GridColumnInfo CreateDiscountColumnInfo()
        {
            // A numeric cell with two decimals bound to DiscPercent; Discount_Validating decides
            // whether an entered value is accepted.
            return new DoubleGridColumnInfo
            {
                ColumnID = SALFLD_DISCPER,
                HeaderText = SimplyLanguage.Instance.GetString("Containr", "CNT_DISCOUNT"),
                Decimals = 2, Format = 516u,
                Width = 72, MaxLength = CNT_DISCPERCENT_LENGTH, DataPropertyName = "DiscPercent",
                CellValidating = new GridValidEventHandler(Discount_Validating)
            };
        }

        #region creation methods

        /// <summary>
        /// The receivables tax code helper is used for sales.
        /// </summary>
        protected override TaxCodeUtil CreateTaxCodeUtil()
        {
            return new TaxCodeUtilAR();
        }

        protected override APARInvoiceDiff CreateAPARInvoiceDiff()
        {
            return new APARInvoiceDiff();
        }

        protected override GridColumnInfo CreatePriceColumnInfo()
        {
            // The "as" cast expects the base to return a SelectColumnInfo, which
            // CreatePriceColumnInfoInstance below supplies; any other type would give null, and
            // the next line would throw.
            SelectColumnInfo priceColumnInfo = base.CreatePriceColumnInfo() as SelectColumnInfo;

            //common
            priceColumnInfo.RecordName = priceColumnInfo.HeaderText;
            priceColumnInfo.ColumnID = SALFLD7_PRICE;
            priceColumnInfo.UnboundProperty = "PriceListID";
            priceColumnInfo.DataPropertyName = "Price";
            priceColumnInfo.ShowImageLeft = true;
            priceColumnInfo.DataAlign = GridColumnAlign.Right;

            //add price list
            priceColumnInfo.BuildList = new GridEventHandler(Price_BuildList);
            priceColumnInfo.UseBilingual = true;

            return priceColumnInfo;
        }

        protected override TextGridColumnInfo CreatePriceColumnInfoInstance()
        {
            return new SelectColumnInfo();
        }

        #endregion

        /// <summary>
        /// newly users input
        /// </summary>
        /// <returns>true - load user entry</returns>
        protected override bool SetupLookupJournal(ITRec itRec,
            InvoiceLookup itLookup, bool adjusting)
        {
            // The base result is passed through unchanged.
            bool res = base.SetupLookupJournal(itRec, itLookup, adjusting);

            return res;
        }

        /// <summary>
        /// The line-discount alert depends only on the flag. The bilingual alert needs all three:
        /// the bilingual button shown, a positive ledger ID, and a changed language preference.
        /// </summary>
        protected override void WarnAfterLoad(bool warnLineDisc, int ledgerID)
        {
            if (warnLineDisc)
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.LineDiscNotShow,
                    TerminologyBridge.Create().LineDiscNotShowString, 9047));

            //Show bilingual message
            if (CompOther.Instance.ShowBiBtn && ledgerID > 0 && LanguagePrefChanged)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.LedgerPreferredLanguageChanged, "Misc", "BILINGUAL_CENLANGPREFCHANGED"));
            }
        }

        protected override void FixTaxCodes()
        {
            // A freight line with no tax code (ID 0) has its tax amounts and details cleared, and
            // freight tax totals refreshed, before the base fixes the other tax codes.
            if (FreightLine.TaxCodeID == 0)
            {
                FreightLine.ResetTaxAmount();
                FreightLine.TaxDetails.Clear();
                UpdateFreightTaxAmount();
            }

            base.FixTaxCodes();
        }

        protected override bool RecalcTaxAfterLedgerChange()
        {
            // The clone is taken before TaxCacheAPARExemptions runs for the current ledger, so
            // cachedExempts keeps the exemptions as they stood before that call, which are the
            // previous customer's.
            IBasicList cachedExempts
                = TaxInfoCache.Instance.CachedCustExemptions.Clone() as IBasicList;

            InvoiceDiff.TaxCacheAPARExemptions(APARJournal.APARLedgerID);

            //if adjust mode, do not check customer exemption changes
            if (IsAdjustMode)
                return false;

            // Returns false when the current customer is not on file, after the cache has already
            // been updated.
            if (!APARJournal.IsCurrentAPARLedOnFile)
                return false;

            bool exemptsAffected = false;

            //if header or any line is edited, do a check of lastCust vs IsAnyTaxExempt 
            //for the non-loaded journal the new company customer's taxExempts 
            //are in the tax cache.
            if (DataGridLine.IsAnyLineEdited(this.JournalLines) ||
                (IsRCLoaded && this.JournalLines.Count > 0))
            {
                // With no previous customer, any exemption of the new customer counts as a change.
                if (InvoiceJournal.LedgerChoose.PreviousLedgerID <= 0 && InvoiceJournal.APARLedgerID > 0)
                {
                    exemptsAffected = IsAnyTaxExemp
                        (TaxInfoCache.Instance.CachedCustExemptions);
                }
                else if (InvoiceJournal.LedgerChoose.PreviousLedgerID > 0 && InvoiceJournal.APARLedgerID <= 0)
                {
                    // With the customer cleared, any exemption the previous customer had counts as
                    // a change.
                    exemptsAffected = IsAnyTaxExemp(cachedExempts);
                }
                else
                    foreach (ILedgerTaxExempt exempt in cachedExempts)
                    {
                        // With both customers set, each previous exemption is compared with the
                        // current customer's status for the same tax authority, and the first
                        // mismatch stops the loop. Example: previous exempt for an authority,
                        // current not, gives true. Authorities that appear only for the new
                        // customer are not visited.
                        if (TaxInfoCache.Instance.IsCustExemptFromTax(APARJournal.APARLedgerID,
                            exempt.TaxAuth) != exempt.Exempt)
                        {
                            exemptsAffected = true;
                            break;
                        }
                    }
            }

            if (!exemptsAffected)
            {
                return false;
            }

            // Taxes are recalculated only when the user answers Yes.
            return SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.NoMessage, "Alert", "ALRT_CENEXEMPTCHANGE")) == AlertResult.ResultYes;
        }

        protected override APARChequeHeader GetChequeHeaderForInvoice()
        {
            // The source becomes the invoice number, and the cheque number comes from the
            // journal's posting string.
            APARChequeHeader result = base.GetChequeHeaderForInvoice();
            result.Source = SalesJournal.InvoiceNumber;
            result.ChequeNumber = SalesJournal.StringChequeForPost;
            return result;
        }

        protected override void PostChequeHeader(ChequeHeader header)
        {
            // The header is updated with the paid-by-cheque flag and the adjust mode.
            header.UpdateForPosting(APARJournal.PaidByCheque, false, IsAdjustMode);
        }

        protected override InvoiceRow CreateInvoiceRow(int currId, bool distByAmount,
            ITRLine itRecLine, InvoiceLookupLine itLookupLine, LineTaxes lineTaxes)
        {
            // The direct cast throws if the base returns something other than a SalesRow; a null
            // result passes straight through.
            SalesRow ret = (SalesRow)base.CreateInvoiceRow(currId, distByAmount, itRecLine, itLookupLine, lineTaxes);
            if(ret == null)
            {
                return null;
            }

            ret.IsDefaultBasePrice = itRecLine.DefBsPric;
            
            ret.PriceListID = itRecLine.PrcListId;
            // A price list ID of 0 or less, or one that fails the validity check, falls back to
            // the current customer's price list. Example: a stored ID of 0 takes the customer's
            // list.
            if ((ret.PriceListID <= 0) ||
                (!PriceLists.Instance.IsPriceListValid(ret.PriceListID)))
            {
                //Deleted or inactive.  Use the customer's price list
                ret.PriceListID = SalesJournal.CurrentCustomer.PriceListId;
            }

            // Cost comes from the stored record line; base price and line discount come from the
            // lookup line.
            ret.InventAmount = itRecLine.Cost;
            ret.BasePrice = itLookupLine.BasePrice;
            ret.DiscPercent = itLookupLine.LineDisc;

            // The cost snapshot is taken from the item's stock at the journal's location, as for
            // an item entered on a line, with this line's posted quantity and cost back in stock, as
            // posting the adjustment finds them once the original is reversed; the last cost is
            // reset to zero.
            ret.ItemCostStk = ret.InvtByLocation.CostStk + ret.OriginalCost;
            // Example: 5 in stock at the location plus 2 posted on this line gives ItemInStock 7;
            // cost is added the same way.
            ret.ItemInStock = ret.InvtByLocation.InStock + ret.OriginalQty;
            ret.ItemLastCost = 0;


            // Timeslip fields are reset first so a line carries no leftover entries; entries are
            // loaded by record ID and line number only for timeslip lines.
            ret.IsTimeSlipLine = itLookupLine.TSLine;
            ret.TimeslipEntries.Clear();
            ret.TSCurrencyID = 0;
            ret.TSAmount = 0;
            ret.TSPrice = 0;
            if (ret.IsTimeSlipLine)
            {
                ret.LoadTSEntries(itRecLine.ITRecId, itRecLine.LineNum);
            }

            return ret;
        }

        protected override void FillAddress(InvoiceLookup itLookup)
        {
            // When the ship-to list is shown, the stored address is selected before the base fills
            // the address.
            if (SalesJournal.ShowShiptoList)
            {
                SalesJournal.SelectedShiptoAddrOnly = itLookup.AddrId;
            }
            
            base.FillAddress(itLookup);
            
        }

        protected override void LookupSetUpJour(ITRec itRec, InvoiceLookup itLookup,
            bool adjusting)
        {
            // After the base setup, the company's current invoice number and next order/quote
            // number are captured as originals. The adjust order ID is reset to 0, and the cheque
            // ID and record ID are taken from the stored record.
            base.LookupSetUpJour(itRec, itLookup, adjusting);

            // Set Original Invoice Number and Order/Quote number
            SalesJournal.OrigInvoiceNumber = CompShared.Instance.InvNum;
            ((InvoiceJournalLookupOption)JournalLookupOption).ITRecordID = itRec.Id;

            InvoiceJournal.InvoiceUtility.AdjustChequeID = itRec.ChqId;

            InvoiceJournal.OrderQuoteUtility.AdjustOrderID = 0;

            SalesJournal.Comment = itRec.Comment;
            // May raise alerts during the load, and sets SalesmanID to 0 when the stored
            // salesperson is rejected.
            SetSalesPerson(itRec.SoldBy, itRec.SoldByPerson);

            InvoiceJournal.OrderQuoteUtility.OrigNextOrderQuoteNum = CompShared.Instance.NxtSONum;

            //for Timeslip related fields
            SalesJournal.TSActSort = itLookup.TSActSort;
            SalesJournal.TSStartDate = itLookup.TSStart;
            // Timeslip sort order and date range are copied from the lookup record.
            SalesJournal.TSEndDate = itLookup.TSEnd;

        }

        protected override bool IsCalcDiscountSettingChanged(
            bool postedDiscBeforeTax, int ledgerID,
            Ledger ledger)
        {
            // The answer depends only on the posted flag compared with the company's current
            // customer discount-before-tax setting.
            return (postedDiscBeforeTax != CompVC.Instance.CustomerDiscountBeforeTax);
        }

        protected override bool CheckForAdjust(ITRec itRec)
        {
            // An invoice paid by credit card is blocked from adjustment only when both the
            // merchant ID and the merchant key are non-empty; otherwise the base check decides.
            if (itRec.PdbyCC == true &&
                Company.Instance.MerchantId.Length != 0 &&
                Company.Instance.MerchantKey.Length != 0)
            {
                //in case of adjust return an invoice is paid by CC
                SimplySystem.Instance.AlertInstance.StopAlert(
                    new SimplyMessage(SimplyMessageId.AdjustInvoicePaidByCCCard,
                    "Alert", "ALERTADJINVOICEPAIDBYCCARD"));                
                return false;
            }

            return base.CheckForAdjust(itRec);
        }

        #endregion

        protected override bool LoadInvoiceForLookup(object key, bool lastYear, bool adjusting)
        {
            // The next order/quote number is captured only after a successful base load; a failed
            // load returns false without it.
            if (!base.LoadInvoiceForLookup(key, lastYear, adjusting))
                return false;

            SalesJournal.OrigOrderQuoteNumber = CompShared.Instance.NxtSONum;

            return true;
        }

        /// <summary>
        /// Returns true at the first exempt entry; an empty list gives false.
        /// </summary>
        private bool IsAnyTaxExemp(IBasicList exempts)
        {
            foreach (ILedgerTaxExempt exempt in exempts)
            {
                if (exempt.Exempt)
                    return true;
            }
            return false;
        }

        #endregion

        private void BasePrice_Validating(object sender, GridValidEventArgs args)
        {
            SalesRow rowA = args.SelectedLine as SalesRow;

            // The typed value is handed to the row; args.Valid is not set here.
            rowA.SetupNewBasePrice(args.CurrentItem);
        }

        private void Discount_Validating(object sender, GridValidEventArgs args)
        {
            SalesRow rowA = args.SelectedLine as SalesRow;

            // CurrentItem must be a boxed double, or the unboxing cast throws; the row's answer
            // decides whether the cell is valid.
            args.Valid = rowA.SetupNewDiscount((double)args.CurrentItem);
        }

        /// <summary>
        /// For return invoice, the COGS for serialized items needs to be calculated appropriately.
        /// The value used to increment the inventory also needs to be considered.
        /// If the value is same as the last cost, it works fine.
        /// Otherwise when there are multiple serial numbers being credited into inventory,
        /// the extra amount gets should be reduced in the next/last costlayer to meet the total COGS value.
        /// </summary>
        private void UpdateInvtSerialNumCOGS()
        {
            InventLotListCollection iLists = new InventLotListCollection();
            double unitCost;

            // Runs only for serialized lines. A return sets COGS to the total quantity of its new
            // lots times the last cost at the journal's location (2 units at 10.00 gives 20.00); a
            // sale uses the lots' specific cost.
            foreach (APARInvoiceRow row in JournalLines)
            {
                if (row.ItemRecord.SerialNum)
                {
                    if (row.Quantity < 0)//Return
                    {
                        unitCost = iLists.GetLastCost(row.InventID, InvoiceJournal.LocationID);//last cost for the inventory item at the location

                        // Adjust COGS
                        row.SerialNumTransac.COGS = row.SerialNumTransac.NewInvLots.GetAllQty() * unitCost;
                    }
                    else//Invoice Invoice Type:Debit/Credit
                    {
                        row.SerialNumTransac.COGS = row.SerialNumTransac.NewInvLots.GetSpecificCost();
                    }
                }
            }
        }

        #region token toolbar/menu/status string properties

        /// <summary>
        /// The lookup texts are fixed; the adjust menu and status texts test quote before order,
        /// with invoice as the fallback.
        /// </summary>
        public override string AdjustToolTipString
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Toolbar", "TB_TIP_ACENINV");
            }
        }

        public override string AdjustMenuItemString
        {
            get
            {
                if (InvoiceJournal.IsQuote)
                    return SimplyLanguage.Instance.GetString("Adjust", "ADJ_MENUARQUOTE");
                else if (InvoiceJournal.IsOrder)
                    return SimplyLanguage.Instance.GetString("Adjust", "ADJ_MENUOE");
                else
                    return SimplyLanguage.Instance.GetString("Adjust", "ADJ_MENUARINV");
            }
        }

        public override string AdjustStatusString
        {
            get
            {
                if (InvoiceJournal.IsQuote)
                    return SimplyLanguage.Instance.GetString("Status", "STAT_JOMU_ADJQU");
                else if (InvoiceJournal.IsOrder)
                    return SimplyLanguage.Instance.GetString("Status", "STAT_JOMU_ADJPO");
                else
                    return SimplyLanguage.Instance.GetString("Status", "STAT_SA_ADJIN");
            }
        }

        public override string LookupToolTipString
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Toolbar", "TB_TIP_LOOK_AR");
            }
        }

        public override string LookupMenuItemString
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Menu", "MENU_LOOKUP_INVOICE");
            }
        }

        public override string LookupStatusString
        {
            get
            {
                return SimplyLanguage.Instance.GetString("Status", "STAT_SA_INVLKUP");
            }
        }
        #endregion
    }
}
