/*
 * Holds one customer record: the fields inherited from APARLedgerDHO plus eight customer-specific
 * values, each a plain get/set over a private field. Equals first defers to the base and then
 * compares the customer's own fields. GetHashCode and Clone pass straight through to the base. Key
 * wraps the current ID in a new KeyInfo<int> on every read, and new revisions are audit-stamp
 * revisions.
 */
using System;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;

namespace Sage.Simply.DataAccess
{
  /// <summary>
  /// Data holder for a customer record (table tCustomr): the ledger and AP/AR fields of its
  /// bases plus the customer's own fields.
  /// </summary>
  [Serializable]
  public class CustomerDHO : APARLedgerDHO
  {
    public CustomerDHO() : base()
    {
    }

    /// <summary>
    /// Sets the inherited ID after the base constructor has run. Key is built from that ID.
    /// </summary>
    public CustomerDHO(int id) : base()
    {
      this.ID = id;
    }

    #region Properties

    public bool UseMailAd
    {
      get 
      {
        return m_useMailAd;
      }
      set
      {
        m_useMailAd = value;
      }
    }

    public bool IntCust
    {
      get 
      {
        return m_intCust;
      }
      set
      {
        m_intCust = value;
      }
    }

    public int PrcListId
    {
      get 
      {
        return m_prcListId;
      }
      set
      {
        m_prcListId = value;
      }
    }

    public double StdDisc
    {
      get 
      {
        return m_stdDisc;
      }
      set
      {
        m_stdDisc = value;
      }
    }

    public int SalManID
    {
      get 
      {
        return m_salManID;
      }
      set
      {
        m_salManID = value;
      }
    }

    public double CrLimit
    {
      get 
      {
        return m_crLimit;
      }
      set
      {
        m_crLimit = value;
      }
    }

    public double CrLimitHm
    {
      get 
      {
        return m_crLimitHm;
      }
      set
      {
        m_crLimitHm = value;
      }
    }

    public int BillingBossDataId
    {
      get 
      {
        return m_billingBossDataId;
      }
      set
      {
        m_billingBossDataId = value;
      }
    }

    /// <summary>
    /// A new KeyInfo&lt;int&gt; is built from ID on every read. If ID is changed after the object
    /// has been stored under its key, later reads give a different key.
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
    /// Two customers are equal only if the base fields are equal and all eight customer fields
    /// match.
    /// </summary>
    public override bool Equals(object o)
    {
      if(!base.Equals(o))
      {
        return false;
      }
      // The cast assumes base.Equals has already returned false for null or for an object that is
      // not a CustomerDHO; otherwise it would throw.
      CustomerDHO newObj = (CustomerDHO) o;
      // Object.Equals boxes each value and compares the boxes with their own Equals. For the
      // double fields this means NaN counts as equal to NaN, unlike ==.
      if(!Object.Equals(this.m_useMailAd, newObj.m_useMailAd)
        || !Object.Equals(this.m_intCust, newObj.m_intCust)
        || !Object.Equals(this.m_prcListId, newObj.m_prcListId)
        || !Object.Equals(this.m_stdDisc, newObj.m_stdDisc)
        || !Object.Equals(this.m_salManID, newObj.m_salManID)
        || !Object.Equals(this.m_crLimit, newObj.m_crLimit)
        || !Object.Equals(this.m_crLimitHm, newObj.m_crLimitHm)
        || !Object.Equals(this.m_billingBossDataId, newObj.m_billingBossDataId))
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// The hash comes only from the base. Customers that differ only in their own fields get the
    /// same hash, which is allowed, because Equals still tells them apart.
    /// </summary>
    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    /// <summary>
    /// The base clone does all the copying, and the cast only narrows the static type. The customer
    /// fields are bools, ints and doubles, so a member copy carries them whole.
    /// </summary>
    public override Object Clone()
    {
      return (CustomerDHO) base.Clone();
    }

    /// <summary>
    /// Every new revision of a customer is an AuditStampRevision.
    /// </summary>
    public override Revision CreateNewRevision()
    {
      return new AuditStampRevision();
    }

    #endregion Overrides

    #region Private/internal variables

    private bool m_useMailAd;
    private bool m_intCust;
    private int m_prcListId;
    private double m_stdDisc;
    private int m_salManID;
    private double m_crLimit;
    private double m_crLimitHm;
    private int m_billingBossDataId;

    #endregion Private/internal variables
  }
}
