/*
 * Adds four settable boolean flags to JournalEntryDHO: exported, accountant entry, import and
 * posted after year end. Equals extends the base comparison with those flags, hashing and cloning
 * are left to the base, and Key always wraps zero.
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
  public abstract class JourEntryNonCashDHO : JournalEntryDHO
  {
    private Boolean m_exported;
    private Boolean m_acctEntry;
    private Boolean m_aEImport;
    private Boolean m_aftYEnd;

    public JourEntryNonCashDHO(): base()

    {
      
    }

    public Boolean Exported
    {
      get
      {
        return m_exported;
      }
      set
      {
        m_exported = value;
      }
    }

    public Boolean IsAccountantEntry
    {
      get
      {
        return m_acctEntry;
      }
      set
      {
        m_acctEntry = value;
      }
    }

    public Boolean EImport
    {
      get
      {
        return m_aEImport;
      }
      set
      {
        m_aEImport = value;
      }
    }

    public Boolean IsPostedAfterYrEnd
    {
      get
      {
        return m_aftYEnd;
      }
      set
      {
        m_aftYEnd = value;
      }
    }
    /// <summary>
    /// Creates a fresh KeyInfo&lt;UInt32&gt; of 0 on each read, independent of the flags and of any
    /// base identifier.
    /// </summary>
    public override KeyInfoBase Key
    {
      get
      {
        return new KeyInfo<UInt32>( 0);
      }
    }
    /// <summary>
    /// Stops at the first differing flag. The cast is reached only after base.Equals returned true
    /// and throws InvalidCastException if o is not a JourEntryNonCashDHO.
    /// </summary>
    public override bool Equals(Object o)
    {
      if (!base.Equals(o)) return false;
      JourEntryNonCashDHO dho = (JourEntryNonCashDHO)o;
      if (!Object.Equals(m_exported, dho.m_exported)) return false;

      if (!Object.Equals(m_acctEntry, dho.m_acctEntry)) return false;

      if (!Object.Equals(m_aEImport, dho.m_aEImport)) return false;

      if (!Object.Equals(m_aftYEnd, dho.m_aftYEnd)) return false;

      return true;
      }

    /// <summary>
    /// The four flags are left out, so objects that differ only in them share a hash.
    /// </summary>
    public override Int32 GetHashCode()
    {
      return base.GetHashCode();
    }

    public override Object Clone()
    {
      JourEntryNonCashDHO clone = (JourEntryNonCashDHO)base.Clone();
      return clone;
    }
  }
}
