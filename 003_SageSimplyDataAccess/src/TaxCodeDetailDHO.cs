using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.Common;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess
{
  /// <summary>
  /// Holds one tax authority's detail row for a tax code, identified by tax code, authority and
  /// first revision together.
  /// </summary>
  [Serializable]
  public class TaxCodeDetailDHO : SimplyDHO
  {
    private int m_taxId = 0;
    private int m_taxAuth = 0;
    private int m_firstRev = 0;
    private int m_lastRev = 0;
    private double m_pct = 0;
    private bool m_inPrice = false;
    private bool m_refundbl = false;
    private TaxStatus m_status;
    
    public TaxCodeDetailDHO()
    {
    }

    /// <summary>
    /// The arguments are ignored, so this leaves every field at its default, the same as the
    /// parameterless constructor.
    /// </summary>
    public TaxCodeDetailDHO(int taxId, int taxAuth, int firstRev)
    {
    }
    
    public int TaxCodeId { [DebuggerStepThrough]get { return m_taxId; } [DebuggerStepThrough]set { m_taxId = value; } }
    public int TaxAuthID { [DebuggerStepThrough]get { return m_taxAuth; } [DebuggerStepThrough]set { m_taxAuth = value; } }
    public int FirstRev { [DebuggerStepThrough]get { return m_firstRev; } [DebuggerStepThrough]set { m_firstRev = value; } }
    public int LastRev { [DebuggerStepThrough]get { return m_lastRev; } [DebuggerStepThrough]set { m_lastRev = value; } }
    public double Percent { [DebuggerStepThrough]get { return m_pct; } [DebuggerStepThrough]set { m_pct = value; } }
    public bool InPrice { [DebuggerStepThrough]get { return m_inPrice; } [DebuggerStepThrough]set { m_inPrice = value; } }
    public bool Refundable { [DebuggerStepThrough]get { return m_refundbl; } [DebuggerStepThrough]set { m_refundbl = value; } }
    public TaxStatus Status { [DebuggerStepThrough]get { return m_status; } [DebuggerStepThrough]set { m_status = value; } }

    public override KeyInfoBase Key
    {
      // The key is rebuilt on each call from the current property values, so changing any of these
      // three properties changes the key.
      get { return new KeyInfo<TxCdDtlKey>(new TxCdDtlKey(this.TaxCodeId, this.TaxAuthID, this.FirstRev)); }
    }

    /// <summary>
    /// Compares the specified object to this object for equality of value.
    /// </summary>
    /// <param name="o">The object to compare to this object.</param>
    /// <returns>true if the values are equal; otherwise false.</returns>
    public override bool Equals(object o)
    {
      if (!base.Equals(o))
        return false;

      // The cast assumes base.Equals has already rejected objects of another type; otherwise a
      // mismatched type would throw here.
      TaxCodeDetailDHO that = (TaxCodeDetailDHO)o;
      // Every field takes part, including LastRev, Percent and Status, so two rows with the same
      // key but different values are unequal.
      if (!object.Equals(this.m_taxId, that.m_taxId)
        || !object.Equals(this.m_taxAuth, that.m_taxAuth)
        || !object.Equals(this.m_firstRev, that.m_firstRev)
        || !object.Equals(this.m_lastRev, that.m_lastRev)
        || !object.Equals(this.m_pct, that.m_pct)
        || !object.Equals(this.m_inPrice, that.m_inPrice)
        || !object.Equals(this.m_refundbl, that.m_refundbl)
        || !object.Equals(this.m_status, that.m_status))
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Calculates the hash code of the object.
    /// </summary>
    /// <returns>The 32-bit singed hashcode.</returns>
    public override int GetHashCode()
    {
      // Only the base hash is used, so objects that Equals finds equal still hash alike provided
      // the base compares the same state.
      return base.GetHashCode();
    }


    /// <summary>
    /// Returns a shallow copy of the object.
    /// </summary>
    /// <returns>A bit-wise copy of the object to the newly created object.</returns>
    public override object Clone()
    {
      // No fields are copied here, so the copy holds whatever the base clone carries over.
      TaxCodeDetailDHO newObj = (TaxCodeDetailDHO)base.Clone();

      return newObj;
    }
  }
}
