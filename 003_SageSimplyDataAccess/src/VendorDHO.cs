/*
 * Holds one vendor record on top of APARLedgerDHO: a tax id, several double amounts, boolean flags
 * and one short value, each behind a plain get/set property. Equality extends the base comparison
 * to these fields, the key is built from the int ID on demand, and each new revision is an audit
 * stamp.
 */
using System;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;

namespace Sage.Simply.DataAccess
{
  [Serializable]
  public class VendorDHO : APARLedgerDHO
  {
    public VendorDHO() : base()
    {
    }

    /// <summary>
    /// The ID is set from the id argument.
    /// </summary>
    public VendorDHO(int id) : base()
    {
      this.ID = id;
    }

    #region Properties

    public String TaxId
    {
      get 
      {
        return m_taxId;
      }
      set
      {
        m_taxId = value;
      }
    }

    public double LCYrAdjPy
    {
      get 
      {
        return m_lCYrAdjPy;
      }
      set
      {
        m_lCYrAdjPy = value;
      }
    }

    public double CCYrAdjPy
    {
      get 
      {
        return m_cCYrAdjPy;
      }
      set
      {
        m_cCYrAdjPy = value;
      }
    }

    public double LCYrClrPy
    {
      get 
      {
        return m_lCYrClrPy;
      }
      set
      {
        m_lCYrClrPy = value;
      }
    }

    public double CCYrClrPy
    {
      get 
      {
        return m_cCYrClrPy;
      }
      set
      {
        m_cCYrClrPy = value;
      }
    }

    public bool DiscBfrTx
    {
      get 
      {
        return m_discBfrTx;
      }
      set
      {
        m_discBfrTx = value;
      }
    }

    public bool Misc1099
    {
      get 
      {
        return m_misc1099;
      }
      set
      {
        m_misc1099 = value;
      }
    }

    public short Misc1099B
    {
      get 
      {
        return m_misc1099B;
      }
      set
      {
        m_misc1099B = value;
      }
    }

    public double LCYrAPyHm
    {
      get 
      {
        return m_lCYrAPyHm;
      }
      set
      {
        m_lCYrAPyHm = value;
      }
    }

    public double CCYrAPyHm
    {
      get 
      {
        return m_cCYrAPyHm;
      }
      set
      {
        m_cCYrAPyHm = value;
      }
    }

    public double LCYrCPyHm
    {
      get 
      {
        return m_lCYrCPyHm;
      }
      set
      {
        m_lCYrCPyHm = value;
      }
    }

    public double CCYrCPyHm
    {
      get 
      {
        return m_cCYrCPyHm;
      }
      set
      {
        m_cCYrCPyHm = value;
      }
    }

    public bool ChrgeDuty
    {
      get 
      {
        return m_chrgeDuty;
      }
      set
      {
        m_chrgeDuty = value;
      }
    }

    public bool PayAuth
    {
      get 
      {
        return m_payAuth;
      }
      set
      {
        m_payAuth = value;
      }
    }

    /// <summary>
    /// A new KeyInfo&lt;int&gt; is built from ID on every read, so the key always reflects the
    /// current ID.
    /// </summary>
    public override KeyInfoBase Key
    {
      get 
      {
        return new KeyInfo<int>(this.ID);
      }
    }
    #endregion Properties

    #region Overrides

    /// <summary>
    /// Two vendors are equal only when the base comparison passes and every vendor field matches.
    /// The cast assumes o is a VendorDHO once the base check succeeds. Object.Equals compares the
    /// boxed doubles, so two NaN amounts count as equal, and two null tax ids also match.
    /// </summary>
    public override bool Equals(object o)
    {
      if(!base.Equals(o))
      {
        return false;
      }
      VendorDHO newObj = (VendorDHO) o;
      if(!Object.Equals(this.m_taxId, newObj.m_taxId)
        || !Object.Equals(this.m_lCYrAdjPy, newObj.m_lCYrAdjPy)
        || !Object.Equals(this.m_cCYrAdjPy, newObj.m_cCYrAdjPy)
        || !Object.Equals(this.m_lCYrClrPy, newObj.m_lCYrClrPy)
        || !Object.Equals(this.m_cCYrClrPy, newObj.m_cCYrClrPy)
        || !Object.Equals(this.m_discBfrTx, newObj.m_discBfrTx)
        || !Object.Equals(this.m_misc1099, newObj.m_misc1099)
        || !Object.Equals(this.m_misc1099B, newObj.m_misc1099B)
        || !Object.Equals(this.m_lCYrAPyHm, newObj.m_lCYrAPyHm)
        || !Object.Equals(this.m_cCYrAPyHm, newObj.m_cCYrAPyHm)
        || !Object.Equals(this.m_lCYrCPyHm, newObj.m_lCYrCPyHm)
        || !Object.Equals(this.m_cCYrCPyHm, newObj.m_cCYrCPyHm)
        || !Object.Equals(this.m_chrgeDuty, newObj.m_chrgeDuty)
        || !Object.Equals(this.m_payAuth, newObj.m_payAuth))
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Uses only the base hash. Because Equals demands base equality first, objects it calls equal
    /// share this hash whenever the base hash agrees with base equality.
    /// </summary>
    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    /// <summary>
    /// Adds no copying of its own: the vendor fields in the copy are whatever base.Clone produces,
    /// cast back to VendorDHO.
    /// </summary>
    public override Object Clone()
    {
      VendorDHO newObj = (VendorDHO) base.Clone();
      return newObj;
    }

    /// <summary>
    /// Every new revision created for a vendor is an AuditStampRevision.
    /// </summary>
    public override Revision CreateNewRevision()
    {
      return new AuditStampRevision();
    }

    #endregion Overrides

    #region Private/internal variables

    /// <summary>
    /// Starts as String.Empty, so TaxId reads non-null until it is set to something else. The
    /// remaining fields start at their type defaults of 0 and false.
    /// </summary>
    private String m_taxId = String.Empty;
    private double m_lCYrAdjPy;
    private double m_cCYrAdjPy;
    private double m_lCYrClrPy;
    private double m_cCYrClrPy;
    private bool m_discBfrTx;
    private bool m_misc1099;
    private short m_misc1099B;
    private double m_lCYrAPyHm;
    private double m_cCYrAPyHm;
    private double m_lCYrCPyHm;
    private double m_cCYrCPyHm;
    private bool m_chrgeDuty;
    private bool m_payAuth;

    #endregion Private/internal variables
  }
}
