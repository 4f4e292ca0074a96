using System;
using System.Windows.Forms;
using Sage.Simply.Common;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.WebService;
using Simply.Domain.Support;
using Simply.Domain.Utility;

namespace Simply.Domain.Journals.APARJournals.APJournals
{
	/// <summary>
	/// Class provides basic utility functions for purchase invoice, quote and porder journals.
	/// </summary>
	public class PurchasesInvoiceUtil : APARInvoiceUtil
	{
		#region Field Columns in AP invoice journal quote porder journal
		/// <summary>
		/// Column of Item
		/// </summary>
		private const int FLD1_ITEM = 10;
		/// <summary>
		/// Quantity
		/// </summary>
		private const int FLD2_QTY = 11;
		/// <summary>
		/// The Order quantity
		/// </summary>
		private const int FLD3_ORDER = 12;
		/// <summary>
		/// Remaining quantity for backordered quantity
		/// </summary>
		private const int FLD4_REMAIN = 13;
		/// <summary>
		/// Column of Unit
		/// </summary>
		private const int FLD5_UNIT = 14;
		/// <summary>
		/// Column of Description
		/// </summary>
		private const int FLD6_DESC = 15;
		/// <summary>
		/// Column of Unit price
		/// </summary>
		private const int FLD7_PRICE = 16;
		/// <summary>
		/// Line amount column
		/// </summary>
		private const int FLD8_AMOUNT = 17;
		/// <summary>
		/// Account
		/// </summary>
		private const int FLD9_ACCT = 18;
		/// <summary>
		/// Department
		/// </summary>
		private const int FLD10_DIST = 19;
		/// <summary>
		/// Tax code (Taxable and Tax type), Tax amount (for up to 2 taxes) and
		/// Duty (for duty taxes only)
		/// </summary>
		private const int FLD_TAXCODE = 22;
		/// <summary>
		/// Each tax amount column is two IDs past the one before, so 23, 25 and 27 leave 24 and 26
		/// unused by this class.
		/// </summary>
		private const int FLD_TAXAMT1 = 23;
		private const int FLD_TAXAMT2 = 25;
		private const int FLD_TAXAMTTOT = 27;
		private const int FLD_DUTYPER = 28;
		private const int FLD_DUTYAMT = 29;
		#endregion

		/// <summary>
		/// PurchaseInvoiceUtil's Construction.
		/// </summary>
		/// <param name="data">polymorphism APARData </param>
		/// <param name="journal">PurchasesJournal</param>
		public PurchasesInvoiceUtil(IInvoiceData data, APARJournalModel journal)
			: base(data, journal)
		{
			// The lookup option gets this instance, so it is created only after the base
			// constructor has set up the data and journal.
			this.InvoiceJournalLookupOption = new PurchaseJournalLookupOption(this);
		}

		#region Properties
		/// <summary>
		/// Tips for invoice number, terms description and duedate
		/// </summary>
		public override string InvoiceNumberTermString
		{
			get
			{
				return SimplyLanguage.Instance.GetString("Ledger", "VEN_INV_NUMTERM");
			}
		}

		/// <summary>
		/// Get the first item column index
		/// </summary>
		public override int ItemGridColumnID
		{
			get
			{
				return PurchasesInvoiceUtil.FLD1_ITEM;
			}
		}

		/// <summary>
		/// Get the quantity column index
		/// </summary>
		public override int QuantityGridColumnID
		{
			get
			{
				return PurchasesInvoiceUtil.FLD2_QTY;
			}
		}

		/// <summary>
		/// Get the order column index
		/// </summary>
		public override int OrderGridColumnID
		{
			get
			{
				return PurchasesInvoiceUtil.FLD3_ORDER;
			}
		}

		/// <summary>
		/// Get the backorder/remaining column index
		/// </summary>
		public override int BackOrderGridColumnID
		{
			get
			{
				return PurchasesInvoiceUtil.FLD4_REMAIN;
			}
		}

		/// <summary>
		/// Get column index for Unit 
		/// </summary>
		public override int UnitGridColumnID
		{
			get
			{
				return PurchasesInvoiceUtil.FLD5_UNIT;
			}
		}

		/// <summary>
		/// Get column index for Desc
		/// </summary>
		public override int DescGridColumnID
		{
			get
			{
				return PurchasesInvoiceUtil.FLD6_DESC;
			}
		}

		/// <summary>
		/// Get column index for Price
		/// </summary>
		public override int PricecGridColumnID
		{
			get
			{
				return PurchasesInvoiceUtil.FLD7_PRICE;
			}
		}

		/// <summary>
		/// Get column index for Amount
		/// </summary>
		public override int AmountGridColumnID
		{
			get
			{
				return PurchasesInvoiceUtil.FLD8_AMOUNT;
			}
		}

		/// <summary>
		/// Get Remove String
		/// </summary>
		public override string RemoveMenuItemString
		{
			get
			{
				// An invoice with quotes hidden takes the order wording and one with orders hidden
				// takes the quote wording; any other invoice falls through to the general entry
				// text.
				if (InvoiceJournal.IsOrder || 
					(InvoiceJournal.IsInvoice && InvoiceJournal.HideQuote))
				{
					return SimplyLanguage.Instance.GetString("Purorder", "REMV_MENUPO");
				}
				else if (InvoiceJournal.IsQuote || 
						(InvoiceJournal.IsInvoice && InvoiceJournal.HideOrder))
				{
					return SimplyLanguage.Instance.GetString("Purorder", "REMV_MENUPQT");
				}
				else
				{
					return SimplyLanguage.Instance.GetString("Purorder", "REMV_MENUPENTRY");
				}
			}
		}

		/// <summary>
		/// Used in alertliststatus pop up window while removing the invoice.
		/// </summary>
		public override string RemoveMenuItemStatusString
		{
			get
			{
				return SimplyLanguage.Instance.GetString("Status", "STAT_JOMU_APREMOVE");
			}
		}

		public override string LedgerPrefLanguageChangedAlertMsg
		{
			get
			{
				return SimplyLanguage.Instance.GetString("Misc", "BILINGUAL_VENLANGPREFCHANGED");
			}
		}

		protected override string CreditCardRemovedString
		{
			get 
			{
				// Adjust and lookup modes get separate message keys, and each is taken from the
				// edition-specific PurchaseVersionDiff on the journal.
				if (this.IsAdjustMode)
				{
					return this.PurchasesJournal.PurchaseVersionDiff.AdjustCreditCardRemovedString;
				}
				else
				{
					return this.PurchasesJournal.PurchaseVersionDiff.LookupCreditCardRemovedString;
				}
			}
		}

		protected override string InvalidAccountMessage
		{
			// This is a message key, not display text; the caller is expected to resolve it.
			get { return "ALRTBANKNOMORE"; }
		}

		protected override bool HasCashRightsForAdjust
		{
			get 
			{
				// Adjusting a cash purchase needs payment journal edit rights, not purchase
				// rights.
				return User.Instance.CanEditPaymentJournal();
			}
		}

		protected override string NoAdjustCashTransWarningString
		{
			get { return SimplyLanguage.Instance.GetString("Alert", "ALRT_NOADJUSTCASH_VEN"); }
		}

		protected override string LedgerRemovedForAdjWarningString
		{
			get 
			{
				return SimplyLanguage.Instance.GetString("Adjust", "ADJ_NOVEND");
			}
		}

		protected override string InvoiceRemovedForAdjWarningString
		{
			get
			{
				return SimplyLanguage.Instance.GetString("Adjust", "ADJ_NOINV");
			}
		}

		protected override string NoAdjInvoiceHasReversedPayWarningString
		{
			get 
			{
				return SimplyLanguage.Instance.GetString("Adjust", "ADJ_NOCASH");
			}
		}

		protected override string AdjustOldVersionTaxString
		{
			get 
			{
				return SimplyLanguage.Instance.GetString("Adjust", "ADJ_PREVVERS");
			}
		}

		protected override string AdjustImportEntryNoUpdateOrder
		{
			get 
			{
				return SimplyLanguage.Instance.GetString("Purorder", "NOADJIMPORTENT");
			}
		}

		protected override string NoAdjustOrderWarningString
		{
			get 
			{
				return SimplyLanguage.Instance.GetString("Adjust", "ADJ_NOADJPO");
			}
		}

		protected override int GridViewID
		{
			get { return 5007; }
		}

		protected PurchasesModel PurchasesJournal
		{
			get 
			{
				// This is null when the journal is not a PurchasesModel, and the members that
				// dereference it then throw.
				return this.APARJournal as PurchasesModel; 
			}
		}

		protected override Money FirstFrieghtTaxAmount
		{
			get
			{
				// The freight line must be a PurchaseFreightRow, as CreateFreightLine makes it;
				// any other row type makes this cast throw.
				return ((PurchaseFreightRow)this.FreightLine).TaxAmount1;
			}
			set
			{
				((PurchaseFreightRow)this.FreightLine).TaxAmount1 = value;
			}
		}

		protected override Money SecondFrieghtTaxAmount
		{
			get
			{
				return ((PurchaseFreightRow)this.FreightLine).TaxAmount2;
			}
			set
			{
				((PurchaseFreightRow)this.FreightLine).TaxAmount2 = value;
			}
		}
		#endregion

		#region public methods
        /// <summary>
        /// Create the purchase invoice row
        /// </summary>
        /// <returns>the journal row</returns>
        public override InvoiceRow CreateInvoiceRow()
		{
			return new PurchasesRow(this);
		}

		/// <summary>
		/// When the journal does not charge duty, the total is reset to zero in the journal
		/// currency, not left as it was.
		/// </summary>
		public void UpdateDutyTotals()
		{
			Money dutyTotal = new Money(this.CurrencyUsed);

			if (this.PurchasesJournal.ChargeDuty)
			{
				// Every journal line must be a PurchasesRow, or the foreach cast throws.
				foreach (PurchasesRow row in this.JournalLines)
				{
					dutyTotal += row.DutyAmount;
				}
			}

			this.PurchasesJournal.DutyTotal = dutyTotal;
		}


		public bool IsTaxAmountColumn(int columnID)
		{
			// Only the combined line tax column counts; the separate tax amount 1 and 2 columns
			// return false.
			return columnID == PurchasesInvoiceUtil.FLD_TAXAMTTOT;
		}
		
		public override Support.SerialNumbers.SerialNumberModelBase
			CreateSerialNumModel(APARInvoiceRow currRow)
		{
			if (currRow == null)
			{
				return null;
			}
			// Zero or positive quantities bring serials in and get the entry model; negative
			// quantities return stock, so serials are picked from existing ones.
			if (currRow.Quantity >= 0)
			{
				return new Support.SerialNumbers.EnterSerialNumberModel(currRow);
			}
			else
			{
				return new Support.SerialNumbers.SelectSerialNumberModel(currRow);
			}
		}
		#endregion
		#region internal methods
		/// <summary>
		/// Check whether the exempt is setup for a row.
		/// </summary>
		/// <param name="row"></param>
		/// <param name="taxAuth"></param>
		/// <param name="taxCodeDtl"></param>
		/// <returns></returns>
		internal override bool IsTaxAuthExempt(InvoiceRow row, TaxAuth taxAuth, TaxCodeDetail taxCodeDtl)
		{
			if (base.IsTaxAuthExempt(row, taxAuth, taxCodeDtl))
			{
				return true;
			}
			else
			{
				// A tax authority marked exempt for purchases exempts the row even when the base
				// rules do not.
				if (taxAuth.IsPurTaxExempt)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		internal override void CalculateDutyTotal()
		{
			this.UpdateDutyTotals();
		}
		#endregion

		#region protected overriden methods
		/// <summary>
		/// Helper method to keep Part of a function from Original AddOriginalData
		/// </summary>
		/// <param name="transHeader"></param>
		/// <param name="transDetail"></param>
		protected override void CopyTransHeadAndDtlData(
			APARTrans transHeader, APARTransDetail transDetail)
		{
			base.CopyTransHeadAndDtlData(transHeader, transDetail);
			// The stored flag is the inverse of the journal's received state.
			transHeader.NotReceived = !this.PurchasesJournal.IsInvoiceReceived;
		}

		/// <summary>
		/// If Bilingual language changed, display a reminder for user.
		/// </summary>
		/// <param name="warnLineDisc"></param>
		/// <param name="ledgerID"></param>
		protected override void WarnAfterLoad(bool warnLineDisc, int ledgerID)
		{
			// This warns only when bilingual support is on and a real ledger (ID above zero) is
			// loaded.
			if (CompOther.Instance.ShowBiBtn && ledgerID > 0 && LanguagePrefChanged)
			{
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(
					SimplyMessageId.LedgerLangPref, "Misc", "BILINGUAL_VENLANGPREFCHANGED"));
			}
		}

		/// <summary>
		/// Columns are added in grid order: price, tax code, the optional tax columns, then amount.
		/// </summary>
		protected override void FillPriceAndTaxColumnsInfo()
		{
			// Price
			GridColumnInfo info = CreatePriceColumnInfo();
			
			InvoiceGridInfo.ColumnList.Add(info);
			//Tax code
			info = CreateTaxCodeColumnInfo();
			info.ColumnID = PurchasesInvoiceUtil.FLD_TAXCODE;
			InvoiceGridInfo.ColumnList.Add(info);
			// Each tax column is added only when its display setting is on, and the two tax amount
			// cells get their own validators.
			if (this.ShowFirstTax)
			{
				// Tax Amount 1
				info = CreateTaxAmount1ColumnInfo();
				info.ColumnID = PurchasesInvoiceUtil.FLD_TAXAMT1;
				((MoneyGridColumnInfo)info).CellValidating = new GridValidEventHandler(this.TaxAmount1_Validating);
				InvoiceGridInfo.ColumnList.Add(info);
			}
			// Tax Amount 2
			if (this.ShowSecondTax)
			{
				info = CreateTaxAmount2ColumnInfo();
				info.ColumnID = PurchasesInvoiceUtil.FLD_TAXAMT2;
				((MoneyGridColumnInfo)info).CellValidating = new GridValidEventHandler(this.TaxAmount2_Validating);
				InvoiceGridInfo.ColumnList.Add(info);
			}

			// Line tax amount
			if (this.ShowTaxTotalOnly)
			{
				info = CreateLineTaxAmountColumnInfo();
				info.ColumnID = PurchasesInvoiceUtil.FLD_TAXAMTTOT;
				InvoiceGridInfo.ColumnList.Add(info);
			}


			// Amount
			info = CreateAmountColumnInfo();
			InvoiceGridInfo.ColumnList.Add(info);
		}

		protected override void FillOtherColumnsInfo()
		{
			// Duty rate comes before duty amount in the grid.
			this.InvoiceGridInfo.ColumnList.Add(CreateDutyRateColumnInfo());
			this.InvoiceGridInfo.ColumnList.Add(CreateDutyAmountColumnInfo());
		}

		protected override GridColumnInfo CreatePriceColumnInfo()
		{
			DoubleGridColumnInfo info = (DoubleGridColumnInfo)base.CreatePriceColumnInfo();
			// Purchase prices keep four decimal places.
			info.Decimals = 4;
			info.Format = 516u;
			info.DataPropertyName = "Price";
			return info;
		}

		protected override APARInvoiceRow CreateFreightLine()
		{
			return new PurchaseFreightRow(this);
		}

		/// <summary>
		/// Recalculate the tax only for a row
		/// </summary>
		/// <param name="row">the row for which tax has recalculating</param>
		protected override void RecalcTaxForOneLine(InvoiceRow row)
		{
			base.RecalcTaxForOneLine(row);
		}

		protected override APARChequeHeader GetChequeHeaderForInvoice()
		{
			APARChequeHeader header = base.GetChequeHeaderForInvoice();
			header.Source = this.InvoiceJournal.InvoiceNumber;
			// The cheque ID is set only when a cheque has already been printed; otherwise the base
			// header's value is kept.
			if (this.PurchasesJournal.IsChequePrinted)
			{
				header.ChequeID = this.PurchasesJournal.LastPrintedChqId;
			}
			return header;
		}

		/// <summary>
		/// check duty in a lookup
		/// </summary>
		/// <param name="ledgerID"></param>
		/// <param name="dutyAmountStored"></param>
		protected override void CheckDuty(int ledgerID, bool dutyAmountStored)
		{
			// The warning applies only when the entry stored a duty amount and either duty
			// tracking is now off or the vendor no longer charges duty.
			if (dutyAmountStored)
			{
				if (!CompOther.Instance.TrackDuty)//checkbox track duty is false
				{
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.LookupNoDuty, "Alert", "ALRTNODUTY"));
				}
				else if (ledgerID != 0)
				{
					// When the vendor cannot be loaded, no warning is raised.
					Vendor vend = new Vendor();
					if (vend.Load(ledgerID))
					{
						if (!vend.ChrgeDuty)
						{
							SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.LookupNoDuty, "Alert", "ALRTNODUTY"));
						}
					}
				}
			}
		}

		/// <summary>
		/// Set up the journal according to the lookup record
		/// </summary>
		/// <param name="itRec">The journal</param>
		/// <param name="itLookup">The lookup grid</param>
		/// <param name="adjusting">true if set up journal for adjusting</param>
		protected override void LookupSetUpJour(ITRec itRec, InvoiceLookup itLookup, bool adjusting)
		{
			base.LookupSetUpJour(itRec, itLookup, adjusting);
			// The next PO number is recorded at lookup time for use later.
			this.InvoiceJournal.OrderQuoteUtility.OrigNextOrderQuoteNum = CompShared.Instance.NxtPONum;
			// The journal's received state is set straight from the lookup's NotRecd value,
			// without inverting it.
			this.PurchasesJournal.IsInvoiceReceived = itLookup.NotRecd;
		}
		#endregion

		protected override bool IsValidPaidByAccount(bool paidByCash, AccountListRec listRec)
		{
			if (paidByCash)
			{
				// Cash payments need a bank-type account; every other payment kind uses the base
				// rule.
				return AccountRanges.Instance.IsAcctBankType(new AcctNum(this.PurchasesJournal.PaidByAccount), listRec.AccountType, listRec.AcctClass);
			}
			else
			{
				return base.IsValidPaidByAccount(paidByCash, listRec);
			}
		}

		protected override InvoiceRow CreateInvoiceRow(
			int currId, bool distByAmount, 
			ITRLine itRecLine, InvoiceLookupLine itLookupLine, Simply.Domain.SalesTax.LineTaxes lineTaxes)
		{
			// This cast assumes the base creates a PurchasesRow through CreateInvoiceRow().
			PurchasesRow row = (PurchasesRow)base.CreateInvoiceRow(currId, distByAmount, itRecLine, itLookupLine, lineTaxes);
			if (row == null)
			{
				return null;
			}

			row.RealAmount = new Money(0D, this.CurrencyUsed);
			row.ExpenseAmount = new Money(0D, this.CurrencyUsed);
			row.SetTaxAmount12(this.CurrencyUsed);
			// Stored duty is loaded only when duty is tracked company-wide and charged on this
			// journal; otherwise rate and amount are both zeroed.
			if (CompOther.Instance.TrackDuty && this.PurchasesJournal.ChargeDuty)
			{
				row.DutyAmount = new Money(itLookupLine.DutyAmt, this.CurrencyUsed);
				row.DutyRate = itLookupLine.DutyPer;
			}
			else
			{
				row.DutyAmount = new Money(0D, CurrencyUsed);
				row.DutyRate = 0;
			}

			return row;
		}

		/// <summary>
		/// Whether the "calc before tax" setting of an journal is changed
		/// </summary>
		/// <param name="postedDiscBeforeTax">true if discount was set as calculated before tax</param>
		/// <param name="ledgerID">the ledger ID in this journal</param>
		/// <param name="ledger">the current ledger</param>
		/// <returns>If setting changed, return true.</returns>
		protected override bool IsCalcDiscountSettingChanged(bool postedDiscBeforeTax, int ledgerID, Ledger ledger)
		{
			bool hasChanged;

			if (ledgerID > 0)
			{
				// For a vendor ledger the vendor's own setting is compared; with no ledger (ID 0
				// or below) the company vendor default is used.
				hasChanged = ((Vendor)ledger).DiscBfrTx;
			}
			else
			{
				hasChanged = CompVC.Instance.VDiscBfTx;
			}

			// This returns true when the posted setting differs from the current one.
			return (postedDiscBeforeTax != hasChanged);
		}

		protected override bool LoadInvoiceForLookup(object key, bool lastYear, bool adjusting)
		{
			if (!base.LoadInvoiceForLookup(key, lastYear, adjusting))
			{
				return false;
			}
			return true;
		}
		
		private GridColumnInfo CreateDutyRateColumnInfo()
		{
			DoubleGridColumnInfo info = new DoubleGridColumnInfo();
			info.ColumnID = PurchasesInvoiceUtil.FLD_DUTYPER;
			info.HeaderText = SimplyLanguage.Instance.GetString("Containr", "CNTDUTYPER");
			info.Decimals = 2;
			info.Format = 516u;
			info.Width = 32;
			// MaxLength reuses the unit column ID constant, so it is 14.
			info.MaxLength = PurchasesInvoiceUtil.FLD5_UNIT;
			info.DataPropertyName = "DutyRate";
			info.CellValidating = new GridValidEventHandler(this.DutyRate_Validating);
			return info;
		}

		protected override GridColumnInfo CreateAccountColumnInfo()
		{
			TextGridColumnInfo info = (TextGridColumnInfo)base.CreateAccountColumnInfo();
			info.CellEditable = new GridValidEventHandler(this.AccountEditable);
			info.GreyoutReadOnly = true;
			return info;
		}

		private void DutyRate_Validating(object sender, GridValidEventArgs args)
		{
			PurchasesRow row = args.SelectedLine as PurchasesRow;
			// A rejected duty rate marks the cell invalid, so the edit is refused.
			args.Valid = row.SetupNewDutyRate((double)args.CurrentItem);
		}

		private void AccountEditable(object sender, GridValidEventArgs args)
		{
			APARInvoiceRow row = args.SelectedLine as APARInvoiceRow;
			// The account cell can be edited only on non-inventory rows.
			args.Valid = row.IsRecNonInventory();
		}

		private GridColumnInfo CreateDutyAmountColumnInfo()
		{
			MoneyGridColumnInfo info = new MoneyGridColumnInfo();
			info.ColumnID = PurchasesInvoiceUtil.FLD_DUTYAMT;
			info.HeaderText = SimplyLanguage.Instance.GetString("Containr", "CNTDUTYAMT");
			info.Width = 42;
			info.MaxLength = PurchasesInvoiceUtil.FLD5_UNIT;
			info.DataPropertyName = "DutyAmount";
			info.CellValidating = new GridValidEventHandler(this.DutyAmount_Validating);
			return info;
		}

		private void DutyAmount_Validating(object sender, GridValidEventArgs args)
		{
			PurchasesRow row = args.SelectedLine as PurchasesRow;
			// The result is not checked, so a duty amount entry is never rejected here.
			row.SetupNewDutyAmount((double)args.CurrentItem);
		}

		private void TaxAmount1_Validating(object sender, GridValidEventArgs args)
		{
			PurchasesRow row = args.SelectedLine as PurchasesRow;
			row.SetupTaxAmount1((double)args.CurrentItem);
		}

		private void TaxAmount2_Validating(object sender, GridValidEventArgs args)
		{
			PurchasesRow row = args.SelectedLine as PurchasesRow;
			row.SetupTaxAmount2((double)args.CurrentItem);
		}
		#region public override string's

		/// <summary>
		/// String for Adjust tooltip
		/// </summary>
		public override string AdjustToolTipString
		{
			get { return SimplyLanguage.Instance.GetString("Toolbar", "TB_TIP_ACENINV"); }
		}

		/// <summary>
		/// String for Adjust menu text
		/// </summary>
		public override string AdjustMenuItemString
		{
			get
			{
				if (this.InvoiceJournal.IsQuote)
				{
					return SimplyLanguage.Instance.GetString("Adjust", "ADJ_MENUAPQUOTE");
				}
				else if (this.InvoiceJournal.IsOrder)
				{
					return SimplyLanguage.Instance.GetString("Adjust", "ADJ_MENUPO");
				}
				else
				{
					return SimplyLanguage.Instance.GetString("Adjust", "ADJ_MENUINV");
				}
			}
		}

		/// <summary>
		/// String for Adjust Invoices journal status string
		/// </summary>
		public override string AdjustStatusString
		{
			get
			{
				if (this.InvoiceJournal.IsQuote)
				{
					return SimplyLanguage.Instance.GetString("Status", "STAT_JOMU_ADJQU");
				}
				else if (this.InvoiceJournal.IsOrder)
				{
					return SimplyLanguage.Instance.GetString("Status", "STAT_JOMU_ADJPO");
				}
				else
				{
					return SimplyLanguage.Instance.GetString("Status", "STAT_PU_ADJIN");
				}
			}
		}

		/// <summary>
		/// This is one of the code segements that starts the Lookup journal
		/// </summary>
		public override string LookupToolTipString
		{
			get { return SimplyLanguage.Instance.GetString("Toolbar", "TB_TIP_LOOK_AR"); }
		}

		/// <summary>
		/// This is one of the code segements that starts the Lookup journal
		/// </summary>
		public override string LookupMenuItemString
		{
			get { return SimplyLanguage.Instance.GetString("Menu", "MENU_LOOKUP_INVOICE"); }
		}

		/// <summary>
		/// This is one of the code segements that starts the Lookup journal
		/// </summary>
		public override string LookupStatusString
		{
			get { return SimplyLanguage.Instance.GetString("Status", "STAT_SA_INVLKUP"); }
		}
		#endregion
	}
}
