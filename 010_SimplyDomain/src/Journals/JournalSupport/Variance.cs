/*
 * Holds one inventory item's accumulated quantity, amount, and original quantity and cost for a
 * journal; VarianceUtil fills in the split between assets and variance. Each added quantity is
 * also kept in QuantityList, so CalcAssets can value every line separately at the location's
 * average cost. Account numbers are cloned when assigned.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Journals.JournalSupport
{
    public class Variance
    {
        private int m_invID;
        private double m_qty;
        /// <summary>
        /// Created on first read of QuantityList, so callers never see it null.
        /// </summary>
        private List<double> m_qtyList;
        private double m_amt;
        private double m_origQty;
        private double m_origCost;
        private double m_assets;
        private double m_variance;
        private string m_invtName;
        private string m_invtNameF;
        private string m_partCode;
        private IAcctNum m_acNasset;
        private IAcctNum m_acNvariance;

        public Variance()
        {
            // Accounts start as new account numbers, so Equals can compare them directly.
            m_acNasset = VersionFactoryDomainData.Instance.CreateAccountNum();
            m_acNvariance = VersionFactoryDomainData.Instance.CreateAccountNum();
        }

        public int InventID
        {
            get { return m_invID; }
            set { m_invID = value; }
        }

        public double Quantity
        {
            get { return m_qty; }
            set { m_qty = value; }
        }

        public List<double> QuantityList
        {
            get
            {
                if (m_qtyList == null)
                {
                    m_qtyList = new List<double>();
                }
                return m_qtyList;
            }
        }

        public double Amount
        {
            get { return m_amt; }
            set { m_amt = value; }
        }

        public double OrigQuantity
        {
            get { return m_origQty; }
            set { m_origQty = value; }
        }

        public double OrigCost
        {
            get { return m_origCost; }
            set { m_origCost = value; }
        }

        public double Assets
        {
            get { return m_assets; }
            set { m_assets = value; }
        }

        public double VarianceAmt
        {
            get { return m_variance; }
            set { m_variance = value; }
        }

        public string InvtName
        {
            get { return m_invtName; }
            set { m_invtName = value; }
        }

        public string InvtNameF
        {
            get { return m_invtNameF; }
            set { m_invtNameF = value; }
        }

        /// <summary>
        /// Returns InvtName when English is in use, otherwise InvtNameF.
        /// </summary>
        public string InvtNameInCurrLang
        {
            get
            {
                if (SimplyLanguage.Instance.UseEnglish())
                {
                    return InvtName;
                }
                return InvtNameF;
            }
        }

        public string PartCode
        {
            get { return m_partCode; }
            set { m_partCode = value; }
        }

        public IAcctNum AssetAccount
        {
            get { return m_acNasset; }
            // Stores a clone, so later changes to the passed object do not reach this variance; a
            // null value throws here.
            set { m_acNasset = value.Clone() as IAcctNum; }
        }

        public IAcctNum VarianceAccount
        {
            get { return m_acNvariance; }
            set { m_acNvariance = value.Clone() as IAcctNum; }
        }

        /// <summary>
        /// Values each quantity in QuantityList at the location's unit cost and stores the total in
        /// Assets. With useOriginalQty, the original quantity and cost are added back to stock
        /// first. Example: 10 in stock costing 25.00 gives a unit cost of 2.5, so lines of 3 and 1
        /// give 7.50 + 2.50 = 10.00. If stock quantity or cost is zero, each line is valued at
        /// LastCost instead.
        /// </summary>
        public double CalcAssets(InventByLocation byLocation, bool useOriginalQty)
        {
            short homeDecimals = Currencies.Instance.GetHomeCurrencyDec();
            double qtyInStock;
            double costInStock;
            double assets = 0d;

            if (useOriginalQty)
            {
                qtyInStock = MiscDll.DiscardDecs(byLocation.InStock + OrigQuantity, 6);
                costInStock = MiscDll.DiscardDecs(byLocation.CostStk + OrigCost, homeDecimals);
            }
            else
            {
                qtyInStock = MiscDll.DiscardDecs(byLocation.InStock, 6);
                costInStock = MiscDll.DiscardDecs(byLocation.CostStk, homeDecimals);
            }

            foreach (double qty in QuantityList)
            {
                if (qtyInStock != 0d && costInStock != 0d)
                {
                    double unitCost = MiscDll.DiscardDecs(costInStock / qtyInStock, 4);
                    assets += MiscDll.DiscardDecs(unitCost * qty, Currencies.Instance.GetHomeCurrencyDec());
                }
                else
                {
                    assets += MiscDll.DiscardDecs(byLocation.LastCost * qty, Currencies.Instance.GetHomeCurrencyDec());
                }
            }

            m_assets = assets;
            return assets;
        }

        public void CopyOverBasicInventInfo(Invent invent)
        {
            InvtName = invent.Name;
            InvtNameF = invent.NameF;
            PartCode = invent.PartCode;
            AssetAccount = invent.AssetAccount;
            VarianceAccount = invent.VarianceAccount;
        }

        /// <summary>
        /// Compares every scalar and account field, then QuantityList element by element, so the
        /// same quantities in a different order are unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            Variance other = obj as Variance;
            if (other == null)
            {
                return false;
            }

            if (!m_acNasset.Equals(other.m_acNasset)
                || !m_acNvariance.Equals(other.m_acNvariance)
                || m_amt != other.m_amt
                || m_assets != other.m_assets
                || m_invID != other.m_invID
                || m_invtName != other.m_invtName
                || m_invtNameF != other.m_invtNameF
                || m_origCost != other.m_origCost
                || m_origQty != other.m_origQty
                || m_partCode != other.m_partCode
                || m_qty != other.m_qty
                || m_variance != other.m_variance)
            {
                return false;
            }

            List<double> ownList = QuantityList;
            List<double> otherList = other.QuantityList;
            if (ownList.Count != otherList.Count)
            {
                return false;
            }

            for (int index = 0; index < ownList.Count; index++)
            {
                if (ownList[index] != otherList[index])
                {
                    return false;
                }
            }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
