namespace Sage.Simply.Domain.Entities
{
    using System;
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.Simply.DataAccess;
    using Sage.Simply.DataAccess.Custom;
    using Sage.Simply.DataAccess.EntityFilters;
    using Sage.Simply.Domain.Entities.Collections;
    using Sage.Simply.Domain.Entities.Support;
    using Sage.Simply.Common;

    /// <summary>
    /// Class for holding a list of inventory lots
    /// </summary>
    public class InventLotList : ICloneable
    {
        private InvLotList m_invtLotList;
        private bool m_createFIFOLot;
        private int m_inventID;
        private int m_locationID;
        private short m_compLineNum;
        private bool m_isNotEdited;
        private double m_newCompStkQty;
        
        public InventLotList()
        {
            m_invtLotList = new InvLotList();
        }

        #region properties

        public bool CreateFIFOLot 
        {
            get { return m_createFIFOLot; }
            set { m_createFIFOLot = value; }
        }

        public int InventID 
        {
            get { return m_inventID; }
            set { m_inventID = value; }
        }

        public int LocationID 
        {
            get { return m_locationID; }
            set { m_locationID = value; }
        }

        public InvLotList DataList
        {
            get { return m_invtLotList; }
        }

        public short CompLineNum 
        {
            get { return m_compLineNum; }
            set { m_compLineNum = value; }
        }

        public bool IsNotEdited 
        {
            get { return m_isNotEdited; }
            set { m_isNotEdited = value; }
        }

        public double NewCompStkQty
        {
            get { return m_newCompStkQty; }
            set { m_newCompStkQty = value; }
        }

        #endregion

        public void CleanLots()
        {
            m_invtLotList.Clear();

            m_inventID = 0;
            m_locationID = 0;
            m_compLineNum = 0;
            m_isNotEdited = false;
            m_newCompStkQty = 0.0;
            m_createFIFOLot = false;
        }

        public void LoadLotsByLocation(int inventID, int locationID, bool includeEmptyLots)
        {
            m_inventID = inventID;
            m_locationID = locationID;
            m_invtLotList.Clear();

            // The old lots are cleared first, so a reload replaces the list rather than appending
            // to it.
            m_invtLotList.Load(new InventLotByLocationiFilter(inventID, locationID, includeEmptyLots));
        }

        /// <summary>
        /// Gets aone lot corresponding to ndx
        /// </summary>
        /// <param name="ndx">ndx of lot in the list</param>
        /// <returns>Lot corresponding to ndx</returns>
        public InvLot GetALotByNdx(int ndx)
        {
            if (ndx < 0 || ndx >= m_invtLotList.Count)
            {
                throw new IndexOutOfRangeException("Index is out of range of the list.");
            }

            return m_invtLotList[ndx];
        }

        /// <summary>
        /// Gets aone lot corresponding to lotID
        /// </summary>
        /// <param name="lotID">ID of lot in the list</param>
        /// <returns>Lot corresponding to lotID</returns>
        public InvLot GetALotByID(int lotID)
        {
            foreach (InvLot lot in m_invtLotList)
            {
                if (lot.Id == lotID)
                {
                    return lot;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets aone lot corresponding to locationID
        /// </summary>
        /// <param name="locationID">locationID of lot in the list</param>
        /// <returns>Lot corresponding to locationID</returns>
        public InvLot GetALotByLocationID(int locationID)
        {
            foreach (InvLot lot in m_invtLotList)
            {
                if (lot.InvLocId == locationID)
                {
                    return lot;
                }
            }

            return null;
        }

        /// <summary>
        /// returns cost value of all lots
        /// </summary>
        /// <returns>cost of all lots</returns>
        public double GetAllCost()
        {
            double retVal = 0.0;

            foreach (InvLot lot in m_invtLotList)
            {
                retVal += lot.Value;
            }
            return retVal;
        }

        /// <summary>
        /// returns quantity value of all lots
        /// </summary>
        /// <returns>quantity of all lots</returns>
        public double GetAllQty()
        {
            double retVal = 0.0;

            foreach (InvLot lot in m_invtLotList)
            {
                retVal += lot.Qty;
            }

            return retVal;
        }

        /// <summary>
        /// Takes the quantity from the lots in list order (FIFO), puts the consumed slices into
        /// lotList and returns their cost rounded to home currency decimals. Lots with zero or
        /// negative quantity are skipped.
        /// </summary>
        public double TakeOutCost(bool allowNegInvt, double quantity, InventLotList lotList)
        {
            double retVal = 0;
            double appliedCost = 0;
            double appliedQty = 0;
            double qty = quantity;
            short currDec = Currencies.Instance.GetHomeCurrencyDec();

            InvLot lastLot = null;
            InvLot negativeLot = null;
            if (m_invtLotList.Count > 0)
            {
                // The last lot is saved up front because it takes any shortfall when negative
                // stock is allowed.
                negativeLot = m_invtLotList[m_invtLotList.Count - 1];
            }

            // lotList is wiped and filled here, so whatever it held before is lost.
            lotList.CleanLots();
            lotList.InventID = this.InventID;
            lotList.LocationID = this.LocationID;

            // apply qty to cost layers
            foreach (InvLot lot in m_invtLotList)
            {
                if (lot.Qty <= 0.0)
                {
                    continue;
                }

                // Example: qty 10 against a lot of 4 takes 4 and leaves 6; against a lot of 15 it
                // takes 10.
                if (qty - lot.Qty >= 0.0)
                {
                    appliedQty = lot.Qty;
                }
                else
                {
                    appliedQty = qty;
                }

                // keep going till all is applied
                qty -= lot.Qty;

                // total cost
                retVal += MiscDll.DiscardDecs(appliedQty * lot.UnitCost, currDec);

                // take qty off lot
                lot.Qty = lot.Qty - appliedQty;

                // create a lot entry to reduce from FIFO cost layers
                if (appliedQty > 0.0)
                {
                    // The slice is a clone of the lot carrying only the consumed quantity and its
                    // cost.
                    InvLot newInvLot = lot.Clone() as InvLot;
                    newInvLot.Qty = appliedQty;
                    newInvLot.Value = MiscDll.DiscardDecs(appliedQty * lot.UnitCost, currDec);
                    lotList.DataList.Add(newInvLot);

                    // save the last affected cost layer
                    lastLot = lot;
                }

                if (qty <= 0)
                {
                    break;
                }
            }

            // Demand is left after every lot is used up.
            if (qty > 0)
            {
                if (allowNegInvt)
                {
                    if (negativeLot != null)
                    {
                        // use the last available cost layer (even if invalid cost) - apply cost and qty
                        if (negativeLot.UnitCost != 0 || negativeLot.ITJour != 0)
                        {
                            retVal += MiscDll.DiscardDecs(qty * negativeLot.UnitCost, currDec);

                            // ADJUST IT
                            negativeLot.Qty = negativeLot.Qty - qty;
                            // The last lot goes negative by the shortfall, and its value drops to
                            // match.
                            negativeLot.Value = negativeLot.Value - MiscDll.DiscardDecs(qty * negativeLot.UnitCost, currDec);

                            // it is fully consumed, use the negative cost layer, else create a new one
                            if (lastLot != negativeLot)
                            {
                                InvLot newInvLot = negativeLot.Clone() as InvLot;
                                lotList.DataList.Add(newInvLot);
                                newInvLot.Qty = qty;
                                newInvLot.Value = 0;
                            }
                            else
                            {
                                InvLot existingInvLot = lotList.DataList[lotList.DataList.Count - 1];
                                existingInvLot.Qty = existingInvLot.Qty + qty;
                            }
                            // The value of the last slice then gets the shortfall cost, so the
                            // slices add up to retVal.
                            lotList.DataList[lotList.DataList.Count - 1].Value = lotList.DataList[lotList.DataList.Count - 1].Value + MiscDll.DiscardDecs(qty * negativeLot.UnitCost, currDec);

                            return retVal;
                        }
                    }

                    // no cost layer available
                    appliedCost = InventDataService.GetLastestInvLotCost(InventID);

                    InvLot invLot = new InvLot();
                    invLot.InventId = InventID;
                    invLot.InvLocId = LocationID;
                    invLot.OrigQty = qty;
                    invLot.Qty = qty;
                    invLot.UnitCost = appliedCost;
                    // The new lot's cost is added to whatever cost the consumed lots already
                    // supplied.
                    invLot.Value = MiscDll.DiscardDecs(qty * appliedCost, currDec);
                    retVal += invLot.Value;
                    invLot.EntDate = SimplyBaseDate.BDATE;
                    lotList.DataList.Add(invLot);

                    // created a new FIFO lot
                    lotList.CreateFIFOLot = true;
                }
            }

            // If negative stock is not allowed, any shortfall gets no cost and the return covers
            // only what the lots supplied.
            return retVal;
        }

        /// <summary>
        /// gets last cost, cost of last lot
        /// </summary>
        /// <returns>last cost</returns>
        public double GetLastCost()
        {
            if (m_invtLotList.Count == 0)
            {
                return 0;
            }
            else
            {
                return m_invtLotList[m_invtLotList.Count - 1].UnitCost;
            }
        }

        /// <summary>
        /// Insert a lot based on its entry date
        /// used when refunding purchases
        /// </summary>
        /// <param name="inventLot">InventLot to be inserted</param>
        public void InsertALotByFIFO(InvLot inventLot)
        {
            int insertAtNdx;
            for (insertAtNdx = 0; insertAtNdx < m_invtLotList.Count; insertAtNdx++)
            {
                // Inserted before the first lot with a later date, so lots with the same date keep
                // the order they came in.
                if (SimplyBaseDate.IsGreaterThan(m_invtLotList[insertAtNdx].EntDate, inventLot.EntDate))
                {
                    break;
                }
            }

            m_invtLotList.Insert(insertAtNdx, inventLot);
        }
        
        public void RefundALot(int lotID, double qty)
        {
            // Only stored lots (ID > 0) can be refunded; an ID not in the list is ignored.
            Sage.Simply.Common.SimplyAssert.IsTrue(
                lotID > 0,
                "Cannot refund for a new lot");

            foreach (InvLot lot in m_invtLotList)
            {
                if (lot.Id == lotID)
                {
                    lot.Qty = lot.Qty + qty;
                    return;
                }
            }
        }

        /// <summary>
        /// insert lot at the end of the list
        /// </summary>
        /// <param name="inventLot">InventLot to be inserted</param>
        public void InsertALot(InvLot inventLot)
        {
            m_invtLotList.Add(inventLot);
        }

        /// <summary>
        /// insert lot at the list at a particular ndx
        /// </summary>
        /// <param name="index">index of item to be inserted</param>
        /// <param name="inventLot">InventLot to be inserted</param>
        public void InsertALot(int index, InvLot inventLot)
        {
            DataList.Insert(index, inventLot);
        }

        public InventLotList GetOrigLots()
        {
            InventLotList newInventLotList = new InventLotList();
            // The returned list shares the lot objects rather than copies of them.
            newInventLotList.CleanLots();
            
            for (int i = 0; i < DataList.Count; i++)
            {
                InvLot lot = GetALotByNdx(i);
                if (lot.IsOrigLot == true)
                {
                    newInventLotList.InsertALot(lot);
                }
            }

            return newInventLotList;
        }

        public void SetOrigLots(InventLotList inventLotList)
        {
            for (int i = 0; i < inventLotList.DataList.Count; i++)
            {
                InvLot lot = inventLotList.GetALotByNdx(i);
                InsertALot(this.DataList.Count, lot);
            }
        }

        public InvLot GetNewCostLayer()
        {
            // The new cost layer is held at index 0; an empty list throws.
            return GetALotByNdx(0);
        }

        public void SetNewCostLayer(InvLot inventLot)
        {
            UpdateALot(0, inventLot);
        }

        /// <summary>
        /// index to the lot that has QTY
        /// </summary>
        /// <returns>Index of the lots</returns>
        public int GetFirstNonEmptyLotIndex()
        {
            for (int i = 0; i < m_invtLotList.Count; i++)
            {
                if (m_invtLotList[i].Qty > 0.0)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// get the ID of the lot
        /// </summary>
        /// <returns>Lot ID</returns>
        public int GetNewLotID(int origLotId, bool preFIFO)
        {
            foreach (InvLot lot in DataList)
            {
                if (lot.OrigITId == origLotId && lot.PreFIFO == preFIFO)
                {
                    return lot.Id;
                }
            }
            return 0;
        }

        /// <summary>
        /// get the number of Serial Numbers in a lot
        /// </summary>
        /// <returns>count of Serial Numbers</returns>
        public int CountSerialNum()
        {
            int count = 0;
            for (int i = 0; i < DataList.Count; i++)
            {
                count = count + DataList[i].SerialNumList.Count;
            }

            return count;
        }

        public void UpdateALot(int index, InvLot item)
        {
            if (index < 0 || index >= DataList.Count)
            {
                throw new IndexOutOfRangeException("Index is out of range of the list.");
            }

            // Remove then insert keeps the item at the same position.
            DataList.RemoveAt(index);
            DataList.Insert(index, item);
        }

        /// <summary>
        /// find and update Lot
        /// </summary>
        /// <param name="item">InventLot to be updated</param>
        public void UpdateALot(InvLot item)
        {
            for (int i = 0; i < DataList.Count; i++)
            {
                if (DataList[i].Id == item.Id)
                {
                    DataList[i] = item;
                    break;
                }
            }
        }

        /// <summary>
        /// update value for all lots
        /// </summary>
        public void UpdateAllValue()
        {
            short currDec = Currencies.Instance.GetCurrencyDec(CompOther.Instance.HomeCurrencyID);
            for (int i = 0; i < DataList.Count; i++)
            {
                // Example with 2 decimals: qty 3 at 1.005 gives 3.015, truncated to 3.01.
                DataList[i].Value = MiscDll.DiscardDecs((DataList[i].Qty * DataList[i].UnitCost), currDec);
            }
        }

        /// <summary>
        /// get total value of specific cost lots
        /// </summary>
        /// <returns>sum of Lots value</returns>
        public double GetSpecificCost()
        {
            double retVal = 0;

            for (int i = 0; i < DataList.Count; i++)
            {
                retVal += DataList[i].GetSpecificCost();
            }

            return retVal;
        }
        
        public bool IsSerialNumberFound(string serialNumToFind)
        {
            for (int i = 0; i < DataList.Count; i++)
            {
                if (DataList[i].IsSerialNumFound(serialNumToFind))
                {
                    return true;
                }
            }

            return false;
        }
        
        public bool IsSerialNumberFound(string serialNumToFind, InvSerialNumber serialNum)
        {
            for (int i = 0; i < DataList.Count; i++)
            {
                // serialNum is passed by value, so the caller's reference never changes; only the
                // bool result comes back.
                serialNum = DataList[i].GetSerialNum(serialNumToFind);
                if (serialNum != null)
                {
                    return true;
                }
            }

            serialNum = null;
            return false;
        }
        
        public bool IsSerialNumberFound(int serialNumToFind)
        {
            for (int i = 0; i < DataList.Count; i++)
            {
                if (DataList[i].IsSerialNumFound(serialNumToFind))
                {
                    return true;
                }
            }

            return false;
        }
        
        public bool IsSerialNumberFound(int serialNumToFind, InvSerialNumber serialNum)
        {
            for (int i = 0; i < DataList.Count; i++)
            {
                serialNum = DataList[i].GetSerialNumById(serialNumToFind);
                if (serialNum != null)
                {
                    return true;
                }
            }

            serialNum = null;
            return false;
        }

        /// <summary>
        /// Remove serial number from Lot
        /// </summary>
        /// <param name="serialNum">SerialNumID to be removed</param>
        public void RemoveSerialNum(string serialNum)
        {
            for (int i = 0; i < DataList.Count; i++)
            {
                if (DataList[i].IsSerialNumFound(serialNum))
                {
                    DataList[i].RemoveSerialNum(serialNum);
                    break;
                }
            }
        }

        #region ICloneable Members

        /// <summary>
        /// function to allow cloning of the  entire collection
        /// </summary>
        /// <returns>Cloned Object</returns>
        public object Clone()
        {
            // A shallow copy: the clone shares the same lot list, so changes to lots show in both.
            return this.MemberwiseClone();
        }
        #endregion
    }
}
