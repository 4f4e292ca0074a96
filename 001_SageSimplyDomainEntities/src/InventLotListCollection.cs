/*
 * Caches inventory lot lists for each item and location pair, loading a pair's lots the first time
 * they are needed and reusing that list afterwards. GetCost, GetLastCost, RefundLotsFromSales and
 * VerifyLots load through ReadLots when no list matches yet, then act on the cached list. Later
 * calls therefore see the same list object that earlier take-outs and refunds worked on.
 * InventComparer orders items by part code or by description, as the company's sort setting says,
 * and breaks ties on the other field.
 */
using System;
using Sage.Simply.Common;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities
{
  public class InventLotListCollection
  {
    /// <summary>
    /// Lookups scan this list in order and return the first entry matching both ids.
    /// </summary>
    private BasicList<InventLotList> m_lotListColl;

    public InventLotListCollection()
    {
      m_lotListColl = new BasicList<InventLotList>();
    }

    public bool FindALotList(int inventID, int locationID)
    {
      return null != GetALotList(inventID, locationID);
    }

    public InventLotList GetALotList(int inventID, int locationID)
    {
      foreach (InventLotList lotList in m_lotListColl)
      {
        if (lotList.InventID == inventID && lotList.LocationID == locationID)
        {
          return lotList;
        }
      }

      return null;
    }

    /// <summary>
    /// Returns 0 when no list is cached for the pair and loads nothing. Otherwise it passes
    /// quantity and lotList on to the cached list.
    /// </summary>
    public double TakeOutCost(bool allowNegInvt, int inventID, int locationID, double quantity, InventLotList lotList)
    {
      InventLotList lists = GetALotList(inventID, locationID);

      if (lists == null)
      {
        return 0;
      }
      else
      {
        return lists.TakeOutCost(allowNegInvt, quantity, lotList);
      }
    }

    public double GetCost(int inventID, int locationID, double quantity, InventLotList lotList)
    {
      // Empty lots are loaded too, so a later refund can match a used-up lot; a sale draws from
      // an empty lot only when negative inventory is allowed.
      bool allowNegInvt = CompOther.Instance.AllowNegativeInventory;

      // A missing pair is loaded with empty lots included before the cost is taken.
      if (!FindALotList(inventID, locationID))
      {
        ReadLots(inventID, locationID, true);
      }

      return TakeOutCost(allowNegInvt, inventID, locationID, quantity, lotList);
    }

    public void ReadLots(int inventID, int locationID, bool includeEmptyLots)
    {
      InventLotList lotList = new InventLotList();

      lotList.LoadLotsByLocation(inventID, locationID, includeEmptyLots);
      m_lotListColl.Add(lotList);
    }

    /// <summary>
    /// Loads only lots with positive quantity. It adds a new entry without checking for an existing
    /// one, so a list already cached for the pair stays the one GetALotList returns.
    /// </summary>
    public void ReadLotsWithPosQty(int inventID, int locationID)
    {
      InventLotList lotList = new InventLotList();

      lotList.InventID = inventID;
      lotList.LocationID = locationID;
      lotList.DataList.LoadAll(new InvtLotForPositiveQtyFilter(inventID, locationID));
      m_lotListColl.Add(lotList);
    }

    public double GetLastCost(int inventID, int locationID)
    {
      if (!FindALotList(inventID, locationID))
      {
        ReadLots(inventID, locationID, true);
      }

      InventLotList lotList = GetALotList(inventID, locationID);
      // Falls back to InventDataService's latest lot cost only when the cached list has no lots at
      // all.
      if (lotList != null && lotList.DataList.Count > 0)
      {
        return lotList.GetLastCost();
      }

      return InventDataService.GetLastestInvLotCost(inventID);
    }

    public void RefundLotsFromSales(int inventID, int invLocID, InvLot inventLot)
    {
      InventLotList foundlotList = FindAndGetALotList(inventID, invLocID, true);

      if (foundlotList == null)
      {
        return;
      }

      // A lot with no original lot id (0 or less) is inserted as a clone in FIFO order. Otherwise
      // its quantity is refunded to the original lot found by OrigLotId.
      if (inventLot.OrigLotId <= 0)
      {
        foundlotList.InsertALotByFIFO(inventLot.Clone() as InvLot);
      }
      else
      {
        foundlotList.RefundALot(inventLot.OrigLotId, inventLot.Qty);
      }
    }

    public bool VerifyLots(int inventID, int locationID, InventLotList listToVerify, ref bool isChanged)
    {
      int i;
      InvLot firstLot = null;
      InventLotList lists = null;
      InventLotList newTakenLowCost = new InventLotList();

      // A list flagged to create a FIFO lot passes verification with no checks.
      if (listToVerify.CreateFIFOLot)
      {
        return true;
      }

      if (!FindALotList(inventID, locationID))
      {
        ReadLots(inventID, locationID, true);
      }

      foreach (InvLot onelot in listToVerify.DataList)
      {
        lists = GetALotList(inventID, locationID);
        if (lists == null)
        {
          return false;
        }

        // With negative inventory allowed and no non-empty lot, the last lot is used, and an empty
        // list skips this entry. Without that setting, having no non-empty lot fails verification.
        i = lists.GetFirstNonEmptyLotIndex();
        if (CompOther.Instance.AllowNegativeInventory && i == -1)
        {
          if(lists.DataList.Count<=0)
          {
            continue;
          }

          i = lists.DataList.Count - 1;
        }
        else if (i < 0)
        {
          return false;
        }

        if (i != -1)
        {
          firstLot = lists.DataList[i];
        }

        // Quantity left after taking this entry, truncated to 4 decimals; for example, a lot of
        // 5.0 and an entry of 7.5 give -2.5.
        double qty = MiscDll.DiscardDecs(firstLot.Qty - onelot.Qty, 4);

        // check #1: make sure the lot id is the same and the cost is not changed.
        // if an invt item is a new one (when adding a new item), we don't have any lot id in this invt.
        isChanged = (firstLot.Id != onelot.Id && onelot.Id != 0) || firstLot.UnitCost != onelot.UnitCost
                      || firstLot.EntDate != onelot.EntDate;
  
        if (isChanged == false)
        {
          // check #2: make sure the qty from the lot is not exceed the total qty from 
          // lot list or 
          // negative qty can only take out from the same lot
          if (CompOther.Instance.AllowNegativeInventory)
          {
            // A shortfall is accepted only when it is drawn from the last lot in the list.
            isChanged = (qty < 0.0) && (i != (lists.DataList.Count - 1));
          }
          else
          {
            isChanged = qty < 0.0;
          }
        }

        if (isChanged)
        {
          return false;
        }

        // Each accepted entry is taken out of the cached list, so the next entry is checked
        // against the list after this take-out.
        TakeOutCost(CompOther.Instance.AllowNegativeInventory, inventID, locationID, onelot.Qty, newTakenLowCost);
      }

      return true;
    }

    private InventLotList FindAndGetALotList(int inventID, int locationID, bool includeEmptyLots)
    {
      if (!FindALotList(inventID, locationID))
      {
        ReadLots(inventID, locationID, includeEmptyLots);
      }

      return GetALotList(inventID, locationID);
    }
  }

#region InvtCpmparer

  public struct InventComparer : IComparable
  {
    private string m_partcode;
    private string m_desc;

    public InventComparer(string partcode, string desc)
    {
      m_partcode = partcode;
      m_desc = desc;
    }

    /// <summary>
    /// The unboxing cast throws InvalidCastException if obj is not an InventComparer. Comparisons
    /// ignore case: sorting by part code, "A1"/"Bolt" against "a1"/"Anchor" ties on part code, and
    /// the descriptions then put Anchor first.
    /// </summary>
    public int CompareTo(object obj)
    {
      InventComparer invtComparer = (InventComparer)obj;
      int retVal = 0;

      if (CompOther.Instance.SortInventByPartCode())
      {
        retVal = String.Compare(m_partcode, invtComparer.m_partcode, StringComparison.InvariantCultureIgnoreCase);
        if (retVal == 0)
        {
          return String.Compare(m_desc, invtComparer.m_desc, StringComparison.InvariantCultureIgnoreCase);
        }
      }
      else
      {
        retVal = String.Compare(m_desc, invtComparer.m_desc, StringComparison.InvariantCultureIgnoreCase);
        if (retVal == 0)
        {
          return String.Compare(m_partcode, invtComparer.m_partcode, StringComparison.InvariantCultureIgnoreCase);
        }
      }
      return retVal;
    }
  }
  #endregion
}
