/*
 * Models one line of an AP or AR invoice, order or quote journal that can carry an inventory item,
 * keeping its quantities (shipped, ordered, backordered, in limbo), unit and price consistent as
 * cells are edited. The public Setup* methods are the edit entry points: each validates the input
 * and snaps a value typed at 4 decimals back to the stored full-precision value. They then write
 * the fields and, in most paths, recompute amount and tax and rebuild the journal entry through
 * InvoiceUtility. Subclasses supply pricing, unit filling, limbo updates and linked accounts
 * through the abstract hooks. The item record, per-location data, exemption list and serial-number
 * transaction are created lazily, and quantities cross to stock units through InventUnitsSupport
 * helpers whenever they are stored outside the row.
 */
using System;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.DataAccess;
using Simply.Domain.Journals.JournalSupport;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Support;
using Simply.Domain.SalesTax;
using Sage.Simply.DataAccess.Custom;

namespace Simply.Domain.Journals.APARJournals
{
	/// <summary>
	/// Base for inventory-capable AP/AR rows; the abstract members are the hooks through which
	/// subclasses decide pricing, limbo bookkeeping, unit and price filling, and the linked account
	/// for an item.
	/// </summary>
	public abstract class APARInvoiceRow : InvoiceRow
	{
		private int m_inventID;
		private string m_inventNumber = "";
		private double m_quantity;
		private double m_ordered;
		private double m_backordered;
		/// <summary>
		/// Quantity this row has placed in limbo; SetupNewUnit and ResetRowAfterInventoryChange
		/// reset it.
		/// </summary>
		private double m_inLimbo;
		private string m_unit = "";
		private double m_price;
		private bool m_isOrderLine;
		private bool m_isService;
		private bool m_defaultUnitPrice;
		/// <summary>
		/// Quantity in stock units from the saved transaction; adjust mode subtracts it so that
		/// only the change since the original is counted.
		/// </summary>
		private double m_origQty;
		private double m_origCost;
		/// <summary>
		/// Kept in stock units; LoadOrderQuoteDetailLine copies it straight from the order/quote
		/// line and SetupNewOrder shifts it by converted deltas.
		/// </summary>
		private double m_origBO;
		/// <summary>
		/// Stock relation of the current unit as reported by the unit helper;
		/// SetPriceAfterUnitChanged receives the old value to rescale the price.
		/// </summary>
		private double m_unitRelation;
		private short m_unitType;
		private Invent m_inventory;
		private InventByLocation m_invtByLocation;
		/// <summary>
		/// Starts from the version factory default; it is turned off after an item or order line is
		/// loaded so IsValidLine skips the part-code lookup.
		/// </summary>
		private bool m_validateItem = VersionFactoryDomain.Instance.ValidateItem;
		private InvtTaxDetailList m_invtExempt;
		private InvtSerialNumberTransac m_invSerialNumTransac;

		protected APARInvoiceRow(InvoiceUtil invoiceUtil)
			: base(invoiceUtil)
		{
		}

		public abstract InvUnit QuantityUnitType { get;}

		public abstract double GetNewPrice(object newPriceData);
		public abstract bool IsInventoryDecreasing(double quantity);
		public abstract bool IsInventoryIncreasing();
		public abstract void ResetForLocationChange(int oldLocation, int newLocation);
		public abstract void UpdateRowFromImportOrderLine(OrderQuoteLine line);
		protected abstract void UpdateInLimboForItemQuantity(double quantity);
		protected abstract void SetPriceRelatedValue(double newPrice);
		protected abstract void ValidateOrderQuoteLineAccountNumber();
		protected abstract void SetPriceAfterUnitChanged(double oldUnitRelation);
		protected abstract void FillUnitInformation(int language);
		protected abstract void FillPriceInformation();
		protected abstract IAcctNum GetInventLinkedAccountToSet();
		protected abstract void SetPriceByNewAmount(double quantity);
		protected abstract void HandleInvItemAtLoadingOrderQuote(OrderQuoteLine orderQuoteLine, UnitConversionHelperBase unitHelper);

		public int InventID
		{
			get
			{
				return m_inventID;
			}
			set
			{
				// IsEdited is raised only on an actual change, so assigning the same value leaves
				// the row's edited state untouched; the same pattern holds for the other flagged
				// setters.
				if (m_inventID != value)
				{
					IsEdited = true;
					m_inventID = value;
				}
			}
		}
		public string InventNumber
		{
			get
			{
				return m_inventNumber;
			}
			set
			{
				if (m_inventNumber != value)
				{
					IsEdited = true;
					m_inventNumber = value;
				}
			}
		}
		public double Quantity
		{
			get
			{
				return m_quantity;
			}
			set
			{
				if (m_quantity != value)
				{
					IsEdited = true;
					m_quantity = value;
				}
			}
		}
		public double Ordered
		{
			get
			{
				return m_ordered;
			}
			set
			{
				if (m_ordered != value)
				{
					IsEdited = true;
					m_ordered = value;
				}
			}
		}
		public double BackOrdered
		{
			get
			{
				return m_backordered;
			}
			set
			{
				if (m_backordered != value)
				{
					IsEdited = true;
					m_backordered = value;
				}
			}
		}
		public double InLimbo
		{
			get
			{
				return m_inLimbo;
			}
			set
			{
				if (m_inLimbo != value)
				{
					IsEdited = true;
					m_inLimbo = value;
				}
			}
		}
		public string Unit
		{
			get
			{
				return m_unit;
			}
			set
			{
				if (m_unit != value)
				{
					IsEdited = true;
					m_unit = value;
				}
			}
		}
		public virtual double Price
		{
			get
			{
				return m_price;
			}
			set
			{
				// The change test uses the incoming value before truncation, so writing 1.23456
				// over a stored 1.2345 still sets IsEdited while storing 1.2345 again.
				if (m_price != value)
				{
					IsEdited = true;
					m_price = MiscDll.DiscardDecs(value, 4);
				}
			}
		}
		public bool IsOrderLine
		{
			get
			{
				return m_isOrderLine;
			}
			set
			{
				if (m_isOrderLine != value)
				{
					IsEdited = true;
					m_isOrderLine = value;
				}
			}
		}
		public bool IsService
		{
			get { return m_isService; }
			// Unlike most properties, this setter and those of the Original* values do not raise
			// IsEdited.
			set
			{
				m_isService = value;
			}
		}
		public bool IsDefaultUnitPrice
		{
			get { return m_defaultUnitPrice; }
			set
			{
				if (m_defaultUnitPrice != value)
				{
					IsEdited = true;
					m_defaultUnitPrice = value;
				}
			}
		}
		public double OriginalQty
		{
			get { return m_origQty; }
			set
			{
				m_origQty = value;
			}
		}
		public double OriginalCost
		{
			get { return m_origCost; }
			set
			{
				m_origCost = value;
			}
		}
		public double OriginalBO
		{
			get { return m_origBO; }
			set
			{
				m_origBO = value;
			}
		}
		public double UnitRelation
		{
			get { return m_unitRelation; }
			set
			{
				if (m_unitRelation != value)
				{
					IsEdited = true;
					m_unitRelation = value;
				}
			}
		}
		public short UnitType
		{
			get { return m_unitType; }
			set
			{
				if (m_unitType != value)
				{
					IsEdited = true;
					m_unitType = value;
				}
			}
		}
		public Invent ItemRecord
		{
			get
			{
				// Never returns null: a missing record is replaced by an empty Invent, so callers
				// can read flags such as SerialNum before any item is loaded.
				if (m_inventory == null)
				{
					m_inventory = new Invent();
				}
				return m_inventory;
			}
			set
			{
				m_inventory = value;
			}
		}

		public InventByLocation InvtByLocation
		{
			get
			{
				if (m_invtByLocation == null)
				{
					m_invtByLocation = new InventByLocation();
				}
				return m_invtByLocation;
			}
		}
		public bool ValidateItem
		{
			get { return m_validateItem; }
			set
			{
				m_validateItem = value;
			}
		}
		public InvtTaxDetailList InvtExempt
		{
			get
			{
				if (m_invtExempt == null)
				{
					m_invtExempt = new InvtTaxDetailList();
				}
				return m_invtExempt;
			}
			set
			{
				m_invtExempt = value;
			}
		}
		public InvtSerialNumberTransac SerialNumTransac
		{
			get
			{
				if (m_invSerialNumTransac == null)
				{
					m_invSerialNumTransac = new InvtSerialNumberTransac();
				}
				return m_invSerialNumTransac;
			}
		}

		public bool AllowInvtSerialization
		{
			// Requires JournalBelong to be an InvoiceModel; serialization applies only to
			// serialized items on invoices, not orders or quotes.
			get { return ItemRecord.SerialNum && (JournalBelong as InvoiceModel).IsInvoice; }
		}

		public override void Clear()
		{
			base.Clear();

			m_inventID = 0;
			m_inventNumber = "";
			m_quantity = 0;
			m_ordered = 0;
			m_backordered = 0;
			m_inLimbo = 0;
			m_unit = "";
			m_price = 0;
			m_isOrderLine = false;
			m_isService = false;
			// Defaults after Clear: unit price counts as default and the unit is the stock unit;
			// the item and location records are dropped so the lazy getters rebuild empty ones.
			m_defaultUnitPrice = true;
			m_origQty = 0;
			m_origCost = 0;
			m_origBO = 0;
			m_unitRelation = 0;
			m_unitType = (short)InvUnit.iuStock;
			m_inventory = null;
			m_invtByLocation = null;
			m_validateItem = VersionFactoryDomain.Instance.ValidateItem;
			// Goes through the property so the exemption list exists afterwards; the serial-number
			// transaction is not reset here.
			InvtExempt.Clear();
		}

		public virtual void InitializeWithInventoryChange(InventListRec newItem, bool isDiff)
		{
			bool resetNeed = false;

			InvtExempt.Clear();
			// Trailing blanks are stripped before the lookup so a padded code still finds its
			// record.
			newItem.PartCode = MiscDll.StripTrailingBlanks(newItem.PartCode);

			int recno = 0;
			// An empty part code skips the lookup and falls to the isDiff branch; FindInvPartCode
			// fills recno with the matching record.
			if (newItem.PartCode.Length > 0
				&& InventListRecDataService.FindInvPartCode(newItem.PartCode, ref recno))
			{
				ItemRecord.ID = recno;
				ItemRecord.Load();

				if (m_invtByLocation == null)
				{
					m_invtByLocation = new InventByLocation();
				}
				InvtByLocation.GetQtyCostOneLoc(recno, (InvoiceUtility.APARJournal as InvoiceModel).LocationID);

				// Outside SharedMode the relation stays 1 and the SharedMode clause of the test
				// below is false, so only the service flag and the ID decide the reset.
				double unitRelationOfCurrentUnit = 1;
				if (SimplySystem.Instance.SharedMode)
				{
					unitRelationOfCurrentUnit = InventUnitsSupport.CreateToUnitHelper(ItemRecord, UnitType).StockRelation();
				}

				//make sure the inventory is really changed or IsService flag is changed or
				//the UnitRelation is changed when SharedMode is true(for it is slower to load ItemRecord
				//we re-assign the row only in SharedMode because not all reference of UnitRelation
				//are synced with Unit and its related values in non-SharedMode across all modules
				if ((SimplySystem.Instance.SharedMode && UnitRelation != unitRelationOfCurrentUnit
						|| IsService != ItemRecord.Service)
						|| InventID != recno)
				{
					ResetRowAfterInventoryChange();
					resetNeed = true;
				}
				else
				{
					// Same item reselected: fields are kept and only the tax exemptions are
					// reloaded.
					InvtExempt.Load(new Sage.Simply.DataAccess.EntityFilters.InvtTaxExemptionFilter(InventID));
				}
			}
			else if (isDiff)
			{
				// Code typed that matches no item: any limbo the old item held is released before
				// the row is cleared into a free-text line.
				if (!IsRecNonInventory())
				{
					double subDetailQty = 0;
					subDetailQty = GetLineItemQty();
					UpdateInLimboForItemQuantity(subDetailQty);
				}

				string partCode = newItem.PartCode;
				// The account is cloned before Clear and restored only when it is the ledger's
				// default account; any other account is dropped with the row.
				IAcctNum saveAcct = (IAcctNum)AccountNum.Clone();
				Clear();

				if (saveAcct.AcctNumAsID == InvoiceUtility.APARJournal.CurrentAPARLedger.DefaultAccount.AcctNumAsID)
				{
					AccountNum = saveAcct;
				}

				// The typed code stays visible as the item number even though InventID is now 0.
				InventNumber = partCode;
				if (Description.Length > 0)
				{
					ResetLineTaxes();
				}
			}

			// Tax totals are recomputed only when the row was reset or became a non-item line;
			// duty and the journal entry are recomputed on every call.
			if (resetNeed || (isDiff && InventID == 0))
			{
				InvoiceUtility.CalculateTaxTotal();
			}
			InvoiceUtility.CalculateDutyTotal();
			InvoiceUtility.RecalculateTaxAndRebuildJourEnt(this);

			InventID = VersionFactoryDomain.Instance.GetInventIdToSet(InventID);

			// After a real change, item validation is switched off and the serial transaction is
			// cleaned for this book and reseeded from the row's current quantity, price and unit.
			if (isDiff)
			{
				ValidateItem = false;
				SerialNumTransac.Clean(JournalBelong.BookID);
				SerialNumTransac.NewQuantity = Quantity;
				SerialNumTransac.NewUnitCost = Price;
				SerialNumTransac.NewUnitType = (InvUnit)UnitType;
			}
		}

		public bool SetupNewQuantity(double newQuantity)
		{
			double oldQuantity = Quantity;
			double newQty = newQuantity;
			// Both early exits still rebuild the journal entry, so a rejected or unchanged value
			// leaves the entry consistent with the row.
			if (!IsNewQuantityValid(newQty))
			{
				JournalBelong.RebuildJournalEntry();
				return false;
			}
            if (newQty == oldQuantity)
            {
                JournalBelong.RebuildJournalEntry();
                return true;
            }

            // The grid shows 4 decimals; if Ordered is 2.123456 and the user enters 2.1234,
            // Quantity becomes 2.123456 instead of losing the extra precision. Ordered is tried
            // first, then BackOrdered, OriginalQty and the current Quantity.
            if (newQty == MiscDll.DiscardDecs(Ordered, 4))
            {
                newQty = Ordered;
            }
            else if (newQty == MiscDll.DiscardDecs(BackOrdered, 4))
            {
                newQty = BackOrdered;
            }
            else if (newQty == MiscDll.DiscardDecs(OriginalQty, 4))
            {
                newQty = OriginalQty;
            }
            else if (newQty == MiscDll.DiscardDecs(Quantity, 4))
            {
                newQty = Quantity;
            }

			Quantity = newQty;
			// For serialized items outside order adjustment, a sign change means the row switches
			// between adding and removing stock, so the selected lots are cleared.
			if (!((InvoiceModel)JournalBelong).IsOrderInAdjust
				&& ItemRecord.SerialNum)
			{
				SerialNumTransac.NewQuantity = Quantity;

				//check if newly inputted value, change quantity sign. if so, clean the inv lots
				if ((oldQuantity >= 0 && Quantity < 0)
					|| (oldQuantity < 0 && Quantity >= 0))
				{
					// A row copied from history (ITRLineNum set) clears its lots only when the
					// original transaction can be reversed.
					if (SerialNumTransac.ITRLineNum != 0)
					{
						//this JournalRow is copied from historical, we validate if
						//SerialTransac lot records will be impacted
						int invoiceIDToReturn;
						if (SerialNumTransac.CanReverseOrigTransac(out invoiceIDToReturn))
						{
							SerialNumTransac.NewInvLots.CleanLots();
						}
					}
					else
					{
						SerialNumTransac.NewInvLots.CleanLots();
					}
				}
			}

			if ((JournalBelong as InvoiceModel).IsAdjustMode)
			{
				// In adjust mode oldQuantity becomes the change since the saved transaction: with
				// OriginalQty 10 in stock units and a stock-unit row, an old quantity of 12
				// becomes 2, rounded at 6 decimals.
				UnitConversionHelperBase toStockConvertHelper = InventUnitsSupport.CreateToUnitHelper(ItemRecord, UnitType);

				oldQuantity -= toStockConvertHelper.ConvertFromStockQuantity(InventID, OriginalQty);
				newQty -= toStockConvertHelper.ConvertFromStockQuantity(InventID, OriginalQty);
				oldQuantity = MiscDll.DiscardDecs(oldQuantity, 6);
				newQty = MiscDll.DiscardDecs(newQty, 6);
			}

			SetDefaultDiscount(oldQuantity);
			// With a zero price the amount is not recomputed, so a manually entered amount
			// survives quantity changes.
			if (Price != 0)
			{
				CalculateAmountAndTax(Quantity);
			}
			JournalBelong.RebuildJournalEntry();
			return true;
		}

		public bool SetupNewOrder(double newQuantity)
		{
			double oldOrder = Ordered;
			double newOrder = newQuantity;
			// An unchanged order returns before validation, so no range alert is shown for a value
			// already accepted.
			if (newOrder == oldOrder)
			{
				return true;
			}
			if (!IsNewOrderValid(newOrder))
			{
				return false;
			}

			if (newOrder == MiscDll.DiscardDecs(oldOrder, 4))
			{
				newOrder = oldOrder;
			}
			else if (newOrder == MiscDll.DiscardDecs(BackOrdered, 4))
			{
				newOrder = BackOrdered;
			}
			else if (newOrder == MiscDll.DiscardDecs(Quantity, 4))
			{
				newOrder = Quantity;
			}

			Ordered = newOrder;
			// For orders, the backorder moves by the order delta and is clamped to 0..Ordered:
			// Ordered 10 to 8 with BackOrdered 6 gives 4; Ordered 10 to 5 with BackOrdered 2 gives
			// -3, clamped to 0.
			if (!((InvoiceModel)JournalBelong).IsQuote)
			{
				if (((InvoiceModel)JournalBelong).IsOrderInAdjust)
				{
					// During order adjustment OriginalBO is kept in stock units, so the delta is
					// converted before it is added.
					OriginalBO += InventUnitsSupport.CreateToUnitHelper(ItemRecord, UnitType).ConvertToStockQuantity(ItemRecord.ID, newOrder - oldOrder);
				}
				BackOrdered = Math.Min(Ordered, Math.Max(0, MiscDll.DiscardDecs(BackOrdered - oldOrder + newOrder, 6)));
			}
			SetDefaultDiscount(oldOrder);
			if (Price != 0)
			{
				// Orders and quotes price on Ordered; CalculateAmountAndTax also rebuilds the
				// journal entry.
				CalculateAmountAndTax(Ordered);
			}
			return true;
		}

		/// <summary>
		/// Accepts a remaining quantity from 0 to Ordered, with Ordered truncated to 4 decimals, as
		/// BackOrdered. When the input matches Ordered or Quantity at 4 decimals, the full-precision
		/// value is used.
		/// </summary>
		public bool SetupNewRemaining(double newQty)
		{
			if (newQty < 0 || newQty > MiscDll.DiscardDecs(Ordered, 4))
			{
				SimplySystem.Instance.AlertInstance.StopAlert(
					new SimplyMessage(SimplyMessageId.CSTMP_ERROR, "SalOrder", "OENEGREMAIN"));
				return false;
			}

			// Input equal to the current backorder at 4 decimals is treated as no change, keeping
			// the stored precision.
			if (newQty == MiscDll.DiscardDecs(BackOrdered, 4))
			{
				return true;
			}

			if (newQty == MiscDll.DiscardDecs(Ordered, 4))
			{
				BackOrdered = Ordered;
			}
			else if (newQty == MiscDll.DiscardDecs(Quantity, 4))
			{
				BackOrdered = Quantity;
			}
			else
			{
				BackOrdered = newQty;
			}
			return true;
		}

		public virtual void SetupNewUnit(short unitType, string unitName)
		{
			//if nothing is changed, quit the function.
			if (!IsDifferentUnit(unitType, unitName))
			{
				return;
			}

			// No-unit is accepted only on non-inventory rows; an inventory row silently keeps its
			// current unit.
			if (unitType == (int)InvUnit.iuNone)
			{
				if (IsRecNonInventory())
				{
					UnitType = (short)InvUnit.iuNone;
					Unit = unitName;
				}
				return;
			}

			// The old unit type and relation are captured before the fields change; both are
			// needed to convert quantities and rescale the price.
			short oldUnitType = UnitType;
			double oldUnitRelation = UnitRelation;
			UnitType = unitType;
			Unit = unitName;

			UnitConversionHelperBase newUnitHelper = InventUnitsSupport.CreateToUnitHelper(ItemRecord, UnitType);
			UnitRelation = newUnitHelper.StockRelation();

			//convert the quantity per the new unit
			//handle for Invoice module only
			InvoiceModel im = JournalBelong as InvoiceModel;
			UnitConversionHelperBase toStockConvertHelper = InventUnitsSupport.CreateToUnitHelper(ItemRecord, oldUnitType);
			// Quantities are converted through stock units only on invoices in adjust mode or with
			// a loaded order/quote: 2 cases of 12 become 24 stock, then 24 in an each unit. In
			// other cases the numbers are kept as they stand under the new unit.
			if (im.IsInvoice)
			{
				if (InvoiceUtility.IsAdjustMode || im.GetOrderQuoteLoaded)
				{
					//prevent from unnecessary computation
					if (oldUnitType != UnitType)
					{
						Ordered = newUnitHelper.ConvertFromStockQuantity
										(InventID,
										toStockConvertHelper.ConvertToStockQuantity(InventID, Ordered));
						Quantity = newUnitHelper.ConvertFromStockQuantity
										(InventID,
										toStockConvertHelper.ConvertToStockQuantity(InventID, Quantity));
						BackOrdered = newUnitHelper.ConvertFromStockQuantity
										(InventID,
										toStockConvertHelper.ConvertToStockQuantity(InventID, BackOrdered));
					}
				}
			}

			//then validate the new quantity is in range
			//if not, reset it to 0 and alert the user
			double tmpQty = 0;
			double tmpOrd = 0;
			bool alerted = false;
			// A quantity outside the item's allowed range for the new unit is zeroed; ordered and
			// backordered are zeroed together, and at most one warning is shown.
			if (!InventUnitsSupport.InvQtyAllowed(ItemRecord, UnitType, Quantity))
			{
				WarnQuantityNotInRange();

				Quantity = tmpQty = 0;
				alerted = true;
			}
			if (!InventUnitsSupport.InvQtyAllowed(ItemRecord, UnitType, Ordered))
			{
				if (!alerted)
				{
					WarnQuantityNotInRange();
				}
				Ordered = BackOrdered = 0;
			}

			//then decide inLimbo
			if ((JournalBelong as InvoiceModel).IsAdjustMode)
			{
				//only adjust mode
				tmpOrd -= newUnitHelper.ConvertFromStockQuantity(InventID, OriginalQty);
				tmpQty -= newUnitHelper.ConvertFromStockQuantity(InventID, OriginalQty);
			}
			if (!IsRecNonInventory())
			{
				if (tmpOrd > 0 || tmpQty > 0)
				{
					//if order is >0
					//then we need record the converted order qty in InLimbo and call UpdateInLimbo
					//if qty is >0, call opposite UpdateInLimbo
					if (tmpOrd > 0)
					{
						//remove the old stock qty in InLimbo since the new qty will be put onto inLimbo in below
						InventListRecMgr.Instance.UpdateInLimbo(InventID, toStockConvertHelper.ConvertToStockQuantity(InventID, tmpOrd), false);
						InLimbo = 0;
					}
					if (tmpQty > 0)
					{
						InventListRecMgr.Instance.UpdateInLimbo(InventID, newUnitHelper.ConvertToStockQuantity(InventID, tmpQty), true);
						InLimbo = tmpQty;
					}
				}
			}

			// Receives the old relation so the subclass can rescale the price to the new unit.
			SetPriceAfterUnitChanged(oldUnitRelation);

			// A serialized item's pending serial transaction is kept in step with the new unit,
			// cost and quantity.
			if (ItemRecord.SerialNum)
			{
				SerialNumTransac.NewUnitType = (InvUnit)UnitType;
				SerialNumTransac.NewUnitCost = Price;
				SerialNumTransac.NewQuantity = Quantity;
			}

			CalculateAmountAndTax(GetQuantityToCalculate());
		}

		public virtual bool SetupNewAmount(double newAmount)
		{
			// Exact equality with the current amount is a no-op, so the tax and journal
			// recalculation below is skipped.
			if (LineAmount.Amount == newAmount)
			{
				return true;
			}

			LineAmount = new Money(newAmount, JournalBelong.CurrencyUsed);

			// The price is back-derived from the amount only when there is a quantity; with zero
			// quantity the price is left unchanged.
			double formulaValue = GetQuantityToCalculate();
			if (formulaValue != 0)
			{
				SetPriceByNewAmount(formulaValue);
			}

			//this code block makes the line is being edited, so we need retax it
			CheckAndResetLineTaxes();
			//Need to reset the whole row and validate it because the amount is set above 
			RealAmount = LineAmount;
			CalculateLineTax();
			InvoiceUtility.RecalculateTaxAndRebuildJourEnt(this);
			return true;
		}

		public virtual bool SetupNewPrice(double newPrice)
		{
			if (newPrice == Price)
			{
				return true;
			}

			// The subclass stores the price and anything derived from it; the amount is recomputed
			// only when the quantity is non-zero, otherwise the amount and journal entry stay as
			// they are.
			SetPriceRelatedValue(newPrice);

			double formulaValue = GetQuantityToCalculate();
			if (formulaValue != 0)
			{
				CalculateAmountAndTax(formulaValue);
			}

			return true;
		}

		public bool IsRecNonInventory()
		{
			// Rows without a positive item ID, or with a service item, are treated as
			// non-inventory throughout: no limbo, no range or serial checks.
			if (InventID <= 0)
			{
				return true;
			}
			return IsService;
		}

		public ListItemCollection BuildUnitList()
		{
			ListItemCollection unitList = new ListItemCollection();
			// Returns an empty list when no item is set. With distinct buy, stock and sell names
			// the order is buy, stock, sell; if buy equals stock the sell unit is put first; a buy
			// unit that matches stock or sell is not listed separately.
			if (InventID != 0)
			{
				int language = (InvoiceUtility as APARInvoiceUtil).PreferredLanguage;
				if (ItemRecord.GetBuyUnitByLang(language) != ItemRecord.GetStockUnitByLang(language)
					&& ItemRecord.GetBuyUnitByLang(language) != ItemRecord.GetSellUnitByLang(language))
				{
					unitList.AddOneDataLine(ItemRecord.GetBuyUnitByLang(language), (int)InvUnit.iuPurchase);
				}
				unitList.AddOneDataLine(ItemRecord.GetStockUnitByLang(language), (int)InvUnit.iuStock);
				if (ItemRecord.GetSellUnitByLang(language) != ItemRecord.GetStockUnitByLang(language))
				{
					if (ItemRecord.GetStockUnitByLang(language) == ItemRecord.GetBuyUnitByLang(language))
					{
						unitList.InsertOneDataLine(0,
							ItemRecord.GetSellUnitByLang(language),
							(int)InvUnit.iuSales);
					}
					else
					{
						unitList.AddOneDataLine(ItemRecord.GetSellUnitByLang(language),
							(int)InvUnit.iuSales);
					}
				}
			}
			return unitList;
		}

		public double GetQuantityInStockUnit()
		{
			UnitConversionHelperBase toUnitHelper = InventUnitsSupport.CreateToUnitHelper(ItemRecord, UnitType);
			return toUnitHelper.ConvertToStockQuantity(InventID, Quantity);
		}

		public void SetRowUnit(int preferredLanguage, bool languagePrefChanged)
		{
			UnitConversionHelperBase toUnitHelper = InventUnitsSupport.CreateToUnitHelper(ItemRecord, UnitType);

			// The alert fires only for an inventory, non-service row whose unit name does not
			// match the preferred language; it is suppressed when the language preference changed
			// and the bilingual button is shown.
			bool isUnitMatched = toUnitHelper.IsSameUnitName(Unit, (SimplyLanguage.LANGUAGE)preferredLanguage);

			// If no matching unit has been found, notify the user only
			// if no default product is identified and the line is not a service.
			if (InventID > 0 && !IsService && !isUnitMatched)
			{
				if (!languagePrefChanged || !CompOther.Instance.ShowBiBtn)
				{
					string alertText = string.Format(SimplyLanguage.Instance.GetString("Rcentry", "RCALRT_UNITCHANGED")
												, InventNumber);
					SimplySystem.Instance.AlertInstance.StopAlert(
						new SimplyMessage(SimplyMessageId.WARN_CHANGE_SALES_UNIT_TO_INVENTORY, alertText));
				}
			}

			// Whatever the match, the unit name is rewritten in the preferred language and the
			// relation refreshed.
			Unit = toUnitHelper.GetUnitNameByLanguage((SimplyLanguage.LANGUAGE)preferredLanguage);
			UnitRelation = toUnitHelper.StockRelation(true);
		}

		public virtual void LoadOrderQuoteDetailLine
				(OrderQuotes dataRecord,
				OrderQuoteLine orderQuoteLine,
				bool quoteToInvoice,
				bool lookup,
				bool isOrder,
				bool isQuote,
				bool languagePrefChanged,
				int language)
		{
			// Freight lines carry no item, so only their account is taken.
			if (!orderQuoteLine.HaveFreight)
			{
				InventID = orderQuoteLine.InventId;
				InventNumber = orderQuoteLine.PartCode;
				Unit = orderQuoteLine.Units;
				UnitType = orderQuoteLine.UnitType;
				SetRowUnit(language, languagePrefChanged);

				// Order/quote lines store quantities in stock units; each is converted into the
				// row's unit. Quantity is set only for orders and quote-to-invoice conversions and
				// is left as it was otherwise.
				UnitConversionHelperBase toUnitHelper = InventUnitsSupport.CreateToUnitHelper(ItemRecord, UnitType);
				if (isOrder)
				{
					Quantity = toUnitHelper.ConvertFromStockQuantity(InventID, orderQuoteLine.Quantity);
				}
				else if (quoteToInvoice)
				{
					Quantity = toUnitHelper.ConvertFromStockQuantity(InventID, orderQuoteLine.Ordered);
				}
				Ordered = toUnitHelper.ConvertFromStockQuantity(InventID, orderQuoteLine.Ordered);

				// A quote loaded into an order has nothing filled yet, so the whole ordered
				// quantity becomes backordered.
				if (isOrder && dataRecord.IsQuote)
				{
					BackOrdered = toUnitHelper.ConvertFromStockQuantity(InventID, orderQuoteLine.Ordered);
				}
				else
				{
					BackOrdered = toUnitHelper.ConvertFromStockQuantity(InventID, orderQuoteLine.Remaining);
				}

				// OriginalBO stays in stock units: the full order for conversions from a quote,
				// otherwise the remaining quantity.
				if (quoteToInvoice || (isOrder && dataRecord.IsQuote))
				{
					OriginalBO = orderQuoteLine.Ordered;
				}
				else
				{
					OriginalBO = orderQuoteLine.Remaining;
				}

				HandleInvItemAtLoadingOrderQuote(orderQuoteLine, toUnitHelper);
				Description = orderQuoteLine.Desc;

				Price = orderQuoteLine.Price;

				LoadOrderQuoteBasePriceDiscPercent(orderQuoteLine);

				AccountNum = orderQuoteLine.AccountNum;
			}
			else
			{
				AccountNum = orderQuoteLine.AccountNum;
			}

			LoadOrderQuotePriceList(orderQuoteLine);
			if (InventID > 0)
			{
				LoadOrderQuoteDefaultPriceInfo(orderQuoteLine);
			}

			// Must run after the unit and price are set; subclasses compare against the loaded
			// line here.
			CheckLineAmtAtLoadingOrderQuote(orderQuoteLine, lookup, isOrder, isQuote);

			// For orders, quotes, conversions and freight the saved amount is used as is;
			// otherwise the row is marked as an order line and keeps whatever amount the earlier
			// steps left.
			if (isOrder || isQuote || quoteToInvoice || orderQuoteLine.HaveFreight)
			{
				LineAmount = new Money(orderQuoteLine.Amount);
				RealAmount = new Money(orderQuoteLine.Amount);
				if (quoteToInvoice)
				{
					IsOrderLine = true;
				}
			}
			else
			{
				IsOrderLine = true;
			}

			SetOrderQuoteLineDuty(dataRecord, orderQuoteLine);

			if (!orderQuoteLine.HaveFreight)
			{
				ValidateOrderQuoteLineAccountNumber();
			}

			TaxCodeID = orderQuoteLine.TaxCode;
			TaxRevision = orderQuoteLine.TaxRev;

			// The code string is filled only when the cache knows this tax code and revision.
			TaxCode tc = TaxInfoCache.Instance.GetTaxCode(TaxCodeID, TaxRevision);
			if (tc != null)
			{
				TaxCodeString = tc.Code;
			}

			// Stored tax lines are reused only in the same cases that reuse the stored amount.
			if (orderQuoteLine.TaxLines.Count > 0)
			{
				if (isOrder || isQuote || quoteToInvoice || orderQuoteLine.HaveFreight)
				{
					FillOrderQuoteLineTax(orderQuoteLine);
				}
			}

			if (InventID > 0)
			{
				InvtExempt.Load(new Sage.Simply.DataAccess.EntityFilters.InvtTaxExemptionFilter(InventID));
			}

			// The item came from a saved document, so the part-code lookup in IsValidLine is
			// skipped.
			ValidateItem = false;
		}

		public override void CopyDataToITLines(ITRLine recLine, InvoiceLookupLine lookupLine)
		{
			base.CopyDataToITLines(recLine, lookupLine);
			recLine.Source = InventNumber;
			recLine.DefPrc = IsDefaultUnitPrice;
			lookupLine.Units = Unit;
			lookupLine.UnitType = UnitType;
			recLine.InventId = InventID;
			// History and lookup records hold quantities in stock units, so quantity, ordered and
			// remaining are all converted from the row's unit.
			recLine.Qty = InventUnitsSupport.CreateToUnitHelper(ItemRecord, UnitType).ConvertToStockQuantity(InventID, Quantity);
			lookupLine.Item = InventNumber;
			recLine.Price = lookupLine.Price = Price;
			lookupLine.Ordered = InventUnitsSupport.CreateToUnitHelper(ItemRecord, UnitType).ConvertToStockQuantity(InventID, Ordered);
			lookupLine.Remaining = InventUnitsSupport.CreateToUnitHelper(ItemRecord, UnitType).ConvertToStockQuantity(InventID, BackOrdered);
			recLine.Service = IsService;
			// The location comes from the journal, not from the row.
			recLine.InvLocId = (InvoiceUtility.APARJournal as InvoiceModel).LocationID;
		}

		public bool IsInventoryDecreasing()
		{
			return IsInventoryDecreasing(Quantity);
		}

		public override bool IsValidLine(GridValidEventArgs e)
		{
			// Checks run in order and the first failure sets CurrentItem to the grid column that
			// should take focus.
			if (!base.IsValidLine(e))
			{
				return false;
			}

			APARInvoiceUtil invUtil = InvoiceUtility as APARInvoiceUtil;

			if (IsSerializedFractional(Quantity))
			{
				e.CurrentItem = invUtil.QuantityGridColumnID;
				return false;
			}

			if (!InventUnitsSupport.InvQtyAllowed(ItemRecord, UnitType, Quantity))
			{
				WarnQuantityNotInRange();
				e.CurrentItem = invUtil.QuantityGridColumnID;
				return false;
			}

			if (!InventUnitsSupport.InvQtyAllowed(ItemRecord, UnitType, Ordered))
			{
				WarnQuantityNotInRange();
				e.CurrentItem = invUtil.OrderGridColumnID;
				return false;
			}

			// The part-code lookup runs only when the user shows the inventory list and item
			// validation is still on.
			if (UserPreference.Instance.ShwInvLst
				&& ValidateItem
				&& !IsValidItem(InventNumber))
			{
				e.CurrentItem = invUtil.ItemGridColumnID;
				return false;
			}
			return true;
		}

		public override bool IsValidLineForPost(GridValidEventArgs e)
		{
			if (!base.IsValidLineForPost(e))
			{
				return false;
			}

			InvoiceModel invModel = JournalBelong as InvoiceModel;

			// Fresh records are loaded here rather than the row's cached ones, so stock at the
			// lookup location is read at posting time.
			Invent invRecord = new Invent();
			InventByLocation invtByLocation = new InventByLocation();

			// Applies only when an adjusted inventory row moves from its original location to a
			// different one.
			if (!IsRecNonInventory()
				&& invModel.IsAdjustMode
				&& CompOther.Instance.UseInvLocations
				&& invModel.LocationID != invModel.LookupInvLocID)
			{
				double qtyLeft = 0;

				// Sums the original quantities of every row with this item, negated when the row
				// type takes stock out (tested with a quantity of 1), giving the net amount to
				// return to the lookup location.
				foreach (APARInvoiceRow row in invModel.JournalLines)
				{
					//if same item is needed to adjust on lookup invloc
					if (this.InventID == row.InventID)
					{
						qtyLeft += row.OriginalQty * (IsInventoryDecreasing(1) ? -1 : 1);
					}
				}
				qtyLeft = MiscDll.DiscardDecs(qtyLeft, 6);

				invRecord.Load(InventID);
				invtByLocation.GetQtyCostOneLoc(InventID, invModel.LookupInvLocID);

				//verify the qty left on lookup inv location is still enough
				if (!invRecord.IsValidAmount(invtByLocation, qtyLeft, CompOther.Instance.AllowNegativeInventory))
				{
					//the quantity left in lookup inventory location is not enough
					SimplySystem.Instance.AlertInstance.StopAlert(
						new SimplyMessage(SimplyMessageId.CSTMP_INVADJ_INSUFFICIENT_INVENTORY_SOLD_AT_TO_INVENTORY_LOCATION,
											"Error",
											"ERR_PUR_ADJ_CHANGELOC"));
					return false;
				}
			}

			return true;
		}

		public virtual bool CheckDefaultPrice(bool lookup, bool invoiceMode)
		{
			// Base rows report no default-price change; subclasses can override.
			return false;
		}

		public bool MatchOrderQuoteLine(OrderQuoteLine orderLine)
		{
			bool matches = false;
			// Case 013701 Identify an item based on the Internal ID not the Part Code
			if ((orderLine.InventId > 0) && (orderLine.InventId == InventID))
			{
				matches = true;
			}
			else if (string.Compare(orderLine.PartCode, InventNumber) == 0)
			{
				matches = true;
			}
			return matches;
		}

		protected virtual void ResetRowAfterInventoryChange()
		{
			double subDetailQty = 0;
			// Limbo for the old item is released first, while the old ID, unit and quantity are
			// still in the fields; clearing them earlier would release nothing.
			if (!IsRecNonInventory())
			{
				subDetailQty = GetLineItemQty();
				UpdateInLimboForItemQuantity(subDetailQty);
			}
			Quantity = 0;
			Ordered = 0;
			BackOrdered = 0;
			OriginalQty = 0;
			OriginalCost = 0;
			OriginalBO = 0;
			InLimbo = 0;
			ProjAllocLines.Clear();

			// Identity comes from ItemRecord, which the caller has already loaded for the new
			// item.
			InventID = ItemRecord.ID;
			InventNumber = ItemRecord.PartCode;
			IsService = ItemRecord.Service;

			int language = (InvoiceUtility as APARInvoiceUtil).PreferredLanguage;

			// The unit must be filled before the relation and description are derived from it, and
			// before the price that depends on the unit.
			FillUnitInformation(language);
			UnitRelation = InventUnitsSupport.CreateToUnitHelper(ItemRecord, UnitType).StockRelation(true);
			Description = ItemRecord.GetNameByLanguage((SimplyLanguage.LANGUAGE)language);

			FillPriceInformation();

			FillAccountInformation();

			//different item may have different tax set up
			ResetLineTaxes();

			// An inactive item wipes the row after all the filling above, leaving it blank.
			if (ItemRecord.Inactive)
			{
				Clear();
				return;
			}

			InvtExempt.Load(new Sage.Simply.DataAccess.EntityFilters.InvtTaxExemptionFilter(InventID));
		}

		protected override int GetAmountGridColumnID()
		{
			return (InvoiceUtility as APARInvoiceUtil).AmountGridColumnID;
		}

		/// <summary>
		/// This method applies to the module that does not allow to change the Account Number
		/// such as AR and AP. If the current row is not associated with inventory, the AP and
		/// AR needs to show different messages.
		/// </summary>
		protected override void DisplayNoAcctMsg()
		{
			// The message depends on whether the account column is hidden and whether the row has
			// an item; only the visible-with-item case falls back to the base message.
			string strMsg = "";

			APARVersionDiff diff = (JournalBelong as APARJournalModel).APARJourVersionDiff;
				
			if ((InvoiceUtility as APARInvoiceUtil).IsAccountColumnHidden())
			{
				//the acct number is hidden for Inv or no Inv
				if (InventID > 0)
				{
					//hidden and has Inv
					strMsg = SimplyLanguage.Instance.GetString("Journal", diff.JourNoAcctHiddenMsgID);
				}
				else
				{
					//hidden and no Inv
					strMsg = SimplyLanguage.Instance.GetString("Journal", "JOURNOINV");
				}
			}
			else
			{
				//acct number is visible
				if (InventID > 0)
				{
					//see if it no acct num in this AP/AR row, call underlying method
					base.DisplayNoAcctMsg();
					return;
				}
				else
				{
					//visible but no Inv
					strMsg = SimplyLanguage.Instance.GetString("Journal", diff.JourNoItemAcctMsgID);
				}
			}

			SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ERR_FIELD_MISSING,
																strMsg));
		}

		/// <summary>
		/// Shows the range warning as a side effect whenever it returns false.
		/// </summary>
		protected bool IsQuantityInRange(double quantity)
		{
			if (InventUnitsSupport.InvQtyAllowed(ItemRecord, UnitType, quantity))
			{
				return true;
			}
			WarnQuantityNotInRange();
			return false;
		}

		//helper to check the new order quantity
		protected bool IsNewOrderValid(double newOrder)
		{
			//validate if the new quantity is in the acceptable range
			if (!IsQuantityInRange(newOrder))
			{
				return false;
			}

			//Quantity cannot be negative, show an error
			if (newOrder < 0)
			{
				SimplySystem.Instance.AlertInstance.StopAlert(
				 new SimplyMessage(SimplyMessageId.CSTMP_ERROR, "Salorder", "OENEGORDER"));
				return false;
			}
			return true;
		}

		protected virtual bool IsNewQuantityValid(double newQuantity)
		{
			// Non-inventory rows accept any quantity, including negative and fractional values.
			if (IsRecNonInventory())
			{
				return true;
			}

			bool signForQty = false;
			string warningStr = "";
			if (ItemRecord.SerialNum)
			{
				if (IsSerializedFractional(newQuantity))
				{
					return false;
				}

				// In adjust mode, flipping the sign of a serialized row copied from history is
				// refused when its original transaction can be reversed; the user is told which
				// invoice to return instead.
				if (InvoiceUtility.IsAdjustMode)
				{
					//also need check adjustment mode
					signForQty = (SerialNumTransac.OrigQuantity > 0 && newQuantity < 0)
									|| (SerialNumTransac.OrigQuantity < 0 && newQuantity > 0);
					if (signForQty
						&& (JournalBelong as InvoiceModel).IsInvoice
						&& SerialNumTransac.ITRLineNum != 0)
					{
						//this JournalRow is copied from historical, we validate if
						//SerialTransac lot records will be impacted
						int invoiceIDToReturn;
						if (SerialNumTransac.CanReverseOrigTransac(out invoiceIDToReturn))
						{
							warningStr = SimplyLanguage.Instance.GetString("SerialNumber"
							, IsInventoryDecreasing(SerialNumTransac.OrigQuantity) ? "SNUM_ADJQTY_DOWN_AR" : "SNUM_ADJQTY_UP_AR");

							warningStr = string.Format(warningStr, InventNumber, invoiceIDToReturn);
							SimplySystem.Instance.AlertInstance.StopAlert(
								new SimplyMessage(SimplyMessageId.MB_YES_NO_ERROR, warningStr, (int)SerialNumberAlertMessageType.MB_ERR_ONE_LINE_SERIAL_NUM_WARNING));
							return false;
						}
					}
				}
			}

			//validate if the new quantity is in the acceptable range
			if (!IsQuantityInRange(newQuantity))
			{
				return false;
			}

			return true;
		}

		protected override bool ShouldResetLineTaxToDefault()
		{
			//if all the column without any value, we need reset it to default
			if (InventID <= 0
				&& Quantity == 0
				&& Ordered == 0
				&& BackOrdered == 0
				&& OriginalBO == 0
				&& InLimbo == 0
				&& Price == 0)
			{
				Money amt = LineAmount;
				if (amt.Zero())
				{
					if (RealAmount.Zero()
						&& OriginalQty == 0
						&& OriginalCost == 0
						&& InventNumber.Length == 0)
					{
						return true;
					}
				}
			}
			return false;
		}

		protected virtual bool IsDifferentUnit(short unitType, string unitName)
		{
			// Either a different unit type or a different name counts as a change, so a renamed
			// unit in another language is re-applied.
			return (unitType != UnitType || unitName != Unit);
		}

		protected virtual void SetDutyInformation()
		{
			//the default does nothing
		}

		/// <summary>
		/// A service item that has no valid linked account keeps the ledger's default account; any
		/// other account is replaced.
		/// </summary>
		protected virtual void FillAccountInformation()
		{
			IAcctNum defAcct = GetInventLinkedAccountToSet();
			// Keeps the current account only for a service item with no valid linked account while
			// the row holds the ledger default.
			if (!ItemRecord.Service
				|| defAcct.IsValid() 
				|| AccountNum.AcctNumAsID != InvoiceUtility.APARJournal.CurrentAPARLedger.DefaultAccount.AcctNumAsID)
			{
				AccountNum = InvoiceUtility.APARJournal.JourGetAcctNumToUse(defAcct,
													InvoiceUtility.APARJournal.CurrentAPARLedger.DefaultDeptID);
			}
		}

		protected void CalculateAmountAndTax(double quantity)
		{
			CalculateAmountAndTaxNoBuild(quantity);
			InvoiceUtility.RecalculateTaxAndRebuildJourEnt(this);
		}

		protected virtual void CalculateAmountAndTaxNoBuild(double quantity)
		{
			// Amount is price times the given quantity in the journal currency, for example 2.5 ×
			// 4 = 10; the real amount is set to the same value before the line tax is computed.
			LineAmount = new Money(Price * quantity, InvoiceUtility.APARJournal.CurrencyUsed);
			RealAmount = LineAmount;
			CalculateLineTax();
		}

		internal override void CalculateLineTax()
		{
			CalculateLineTax(InventID);
		}

		protected double GetQuantityToCalculate()
		{
			// If the journal entry is not an invoice (an order or quote) then the Quantity
			// is calculated on the Ordered quantity.

			double formulaValue;
			if (!(JournalBelong as InvoiceModel).IsInvoice)
			{
				formulaValue = Ordered;
			}
			else
			{
				formulaValue = Quantity;
			}
			return formulaValue;
		}

		//The following functions are offered for both AR and AP to override 
		protected virtual void LoadOrderQuoteBasePriceDiscPercent(OrderQuoteLine orderQteLine)
		{
			//defined for AR only
		}

		protected virtual void LoadOrderQuotePriceList(OrderQuoteLine orderQteLine)
		{
			//for AR, it reload the list from DB and find the right one to use
			//for AP, this method does nothing
		}

		protected virtual void LoadOrderQuoteDefaultPriceInfo(OrderQuoteLine orderQuoteLine)
		{
			IsDefaultUnitPrice = orderQuoteLine.DefPrc;
		}

		protected virtual void SetDefaultDiscount(double oldQty)
		{
			//it is defined for AR
		}

		protected bool IsValidItem(string partCode)
		{
			//empty string is considered valid as we don't need to check it
			if (partCode == "")
			{
				return true;
			}

			int recno = 0;
			return InventListRecDataService.FindInvPartCode(partCode, ref recno);
		}

		protected virtual void CheckLineAmtAtLoadingOrderQuote(OrderQuoteLine orderQuoteLine, bool lookupMode, bool isOrder, bool isQuote)
		{
			//too slow to load inventory from DB one by one, we compare unit first,
			//and if the unit is different then reload from DB.
			//within select, default item record has already been set for AR only
			//price needs to be reset for AR only
		}

		protected virtual void SetOrderQuoteLineDuty(OrderQuotes record, OrderQuoteLine line)
		{
			//define it for AR only
		}

		protected virtual void FillOrderQuoteLineTax(OrderQuoteLine orderQuoteLine)
		{
			FillOrderQuoteGridLine(orderQuoteLine);
		}

		private double GetLineItemQty()
		{
			// Returns 0 for non-inventory rows.
			double tmpQty = 0;

			if (!IsRecNonInventory())
			{
				// If the inventory is not related to saved order/quotes then use Quantity
				// else the stock-based tmpQty is calculated.

				tmpQty = InventUnitsSupport.CreateToUnitHelper(ItemRecord, UnitType).ConvertToStockQuantity(InventID, Quantity);

				//in order adjust, recalculate their onHand Limbo becuase we may need minus changed item and
				//add back the new item
				// if the cardfile is different, it does not apply
				if ((JournalBelong as InvoiceModel).IsAdjustMode
					&& (JournalBelong as InvoiceModel).LookupInvLocID == (JournalBelong as InvoiceModel).LocationID)
				{
					//if change to a new item, we don't subtract the OriginalQty
					tmpQty -= OriginalQty;
				}

			}
			// Truncated to 4 decimals.
			return MiscDll.DiscardDecs(tmpQty, 4);
		}

		private void FillOrderQuoteGridLine(OrderQuoteLine orderQuoteLine)
		{
			int i = 0;

			if (orderQuoteLine.TaxLines.Count > 0)
			{
				// The tax detail slots are sized to the saved tax lines and filled by position, so
				// slot i matches the i-th saved line.
				TaxDetails.InitLineTax(orderQuoteLine.TaxLines.Count);

				foreach (OrderQuoteLineDetail info in orderQuoteLine.TaxLines)
				{
					((LineTaxCalcResult)TaxDetails.LineTaxCalcResult[i]).IsExempt = info.Exempt;
					((LineTaxCalcResult)TaxDetails.LineTaxCalcResult[i]).IsTaxAmtDef = info.TaxAmtDef;
					((LineTaxCalcResult)TaxDetails.LineTaxCalcResult[i]).TaxAuthId = info.taxAuth;
					((LineTaxCalcResult)TaxDetails.LineTaxCalcResult[i]).SetTaxDetail(info.TaxAmount, TaxCodeID, info.taxAuth, TaxRevision);

					// Tax amounts are added onto TaxLineAmount, not assigned to it.
					TaxLineAmount += info.TaxAmount;

					i++;
				}
			}
		}

		private void WarnQuantityNotInRange()
		{
			double rangeBottom;
			double rangeTop;
			// The allowed bounds for the current unit are shown with 4 decimals in the alert.
			InventUnitsSupport.GetInvRangeAllowed(ItemRecord, UnitType, out rangeBottom, out rangeTop);

			string errorString = SimplyLanguage.Instance.GetString("Alert", "ALRT_QTYRANGE");
			errorString = string.Format(errorString
												, SimplyFormat.FormatNegFloat(rangeBottom, 4, 4u)
												, SimplyFormat.FormatNegFloat(rangeTop, 4, 4u));
			SimplySystem.Instance.AlertInstance.StopAlert(
				new SimplyMessage(SimplyMessageId.CSTMP_QTY_NOT_ALLOWED
									, errorString));
		}

		private bool IsSerializedFractional(double quantity)
		{
			if (!ItemRecord.SerialNum)
			{
				return false;
			}

			// The check is done in serialized units: a quantity that is whole in cases can be
			// fractional once converted, and the reverse.
			double serialQty = InventUnitsSupport.CreateToUnitHelper(ItemRecord, UnitType).QuantityToSerializedQty(InventID, quantity);
			if (!InventUnitsSupport.IsQtyFractional(serialQty))
			{
				return false;
			}

			// The message depends on whether the row would remove stock or add it; a true result
			// means the quantity is rejected.
			string warningString = SimplyLanguage.Instance.GetString("Alert", IsInventoryDecreasing(serialQty) ? "ALRT_FRACTIONAL_QTY_RMVFRM" : "ALRT_FRACTIONAL_QTY_ADDTO");

			warningString = string.Format(warningString, ItemRecord.PartCode);
			SimplySystem.Instance.AlertInstance.StopAlert(
				new SimplyMessage(SimplyMessageId.MB_OK_ERROR, warningString, (int)SerialNumberAlertMessageType.MB_ERR_FRACTIONAL_QTY_NOT_ALLOWED));
			return true;
		}
	}
}
