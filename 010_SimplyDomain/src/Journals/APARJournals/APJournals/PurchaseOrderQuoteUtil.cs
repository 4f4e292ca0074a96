/*
 * Supplies the purchase-side details for the shared order and quote logic in OrderQuoteUtil: which
 * record, line and tax objects to create, which message strings to show, and which shared company
 * counter holds the next order number. The base class drives loading and saving and calls these
 * overrides. The overrides here copy duty and tax amounts from purchase rows, check the vendor
 * ledger when a stored order or quote is loaded, and copy its address lines to the model. When a
 * new order starts, numbers already in the order list are skipped, and the shared counter is saved
 * if it had to move ahead.
 */
using System;
using System.Collections;
using System.Text;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Journals.JournalSupport;
using Simply.Domain.Utility;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.Common;
using System.Data;
using Simply.Framework.Domain;
using Sage.DALRONO.RALNONO.Import;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using System.Windows.Forms;
using Sage.Simply.DataAccess.Custom;

namespace Simply.Domain.Journals.APARJournals.APJournals
{
	public class PurchaseOrderQuoteUtil : OrderQuoteUtil
	{
		public PurchaseOrderQuoteUtil(InvoiceModel model)
			: base(model)
		{
			// The constructor installs a purchase list at once, and the getter below creates a new
			// one if the value is later set to null.
			CompleteOrderQuoteList = new ActivePurchaseOrderQuoteList();
		}

		#region override properties
		
		public override ActiveOrderQuoteList CompleteOrderQuoteList
		{
			get
			{
				if (base.CompleteOrderQuoteList == null)
				{
					base.CompleteOrderQuoteList = new ActivePurchaseOrderQuoteList();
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
			get
			{
				return CompShared.Instance.NxtPONum;
			}
		}


		public override OrderQuoteDataService DataService
		{
			get
			{
				// The service is created on first read, so callers never get null. A value set
				// from outside is used until it is set back to null.
				if (base.DataService == null)
				{
					base.DataService = new PuchaseOrderQuoteDataService();
				}
				return base.DataService;
			}
			set
			{
				base.DataService = value;
			}
		}

		public override string OrderRemovedWarningMsg
		{
			get { return SimplyLanguage.Instance.GetString("Purorder", "PORDERREMOVED"); }
		}

		public override string QuoteRemovedWarningMsg
		{
			get { return SimplyLanguage.Instance.GetString("Purorder", "PQRDERREMOVED"); }
		}

		public override string OrderNumerUsedWarningMsg
		{
			get { return SimplyLanguage.Instance.GetString("Purorder", "PORDERDUPNUMSU"); }
		}
		
		public override string NoOrderQuantityAlertMsg
		{
			get { return SimplyLanguage.Instance.GetString("Purorder", "PONOQTY"); }
		}
		
		public override string NoQuoteQuantityAlertMsg
		{
			get { return SimplyLanguage.Instance.GetString("Purorder", "PQNOQTY"); }
		}
		
		public override string OrderRemovedInfoMsg
		{
			// This returns the same string as OrderRemovedWarningMsg, just as QuoteRemovedInfoMsg
			// matches QuoteRemovedWarningMsg.
			get { return SimplyLanguage.Instance.GetString("Purorder", "PORDERREMOVED"); }
		}

		public override string QuoteRemovedInfoMsg
		{
			get { return SimplyLanguage.Instance.GetString("Purorder", "PQRDERREMOVED"); }
		}

		public override string OrderFilledRemovedInfoMsg
		{
			get { return SimplyLanguage.Instance.GetString("Purorder", "PORDERFILLED"); }
		}

		public override OrderLookUpModel CreateOrderLookUpModel
		{
			get { return new PurchaseOrderLookUpModel(this); }
		}


		protected override string DiscardJournAlterOrderNumberMsg
		{
			get { return SimplyLanguage.Instance.GetString("Journal", "DISCARDJENT_ALTERAPNO"); }
		}

		protected override string QuoteNumConvertedMsg
		{
			get { return SimplyLanguage.Instance.GetString("Purorder", "POORDERINTOQUOTE"); }
		}

		protected override string ImportTotalWarningMsg
		{
			get { return SimplyLanguage.Instance.GetString("Purorder", "POFROMIMPORT2"); }
		}

		protected override string ImportEntryWarningMsg
		{
			get { return SimplyLanguage.Instance.GetString("Purorder", "POFROMIMPORT"); }
		}

		protected override string UnsavedItemChangeMsgID
		{
			get { return "ALRTINVLEDNOTSAVED_PURORDER"; }
		}

		protected override string AlertOrderRemovalMsg
		{
			get { return SimplyLanguage.Instance.GetString("Journal", "REMOVEAPORDER"); }
		}
		
		protected override string AlertQuoteRemovalMsg
		{
			get { return SimplyLanguage.Instance.GetString("Journal", "REMOVEAPQUOTE"); }
		}
		#endregion
		#region override methods

		public override OrderQuotes CreateOrderQuoteRecord()
		{
			return new PurchaseOrder();
		}

		public override OrderQuoteLine CreateOrderQuoteLine()
		{
			return new POLine();
		}

		public override OrderQuoteLineDetail CreateOrderQuoteTaxLine()
		{
			return new POLineT();
		}

		public override OrderQuoteTotalTax CreateOrderQuoteTaxTotal()
		{
			return new POToT();
		}

		public override void FillOrderQuoteFromDataModel(OrderQuotes dataRecord)
		{
			base.FillOrderQuoteFromDataModel(dataRecord);
			PurchaseOrder record = dataRecord as PurchaseOrder;
			// DutyStore is true only when the company tracks duty, a ledger is on file and that
			// ledger charges duty. Because && short-circuits, the Vendor cast runs only when the
			// first two checks pass.
			record.DutyStore = CompOther.Instance.TrackDuty && Model.IsCurrentAPARLedOnFile && (Model.CurrentAPARLedger as Vendor).ChrgeDuty;
		}

		public override void InitCurrOrderNum()
		{
			base.InitCurrOrderNum();
			
			// An order takes a real next number now. A quote only records the counter value in
			// OrigNextOrderQuoteNum and takes no number.
			if (Model.IsOrder)
			{
				SetNextOrderNumber();
			}
			else
			{
				OrigNextOrderQuoteNum = CompanySharedNextOrderNum;
			}

			this.Model.InvoiceUtility.AdjustChequeID = 0;
		}

		protected override OrderQuoteLine FillOrderQuoteLine(OrderQuotes dataRecord, APARInvoiceRow row, bool isFreightLine)
		{
			// Each row passed in must be a PurchasesRow, or the casts below throw
			// InvalidCastException. The base fills the common fields, and this step adds the tax,
			// duty amount and duty rate.
			POLine line = (POLine)base.FillOrderQuoteLine(dataRecord, row, isFreightLine);
			line.TaxAmt = ((PurchasesRow)row).TaxLineAmount.Amount;
			line.DutyAmt = ((PurchasesRow)row).DutyAmount.Amount;
			line.DutyPer = ((PurchasesRow)row).DutyRate;
			return line;
		}

		protected override void UpdateEachOrderQuoteLine(OrderQuotes dataRecord)
		{
			if (dataRecord.IsQuote)
			{
				// For a quote, the number being loaded is captured before the base walks its
				// lines.
				this.CurrLoadedQuoteNum = this.Model.CurrentOrderQuoteNum;
			}
			base.UpdateEachOrderQuoteLine(dataRecord);
		}

		protected override void CheckDutyOnImports(OrderQuotes record)
		{
			// This raises a stop alert when the stored order recorded duty but the company no
			// longer tracks duty. Nothing here stops the load.
			if (((PurchaseOrder)record).DutyStore && !CompOther.Instance.TrackDuty)
			{
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.PO_DIDNT_INCLUDE_DUTY, "Alert", "ALRTNODUTY"));
			}
		}

		protected override bool HandleLedgerStatusAtLoading(OrderQuotes dataRecord)
		{
			int nndx = 0;
			bool bAPLedgerExists = false;
			// bAPLedgerExists reports whether the vendor is on file, and aLedger is used only
			// inside that branch.
			APARLedger aLedger = Model.GetAPARLedgerRecord(dataRecord.LedgerId, ref bAPLedgerExists);
			LedgerRecallUtil ledgerRecallUtil = Model.APARDiff.APARRecallUtil;

			if (bAPLedgerExists == true)
			{
				Model.APARInvoiceUtil.PreferredLanguage = aLedger.LanguagePref;
				// This flags whether the language saved with the record differs from the vendor's
				// current preference.
				Model.APARInvoiceUtil.LanguagePrefChanged = (dataRecord.LanguagePref != Model.APARInvoiceUtil.PreferredLanguage);
				if (SimplySystem.Instance.SharedMode)
				{
					// In shared mode, an active vendor that the list manager cannot find is queued
					// for a refresh of its list record.
					if (!Model.APARDiff.ListRecManager.FindNdxById(dataRecord.LedgerId, ref nndx))
					{
						if (IsLoadingLedgerActive(aLedger))
						{
							ledgerRecallUtil.AddRefreshOneLstRec(aLedger);
						}
					}
				}

				if (!IsLoadingLedgerActive(aLedger))
				{
					// The user is asked about an inactive vendor only when loading into an
					// invoice, or when loading a quote into an order. If CheckInactiveLedger
					// returns false, the load is aborted.
					if (Model.IsInvoice || (Model.IsOrder && dataRecord.IsQuote))
					{
						ledgerRecallUtil.IsAtLoading = true;
						if (!ledgerRecallUtil.CheckInactiveLedger(aLedger))
						{
							return false;
						}
					}
				}
				
				Model.APARLedgerID = dataRecord.LedgerId;
				// Tax exemptions are cached only for positive ledger ids.
				if (dataRecord.LedgerId > 0)
				{
					Model.APARInvoiceUtil.TaxCacheAPARExemptions(dataRecord.LedgerId);
				}
			}
            else if (dataRecord.IsOrder == false)
            {
                //[42955] checking if Vendor is on file
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.VENDOR_NOT_ON_FILE_USE_EXISTING, "Journal", "NOVENFILEUSEALT"));
                return false;
            }
    		// A true result lets loading continue. An order whose vendor is not on file also ends
    		// here, with APARLedgerID left unchanged.
    		return true;
		}

		protected override void LoadOrderQuoteAddress(OrderQuotes record)
		{
			base.LoadOrderQuoteAddress(record);
			// The five address lines are copied to the model after the base loading step.
			Model.AddressLine1=record.Address1;
			Model.AddressLine2=record.Address2;
			Model.AddressLine3=record.Address3;
			Model.AddressLine4=record.Address4;
			Model.AddressLine5=record.Address5;		
		}


		#endregion


		#region private methods


		void SetNextOrderNumber()
		{
			int nNxtPONum = 0;
			string ordQuoteNum;

			// Shared company settings are refreshed through ReloadAndLockSetting before NxtPONum
			// is read.
			CompShared.Instance.ReloadAndLockSetting();
			
			// A counter of zero or less leaves the order number blank.
			if (CompShared.Instance.NxtPONum > 0)
			{
				nNxtPONum = CompShared.Instance.NxtPONum;
				ordQuoteNum = GetNextUnusedPONum(nNxtPONum).ToString();
				// Example: a counter of 5 with 5, 6 and 8 in the list gives 7. Since 7 differs
				// from 5, the counter is set to 7 inside a transaction and the order gets 7.
				if (nNxtPONum != Convert.ToInt32(ordQuoteNum))
				{
					SimplySystem.Instance.TransactionManager.DoTransaction(new TransactionMethodWithParam(this.UpdateNextPONumber), Convert .ToInt32(ordQuoteNum));
				}
				Model.SetAndUpdateOrderQuoteNum(ordQuoteNum);
			}
			else
			{
				Model.SetAndUpdateOrderQuoteNum("");
			}

			// Both branches store the counter in OrigNextOrderQuoteNum, including the blank-number
			// case.
			OrigNextOrderQuoteNum = CompShared.Instance.NxtPONum;
		}

		/// <summary>
		/// Returns the lowest number at or above poNum that is not in the order number list,
		/// wrapping past 999999999 to 1. Only numeric, non-zero entries count.
		/// </summary>
		int GetNextUnusedPONum(int poNum)
		{
			ArrayList allPONum = new ArrayList();
			int nOrdNum = 0;
			int nIndex = 0;
			int nPONum;
			int nNumOrder;

			//--sort by numeric values, not by 'numbers' as strings
			foreach (OrderQuoteLstRec ordQuote in OrderQuoteNumList.ListCollection)
			{
				if (MiscDll.IsNumber(ordQuote.DisplayString, true))
				{
					nOrdNum = Convert.ToInt32(ordQuote.DisplayString);
					if (nOrdNum != 0)
					{
						allPONum.Add(nOrdNum);
					}
				}
			}

			allPONum.Sort();
			nPONum = poNum;
			nNumOrder = allPONum.Count;

			// Because the list is sorted, one pass is enough: each match bumps the candidate, and
			// later entries can only equal it or pass it. Example: poNum 5 and list 2,5,6,8. Skip
			// 2, match 5 so the candidate becomes 6, match 6 so it becomes 7, 8 differs, and 7 is
			// returned.
			while (nIndex < nNumOrder)
			{
				if ((int)allPONum[nIndex] != nPONum)
				{
					nIndex++;
					continue;
				}
				nPONum++;

				// Past nine digits the candidate wraps to 1, and the scan restarts from the start
				// of the list.
				if (nPONum > 999999999)
				{
					nPONum = 1;
					nIndex = 0;
				}
				else
				{
					nIndex++;
				}

				// Getting back to the starting number means every number is taken, and poNum is
				// then returned unchanged.
				if (nPONum == poNum)
				{
					return poNum;
				}
			}
			return nPONum;
		}

		/// <summary>
		/// This is the transaction callback from SetNextOrderNumber. param must be a boxed int, and
		/// the new counter is saved at once.
		/// </summary>
		void UpdateNextPONumber(object param)
		{
			CompShared.Instance.NxtPONum = (int)param;
			CompShared.Instance.Save();
		}
		#endregion
	}

}
