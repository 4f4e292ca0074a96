/*
 * Holds one row of location-level inventory: an item id and a location id that form the key, plus
 * nine double values, each exposed through a plain get/set property. Key builds a
 * KeyInfo<InvByLnKey> from the current ids, Equals adds a field-by-field check on top of the base
 * comparison, and CreateNewRevision supplies an AuditStampRevision.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.DataAccess
{
  [Serializable]
  public class InventByLocationDHO : SimplyDHO
  {
    private int m_inventId;

    private int m_invLocId;

    private Double m_inStock;

    private Double m_costStk;

    private Double m_orderPt;

    private Double m_lastCost;

    private Double m_qtyOnOrd;

    private Double m_lastPPrce;

    private Double m_qOnSalOrd;

    private Double m_hInStock;

    private Double m_hCostStk;

    public InventByLocationDHO()
    {
    }

    /// <summary>
    /// Sets only the two key fields; all nine double fields stay 0 until assigned.
    /// </summary>
    public InventByLocationDHO(int inventId, int invLocId)
    {
      m_inventId = inventId;
      m_invLocId = invLocId;
    }

    public int InventId
    {
      get { return m_inventId; }
      set { m_inventId = value; }
    }

    public int InvLocId
    {
      get { return m_invLocId; }
      set { m_invLocId = value; }
    }

    public Double InStock
    {
      get { return m_inStock; }
      set { m_inStock = value; }
    }

    public Double CostStk
    {
      get { return m_costStk; }
      set { m_costStk = value; }
    }

    public Double OrderPt
    {
      get { return m_orderPt; }
      set { m_orderPt = value; }
    }

    public Double LastCost
    {
      get { return m_lastCost; }
      set { m_lastCost = value; }
    }

    public Double QtyOnOrd
    {
      get { return m_qtyOnOrd; }
      set { m_qtyOnOrd = value; }
    }

    public Double LastPPrce
    {
      get { return m_lastPPrce; }
      set { m_lastPPrce = value; }
    }

    public Double QOnSalOrd
    {
      get { return m_qOnSalOrd; }
      set { m_qOnSalOrd = value; }
    }

    public Double HInStock
    {
      get { return m_hInStock; }
      set { m_hInStock = value; }
    }

    public Double HCostStk
    {
      get { return m_hCostStk; }
      set { m_hCostStk = value; }
    }

    public override KeyInfoBase Key
    {
      get
      {
        // A new key object is built on each read from the current ids, so changing InventId or
        // InvLocId changes the key the object reports.
        return new KeyInfo<InvByLnKey>(new InvByLnKey(InventId, InvLocId));
      }
    }
    
    public override bool Equals(object o)
    {
      if (!base.Equals(o))
      {
        return false;
      }

      // The cast relies on base.Equals having rejected other objects; one that passed base.Equals
      // but is not an InventByLocationDHO would throw InvalidCastException here.
      InventByLocationDHO baseType = (InventByLocationDHO)o;

      // object.Equals boxes each pair and compares exactly with no tolerance, so two NaN values
      // count as equal while 0.1 + 0.2 and 0.3 do not.
      if (!object.Equals(this.m_inventId, baseType.m_inventId) 
       || !object.Equals(this.m_invLocId, baseType.m_invLocId) 
       || !object.Equals(this.m_inStock, baseType.m_inStock) 
       || !object.Equals(this.m_costStk, baseType.m_costStk) 
       || !object.Equals(this.m_orderPt, baseType.m_orderPt) 
       || !object.Equals(this.m_lastCost, baseType.m_lastCost) 
       || !object.Equals(this.m_qtyOnOrd, baseType.m_qtyOnOrd) 
       || !object.Equals(this.m_lastPPrce, baseType.m_lastPPrce) 
       || !object.Equals(this.m_qOnSalOrd, baseType.m_qOnSalOrd) 
       || !object.Equals(this.m_hInStock, baseType.m_hInStock) 
       || !object.Equals(this.m_hCostStk, baseType.m_hCostStk)) 
      {
        return false;
      }

      return true;
    }

    public override int GetHashCode()
    {
      // Uses only the base hash, so changing any field declared in this class leaves the hash
      // unchanged.
      return base.GetHashCode();
    }

    public override object Clone()
    {
      // All copying is done by base.Clone; this override only casts the result back to this type.
      InventByLocationDHO myClone = (InventByLocationDHO)base.Clone();
      return myClone;
    }

    public override Revision CreateNewRevision()
    {
      return new AuditStampRevision();
    }
  }
}
