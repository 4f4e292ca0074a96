/*
 * Models the sales journal for customer invoices, orders and quotes. It supplies sales-specific
 * menu states, labels, numbering, ship-to addresses, salesperson and credit-limit checks, and the
 * posting of invoices, inventory cost, FIFO lots and time slips. RebuildJournalEntry refreshes the
 * invoice totals and then runs the nested JourEntryBuilder, which clears JourEditRec and SaleAmt
 * and refills them from the journal lines, freight, taxes, discount and payment method. Posting
 * depends on that state: IsJournalValidToPost decides UpdateInvNumber and OrigInvoiceNumber,
 * ConvertAndPostJourEnt re-checks inventory cost and rebuilds when it moved, and PostInvoice runs
 * its steps in a fixed order, passing SaleAmt to the customer balance and stopping at the first
 * step that returns false. Observers subscribed in the constructor are removed again in
 * FormClosed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Common;
using Simply.Domain.Utility;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataTypes;
using Simply.Domain.Journals.APARJournals.APARSupport;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Journals;
using Simply.Domain.LedgersUtil;
using Simply.Domain.Journals.JournalSupport;
using Simply.Domain.Journals.ProjectAlloc;
using Simply.Domain.Observers;
using Simply.Domain.SalesTax;
using Simply.Domain.Support;
using Sage.Simply.Domain.Entities.Collections;
using FIFOVariance = Simply.Domain.Journals.JournalSupport.FIFOVariance;

namespace Simply.Domain.Journals.APARJournals.ARJournals
{
    /// <summary>
    /// Sales variant of InvoiceModel: BookID and JournalType are fixed to sales and Multiplier is
    /// -1, and the overrides below give the base class sales-specific strings, numbering, ship-to
    /// handling, time-slip posting and a journal entry builder.
    /// </summary>
    public class SalesModel : InvoiceModel
	{
		/// <summary>
		/// Short-lived helper that RebuildJournalEntry creates for each rebuild. It reads the
		/// model's lines, totals and settings and writes account amounts and project rows into the
		/// model's JourEditRec. Its only state is the model and the currency helper, so a fresh
		/// instance per rebuild loses nothing.
		/// </summary>
		private class JourEntryBuilder
		{
			#region Construction

			public JourEntryBuilder(SalesModel model)
			{
                m_model = model;
                // The currency helper comes from the model, and most account and project updates
                // below go through it; the inventory cost postings and the lookup of the revenue
                // row for project edits call JourEditRec directly instead.
                m_currencyUtil = model.CreateJourEntBuildCurrencyUtil();
			}

			#endregion

			#region Methods

			/// <summary>
			/// Rebuilds the whole entry from nothing. It clears JourEditRec and SaleAmt, walks
			/// every line to post revenue, the paying side and cost of goods, then adds adjust-mode
			/// variances, freight, taxes, discount and the invoice total on the card, cash or
			/// receivable account, and finally balances the entry. Amounts are passed as changes to
			/// each account's own balance, which is why many of them are negated when the account's
			/// debit or credit type runs the other way.
			/// </summary>
			public void BuildJournalEntry()
			{
				// When the invoice utility turns building off, the method returns before clearing
				// anything, so JourEditRec and SaleAmt keep whatever the previous build left.
				if (!m_model.SalesInvoiceUtility.BuildJournalEntry)
					return;

				// saleAmt holds the posted tax total, so the discount-before-tax branch below
				// computes on SaleAmt less taxes.
				double saleAmt = 0;

				Money ItemPrice = new Money(m_model.CurrencyUsed);
				Money Amount = new Money(m_model.CurrencyUsed);
				Money addition = new Money(m_model.CurrencyUsed);
				Money tempAmt = new Money(m_model.CurrencyUsed);
				// creditCardFee is reused: inside the loop it holds one line's fee, and after the
				// loop it is recomputed on the discounted total for cash transactions.
				Money creditCardFee = new Money(m_model.CurrencyUsed);

				// Captured once for the whole build. Orders and quotes still add their lines and
				// freight to SaleAmt and get a discount amount, but post no journal rows.
				bool IsInvoice = true;
				CreditCard creditCard = null;

                VarianceUtil varianceUtil = new VarianceUtil(); // adding support for adjustments

				// Working set of FIFO lots. It is filled by FIFOAddLots only when FIFO costing is
				// on, and UpdateInvAccts takes line costs from it, so it must be filled before the
				// line loop starts.
				InventLotListCollection lotsCollection = new InventLotListCollection();

				// The journal rows and the running sale total are both reset, so a second rebuild
				// never adds onto the amounts from an earlier one.
				m_model.JourEditRec.ClearJourEnt();
				m_model.SaleAmt = 0;

				IsInvoice = m_model.IsInvoice;

				// With FIFO costing, lots of the invoice being adjusted and the lots of
				// negative-quantity lines are refunded into lotsCollection first; a sale later in
				// the same invoice can then take cost from them.
				if (CompOther.Instance.InvFIFO)
				{
					m_model.FIFOAddLots(lotsCollection, true);
				}

                // creditCard stays null unless the sale is paid by credit card, and every later
                // read of it is guarded by PaidByCreditCard.
                if (m_model.PaidByCreditCard)
                {
                    creditCard = m_model.GetCreditCardUsed();
                }

                // Every line's RealAmount is added to SaleAmt whether or not this is an invoice;
                // only the invoice branch posts anything.
                foreach (SalesRow row in m_model.JournalLines)
                {
                    // RealAmount is set here before it is summed, and every later use of it in
                    // this build reads the value set here.
                    row.SetRealAmount();
                    m_model.SaleAmt += row.RealAmount.Amount;
                    if (IsInvoice)
                    {
                        // ItemPrice starts as the gross the customer pays for the line, before
                        // discount or card fee, e.g. 100 plus 13 tax gives 113.
                        ItemPrice = row.RealAmount + row.TaxLineAmount;

                        // For a project-allocated line, its own tax details are posted now, but
                        // only to tax accounts that can take project allocation; the full tax
                        // total is posted after the loop from TotalTaxes.
                        UpdateJourEditForAllocatedLineTax(row);

                        // Paying-side branch: a paid-now sale or a cash-accounting entry on this
                        // date posts the line's share against the card or cash account; otherwise
                        // the line goes to the receivable link account.
                        if (m_model.IsCashTrans || m_model.APARDiff.IsCashEntry(m_model.JournalDate))
                        {
                            // A cash-accounting entry paid later keeps the gross ItemPrice with no
                            // discount taken.
                            if (m_model.APARDiff.IsCashEntry(m_model.JournalDate) && m_model.PaidByType == (int)PaidWith.PayLater)
                            {   // update the revenue account using AcInvItemPrice (RealAmount includes tax)
                                ItemPrice = row.RealAmount + row.TaxLineAmount;
                            }
                            else if (CompVC.Instance.CustomerDiscountBeforeTax)
                            {
                                // Discount before tax is applied to the line amount only, then tax
                                // is added back: RealAmount 100, tax 13 and DiscountPercent 2 give
                                // 100 × 0.98 + 13 = 111.
                                if (m_model.DiscountPercent > 0)
                                {
                                    ItemPrice = row.RealAmount * (1 - m_model.DiscountPercent / 100);
                                    ItemPrice += row.TaxLineAmount;
                                }
                            }
                            else if (m_model.DiscountPercent > 0)
                            {
                                // discount already included in each line's amount when allocated to projects
                                ItemPrice *= (1 - m_model.DiscountPercent / 100);
                            }
                            // RevenueAmt keeps the line's paid amount; UpdateProjects and
                            // AllocateRevenueAmount read it later to spread projects over the
                            // paying or receivable account.
                            row.RevenueAmt = ItemPrice;

                            if (m_model.PaidByCreditCard)
                            {
                                // calc fee amount    
                                if (creditCard.FeePer > 0)
                                {
                                    // The fee is a percentage of the line's paid amount, e.g.
                                    // ItemPrice 111 with FeePer 3 gives 3.33. It is stored on the
                                    // line together with the expense account so that
                                    // UpdateProjects can allocate it later.
                                    creditCardFee = ItemPrice * creditCard.FeePer / 100;
                                    row.ExpenseAcct = creditCard.AcctNumExpense;
                                    row.CreditCardExp = creditCardFee;

                                    if (row.IsAllocated && creditCard.AcctNumExpense.CanAllocAcct())
                                    {
                                        // Only a project-allocated line whose fee expense account
                                        // can take allocation posts its fee to that account at
                                        // this point.
                                        m_currencyUtil.UpdateJEntAcct(m_model.JourGetAcctNumToUse(creditCard.AcctNumExpense), creditCardFee);
                                    }

                                    // tax discount not included in ItemPrice, so need to reduce the total ItemPrice which is used to debit the Cash Asset account
                                    row.RevenueAmt = ItemPrice - creditCardFee;
                                }

                                // if row has projects allocated and the asset account is a non-controlling account then 
                                // also allocated projects to the asset account. Skip this if the asset account is the same as the revenue account
                                if (row.IsAllocated && creditCard.AcctNumAsset.CanAllocAcct() && !creditCard.AcctNumAsset.EqualsNumAsID(row.AccountNum))
                                {
                                    // The card asset account receives the line amount net of fee,
                                    // e.g. 111 - 3.33 = 107.67, negated when the asset account is
                                    // debit-type.
                                    addition = row.RevenueAmt;

                                    // if account has debit balance
                                    if (AccountRanges.Instance.IsDebitType(creditCard.AcctNumAsset))
                                        addition *= -1; //negative balance

                                    m_currencyUtil.UpdateJEntAcct(m_model.JourGetAcctNumToUse(creditCard.AcctNumAsset), addition);
                                }

                                // The line records which asset account and payment kind it used.
                                // UpdateProjects reads CreditCardAssetAcct and ExpenseAcct back
                                // from the line rather than from the card.
                                row.CreditCardAssetAcct = creditCard.AcctNumAsset;
                                row.PaidType = (int)PaidType.WithCreditCard;
                            }
                            else
                            {
                                // if cash account has debit balance
                                if (AccountRanges.Instance.IsDebitType(m_model.PaidByAccount))
                                    ItemPrice *= -1; //negative balance

                                // if row has projects allocated and the paid by account is a non-controlling account then 
                                // also allocated projects to the paidby account. Skip if the paidby account is the same as the revenue account
                                if (row.IsAllocated && m_model.PaidByAccount.CanAllocAcctForSure() && !m_model.PaidByAccount.EqualsNumAsID(row.AccountNum))
                                {
                                    // ItemPrice already carries the debit-type negation applied
                                    // just above, the same rule the card branch uses for its asset
                                    // amount.
                                    m_currencyUtil.UpdateJEntAcct(m_model.PaidByAccount, ItemPrice);
                                }

                                row.PaidType = (int)PaidType.WithCash;
                            }
                        }
                        else
                        {
                            // Pay-later path: ItemPrice is still RealAmount plus line tax here.
                            // Only allocated lines, and only when the receivable link account can
                            // take allocation, post it per line.
                            if (row.IsAllocated && m_model.APARDiff.ModuleLinkAccount.CanAllocAcctForSure())
                            {
                                m_currencyUtil.UpdateJEntAcct(m_model.JourGetAcctNumToUse(m_model.APARDiff.ModuleLinkAccount), ItemPrice);
                            }

                            row.RevenueAmt = ItemPrice;
                            // PaidType is recorded per line, but UpdateProjects chooses its paying
                            // side from the model's PaidByType instead.
                            row.PaidType = (int)PaidType.ChargedToA_R;
                        }

                        //These code are to generate or update the JourEdits
                        addition = row.RealAmount;

                        // post line amount to its revenue account
                        // if account has debit balance
                        if (AccountRanges.Instance.IsDebitType(row.AccountNum))
                        {
                            addition *= -1;
                        }

                        m_currencyUtil.UpdateJEntAcct(row.AccountNum, addition);

                        // Adjust mode without FIFO posts no per-line cost. VarianceUtil gathers
                        // the stock quantity and amount against the line's OriginalQty and
                        // OriginalCost, and the net change is written after the loop.
                        if (m_model.IsAdjustMode && (!row.IsRecNonInventory()) && !CompOther.Instance.InvFIFO)
                        {
                            // The line quantity is converted from the line's unit to stock units
                            // before it is compared with the original quantity.
                            double Qty = row.ItemRecord.CreateToUnitHelper(row.UnitType).ConvertToStockQuantity(row.InventID, row.Quantity);
                            varianceUtil.UpdateVariance(row.InventID, Qty, addition.Amount, row.OriginalQty, row.OriginalCost);
                        }
                        else if (m_model.IsAdjustMode && (!row.IsRecNonInventory()) && CompOther.Instance.InvFIFO)
                        {
                            // Adjust mode with FIFO takes cost from lots as usual, but project
                            // allocation for inventory lines waits for the adjust pass after the
                            // loop.
                            UpdateInvAccts(row, lotsCollection);                           
                        }
                        else
                        {
                            // Normal path, which also covers non-inventory lines in adjust mode:
                            // post cost of goods, then allocate projects on every account the line
                            // touched.
                            UpdateInvAccts(row, lotsCollection);                           
                            // if row has projects allocated and the asset, cogs and revenue accounts are non-controlling accounts then 
                            // also allocated projects to these accounts
                            UpdateProjects(row);
                        }
                    }
                }


                // Adjust pass for invoices. Without FIFO, the collected variances are written into
                // JourEditRec for the default department, the current location and the lookup
                // location.
                if (IsInvoice && m_model.IsAdjustMode)
				{
					if (!CompOther.Instance.InvFIFO)
					{
						varianceUtil.UpdateAdjInvAccts(m_model.JourEditRec, m_model.CurrentAPARLedger.DefaultDeptID, m_model.LocationID, m_model.LookupInvLocID);
					}

					// Projects are allocated again for inventory lines only; non-inventory lines
					// were already allocated inside the loop.
					foreach (SalesRow row in m_model.JournalLines)
					{
						if (!row.IsRecNonInventory())
						{
							//special handling for adjust, to make the project allocation add up
							//The project allocation for line already has discounts included
							tempAmt = row.LineAmount;
							// LineAmount is swapped for RealAmount, negated for debit-type revenue
							// accounts, only while UpdateProjects runs, because UpdateProjects
							// reads LineAmount to decide whether the revenue row gets project
							// edits; the saved value is put back right after.
							row.LineAmount = row.RealAmount;

							if (AccountRanges.Instance.IsDebitType(row.AccountNum))
							{
								row.LineAmount *= -1;
							}

							UpdateProjects(row);
							row.LineAmount = tempAmt;
						}
					}
					if (!CompOther.Instance.InvFIFO)
					{
						// Called only in the same non-FIFO case that filled varianceUtil, after
						// its variances have been written.
						varianceUtil.Clean();
					}
				}

                // freight line
                m_model.APARInvoiceUtil.FreightLine.SetRealAmount(); // freight amount is included in the total amount
                // Freight is counted in SaleAmt for every transaction type, like the item lines.
                m_model.SaleAmt += m_model.APARInvoiceUtil.FreightLine.RealAmount.Amount;
                // Freight is posted only on invoices, and only when the freight revenue linked
                // account exists.
                if (IsInvoice && LinkedAccounts.Instance.AcNFrRev.IsValid())
                {
                    Money freightAmount = m_model.APARInvoiceUtil.FreightLine.RealAmount;
                    UpdateJourEditForAllocatedLineTax(m_model.APARInvoiceUtil.FreightLine as SalesRow);
                    m_currencyUtil.UpdateJEntAcct(m_model.JourGetAcctNumToUse(LinkedAccounts.Instance.AcNFrRev), freightAmount);

                    if (LinkedAccounts.Instance.AcNFrRev.CanAllocAcctForSure() && m_model.APARInvoiceUtil.FreightLine.IsAllocated)
                    {
                        // The freight line's account is set to the freight revenue account before
                        // allocating, so UpdateProjects finds the journal row just posted for
                        // freight.
                        m_model.APARInvoiceUtil.FreightLine.AccountNum = m_model.JourGetAcctNumToUse(LinkedAccounts.Instance.AcNFrRev);
                        UpdateProjects(m_model.APARInvoiceUtil.FreightLine as SalesRow);
                    }
                }

                if (IsInvoice && m_model.APARInvoiceUtil.TotalTaxes.LineTaxCalcResult.Count > 0)
                {
                    // All tax authorities are posted (updateAll true). The returned sum is added
                    // to SaleAmt and also kept in saleAmt so the discount-before-tax calculation
                    // below can subtract it.
                    saleAmt = UpdateLineTaxes(m_model.APARInvoiceUtil.TotalTaxes, m_model.APARInvoiceUtil.TaxRevision, true);
                    m_model.SaleAmt += saleAmt;
                }

                // for Cash Trans, will update the total later below
                if (!m_model.IsCashTrans)
                {
                    // Example with SaleAmt 213 including 13 tax and 2%: discount before tax is 2%
                    // of 200 = 4.00, after tax it is 4.26. Cash transactions are skipped here and
                    // use whatever DiscountAmt already holds.
                    if (CompVC.Instance.CustomerDiscountBeforeTax)
                        m_model.SetDiscountAmountOnly(new Money(m_model.DiscountPercent * (m_model.SaleAmt - saleAmt) / 100, m_model.CurrencyUsed));
                    else
                        m_model.SetDiscountAmountOnly(new Money(m_model.DiscountPercent * m_model.SaleAmt / 100, m_model.CurrencyUsed));
                }


                // A paid-now invoice with a sales discount linked account posts DiscountAmt there,
                // negated when that account is not debit-type.
                if (IsInvoice && m_model.IsCashTrans && LinkedAccounts.Instance.AcNsalDis.IsValid())
				{
					ItemPrice = m_model.DiscountAmt;

					if (!AccountRanges.Instance.IsDebitType(LinkedAccounts.Instance.AcNsalDis))
					{
						ItemPrice *= -1;
					}

					m_currencyUtil.UpdateJEntAcct(m_model.JourGetAcctNumToUse(LinkedAccounts.Instance.AcNsalDis), ItemPrice);
				}

				if (IsInvoice)
				{
					// Amount is the full sale: lines, freight and every tax.
					Amount = new Money(m_model.SaleAmt, m_model.CurrencyUsed);

					if (m_model.IsCashTrans)
					{
						// Cash transactions take off the discount, then the card fee on what
						// remains. Example: 213.00 - 4.00 = 209.00; a 3% fee is 6.27, posted to
						// the expense account, leaving 202.73 for the card asset account.
						Amount = Amount - m_model.DiscountAmt;

                        if (m_model.PaidByCreditCard && creditCard.FeePer > 0)
                        {
                            creditCardFee = Amount * creditCard.FeePer / 100;

                            // need to update the expense account for the fee amount
                            m_currencyUtil.UpdateJEntAcct(m_model.JourGetAcctNumToUse(creditCard.AcctNumExpense), creditCardFee);

                            // Account for the third entry - debit to the credit card asset acount
                            Amount -= creditCardFee;
                        }
                    }


                    // Same test as in the line loop: a paid-now or cash-accounting entry posts the
                    // total to the card asset or paying account, and anything else posts it to the
                    // receivable link account.
                    if (m_model.IsCashTrans || m_model.APARDiff.IsCashEntry(m_model.JournalDate))
                    {
                        if (m_model.IsCashTrans && m_model.PaidByCreditCard)
                        {
                            m_model.JourGetAcctNumToUse(creditCard.AcctNumAsset);

                            // if cash account has debit balance
                            addition = Amount;
                            // Opposite of the revenue rule: the paying account gets a positive
                            // amount when it is debit-type and a negated one otherwise.
                            if (!AccountRanges.Instance.IsDebitType(creditCard.AcctNumAsset))
                                addition *= -1; //negative balance

                            m_currencyUtil.UpdateJEntAcct(m_model.JourGetAcctNumToUse(creditCard.AcctNumAsset), addition);
                        }
                        else
                        {
                            // if cash account has debit balance
                            if (!AccountRanges.Instance.IsDebitType(m_model.PaidByAccount))
                                Amount *= -1; //negative balance

                            m_currencyUtil.UpdateJEntAcct(m_model.PaidByAccount, Amount);
                        }
                    }
                    else
                    {
                        m_currencyUtil.UpdateJEntAcct(m_model.JourGetAcctNumToUse(m_model.APARDiff.ModuleLinkAccount), Amount, true, false, true);
                    }
                }


                // Exchange rate and currency are stamped on JourEditRec before balancing, because
                // the foreign balancing below works on them.
                m_model.JourEditRec.SetForeignInfo(m_model.ExchRate, m_model.CurrencyUsed);

                // Home-currency entries only need their project amounts balanced; foreign entries
                // are balanced using the line count, the currency's decimal places and the
                // customer's default department.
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
			/// Only project-allocated lines post their own tax here; unallocated lines rely on the
			/// invoice-wide tax posting.
			/// </summary>
			private void UpdateJourEditForAllocatedLineTax(SalesRow row)
			{
				if (!row.IsAllocated)
					return;

				UpdateLineTaxes(row.TaxDetails, row.TaxRevision, false);
			}

			/// <summary>
			/// Adds every tax authority's amount, rounded to the currency's decimal places, and
			/// returns the sum whether or not each amount was posted. Zero amounts and authorities
			/// not found in TaxInfoCache add to the sum but post nothing. With updateAll false,
			/// only tax accounts that can take project allocation are posted. With no results it
			/// returns 0.
			/// </summary>
			private double UpdateLineTaxes(LineTaxes lineTaxes, int taxRevision, bool updateAll)
			{
				if (lineTaxes.LineTaxCalcResult.Count <= 0)
					return 0;

				Money postAmt = new Money(m_model.CurrencyUsed);
				TaxAuth taxAuth;
				double taxAmt = 0;

				foreach (LineTaxCalcResult calcResult in lineTaxes.LineTaxCalcResult)
				{
					postAmt = new Money(calcResult.AllTaxAmount(m_model.CurrencyUsed.DecPlace), m_model.CurrencyUsed);
					taxAmt += postAmt.Amount;
					if (!postAmt.Zero())
					{
						taxAuth = TaxInfoCache.Instance.GetTaxAuth(calcResult.TaxAuthId, taxRevision);
						if (taxAuth != null)
						{
							if (updateAll || taxAuth.SalesAcctNum.CanAllocAcctForSure())
							{
								// Negated for debit-type tax accounts, matching the revenue sign
								// rule.
								postAmt *= AccountRanges.Instance.IsDebitType(taxAuth.SalesAcctNum) ? -1 : 1;

								m_currencyUtil.UpdateJEntAcct(m_model.JourGetAcctNumToUse(taxAuth.SalesAcctNum), postAmt);

							}
						}
					}
				}

				return taxAmt;
			}

			/// <summary>
			/// Works out the line's cost of goods in home currency and posts it as a positive
			/// amount on the item's expense account and the same amount negated on its asset
			/// account. Zero-quantity and non-inventory lines post nothing; under FIFO their lot
			/// lists are cleared first.
			/// </summary>
			private void UpdateInvAccts(SalesRow row, InventLotListCollection lotsCollection)
			{
				double costOfGood = 0, qty = 0;

				if (row.Quantity == 0 || row.IsRecNonInventory())
				{
					if (CompOther.Instance.InvFIFO)
					{
						row.InventLotsList.CleanLots();
					}
					return;
				}

				InventByLocation qtyCost = new InventByLocation();
				// Reads the current quantity and cost for the item at the journal's location.
				qtyCost.GetQtyCostOneLoc(row.InventID, m_model.LocationID);

				qty = row.ItemRecord.CreateToUnitHelper(row.UnitType).ConvertToStockQuantity(row.InventID, row.Quantity);
	
                if (!CompOther.Instance.InvFIFO)
				{
					// Weighted average: CostStk × qty / InStock, e.g. 250 of stock over 10 units
					// with qty 2 gives 50. Last cost is used when nothing is in stock, or when
					// stock cost is zero and negative inventory is not allowed.
					if (qtyCost.InStock != 0)
					{
						if (CompOther.Instance.AllowNegativeInventory || qtyCost.CostStk != 0)
						{
							costOfGood = qtyCost.CostStk * qty / qtyCost.InStock;
						}
						else
						{
							costOfGood = qtyCost.LastCost * qty;
						}
					}
					else
					{
						costOfGood = qtyCost.LastCost * qty;
					}
                }
                else
                {
                    // v16 contract FIFO with serial number
                    if (row.ItemRecord.SerialNum)
                    {                        
                        // A serialized return (negative quantity) adds a serialized lot, while a
                        // sale refreshes the values of its new lots. The cost is then taken from
                        // the serial transaction, negated for returns and cut to home-currency
                        // decimals.
                        if (row.Quantity < 0)
                        {
                            ((SalesInvoiceUtil)m_model.InvoiceUtility).AddSerializedLot(row, row.SerialNumTransac, m_model.LocationID);
                        }
                        else
                        {
                            // cost could be updated
                            row.SerialNumTransac.NewInvLots.UpdateAllValue();
                        }
                        costOfGood = MiscDll.DiscardDecs(row.Quantity < 0 ? row.SerialNumTransac.COGS * -1 : row.SerialNumTransac.COGS,
                                          Currencies.Instance.GetCurrencyDec(CompOther.Instance.HomeCurrencyID));
                    }
                    else
                    {
                        if (row.Quantity < 0)
                        {
                            // A return creates a FIFO lot. FIFOAddLots stored a negative quantity
                            // and value in its first lot, so the cost comes out negative, e.g. -2
                            // × 25 = -50, and reverses cost of goods.
                            row.InventLotsList.CreateFIFOLot = true;

                            InvLot lotInShow = row.InventLotsList.GetALotByNdx(0);
             
                            if (lotInShow != null)
                            {
                                costOfGood = lotInShow.Qty * lotInShow.UnitCost;
                            }
                        }
                        else
                        {
                            // A sale clears the line's lots and passes the cleared list to GetCost
                            // along with the stock quantity. UpdateProjects later sums that list
                            // with GetAllCost.
                            row.InventLotsList.CleanLots();
                            costOfGood = lotsCollection.GetCost(row.InventID, m_model.LocationID, qty, row.InventLotsList);
                        }    
                    }

                    // v16 contract FIFO with serial number
                }

                // The expense account goes through JourGetAcctNumToUse, while the asset account is
                // used exactly as stored on the item.
                m_model.JourEditRec.UpdateJEntAcct(m_model.JourGetAcctNumToUse(row.ItemRecord.ExpenseAccount), new Money(costOfGood));
                m_model.JourEditRec.UpdateJEntAcct(row.ItemRecord.AssetAccount, new Money(-costOfGood));
			}

			/// <summary>
			/// Adds project rows for an allocated line on every account it touched: revenue, tax,
			/// the paying side (cash, card asset and fee, or receivable) and the inventory expense
			/// and asset accounts. Unallocated lines are left out.
			/// </summary>
			private void UpdateProjects(SalesRow row)
			{
				if (!row.IsAllocated)
					return;

				double costOfGood = 0, qty = 0;
				Money addition = new Money(m_model.CurrencyUsed);

				InventByLocation qtyCost;

				TaxAuth taxAuth = null;

				// Adding a zero amount returns the journal row for the line's revenue account
				// without changing its total; the project edits below are attached to that row.
				JEntAcctEdit jEditRow = m_model.JourEditRec.UpdateJEntAcct(row.AccountNum, new Money(0));

				// need to allocate projs to the revenue account for sales. b/c revenue account has been updated in the jeedits for this project
				// don't use JourGetAcctNumToUse(RevenueAccount) because the account has been allocated for the line
				if (row.LineAmount.NotZero() && jEditRow != null)
				{
					foreach (ProjectAllocLine projAllocLine in row.ProjAllocLines)
					{
						// Each project's share is taken from RealAmount, so it matches the
						// undiscounted revenue posted for the line.
						addition = projAllocLine.GetDistAmt(row.RealAmount);

						// when allocating by journal entry, we need to reverse the sign to balance the project amts for each jEdit row
						if (AccountRanges.Instance.IsDebitType(row.AccountNum) &&
							CompOther.Instance.GetGJProjAllocMethod(m_model.CurrencyUsed) == ProjAllocMethod.ByJournalEntry)
						{
							addition *= -1;
						}
						m_currencyUtil.InsertJEntProjEdit(jEditRow, projAllocLine.ProjectID, addition, projAllocLine.Percent);
					}
				}

				// for sales tax, need to reverse the sign to balance the jEdit row
				// if the project alloc by line, then use the INDIVIDUAL INVOICES setting to allocate projs 
				// to the sales tax because the sales tax could to allocate to a different proj compared to the line's allocation
				foreach (LineTaxCalcResult lineTaxResult in row.TaxDetails.LineTaxCalcResult)
				{
					taxAuth = TaxInfoCache.Instance.GetTaxAuth(lineTaxResult.TaxAuthId, row.TaxRevision);

					if (taxAuth != null && taxAuth.SalesAcctNum.CanAllocAcctForSure())
					{
						// Tax amount for one authority, rounded to the currency's decimal places,
						// negated below for debit-type tax accounts.
						addition = new Money(lineTaxResult.AllTaxAmount(m_model.CurrencyUsed.DecPlace), m_model.CurrencyUsed);//tax

						if (AccountRanges.Instance.IsDebitType(taxAuth.SalesAcctNum))
						{
							addition *= -1;
						}
						m_currencyUtil.FindAndInsertGSProj(row.ProjAllocLines, m_model.JourGetAcctNumToUse(taxAuth.SalesAcctNum), addition, true);
					}
				}

				// The paying side is chosen from the model's PaidByType: Cash uses the paying
				// account, any value from ByNonGLAccount upward is treated as a card, and
				// everything else uses the receivable link account.
				if (m_model.PaidByType == (int)PaidWith.Cash)
				{
					AllocateRevenueAmount(row, m_model.PaidByAccount);
				}
				else if (m_model.PaidByType >= (int)PaidWith.ByNonGLAccount) // credit card
				{
                    // if row has projects allocated and the asset account is a non-controlling account then 
                    // also allocated projects to the asset account. Skip if the asset account is the same as the revenue account
                    AllocateRevenueAmount(row, row.CreditCardAssetAcct);

                    // The card fee stored on the line by BuildJournalEntry is spread over the
                    // line's projects on the expense account.
                    if (row.ExpenseAcct.CanAllocAcctForSure())
                    {
                        m_currencyUtil.FindAndInsertGSProj(row.ProjAllocLines, m_model.JourGetAcctNumToUse(row.ExpenseAcct),
                                             row.CreditCardExp, true);
                    }
                }
				else
				{
					if (m_model.APARDiff.ModuleLinkAccount.CanAllocAcctForSure())
					{
						m_currencyUtil.FindAndInsertGSProj(row.ProjAllocLines, m_model.JourGetAcctNumToUse(m_model.APARDiff.ModuleLinkAccount), row.RevenueAmt, true);
					}
				}

				// Cost is worked out again here from freshly read stock figures, rather than
				// reused from UpdateInvAccts. With weighted average it is computed only outside
				// adjust mode, so in adjust mode costOfGood stays 0; serial-number items also keep
				// 0.
				if (row.Quantity != 0 && !row.IsRecNonInventory())
				{
					// get new cost
					qtyCost = new InventByLocation();
					qtyCost.GetQtyCostOneLoc(row.InventID, m_model.LocationID);
					qty = row.ItemRecord.CreateToUnitHelper(row.UnitType).ConvertToStockQuantity(row.InventID, row.Quantity);

					if (!CompOther.Instance.InvFIFO)
					{
						if (!m_model.IsAdjustMode || row.IsRecNonInventory()) //v16 - dupilated code but done this way for clarity
						{
							if (qtyCost.InStock != 0)
							{
								if (CompOther.Instance.AllowNegativeInventory || qtyCost.CostStk != 0)
								{
									costOfGood = qtyCost.CostStk * qty / qtyCost.InStock; // weighted cost
								}
								else
								{
									costOfGood = qtyCost.LastCost * qty;
								}
							}
							else
							{
								costOfGood = qtyCost.LastCost * qty;
							}
						}
					}
					else if (!row.ItemRecord.SerialNum) // "FIFO"
					{
						if (row.Quantity < 0)
						{
							InvLot lotInShow = row.InventLotsList.GetALotByNdx(0);
							if (lotInShow != null)
							{
								// Same return cost as in UpdateInvAccts, e.g. -2 × 25 = -50.
								costOfGood = lotInShow.Qty * lotInShow.UnitCost;
							}
						}
						else
						{
							// Sums the lots that GetCost placed in the line's list during the
							// build.
							costOfGood = row.InventLotsList.GetAllCost();
						}
					}
					// skip serialnumber, because of being called by InvoiceAdjust and the serial number processed already

					// for inventory purchase
					if (row.ItemRecord.ExpenseAccount.CanAllocAcctForSure())
					{
						m_currencyUtil.FindAndInsertGSProj(row.ProjAllocLines,
											 m_model.JourGetAcctNumToUse(row.ItemRecord.ExpenseAccount),
											 new Money(costOfGood), false);
					}

					if (row.ItemRecord.AssetAccount.IsValid() && row.ItemRecord.AssetAccount.CanAllocAcctForSure())
					{
						m_currencyUtil.FindAndInsertGSProj(row.ProjAllocLines,
											 row.ItemRecord.AssetAccount,
											 new Money(-costOfGood), false);
					}
				}
			}

            /// <summary>
            /// Spreads RevenueAmt over the line's projects on the given account, negated when that
            /// account is debit-type. It skips accounts that cannot take allocation, and the line's
            /// own revenue account, which already got its project rows.
            /// </summary>
            void AllocateRevenueAmount(SalesRow row, IAcctNum acctNum)
            {
                // if row has projects allocated and the acct is a non-controlling account then 
                // also allocated projects to the acct. Skip if acct is the same as the revenue account
                if (acctNum.CanAllocAcctForSure() && !acctNum.EqualsNumAsID(row.AccountNum))
                {
                    Money addition = row.RevenueAmt;

                    // if account has debit balance
                    if (AccountRanges.Instance.IsDebitType(acctNum))
                        addition *= -1; //negative balance

                    m_currencyUtil.FindAndInsertGSProj(row.ProjAllocLines, m_model.JourGetAcctNumToUse(acctNum), addition, true);
                }
            }

			#endregion

			#region Data

			SalesModel m_model;
			JourEntBuildCurrencyUtil m_currencyUtil;

			#endregion
		}

		/// <summary>
		/// Default IAskBuildItem. It asks whether to build the item from its bill of materials,
		/// checks that no item in the bill is inactive, then hands the quantity and location to the
		/// model's OpenBOM.
		/// </summary>
		private class AskBuildItem : IAskBuildItem
		{
			#region IAskBuildItem Members

			public void AskBuildItemFromBOM(SalesModel sales, SimplyMessage message, int inventID, double quantity)
			{
                // Anything but Yes ends the request without opening the bill of materials.
                if (SimplySystem.Instance.AlertInstance.AskAlert(message) != AlertResult.Yes)
                    return;

                // inactive build error
                if (!AskBuildInActive(inventID))
                    return;

                // OpenBOM is only ever set through its property, so the caller must assign it
                // before a build is requested.
                sales.OpenBOM.OpenBOM(inventID, quantity, sales.LocationID);
			}

            /// <summary>
            /// Returns true when no BOM entry points at an inactive item. At the first inactive one
            /// the user is asked, and that answer is returned without checking the remaining
            /// entries.
            /// </summary>
            bool AskBuildInActive(int inventID)
            {
                Invent invent = new Invent(inventID);
                invent.Load();
                Invent build = new Invent();

                InvBOMList bomList = new InvBOMList();
                bomList.LoadAll(new InvtBOMByInvtIDFilter(inventID));
                foreach (InvBOM bom in bomList)
                {
                    if (build.Load(bom.BldInvId) && build.Inactive)
                    {
                        string prompt = SimplyLanguage.Instance.GetString("Alert", "ALRTBUILDINACTIVE");
                        // The prompt is filled with the part code of the item being built, not the
                        // inactive one.
                        prompt = string.Format(prompt, invent.PartCode);
                        return SimplySystem.Instance.AlertInstance.AskAlert(new SimplyMessage(SimplyMessageId.Ask, prompt)) == AlertResult.Yes;                        
                    }
                }

                return true;
            }

			#endregion
		}

		/// <summary>
		/// Values of SelectedShiptoAddr other than ship-to record IDs: 0 copies the mailing
		/// address, while -1 and -5 leave the ship-to lines blank.
		/// </summary>
		public const int MAILING_ADDRESS = 0;
		public const int NO_ADDRESS = -1;
		public const int ONETIME_ADDRESS = -5;

		#region Construction and Initialize

		/// <summary>
		/// Builds version options, the salesperson list, the regular price list ID, empty ship-to
		/// containers and the next invoice number, resets adjust fields and the comment, and
		/// subscribes to two observers. Those subscriptions are removed only in FormClosed, so each
		/// model built here should end with FormClosed.
		/// </summary>
		public SalesModel()
		{
			m_versionDiff = VersionFactoryDomain.Instance.CreateSalesVersionDiff();

			if (m_versionDiff.ShowSalesmenList)
			{
				m_salesmen = new EmployeeListModel(new EmployeeListRecFilter(false, true));
				// The empty entry lets no salesperson be chosen; an ID of 0 stands for none.
				m_salesmen.HasEmptyOne = true;
				m_salesmanID = 0;
			}


			m_origDeftPriceListID = PriceLists.GetRegularPriceListId();
			m_shiptoNameList = new ListItemCollection();
			m_shiptoList = new CustShpList();

			// CompShared is reloaded before InvNum is read for the new invoice number.
			CompShared.Instance.Reload();

			// An InvNum of 0 leaves the invoice number blank rather than showing "0".
			InvoiceNumber = CompShared.Instance.InvNum == 0 ? "" : CompShared.Instance.InvNum.ToString();

			ResetAdjustVariables();
			SetDefaultComment();

			// Default build prompt; AskBOMBuildItem lets another implementation replace it.
			m_askBuildItem = new AskBuildItem();

			// for the last created order/quote with full shared mode enabled, store backup when ledger changes
			EmployeeLedgerObserver.Instance.LedgerMutexed += new LedgerMutexEventHanlder(EmployeeLedgerMutexed);
			ReceiptJournalObserver.Instance.JournalChanged += new EventHandler(JournalPaymentChanged);

			// It is important to cache records of tax categories that have exemptions for items
			// in a particular tax code in order to find them in memory and not to touch DB when it is needed for sales 
			// and purchases journals. The pending tax categories were cached in other journals than Sales and Purchases and they are needed for better performance.
			TaxInfoCache.Instance.UncacheCustExemptions();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Only a different ID is passed to the base setter, after which the ship-to list is
		/// reloaded for the new customer. Setting the same ID does nothing.
		/// </summary>
		public override int APARLedgerIDOnly
		{
			set
			{
				if (APARLedgerID != value)
				{
					base.APARLedgerIDOnly = value;
					UpdateShiptoList(APARLedgerID);
				}
			}
		}


		public override string EnterCreditNoteNumberMessage
		{
			get { return SimplyLanguage.Instance.GetString("Adjust", "ADJ_ASKCREDITNUM_SALJOUR"); }
		}

		public override int EnterCreditNoteNumberHelpId
		{
			get { return 27110; }
		}

		/// <summary>
		/// Created on first access and kept for the model's lifetime.
		/// </summary>
		public override IBasicList RemovedJourLines
		{
			get
			{
				if (ReferenceEquals(m_removedLines, null))
				{
					m_removedLines = new BasicList<SalesRow>(); 
				}

				return m_removedLines;
			}
		}

		public IOpenBOMForSales OpenBOM
		{
			get { return m_openBOMForSales; }
			set { m_openBOMForSales = value; }
		}

		public IAskBuildItem AskBOMBuildItem
		{
			get { return m_askBuildItem; }
			set { m_askBuildItem = value; }
		}

        /// <summary>
        /// Always 0; CopyOverInvoiceLookupData stores it as the template type.
        /// </summary>
        public int SelectedTemplate
        {
            get { return 0; }
        }

		public DateTime? TSStartDate
		{
			get { return m_TSStartDate; }
			set { m_TSStartDate = value; }
		}

		public DateTime? TSEndDate
		{
			get { return m_TSEndDate; }
			set { m_TSEndDate = value; }
		}

		public short TSActSort
		{
			get { return m_TSActSort; }
			set { m_TSActSort = value; }
		}

		public int OrigDeftPriceListID
		{
			get { return m_origDeftPriceListID; }
			set { m_origDeftPriceListID = value; }
		}

		public override SIMPLY_BOOK_ID BookID
		{
			get
			{
				return SIMPLY_BOOK_ID.SALES;
			}
		}

		public SalesVersionDiff SalesVersionDiff
		{
			get { return m_versionDiff; }
		}

		/// <summary>
		/// Gets the default journal name in this Model
		/// </summary>
		public override string DefaultJournalName
		{
			get { return TerminologyBridge.Create().SalesJournalName; }
		}

		public override string JournalToolsSubMenuString
		{
			get { return SimplyLanguage.Instance.GetString("Journal", "TOOL_SALES"); }
		}

		public override int ReportID
		{
			get { return 524; }
		}

		public override string ReportTitle
		{
			get { return TerminologyBridge.Create().InMemSalesJourReportTitle; }
		}

		public EmployeeListModel SalesmenList
		{
			get { return m_salesmen; }
		}

		public ListItemCollection ShiptoNameList
		{
			get { return m_shiptoNameList; }
		}

		public bool ShowSalesmenList
		{
			get { return m_versionDiff.ShowSalesmenList; }
		}

		public bool ShowShiptoList
		{
			get { return m_versionDiff.ShowShiptoList; }
		}

		[DependsOn("TransactionType")]
		public bool ShowInvoiceStyleList
		{
			get { return IsInvoice && m_versionDiff.ShowInvoiceStyleList; }
		}

		/// <summary>
		/// A new salesperson clears m_askedUseEmp, so ValidateSalesPerson asks about a terminated
		/// employee again. PostPropertySet runs in finally, so it fires even if the assignment
		/// throws.
		/// </summary>
		public int SalesmanID
		{
			get { return m_salesmanID; }
			set
			{
				if (m_salesmanID != value)
				{
					this.PrePropertySet("SalesmanID", m_salesmanID, value);
					try
					{
						m_salesmanID = value;
						m_askedUseEmp = false;
					}
					finally
					{
						this.PostPropertySet("SalesmanID", value);
					}
				}
			}
		}

		/// <summary>
		/// m_salesLines is assigned before ClearJournalLines is called, so any read of JournalLines
		/// during that call returns the new list instead of creating another one.
		/// </summary>
		public override IBasicList JournalLines
		{
			get
			{
				if (ReferenceEquals(m_salesLines, null))
				{
					m_salesLines = new BasicList<SalesRow>();
					ClearJournalLines();
				}

				return m_salesLines;
			}
		}

		/// <summary>
		/// Created on first access. At that moment CurrentJournalLookupOption gets the object
		/// returned by Clone from the utility's lookup option, not the option itself.
		/// </summary>
		public override InvoiceUtil InvoiceUtility
		{
			get
			{
				if (ReferenceEquals(m_invoiceUtil,null))
				{
					m_invoiceUtil = new SalesInvoiceUtil(this, this);
					CurrentJournalLookupOption = (ITJournalLookupOption)m_invoiceUtil.APARJournalLookupOption.Clone();
				}
				return m_invoiceUtil;
			}
		}

		public override OrderQuoteUtil OrderQuoteUtility
		{
			get
			{
				if (ReferenceEquals(m_orderQuoteUtil,null))
				{
					m_orderQuoteUtil = new SalesOrderQuoteUtil(this);
				}
				return m_orderQuoteUtil;
			}
		}

		public bool SalesmanPinned
		{
			get
			{
				return m_salesmanPinned;
			}
			set
			{
				if (m_salesmanPinned != value)
				{
					this.PrePropertySet("SalesmanPinned", m_salesmanPinned, value);
					try
					{
						m_salesmanPinned = value;
					}
					finally
					{
						this.PostPropertySet("SalesmanPinned", value);
					}
				}
			}
		}

		/// <summary>
		/// The as cast yields null when the current ledger is not a Customer.
		/// </summary>
		public Customer CurrentCustomer
		{
			get { return LedgerChoose.CurrentLedger as Customer; }
		}

		public override bool HideOrderQuote
		{
			get { return CompVC.Instance.HideSalesOrder && CompVC.Instance.HideSalesQuote; }
		}

		public override bool HideOrder
		{
			get { return CompVC.Instance.HideSalesOrder; }
		}

		public override bool HideQuote
		{
			get { return CompVC.Instance.HideSalesQuote; }
		}

		[DependsOn("TransactionType")]
		public override string TransTypeString
		{
			get
			{
				if (TransactionType == (int)IT_TRANSTYPES.ORDER)
				{
					return SimplyLanguage.Instance.GetString("Salorder", "ORDERENTRY");
				}
				else if (TransactionType == (int)IT_TRANSTYPES.QUOTE)
				{
					return QuoteTransactionTypeString;
				}
				else
				{
					return InvoiceTransactionTypeString;
				}
			}
		}

		/// <summary>
		/// Label for the order/quote number field. On invoices it names both when orders and quotes
		/// are shown, the order when orders are shown or packing slips are not hidden, and the
		/// quote otherwise.
		/// </summary>
		[DependsOn("TransactionType")]
		public override string GetOrderNoTerms
		{
			get
			{
				if (TransactionType == (int)IT_TRANSTYPES.ORDER)
				{
					if (HideOrder)
					{
						return QuoteNoTermString;
					}
					else
					{
						return OrderNoTermString;
					}
				}
				else if (TransactionType == (int)IT_TRANSTYPES.QUOTE)
					return QuoteNoTermString;
				else
				{
					if (!HideOrder && !HideQuote)
					{
						return OrderQuoteNoTermString;
					}
					else if (!HideOrder || !CompVC.Instance.HidePSlpC)
					{
						return OrderNoTermString;
					}
					else
					{
						return QuoteNoTermString;
					}
				}
			}
		}

		public override string OrderQuoteNoTermString
		{
			get { return SimplyLanguage.Instance.GetString("batchprnt", "BATCHARORDQUOTE") + ": "; }
		}

		public override string OrderNoTermString
		{
			get { return SimplyLanguage.Instance.GetString("batchprnt", "BATCHSRC_SO") + ": "; }
		}

		public override string QuoteNoTermString
		{
			get { return SimplyLanguage.Instance.GetString("Purorder", "ARQUOTENO") + ": "; }
		}

		public override IAcctNum FreightLinkedAccount
		{
			get { return LinkedAccounts.Instance.AcNFrRev; }
		}

		[DependsOn("IsOneTimeLedger")]
		public override bool HideOrderNumber
		{
			get
			{
				// Evaluated as (orders, quotes and packing slips all hidden) or one-time customer.
				return HideOrderQuote && CompVC.Instance.HidePSlpC || IsOneTimeLedger;
			}
		}

		[DependsOn("TransactionType")]
		public override bool HideShipDate
		{
			get
			{
				// Shown for orders and quotes; hidden on invoices when orders, quotes and packing
				// slips are all hidden or this version has no sales ship date.
				return IsInvoice && (HideOrderQuote && CompVC.Instance.HidePSlpC || !VersionFactoryDomain.Instance.HasSalesJournalShipDate);
			}
		}

		// Property related to post printed status
		public bool IsInvociePrinted
		{
			get
			{
				return m_invoicePrinted;
			}
			set
			{
				m_invoicePrinted = value;
			}
		}

		public bool IsInvocieEmailed
		{
			get
			{
				return m_invoiceEmailed;
			}
			set
			{
				m_invoiceEmailed = value;
			}
		}

		public bool IsPackSlipPrinted
		{
			get
			{
				return m_PackSlipPrinted;
			}
			set
			{
				m_PackSlipPrinted = value;
			}
		}

		public bool IsQuotePrinted
		{
			get
			{
				return m_quotePrinted;
			}
			set
			{
				m_quotePrinted = value;
			}
		}

		public bool IsQuoteEmailed
		{
			get
			{
				return m_quoteEmailed;
			}
			set
			{
				m_quoteEmailed = value;
			}
		}

		public int LastPrintedInvNum
		{
			get
			{
				return m_lastPrintedInvNum;
			}
			set
			{
				m_lastPrintedInvNum = value;
			}
		}

		public int LastPrintedQuoteNum
		{
			get
			{
				return m_lastPrintedQuoteNum;
			}
			set
			{
				m_lastPrintedQuoteNum = value;
			}
		}

		public bool HasCreditLimitAdviced
		{
			get
			{
				return m_hasCreditLimitAdviced;
			}
			set
			{
				m_hasCreditLimitAdviced = value;
			}
		}


		/// <summary>
		/// Setting it fills the six ship-to lines. They are cleared for no address or one-time
		/// addresses; for 0 they get the customer name and mailing lines; otherwise they get the
		/// name plus the first five lines of the matching CustShp. An ID not in m_shiptoList leaves
		/// the lines unchanged, and the notifications fire even for an unchanged value.
		/// </summary>
		[DependsOn("APARLedgerID")]
		public int SelectedShiptoAddr
		{
			get { return m_selectedShiptoAddr; }
			set
			{
				this.PrePropertySet("SelectedShiptoAddr", m_selectedShiptoAddr, value);
				try
				{
					m_selectedShiptoAddr = value;

					if ((m_selectedShiptoAddr == ONETIME_ADDRESS) || (m_selectedShiptoAddr == NO_ADDRESS))
					{
						ShiptoAddressLine1 = "";
						ShiptoAddressLine2 = "";
						ShiptoAddressLine3 = "";
						ShiptoAddressLine4 = "";
						ShiptoAddressLine5 = "";
						ShiptoAddressLine6 = "";

					}
					else if (m_selectedShiptoAddr == MAILING_ADDRESS)
					{
						ShiptoAddressLine1 = CurrentAPARLedger.Name;
						ShiptoAddressLine2 = AddressLine1;
						ShiptoAddressLine3 = AddressLine2;
						ShiptoAddressLine4 = AddressLine3;
						ShiptoAddressLine5 = AddressLine4;
						ShiptoAddressLine6 = AddressLine5;
					}
					else
					{
						foreach (CustShp custShp in m_shiptoList)
						{
							if (custShp.Id == m_selectedShiptoAddr)
							{
								string[] AddressLines = custShp.CreateAddressLines();
								ShiptoAddressLine1 = CurrentAPARLedger.Name;
								ShiptoAddressLine2 = AddressLines[0];
								ShiptoAddressLine3 = AddressLines[1];
								ShiptoAddressLine4 = AddressLines[2];
								ShiptoAddressLine5 = AddressLines[3];
								ShiptoAddressLine6 = AddressLines[4];
								break;
							}
						}
					}
				}
				finally
				{
					this.PostPropertySet("SelectedShiptoAddr", value);
				}
			}
		}


		/// <summary>
		/// Stores the ID without notifications and without filling the address lines.
		/// </summary>
		public int SelectedShiptoAddrOnly
		{
			set { m_selectedShiptoAddr = value; }
		}


		public string Comment
		{
			get
			{
				return m_comment;
			}
			set
			{
				if (m_comment != value)
				{
					this.PrePropertySet("Comment", Comment, value);
					try
					{
						m_comment = value;
					}
					finally
					{
						this.PostPropertySet("Comment", Comment);
					}
				}
			}
		}

		[DependsOn("PaidByType"), DependsOn("TransactionType")]
		public override bool CanProcessCreditCard
		{
			get
			{
				return IsInvoice && PaidByCreditCard && !string.IsNullOrEmpty(Company.Instance.MerchantId)
					&& !string.IsNullOrEmpty(Company.Instance.MerchantKey);
			}
		}

		[DependsOn("TransactionType"), DependsOn("APARLedgerID")]
		public override bool IsAddressEnabled
		{
			// Evaluated as base enabled, or adjust mode on a transaction that is neither an order
			// nor a quote.
			get { return base.IsAddressEnabled || IsAdjustMode && TransactionType != (int)IT_TRANSTYPES.ORDER && TransactionType != (int)IT_TRANSTYPES.QUOTE; }
		}

		public override bool EnableFreights
		{
			get
			{
				return LinkedAccounts.Instance.AcNFrRev.IsValid();
			}
		}

		public int OrigInvoiceNumber
		{
			get { return m_origInvoiceNumber; }
			set { m_origInvoiceNumber = value; }
		}

		public override string LookupPrevMenuItemString
		{
			get { return SimplyLanguage.Instance.GetString("Menu", "MENU_PREV_INVOICE"); }
		}

		public override string LookupPrevStatusString
		{
			get { return SimplyLanguage.Instance.GetString("Status", "STAT_SA_PREV"); }
		}

		public override string LookupNextMenuItemString
		{
			get { return SimplyLanguage.Instance.GetString("Menu", "MENU_NEXT_INVOICE"); }
		}

		public override string LookupNextStatusString
		{
			get { return SimplyLanguage.Instance.GetString("Status", "STAT_SA_NEXT"); }
		}

		public override string InvoiceTransactionTypeString
		{
			get { return SimplyLanguage.Instance.GetString("Salorder", "SALINVOICE"); }
		}

		public override string OrderTransactionTypeString
		{
			get { return SimplyLanguage.Instance.GetString("Journal", "TXTYPESALORDER"); }
		}

		public override string QuoteTransactionTypeString
		{
			get { return SimplyLanguage.Instance.GetString("Todolist", "TODOSALQUOTE"); }
		}

		public bool ShowNonBillableInTS
		{
			get { return m_showNonBillableInTS; }
			set { m_showNonBillableInTS = value; }
		}

		public BasicList<TimeSlipActivitySelectionGridLine> TSActivityLines
		{
			get
			{
				if (ReferenceEquals(m_TSActivityLines, null))
				{
					m_TSActivityLines = new BasicList<TimeSlipActivitySelectionGridLine>();
				}

				return m_TSActivityLines;
			}
		}

		public int NumOfAdjTSActivities
		{
			get { return TSActivityLines.Count; }
		}

		[DependsOn("IsLookupMode")]
		public override string UndoEntryMenuText
		{
			get
			{
				if (IsLookupMode)
				{
					return SimplyLanguage.Instance.GetString("NET_Menu", "MENU_EDIT_CREATENEWINV_SALES");
				}
				else
				{
					return base.UndoEntryMenuText;
				}
			}
		}

		[DependsOn("APARLedgerID")]
		public override bool PrintMenuItemEnabled
		{
			get
			{
				return APARLedgerID != 0;
			}
		}

		/// <summary>
		/// In shared mode this returns true without touching the database; otherwise it loads every
		/// RcEntrySalList record just to test whether any exist.
		/// </summary>
		public override bool RecallMenuItemEnabled
		{
			get
			{
				if (SimplySystem.Instance.SharedMode)
				{
					return true;
				}

				RcEntrySalList recEntryList = new RcEntrySalList();
				recEntryList.LoadAll();
				return recEntryList.Count > 0;
			}
		}

		public override bool AdjustMenuItemEnabled
		{
			get
			{
				if (IsLookupMode)
				{
					if (IsOrder)
					{
						// In lookup, an order with a zero total and a single line cannot be
						// adjusted.
						if (TotalAmount.Amount == 0 && JournalLines.Count == 1)
						{
							return false;
						}
					}
				}

				return User.Instance.CanEditSalesJournal();
			}
		}

		public override bool ReverseMenuItemEnabled
		{
			get { return User.Instance.CanEditSalesJournal() && (IsLookupMode || IsAdjustMode); }
		}

		public override bool LookupMenuItemEnabled
		{
			get { return CompOther.Instance.EnableInvoiceLookup && User.Instance.CanViewSalesJournal(); }
		}

		[DependsOn("TransactionType")]
		public override bool StoreMenuItemEnabled
		{
			get
			{
				// An invoice can be stored only with a customer, edit rights, and either adjust
				// mode, a non-zero total or at least one line; orders and quotes need only edit
				// rights.
				if (IsInvoice)
				{
					if (APARLedgerID != 0 && (IsAdjustMode || TotalAmount.Amount != 0 || JournalLines.Count >= 1) && User.Instance.CanEditSalesJournal())
						return true;
					else
						return false;
				}
				else
				{
					if (User.Instance.CanEditSalesJournal())
					{
						return true;
					}
					else
					{
						return false;
					}
				}
			}
		}

		[DependsOn("TransactionType")]
		public bool PackingSlipMenuItemsVisible
		{
			get { return !CompVC.Instance.HidePSlpC && IsInvoice; }
		}

		public override bool FillOrderMenuItemEnabled
		{
			get
			{
				return base.FillOrderMenuItemEnabled && User.Instance.CanEditSalesJournal();
			}
		}


		public override bool AllocateMenuItemEnabled
		{
			get
			{
				if (IsOrder || IsQuote)
				{
					return false;
				}
				else
				{
					InvoiceRow LineInShow = null;
					// An out-of-range selected index disables the item. In lookup it depends on
					// existing project lines, otherwise on whether the line's account can take
					// allocation.
					if (SelectedGridLineIndex < JournalLines.Count && SelectedGridLineIndex > -1)
					{
						LineInShow = JournalLines[SelectedGridLineIndex] as InvoiceRow;
					}

					if (LineInShow == null)
					{
						return false;
					}
					else if (IsLookupMode)
					{
						return LineInShow.ProjAllocLines.Count > 0;
					}
					else
					{
						return LineInShow.AccountNum.CanAllocAcct();
					}
				}

			}
		}

        #endregion

        #region internal Properties

        /// <summary>
        /// Running total built by JourEntryBuilder (lines, freight and taxes) and passed to
        /// UpdateAPARLedgerBalance by PostInvoice, so it is only meaningful after a rebuild.
        /// </summary>
        internal double SaleAmt
		{
			get { return m_saleAmt; }
			set { m_saleAmt = value; }
		}

		internal override string TaxCodeRemovedAlertMsg
		{
			get { return SimplyLanguage.Instance.GetString("taxdef", "TAXCODEREMOVEDCEN"); }
		}

		internal override string NoChangePayMethodMessage
		{
			get { return SimplyLanguage.Instance.GetString("Adjust", "ADJ_INVHASPAY_CEN"); }
		}



		protected override string NoLowerCreditNoteInvoiceMsgId
		{
			get { return "ALRTPJNOLOWERCRNOTEINV"; }
		}

		protected override string NoReverseSerailNumberInvoiceWithPosQty
		{
			get { return TerminologyBridge.Create().NoReverseSerailNumberSalesInvoiceWithPosQty; }
		}

		protected override string NoReverseSerailNumberInvoiceWithNegQty
		{
			get { return TerminologyBridge.Create().NoReverseSerailNumberSalesInvoiceWithNegQty; }
		}


		protected override int NoReverseSerailNumberInvoiceHelpId
		{
			get { return 9076; }
		}


		protected override double Multiplier // implement abstract member - for ARInvoice posting function
		{
			get
			{
				return -1;
			}
		}


		protected override string ReverseToNegativeInventMessage
		{
			get { return SimplyLanguage.Instance.GetString("io_error", "INVREVNEGERR"); }
		}

		protected override string AdjustToNegativeInventMessage
		{
			get { return TerminologyBridge.Create().AdjustARToNegativeInventMessage; }
		}

		protected override string LedgerNameChangeWarningString
		{
			get { return SimplyLanguage.Instance.GetString("Alert", "ALRTADJCUSTNAMEONINVOICE"); }
		}

		protected override string LedgerNameNoChangeWarningString
		{
			get { return SimplyLanguage.Instance.GetString("Alert", "ALRTADJCANNOTCHGCUSTNAME"); }
		}

		protected override IT_JOURTYPES JournalType
		{
			get { return IT_JOURTYPES.SALES; }
		}

		protected override JournalObserver JournalObserverInstance
		{
			get { return SalesJournalObserver.Instance; }
		}

		/// <summary>
		/// Returns the field directly, so it stays null until InvoiceUtility has been read once;
		/// BuildJournalEntry relies on it already being set.
		/// </summary>
		protected SalesInvoiceUtil SalesInvoiceUtility
		{
			get { return m_invoiceUtil; }
		}

		/// <summary>
		/// Convert.ToInt32 throws on non-numeric text. Each use here is reached only after
		/// MiscDll.IsNumber accepted InvoiceNumber, either directly or through NeedToUpdateInvNum.
		/// </summary>
		protected int CurrInvNum
		{
			get
			{
				return Convert.ToInt32(InvoiceNumber);
			}
		}

		/// <summary>
		/// The assigned value is ignored. When the reference number is shown and this is neither an
		/// order in adjust nor a lookup, NxtDpNum is used, with 0 or less giving a blank; otherwise
		/// the number is blanked.
		/// </summary>
		[DependsOn("PaidByType")]
		protected override string GetReferenceNumber
		{
			set
			{
				if (ShowReferenceNo && !IsOrderInAdjust && !IsLookupMode)
				{
					ReferenceNumber = CompShared.Instance.NxtDpNum > 0 ? CompShared.Instance.NxtDpNum.ToString() : "";
				}
				else
				{
					ReferenceNumber = "";
				}
			}
		}

		/// <summary>
		/// Set by IsJournalValidToPost through NeedToUpdateInvNum and consumed by PostInvoice,
		/// which clears it in shared mode once the number is claimed.
		/// </summary>
		private bool UpdateInvNumber
		{
			set { m_updateInvNum = value; }
			get { return m_updateInvNum; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Check the selected salesperson is on file, or terminated.
		/// </summary>
		public void ValidateSalesPerson()
		{
			// if SalesManID is on file but terminated, and ALRT_TERM_EMP has been answered for this item, 
			//the terminated employee will remain on the invoice. if not answered yet, ask the alert
			EmployeeRecallUtil employeeRecall = new EmployeeRecallUtil();
			// A terminated salesperson is asked about once per selection: No resets SalesmanID to
			// 0, and Yes is remembered until the salesperson changes.
			if (SalesmanID > 0 && !m_askedUseEmp)
			{
				if (!employeeRecall.CheckTerminatedEmployee(SalesmanID, "ALRT_TERMEMP_SJ"))
				{
					SalesmanID = 0;
					return;
				}
				else
				{
					m_askedUseEmp = true;
				}
			}
		}

		/// <summary>
		/// Customer Name Validation
		/// </summary>
		/// <param name="newName"></param>
		/// <returns></returns>
		public override ValidationProblem APARLedgerNameValidating(string newName)
		{
			// Base validation runs first, and any problem it reports is returned unchanged.
			ValidationProblem problem = base.APARLedgerNameValidating(newName);

			if (problem != null)
			{
				return problem;
			}


			if (!UserPreference.Instance.NoTriggerAdvice)
			{
				// Show advice when over credit limit
				// OVER CREDIT LIMIT
				bool beforeInvoked;
				// Checks the credit limit with nothing added. Over the limit, Yes goes on to the
				// pays-late advice; No clears the customer and returns an empty ValidationProblem
				// to cancel the choice, unless a credit note is loaded. Under the limit only the
				// pays-late advice can appear. Returning null accepts the name.
				if (IsOverCreditLimit(out beforeInvoked, 0))
				{
					string promptMsg = SimplyLanguage.Instance.GetString("Advice", "TRA_OVER_CREDIT_LIMIT_SEL");

					// If answer Yes to ask whethe proceed
					if (SimplySystem.Instance.AlertInstance.AskAlertAdvice(new SimplyMessage(SimplyMessageId.Ask, promptMsg)) == AlertResult.Yes)
					{
						// Proceed to show paying late
						bool invoked = false;
						TriggerPaysLate(out invoked);
					}
						// If answer No
					else
					{
						// if there is no sales credit note and no payment is entered
						if (!APARInvoiceUtil.IsRCLoaded) // IsRCLoaded means it is credit
						{
							// clear the customer and cancel the selection
							CurrentAPARLedger.Name = "";
							APARLedgerID = 0;
							return new ValidationProblem();
						}
					}
				}
				else
				{
					bool invoked = false;
					TriggerPaysLate(out invoked);
				}
			}
			return null;
		}

		public bool IsSalesPriceColumns(int columnID)
		{
			return SalesInvoiceUtil.IsSalesPriceColumns(columnID);
		}

		public override void RebuildJournalEntry()
		{
			// Totals are refreshed before the builder reads tax totals and freight from
			// APARInvoiceUtil.
			APARInvoiceUtil.UpdateTotals(false);
			JourEntryBuilder builder = new JourEntryBuilder(this);
			builder.BuildJournalEntry();
		}

		public override void AfterExchRateChanged()
		{
			// Asked only when a price depends on the rate, some price is entered and the customer
			// is on file. Yes recalculates prices; No only flags lines so unspecified prices are
			// recalculated later, then rebuilds.
			if (IsAnyItemPriceUsingExchMethod() &&
				IsAnyPriceEntered() &&
				IsCurrentAPARLedOnFile)
			{
				SimplyMessage askUpdatePrice = new SimplyMessage(SimplyMessageId.Ask, SimplyMessageCategory.Journal, "SJCHANGERATE");

				if (SimplySystem.Instance.AlertInstance.AskAlert(askUpdatePrice) == AlertResult.Yes)
				{
					UpdateItemPrice();
				}
				else
				{
					// VERY IMPORTANT - set this flag for all lines - for the application to re-calc the item prices for each line that are not specified
					UpdateDefPriceFlag();
					RebuildJournalEntry();
				}
			}
			else
			{
				base.AfterExchRateChanged();
			}
		}

		/// <summary>
		/// Seeds lotListCol for FIFO costing. In adjust mode at the original location, and with
		/// addAll, the lots of the invoice being adjusted (non-serial items) are refunded; an
		/// original line without lots gets a synthetic lot. Then every non-service, non-serial line
		/// with a negative quantity is refunded at last cost and gets its own one-lot list flagged
		/// CreateFIFOLot.
		/// </summary>
		public void FIFOAddLots(InventLotListCollection lotListCol, bool addAll)
		{
			int NdxForOrigID = 0;
			double InLotQty;
			InvLot invLot = new InvLot();
			InventLotList lotList = new InventLotList();

			if (IsAdjustMode && LocationID == LookupInvLocID)
			{
				if (addAll)
				{
					foreach (ITRLine table1 in CurrentJournalLookupOption.ITRecord.InvtTrackLines)
					{
						Invent invent = new Invent();
						if (table1.InventId != 0 && invent.Load(table1.InventId))
						{
							if (!invent.SerialNum)
							{
								if (table1.LotList.DataList.Count > 0)
								{
									foreach (InvLot insertedLot in table1.LotList.DataList)
									{
										lotListCol.RefundLotsFromSales(insertedLot.InventId, insertedLot.InvLocId, insertedLot);
									}
								}
								else
								{
									invLot = new InvLot(0);
									invLot.OrigLotId = -1 * table1.LineNum;
									invLot.InventId = table1.InventId;
									invLot.InvLocId = table1.InvLocId;
									invLot.OrigQty = invLot.Qty = table1.Qty;

									if (table1.Qty != 0)
									{
										// Unit cost is cost over quantity at 4 decimals, e.g. 100
										// over 3 gives 33.3333; a zero quantity falls back to the
										// last cost.
										invLot.UnitCost = MiscDll.DiscardDecs(table1.Cost / table1.Qty, 4);
									}
									else
									{
										invLot.UnitCost = lotListCol.GetLastCost(invLot.InventId, invLot.InvLocId);
									}
									invLot.Value = table1.Cost;
									invLot.EntDate = CurrentJournalLookupOption.ITRecord.Using;

									invLot.PreFIFO = true;

									lotListCol.RefundLotsFromSales(invLot.InventId, invLot.InvLocId, invLot);
								}
							}
						}// all inventory info has to be added to lotListCol
					}
				}
				// else: lotListCol is empty, invLot, lotList are new objs
			}

			NdxForOrigID = 0;
			// NdxForOrigID counts every line, not just returns, so OrigITId is the negated
			// position of the line in JournalLines, 0 for the first line.
			foreach (SalesRow line in JournalLines)
			{
				if (line.Quantity < 0 && line.InventID > 0 && !line.IsService && !line.ItemRecord.SerialNum)
				{
					InLotQty = line.ItemRecord.CreateToUnitHelper(line.UnitType).ConvertToStockQuantity(line.InventID, line.Quantity);

					invLot = new InvLot(0);

					invLot.OrigITId = NdxForOrigID * -1;
					invLot.InventId = line.InventID;
					invLot.InvLocId = LocationID;
					// The refunded lot is positive, e.g. a line quantity of -2 stock units at last
					// cost 25 gives Qty 2 and Value 50.
					invLot.OrigQty = InLotQty * -1;
					invLot.Qty = InLotQty * -1;

					invLot.UnitCost = lotListCol.GetLastCost(invLot.InventId, invLot.InvLocId);
					invLot.Value = MiscDll.DiscardDecs(invLot.Qty * invLot.UnitCost, Currencies.Instance.GetHomeCurrencyDec());
																					
					invLot.EntDate = JournalDate;
					invLot.PreFIFO = false;

					lotListCol.RefundLotsFromSales(invLot.InventId, invLot.InvLocId, invLot);

					lotList = new InventLotList();
					// After RefundLotsFromSales has been given the lot, the same InvLot object is
					// flipped to -2 and -50 and stored as the line's only lot; UpdateInvAccts and
					// UpdateProjects read that negative lot for the return cost.
					invLot.OrigQty = InLotQty;
					invLot.Qty = InLotQty;
					invLot.Value *= -1;
					lotList.InsertALot(invLot);
					lotList.CreateFIFOLot = true;
					line.InventLotsList = lotList;
				}// for lines has negative qty and serial number items, refund from lotListCol
				NdxForOrigID++;
			}
		}

		public override string GetTaxSummaryStatText()
		{
			return SimplyLanguage.Instance.GetString("taxdef", "TAXSUMPROMPT5");
		}

		public bool HasTimeActivities()
		{
			foreach (SalesRow row in JournalLines)
			{
				if (row.IsTimeSlipLine && row.TimeslipEntries.Count > 0)
					return true;
			}

			return false;
		}

		public override bool PostOrderQuote()
		{
			// A prepaid order also posts its journal entry and account balances; other orders and
			// quotes stop after the base posting.
			if (!base.PostOrderQuote()) // in there already has logic that when quote posted and quote turned to order, inventory qunatity is updated
			{
				return false;
			}

			bool success = true;
			if (IsPrePayOrder)
			{
				success = PostJourEntAndUpdateAcctBal();
			}

			return success;
		}

		/// <summary>
		/// Rebuilds the ship-to choices and picks one. A one-time customer gets a single one-time
		/// entry, no customer selects no address, and a customer on file gets its ship-to records
		/// sorted, with the mailing address inserted first. The display list is touched only when
		/// ShowShiptoList is on, but the selection is always set.
		/// </summary>
		public virtual void UpdateShiptoList(int customerID)
		{
			if (ShowShiptoList)
			{
				m_shiptoNameList.ListCollection.Clear();
			}

			if (IsOneTimeLedger)
			{
				if (ShowShiptoList)
				{
					m_shiptoNameList.AddOneItem(new ListItemBase(SimplyLanguage.Instance.GetString("Ledger", "CEN_SHIPADDR"), ONETIME_ADDRESS));
				}
				SelectedShiptoAddr = ONETIME_ADDRESS;
			}
			else if (APARLedgerID == 0)
			{
				SelectedShiptoAddr = NO_ADDRESS;
			}
			else
			{
				System.Collections.Generic.List<int> ledgerIds = new System.Collections.Generic.List<int>(1);

				ledgerIds.Add(customerID);

				EntityFilter shipToFilter = new CustShipToFilter(ledgerIds);
				m_shiptoList.Load(shipToFilter);

				int defaultId = 0;
				foreach (CustShp shipTo in m_shiptoList)
				{
					if (ShowShiptoList)
					{
						m_shiptoNameList.AddOneItem(new ListItemBase(shipTo.NameInCurrentLang, shipTo.Id));
					}
					if (shipTo.DefAddr)
					{
						defaultId = shipTo.Id;
					}
				}

				if (ShowShiptoList)
				{
					m_shiptoNameList.SortByDisplayString();
					m_shiptoNameList.InsertOneItem(0, new ListItemBase(SimplyLanguage.Instance.GetString("Ledger", "MAILTOADDR"), 0));
				}
				// defaultId stays 0, the mailing address, when no ship-to is marked default; with
				// several defaults the last one read wins.
				SelectedShiptoAddr = defaultId;
			}
		}

		/// <summary>
		/// Stores the ID and notifies listeners without filling the address lines.
		/// </summary>
		public void SetSelectedShiptoAddr(int addrId)
		{
			m_selectedShiptoAddr = addrId;
			this.PostPropertySet("SelectedShiptoAddr", m_selectedShiptoAddr);
		}

		public override void ResetJournal()
		{
			base.ResetJournal();

			// The next invoice number is re-read from CompShared, with 0 giving a blank number.
			if (CompShared.Instance.InvNum == 0)
			{
				InvoiceNumber = "";
			}
			else
			{
				InvoiceNumber = CompShared.Instance.InvNum.ToString();
			}
			SetDefaultComment();

			if (!SalesmanPinned)
			{
				SalesmanID = 0;
			}
		}

		public override void FormClosed()
		{
			base.FormClosed();

			// A new delegate for the same instance method compares equal, so -= removes the
			// handler that the constructor added.
			EmployeeLedgerObserver.Instance.LedgerMutexed -= new LedgerMutexEventHanlder(EmployeeLedgerMutexed);
			ReceiptJournalObserver.Instance.JournalChanged -= new EventHandler(JournalPaymentChanged);
		}

		public override void SetNextChequeNumber()
		{

		}

		/// <summary>
		/// In adjust mode the old invoice's time slips are restored first. Each time-slip line's
		/// amount is then converted to home currency when the customer's currency differs from both
		/// home and the slip's currency, spread over its entries in proportion to entry.Amount /
		/// TSAmount, balanced and saved. lineNum counts every journal line, so each slip records
		/// its line's 1-based position.
		/// </summary>
		public bool PostTSActivities(int ITRecId)
		{
			double calLineAmt;
			int allBillableCount = 0;
			bool retVal = true;

			if (IsAdjustMode)
			{
				if (!PostAdjTSActivities())
				{
					TSActivityLines.Clear();
					retVal = false;
				}
			}

			short lineNum = 0;

			foreach (SalesRow line in JournalLines)
			{
				lineNum++;
				if (line.IsTimeSlipLine && line.TimeslipEntries.Count > 0)
				{
					if (CurrentCustomer.CurrencyID == CompOther.Instance.HomeCurrencyID || CurrentCustomer.CurrencyID == line.TSCurrencyID)
					{
						calLineAmt = line.LineAmount.Amount;
					}
					else
					{
						// Example: LineAmount 100 at ExchRate 1.25 gives 125; entries of 30 and 70
						// out of TSAmount 100 then get 37.5 and 87.5.
						calLineAmt = MiscDll.DiscardDecs(line.LineAmount.Amount * APARInvoiceUtil.ExchRate, Currencies.Instance.GetHomeCurrencyDec());
					}

					// the amountinv need to balance w the lineamt
					foreach (TimeslipSalesEntry entry in line.TimeslipEntries)
					{
						if (entry.Amount == 0)
						{
							entry.AmountInv = 0;
							allBillableCount++;
						}
						else
						{
							entry.AmountInv = MiscDll.DiscardDecs(calLineAmt * entry.Amount / line.TSAmount, Currencies.Instance.GetHomeCurrencyDec());
						}
					}
					line.BalanceTimeSlipEntries(calLineAmt, allBillableCount == line.TimeslipEntries.Count);

					foreach (TimeslipSalesEntry entry in line.TimeslipEntries)
					{
						// After any failure, including a failed restore in adjust mode, no more
						// entries are saved, though amounts are still calculated for the remaining
						// lines.
						if (!retVal)
							break;

						retVal = PostTSActivityToDB(entry, ITRecId, lineNum);
					}
				}
			}

			if (IsAdjustMode)
			{
				// Applied to the record being adjusted once the new entries have been handled.
				TimeSlipDataService.ResetUninvoicedTSLines(CurrentJournalLookupOption.ITRecordID);
			}

			if (!retVal)
			{
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.StopAlert, SimplyMessageCategory.TimeSlip, "ALRTPOST_REINSERT_TS"));
			}

			return retVal;
		}
		#endregion

		#region Internal Methods

		protected override void SetJournalAfterNameChange(bool reset, int originalLedgerID)
		{
			base.SetJournalAfterNameChange(reset, originalLedgerID);
			if (!reset)
			{
				// When the name change keeps the journal, time-slip lines are removed with a
				// warning, and tax and the entry are recalculated because the lines changed.
				if (HasTimeActivities())
				{
					SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.StopAlert, SimplyMessageCategory.Alert, "ALRT_REMOVE_TSLINES"));

					RemoveTSActivities();
					InvoiceUtility.RecalculateTaxAndRebuildJourEnt();
				}
			}
		}

		protected override bool CanEditThisJournal()
		{
			return User.Instance.CanEditSalesJournal();
		}


		/// <summary>
		/// Steps run in a fixed order, and the first false stops posting. The order is: base
		/// posting, shared-mode claim of the invoice number, transaction data, reversal record, tax
		/// record, journal entry and account balances, next number, customer balance with SaleAmt,
		/// inventory cost, tracking record, time slips, and finally inventory value and recurring
		/// entry with the serial-number variances.
		/// </summary>
		protected override bool PostInvoice()
		{
			if (!base.PostInvoice())    // update items: overpost, inventory, and inventtrackingrec
			{
				return false;
			}

			// Created before the steps below that add lots to InvtLotPost, such as
			// UpdateInventCostAndAmount.
			InvtLotPost = new Simply.Domain.Journals.JournalSupport.InvtLotPostUtil(this);  // invlots table ready to post items to stock
			int nextNum = 0;

			// shared, and the next num in comp is changed
			// use the current inv num, if it is in use on pc, use next created inv num
			if (SimplySystem.Instance.SharedMode && MiscDll.IsNumber(InvoiceNumber, true))
			{
				if (UpdateInvNumber)
				{
					// In shared mode the number is claimed against the company counter. If it was
					// taken, InvoiceNumber becomes the returned one, and clearing UpdateInvNumber
					// skips the single-user counter update further down.
					nextNum = (new SalesInvNumUtil()).UpdateNextSharedNum(OrigInvoiceNumber, CompShared.Instance.InvNum, CurrInvNum);
					OrigInvoiceNumber = CompShared.Instance.InvNum;

					if (nextNum != CurrInvNum)
					{
						InvoiceNumber = nextNum.ToString();
					}
					UpdateInvNumber = false;
				}
			}

			if (!PostTransactionData()) // invoice
			{
				return false;
			}

			if (!PostReverseRecord())    // invoice
			{
				return false;
			}

			BasicList<FIFOVariance> variances = new BasicList<FIFOVariance>();
			AddVarianceForSerialNum(variances);

			SalesTaxPostUtil taxPostUtil = new SalesTaxPostUtil(APARInvoiceUtil);
			if (!taxPostUtil.PostTaxRecord()) // invoice
			{
				return false;
			}

			if (!PostJourEntAndUpdateAcctBal())
			{
				return false;
			}

			if (UpdateInvNumber)
			{
				// Single-user path: the company counter moves to the next number available after
				// the one just used.
				CompShared.Instance.InvNum = SharedNumVersionDiff.NextAvailableNumber(CurrInvNum);
			}


			// SaleAmt from the last journal build is the amount added to the customer's balance.
			if (!UpdateAPARLedgerBalance(SaleAmt)) // invoice
			{
				return false;
			}

			bool isAfterInvtVariance = false;
			int varitionITID = 0;
            if (!UpdateInventCostAndAmount())
            {
                return false;
            }

			int InvtRecID = PostInvTrackAndLookupRec(isAfterInvtVariance, varitionITID);
			if (!ValidateQtyForRemovedItem())
				return false;
			if (!PostTSActivities(InvtRecID))
			{
				return false;
			}

			if (!UpdateInvValueAndRecurrEntry(variances))
			{
				return false;
			}

			return true;
		}

		protected override void NeedToUpdateOrderQuoteNum()
		{
			// Only quotes are handled; orders keep their number.
			if (IsQuote)
			{
				if (MiscDll.IsNumber(CurrentOrderQuoteNum, true))
				{
					int NextNumber = 0;
					int Number = Convert.ToInt32(CurrentOrderQuoteNum);

					UpdateOrderQuoteNumber = true;

					// shared, print/email same order multiple times without changing quote number
					if (SimplySystem.Instance.SharedMode && LastPrintedQuoteNum != 0 && LastPrintedQuoteNum == Number)
					{
						UpdateOrderQuoteNumber = false;
					}

					if (UpdateOrderQuoteNumber)
					{
						UpdateOrderQuoteNumber = (new SalesQteNumUtil()).IsToUpdateNextNum(Number, CompShared.Instance.NxtSONum, ref NextNumber);
					}

					OrigOrderQuoteNumber = CompShared.Instance.NxtSONum;
					if (UpdateOrderQuoteNumber)
					{
						// The quote takes the next number only when it differs from the one typed.
						if (NextNumber != Number) // too fast update will exceed Max
						{
							SetAndUpdateOrderQuoteNum(Convert.ToString(NextNumber));
						}
					}
				}
			}
		}

		protected override void UpdateNextOrderQuoteNumber()
		{
			if (!IsOrder)
			{
				int NextNumber = 0;

				// shared
				if (SimplySystem.Instance.SharedMode && MiscDll.IsNumber(CurrentOrderQuoteNum, true) && UpdateOrderQuoteNumber)
				{
					// Claims the quote number against the shared counter, takes the returned
					// number when it differs, and clears the flag so the claim happens once.
					int nextQuoteNum = Convert.ToInt32(CurrentOrderQuoteNum);

					NextNumber = (new SalesQteNumUtil()).UpdateNextSharedNum(OrigOrderQuoteNumber, CompShared.Instance.NxtSONum, nextQuoteNum);
					OrigOrderQuoteNumber = CompShared.Instance.NxtSONum;

					if (NextNumber != nextQuoteNum)
					{
						SetAndUpdateOrderQuoteNum(Convert.ToString(NextNumber));
					}
					UpdateOrderQuoteNumber = false;
				}
			}
		}

		protected override void UpdateNextOrderQuoteNumberSingleMode()
		{
			if (IsOrder)
			{
			}
			else
			{
				if (MiscDll.IsNumber(CurrentOrderQuoteNum, true))
				{
					int Number = Convert.ToInt32(CurrentOrderQuoteNum);

					if (UpdateOrderQuoteNumber)
					{
						if (!SimplySystem.Instance.SharedMode)
						{
							CompShared currSharedComp = CompShared.Instance;
							{
								// Counter wraps: 999999999 or more becomes 1, otherwise it moves
								// to the next value, e.g. quote 41 sets NxtSONum to 42.
								currSharedComp.NxtSONum = Number >= 999999999 ? 1 : ++Number;
							}

						}
					}
				}
			}
		}


		protected override void AfterJournalPosting()
		{
			base.AfterJournalPosting();

			if (AdjInventToNegative)
			{
				AdjustJournalObserver.Instance.OnJournalChanged(new EventArgs());
			}

			// After posting, the next invoice number and default comment are loaded for the
			// following entry.
			if (CompShared.Instance.InvNum == 0)
			{
				InvoiceNumber = "";
			}
			else
			{
				InvoiceNumber = CompShared.Instance.InvNum.ToString();
			}

			SetDefaultComment();

			if (!SalesmanPinned)
			{
				// The cast requires the current ledger to be a Customer; an unpinned salesperson
				// returns to the customer's default.
				SalesmanID = ((Customer)CurrentAPARLedger).SalManID;
			}
		}

		protected override void ResetShipToAddress()
		{
			UpdateShiptoList(APARLedgerID);
		}

		protected override LedgerChooseUtil CreateLedgerChooseUtil()
		{
			return new CustomerChooseARJourUtil();
		}

		protected override void SetAPARLedgerBackup()
		{
			SetCustomerBackup();
		}

		protected override APARJournalDiff CreateAPARJournalDiff()
		{
			return new ARJournalDiff();
		}

		protected override void AfterLedgerChanged()
		{
			base.AfterLedgerChanged();

			// The customer's salesperson is filled in only for a new entry that is not a loaded
			// credit note and has no pinned salesperson.
			if (!APARInvoiceUtil.IsRCLoaded && !SalesmanPinned && !IsAdjustMode)
			{
				SalesmanID = CurrentCustomer.SalManID;
			}

			// Time-slip lines belong to the previous customer, so they are removed whenever the
			// customer really changed.
			if (!IsAdjustMode || AdjustLedgerIDChanged)
			{
				if (HasTimeActivities())
				{
					SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.StopAlert,
						SimplyLanguage.Instance.GetString("Alert", "ALRT_REMOVE_TSLINES"),
						new SimplyTitleString("TITLE_STDWARNING")));

					RemoveTSActivities();
				}
			}

			// Reset the value whenever Ledger changes
			IsInvociePrinted = false;
			IsPackSlipPrinted = false;
			IsInvocieEmailed = false;
			IsQuotePrinted = false;
			IsQuoteEmailed = false;
			LastPrintedInvNum = 0;
			LastPrintedQuoteNum = 0;
			HasCreditLimitAdviced = false;

			if (!IsAdjustMode)
			{
				UpdateDeptForAcctField();
				// When lines were already entered and the new customer has a different price list,
				// the user is told to check prices.
				if (DataGridLine.IsAnyLineEdited(JournalLines) ||
					(APARInvoiceUtil.IsRCLoaded && JournalLines.Count > 0))
				{
					// show the alert because sales rep/credit note were clear before and now the customer auto-fill again.
					if (OrigDeftPriceListID != CurrentCustomer.PriceListId)
					{
						SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.StopAlert,
							SimplyLanguage.Instance.GetString("Alert", "ALRT_CHECKPRICES"),
							SimplyTitleString.StandardInfo));
					}
				}
				// The price list is recorded for every customer change outside adjust mode, so the
				// next comparison uses it.
				OrigDeftPriceListID = CurrentCustomer.PriceListId; // always record the def price list id, because if adv turn on, can not update this var when update shipto
			}

			UpdateShiptoList(APARLedgerID);
		}

		protected override void InitializeOneTimeLedger()
		{
			base.InitializeOneTimeLedger();

			// A one-time customer gets the regular price list and no standard discount; the
			// default tax code is set only when it is really one-time.
			CurrentCustomer.PriceListId = PriceLists.GetRegularPriceListId();
			CurrentCustomer.StdDisc = 0;

			if (IsOneTimeLedger)
			{
				CurrentCustomer.TaxCodeID = CompVC.Instance.DefTaxCode;
			}
		}

		internal override bool CalcDiscBeforeTax()
		{
			return CompVC.Instance.CustomerDiscountBeforeTax;
		}

		protected override string GetDiscountSignNoMathStringID()
		{
			return "TERMS_DISCNEGCEN";
		}

		protected override string GetDiscountTooBigStringID()
		{
			return "TERMS_DISCTOOBIGC";
		}

		protected override void ResetAdjustVariables()
		{
			// The time-slip range runs from day 1 of the month before the session date up to the
			// session date, e.g. a session date mid-month starts the range on day 1 of the
			// previous month.
			base.ResetAdjustVariables();

			// these dates should be opposite to Week start and end dates properties in employee edit
			DateTime? monthBegin = SimplyBaseDate.DecreaseMonths(CompShared.Instance.SessionDate, 1);
			TSStartDate = SimplyBaseDate.SetDay(monthBegin, 1);
			TSEndDate = CompShared.Instance.SessionDate;

			TSActSort = UserPreference.Instance.TSActSort;
			// A stored sort of 0 means none, so sort by date is used instead.
			if (TSActSort == 0) // no sort order
			{
				TSActSort = 1; // sort by date
			}

			TSActivityLines.Clear();
		}

		protected override ListItemCollection CreateTransTypeList()
		{
			ListItemCollection tList = new ListItemCollection();

			// Invoice is always offered; order and quote only when not hidden.
			tList.AddOneItem(new ListItemBase(InvoiceTransactionTypeString, (int)IT_TRANSTYPES.INVOICE));

			if (!HideOrder)
			{
				tList.AddOneItem(new ListItemBase(SimplyLanguage.Instance.GetString("Salorder", "ORDERENTRY"), (int)IT_TRANSTYPES.ORDER));
			}
			if (!HideQuote)
			{
				tList.AddOneItem(new ListItemBase(QuoteTransactionTypeString, (int)IT_TRANSTYPES.QUOTE));
			}

			return tList;
		}

		protected override void AfterTransactionTypeChange()
		{
			base.AfterTransactionTypeChange();

			SetDefaultComment();
		}



		protected override bool IsJournalValidToPost(GridValidEventArgs e)
		{
		    // With FIFO in adjust mode, the entry is rebuilt before validation so that it reflects
		    // current lots.
		    if (IsAdjustMode && CompOther.Instance.InvFIFO)
		    {
		        RebuildJournalEntry();
		    }

		    if (!base.IsJournalValidToPost(e))
			{
				return false;
			}

			// Decided only after validation passes. NeedToUpdateInvNum may change InvoiceNumber,
			// and OrigInvoiceNumber keeps the counter value that PostInvoice compares against in
			// shared mode.
			UpdateInvNumber = NeedToUpdateInvNum();
			OrigInvoiceNumber = CompShared.Instance.InvNum;

			return true;
		}

		protected override void CopyOverInvtTrackData(ITRec trackRecord, bool isOrder, int orderId)
		{
			base.CopyOverInvtTrackData(trackRecord, isOrder, orderId);
			trackRecord.StoreDuty = false;
			trackRecord.Printed = IsInvociePrinted;
			trackRecord.PSPrintd = IsPackSlipPrinted;
			trackRecord.Emailed = IsInvocieEmailed;
			trackRecord.Challan = false;

			trackRecord.SoldBy = SalesmanID;
			// The salesperson's display name is copied from the salesperson list; 0 leaves it
			// blank.
			trackRecord.SoldByPerson = SalesmanID > 0 ? SalesmenList.FindById(SalesmanID).DisplayString : "";

			trackRecord.Comment = Comment;
		}

		protected override void CopyOverInvoiceLookupData(InvoiceLookup lookupRecord, bool isOrder, int orderId)
		{
			base.CopyOverInvoiceLookupData(lookupRecord, isOrder, orderId);

			lookupRecord.TSActSort = TSActSort;
			lookupRecord.TSStart = TSStartDate;
			lookupRecord.TSEnd = TSEndDate;
			lookupRecord.TmplType = (short)SelectedTemplate;
			lookupRecord.AddrId = SelectedShiptoAddr;
		}

		protected override bool NeedRefillPrice()
		{
			// Time-slip lines keep their billed prices, so prices are not refilled.
			if (HasTimeActivities())
			{
				return false;
			}
			else
			{
				return base.NeedRefillPrice();
			}

		}

		protected override string GetSwitchCurrencyMsgID()
		{
			return "SJSWITCHCURR";
		}

		protected override void RefillPriceForLedgerChange()
		{
			UpdateItemPrice();
		}

		/// <summary>
		/// Adds the original lot's quantity back at 4 decimals and its value at the original unit
		/// cost, then saves, e.g. a lot of 5 with an original 2 at 25 becomes 7 and gains 50 in
		/// value.
		/// </summary>
		protected override void ReverseLot(InvLot lotToReverse, OriginalLot origLot, ITRLine line, 
                                 double exchRate, bool isForeig)
		{
			lotToReverse.Qty = MiscDll.DiscardDecs(lotToReverse.Qty + origLot.Qty, 4);
			lotToReverse.Value += MiscDll.DiscardDecs(origLot.Qty * origLot.UnitCost, Currencies.Instance.GetHomeCurrencyDec());

			lotToReverse.Save();
		}

		/// <summary>
		/// Rebuilds a lot from a tracking line: value is the line cost, and unit cost is cost over
		/// quantity at 4 decimals, or the last cost at that location when the quantity is 0.
		/// OrigLotId and PreFIFO are set after the Save call, and the lot is added to InvtLotPost,
		/// which must already exist.
		/// </summary>
		protected override InvLot CreateLotFromITRecord(ITRLine line, ITRec itRec, bool isForeign)
		{
			InvLot invLot = base.CreateLotFromITRecord(line, itRec, isForeign);

			invLot.Value = line.Cost;

			if (line.Qty != 0)
			{
				invLot.UnitCost = MiscDll.DiscardDecs(line.Cost / line.Qty, 4);
			}
			else
			{
				InventLotListCollection tempInventLotListCol = new InventLotListCollection();

				invLot.UnitCost = tempInventLotListCol.GetLastCost(line.InventId, line.InvLocId);
			}

			invLot.Save();

			invLot.OrigLotId = line.LineNum * -1; //0 only if LineNum is 0
			invLot.PreFIFO = true;

			InvtLotPost.InventLotsList.DataList.Add(invLot);

			return invLot;
		}

		/// <summary>
		/// Before the base posting, each inventory line's item is locked and its cost is re-checked
		/// against current stock. Under FIFO, failed lot verification stops posting, with an alert
		/// and a rebuild when cost changed. Under weighted average, a change in unit cost posts the
		/// difference as extra expense and asset amounts. Any change alerts and rebuilds before
		/// posting goes on.
		/// </summary>
		protected override bool ConvertAndPostJourEnt()
		{
			Invent inventory = new Invent();
			InventByLocation byLocation = new InventByLocation();
			double allocRevenueAmt;
			double revSoFar, revVariance, invAmt;

			InventLotListCollection lotsCollection = new InventLotListCollection();

			invAmt = 0;

			bool hasCostChanged = false; // if changed, post again else post only once

			FIFOAddLots(lotsCollection, false);

			foreach (SalesRow row in JournalLines)
			{
				if (row.Quantity != 0 && row.InventID > 0 && !row.IsRecNonInventory())
				{
					inventory.ID = row.InventID;

					if (!inventory.Lock())
					{
						return false;
					}

					byLocation = InventByLocation.GetQtyCostOneLocToSave(row.InventID, LocationID);

					// if invfifo, cost has been updated after lots are refunded.-- inventby
					if (CompOther.Instance.InvFIFO)
					{
						// Only FIFO sales of non-serial items are verified; returns and serial
						// items are skipped here.
						if (row.Quantity > 0 && !row.ItemRecord.SerialNum) //only do this only if updating quantity +
						{
							//v16 Defect-24109. Use the SerialNum method to find lot. InventLotListCollection objec
							// no longer holds last SN lot. Also can be negative (-0)
							if (lotsCollection.VerifyLots(row.InventID, LocationID, row.InventLotsList, ref hasCostChanged) == false)
							{
								if (hasCostChanged)
								{
									SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.StopAlert,
										 TerminologyBridge.Create().CostChangeMessage4FIFOSales));

									RebuildJournalEntry();  // rebuild, because for a line with time slipe attached, this is the first time posting onto jourent
								}

								return false;
							}
						}
						else
						{
							continue;
						}
					}
					else
					{
						double lastComputedStockUnitCost = 0;
						double currentlyInStockCost = 0;

						if (row.ItemInStock != 0)
						{
							// Unit cost seen when the line was costed against unit cost now, both
							// cut to home decimals. Example: 250/10 = 25 before and 260/10 = 26
							// now with qty 3 gives 78 - 75 = 3, posted to expense and negated on
							// asset.
							lastComputedStockUnitCost = row.ItemCostStk / row.ItemInStock;
						}
						if (byLocation.InStock != 0)
						{
							currentlyInStockCost = byLocation.CostStk / byLocation.InStock;
						}

						if (MiscDll.DiscardDecs(lastComputedStockUnitCost, Currencies.Instance.GetHomeCurrencyDec()) !=
							MiscDll.DiscardDecs(currentlyInStockCost, Currencies.Instance.GetHomeCurrencyDec()))
						{
							//if cost changed - but don't bother if this is a serial number line
							double invtQty = row.ItemRecord.CreateToUnitHelper(row.UnitType).ConvertToStockQuantity(row.InventID, row.Quantity);

							if (byLocation.InStock != 0)
							{
								if (CompOther.Instance.AllowNegativeInventory || byLocation.CostStk != 0)
								{
									allocRevenueAmt = currentlyInStockCost * invtQty;

								}
								else
								{
									allocRevenueAmt = byLocation.LastCost * invtQty;
								}
							}
							else
							{
								allocRevenueAmt = byLocation.LastCost * invtQty;
							}

							allocRevenueAmt = MiscDll.DiscardDecs(allocRevenueAmt, Currencies.Instance.GetHomeCurrencyDec());

							revSoFar = lastComputedStockUnitCost * invtQty;

							revVariance = allocRevenueAmt - revSoFar;
							revVariance = MiscDll.DiscardDecs(revVariance, Currencies.Instance.GetHomeCurrencyDec());

							if (revVariance != 0)
							{
								JourEditRec.UpdateJEntAcct(JourGetAcctNumToUse(inventory.ExpenseAccount),
										new Money(revVariance));
								JourEditRec.UpdateJEntAcct(inventory.AssetAccount, new Money(-revVariance));


								hasCostChanged = true;
							}
						}//else-do nothing, no variance to repost
					}
				}
			}

			if (hasCostChanged)
			{
				InvoiceChangedAlert alert = new InvoiceChangedAlert();
				alert.CostChangedMessage = TerminologyBridge.Create().CostChangeMessage4Sales;
				SimplySystem.Instance.AlertInstance.StopAlert(alert);
				RebuildJournalEntry();   //always rebuild + refresh if cost did change
			}

			if (!base.ConvertAndPostJourEnt())  // if CompOther.Instance.InvFIFO, updated actual cost info on tax record
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// An order or quote that was neither printed nor emailed asks for confirmation when
		/// confirmation is on and the customer gets email forms or batch printing is off; No
		/// cancels.
		/// </summary>
		protected override bool IsOrderQuotePrintedOrEmailedOK()
		{
			if (IsOrder)
			{
				if (!IsOrderPrinted && !IsOrderEmailed && CompVC.Instance.CnfmSOPrn)
				{
					if (CurrentCustomer.EmailForms || !CompVC.Instance.BatchSalesOrders)
					{
						// if "print" ,all answers alert "NO" ==> false
						return SimplySystem.Instance.AlertInstance.AskAlert(
							new SimplyMessage(SimplyMessageId.Ask,
							SimplyLanguage.Instance.GetString("Alert", CompVC.Instance.BatchSalesOrders ? "ALRTNOSOEMAIL " : "ALRTNOOEPRT"),
							8710)) == AlertResult.Yes;
					}
				}
				return true;
			}
			else if (IsQuote)
			{
				if (!IsQuotePrinted && !IsQuoteEmailed && CompVC.Instance.CnfmQTPrn)
				{
					if (CurrentCustomer.EmailForms || !CompVC.Instance.BatchSalesQuotes)
					{
						// if "print" ,all answers alert "NO" ==> STOP false
						return SimplySystem.Instance.AlertInstance.AskAlert(
							new SimplyMessage(SimplyMessageId.Ask,
							SimplyLanguage.Instance.GetString("Alert", CompVC.Instance.BatchSalesQuotes ? "ALRTNOSQEMAIL " : "ALRTNOQTPRT"),
							8710)) == AlertResult.Yes;
					}
				}
				return true;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// whenever SaveInvoice  
		/// </summary>
		/// <returns></returns>
		protected override bool IsValidInvoiceNumber()
		{
			if (!base.IsValidInvoiceNumber())
			{
				return false;
			}

			// With duplicate checking on, an invoice number already used by an invoice asks
			// whether to continue, and No rejects the number.
			if (CompVC.Instance.ChkDupInvoice)
			{
				if (CustomerDataService.NumOfInvoiceTransBySource(
					InvoiceNumber, 0) > 0)
				{
					if (SimplySystem.Instance.AlertInstance.AskAlert(
							new SimplyMessage(SimplyMessageId.Ask, SimplyMessageCategory.Alert, "ALRTDUPINVRCPT_CEN")) != AlertResult.Yes)
					{
						return false;
					}
				}
			}
			return true;
		}

		protected override string GetNoLinkAccount4CashAcctingMessage()
		{
			return SimplyLanguage.Instance.GetString("Cash", "CASHNOAR");
		}

		protected override string GetInvoiceNumberString()
		{
			return SimplyLanguage.Instance.GetString("Vencenag", "CUSTOMINVOICE");
		}

		protected override string GetConvertToOrderMessage()
		{
			return SimplyLanguage.Instance.GetString("SalOrder", "OECONVQUOTE");
		}

		protected override bool CheckDuplidateOrderQuoteNumber()
		{
			// Orders are always checked for duplicates; quotes only outside shared mode.
			return IsOrder || (IsQuote && !SimplySystem.Instance.SharedMode);
		}

		protected override string GetInvalidOrderQuoteNumberMessage()
		{
			return SimplyLanguage.Instance.GetString("SalOrder", "OEINVALIDNUM");
		}

		protected override string GetPrePayAmountTooBigMessage()
		{
			return SimplyLanguage.Instance.GetString("SalOrder", "OEDEPOSITTOOBIG");
		}

		protected override string GetPrePayAmountNegatvieMessage()
		{
			return SimplyLanguage.Instance.GetString("SalOrder", "OEDEPOSITNEGATIVE");
		}

		protected override string GetPrePayAmountZeroForAdjustMessage()
		{
			return SimplyLanguage.Instance.GetString("SalOrder", "OEDEPOSITBLANKADJUST");
		}

		protected override string GetPrePayAmountZeroMessage()
		{
			return SimplyLanguage.Instance.GetString("SalOrder", "OEDEPOSITBLANK");
		}

		protected override string GetNoPrePayLinkAccountMessage()
		{
			return SimplyLanguage.Instance.GetString("SalOrder", "OEDEPOSITNOACCT");
		}

		protected override string GetNoOrderQuantityMessage()
		{
			return SimplyLanguage.Instance.GetString("SalOrder", "OENOQTY");
		}

		protected override string GetNoQuoteQuantityMessage()
		{
			return SimplyLanguage.Instance.GetString("SalOrder", "SQNOQTY");
		}

		protected override string GetOneTimeNoPayLaterMessage()
		{
			return SimplyLanguage.Instance.GetString("Journal", "ONETIMECUST");
		}

		protected override int GetOneTimeNoPayLaterHelpID()
		{
			return 8540;
		}

		protected override string GetNoDiscountAccountMessage()
		{
			return SimplyLanguage.Instance.GetString("Terms", "TERMS_NOSALEINTEG");
		}

		protected override string GetCreditNoteWarnMessage()
		{
			return SimplyLanguage.Instance.GetString("Alert", "ALRTCREDITNOTEWARNING_SALJOUR");
		}

		protected override SimplyMessage GetNonReversalSerialNumberMsg(double origQty)
		{
			// A positive original quantity picks the first message and help ID, anything else the
			// second.
			bool isPositive = origQty > 0;
			string message = SimplyLanguage.Instance.GetString("SerialNumber", isPositive ? "SNUM_DUPLICATED_DB_AR_NORECORVERY" : "SNUM_NOT_AVAILABLE_DB_AR_NORECORVERY");
			int helpId = isPositive ? 9057 : 9070;

			return new SimplyMessage(SimplyMessageId.Error, message, helpId);
		}

		protected override SimplyMessage GetNonReversalSerialNumberMsgInChangingQty(double origQty, string partNumber, int numNonReversible)
		{
			// isMinus is true for a positive original quantity and chooses the message, format
			// part number and help ID together.
			bool isMinus = origQty > 0;
			string message = SimplyLanguage.Instance.GetString("SerialNumber", isMinus ? "SNUM_ADJQTY_DOWN_RELOAD_AR" : "SNUM_ADJQTY_UP_RELOAD_AR");
			message = String.Format(message, partNumber);
			int helpId = (isMinus ? 9074 : 9073);
			return new SimplyMessage(SimplyMessageId.Ask, message, helpId);
		}

		protected override bool CheckDuplicateChequeNumber()
		{
			// Adjustments never check; new invoices check only when sales invoices or packing
			// slips are batch printed.
			if (IsAdjustMode)
			{
				return false;
			}
			else
			{
				return CompVC.Instance.BatchSalesInvcs || CompVC.Instance.BatchPSlp; // show CheckDuplicateChequeNo even in Mems, so no need to validate every new invoice
			}
		}

		protected override bool IsValidInvoice()
		{
			if (!IsInvoice)
			{
				return true;
			}

			if (!base.IsValidInvoice())
			{
				return false;
			}

			// for non shared, if disable user can change serial # and fifo - and there is invent record that times change, rebuilding invT occurs here
			if (CompOther.Instance.InvSNum && !SimplySystem.Instance.SharedMode && IsInvoice)
			{
				RebuildJournalEntry();
			}
			else if (CompOther.Instance.InvFIFO && IsInvoice)
			{
				foreach (SalesRow row in JournalLines)
				{
					if (row.Quantity < 0)
					{
						RebuildJournalEntry();
						break;
					}
				}
			}

			// A new invoice with no journal rows cannot be posted.
			if (!IsAdjustMode && JourEditRec.JEntAcctEdits.Count == 0)
			{
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.StopAlert, "Alert", IsForeignEntry ? "ALRTFORNONUM" : "ALRTENTNONUM"));
				return false;
			}

			if (CurrentJournalLookupOption.ITRecord.PaidByWeb)
			{
				SimplySystem.Instance.AlertInstance.StopAlert(new SimplyMessage(SimplyMessageId.StopAlert, "Alert", "ALRT_NOTCONVOLDWEBSTORE"));
				return false;
			}

			bool invoked;
			// The pay-later credit check includes this invoice's total. The advice is shown only
			// when the customer was not already over before this invoice and it was not answered
			// earlier; Yes is remembered for the rest of this customer's entry.
			if (IsInvoice && !UserPreference.Instance.NoTriggerAdvice && PaidByType == (int)PaidWith.PayLater)
			{
				if (IsOverCreditLimit(out invoked, TotalAmount.Amount))
				{
					// OVER CREDIT LIMIT in Post, and for the first time, this message will popup
					if (!invoked && !HasCreditLimitAdviced)
					{
						string promptMsg = SimplyLanguage.Instance.GetString("Advice", "TRA_OVER_CREDIT_LIMIT_POST");
						promptMsg += SimplyLanguage.Instance.GetString("Advice", "TRA_POST_ASK");

						if (SimplySystem.Instance.AlertInstance.AskAlertAdvice(new SimplyMessage(SimplyMessageId.Ask, promptMsg)) == AlertResult.Yes)
						{
							HasCreditLimitAdviced = true;
						}
						else
						{
							return false;
						}
					}
				}
			}

			return true;
		}

		protected override bool CheckProjectDate()
		{
			// Project dates are checked only while the invoice has not been printed.
			return !IsInvociePrinted;
		}

		internal override void SetJournalWindowTitle()
		{
			string strTitle = TerminologyBridge.Create().SalesInvoiceJournalTitleTerm;
			strTitle += " - ";

			if (IsInvoice)
			{
				if (IsLookupMode)
				{
					strTitle += SimplyLanguage.Instance.GetString("NET_Journal", "LOOKUP_ARINV_TITLE");
				}
				else
				{
					strTitle += SimplyLanguage.Instance.GetString("NET_Journal", "ADJUST_ARINV_TITLE");
				}
				// The lookup or adjust title is formatted with the invoice number, or with the
				// order/quote number for orders and quotes.
				JournalWindowTitle = string.Format(strTitle, InvoiceNumber);
			}
			else if (IsOrder)
			{
				if (IsLookupMode)
				{
					strTitle += SimplyLanguage.Instance.GetString("NET_Journal", "LOOKUP_ARORDER_TITLE");
				}

				else
				{
					strTitle += SimplyLanguage.Instance.GetString("NET_Journal", "ADJUST_ARORDER_TITLE");
				}

				JournalWindowTitle = string.Format(strTitle, CurrentOrderQuoteNum);
			}
			else
			{
				if (IsLookupMode)
				{
					strTitle += SimplyLanguage.Instance.GetString("NET_Journal", "LOOKUP_ARQUOTE_TITLE");
				}
				else
				{
					strTitle += SimplyLanguage.Instance.GetString("NET_Journal", "ADJUST_ARQUOTE_TITLE");
				}

				JournalWindowTitle = string.Format(strTitle, CurrentOrderQuoteNum);
			}
		}

		#endregion

		#region Privates

		#region For Posting

        /// <summary>
        /// Works in two passes. First, under FIFO, the lots of each non-serial return line are
        /// saved as new positive InvLot records and their IDs written back. Then each inventory
        /// line locks its item, checks its type and inventory relations, works out the amount
        /// leaving stock, lowers location stock and cost, saves, and updates year-to-date values.
        /// It returns false on a lock failure, type change, relation mismatch or disallowed
        /// negative stock.
        /// </summary>
        private bool UpdateInventCostAndAmount()
        {
	        var inventory = new Invent();
	        double inventAmount = 0;
	        InvLot invLot;
	        SalesRow salesLine = null;
	        InventByLocation inventoryUnitStockLocation;

			if (CompOther.Instance.InvFIFO)
	        {
		        foreach (SalesRow line in JournalLines) //v16 cannot use transct line ndx
		        {
			        if (!line.IsRecNonInventory() &&
			             !line.ItemRecord.SerialNum &&
			             line.InventLotsList.CreateFIFOLot)
			        {
                        foreach(InvLot lot in line.InventLotsList.DataList)
				        {
					        if (lot != null)
					        {
						        invLot = new InvLot();

						        invLot.InventId = lot.InventId;
						        invLot.InvLocId = lot.InvLocId;
						        // The return lots from FIFOAddLots are negative, so negating them
						        // saves positive stock back into inventory.
						        invLot.OrigQty = -1 * lot.OrigQty;
						        invLot.Qty = -1 * lot.Qty;
						        invLot.Value = -1 * lot.Value;
						        invLot.UnitCost = lot.UnitCost;

						        invLot.EntDate = lot.EntDate;
						        // An entry date left at the minimum date takes the journal date.
						        if (invLot.EntDate.IsEqualTo(SimplyBaseDate.MinimumDate))
						        {
							        invLot.EntDate = JournalDate;
						        }

						        invLot.Save();

						        invLot.OrigITId = lot.OrigITId;
						        invLot.PreFIFO = false;

						        InvtLotPost.InventLotsList.InsertALot(invLot);

						        lot.Id = invLot.Id; //v16
					        }
				        }
			        }
		        }
	        }

            foreach (SalesRow row in JournalLines)
            {
				inventAmount = 0;

				if (row.InventID > 0)
				{
					inventory.ID = row.InventID;

					if (!inventory.Lock())
						return false;
					inventoryUnitStockLocation = InventByLocation.GetQtyCostOneLocToSave(row.InventID, LocationID);

					// In shared mode without negative inventory, an item switched between service
					// and stock since the line was entered stops posting.
					if (SimplySystem.Instance.SharedMode && !CompOther.Instance.AllowNegativeInventory)
					{
						//v16 defect id - 22847 and 18061. Checking inventory type changes for SFC 1031 (2 edit sessions at same time)
						//defect 14328
						if (row.IsService != inventory.Service)
						{
							inventory.PlayLedgerErrorMessage((SimplyMessageId.StopAlert), SimplyLanguage.Instance.GetString("io_error", "INVTYPECHG"),
							 CompOther.Instance.ConstructItemHeader(inventory.PartCode, inventory.NameInCurrentLang));
							return false;
						}
					}

                    if (!row.IsRecNonInventory())
                    {
						//*** sfc1056
						if (!row.ItemRecord.IsInvRelSame(inventory))
						{
							return false;
						}

	                    if (!CompOther.Instance.InvFIFO)
	                    {
		                    salesLine = null;

		                    // Cost figures are copied from the first earlier line with the same
		                    // item, so every line of one item uses the stock state read for the
		                    // first; only the first such line reads the location's figures.
		                    foreach (SalesRow line in JournalLines)
		                    {
			                    if (line == row)
			                    {
				                    break;
			                    }

			                    if (line.InventID == row.InventID)
			                    {
				                    salesLine = line;
				                    break;
			                    }
		                    }

		                    if (salesLine != null)
		                    {
			                    row.ItemCostStk = salesLine.ItemCostStk;
			                    row.ItemInStock = salesLine.ItemInStock;
			                    row.ItemLastCost = salesLine.ItemLastCost;
		                    }
		                    else
		                    {
			                    row.ItemCostStk = inventoryUnitStockLocation.CostStk;
			                    row.ItemInStock = inventoryUnitStockLocation.InStock;
			                    row.ItemLastCost = inventoryUnitStockLocation.LastCost;
		                    }

		                    if ((CompOther.Instance.AllowNegativeInventory || row.ItemCostStk != 0) && row.ItemInStock != 0)
		                    {
			                    // Weighted amount at home decimals, e.g. 250 over 10 in stock with
			                    // 2 sold gives 50; otherwise last cost × quantity.
			                    inventAmount = MiscDll.DiscardDecs(row.ItemCostStk *
			                                     row.ItemRecord.CreateToUnitHelper(row.UnitType).ConvertToStockQuantity(row.InventID, row.Quantity) /
			                                     row.ItemInStock,
			                                    Currencies.Instance.GetHomeCurrencyDec());
		                    }
		                    else
		                    {
			                    inventAmount = MiscDll.DiscardDecs(row.ItemLastCost *
			                                      row.ItemRecord.CreateToUnitHelper(row.UnitType).ConvertToStockQuantity(row.InventID, row.Quantity),
			                                    Currencies.Instance.GetHomeCurrencyDec());
		                    }
	                    }
	                    else if (CompOther.Instance.InvFIFO && row.ItemRecord.SerialNum)
	                    {
		                    //DefectFix : Serial number and lot number of sales can cause OOM when posting.
		                    //Added the flag to store serial numbers which have been already posted

							inventAmount = 0;
							// Serial items rebuild their lots from the serial transaction; a
							// return first adds its serialized lot, and a successful Post fills
							// inventAmount and then checks variance.
							row.InventLotsList.CleanLots();

		                    InvtSerialNumberTransac serialNumLine = null;
		                    if (row.SerialNumTransac.CurrentTransacLineNum >= 0)
		                    {
			                    serialNumLine = SerialNumTransLines[row.SerialNumTransac.CurrentTransacLineNum];
		                    }
		                    if (row.Quantity < 0)
		                    {
		                        ((SalesInvoiceUtil) InvoiceUtility).AddSerializedLot(row, serialNumLine, LocationID);
		                    }

		                    bool success = false;
		                    if (serialNumLine.Post(JournalDate, row.InventLotsList, ref inventAmount, ref success))
		                    {
			                    serialNumLine.CheckVariance(row.InventID, row.ItemRecord, IsAdjustMode);
							}
	                    }
	                    else
	                    {
							inventAmount = 0;
		                    foreach (InvLot lot in row.InventLotsList.DataList)
		                    {
			                    invLot = new InvLot();
			                    if (lot.Id == 0)
			                    {
				                    lot.Id = InvtLotPost.InventLotsList.GetNewLotID(lot.OrigITId, lot.PreFIFO);
			                    }

			                    // For a sale, each stored lot is reduced: quantity floors at 0
			                    // unless negative inventory is allowed, and value drops by
			                    // quantity × unit cost, e.g. a lot of 5 worth 100 that gives 2 at
			                    // 20 becomes 3 worth 60.
			                    if (row.Quantity >= 0 && !row.InventLotsList.CreateFIFOLot)
			                    {
				                    if (invLot.Load(lot.Id))
				                    {
					                    if (((invLot.Qty - lot.Qty) >= 0) || CompOther.Instance.AllowNegativeInventory)
					                    {
						                    invLot.Qty = MiscDll.DiscardDecs(invLot.Qty - lot.Qty, 4);
					                    }
					                    else
					                    {
						                    invLot.Qty = 0;
					                    }
					                    invLot.Value = invLot.Value - MiscDll.DiscardDecs((lot.Qty * lot.UnitCost), Currencies.Instance.GetHomeCurrencyDec());
					                    invLot.Save();
				                    }
			                    }
			                    // Every lot adds UnitCost × Qty, so a return's negative lot makes
			                    // inventAmount negative.
			                    inventAmount += MiscDll.DiscardDecs(lot.UnitCost * lot.Qty, Currencies.Instance.GetHomeCurrencyDec());
		                    }
	                    }

	                    row.InventAmount = inventAmount;

                        inventory.Clone();

	                    // Stock units leave the location, e.g. 10 - 2 = 8, while a return with -2
	                    // gives 12.
	                    inventoryUnitStockLocation.InStock = MiscDll.DiscardDecs(inventoryUnitStockLocation.InStock - row.ItemRecord.CreateToUnitHelper(row.UnitType).ConvertToStockQuantity(row.InventID, row.Quantity), 6);

	                    if (inventoryUnitStockLocation.InStock < 0)
	                    {
		                    if (!CompOther.Instance.AllowNegativeInventory)
		                    {
			                    // this message catches item not sufficient inventory for any stock location
			                    inventory.PlayLedgerErrorMessage((SimplyMessageId.None),
				                                                        SimplyLanguage.Instance.GetString("io_error", "INVPOSTNEGERR"),
				                                                        CompOther.Instance.ConstructItemHeader(inventory.PartCode, inventory.NameInCurrentLang), 8530);
			                    return false;
		                    }
	                    }

	                    // Stock cost falls by the amount posted, or rises on returns, and last
	                    // cost is recalculated from the new figures before both records are saved.
	                    inventoryUnitStockLocation.CostStk = MiscDll.DiscardDecs(inventoryUnitStockLocation.CostStk - inventAmount, Currencies.Instance.GetHomeCurrencyDec());
	                    inventoryUnitStockLocation.LastCost = inventoryUnitStockLocation.CalcInvItemCost();
	                    inventory.Save();
	                    inventoryUnitStockLocation.Save();//save to invntlocation table
                    }

                    // Year-to-date figures get stock quantity, cost and revenue; a foreign entry
                    // converts revenue with ExchRate.
                    UpdateITYTDVals(row.InventID, LocationID, JournalDate, row.ItemRecord.CreateToUnitHelper(row.UnitType).ConvertToStockQuantity(row.InventID, row.Quantity), inventAmount, IsForeignEntry ? (row.RealAmount.Amount * ExchRate) : row.RealAmount.Amount, isReversed: false);
                }
            }

            return true;
        }

		/// <summary>
		/// Shows the pays-late advice for a customer on file when advice is enabled; invoked
		/// reports whether it was shown.
		/// </summary>
		private void TriggerPaysLate(out bool invoked)
		{
			invoked = false;
			// Do not show empty customer, and APARInvoiceUtil.IsRCLoaded is a customer credt or not, not a real customer.
			if (!IsCurrentAPARLedOnFile || UserPreference.Instance.NoTriggerAdvice)
			{
				return;
			}

			// The cutoff starts from the later of the latest transaction date and the session date
			// and is shifted by ARAgePrd3 days before the customer's payments are checked.
			DateTime? latestDate = SimplyBaseDate.MaxOf(CompShared.Instance.DateLatestTrans, CompShared.Instance.SessionDate);
			bool isPaysLater = CustomerDataService.CustomerPaysLater(APARLedgerID,
				SimplyBaseDate.ChangeDays(false, latestDate, CompVC.Instance.ARAgePrd3));

			// If settings is turned on and customer pays later
			if (isPaysLater)
			{
				string adviceMsg = VersionFactoryDomain.Instance.PaysLateAdviceMessage;

				SimplySystem.Instance.AlertInstance.AdviceAlert(new SimplyMessage(SimplyMessageId.Ask, adviceMsg));
				invoked = true;
			}
		}

		/// <summary>
		/// Marks the time slip line of the entry as invoiced and saves it with its time slip record.
		/// </summary>
		/// <returns></returns>
		private bool PostTSActivityToDB(TimeslipSalesEntry entry, int inventTrackID, short lineNumber)
		{
			TimeSlipLine tmpTSLine = new TimeSlipLine(entry.TSRecID, entry.TSLineID);

			// A line that fails to load returns false and saves nothing.
			bool retVal = tmpTSLine.Load();

			if (retVal)
			{
				// The entry's AuditStamp is copied onto the loaded line before saving.
				tmpTSLine.AuditStamp = entry.AuditStamp;

				tmpTSLine.InventTrackingRecordID = inventTrackID;
				tmpTSLine.InventTrackingLineNumber = lineNumber;
				tmpTSLine.OnInvoice = true;
				tmpTSLine.InvoicedAmount = entry.AmountInv;

				tmpTSLine.Save();

				TimeSlipTransRecord tmpTSRec = new TimeSlipTransRecord(tmpTSLine.TimeSlipRecordID);

				// The time slip record is loaded and saved after its line; a failed load returns
				// false after the line was already saved.
				retVal = tmpTSRec.Load();

				if (retVal)
				{
					tmpTSRec.Save();
				}
			}
			return retVal;
		}

		#endregion

		private void SetDefaultComment()
		{
			// The comment depends on the transaction type, so it is reset whenever the type
			// changes.
			if (IsOrder)
			{
				Comment = CompVC.Instance.OrderCommentInCurrLanguage;
			}
			else if (IsQuote)
			{
				Comment = CompVC.Instance.QuoteCommentInCurrLanguage;
			}
			else
			{
				Comment = CompVC.Instance.InvoiceCommentInCurrLanguage;
			}
		}

		/// <summary>
		/// Returns false when reversing or for non-numeric numbers. In shared mode, reprinting or
		/// re-emailing the last printed number does not advance. Otherwise IsToUpdateNextNum
		/// decides and may replace InvoiceNumber with the next free number.
		/// </summary>
		private bool NeedToUpdateInvNum()
		{
			if(IsReversing)
			{
				return false;
			}
			//normal invoices which contain numbers and are printed or emailed can be checked whether next inv number is updated
			else if (IsInvoice && MiscDll.IsNumber(InvoiceNumber, true))
			{
				if (SimplySystem.Instance.SharedMode)
				{
					// if a invoice is printed, changed some info, print or email again without changing the invoice number
					// no update next inv in comp, use save-as to change invoice num.
					if (IsInvociePrinted || IsPackSlipPrinted || IsInvocieEmailed)
					{
						if (LastPrintedInvNum != 0 && LastPrintedInvNum == CurrInvNum) // saved for lookup ones
						{
							return false;
						}
					}
				}

				int NextNumber = 0;

				if (new SalesInvNumUtil().IsToUpdateNextNum(CurrInvNum, CompShared.Instance.InvNum, ref NextNumber))
				{
					if (NextNumber != CurrInvNum)
					{
						InvoiceNumber = NextNumber.ToString();
					}
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Returns true when foreign prices are off, when a time-slip line is in another currency,
		/// or when an item has no price specified for this currency and price list; otherwise
		/// false.
		/// </summary>
		private bool IsAnyItemPriceUsingExchMethod()
		{
			if (CompOther.Instance.UseForeignPrice)
			{
				InvPrice invPrice;
				foreach (SalesRow row in JournalLines)
				{
					if (row.InventID > 0)
					{
						if (row.IsTimeSlipLine)
						{
							if (row.TSCurrencyID == CurrencyUsed.ID)
							{
								continue;
							}
							else
							{
								return true;
							}
						}
						else
						{
							invPrice = new InvPrice(row.InventID, CurrencyUsed.ID, row.PriceListID);

							if (invPrice.Load())
							{
								if (!invPrice.Specified)
								{
									return true;
								}
							}
						}
					}
				}
				return false;
			}
			else
			{
				return true;
			}
		}

		private void UpdateItemPrice()
		{
			foreach (SalesRow row in JournalLines)
			{
				if (row.InventID > 0)
				{
					row.UpdateItemPrice();
				}
			}

			// Tax is recalculated after the new prices and before the rebuild, so the entry uses
			// updated tax.
			APARInvoiceUtil.CalculateTaxTotal();
			RebuildJournalEntry();
		}

		private void UpdateDefPriceFlag()
		{
			foreach (SalesRow row in JournalLines)
			{
				if (row.InventID > 0)
				{
					// Each line records whether its base and unit prices still equal the defaults,
					// so only default prices are recalculated later.
					row.IsDefaultBasePrice = row.IsDefaultPrice(row.BasePrice, true);
					row.IsDefaultUnitPrice = row.IsDefaultPrice(row.Price, false);
				}
			}
		}

		private void RemoveTSActivities()
		{
			// Walks backwards so RemoveAt does not shift lines that are yet to be checked.
			for (int i = JournalLines.Count - 1; i >= 0; i--)
			{
				if ((JournalLines[i] as SalesRow).IsTimeSlipLine)
				{
					JournalLines.RemoveAt(i);
				}
			}
		}

		private void UpdateDeptForAcctField()
		{
			foreach (SalesRow row in JournalLines)
			{
				if (row.InventID > 0)
				{
					// Item lines take the item's revenue account through JourGetAcctNumToUse,
					// except services with no valid revenue account.
					if (!row.ItemRecord.Service || row.ItemRecord.RevenueAccount.IsValid())
					// when swith inventory sales entry type, the account number has changed
					// when sales rep and customer defaut was not auto-filled, the revenue acct was not changed
					// so we compare the item account with customer default & line,  if they are diff, then auto-fill y item account
					{
						row.AccountNum = JourGetAcctNumToUse(row.ItemRecord.RevenueAccount);
					}
				}
			}
		}

		private void UpdateTSEntryAuditStamp(TimeSlipLine tsLine)
		{
			foreach (SalesRow row in JournalLines)
			{
				if (row.IsTimeSlipLine && row.TimeslipEntries.Count > 0)
				{
					foreach (TimeslipSalesEntry te in row.TimeslipEntries)
					{
						// Only the first matching entry is updated before returning.
						if (te.TSRecID == tsLine.TimeSlipRecordID && te.TSLineNumber == tsLine.LineNumber)
						{
							te.AuditStamp = tsLine.AuditStamp;

							return; // there is only one tsline that will be updated
						}
					}
				}
			}
		}

		/// <summary>
		/// Restores the time slip lines of the adjusted invoice; if a record cannot be locked, returns false.
		/// </summary>
		/// <returns></returns>
		private bool PostAdjTSActivities()
		{
			if (NumOfAdjTSActivities == 0)
				return true;

			TimeSlipLine tsLine;
			TimeSlipTransRecord tsRec;

			// Each slip is locked with its stored audit stamp, its billable time and amount are
			// restored, invoice links are cleared and its original billing status is put back. A
			// lock failure on the line or its record returns false, leaving earlier slips already
			// saved.
			foreach (TimeSlipActivitySelectionGridLine line in TSActivityLines)
			{
				tsLine = new TimeSlipLine(line.TSRecordId, line.TSLineId);
				tsLine.AuditStamp = line.AuditStamp;

				if (!tsLine.LockAndCheckConcurrency())
				{
					return false;
				}

				// Billable time is stored in seconds on the grid line and converted back to a time
				// value.
				tsLine.BillableTime = TimeDll.SecondsToTime(line.BillableTime);
				tsLine.BillableAmount = line.Amount.Amount;
				tsLine.InvoicedAmount = 0;
				tsLine.OnInvoice = false;
				tsLine.InventTrackingRecordID = 0;
				tsLine.InventTrackingLineNumber = 0;
				tsLine.BillingStatus = (short)line.OriginalStatus;
				tsLine.Save(); // change no billable time or calc it from actual time, unsubmit the time slip

				tsRec = new TimeSlipTransRecord(line.TSRecordId);

				if (!tsRec.Lock())
				{
					return false;
				}

				tsRec.Save();

				// The new audit stamp is copied to the matching entry so the later save in
				// PostTSActivityToDB uses it.
				UpdateTSEntryAuditStamp(tsLine);
			}

			return true;
		}

		/// <summary>
		/// Sets e.Mutexed when the event concerns the selected salesperson; events already mutexed
		/// and IDs of 0 or less are left as they are.
		/// </summary>
		private void EmployeeLedgerMutexed(MutexEventArgs e)
		{
			if (e.Mutexed)
				return;

			int theID = (int)e.LedgerKey;

			if (theID <= 0)
				return;
			else if (theID == SalesmanID)
				e.Mutexed = true;
		}

		/// <summary>
		/// A limit of 0 or less means no limit. The amount owing is fetched at home decimals; in
		/// adjust mode for the same customer, the adjusted invoice's Source1 is passed to
		/// TotalCusOwingAdj. overBeforeNew reports whether the customer was over before this
		/// amount. Example: limit 1000, owing 900 and new 150 give 1050 &gt; 1000, so true, with
		/// overBeforeNew false.
		/// </summary>
		private bool IsOverCreditLimit(out bool overBeforeNew, double newAddition)
		{
			overBeforeNew = false;

			if (CurrentCustomer.CrLimit <= 0)
				return false;

			ITJournalLookupOption option = (ITJournalLookupOption)InvoiceUtility.JournalLookupOption;

			string lineIDNotClear = "";

			// edit mode, sales invoice if saved, does already existing apply, need verify if ledgerID same too
			if (IsAdjustMode && CurrentCustomer.ID == option.ITRecord.VenCusId)
				lineIDNotClear = option.ITRecord.Source1;

			double owingtotal = MiscDll.DiscardDecs(CustomerDataService.TotalCusOwingAdj(CurrentCustomer.ID, lineIDNotClear), Currencies.Instance.GetHomeCurrencyDec());

			overBeforeNew = owingtotal > CurrentCustomer.CrLimit;

			if (MiscDll.DiscardDecs(newAddition + owingtotal, Currencies.Instance.GetHomeCurrencyDec()) > CurrentCustomer.CrLimit)
				return true;

			// Foreign entries are also checked in home currency: (new + owing) × ExchRate against
			// CrLimitHm.
			if (IsForeignEntry && MiscDll.DiscardDecs((newAddition + owingtotal) * ExchRate, Currencies.Instance.GetHomeCurrencyDec()) > CurrentCustomer.CrLimitHm)
				return true;

			return false;
		}

		#endregion

		#region Data
		EmployeeListModel m_salesmen;
		SalesVersionDiff m_versionDiff;

		int m_salesmanID;
		BasicList<SalesRow> m_salesLines;
		BasicList<SalesRow> m_removedLines;
		SalesInvoiceUtil m_invoiceUtil;
		OrderQuoteUtil m_orderQuoteUtil;

		bool m_salesmanPinned;
		/// <summary>
		/// Set only by JourEntryBuilder and read by PostInvoice.
		/// </summary>
		double m_saleAmt;
		bool m_invoicePrinted;
		bool m_PackSlipPrinted;
		bool m_invoiceEmailed;
		bool m_quotePrinted;
		bool m_quoteEmailed;
		int m_lastPrintedInvNum;
		int m_lastPrintedQuoteNum;
		bool m_hasCreditLimitAdviced;
		int m_origDeftPriceListID;
		ListItemCollection m_shiptoNameList;
		CustShpList m_shiptoList;
		int m_selectedShiptoAddr;
		int m_origInvoiceNumber;
		/// <summary>
		/// True between IsJournalValidToPost and PostInvoice when the next invoice number must
		/// advance.
		/// </summary>
		bool m_updateInvNum;
		string m_comment;

		DateTime? m_TSStartDate;
		DateTime? m_TSEndDate;

		short m_TSActSort;

		IOpenBOMForSales m_openBOMForSales;
		IAskBuildItem m_askBuildItem;

		bool m_showNonBillableInTS;
		BasicList<TimeSlipActivitySelectionGridLine> m_TSActivityLines;
        
        /// <summary>
        /// True once a terminated salesperson was accepted; cleared when SalesmanID changes.
        /// </summary>
        bool m_askedUseEmp;
		#endregion
	}
}
