/*
 * Works out and posts FIFO cost variances for inventory at one location, and holds static checks
 * that stop a posting whose quantity, amount or cost is not allowed. CheckFIFOVariance does the
 * main work. It matches the lots loaded by the variance filter against lots with positive
 * quantity, totals the cost difference for each item, and posts that total as a general journal
 * entry through m_journal with a matching inventory tracking record. Variances build up in
 * m_FIFOVarList through AddToVariance. Callers that add variances beforehand with SetFIFOVarList
 * or AddToVariance must set ClearVarList to false first, and must register reversed lots with
 * AddLotToReversalLotList before the check runs.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.Common;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;
using JOURNALTYPES = Sage.Simply.DataTypes.JOURNALTYPES;
using MODULES = Sage.Simply.DataTypes.MODULES;
using Simply.Domain.Support;

namespace Simply.Domain.Journals.JournalSupport
{
	public partial class InvtLotPostUtil
	{
		/// <summary>
		/// When true, CheckFIFOVariance empties m_FIFOVarList before it starts, which throws away
		/// any variances added earlier.
		/// </summary>
		bool                          m_clearVarList;
		JournalModel                  m_journal;
		/// <summary>
		/// AddToVariance merges by inventory id, so entries added through it never repeat an id.
		/// </summary>
		BasicList<FIFOVariance>       m_FIFOVarList;
		InventLotList				  m_inventLotList;
		/// <summary>
		/// For each lot here whose location matches the one being checked, CheckFIFOVariance adds
		/// its Value to that item's variance.
		/// </summary>
		InventLotList		  		  m_varianceLotList;
		/// <summary>
		/// Holds lots that a reversal in this posting put quantity back into.
		/// FixLotOrderUsingReversalLotList moves them so they are consumed first.
		/// </summary>
		InventLotList                 m_reversalLotList;
        
		public InvtLotPostUtil(JournalModel journal)
		{
			m_journal           = journal;
			m_clearVarList      = true;
			m_FIFOVarList       = new BasicList<FIFOVariance>();
			m_inventLotList     = new InventLotList();
			m_varianceLotList   = new InventLotList();
			m_reversalLotList   = new InventLotList();
		}

		public bool ClearVarList
		{
			get { return m_clearVarList; }
			set { m_clearVarList = value; }
		}

		public InventLotList InventLotsList
		{
			get { return m_inventLotList; }
		}

		public InventLotList VarianceLotList
		{
			get { return m_varianceLotList; }
		}

		/// <summary>
		/// The message key depends on whether inventory locations are in use. The location id is
		/// only used to look up the group code in that case and is ignored otherwise.
		/// </summary>
		public static void PopupQuantityTooBigError(Invent invent, short unitType,
			double quantity, int location)
		{
			string msgstr = SimplyLanguage.Instance.GetString("Error",
                Sage.Simply.Domain.Entities.CompOther.Instance.UseInvLocations ? "NONEGINV_LOC" : "NONEGINV");

			msgstr = InventUnitsSupport.ConstructNoNegAmtMsg(msgstr, invent, unitType, quantity,
				Sage.Simply.Domain.Entities.CompOther.Instance.UseInvLocations ? Sage.Simply.Domain.Entities.Locations.Instance.GetInvLocInfoById(location).GrpCode : "");

			SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(
				SimplyMessageId.ERR_GENERIC, msgstr, 8530));
		}

		public static bool IsInventAmountOK(double quantity, double amount,
			short unitType, Invent invent, InventByLocation byLocation)
		{
            // Quantity is rounded to 6 decimals and amount to home-currency decimals, so small
            // floating-point noise cannot upset the equality tests below.
            quantity = MiscDll.DiscardDecs(quantity, 6);
            amount = MiscDll.DiscardDecs(amount, Currencies.Instance.GetHomeCurrencyDec());

            if (!invent.IsValidAmount(byLocation, quantity, CompOther.Instance.AllowNegativeInventory))
            {
                // The message is given the quantity in stock at the location, not the quantity
                // that was requested.
                PopupQuantityTooBigError(invent, unitType, byLocation.InStock, byLocation.InvLocId);
                return false;
            }

			// Cost and stock on the passed location record are rounded in place, so the caller's
			// object is changed even when the check fails.
			byLocation.CostStk = MiscDll.DiscardDecs(byLocation.CostStk,
				Currencies.Instance.GetHomeCurrencyDec());

            byLocation.InStock = MiscDll.DiscardDecs(byLocation.InStock, 6);
            // Changing the value of stock that is empty or negative without moving any quantity is
            // refused.
            if (byLocation.InStock <= 0d && quantity == 0d && amount != 0d)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.ERR_NO_CHG_INV_VAL,
                    "Error", "NOCHGINVVAL"));
                return false;
            }

            // Taking out exactly all stock must take out exactly all its cost. With InStock 5 and
            // CostStk 50.00, a quantity of 5 and an amount of 49.99 fail here.
            if (byLocation.InStock == quantity && amount != byLocation.CostStk)
            {
                SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.WARN_ON_GUIDE_STEP,
				SimplyLanguage.Instance.GetString("Error", "NOTENUFINV"), 8600));
				return false;
			}
			return true;
		}

		/// <summary>
		/// Always true when FIFO is off. Quantity and amount must not have opposite signs: qty 3
		/// with amount -10 fails. A negative cost is accepted only when quantity or amount is zero:
		/// qty 2, amount 5, cost -1 fails, while qty 0 with cost -1 passes.
		/// </summary>
		public static bool IsValuesValidForFIFO(double quantity, double cost, double amount)
		{
			if (!CompOther.Instance.InvFIFO)
			{
				return true;
			}

			if (((quantity > 0) && (amount < 0)) || ((quantity < 0) && (amount > 0)))
			{
				return false;
			}

			return (cost >= 0 || quantity == 0 || amount == 0);
		}

		public static bool IsValuesValidForFIFOWithMsg(double quantity, double cost, double amount)
		{
			if (IsValuesValidForFIFO(quantity, cost, amount))
			{
				return true;
			}

			SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(
				SimplyMessageId.ERR_ON_AUTHORIZE, SimplyLanguage.Instance.GetString("Alert", "ALRT_INVALIDFIFOVALUES"), 
				9053));

			return false;
		}

		/// <summary>
		/// Replaces the list and merges repeated ids from the input: two entries for id 7 of 2.5
		/// and 1.5 become a single entry of 4.0.
		/// </summary>
		public void SetFIFOVarList(BasicList<FIFOVariance> FIFOVarList)
		{
			ClearFIFOVarianceList();
			foreach (FIFOVariance fifoVar in FIFOVarList)
			{
				AddToVariance(fifoVar.InventID,fifoVar.VairanceAmount);
			}
		}
        
		/// <summary>
		/// Linear search; adds to the item's existing entry or appends a new one.
		/// </summary>
		public void AddToVariance(int inventID,double varAmount)
		{
			foreach (FIFOVariance fifoVar in m_FIFOVarList)
			{
				if (fifoVar.InventID == inventID)
				{
					fifoVar.VairanceAmount += varAmount;
					return;
				}
			}
			FIFOVariance newFIFOVar     = new FIFOVariance();
			newFIFOVar.InventID         = inventID;
			newFIFOVar.VairanceAmount   = varAmount;
			m_FIFOVarList.Add(newFIFOVar);
		}
		public void AddLotToReversalLotList(InvLot lot)
		{
			m_reversalLotList.InsertALot(lot);
		}
		/// <summary>
		/// The lots of the item and location that a reversal in this posting put quantity back
		/// into (AddLotToReversalLotList) move to the front of the lots just read, in the order
		/// they were reversed, so they are consumed first.
		/// </summary>
		private void FixLotOrderUsingReversalLotList(InventLotListCollection lotLists, int inventID, int locationID)
		{
			InventLotList lots = lotLists.GetALotList(inventID, locationID);
			if (lots == null)
				return;
			// front is the slot where the next reversed lot goes. The search starts at front so
			// lots already moved stay put. Lots [A,B,C] with reversals [C,A] become [C,A,B] after
			// C (front 1), and A is then found at index 1 and kept there.
			int front = 0;
			for (int r = 0; r < m_reversalLotList.DataList.Count; r++)
			{
				InvLot reversed = m_reversalLotList.GetALotByNdx(r);
				if (reversed.InventId != inventID || reversed.InvLocId != locationID)
					continue;
				for (int i = front; i < lots.DataList.Count; i++)
				{
					InvLot lot = lots.GetALotByNdx(i);
					if (lot.Id == reversed.Id)
					{
						lots.DataList.Remove(lot);
						lots.InsertALot(front++, lot);
						break;
					}
				}
			}
		}
		/// <summary>
		/// Returns false as soon as a Lock, journal conversion or tracking record save fails.
		/// Returns true when FIFO is off or nothing needed posting.
		/// </summary>
		public bool CheckFIFOVariance(string source,int locationID)
		{
			bool            journalize  = false;
			string          comment     = "";
			int             lastInvent  = 0;
			double          qtyNeedCost = 0;
			double          qtyCompared = 0;
			double          variance    = 0;

			InventLotListCollection inventLotListColl = new InventLotListCollection();

			InventLotList readLotReturns = new InventLotList();

			InvLot editedLot = new InvLot();
			JourEdit journalEdit;
			Invent currInvent = new Invent();
			InvLotList invLotList = new InvLotList();

			if (m_clearVarList)
				m_FIFOVarList.Clear();

			// FIFO check do not need if this is not FIFO
			if (!CompOther.Instance.InvFIFO)
				return true;

            // Variance adds up per item and is flushed when the item id changes. Because
            // AddToVariance merges by id, the totals stay right even when one item's lots are not
            // adjacent.
            invLotList.LoadAll(new InvtLotByLocationForVarianceFilter(locationID));

			foreach (InvLot lot in invLotList)
			{
				if (lot.InventId != lastInvent && lastInvent != 0 && variance != 0)
				{
					AddToVariance(lastInvent, variance);
					variance = 0;
				}
				lastInvent  = lot.InventId;		// for variance check
				qtyNeedCost = lot.Qty;			// lot.Qty range -oo to 0
				
				if (!inventLotListColl.FindALotList(lot.InventId, lot.InvLocId))
				{
					inventLotListColl.ReadLotsWithPosQty(lot.InventId, lot.InvLocId);
					FixLotOrderUsingReversalLotList(inventLotListColl,lot.InventId,lot.InvLocId);
				}

				InventLotList currInventLotList = inventLotListColl.GetALotList(lot.InventId, lot.InvLocId);
				// With no positive lots for this item and location, the negative lot is left as it
				// is.
				if (0 == currInventLotList.DataList.Count)
					continue;

				qtyCompared = MiscDll.Fabs(qtyNeedCost);

				// Positive lots are eaten in list order. With need -5: a lot of Qty 3 at cost 2
				// goes to 0 and adds -6, leaving need -2. A lot of Qty 4 at cost 3 drops to 2 and
				// adds another -6. Lots after the need is met are still locked and saved, but with
				// no change.
				foreach (InvLot filledLot in currInventLotList.DataList)
				{
					editedLot.Id = filledLot.Id;
					if (!editedLot.Lock())
						return false;
					if (qtyNeedCost + editedLot.Qty < 0)
					{
						variance             += MiscDll.DiscardDecs(editedLot.Qty * -1 * editedLot.UnitCost, Currencies.Instance.GetHomeCurrencyDec());
						qtyNeedCost          += editedLot.Qty;
						editedLot.Value      -= MiscDll.DiscardDecs(editedLot.Qty * editedLot.UnitCost, Currencies.Instance.GetHomeCurrencyDec());
						editedLot.Qty         = 0;
					}
					else
					{
						variance             += MiscDll.DiscardDecs(qtyNeedCost * editedLot.UnitCost, Currencies.Instance.GetHomeCurrencyDec());
						editedLot.Value      -= MiscDll.DiscardDecs(qtyNeedCost * -1 * editedLot.UnitCost, Currencies.Instance.GetHomeCurrencyDec());
						editedLot.Qty         = qtyNeedCost + editedLot.Qty;
						qtyNeedCost           = 0;
					}
					editedLot.Save();
				}

				// now take stock out according to given amount
				inventLotListColl.TakeOutCost(false, lot.InventId, lot.InvLocId, qtyCompared, readLotReturns);

				// to prevent rounding error here
				if (MiscDll.Fabs(qtyNeedCost) == qtyCompared)
					continue;

				// The negative lot keeps only the part that was not covered. Say 3 of its -5 were
				// covered and its unit cost is 2.5: it gains 7.5 in value, Qty becomes -2, and 7.5
				// is added to the variance. Against the -6 above this nets 1.5, the cost
				// difference on the covered quantity.
				editedLot.Id = lot.Id;
				if (!editedLot.Lock())
					return false;
				// fifo lot can do take stock out. FIFOVariance is what dr cost stock is short
				// for the running FIFO cost journal entry before fifo cost queue clear.
				variance             += MiscDll.DiscardDecs((editedLot.Qty - qtyNeedCost) * -1 * editedLot.UnitCost, Currencies.Instance.GetHomeCurrencyDec());
				editedLot.Value       = lot.Value - MiscDll.DiscardDecs((editedLot.Qty - qtyNeedCost) * editedLot.UnitCost, Currencies.Instance.GetHomeCurrencyDec());
				editedLot.Qty         = qtyNeedCost;

				editedLot.Save();
			}

			// this is for the last inventory item
			if (variance != 0)
				AddToVariance(lastInvent, variance);

			// Every lot loaded by the rounding filter is zeroed, and the opposite of its leftover
			// Value goes into variance. A leftover of 0.01 adds -0.01.
			invLotList.LoadAll(new InvtLotByLocationForRoundingFilter(locationID));

			// to fix some rounding error...
			foreach (InvLot lot in invLotList)
			{
				editedLot.Id = lot.Id;
				if (!editedLot.Lock())
					return false;
				AddToVariance(editedLot.InventId, -1 * editedLot.Value);
				editedLot.Qty   = 0;
				editedLot.Value = 0;
				editedLot.Save();
			}

			foreach (InvLot dataVarLot in m_varianceLotList.DataList)
			{
				if (dataVarLot.InvLocId == locationID)
					AddToVariance(dataVarLot.InventId, dataVarLot.Value);
			}

			// the variance of lot is FIFOVariance, post that to journeal entry;
			journalEdit          = new JourEdit();
			InventByLocation byLocation = new InventByLocation();

			// Each nonzero variance debits the asset account and credits the variance account, or
			// the expense account when the variance account is not valid. The location's cost is
			// then adjusted and its last cost recomputed.
			foreach (FIFOVariance fifoVar in m_FIFOVarList)
			{
				// this is trying to prevent rounding fail
				fifoVar.VairanceAmount = MiscDll.DiscardDecs(fifoVar.VairanceAmount, Currencies.Instance.GetHomeCurrencyDec());
				if (fifoVar.VairanceAmount == 0)
					continue;
				journalize = true;
				currInvent.ID  = fifoVar.InventID;
				if (!currInvent.Lock())
					return false;

				byLocation = InventByLocation.GetQtyCostOneLocToSave(currInvent.ID,locationID);

				journalEdit.UpdateJEntAcct(currInvent.AssetAccount, new Money(fifoVar.VairanceAmount));
				journalEdit.UpdateJEntAcct(currInvent.VarianceAccount.IsValid() ? currInvent.VarianceAccount : currInvent.ExpenseAccount,
					 new Money(fifoVar.VairanceAmount * -1));

				byLocation.CostStk    += fifoVar.VairanceAmount;
				byLocation.LastCost    = byLocation.CalcInvItemCost();

				currInvent.Save();
				byLocation.Save();
			}

			// Any cost still on the location's value list is moved out of the asset account into
			// variance or expense, and the location cost is zeroed. The negative of that cost is
			// also recorded so the tracking lines below include it.
			InventValueList inventValueList = new InventValueList();
			
			inventValueList.Load(locationID);

			foreach (InventValue inventValue in inventValueList)
			{
				journalize = true;
				journalEdit.UpdateJEntAcct(inventValue.AssetAccount, new Money(-1 * inventValue.CostStk));
				journalEdit.UpdateJEntAcct(inventValue.VarianceAccount.IsValid() ? inventValue.VarianceAccount : inventValue.ExpenseAccount,
					 new Money(inventValue.CostStk));

				currInvent.ID  = inventValue.Id;
				if (!currInvent.Lock())
					return false;
				byLocation = InventByLocation.GetQtyCostOneLocToSave(inventValue.Id,locationID);

				AddToVariance(inventValue.Id, -1 * byLocation.CostStk);
				byLocation.CostStk = 0;
				byLocation.LastCost = byLocation.CalcInvItemCost();
				
				currInvent.Save();
				byLocation.Save();
			}

			// An entry is posted only if account lines were built, always in home currency with
			// exchange rate 0.
			if (journalEdit.JEntAcctEdits.Count > 0)
			{
				journalEdit.Currency    = Currencies.Instance.GetHomeCurrency();
				journalEdit.ExchRate    = 0;
				comment                 = SimplyLanguage.Instance.GetString("Adjust", "ADJ_ADJINVCOMM");
				if (!m_journal.ConvertJourEditToEntry(journalEdit, MODULES.INVENT,
					JOURNALTYPES.GENERAL, source, comment, -1, PMNT_CLASS.CLASS1, false))
					return false;

				m_journal.PostJournalEntries();
                
				journalEdit.UpdateAccountBalance(m_journal.PostLastYear, false);
			}

			if (!journalize)
				return true;
            
			ITRec tempITRec = new ITRec();
			InvoiceLookup invoiceLookup = new InvoiceLookup();

			tempITRec.Journal        = (short)(ITMiscDll.GetJourForIT((int)IT_JOURTYPES.VARIANCE, false));
			// Taken as the journal entry number used by the posting above.
			tempITRec.JourId         = m_journal.GetNextJourEntNumber() - 1;
			tempITRec.VenCusId       = 0;
			tempITRec.CashAccnt      = false;
			tempITRec.FromPO         = false;
			tempITRec.JournalDate    = m_journal.JournalDate;
			tempITRec.Source1        = source;
			tempITRec.Source2        = "";
			tempITRec.Source3        = "";
			tempITRec.Comment        = comment;
			tempITRec.Freight        = 0;
			tempITRec.InvAmt         = 0;
			tempITRec.DiscPer        = 0;
			tempITRec.DiscDay        = 0;
			tempITRec.NetDay         = 0;
			tempITRec.DiscAmt        = 0;
			tempITRec.PdByCash       = false;
			tempITRec.PdbyCC         = false;
			tempITRec.DiscBfTax      = false;
			tempITRec.StoreDuty      = false;
			tempITRec.Reference      = "";
			tempITRec.CurIdUsed      = CompOther.Instance.HomeCurrencyID;
			tempITRec.ExchRate       = 0;

			invoiceLookup.FromPO        = false;
			invoiceLookup.Total         = 0;
			invoiceLookup.ShpprName     = "";
			invoiceLookup.TrackingN     = "";
			invoiceLookup.PONum         = "";
			invoiceLookup.AccountNumber = VersionFactoryDomainData.Instance.CreateAccountNum();

			// Each nonzero variance becomes a tracking line with zero quantity. VarLine true keeps
			// ParseITLineInOutData from multiplying its cost by the exchange rate.
			foreach (FIFOVariance fifoVar in m_FIFOVarList)
			{
				if (fifoVar.VairanceAmount == 0)
					continue;

				currInvent.ID = fifoVar.InventID;
				if (!currInvent.Lock())
					return false;

				byLocation.GetAndLockQtyCostOneLoc(fifoVar.InventID,locationID);

				ITRLine invTrackLine = new ITRLine();
				InvoiceLookupLine invoiceLookupLine = new InvoiceLookupLine();

				invTrackLine.TsfIn		    = false;
				invTrackLine.VarLine        = true;
				invTrackLine.Source         = currInvent.PartCode;
				invTrackLine.InventId       = currInvent.ID;
				invTrackLine.AccountNum     = currInvent.AssetAccount;
				invTrackLine.Qty            = 0;
				invTrackLine.Amt            = fifoVar.VairanceAmount;
				invTrackLine.Cost           = fifoVar.VairanceAmount;
				invTrackLine.Service        = currInvent.Service;
				invTrackLine.InvLocId       = locationID;
				invTrackLine.DefPrc         = false;
				invTrackLine.PrcListId      = 0;

				invoiceLookupLine.Units     = currInvent.StockUnitInCurrentLang;
				invoiceLookupLine.Desc      = currInvent.NameInCurrentLang;
				invoiceLookupLine.TaxCode   = 0;
				invoiceLookupLine.TaxRev    = 0;
				invoiceLookupLine.Price     = fifoVar.VairanceAmount;
				invoiceLookupLine.AmtInclTx = fifoVar.VairanceAmount;
				invoiceLookupLine.Ordered   = 0;
				invoiceLookupLine.Remaining = 0;
				invoiceLookupLine.TaxAmt    = 0;
				invoiceLookupLine.DutyAmt   = 0;
				invoiceLookupLine.DutyPer   = 0;

				// Also updates the stored value at the last clear when the journal date comes
				// before that clear.
				ITRecUtil.AddInvtTrackingLine(tempITRec, invTrackLine);
				
				invoiceLookup.InvoiceLookupLines.Add(invoiceLookupLine);
			}

			// The tracking record must be saved first because the invoice lookup stores its Id.
			if (!tempITRec.AddCompleteITRec())
				return false;

			invoiceLookup.ITRecId = tempITRec.Id;
			invoiceLookup.AddCompleteIonviceLookup();

			return true;
		}
		public void ClearFIFOVarianceList()
		{
			m_FIFOVarList.Clear();
		}
	}
	/// <summary>
	/// Pairs an inventory id with its running variance amount. AddToVariance changes these objects
	/// in place.
	/// </summary>
	public class FIFOVariance
	{
		int    m_inventID;
		double m_varianceAmount;

		public int InventID
		{
			get{ return m_inventID;}
			set{ m_inventID=value;}
		}
		public double VairanceAmount
		{
			get{ return m_varianceAmount;}
			set{ m_varianceAmount=value;}
		}
	}
}
