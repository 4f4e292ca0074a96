/*
 * Carries twelve settable values on top of SimplyDHO: account, tax authority, tax code and
 * revision, type, two tax amounts, taxable amount, department account, entry id, line number and
 * company id. Equals runs the base comparison first and then checks every field in turn.
 * GetHashCode and Clone hand off wholly to the base, and Key yields a constant zero key rather
 * than one built from the fields.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using MySql.Data.MySqlClient;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess
{
  [Serializable]
  public abstract class JEntTaxDHO : SimplyDHO
  {
    private Int32 m_acctId;
    private Int32 m_taxAuth;
    private Int32 m_taxCode;
    private Int32 m_taxRev;
    private Int16 m_type;
    private Double m_tax;
    private Double m_othTax;
    private Double m_taxable;
    private Int32 m_acctDptId;
    private Int32 m_jEntId;
    private Int16 m_lineNum;
    private Int32 m_compId;

    /// <summary>
    /// Does no setup of its own, so every field stays zero until a setter runs.
    /// </summary>
    public JEntTaxDHO(): base()

    {
      
    }

    public Int32 AcctId
    {
      get
      {
        return m_acctId;
      }
      set
      {
        m_acctId = value;
      }
    }

    public Int32 TaxAuth
    {
      get
      {
        return m_taxAuth;
      }
      set
      {
        m_taxAuth = value;
      }
    }

    public Int32 TaxCode
    {
      get
      {
        return m_taxCode;
      }
      set
      {
        m_taxCode = value;
      }
    }

    public Int32 TaxRevision
    {
      get
      {
        return m_taxRev;
      }
      set
      {
        m_taxRev = value;
      }
    }

    public Int16 Type
    {
      get
      {
        return m_type;
      }
      set
      {
        m_type = value;
      }
    }

    public Double Tax
    {
      get
      {
        return m_tax;
      }
      set
      {
        m_tax = value;
      }
    }

    public Double OthTax
    {
      get
      {
        return m_othTax;
      }
      set
      {
        m_othTax = value;
      }
    }

    public Double Taxable
    {
      get
      {
        return m_taxable;
      }
      set
      {
        m_taxable = value;
      }
    }

    public Int32 AcctDptId
    {
      get
      {
        return m_acctDptId;
      }
      set
      {
        m_acctDptId = value;
      }
    }

    public Int32 JEntId
    {
      get
      {
        return m_jEntId;
      }
      set
      {
        m_jEntId = value;
      }
    }

    public Int16 LineNum
    {
      get
      {
        return m_lineNum;
      }
      set
      {
        m_lineNum = value;
      }
    }

    public Int32 CompId
    {
      get
      {
        return m_compId;
      }
      set
      {
        m_compId = value;
      }
    }
    /// <summary>
    /// Builds a new KeyInfo&lt;UInt32&gt; on each read and always passes 0, whatever JEntId,
    /// LineNum or CompId hold.
    /// </summary>
    public override KeyInfoBase Key
    {
      get
      {
        return new KeyInfo<UInt32>( 0);
      }
    }
    /// <summary>
    /// Returns false at the first mismatch. Object.Equals boxes each value and calls its own
    /// Equals, so two NaN amounts in the Double fields count as equal here.
    /// </summary>
    public override bool Equals(Object o)
    {
      if (!base.Equals(o)) return false;
      // Reached only after base.Equals returned true; if o is not a JEntTaxDHO at this point, the
      // cast throws InvalidCastException.
      JEntTaxDHO dho = (JEntTaxDHO)o;
      if (!Object.Equals(m_acctId, dho.m_acctId)) return false;

      if (!Object.Equals(m_taxAuth, dho.m_taxAuth)) return false;

      if (!Object.Equals(m_taxCode, dho.m_taxCode)) return false;

      if (!Object.Equals(m_taxRev, dho.m_taxRev)) return false;

      if (!Object.Equals(m_type, dho.m_type)) return false;

      if (!Object.Equals(m_tax, dho.m_tax)) return false;

      if (!Object.Equals(m_othTax, dho.m_othTax)) return false;

      if (!Object.Equals(m_taxable, dho.m_taxable)) return false;

      if (!Object.Equals(m_acctDptId, dho.m_acctDptId)) return false;

      if (!Object.Equals(m_jEntId, dho.m_jEntId)) return false;

      if (!Object.Equals(m_lineNum, dho.m_lineNum)) return false;

      if (!Object.Equals(m_compId, dho.m_compId)) return false;

      return true;
      }

    /// <summary>
    /// Uses only the base hash, so none of the twelve fields compared in Equals affect it, and
    /// objects differing only in them hash alike.
    /// </summary>
    public override Int32 GetHashCode()
    {
      return base.GetHashCode();
    }

    /// <summary>
    /// Copies no field itself: the clone holds whatever values base.Clone gives it, and the cast
    /// throws if that result is not a JEntTaxDHO.
    /// </summary>
    public override Object Clone()
    {
      JEntTaxDHO clone = (JEntTaxDHO)base.Clone();
      return clone;
    }
  }
}
