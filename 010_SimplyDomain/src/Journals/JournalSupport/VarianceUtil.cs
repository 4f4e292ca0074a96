/*
 * Collects per-item Variance entries for an inventory journal and turns them into costs and
 * postings. UpdateVariance accumulates lines by item ID. AllocateCost splits each item's amount
 * into the part added to inventory assets and the remaining variance. UpdateNegInvCost writes
 * assets and quantity into the item's stock at a location. UpdateAdjInvAccts posts matching
 * expense and asset amounts to a journal entry.
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Journals.JournalSupport
{
    public class VarianceUtil
    {
        private BasicList<Variance> m_variances;

        public VarianceUtil()
        {
            m_variances = new BasicList<Variance>();
        }

        public BasicList<Variance> Variances
        {
            get { return m_variances; }
            set { m_variances = value; }
        }

        public void Clean()
        {
            m_variances.Clear();
        }

        /// <summary>
        /// Linear search returning the first match or null, which lets UpdateVariance keep one
        /// entry per item it adds.
        /// </summary>
        public Variance GetVarianceByInvtId(int invtID)
        {
            foreach (Variance variance in m_variances)
            {
                if (variance.InventID == invtID)
                {
                    return variance;
                }
            }
            return null;
        }

        /// <summary>
        /// For each item that loads, values its quantities with CalcAssets, using original
        /// quantities only when invtLocID equals lookupInvLocID. It then posts that amount to the
        /// expense account and its negation to the asset account, both resolved with defaultDptID.
        /// Items that fail to load are skipped.
        /// </summary>
        public void UpdateAdjInvAccts(JourEdit jourEditRec, int defaultDptID, int invtLocID, int lookupInvLocID)
        {
            Invent invent = new Invent();
            InventByLocation byLocation = new InventByLocation();

            foreach (Variance variance in m_variances)
            {
                if (!invent.Load(variance.InventID))
                {
                    continue;
                }

                byLocation.GetQtyCostOneLoc(variance.InventID, invtLocID);
                variance.CopyOverBasicInventInfo(invent);

                Money assets = new Money(variance.CalcAssets(byLocation, invtLocID == lookupInvLocID));
                jourEditRec.UpdateJEntAcct(JourEdit.JourGetAcctNumToUse(invent.ExpenseAccount, defaultDptID), assets);
                jourEditRec.UpdateJEntAcct(JourEdit.JourGetAcctNumToUse(invent.AssetAccount, defaultDptID), assets * -1d);
            }
        }

        /// <summary>
        /// Adds each item's Assets and Quantity to its stock cost and quantity at invtLocId and
        /// recomputes LastCost. It returns false at the first item that cannot be locked; items
        /// already saved stay saved.
        /// </summary>
        public bool UpdateNegInvCost(int invtLocId)
        {
            Invent invent = new Invent();
            InventByLocation byLocation;

            foreach (Variance variance in m_variances)
            {
                invent.ID = variance.InventID;
                if (!invent.Lock())
                {
                    return false;
                }

                byLocation = InventByLocation.GetQtyCostOneLocToSave(variance.InventID, invtLocId);
                // Service items are locked, but their stock is left unchanged.
                if (invent.Service)
                {
                    continue;
                }

                byLocation.CostStk = MiscDll.DiscardDecs(byLocation.CostStk + variance.Assets, Currencies.Instance.GetHomeCurrencyDec());
                byLocation.InStock = MiscDll.DiscardDecs(byLocation.InStock + variance.Quantity, 6);
                byLocation.LastCost = byLocation.CalcInvItemCost();
                invent.Save();
                byLocation.Save();
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            VarianceUtil other = obj as VarianceUtil;
            if (other == null)
            {
                return false;
            }
            return m_variances.Equals(other.m_variances);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Empties the list and adds count blank entries through AddNew.
        /// </summary>
        public void InitVars(int count)
        {
            Clean();
            for (int index = 0; index < count; index++)
            {
                m_variances.AddNew();
            }
        }

        /// <summary>
        /// Splits Amount into Assets and VarianceAmt (Amount minus Assets), using stock before this
        /// journal (current minus original) and after it. Example: 5 units costing 50.00 before,
        /// Quantity -8, Amount -80.00. Then newQty is -3, unit cost 10 and newCost -30.00. Assets
        /// is -50.00 + -30.00 = -80.00 and the variance is 0.
        /// </summary>
        public void AllocateCost(int invtLocID)
        {
            InventByLocation byLocation = new InventByLocation();
            Invent invent = new Invent();
            short homeDecimals = Currencies.Instance.GetHomeCurrencyDec();

            foreach (Variance variance in m_variances)
            {
                invent.Load(variance.InventID);
                byLocation.GetQtyCostOneLoc(variance.InventID, invtLocID);
                variance.CopyOverBasicInventInfo(invent);

                double prevCost = MiscDll.DiscardDecs(byLocation.CostStk - variance.OrigCost, homeDecimals);
                double prevQty = MiscDll.DiscardDecs(byLocation.InStock - variance.OrigQuantity, 6);
                double newQty = MiscDll.DiscardDecs(prevQty + variance.Quantity, 6);
                double unitCost = variance.Quantity == 0d
                    ? 0d
                    : MiscDll.DiscardDecs(variance.Amount / variance.Quantity, 4);
                double newCost;

                if (prevQty > 0d)
                {
                    // Stock stays positive: the whole amount goes to assets unless cost would fall
                    // to zero or below, in which case only the previous cost is removed.
                    if (newQty > 0d)
                    {
                        newCost = MiscDll.DiscardDecs(prevCost + variance.Amount, homeDecimals);
                        variance.Assets = newCost > 0d
                            ? MiscDll.DiscardDecs(variance.Amount, homeDecimals)
                            : -prevCost;
                    }
                    else
                    {
                        newCost = MiscDll.DiscardDecs(newQty * unitCost, homeDecimals);
                        variance.Assets = newCost >= 0d
                            ? -prevCost
                            : MiscDll.DiscardDecs(-prevCost + newCost, homeDecimals);
                    }
                }
                else if (prevQty < 0d)
                {
                    // Mirror case for stock that was and stays negative: the amount goes to assets
                    // unless cost would become zero or positive.
                    if (newQty < 0d)
                    {
                        newCost = MiscDll.DiscardDecs(prevCost + variance.Amount, homeDecimals);
                        variance.Assets = newCost < 0d
                            ? MiscDll.DiscardDecs(variance.Amount, homeDecimals)
                            : -prevCost;
                    }
                    else
                    {
                        newCost = MiscDll.DiscardDecs(newQty * unitCost, homeDecimals);
                        variance.Assets = newCost <= 0d
                            ? -prevCost
                            : MiscDll.DiscardDecs(-prevCost + newCost, homeDecimals);
                    }
                }
                else
                {
                    // No previous stock: the amount goes to assets unless the result would be cost
                    // without quantity, or cost and quantity of opposite signs. In that case the
                    // whole amount becomes variance.
                    newCost = MiscDll.DiscardDecs(prevCost + variance.Amount, homeDecimals);
                    double roundedQty = MiscDll.DiscardDecs(newQty, 6);
                    double roundedCost = MiscDll.DiscardDecs(newCost, homeDecimals);

                    bool costWithoutQty = roundedQty == 0d && roundedCost != 0d;
                    bool signsDiffer = (roundedQty < 0d && roundedCost > 0d) || (roundedQty > 0d && roundedCost < 0d);
                    if (costWithoutQty || signsDiffer)
                    {
                        variance.Assets = 0d;
                    }
                    else
                    {
                        variance.Assets = MiscDll.DiscardDecs(variance.Amount, homeDecimals);
                    }
                }

                variance.VarianceAmt = MiscDll.DiscardDecs(variance.Amount - variance.Assets, homeDecimals);
            }
        }

        /// <summary>
        /// Ignores item IDs of zero or below. Adds to the item's existing entry or creates one,
        /// accumulating totals and recording qty in QuantityList.
        /// </summary>
        public void UpdateVariance(int inventID, double qty, double amt, double origQty, double origCost)
        {
            if (inventID <= 0)
            {
                return;
            }

            Variance variance = GetVarianceByInvtId(inventID);
            if (variance == null)
            {
                variance = new Variance();
                variance.InventID = inventID;
                m_variances.Add(variance);
            }

            variance.Quantity = MiscDll.DiscardDecs(variance.Quantity + qty, 6);
            variance.QuantityList.Add(qty);
            variance.Amount = MiscDll.DiscardDecs(variance.Amount + amt, Currencies.Instance.GetHomeCurrencyDec());
            variance.OrigQuantity = MiscDll.DiscardDecs(variance.OrigQuantity + origQty, 6);
            variance.OrigCost = MiscDll.DiscardDecs(variance.OrigCost + origCost, Currencies.Instance.GetHomeCurrencyDec());
        }
    }
}
