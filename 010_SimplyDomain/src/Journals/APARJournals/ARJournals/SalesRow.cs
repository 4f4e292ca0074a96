/*
 * Holds one line of the sales journal grid and keeps its base price, discount percentage and net
 * Price consistent with the customer's price list, the journal currency and the item's selling
 * unit. Price edits pass through GetLineUnitPrice, CalcDiscountForNewPrice and GetPriceDecimal.
 * The IsDefaultBasePrice and IsDefaultUnitPrice flags record whether each value still matches the
 * list, and CheckDefaultPrice and unit changes depend on them. Quantity edits are checked against
 * stock at the journal's location, counting the same item on other lines, and may offer to build
 * the item. Time-slip lines carry billable entries, and CopyDataToITLines writes the row's pricing
 * into the saved lines.
 */
using System;
using System.Windows.Forms;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities.Support;

#pragma warning disable 1591

namespace Simply.Domain.Journals.APARJournals.ARJournals {
	/// <summary>
	/// Row of a data grid for the Sales Journal.
	/// </summary>
	public class SalesRow : APARInvoiceRow, ICloneable {
		/// <summary>
		/// Cost and on-hand figures read from the item's location record;
		/// ResetRowAfterInventoryChange refreshes them, and IsQuantityValid fills them only while
		/// either is still zero.
		/// </summary>
		private double m_itemCostStk, m_itemInStock, m_itemLastCost;
		private double m_basePrice, m_discPercent; // DiscPrice is the final price offered
		/// <summary>
		/// True while BasePrice still equals the price-list value; CheckDefaultPrice and
		/// SetPriceAfterUnitChanged only recompute values whose flag is set.
		/// </summary>
		private bool m_defaultBasePrice;
		/// <summary>
		/// Written straight to the field by GetLineUnitPrice so that adopting the customer's list
		/// does not mark the row edited.
		/// </summary>
		private int m_priceListID; // price list being used

		// for TimeSlip Description
		private bool m_timeSlipLine; // true only when TimeSlip Description
		private double m_TSPrice; // internal currency
		private double m_TSAmount; // internal currency, billable amount
		private int m_TSCurrencyID;

		// revenue amount, only available if invent is income invent type,
		// ie. inv.revenueacct is income type account
		private double m_revenue;
		// anything is in our paid type
		private short m_paidType;
		// for the unique monthly template
		private IAcctNum m_expenseAcct;
		private double m_creditCardExp;
		private IAcctNum m_creditCardAssetAcct;

		// INVENTLOT pool
		private InventLotList m_inventLotList;

		// INVOICE TimeSlip Job Entries
		private BasicList<TimeslipSalesEntry> m_TSEntries;

		// Current params
		double m_invAmt;
		/// <summary>
		/// Set once the build-from-bill-of-materials prompt has been shown for a stock shortfall
		/// that negative inventory allows, so IsQuantityValid does not ask again.
		/// </summary>
		bool m_isBuildAsked;

		/// <summary>
		/// The lot pool and time-slip list are created here and only emptied by Clear, so the same
		/// instances stay with the row.
		/// </summary>
		public SalesRow(InvoiceUtil invoiceUtil)
			: base(invoiceUtil) {
			m_inventLotList = new InventLotList();
			m_TSEntries = new BasicList<TimeslipSalesEntry>();
			AccountNum = VersionFactoryDomain.Instance.CreateARInvoiceRowAccountNum();
		}

		/// <summary>
		/// Written to the saved line's Cost field by CopyDataToITLines.
		/// </summary>
		public double InventAmount {
			get { return m_invAmt; }
			set { m_invAmt = value; }
		}

		public double ItemCostStk {
			get { return m_itemCostStk; }
			set { m_itemCostStk = value; }
		}

		public double ItemInStock {
			get { return m_itemInStock; }
			set { m_itemInStock = value; }
		}

		public double ItemLastCost {
			get { return m_itemLastCost; }
			set { m_itemLastCost = value; }
		}

		public BasicList<TimeslipSalesEntry> TimeslipEntries {
			get { return m_TSEntries; }
		}

		/// <summary>
		/// Negated when the row's account is a debit-type account, so the allocated amount has the
		/// opposite sign to RealAmount for those accounts.
		/// </summary>
		public override Money AmountToAlloc {
			get {
				if (AccountRanges.Instance.IsDebitType(AccountNum)) {
					return RealAmount * -1;
				} else {
					return RealAmount;
				}
			}
		}

		#region Properties mapping to JournalRecord

		/// <summary>
		/// The base unit price is the unit price of the item/service WITHOUT considering the discount that 
		/// the customer gets.
		/// </summary>
		public double BasePrice {
			get { return m_basePrice; }
			// The value is reduced to 4 decimals only when it differs from the stored one; any
			// change marks the row edited.
			set {
				if (m_basePrice != value) {
					m_basePrice = MiscDll.DiscardDecs(value, 4);
					IsEdited = true;
				}
			}
		}

		public double DiscPercent {
			get { return m_discPercent; }
			set {
				if (m_discPercent != value) {
					m_discPercent = value;
					IsEdited = true;
				}
			}
		}

		/// <summary>
		/// Is BasePrice the original base price for the Inventory Item.
		/// </summary>
		public bool IsDefaultBasePrice {
			get { return m_defaultBasePrice; }
			set { m_defaultBasePrice = value; }
		}

		public int PriceListID {
			get { return m_priceListID; }
			set {
				if (m_priceListID != value) {
					m_priceListID = value;
					IsEdited = true;
				}
			}
		}

		/// <summary>
		/// Revenue (Asset account) use for this row. This account should provide payment source for this row.
		/// Only used for timeslip invoice. Used for when transfer from income account to expense account.
		/// </summary>
		public Money RevenueAmt {
			// Only the amount is stored; the currency always comes from the journal when read.
			get { return new Money(m_revenue, JournalBelong.CurrencyUsed); }
			set { m_revenue = value.Amount; }
		}

		#region Properties for timeslip

		public bool IsTimeSlipLine {
			get { return m_timeSlipLine; }
			set {
				if (m_timeSlipLine != value) {
					m_timeSlipLine = value;
					IsEdited = true;
				}
			}
		}

		/// <summary>
		/// In internal currency.
		/// </summary>
		public double TSPrice {
			get { return m_TSPrice; }
			set { m_TSPrice = value; }
		}

		/// <summary>
		/// This is not the journal amount. This is for the client/invoice currency.
		/// </summary>
		public double TSAmount {
			get { return m_TSAmount; }
			set { m_TSAmount = value; }
		}

		public int TSCurrencyID {
			get { return m_TSCurrencyID; }
			set { m_TSCurrencyID = value; }
		}

		#endregion

		/// <summary>
		/// Paid type for this row. Stored as a property in sales journal.
		/// </summary>
		public short PaidType {
			get { return m_paidType; }
			set { m_paidType = Convert.ToInt16(value); }
		}

		/// <summary>
		/// Expense account for the monthly template
		/// </summary>
		public IAcctNum ExpenseAcct {
			get { return m_expenseAcct; }
			// The incoming account is cloned so that later changes to the caller's object do not
			// reach this row; a null value throws here.
			set { m_expenseAcct = value.Clone() as IAcctNum; }
		}

		/// <summary>
		/// Credit Card Amount
		/// Normally for this journal, we should take up the amount (AmountToAlloc), but by using this
		/// variable, we will allow user to change value of m_amount instead of having m_amount
		/// calculated with quantity * price.
		/// </summary>
		public Money CreditCardExp {
			get { return new Money(m_creditCardExp, JournalBelong.CurrencyUsed); }
			set { m_creditCardExp = value.Amount; }
		}

		/// <summary>
		/// Credit Card Asset Account
		/// </summary>
		public IAcctNum CreditCardAssetAcct {
			get { return m_creditCardAssetAcct; }
			set { m_creditCardAssetAcct = value.Clone() as IAcctNum; }
		}

		public InventLotList InventLotsList {
			get { return m_inventLotList; }
			set { m_inventLotList = value; }
		}

		public bool IsBuildAsked {
			get { return m_isBuildAsked; }
			set { m_isBuildAsked = value; }
		}

		#endregion Properties mapping to JournalRecord

		/// <summary>
		/// Overrides the QuantityUnitType within APARInvoiceRow
		/// </summary>
		public override InvUnit QuantityUnitType {
			get { return InvUnit.Sell; }
		}

		/// <summary>
		/// Restores defaults after the base reset: the regular price list, home currency for time
		/// slips, fresh empty accounts, and no discount or revenue. The serial-number transaction
		/// for the journal's book, the lot pool and the time-slip entries are emptied.
		/// </summary>
		public override void Clear() {
			base.Clear();
			m_basePrice = 0;
			m_discPercent = 0;
			// A cleared row counts as priced from the list until the user types a price.
			m_defaultBasePrice = true;
			m_priceListID = PriceLists.GetRegularPriceListId();
			m_timeSlipLine = false;
			m_TSAmount = 0;
			m_TSCurrencyID = CompOther.Instance.HomeCurrencyID;
			m_TSPrice = 0;
			m_revenue = 0;
			m_expenseAcct = VersionFactoryDomainData.Instance.CreateAccountNum();
			m_creditCardExp = 0;
			m_creditCardAssetAcct = VersionFactoryDomainData.Instance.CreateAccountNum();
			m_isBuildAsked = false;
			m_invAmt = 0;

			SerialNumTransac.Clean(JournalBelong.BookID);
			InventLotsList.CleanLots();
			m_TSEntries.Clear();
			AccountNum = VersionFactoryDomain.Instance.CreateARInvoiceRowAccountNum();
		}

		#region PriceList

		/// <summary>
		/// Builds the price choices for the row's item in the journal currency. Lists without a
		/// description are skipped. Each entry shows the converted unit price to 4 decimals, two
		/// tabs, the list name and one of two language strings, the first used when the journal is
		/// in home currency or the price was entered for that currency.
		/// </summary>
		public ListItemCollection CreatePriceList() {
			ListItemCollection list = new ListItemCollection();

			InvPriceList infoList = new InvPriceList();
			infoList.Load(new Sage.Simply.DataAccess.EntityFilters.InvtPriceByInvtAndCurrencyFilter(InventID, InvoiceUtility.APARJournal.CurrencyUsed.ID));

			string desc;
			string line2 = SimplyLanguage.Instance.GetString("Ledger", "INV_PRICELIST");
			string line1 = SimplyLanguage.Instance.GetString("Ledger", "INV_EXCHRATE");

			foreach (InvPrice price in infoList) {
				desc = PriceLists.Instance.GetPriceListString(price.PrcListId);
				if (desc != "") {
					double unitPrice = GetInvItemUnitPrice(price);
					bool isHome = InvoiceUtility.APARJournal.CurrencyUsed.IsHome || price.Specified;

					desc = SimplyFormat.FormatNegFloat(unitPrice, 4, 4) + "\t\t"
						+ desc + " (" + (isHome ? line2 : line1) + ")";
					SalesPrice sales = new SalesPrice(desc, price.PrcListId, unitPrice);
					list.AddOneItem(sales);
				}
			}
			return list;
		}

		/// <summary>
		/// Picking a SalesPrice from the dropdown counts as a list price; any other value must be a
		/// boxed double, which is unboxed as the typed price. The base price loses its default
		/// status in both cases.
		/// </summary>
		public override double GetNewPrice(object newPriceData) {
			SalesPrice price = newPriceData as SalesPrice;
			IsDefaultBasePrice = false;

			if (price != null) {
				IsDefaultUnitPrice = true;
				return price.Price;
			} else {
				IsDefaultUnitPrice = false;
				return (double)newPriceData;
			}
		}

		#endregion

		/// <summary>
		/// Entries are appended and TSAmount accumulates onto its current value, so two lines
		/// billing 40 and 60 add 100. TSCurrencyID and TSPrice end up with the last line's values.
		/// </summary>
		public void LoadTSEntries(int itRecID, short lineNum) {
			TimeSlipLineList tempList = new TimeSlipLineList();
			tempList.Load(new Sage.Simply.DataAccess.EntityFilters.TSLineByITRecIDAndLineNumFilter(itRecID, lineNum));

			TimeslipSalesEntry entry;
			foreach (TimeSlipLine line in tempList) {
				entry = new TimeslipSalesEntry();
				TSCurrencyID = line.CurrencyID;
				TSAmount += line.BillableAmount;
				TSPrice = line.Price;

				entry.Amount = line.BillableAmount;
				entry.AmountInv = line.InvoicedAmount;
				entry.TSLineID = line.TimeSlipLineID;
				entry.TSRecID = line.TimeSlipRecordID;
				entry.AuditStamp = line.AuditStamp;
				TimeslipEntries.Add(entry);
			}
		}

		/// <summary>
		/// Returns false only for a percentage outside 0 to 100, after a stop alert; an unchanged
		/// value returns true at once. Example: BasePrice 20.00 with 15 gives 20 × 0.85 = 17, kept
		/// to 2 decimals because 20.00 has none beyond cents.
		/// </summary>
		public bool SetupNewDiscount(double newDiscount) {
			if (newDiscount == DiscPercent) {
				// do nothing
				return true;
			}

			if (newDiscount < 0 || newDiscount > 100) {
				SimplySystem.Instance.AlertInstance
					.StopAlert(new SimplyMessage(SimplyMessageId.VALIDATION_ERR, "Error", "ERR_SJ_DISCPER"));
				return false;
			}

			DiscPercent = newDiscount;
			Price = MiscDll.DiscardDecs(BasePrice * (1 - DiscPercent / 100), GetPriceDecimal(BasePrice));
			IsDefaultUnitPrice = IsDefaultPrice(Price, false);

			double quantity = GetQuantityToCalculate();
			// With no quantity there is no amount or tax to recalculate, so only the price fields
			// change.
			if (quantity == 0) {
				return true;
			}

			// Serial-numbered items also carry the new price as the serial transaction's unit
			// cost.
			if (ItemRecord.SerialNum) {
				SerialNumTransac.NewUnitCost = Price;
			}
			CalculateAmountAndTax(quantity);
			return true;
		}

		/// <summary>
		/// Sets the undiscounted price from a dropdown choice or a typed double and derives the net
		/// Price. The unit-price flag is cleared first and set again by SetDefaultForNewPrice only
		/// if the new Price matches the list.
		/// </summary>
		public void SetupNewBasePrice(object newPriceData) {
			double newPrice;
			SalesPrice price = newPriceData as SalesPrice;

			if (price != null) {
				IsDefaultBasePrice = true;
				newPrice = price.Price;
			} else {
				IsDefaultBasePrice = false;
				newPrice = (double)newPriceData;
			}

			IsDefaultUnitPrice = false;
			if (newPrice == BasePrice) {
				return;
			}

			double quantity = GetQuantityToCalculate();
			// On a fresh line (no quantity, base price or discount) the customer's standard
			// discount is applied first. Example: new price 50 with a standard discount of 10
			// gives Price 45.
			if (quantity == 0 && BasePrice == 0 && DiscPercent == 0) {
				DiscPercent = (InvoiceUtility.APARJournal.CurrentAPARLedger as Customer).StdDisc;
			}
			BasePrice = newPrice;
			Price = MiscDll.DiscardDecs(newPrice * (1 - DiscPercent / 100), GetPriceDecimal(BasePrice));
			SetDefaultForNewPrice();

			if (quantity != 0) {
				CalculateAmountAndTax(quantity);
			}
		}

		/// <summary>
		/// MemberwiseClone copies fields shallowly, so the clone shares the lot list and time-slip
		/// entry list with this row.
		/// </summary>
		public virtual object Clone() {
			object clone = MemberwiseClone();
			return clone;
		}

		/// <summary>
		/// Re-reads the list price with both flags set, the unit price counting as default only
		/// when there is no discount. Without a quantity, a time-slip line with no TSPrice takes
		/// its billable TSAmount, divided by the exchange rate when the slip currency differs: 130
		/// at rate 1.3 gives 100. A zero rate gives a zero amount.
		/// </summary>
		public void UpdateItemPrice() {
			IsDefaultBasePrice = true;
			IsDefaultUnitPrice = (DiscPercent == 0);
			GetLineUnitPrice(false, true, IsDefaultUnitPrice);

			double quantity = GetQuantityToCalculate();
			if (quantity != 0) {
				LineAmount = new Money(Price * quantity, JournalBelong.CurrencyUsed);
			} else if (IsTimeSlipLine && TSPrice == 0) {
				if (TSCurrencyID != JournalBelong.CurrencyUsed.ID) {
					if (JournalBelong.ExchRate == 0) {
						LineAmount = new Money(JournalBelong.CurrencyUsed);
					} else {
						LineAmount = new Money(TSAmount / JournalBelong.ExchRate, JournalBelong.CurrencyUsed);
					}
				} else {
					LineAmount = new Money(TSAmount, JournalBelong.CurrencyUsed);
				}
			}
			// RealAmount is refreshed from LineAmount even when neither branch above changed
			// LineAmount.
			RealAmount = LineAmount;
			CalculateLineTax();
		}

		/// <summary>
		/// When the base class resets the first line for a new customer, that customer's standard
		/// discount is loaded. IsEdited is cleared afterwards because the DiscPercent setter marks
		/// the row edited.
		/// </summary>
		public override bool ResetFirstLineForAPARChange() {
			if (base.ResetFirstLineForAPARChange()) {
				DiscPercent = (InvoiceUtility.APARJournal.CurrentAPARLedger as Customer).StdDisc;
				IsEdited = false;
			}
			return false;
		}

		#region Save data in SalesRows to ITLines

		/// <summary>
		/// With line discounts enabled both records get the base price, discount and base-price
		/// flag. Otherwise the net Price is stored as the base price with a zero discount and the
		/// unit-price flag.
		/// </summary>
		public override void CopyDataToITLines(ITRLine recLine, InvoiceLookupLine lookupLine) {
			base.CopyDataToITLines(recLine, lookupLine);

			lookupLine.TSLine = IsTimeSlipLine;
			recLine.Cost = InventAmount;

			if (VersionFactoryDomain.Instance.CalcCenLineDiscount()) {
				recLine.BasePrice = lookupLine.BasePrice = BasePrice;
				recLine.LineDisc = lookupLine.LineDisc = DiscPercent;
				recLine.DefBsPric = IsDefaultBasePrice;
			} else {
				recLine.BasePrice = lookupLine.BasePrice = Price;
				recLine.LineDisc = lookupLine.LineDisc = 0;
				recLine.DefBsPric = IsDefaultUnitPrice;
			}
			recLine.PrcListId = PriceListID;
			recLine.LotList = InventLotsList;
		}

		#endregion

		#region No Current Usage

		/// <summary>
		/// No current purchase order usage
		/// </summary>
		public override bool IsInventoryDecreasing(double quantity) {
			// A positive quantity sells stock out and a negative one returns it.
			return quantity > 0;
		}

		/// <summary>
		/// No current purchase order usage
		/// </summary>
		public override bool IsInventoryIncreasing() {
			return Quantity < 0;
		}

		/// <summary>
		/// Reloads the item and its quantity and cost at the new location. A positive quantity of a
		/// serial-numbered item discards the new lots already picked, since they belonged to the
		/// old location.
		/// </summary>
		public override void ResetForLocationChange(int oldLocation, int newLocation) {
			ItemRecord.Load(InventID);
			InvtByLocation.GetQtyCostOneLoc(InventID, newLocation);
			if (ItemRecord.SerialNum && Quantity > 0) {
				SerialNumTransac.NewInvLots.CleanLots();
			}
		}

		#endregion

		#region Timeslip Functions

		/// <summary>
		/// Balances the TimeSlip Job entries. 
		/// </summary>
		public void BalanceTimeSlipEntries(double salesJourAmount, bool allZeroAmounts) {
			// Home-currency decimals are used for every rounding below, whatever the journal
			// currency.
			double allJobInvAmt = 0.0;
			short decimals = Currencies.Instance.GetHomeCurrencyDec();

			// get total TS line entries
			if (!allZeroAmounts)
				foreach (TimeslipSalesEntry entry in TimeslipEntries)
					allJobInvAmt += entry.AmountInv;

			allJobInvAmt = MiscDll.DiscardDecs(allJobInvAmt, decimals);

			// The decimal accuracy is the issue.  When money and doubles get converted
			// the numbers can end up a negative small value -8.8818364964424925E-15 when really the 
			// number should be 0.  The double values are not changed because that would cause more issues 
			// during many calculations, so the total is rounded to the home currency decimals and compared.

			if (allJobInvAmt != salesJourAmount) {
				double percent;

				// calculate the difference by cent
				if (allZeroAmounts) {
					percent = MiscDll.DiscardDecs(salesJourAmount, decimals);
				} else {
					// The difference is taken between magnitudes, so a positive result means the
					// entries' total is larger than the journal amount and must shrink toward
					// zero.
					percent = MiscDll.DiscardDecs(MiscDll.Fabs(allJobInvAmt), decimals) -
							  MiscDll.DiscardDecs(MiscDll.Fabs(salesJourAmount), decimals);
				}
				// Converts the difference to a count of cents: 0.03 becomes 3. Each pass of the
				// loops below moves centsLeft one step toward zero, so the loop ends once that many cents
				// have been spread across the entries.
				int centsLeft = Convert.ToInt32(MiscDll.DiscardDecs((percent * 100), 0));

				// go through the line entries and add or subtract a cent
				while(centsLeft != 0 && TimeslipEntries.Count > 0) {
					// Cents go round-robin from the first entry. If the difference has more cents
					// than there are entries, the outer while starts a new round. An empty entry
					// list leaves the difference unspread.
					for(int j = 0; j < TimeslipEntries.Count && centsLeft != 0; ++j) {
						TimeslipSalesEntry entry = TimeslipEntries[j];

						// subtract a cent
						if (percent > 0) {
							entry.AmountInv += (allJobInvAmt > 0 ? -.01 : .01);
							--centsLeft;
						}
						// add a cent
						else {
							entry.AmountInv += (allJobInvAmt > 0 ? .01 : -.01);
							++centsLeft;
						}
					}
				}
			}
		}

		#endregion

		#region Override functions from InvoiceRow class
			
		/// <summary>
		/// Recomputes the list price for whichever values still carry a default flag and, if one
		/// changed, asks the user. Yes recalculates LineAmount from Quantity in invoice mode or
		/// Ordered otherwise, to 4 decimals, and returns true. No restores both old values and
		/// clears both flags, so later calls stop at the flag check below.
		/// </summary>
		public override bool CheckDefaultPrice(bool lookup, bool invoiceMode) {
			double oldPrice = 0;
			double oldBasePrice = 0;
			string priceChangedFormat = "";
			string oldPriceText = "";
			string newPriceText = "";
			string warningMessage = "";

			// An invalid list on the row leaves the prices untouched.
			if (!PriceLists.Instance.IsPriceListValid(PriceListID)) {
				return false;
			}

			PriceList priceList = PriceLists.Instance.GetPriceList(PriceListID);

			if (!IsDefaultUnitPrice && !IsDefaultBasePrice) {
				return false;
			}

			oldPrice = Price;
			oldBasePrice = BasePrice;
			GetLineUnitPrice(false, IsDefaultBasePrice, IsDefaultUnitPrice);
			if ((IsDefaultUnitPrice && Price != oldPrice) || (IsDefaultBasePrice && BasePrice != oldBasePrice)) {
				// The message reports the unit price when it is a default value and the base price
				// otherwise.
				if (IsDefaultUnitPrice) {
					priceChangedFormat = SimplyLanguage.Instance.GetString("Salorder", "OEPRICECHANGED");
					oldPriceText = SimplyFormat.FormatFloat(oldPrice, 4, 12);
					newPriceText = SimplyFormat.FormatFloat(Price, 4, 12);
				} else {
					priceChangedFormat = SimplyLanguage.Instance.GetString("Salorder", "OEBASEPRICECHANGED");
					oldPriceText = SimplyFormat.FormatFloat(oldBasePrice, 4, 12);
					newPriceText = SimplyFormat.FormatFloat(BasePrice, 4, 12);
				}
				warningMessage = String.Format(priceChangedFormat, priceList.DescInCurrLang, oldPriceText, newPriceText);

				if (SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.NONE, warningMessage)) == AlertResult.Yes) {
					if (invoiceMode) {
						LineAmount = new Money(MiscDll.DiscardDecs(Quantity * Price, 4));
					} else {
						LineAmount = new Money(MiscDll.DiscardDecs(Ordered * Price, 4));
					}

					return true;
				}
				Price = oldPrice;
				BasePrice = oldBasePrice;
				IsDefaultUnitPrice = false;
				IsDefaultBasePrice = false;
				return false;
			}

			return false;
		}

		public override bool IsValidLine(GridValidEventArgs e) {
			if (!base.IsValidLine(e)) {
				return false;
			}
			// Pointing the event at the quantity column lets the grid return the user to the
			// quantity cell.
			if (!IsQuantityValid(Quantity, false)) {
				e.CurrentItem = (InvoiceUtility as APARInvoiceUtil).QuantityGridColumnID;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Only the ordered and remaining quantities are taken from the order or quote line.
		/// </summary>
		public override void UpdateRowFromImportOrderLine(OrderQuoteLine line) {
			Ordered = line.Ordered;
			BackOrdered = line.Remaining;
		}

		#endregion

		#region Private and protected methods

		/// <summary>
		/// Picking a new item drops any time-slip link and build prompt, restores the default price
		/// flags, caches cost and stock from InvtByLocation, and recomputes the amount from
		/// Quantity on invoices or Ordered otherwise, at home-currency decimals.
		/// </summary>
		protected override void ResetRowAfterInventoryChange() {
			base.ResetRowAfterInventoryChange();
			if (IsTimeSlipLine) {
				TimeslipEntries.Clear();
				IsTimeSlipLine = false;
			}
			IsBuildAsked = false;

			IsDefaultBasePrice = true;
			IsDefaultUnitPrice = (DiscPercent == 0);

			ItemCostStk = InvtByLocation.CostStk;
			ItemInStock = InvtByLocation.InStock;

			double quantity = ((JournalBelong as InvoiceModel).IsInvoice ? Quantity : Ordered);
			LineAmount = new Money(MiscDll.DiscardDecs(quantity * Price, Currencies.Instance.GetHomeCurrencyDec()));
		}

		/// <summary>
		/// The amount goes to RealAmount only; LineAmount is left as it is.
		/// </summary>
		protected override void SetAmount(Money amount) {
			RealAmount = amount;
		}

		protected override bool IsNewQuantityValid(double newQuantity) {
			if (!base.IsNewQuantityValid(newQuantity)) {
				return false;
			}
			if (!IsQuantityValid(newQuantity, true)) {
				return false;
			}
			return true;
		}

		protected override bool ShouldResetLineTaxToDefault() {
			// Tax resets to default only when, besides the base conditions, the row has no base
			// price and no revenue amount.
			return base.ShouldResetLineTaxToDefault() && BasePrice == 0 && RevenueAmt.Zero();
		}

		/// <summary>
		/// A typed net price derives the discount from the current base price, then may raise, but
		/// never clear, the default flags.
		/// </summary>
		protected override void SetPriceRelatedValue(double newPrice) {
			Price = newPrice;
			CalcDiscountForNewPrice(newPrice);
			SetDefaultForNewPrice();
		}

		protected override void ValidateOrderQuoteLineAccountNumber() {
			int ndx = 0;
			// An account missing from the account list is reported and blanked only when the line
			// carries an amount; a zero-amount line keeps it.
			if (!AccountListRecMgr.Instance.FindNdxByAcctNum(AccountNum, ref ndx)) {
				if (LineAmount.NotZero()) {
					SimplySystem.Instance.AlertInstance.StopAlert(
						new SimplyMessage(SimplyMessageId.ENTRY_ERROR_4, "Salorder", "OENOACCT"));
					AccountNum = VersionFactoryDomainData.Instance.CreateAccountNum(0, 0);
				}
			}
		}

		protected override void FillUnitInformation(int language) {
			Unit = ItemRecord.GetSellUnitByLang(language);
			UnitType = (short)InvUnit.Sell;
		}
	
		protected override void FillPriceInformation() {
			DiscPercent = (InvoiceUtility.APARJournal.CurrentAPARLedger as Customer).StdDisc;
			// The customer's price list is adopted. With line discounts on, the list price becomes
			// BasePrice and Price gets the customer's standard discount; with them off, Price is
			// the list price and the discount is zero.
			GetLineUnitPrice(true, true, !VersionFactoryDomain.Instance.CalcCenLineDiscount());
		}

		protected override IAcctNum GetInventLinkedAccountToSet() {
			return ItemRecord.RevenueAccount;
		}

		protected override Domain.SalesTax.TaxCalculator CreateTaxCalculator() {
			return new Domain.SalesTax.SalesTaxCalculator(InvoiceUtility.APARJournal.APARLedgerID, InvtExempt);
		}

		protected override bool IsDifferentUnit(short unitType, string unitName) {
			// Time-slip lines never count as a unit change.
			return base.IsDifferentUnit(unitType, unitName) && !IsTimeSlipLine;
		}

		/// <summary>
		/// Only price values still flagged as defaults are scaled by the new-to-old unit ratio; a
		/// zero old ratio is treated as 1 to avoid dividing by zero. Example: base 10 per unit
		/// moving from ratio 1 to 12 gives 120, and a 5% discount gives Price 114.
		/// </summary>
		protected override void SetPriceAfterUnitChanged(double oldUnitRelation) {
			if (IsRecNonInventory()) {
				return;
			}
			if (!IsDefaultBasePrice && !IsDefaultUnitPrice) {
				return;
			}

			if (oldUnitRelation == 0) {
				oldUnitRelation = 1;
			}
			if (IsDefaultBasePrice) {
				BasePrice = BasePrice * UnitRelation / oldUnitRelation;
				Price = MiscDll.DiscardDecs(BasePrice * (1 - DiscPercent / 100), GetPriceDecimal(BasePrice));
			} else {
				Price = Price * UnitRelation / oldUnitRelation;
				// When only the unit price was a default, the base price is rebuilt from it by
				// undoing the discount.
				BasePrice = Price / (1 - DiscPercent / 100);
			}
		}

		/// <summary>
		/// The price is derived from the typed amount: 90 over a quantity of 4 gives 22.5. Unlike
		/// SetPriceRelatedValue, both flags are recomputed here and can become false.
		/// </summary>
		protected override void SetPriceByNewAmount(double quantity) {
			Price = LineAmount.Amount / quantity;
			CalcDiscountForNewPrice(Price);
			IsDefaultBasePrice = IsDefaultPrice(BasePrice, true);
			IsDefaultUnitPrice = IsDefaultPrice(Price, false);
		}

		protected override void LoadOrderQuoteBasePriceDiscPercent(OrderQuoteLine orderQuoteLine) {
			// With line discounts on, the order line is read as an SOLine for its base price and
			// discount; otherwise its net price is taken with no discount.
			if (VersionFactoryDomain.Instance.CalcCenLineDiscount()) {
				BasePrice = ((SOLine)orderQuoteLine).BasePrice;
				DiscPercent = ((SOLine)orderQuoteLine).LineDisc;
			} else {
				BasePrice = orderQuoteLine.Price;
				DiscPercent = 0;
			}
		}

		protected override void LoadOrderQuotePriceList(OrderQuoteLine orderQuoteLine) {
			PriceListID = ((SOLine)orderQuoteLine).PrcListId;
			// A missing, non-positive or invalid list falls back to the current customer's price
			// list.
			if (PriceListID <= 0 || !PriceLists.Instance.IsPriceListValid(PriceListID)) {
				PriceListID = ((SalesModel)JournalBelong).CurrentCustomer.PriceListId;
			}
		}

		protected override void LoadOrderQuoteDefaultPriceInfo(OrderQuoteLine orderQuoteLine) {
			base.LoadOrderQuoteDefaultPriceInfo(orderQuoteLine);
			IsDefaultBasePrice = VersionFactoryDomain.Instance.CalcCenLineDiscount() ?
				((SOLine)orderQuoteLine).DefBsPric : orderQuoteLine.DefPrc;
		}

		protected override void SetDefaultDiscount(double oldQty) {
			// Same first-entry rule as SetupNewBasePrice: the standard discount applies only when
			// quantity, base price and discount are all zero.
			if (oldQty == 0 && BasePrice == 0 && DiscPercent == 0) {
				DiscPercent = ((SalesModel)JournalBelong).CurrentCustomer.StdDisc;
			}
		}

		protected override void UpdateInLimboForItemQuantity(double quantity) {
			// Only positive quantities are recorded as pending against the item.
			if (quantity > 0) {
				InventListRecMgr.Instance.UpdateInLimbo(InventID, quantity, false);
			}
		}
	
		protected override void HandleInvItemAtLoadingOrderQuote(OrderQuoteLine orderQuoteLine,
			Support.UnitConversionHelperBase unitHelper) {
			if (orderQuoteLine.InvItem) {
				int ndx = 0;
				// An item no longer found in the inventory list leaves the row with no item. A
				// found inventory item with a positive quantity has that quantity, converted to
				// stock units, recorded as pending.
				if (InventID != 0 && InventListRecMgr.Instance.FindNdxById(InventID, ref ndx)) {
					IsService = ItemRecord.Service;
					if (!IsRecNonInventory() && Quantity > 0) {
						InLimbo = unitHelper.ConvertToStockQuantity(InventID, Quantity);
						InventListRecMgr.Instance.UpdateInLimbo(InventID,
							unitHelper.ConvertToStockQuantity(InventID, Quantity), true);
					}
				} else { // Fail to find the invt id from INV
					InventID = 0;
				}
			}
		}

		protected override void CheckLineAmtAtLoadingOrderQuote(OrderQuoteLine orderQuoteLine,
			bool lookupMode, bool isOrder, bool isQuote) {
			// Freight lines and lookups skip the check; invoice mode applies when the source is
			// neither an order nor a quote. When the user accepts a changed list price, the new
			// amount is written back to the order line.
			if (!orderQuoteLine.HaveFreight && !lookupMode) {
				if (CheckDefaultPrice(false, !isOrder && !isQuote)) {
					orderQuoteLine.Amount = LineAmount.Amount;
				}
			}
		}

		#endregion

		#region Helper Functions

		/// <summary>
		/// Retrieves the correct price from the invoice item record.  If its a foreign currency, will get
		/// the price correctly and then adjust it to the home currency exchange rate.
		/// </summary>
		/// <param name="price">Inventory Item Price record</param>
		/// <returns>Home currency price after making adjustments.</returns>
		private double GetInvItemUnitPrice(InvPrice price) {
			// client currency is home currency
			if (InvoiceUtility.APARJournal.CurrencyUsed.IsHome) {
				return Support.InventUnitsSupport.CreateToUnitHelper(ItemRecord, UnitType).ConvertFromSellPrice(InventID, price.Price);
			}
			// have foreign price and use it
			if (CompOther.Instance.UseForeignPrice && price.Specified) {
				return Support.InventUnitsSupport.CreateToUnitHelper(ItemRecord, UnitType).ConvertFromSellPrice(InventID, price.Price);
			}
			// home currency price x exchange rate
			if (InvoiceUtility.APARJournal.ExchRate == 0) {
				return 0;
			}
			InvPrice homePrice = new InvPrice(InventID, CompOther.Instance.HomeCurrencyID, price.PrcListId);
			if (!homePrice.Load()) {
				return 0;
			}
			return MiscDll.DiscardDecs(Support.InventUnitsSupport.CreateToUnitHelper(ItemRecord, UnitType).
				ConvertFromSellPrice(InventID, homePrice.Price) / InvoiceUtility.APARJournal.ExchRate, 4);
		}

		/// <summary>
		/// Reads the list price for the item, journal currency and either the row's list or, when
		/// setPriceListId is set, the customer's. A missing price record leaves the row unchanged,
		/// and the customer's list is adopted only after a price was found.
		/// </summary>
		private void GetLineUnitPrice(bool setPriceListId, bool useDefBase, bool useDefPrice) {
			int newPriceListId = setPriceListId ? (InvoiceUtility.APARJournal.CurrentAPARLedger as Customer).PriceListId : PriceListID;
			InvPrice defPrice = new InvPrice(InventID, InvoiceUtility.APARJournal.CurrencyUsed.ID, newPriceListId);
			if (!defPrice.Load()) {
				return;
			}

			double unitPrice = 0;
			// Time-slip lines price from TSPrice rather than the item list, divided by the
			// exchange rate only when the journal is foreign and the slip is in a different
			// currency.
			if (!IsTimeSlipLine) {
				unitPrice = GetInvItemUnitPrice(defPrice); // take care of foreign/home currency
			} else {
				if (InvoiceUtility.APARJournal.CurrencyUsed.IsHome) {
					unitPrice = TSPrice;
				} else {
					if (TSCurrencyID != InvoiceUtility.APARJournal.CurrencyUsed.ID) {
						unitPrice = (InvoiceUtility.APARJournal.ExchRate == 0) ? 0 :
							MiscDll.DiscardDecs(TSPrice / InvoiceUtility.APARJournal.ExchRate, 4);
					} else {
						unitPrice = TSPrice;
					}
				}
			}

			// With line discounts on: both flags take the list price as base and net with no
			// discount; base only keeps the discount and derives Price; otherwise Price is set and
			// the discount derived. With them off, BasePrice mirrors Price and the discount is
			// zero.
			if (VersionFactoryDomain.Instance.CalcCenLineDiscount()) {
				if (useDefBase && (useDefPrice != false)) {
					BasePrice = unitPrice;
					Price = unitPrice;
					DiscPercent = 0;
				} else if (useDefBase) {
					BasePrice = unitPrice;
					Price = MiscDll.DiscardDecs(BasePrice * (1 - DiscPercent / 100), GetPriceDecimal(BasePrice));
				} else { // !useDefBase
					Price = unitPrice;
					CalcDiscountForNewPrice(Price);
				}
			} else {
				if (useDefPrice) {
					Price = unitPrice;
				}
				BasePrice = Price;
				DiscPercent = 0;
			}

			if (setPriceListId) {
				m_priceListID = newPriceListId;
			}
		}

		/// <summary>
		/// A price at or above the base price's magnitude becomes the new base with no discount.
		/// Otherwise the discount is the shortfall as a percentage to 2 decimals: base 20 and price
		/// 15 give 25. If base and Price differ in sign, the base is flipped first, so base 20 and
		/// price −15 also give 25.
		/// </summary>
		private void CalcDiscountForNewPrice(double newPrice) {
			if (VersionFactoryDomain.Instance.CalcCenLineDiscount()) {
				if (MiscDll.Fabs(newPrice) >= MiscDll.Fabs(BasePrice)) {
					BasePrice = newPrice;
					DiscPercent = 0;
				} else {
					if (BasePrice * Price < 0) {
						BasePrice *= -1;
					}
					DiscPercent = MiscDll.DiscardDecs((BasePrice - newPrice) / BasePrice * 100, 2);
				}
			} else {
				BasePrice = newPrice;
				DiscPercent = 0;
			}
		}

		/// <summary>
		/// Returns how many decimals the price's fractional part needs, between 2 and 4, after
		/// reducing it to 4 decimals: 12.5 gives 2 (50 is whole), 12.345 gives 3 (34.5 is not, 345
		/// is) and 12.3456 gives 4. The sign is ignored.
		/// </summary>
		private short GetPriceDecimal(double price) {
			double decimalPoint = price - Math.Truncate(price);
			decimalPoint = MiscDll.DiscardDecs(decimalPoint, 4);
			decimalPoint = Math.Abs(decimalPoint);
			decimalPoint = MiscDll.DiscardDecs(decimalPoint, 4);

			double shifted = MiscDll.DiscardDecs((decimalPoint * 100), 4);
			if (shifted - Math.Truncate(shifted) == 0) {
				return 2;
			}
			shifted = MiscDll.DiscardDecs((decimalPoint * 1000), 4);
			if (shifted - Math.Truncate(shifted) == 0) {
				return 3;
			}
			return 4;
		}

		/// <summary>
		/// Compares a value with the list price by recomputing it on a clone, so this row's prices
		/// are left untouched. The clone shares this row's lists, which GetLineUnitPrice does not
		/// change. An invalid price list always gives false.
		/// </summary>
		internal bool IsDefaultPrice(double price, bool checkBasePrice) {
			// copy current row value to a temporary variable (tmpRow) for price comparison calculation
			SalesRow tmpRow = Clone() as SalesRow;

			if (!PriceLists.Instance.IsPriceListValid(PriceListID)) {
				return false;
			}

			// Without line discounts only the net price can be a list price, whatever
			// checkBasePrice asks.
			if (!VersionFactoryDomain.Instance.CalcCenLineDiscount()) {
				tmpRow.GetLineUnitPrice(false, true, true);
				return (tmpRow.Price == price);
			}

			if (checkBasePrice) {
				tmpRow.GetLineUnitPrice(false, true, false);
				return (tmpRow.BasePrice == price);
			} else {
				tmpRow.GetLineUnitPrice(false, false, true);
				return (tmpRow.Price == price);
			}
		}

		/// <summary>
		/// The flags are OR-ed, so a value already marked default stays marked even if it no longer
		/// matches.
		/// </summary>
		private void SetDefaultForNewPrice() {
			IsDefaultBasePrice |= IsDefaultPrice(BasePrice, true);
			IsDefaultUnitPrice |= IsDefaultPrice(Price, false);
		}

		/// <summary>
		/// Offering a build needs a handler on the journal, an item with a positive build quantity,
		/// inventory not hidden in preferences and a user allowed to edit inventory journals.
		/// </summary>
		private bool CanAskForBOM() {
			return (JournalBelong as SalesModel).AskBOMBuildItem != null &&
					ItemRecord.BuildQty > 0 && !UserPreference.Instance.HideINV && User.Instance.CanEditInventoryJournals();
		}

		private void AskBuildItem(InventByLocation byLocation, double otherQty, double newQty) {
			SalesModel journal = JournalBelong as SalesModel;
			string message = SimplyLanguage.Instance.GetString("Error",
				CompOther.Instance.UseInvLocations ? "NONEGINVBLD_LOC" : "NONEGINVBLD");

			message = Support.InventUnitsSupport.ConstructNoNegAmtMsg(message, ItemRecord, UnitType, byLocation.InStock,  otherQty,
				CompOther.Instance.UseInvLocations ? Locations.Instance.GetInvLocInfoById(journal.LocationID).GrpCode : "");

			journal.AskBOMBuildItem.AskBuildItemFromBOM(journal, new SimplyMessage(SimplyMessageId.NONE, message),
				InventID, newQty + otherQty - byLocation.InStock); // reassemble number of items
		}

		/// <summary>
		/// Sums the same item on every other row in stock units. In adjust mode at the original
		/// location each row's original quantity is subtracted, so only its change from the
		/// original counts.
		/// </summary>
		private double GetOtherQuantityInInvoice() {
			if (InventID <= 0) {
				return 0;
			}

			SalesModel journal = JournalBelong as SalesModel;
			double quantity = 0;

			// check stock for all subsequent lines
			foreach (SalesRow row in journal.JournalLines) {
				if ((row != this) && (row.InventID == InventID)) {
					quantity += row.GetQuantityInStockUnit();
					if (journal.IsAdjustMode && (journal.LocationID == journal.LookupInvLocID)) {
						quantity -= row.OriginalQty;
					}
				}
			}

			return quantity;
		}

		/// <summary>
		/// Non-positive quantities and non-inventory rows always pass. In adjust mode at the
		/// original location only the increase over the original quantity is checked. A shortfall
		/// past the allowed limit offers a build or shows the quantity error and fails. A shortfall
		/// that negative inventory still allows offers a build once and passes.
		/// </summary>
		private bool IsQuantityValid(double quantity, bool setCost) {
			if (quantity <= 0 || IsRecNonInventory()) {
				return true;
			}

			SalesModel journal = JournalBelong as SalesModel;
			if (journal.IsAdjustMode) {
				if (journal.LookupInvLocID == journal.LocationID) {
					// The original quantity is held in stock units, so it is converted to the
					// row's unit before subtracting.
					quantity -= Support.InventUnitsSupport.CreateToUnitHelper(ItemRecord, UnitType).ConvertFromStockQuantity(InventID, OriginalQty);
				}
				quantity = MiscDll.DiscardDecs(quantity, 6);
				if (quantity <= 0) {
					return true;
				}
			}
			double otherQty = GetOtherQuantityInInvoice();
			InventByLocation byLocation = new InventByLocation();
			byLocation.GetQtyCostOneLoc(InventID, journal.LocationID);
			double newQty = Support.InventUnitsSupport.CreateToUnitHelper(ItemRecord, UnitType).ConvertToStockQuantity(InventID, quantity);
			if (!ItemRecord.IsValidAmount(byLocation, newQty + otherQty, CompOther.Instance.AllowNegativeInventory)) {
				if (CanAskForBOM()) {
					AskBuildItem(byLocation, otherQty, newQty);
				} else { // show existing error message
					Domain.Journals.JournalSupport.InvtLotPostUtil.PopupQuantityTooBigError(ItemRecord, UnitType, byLocation.InStock - otherQty, journal.LocationID);
				}
				return false;
			} else if (!ItemRecord.IsValidAmount(byLocation, newQty + otherQty, false) && !IsBuildAsked) {
				if (CanAskForBOM()) {
					AskBuildItem(byLocation, otherQty, newQty);
					IsBuildAsked = true;
				}
			} else {
				// Cost and stock are cached only when requested and when either cached value is
				// still zero, so a value set earlier is kept.
				if (setCost) {
					if (ItemCostStk == 0 || ItemInStock == 0) {
						ItemCostStk = byLocation.CostStk;
						ItemInStock = byLocation.InStock;
					}
				}
			}
			return true;
		}

		#endregion
	}
}
