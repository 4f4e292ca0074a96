/*
 * A purchase-journal line that keeps its own expense amount, two tax amounts and duty figures on
 * top of the shared invoice-row base, and recalculates dependent values when any of them is
 * edited. The plain property setters only store a changed amount and raise IsEdited. The Setup*
 * entry points go further: they recompute duty or tax details, refresh the serial-number unit
 * cost, call the invoice utility's UpdateDutyTotals or CalculateTaxTotal, and call
 * JournalBelong.RebuildJournalEntry last, so the entry is rebuilt from updated totals. The
 * validation overrides enforce FIFO and negative-inventory rules by adding this line to every
 * other line for the same item and comparing the result with the stock and cost held at the
 * journal's location. CopyDataToITLines adds duty into the posted cost and, under FIFO, saves a
 * new inventory lot.
 */
namespace Simply.Domain.Journals.APARJournals.APJournals {
    public class PurchasesRow : APARInvoiceRow, IAPInvoiceRow {
        /// <summary>
        /// All five values are held as bare doubles. The Money properties wrap them in
        /// JournalBelong.CurrencyUsed on every read, so a value's currency follows the journal and
        /// not the Money that was assigned.
        /// </summary>
        private double m_expAmt;
        private double m_taxAmt1;
        private double m_taxAmt2;
        private double m_dutyRate;
        private double m_dutyAmt;

        /// <summary>
        /// The base-class account is replaced with the AP invoice-row account number from the
        /// factory. Clear does the same when the row is emptied.
        /// </summary>
        public PurchasesRow(InvoiceUtil invoiceUtil) : base(invoiceUtil) {
            AccountNum = VersionFactoryDomain.Instance.CreateAPInvoiceRowAccountNum();
        }
        
        /// <summary>
        /// Each read builds a new Money. The setter keeps only value.Amount and raises IsEdited
        /// only when the amount really changes. SetAmount sends the base class's amount writes
        /// here.
        /// </summary>
        public Sage.Simply.Domain.Entities.Money ExpenseAmount {
            get {
                return new Sage.Simply.Domain.Entities.Money(this.m_expAmt, this.JournalBelong.CurrencyUsed);
            }
            set {
                if ((this.m_expAmt != value.Amount)) {
                    this.IsEdited = true;
                    this.m_expAmt = value.Amount;
                }
            }
        }
        
        /// <summary>
        /// Follows the same pattern as ExpenseAmount. Writing this property does not rebuild the
        /// tax details; only SetupTaxAmount1 does that.
        /// </summary>
        public Sage.Simply.Domain.Entities.Money TaxAmount1 {
            get {
                return new Sage.Simply.Domain.Entities.Money(this.m_taxAmt1, this.JournalBelong.CurrencyUsed);
            }
            set {
                if ((this.m_taxAmt1 != value.Amount)) {
                    this.IsEdited = true;
                    this.m_taxAmt1 = value.Amount;
                }
            }
        }
        
        public Sage.Simply.Domain.Entities.Money TaxAmount2 {
            get {
                return new Sage.Simply.Domain.Entities.Money(this.m_taxAmt2, this.JournalBelong.CurrencyUsed);
            }
            set {
                if ((this.m_taxAmt2 != value.Amount)) {
                    this.IsEdited = true;
                    this.m_taxAmt2 = value.Amount;
                }
            }
        }
        
        /// <summary>
        /// The value is passed through DiscardDecs with 4 both when stored and when compared. Two
        /// inputs that agree after that step count as no change and leave IsEdited as it is.
        /// </summary>
        public double DutyRate {
            get {
                return Sage.Simply.Common.MiscDll.DiscardDecs(this.m_dutyRate, 4);
            }
            set {
                if ((this.m_dutyRate != Sage.Simply.Common.MiscDll.DiscardDecs(value, 4))) {
                    this.m_dutyRate = Sage.Simply.Common.MiscDll.DiscardDecs(value, 4);
                    this.IsEdited = true;
                }
            }
        }
        
        public Sage.Simply.Domain.Entities.Money DutyAmount {
            get {
                return new Sage.Simply.Domain.Entities.Money(this.m_dutyAmt, this.JournalBelong.CurrencyUsed);
            }
            set {
                if ((this.m_dutyAmt != value.Amount)) {
                    this.m_dutyAmt = value.Amount;
                    this.IsEdited = true;
                }
            }
        }
        
        /// <summary>
        /// The old amount is compared before the base setter replaces it. Duty is recalculated only
        /// on a real change, and CalcLineDutyAmt may still do nothing when the journal does not
        /// charge duty.
        /// </summary>
        public override Sage.Simply.Domain.Entities.Money RealAmount {
            get {
                return base.RealAmount;
            }
            set {
                bool needCalcDuty = (this.RealAmount.Amount != value.Amount);
                base.RealAmount = value;
                
                if ((needCalcDuty == true)) {
                    this.CalcLineDutyAmt();
                }
            }
        }
        
        /// <summary>
        /// The sign depends on the line's account type. For example, an expense of 100 on an
        /// account that is not a debit type allocates -100.
        /// </summary>
        public override Sage.Simply.Domain.Entities.Money AmountToAlloc {
            get {
                if (!Sage.Simply.Domain.Entities.AccountRanges.Instance.IsDebitType(this.AccountNum)) {
                    return this.ExpenseAmount * -1;
                }
                return this.ExpenseAmount;
            }
        }
        
        /// <summary>
        /// Purchase quantities are always expressed in ioCases. UpdateRowFromImportOrderLine
        /// converts stock quantities into this unit, and FillUnitInformation sets the same value.
        /// </summary>
        public override Sage.Simply.Common.InvUnit QuantityUnitType {
            get {
                return Sage.Simply.Common.InvUnit.ioCases;
            }
        }
        
        public override void Clear() {
            base.Clear();
            // The fields are written directly, so clearing does not raise IsEdited.
            this.m_expAmt = 0;
            this.m_taxAmt1 = 0;
            this.m_taxAmt2 = 0;
            this.AccountNum = VersionFactoryDomain.Instance.CreateAPInvoiceRowAccountNum();
        }
        
        /// <summary>
        /// The zeroes go through the Money setters, so IsEdited is raised only for a tax amount
        /// that was nonzero before.
        /// </summary>
        public override void ResetTaxAmount() {
            base.ResetTaxAmount();
            this.TaxAmount1 = new Sage.Simply.Domain.Entities.Money(0, this.JournalBelong.CurrencyUsed);
            this.TaxAmount2 = new Sage.Simply.Domain.Entities.Money(0, this.JournalBelong.CurrencyUsed);
        }
        
        // This is a override method from InvoicJournalLine
        public override double GetNewPrice(object newPriceData) {
            // The argument must be a boxed double. Casting a boxed int or a string this way throws
            // InvalidCastException.
            return ((double)(newPriceData));
        }
        
        /// <summary>
        /// The duty rate is accepted as a percentage from 0 to 999.99. The method returns false
        /// only when the value is out of that range and CheckFltBounds rejects it. After a change,
        /// the duty amount is recomputed from RealAmount; for example, a real amount of 200 at rate
        /// 5 gives a duty of 10.
        /// </summary>
        public bool SetupNewDutyRate(double dutyRate) {
            // 1,000,000 max is too big
            if (((dutyRate < 0)
                        || (dutyRate > 999.99))) {
                
                // The bounds, a precision of 2 and the localized field label go to CheckFltBounds.
                // If it returns true, the out-of-range value goes on to be stored.
                if (!Sage.Simply.Domain.Entities.Support.SmpMisc.CheckFltBounds(dutyRate, 0, 999.99, 2, Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Containr", "CNTDUTYRATE"))) {
                    return false;
                }
            }
            
            // This is an exact double comparison. An unchanged rate skips every total and rebuild
            // step below.
            if ((dutyRate == this.m_dutyRate)) {
                return true;
            }
            
            // The field is written directly, bypassing the DutyRate setter's DiscardDecs step.
            // IsEdited is then raised only by the DutyAmount setter, when the amount changes.
            this.m_dutyRate = dutyRate;
            
            this.DutyAmount = ((this.RealAmount * dutyRate) / 100);
            
            // GetBaseUnitCost includes DutyAmount, so this must run after the duty amount is set.
            // That keeps a serial-numbered item's new unit cost in step with its duty.
            if (this.ItemRecord.SerialNum) {
                this.SerialNumTransac.NewUnitCost = this.GetBaseUnitCost();
            }

            ((PurchasesInvoiceUtil)(InvoiceUtility)).UpdateDutyTotals();

            // The rebuild comes last so that the journal entry reads the duty totals updated just
            // before it.
            JournalBelong.RebuildJournalEntry();
            return true;
        }
        
        /// <summary>
        /// An equal amount returns at once. Otherwise the IsTaxAmtDef flag of the second
        /// authority's existing detail is read first, because SetTaxAmount clears the detail list
        /// before it rebuilds it.
        /// </summary>
        public void SetupTaxAmount1(double taxAmount) {
            if ((taxAmount == this.m_taxAmt1)) {
                return;
            }
            
            this.m_taxAmt1 = taxAmount;
            
            bool isTaxAmtDef = false;
            
            if ((this.m_taxAmt2 != 0)) {
                // When tax 1 was zero, the list holds only tax 2's entry, so index 0 is used. When
                // both taxes were nonzero, the list is [tax 1, tax 2] and index 1 is used.
                int idx = ((this.TaxDetails.LineTaxCalcResult.Count == 1) ? 0 : 1);
                isTaxAmtDef = ((Simply.Domain.SalesTax.LineTaxCalcResult)(this.TaxDetails.LineTaxCalcResult[idx])).IsTaxAmtDef;
            }

            this.SetTaxAmount(true, isTaxAmtDef);
        }

        /// <summary>
        /// The tax detail list is rebuilt from scratch, with one entry for each nonzero amount: tax
        /// 1 under FirstTaxAuth, then tax 2 under SecondTaxAuth. A zero amount adds no entry. After
        /// that come the line tax total, the utility's tax and duty totals, the serial unit cost
        /// and the journal rebuild, in that order.
        /// </summary>
        private void SetTaxAmount(bool isTax1, bool isTaxAmtDef) {
            this.TaxDetails.LineTaxCalcResult.Clear();

            if ((this.m_taxAmt1 != 0)) {
                Simply.Domain.SalesTax.LineTaxCalcResult taxDetails = new Simply.Domain.SalesTax.LineTaxCalcResult();
                taxDetails.TaxAuthId = InvoiceUtility.FirstTaxAuth;
                taxDetails.IsExempt = false;
                taxDetails.SetTaxDetail(this.m_taxAmt1, TaxCodeID, taxDetails.TaxAuthId, TaxRevision);
                // isTax1 means tax 1 is the amount being edited, so its flag is cleared. The other
                // entry keeps the flag the caller read from the previous list.
                taxDetails.IsTaxAmtDef = isTax1 ? false : isTaxAmtDef;
                this.TaxDetails.LineTaxCalcResult.Add(taxDetails);
            }
            
            if ((this.m_taxAmt2 != 0)) {
                Simply.Domain.SalesTax.LineTaxCalcResult taxDetails = new Simply.Domain.SalesTax.LineTaxCalcResult();
                taxDetails.TaxAuthId = InvoiceUtility.SecondTaxAuth;
                taxDetails.IsExempt = false;
                taxDetails.SetTaxDetail(this.m_taxAmt2, TaxCodeID, taxDetails.TaxAuthId, TaxRevision);
                taxDetails.IsTaxAmtDef = isTax1 ? isTaxAmtDef : false;
                this.TaxDetails.LineTaxCalcResult.Add(taxDetails);
            }

            // Both Money getters wrap the fields in the journal currency before they are added.
            this.TaxLineAmount = this.TaxAmount1 + this.TaxAmount2;
            ((PurchasesInvoiceUtil)(InvoiceUtility)).CalculateTaxTotal();
            ((PurchasesInvoiceUtil)(InvoiceUtility)).UpdateDutyTotals();

            if (this.ItemRecord.SerialNum) {
                this.SerialNumTransac.NewUnitCost = this.GetBaseUnitCost();
            }

            JournalBelong.RebuildJournalEntry();
        }
        
        /// <summary>
        /// SetTaxAmount adds tax 1's entry first, so when tax 1 is nonzero its flag is read from
        /// index 0 before the list is rebuilt.
        /// </summary>
        public void SetupTaxAmount2(double taxAmount) {
            if ((taxAmount == this.m_taxAmt2)) {
                return;
            }
            
            this.m_taxAmt2 = taxAmount;
            
            bool isTaxAmtDef = false;
            
            if ((this.m_taxAmt1 != 0)) {
                isTaxAmtDef = ((Simply.Domain.SalesTax.LineTaxCalcResult)(this.TaxDetails.LineTaxCalcResult[0])).IsTaxAmtDef;
            }
            
            this.SetTaxAmount(false, isTaxAmtDef);
        }
        
        /// <summary>
        /// This is the reverse of SetupNewDutyRate: the rate is derived from the amount. For
        /// example, a duty of 15 on a real amount of 300 gives a rate of 5. A zero real amount sets
        /// the rate to 0 instead of dividing by zero.
        /// </summary>
        public void SetupNewDutyAmount(double dutyAmount) {
            if ((dutyAmount == this.m_dutyAmt)) {
                return;
            }
            
            // The field is written directly. IsEdited can then only come from the DutyRate setter,
            // when the derived rate differs.
            this.m_dutyAmt = dutyAmount;
            
            if ((this.RealAmount.NotZero())) {
                this.DutyRate = Sage.Simply.Common.MiscDll.DiscardDecs(((this.DutyAmount / this.RealAmount) * 100), 4);
            }
            else {
                this.DutyRate = 0;
            }
            
            if (this.ItemRecord.SerialNum) {
                this.SerialNumTransac.NewUnitCost = this.GetBaseUnitCost();
            }

            ((PurchasesInvoiceUtil)(InvoiceUtility)).UpdateDutyTotals();

            JournalBelong.RebuildJournalEntry();
        }
        
        /// <summary>
        /// The duty is DutyAmount = RealAmount × DutyRate / 100, and it is skipped when the journal
        /// does not charge duty or the rate is negative. This method does not refresh totals or
        /// rebuild the entry; RealAmount's setter and SetDutyInformation rely on their own callers
        /// to do that.
        /// </summary>
        public void CalcLineDutyAmt() {
            if (!((PurchasesModel)(JournalBelong)).ChargeDuty) {
                return;
            }
            
            if (this.DutyRate < 0) {
                return;
            }
            
            this.DutyAmount = ((this.RealAmount * this.DutyRate) / 100);
        }
        
        /// <summary>
        /// The tax amounts are copied back from the existing tax details for each authority and
        /// rounded with the given currency's DecPlace. An authority that has no detail leaves its
        /// amount as it was.
        /// </summary>
        public void SetTaxAmount12(Sage.Simply.Domain.Entities.CurrencyInfo currency) {
            Simply.Domain.SalesTax.LineTaxCalcResult taxDetails = this.TaxDetails.GetTaxDetailByAuthID(InvoiceUtility.FirstTaxAuth);

            if (taxDetails != null) {
                this.TaxAmount1 = new Sage.Simply.Domain.Entities.Money(taxDetails.AllTaxAmount(currency.DecPlace), currency);
            }

            taxDetails = this.TaxDetails.GetTaxDetailByAuthID(InvoiceUtility.SecondTaxAuth);

            if (taxDetails != null) {
                this.TaxAmount2 = new Sage.Simply.Domain.Entities.Money(taxDetails.AllTaxAmount(currency.DecPlace), currency);
            }
        }
        
        /// <summary>
        /// The posted cost is the expense plus any duty; for example, an expense of 100 with a duty
        /// of 8 posts a cost of 108. A FIFO lot is then created only when FIFO is on, the line has
        /// a positive InventID and the item is not serial-numbered.
        /// </summary>
        public override void CopyDataToITLines(Sage.Simply.Domain.Entities.ITRLine recLine, Sage.Simply.Domain.Entities.InvoiceLookupLine lookupLine) {
            base.CopyDataToITLines(recLine, lookupLine);

            lookupLine.DutyAmt = this.DutyAmount.Amount;
            lookupLine.DutyPer = this.DutyRate;

            // Add expense amount to the cost value
            recLine.Cost = this.ExpenseAmount.Amount;

            if (this.DutyAmount.NotZero()) {
                recLine.Cost += this.DutyAmount.Amount;
            }
            
            // If Advanced Warehousing is ON and FIFO is true,
            // create a new Lot for the item.
            if (!Sage.Simply.Domain.Entities.CompOther.Instance.InvFIFO) {
                return;
            }

            if (this.InventID <= 0) {
                return;
            }

            if (this.ItemRecord.SerialNum) {
                // serialized items' lots would be created elsewhere
                return;
            }

            Sage.Simply.Domain.Entities.InvLot lot = new Sage.Simply.Domain.Entities.InvLot();
            lot.InventId = this.InventID;
            lot.InvLocId = recLine.InvLocId;
            lot.OrigQty = recLine.Qty;
            lot.Qty = recLine.Qty;
            // The lot value starts from the posted cost, so it includes duty.
            lot.Value = recLine.Cost;

            // For a foreign entry the value is converted to home currency with the journal's
            // exchange rate and cut to home-currency decimals. For example, 108 at a rate of 1.25
            // gives 135.
            if (this.JournalBelong.IsForeignEntry) {
                lot.Value = Sage.Simply.Common.MiscDll.DiscardDecs((lot.Value * this.JournalBelong.ExchRate), Sage.Simply.Domain.Entities.Currencies.Instance.GetHomeCurrencyDec());
            }

            // A zero quantity cannot divide the value, so the unit cost falls back to the line
            // price. Otherwise the unit cost is value / quantity to 4 decimals; for example, 135
            // over 4 units gives 33.75.
            if ((recLine.Qty == 0)) {
                lot.UnitCost = recLine.Price;

                if (this.JournalBelong.IsForeignEntry) {
                    lot.UnitCost = recLine.Price;
                }
            }
            else {
                lot.UnitCost = Sage.Simply.Common.MiscDll.DiscardDecs((lot.Value / lot.Qty), 4);
            }

            lot.EntDate = this.JournalBelong.JournalDate;
            // The lot is saved before it is attached to the posting line's lot list.
            lot.Save();
            recLine.LotList.InsertALot(lot);
        }
        
        /// <summary>
        /// The price is marked as the default even when the line has no item. Otherwise the method
        /// refills the default price, takes the item's duty rate for foreign journals that charge
        /// duty, resets line taxes outside adjust mode, and then recalculates amount and tax
        /// without rebuilding the entry.
        /// </summary>
        public void RefillPrice() {
            this.IsDefaultUnitPrice = true;

            if (this.InventID <= 0) {
                return;
            }

            this.Price = this.GetDefaultUnitPrice();
            PurchasesModel model = ((PurchasesModel)(this.JournalBelong));

            if (model.IsForeignEntry && model.ChargeDuty) {
                this.DutyRate = this.ItemRecord.DutyPer;
            }

            if (!model.IsAdjustMode) {
                this.ResetLineTaxes();
            }
            
            this.CalculateAmountAndTaxNoBuild(this.GetQuantityToCalculate());

            if (this.ItemRecord.SerialNum) {
                this.SerialNumTransac.NewUnitCost = this.GetBaseUnitCost();
            }
        }

        /// <summary>
        /// For purchases, a negative quantity, such as a return, is what reduces stock.
        /// IsInventoryIncreasing treats any positive Quantity as an increase.
        /// </summary>
        public override bool IsInventoryDecreasing(double quantity) {
            return (quantity < 0);
        }

        public override bool IsInventoryIncreasing() {
            return (this.Quantity > 0);
        }
        
        // This is a override method from InvoicJournalLine
        public override void ResetForLocationChange(int oldLocation, int newLocation) {
            // The two scratch rows are used only to read the default price at the old and the new
            // location.
            PurchasesRow oldRow = new PurchasesRow(InvoiceUtility);
            PurchasesRow newRow = new PurchasesRow(InvoiceUtility);

            oldRow.GetDefaultSettingsForLocChange(this.InventID, oldLocation);
            newRow.GetDefaultSettingsForLocChange(this.InventID, newLocation);
            
            // Lots pending for a negative serial-numbered quantity are cleaned on every location
            // change, whatever happens to the price.
            if ((this.ItemRecord.SerialNum && (this.Quantity < 0))) {
                this.SerialNumTransac.NewInvLots.CleanLots();
            }
            
            // if the default unit price changes no recalc ??.
            if (((oldRow.Price == this.Price) 
                        && (oldRow.Price != newRow.Price))) {
                
                // This loads the new location's item and stock data into the current row and
                // recalculates its amount. Project allocations are then refreshed for the changed
                // line.
                this.GetDefaultSettingsForLocChange(this.InventID, newLocation);
                if (this.ItemRecord.SerialNum) {
                    this.SerialNumTransac.NewUnitCost = this.GetBaseUnitCost();
                }
                this.InvoiceUtility.AllocModel.SetProjectAllocForLineChange(this);
            }
        }

        // This is a override method from InvoicJournalLine
        public override bool IsValidLine(Simply.Domain.Utility.GridValidEventArgs e) {

            // Checks run in order: base validation, then FIFO rules, then, for invoices with
            // inventory items only, negative-stock checks and the combined check across lines. On
            // every failure, e.CurrentItem is set to the grid column the user should correct.
            if (!base.IsValidLine(e)) {
                return false;
            }

            PurchasesModel model = ((PurchasesModel)(this.JournalBelong));
            PurchasesInvoiceUtil util = ((PurchasesInvoiceUtil)(this.InvoiceUtility));

            if ((Sage.Simply.Domain.Entities.CompOther.Instance.InvFIFO && this.IsRecNonInventory() == false)) {
                // Under FIFO, a line with no quantity and no ordered amount but with a price or
                // amount is rejected. Focus goes to the quantity column on invoices and to the
                // order column otherwise.
                if (((this.Quantity == 0) && (this.Ordered == 0) && ((this.Price != 0) || this.LineAmount.NotZero()))) {
                    Simply.Domain.Utility.SimplySystem.Instance.AlertInstance.StopAlert(new Simply.Domain.Utility.SimplyMessage(Simply.Domain.Utility.SimplyMessageId.eNoZeroQtyInformation, Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Purorder", "PONONZEROQTY_FORFIFO"), ((int)(Sage.Simply.Domain.Entities.AlertNdx.PONONZEROQTY_FORFIFO))));
                    e.CurrentItem = (model.IsInvoice ? util.QuantityGridColumnID : util.OrderGridColumnID);
                    return false;
                }

                // Invoices and orders run the same FIFO value check. A negative quantity sends
                // focus to the quantity or order column; anything else sends it to the amount
                // column.
                if ((model.IsInvoice 
                            && (Simply.Domain.Journals.JournalSupport.InvtLotPostUtil.IsValuesValidForFIFOWithMsg(this.Quantity, this.Price, this.LineAmount.Amount) == false))) {
                    e.CurrentItem = (this.Quantity < 0 ? util.QuantityGridColumnID : util.AmountGridColumnID);
                    return false;
                }
                
                if ((model.IsInvoice == false)
                            && (Simply.Domain.Journals.JournalSupport.InvtLotPostUtil.IsValuesValidForFIFOWithMsg(this.Quantity, this.Price, this.LineAmount.Amount) == false)) {
                    e.CurrentItem = (this.Quantity < 0 ? util.OrderGridColumnID : util.AmountGridColumnID);
                    return false;
                }
            }

            // POs, non-posted PIs have r.m.a. to their balances
            // NALSIS-7595 Vendor line item alert must not trigger on a debit line item in a credit
            if (!model.IsInvoice || this.IsRecNonInventory()) {
                return true;
            }

            // Both records are loaded fresh so the check uses the item and the journal location's
            // current stock and cost.
            Sage.Simply.Domain.Entities.Invent inventRec = new Sage.Simply.Domain.Entities.Invent();
            Sage.Simply.Domain.Entities.InventByLocation byLocation = new Sage.Simply.Domain.Entities.InventByLocation();

            inventRec.Load(this.InventID);
            byLocation.GetQtyCostOneLoc(this.InventID, model.LocationID);
            
            // if option is set to not allow negative inventory
			// and item is tracked inventory AND NOT NONINVENTORY AND NOT a SERVICE ITEM
            if (!Sage.Simply.Domain.Entities.CompOther.Instance.AllowNegativeInventory) {
                double amtToCheck = 0;
                double origInv = 0;

                // This is the line's quantity in stock units, minus its original quantity when
                // adjusting at the same location.
                amtToCheck = this.GetLineItemQtyToCheck(inventRec);
                
                // For a return, origInv holds the quantity as a positive number of stock units.
                // Any other quantity leaves it at zero.
                if (this.Quantity < 0) {
                    // get the Quantity in positive value to keep the logic consistant
                    origInv = -(Simply.Domain.Support.InventUnitsSupport.CreateToUnitHelper(inventRec, this.UnitType).ConvertToStockQuantity(this.InventID, this.Quantity));
                }

                // if foreign, convert to Home Currency for a true comparison ????.
                double ExpenseAmountNew = this.ExpenseAmount.Amount;

                // A foreign expense is converted with the exchange rate, to 4 decimals, before it
                // is added to the home-currency stock cost.
                if (model.IsForeignEntry) {
                    ExpenseAmountNew = Sage.Simply.Common.MiscDll.DiscardDecs((ExpenseAmountNew * model.ExchRate), 4);
                }

                // if the value of inventory goes to negative ???.
                // if we're not currently editing the price or qty
                // NALSIS-10734 Do not trigger the Low stock warning when an item not in stock is with the Store location
                if (!model.IsAdjustMode
                            || amtToCheck != -Sage.Simply.Common.MiscDll.DiscardDecs(byLocation.InStock, 6)) {
                    
                    // The line is rejected when the resulting quantity rounds to zero while cost
                    // would remain. For example, with stock of -3 units costing -20 and a line of
                    // 3 units at 30, the quantity becomes 0 but the cost becomes 10.
                    if ((Sage.Simply.Common.MiscDll.DiscardDecs((byLocation.CostStk + ExpenseAmountNew), Sage.Simply.Domain.Entities.Currencies.Instance.GetHomeCurrencyDec()) != 0)
                                && ((Sage.Simply.Common.MiscDll.DiscardDecs(((byLocation.InStock + amtToCheck) + origInv), 6) == 0))) {
                        
                        Simply.Domain.Utility.SimplySystem.Instance.AlertInstance.StopAlert(new Simply.Domain.Utility.SimplyMessage(Simply.Domain.Utility.SimplyMessageId.eInvalidValues, Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Error", "NOTENUFINV"), ((int)(Sage.Simply.Domain.Entities.AlertNdx.NOTENUFINV))));
                        e.CurrentItem = util.AmountGridColumnID;
                        return false;
                    }
                }
            }

            // NALSIS-15086 - 2 PO lines with same item and add alert check qty+qty on hand
            if (!IsLineValuesValid(inventRec, byLocation)) {
                e.CurrentItem = util.AmountGridColumnID;
                return false;
            }

            return true;
        }
        
        public override void UpdateRowFromImportOrderLine(Sage.Simply.Domain.Entities.OrderQuoteLine line) {
            // Both the ordered and the remaining quantity arrive in stock units and are converted
            // into this row's ioCases unit.
            this.Ordered = Simply.Domain.Support.InventUnitsSupport.CreateToUnitHelper(this.ItemRecord, ((short)this.QuantityUnitType)).ConvertFromStockQuantity(this.InventID, line.Ordered);
            this.BackOrdered = Simply.Domain.Support.InventUnitsSupport.CreateToUnitHelper(this.ItemRecord, ((short)this.QuantityUnitType)).ConvertFromStockQuantity(this.InventID, line.Remaining);
        }
        
        // This is a override method from InvoicJournalLine
        public override void SetSingleTaxAmount(double amt1, double amt2) {
            // These setters raise IsEdited but do not rebuild the tax details. SetTaxAmount1 and
            // SetTaxAmount2 below write the fields directly, with no IsEdited, totals or rebuild.
            base.SetSingleTaxAmount(amt1, amt2);
            this.TaxAmount1 = new Sage.Simply.Domain.Entities.Money(amt1, this.JournalBelong.CurrencyUsed);
            this.TaxAmount2 = new Sage.Simply.Domain.Entities.Money(amt2, this.JournalBelong.CurrencyUsed);
        }

        public override void SetTaxAmount1(double amount) {
            this.m_taxAmt1 = amount;
        }

        public override void SetTaxAmount2(double amount) {
            this.m_taxAmt2 = amount;
        }
        
        /// <summary>
        /// This reloads the item and this location's stock figures into the row it is called on,
        /// then replaces Price with that location's default. Amount and tax are recalculated only
        /// when the price changed and the quantity is nonzero.
        /// </summary>
        internal void GetDefaultSettingsForLocChange(int inventID, int locationID) {
            double oldDefaultPrice = 0;
            double newQuantity = 0;

            this.ItemRecord.Load(inventID);
            this.InvtByLocation.GetQtyCostOneLoc(inventID, locationID);
            oldDefaultPrice = this.Price;
            this.Price = this.GetUnitPriceBasedOnDefault();

            if ((oldDefaultPrice == this.Price)) {
                return;
            }
            
            newQuantity = this.GetQuantityToCalculate();

            if ((newQuantity != 0)) {
                this.CalculateAmountAndTaxNoBuild(newQuantity);
            }
        }

        /// <summary>
        /// Duty is cleared and then refilled from the item only when the company tracks duty and
        /// the journal charges it. Setting RealAmount to zero afterwards runs CalcLineDutyAmt
        /// again; when the journal charges duty, that brings the duty amount back to 0.
        /// </summary>
        protected override void ResetRowAfterInventoryChange() {
            base.ResetRowAfterInventoryChange();

            //for resetting line tax code priority
            this.DutyAmount = new Sage.Simply.Domain.Entities.Money(0.0, JournalBelong.CurrencyUsed);
            this.DutyRate = 0;

            //added check for duty
            if (Sage.Simply.Domain.Entities.CompOther.Instance.TrackDuty
                        && ((PurchasesModel)(JournalBelong)).ChargeDuty) {

                this.SetDutyInformation();
            }

            // The price is marked as the default again so that later unit changes can rescale it.
            this.IsDefaultUnitPrice = true;

            this.LineAmount = new Sage.Simply.Domain.Entities.Money(0.0, JournalBelong.CurrencyUsed);
            this.RealAmount = new Sage.Simply.Domain.Entities.Money(0.0, JournalBelong.CurrencyUsed);
            this.ExpenseAmount = new Sage.Simply.Domain.Entities.Money(0.0, JournalBelong.CurrencyUsed);
        }

        /// <summary>
        /// Under FIFO, a negative price is refused for inventory items before the base setup runs.
        /// Non-inventory lines may still have one.
        /// </summary>
        public override bool SetupNewPrice(double newPrice) {
            if (!this.IsRecNonInventory() && Sage.Simply.Domain.Entities.CompOther.Instance.InvFIFO && (newPrice < 0)) {
                Simply.Domain.Utility.SimplySystem.Instance.AlertInstance.StopAlert(new Simply.Domain.Utility.SimplyMessage(Simply.Domain.Utility.SimplyMessageId.eInvalidFIFOValues, Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Alert", "ALRT_INVALIDFIFOVALUES2"), ((int)(Sage.Simply.Domain.Entities.AlertNdx.INVALIDFIFOVALUES2))));
                return false;
            }
            return base.SetupNewPrice(newPrice);
        }

        /// <summary>
        /// Every amount the base class sets lands in ExpenseAmount, which the setter compares and
        /// flags as edited.
        /// </summary>
        protected override void SetAmount(Sage.Simply.Domain.Entities.Money amount) {
            this.ExpenseAmount = amount;
        }

        /// <summary>
        /// Line tax goes back to default only when the base allows it and expense, duty rate and
        /// duty amount are all zero.
        /// </summary>
        protected override bool ShouldResetLineTaxToDefault() {
            if (base.ShouldResetLineTaxToDefault()) {
                return (this.ExpenseAmount.Zero() && (this.DutyRate == 0) && this.DutyAmount.Zero()); ;
            }
            return false;
        }

        public override bool SetupNewAmount(double newAmount) {
            if (!this.IsRecNonInventory()) {
                // The FIFO check needs a unit price, so one is implied from the amount; for
                // example, an amount of 50 over 4 units gives 12.5. A zero quantity uses a price
                // of 0.
                double newPrice = this.Quantity == 0 ? 0 : (newAmount / this.Quantity);
                
                if (Simply.Domain.Journals.JournalSupport.InvtLotPostUtil.IsValuesValidForFIFOWithMsg(this.Quantity, newPrice, newAmount) == false) {
                    return false;
                }
            }

            return base.SetupNewAmount(newAmount);
        }

        protected override void SetPriceRelatedValue(double newPrice) {
            this.Price = newPrice;
            // The price is flagged as the default only when it exactly equals the recomputed
            // default for the current unit.
            this.IsDefaultUnitPrice = this.IsDefaultPrice(newPrice);
        }

        protected override void ValidateOrderQuoteLineAccountNumber() {
            int foundnum = 0;

            // When the account number is not found and the line has an amount, an alert is shown.
            // The account is then replaced by a newly created number and the line's project
            // allocations are cleared.
            if (!Sage.Simply.Domain.Entities.AccountListRecMgr.Instance.FindNdxByAcctNum(this.AccountNum, ref foundnum)) {
                if ((this.LineAmount.NotZero() || this.ExpenseAmount.NotZero())) {
                    Simply.Domain.Utility.SimplySystem.Instance.AlertInstance.StopAlert(new Simply.Domain.Utility.SimplyMessage(((Simply.Domain.Utility.SimplyMessageId)(98)), "Purorder", "PONOACCT"));
                    this.AccountNum = Sage.Simply.Domain.Entities.VersionFactoryDomainData.Instance.CreateAccountNum();
                    this.ProjAllocLines.Clear();
                }
            }
        }

        /// <summary>
        /// Non-service items post to the item's asset account. Only service items use the base
        /// account logic.
        /// </summary>
        protected override void FillAccountInformation() {
            if (!ItemRecord.Service) {
                this.AccountNum = this.ItemRecord.AssetAccount;
                return;
            }
            base.FillAccountInformation();
        }

        protected override void FillUnitInformation(int language) {
            this.Unit = this.ItemRecord.GetBuyUnitByLang(language);
            // This matches QuantityUnitType, so quantities and prices start out in ioCases.
            this.UnitType = ((short)Sage.Simply.Common.InvUnit.ioCases);
        }

        protected override void SetDutyInformation() {
            // The rate must be set before CalcLineDutyAmt, because that method reads DutyRate.
            this.DutyRate = this.ItemRecord.DutyPer;
            this.CalcLineDutyAmt();
        }

        protected override void FillPriceInformation() {
            this.Price = this.GetUnitPriceBasedOnDefault();
        }

        protected override Sage.Simply.DataTypes.IAcctNum GetInventLinkedAccountToSet() {
            return this.ItemRecord.ExpenseAccount;
        }

        protected override Simply.Domain.SalesTax.TaxCalculator CreateTaxCalculator() {
            // The calculator is built from the journal's AP/AR ledger ID and the line's exemption
            // setting.
            return new Simply.Domain.SalesTax.PurchaseTaxCalculator(this.InvoiceUtility.APARJournal.APARLedgerID, this.InvtExempt);            
        }

        /// <summary>
        /// Only a nonzero default price is rescaled, so a price the user entered stays as it is.
        /// For example, a price of 10 with an old relation of 1 and a new UnitRelation of 12
        /// becomes 120. An old relation of zero recomputes the default price instead of dividing by
        /// it.
        /// </summary>
        protected override void SetPriceAfterUnitChanged(double oldUnitRelation) {
            if (this.Price == 0) {
                return;
            }

            if (!IsDefaultUnitPrice) {
                return;
            }

            if (oldUnitRelation == 0) {
                Price = GetUnitPriceBasedOnDefault();
                return;
            }

            Price = (Price * UnitRelation / oldUnitRelation);
        }

        protected override void SetPriceByNewAmount(double quantity) {
            // This expects a nonzero quantity. The default flag is then worked out from the
            // derived price.
            this.Price = this.LineAmount.Amount / quantity;
            this.IsDefaultUnitPrice = this.IsDefaultPrice(this.Price);
        }


        // origianl name is "deuc"
        protected double GetBaseUnitCost() {
            // When there is a real amount, duty is spread over the quantity. For example, a real
            // amount of 100 plus a duty of 5 over 3 units gives 35. A zero real amount falls back
            // to the line price.
            double unitCost = this.Price;

            if (this.RealAmount.NotZero()) {
                unitCost = Sage.Simply.Common.MiscDll.DiscardDecs((((this.RealAmount.Amount + this.DutyAmount.Amount) / this.Quantity)), 4);
            }
            return unitCost;
        }

        public override bool IsValidLineForPost(Simply.Domain.Utility.GridValidEventArgs e) {
            // The stock check applies only to invoices for inventory items with a quantity of zero
            // or less, when negative inventory is not allowed. Orders and quotes pass straight
            // away.
            if (!base.IsValidLineForPost(e)) {
                return false;
            }

            PurchasesModel model = ((PurchasesModel)(this.JournalBelong));


            if (!Sage.Simply.Domain.Entities.CompOther.Instance.AllowNegativeInventory
                        && !model.IsOrder && !model.IsQuote 
                        && !IsRecNonInventory() && this.Quantity <= 0) {
                
                Sage.Simply.Domain.Entities.Invent invent = new Sage.Simply.Domain.Entities.Invent();
                Sage.Simply.Domain.Entities.InventByLocation ibl = new Sage.Simply.Domain.Entities.InventByLocation();
                // A foreign expense is converted to home currency, to 4 decimals, before the
                // comparison.
                double lineItemAmount = this.ExpenseAmount.Amount;
                if (model.IsForeignEntry) {
                    lineItemAmount = Sage.Simply.Common.MiscDll.DiscardDecs(lineItemAmount * model.ExchRate, 4);
                }

                invent.Load(this.InventID);
                ibl.GetQtyCostOneLoc(this.InventID, model.LocationID);

                // The quantity and amount are passed with their signs flipped. For example, a
                // return of -2 units at -30 is checked as taking 2 units worth 30 out of the
                // location.
                return Simply.Domain.Journals.JournalSupport.InvtLotPostUtil.IsInventAmountOK(-(this.GetQuantityInStockUnit()), -lineItemAmount, this.UnitType, invent, ibl);
            }

            return true;
        }

        /// <summary>
        /// Checks run from the cheapest exits to the full stock check. Non-inventory lines pass.
        /// Non-serial items pass when negative inventory is allowed. Next comes the FIFO value
        /// check, where the amount is newQuantity × Price, or the current line amount when the
        /// price is zero. Last, the location-stock check adds in every other line for the same
        /// item.
        /// </summary>
        protected override bool IsNewQuantityValid(double newQuantity) {
            if (!base.IsNewQuantityValid(newQuantity)) {
                return false;
            }

            // miscellaneous item
            if (this.IsRecNonInventory()) {
                return true;
            }
            
            if (Sage.Simply.Domain.Entities.CompOther.Instance.AllowNegativeInventory && !this.ItemRecord.SerialNum) {
                return true;
            }

            if (Simply.Domain.Journals.JournalSupport.InvtLotPostUtil.IsValuesValidForFIFOWithMsg(newQuantity, Price, ((Price == 0) ? this.LineAmount.Amount : (newQuantity * Price))) == false) {
                return false;
            }

            double oldQuantityPerStock = Simply.Domain.Support.InventUnitsSupport.CreateToUnitHelper(this.ItemRecord, this.UnitType).ConvertToStockQuantity(this.InventID, newQuantity);
            double otherLineQuantity = 0;
            double otherLineValue = 0;

            // Every line in JournalLines must be a PurchasesRow, or the foreach cast throws
            // InvalidCastException. In normal mode, other lines add their quantities. In adjust
            // mode, they subtract their in-limbo quantity and original cost.
            foreach ( PurchasesRow invrow in this.InvoiceUtility.JournalLines) {
                if (invrow.InventID == this.InventID && invrow != this) {
                    otherLineValue += invrow.ExpenseAmount.Amount;
                    if (this.InvoiceUtility.IsAdjustMode) {
                        otherLineQuantity -= Simply.Domain.Support.InventUnitsSupport.CreateToUnitHelper(invrow.ItemRecord, invrow.UnitType).ConvertToStockQuantity(invrow.InventID, invrow.InLimbo);
                        otherLineValue -= invrow.OriginalCost;
                    }
                    else {
                        otherLineQuantity += Simply.Domain.Support.InventUnitsSupport.CreateToUnitHelper(invrow.ItemRecord, invrow.UnitType).ConvertToStockQuantity(invrow.InventID, invrow.Quantity);
                    }
                }
            }

            oldQuantityPerStock += otherLineQuantity;

            // For example, a new quantity of 3 with other lines totalling -5 nets to -2. That is
            // below zero, so the method goes on to check whether 2 units can leave stock.
            if ((oldQuantityPerStock >= 0) && !this.InvoiceUtility.IsAdjustMode) {
                return true;
            }
            
            Sage.Simply.Domain.Entities.Invent inventRec = new Sage.Simply.Domain.Entities.Invent(this.InventID);
            inventRec.Load();

            Sage.Simply.Domain.Entities.InventByLocation byLocation = new Sage.Simply.Domain.Entities.InventByLocation();
            PurchasesModel model = ((PurchasesModel)(this.JournalBelong));

            byLocation.GetQtyCostOneLoc(this.InventID, model.LocationID);

            if (!InvoiceUtility.IsAdjustMode)
            {
                oldQuantityPerStock *= -1;  // Negative for purchases otherwise Positive
            }
            else {
                // When the adjusted journal's location changed, the original quantity is not
                // subtracted, because it was taken from another location.
                if ((this.InvoiceUtility.IsAdjustMode && (model.LookupInvLocID != model.LocationID))) {
                    oldQuantityPerStock = Sage.Simply.Common.MiscDll.DiscardDecs(oldQuantityPerStock - 0, 6);
                }
                else {
                    oldQuantityPerStock = Sage.Simply.Common.MiscDll.DiscardDecs(oldQuantityPerStock - this.OriginalQty, 6); ;
                }

                if (oldQuantityPerStock >= 0) {
                    return true;
                }

                // Sales would then use the Original Logic
                oldQuantityPerStock *= -1;          // Negative for Sales otherwise Positive
            }

            // The alert reports stock on hand plus the other lines' quantity, so the figure shown
            // covers the whole journal.
            if (inventRec.IsValidAmount(byLocation, oldQuantityPerStock, Sage.Simply.Domain.Entities.CompOther.Instance.AllowNegativeInventory) == false) {
                Simply.Domain.Journals.JournalSupport.InvtLotPostUtil.PopupQuantityTooBigError(inventRec, this.UnitType, (byLocation.InStock + otherLineQuantity), model.LocationID);
                return false;
            }

            return true;
        }
        
        protected override void UpdateInLimboForItemQuantity(double quantity) {
            // update corresponding quantity in inventory only when purchase order is adjusted
            if (quantity < 0) {
                // Only negative quantities are passed on, with true as the third argument.
                Sage.Simply.Domain.Entities.InventListRecMgr.Instance.UpdateInLimbo(this.InventID, quantity, true);
            }
        }
        
        protected override void HandleInvItemAtLoadingOrderQuote(Sage.Simply.Domain.Entities.OrderQuoteLine orderQuoteLine, Simply.Domain.Support.UnitConversionHelperBase unitHelper) {
            // For an inventory line loaded from an order or quote, an item ID that is not found is
            // reset to 0. For a known inventory item with a negative quantity, InLimbo stores the
            // positive stock quantity and the inventory list receives the negative stock quantity,
            // with false as the third argument.
            if (orderQuoteLine.InvItem) {
                int index = 0;
                if ((this.InventID != 0) 
                            && Sage.Simply.Domain.Entities.InventListRecMgr.Instance.FindNdxById(this.InventID, ref index)) {

                    this.IsService = this.ItemRecord.Service;
                    if (!this.IsRecNonInventory() && this.Quantity < 0) {
                        this.InLimbo = unitHelper.ConvertToStockQuantity(this.InventID, -this.Quantity);
                        Sage.Simply.Domain.Entities.InventListRecMgr.Instance.UpdateInLimbo(this.InventID, unitHelper.ConvertToStockQuantity(this.InventID, this.Quantity), false);
                    }
                }
                else {
                    this.InventID = 0;
                }
            }
        }

        
        protected override void SetOrderQuoteLineDuty(Sage.Simply.Domain.Entities.OrderQuotes record, Sage.Simply.Domain.Entities.OrderQuoteLine line) {
            // Duty is copied from the purchase-order line only when that order stored duty and the
            // company tracks duty; otherwise it is zeroed. The Money built here carries no
            // currency, but the getter rewraps the amount in the journal currency.
            if (((Sage.Simply.Domain.Entities.PurchaseOrder)(record)).DutyStore && Sage.Simply.Domain.Entities.CompOther.Instance.TrackDuty) {
                DutyAmount = new Sage.Simply.Domain.Entities.Money(((Sage.Simply.Domain.Entities.POLine)(line)).DutyAmt);
                this.DutyRate = ((Sage.Simply.Domain.Entities.POLine)(line)).DutyPer;
            }
            else {
                this.DutyAmount = new Sage.Simply.Domain.Entities.Money(0.0);
                this.DutyRate = 0;
            }
        }

        protected override void FillOrderQuoteLineTax(Sage.Simply.Domain.Entities.OrderQuoteLine orderQuoteLine) {
            base.FillOrderQuoteLineTax(orderQuoteLine);

            // After the base class fills the tax details, the per-authority amounts are copied
            // into TaxAmount1 and TaxAmount2.
            this.SetTaxAmount12(this.JournalBelong.CurrencyUsed);
        }
        #region Inner implementation
        /// <summary>
        /// Home-currency journals use the location's last purchase price. Foreign journals use the
        /// last purchase price recorded for that currency; if there is none, the home price is
        /// divided by a nonzero exchange rate, so 25 at 1.25 gives 20. A zero rate leaves the
        /// default at 0.
        /// </summary>
        private double GetDefaultUnitPrice() {
            double defaultPrice;

            if (!this.InvoiceUtility.APARJournal.CurrencyUsed.IsHome) {
                // the journal is using a foreign currency
                defaultPrice = this.GetLastForeignPurPriceUsed(this.InventID, this.InvoiceUtility.APARJournal.CurrencyUsed.ID);
                if ((defaultPrice == 0) 
                            && (this.InvoiceUtility.APARJournal.ExchRate != 0)) {

                    defaultPrice = Sage.Simply.Common.MiscDll.DiscardDecs((this.InvtByLocation.LastPPrce / this.InvoiceUtility.APARJournal.ExchRate), 4);
                }
            }
            else {
                // the journal is using home currency
                defaultPrice = this.InvtByLocation.LastPPrce;
            }
            return defaultPrice;
        }

        private double GetLastForeignPurPriceUsed(int inventID, int currencyID) {
            // The item and currency are read from the row and the journal instead of from the
            // method's arguments.
            Sage.Simply.Domain.Entities.InvtForeignPrice invtForeignPrice = new Sage.Simply.Domain.Entities.InvtForeignPrice(this.InventID, this.InvoiceUtility.APARJournal.CurrencyUsed.ID);
            invtForeignPrice.Load();
            return invtForeignPrice.LastPurPrice;
        }

        private double GetUnitPrice() {
            return GetUnitPrice(Price);
        }

        /// <summary>
        /// This converts a price given in ioCases into the row's unit type. Lines without an item
        /// return the price unchanged. For example, if the two StockRelation calls return 0.5 and
        /// 0.25, the factors are 2 and 4, so a price of 3 becomes 6 for ioLargeUnits and 24 for
        /// ioSellUnits, while ioCases and unknown units stay at 3.
        /// </summary>
        private double GetUnitPrice(double price) {
            if (this.InventID <= 0) {
                return price;
            }

            double unitSellRelation = 1.0 / Simply.Domain.Support.InventUnitsSupport.CreateToUnitHelper(this.ItemRecord, ((short)Sage.Simply.Common.InvUnit.ioCases)).StockRelation(true);
            double unitResellRelation = 1.0 / Simply.Domain.Support.InventUnitsSupport.CreateToUnitHelper(this.ItemRecord, ((short)Sage.Simply.Common.InvUnit.ioSellUnits)).StockRelation(false);
            double newPrice;

            switch (this.UnitType) {
                case ((short)Sage.Simply.Common.InvUnit.ioLargeUnits)://1:
                {
                    newPrice = ((unitSellRelation * price));
                    break;
                }
                case ((short)Sage.Simply.Common.InvUnit.ioCases)://2:
                default:
                {
                    newPrice = price;
                    break;
                }
                case ((short)Sage.Simply.Common.InvUnit.ioSellUnits)://3:
                {
                    newPrice = ((unitSellRelation * unitResellRelation * price));
                    break;
                }
            }

            // Every branch is cut to 4 decimals. That is why IsDefaultPrice can compare with exact
            // equality against prices produced here.
            return Sage.Simply.Common.MiscDll.DiscardDecs(newPrice, 4);
        }

        private double GetUnitPriceBasedOnDefault() {
            return GetUnitPrice(GetDefaultUnitPrice());
        }

        private bool IsDefaultPrice(double price) {
            return price == GetUnitPriceBasedOnDefault();
        }

        /// <summary>
        /// Non-inventory lines contribute nothing. Otherwise the result is the quantity in stock
        /// units, minus the original quantity when adjusting at the looked-up location, cut to 4
        /// decimals.
        /// </summary>
        private double GetLineItemQtyToCheck(Sage.Simply.Domain.Entities.Invent invent) {
            if (this.IsRecNonInventory()) {
                return 0;
            }

            double amtToCheck = 0;
          
            amtToCheck = Simply.Domain.Support.InventUnitsSupport.CreateToUnitHelper(invent, this.UnitType).ConvertToStockQuantity(this.InventID, this.Quantity);

            PurchasesModel model = ((PurchasesModel)(this.JournalBelong));

            if (this.InvoiceUtility.IsAdjustMode && model.LocationID == model.LookupInvLocID) {
                amtToCheck -= this.OriginalQty;
            }

            return Sage.Simply.Common.MiscDll.DiscardDecs(amtToCheck, 4);
        }

        /// <summary>
        /// Three checks are made for the item at the journal's location. The first fails when the
        /// location cost plus the home-currency expense of every line for the item goes below zero.
        /// The second fails when the resulting quantity is zero but cost would remain, with FIFO
        /// off. The third fails when the resulting quantity is negative. The first failure shows
        /// its alert and returns false.
        /// </summary>
        private bool IsLineValuesValid(Sage.Simply.Domain.Entities.Invent pInv, Sage.Simply.Domain.Entities.InventByLocation byLocation) {
            double newQtyOH = 0;
            double newQtyToCheck = 0;
            double origInv = 0;
            double newCost = 0;

            double otherLineValues = 0;
            double otherLinesQty = 0;
            PurchasesModel model = ((PurchasesModel)(this.JournalBelong));
            double lineValue = 0;

            // lineValue adds up every line for the item, including this one. The other-line
            // quantity and value totals leave this row out.
            foreach (PurchasesRow invrow in model.JournalLines) {
                if (invrow.InventID == this.InventID) {
                    if (invrow != this) {
                        otherLineValues += invrow.ExpenseAmount.Amount;
                        if (model.IsAdjustMode) {
                            otherLinesQty -= Simply.Domain.Support.InventUnitsSupport.CreateToUnitHelper(invrow.ItemRecord, invrow.UnitType).ConvertToStockQuantity(invrow.InventID, invrow.InLimbo);
                            otherLineValues -= invrow.OriginalCost;
                        }
                        else {
                            otherLinesQty += invrow.GetQuantityInStockUnit();
                        }
                    }
                    lineValue += invrow.ExpenseAmount.Amount;
                }
            }

            // The total is rounded in the journal currency first, then converted and rounded again
            // in home currency.
            lineValue = Sage.Simply.Common.MiscDll.DiscardDecs(lineValue, model.CurrencyUsed.DecPlace);
            if (model.IsForeignEntry) {
                lineValue = Sage.Simply.Common.MiscDll.DiscardDecs((lineValue * model.ExchRate), Sage.Simply.Domain.Entities.Currencies.Instance.GetHomeCurrencyDec());
            }

            if (Sage.Simply.Common.MiscDll.DiscardDecs((byLocation.CostStk + lineValue), Sage.Simply.Domain.Entities.Currencies.Instance.GetHomeCurrencyDec()) < 0
                        && !Sage.Simply.Domain.Entities.CompOther.Instance.AllowNegativeInventory) {
                Simply.Domain.Utility.SimplySystem.Instance.AlertInstance.StopAlert(new Simply.Domain.Utility.SimplyMessage(Simply.Domain.Utility.SimplyMessageId.eInvalidInventoryValue, "Error", "INVVALZERO"));
                return false;
            }
            
            // if we're not currently editing the price or qty
            // and item is tracked inventory
            // and not a service item
            newQtyToCheck = this.GetLineItemQtyToCheck(this.ItemRecord);
            newQtyOH = newQtyToCheck;
            // For example, with 2 units in stock, other lines totalling -1 and this line -3, the
            // resulting quantity is -2. That fails the negative-stock check below.
            newQtyOH = Sage.Simply.Common.MiscDll.DiscardDecs((byLocation.InStock + otherLinesQty + newQtyOH), 6);

            newCost = this.ExpenseAmount.Amount;
            // When adjusting at the same location, this line's original cost is taken out so that
            // it is not counted twice.
            if (model.IsAdjustMode && model.LocationID == model.LookupInvLocID) {
                newCost -= this.OriginalCost;
            }

            // If record originally committed, don't check quantity of item on hand
            if (newQtyOH == 0 && (byLocation.CostStk + newCost + otherLineValues) != 0 
                        && !Sage.Simply.Domain.Entities.CompOther.Instance.AllowNegativeInventory 
                        && !Sage.Simply.Domain.Entities.CompOther.Instance.InvFIFO) {
                // NALSIS-14195 never add alert if FIFO is on
                Simply.Domain.Utility.SimplySystem.Instance.AlertInstance.StopAlert(new Simply.Domain.Utility.SimplyMessage(Simply.Domain.Utility.SimplyMessageId.eInvalidValues, Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Error", "NOTENUFINV"), ((int)(Sage.Simply.Domain.Entities.AlertNdx.NOTENUFINV))));
                return false;
            }
            else   if ((Sage.Simply.Domain.Entities.CompOther.Instance.AllowNegativeInventory == false) && (newQtyOH < 0)) {
                // When locations are in use, the message names the journal location's group code.
                // Otherwise it gets an empty location.
                string sMsg = Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Error", Sage.Simply.Domain.Entities.CompOther.Instance.UseInvLocations ? "NONEGINV_LOC" : "NONEGINV");
                            
                sMsg = Simply.Domain.Support.InventUnitsSupport.ConstructNoNegAmtMsg(sMsg, this.ItemRecord, this.UnitType, byLocation.InStock, otherLinesQty, (Sage.Simply.Domain.Entities.CompOther.Instance.UseInvLocations ? Sage.Simply.Domain.Entities.Locations.Instance.GetInvLocInfoById(model.LocationID).GrpCode : ""));
                Simply.Domain.Utility.SimplySystem.Instance.AlertInstance.StopAlert(new Simply.Domain.Utility.SimplyMessage(Simply.Domain.Utility.SimplyMessageId.eNegativeInventory, sMsg));
                return false;
            }

            return true;
        }
        #endregion
    }
}
