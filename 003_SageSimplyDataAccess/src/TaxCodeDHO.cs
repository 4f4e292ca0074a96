using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess
{
  /// <summary>
  /// Represents one tax code revision, keyed by ID and FirstRev together.
  /// </summary>
  [Serializable]
  public class TaxCodeDHO : SimplyDHO
  {
    private int m_id = 0;
    /// <summary>
    /// Strings start empty rather than null, so a new object compares equal to another new object
    /// without null checks.
    /// </summary>
    private string m_code = String.Empty;
    private string m_desc = String.Empty;
    private bool m_used = false;
    private bool m_hidden = false;
    private int m_firstRev = 0;
    private int m_lastRev = 0;
    private TAX_USE m_useInFlag;
    private Int16 m_lineNum = 0;
    private String m_descF = String.Empty;
    
    public TaxCodeDHO()
    {
    }

    /// <summary>
    /// Sets ID and FirstRev from the arguments; all other fields keep their defaults.
    /// </summary>
    public TaxCodeDHO(int id, int firstRev)
      : base()
    {
      m_id = id;
      m_firstRev = firstRev;
    }

    public int ID { [DebuggerStepThrough]get { return m_id; } [DebuggerStepThrough]set { m_id = value; } }
    public string Code { [DebuggerStepThrough]get { return m_code; } [DebuggerStepThrough]set { m_code = value; } }
    public string Description { [DebuggerStepThrough]get { return m_desc; } [DebuggerStepThrough]set { m_desc = value; } }
    public bool Used { [DebuggerStepThrough]get { return m_used; } [DebuggerStepThrough]set { m_used = value; } }
    public bool Hidden { [DebuggerStepThrough]get { return m_hidden; } [DebuggerStepThrough]set { m_hidden = value; } }
    public int FirstRev { [DebuggerStepThrough]get { return m_firstRev; } [DebuggerStepThrough]set { m_firstRev = value; } }
    public int LastRev { [DebuggerStepThrough]get { return m_lastRev; } [DebuggerStepThrough]set { m_lastRev = value; } }
    public TAX_USE UseInFlag { [DebuggerStepThrough]get { return m_useInFlag; } [DebuggerStepThrough]set { m_useInFlag = value; } }
    public Int16 LineNum { [DebuggerStepThrough]get { return m_lineNum; } [DebuggerStepThrough]set { m_lineNum = value; } }
    public String DescF { [DebuggerStepThrough]get { return m_descF; } [DebuggerStepThrough]set { m_descF = value; } }

    public override KeyInfoBase Key
    {
      // Built fresh from ID and FirstRev each time, so changing either property changes the key.
      get { return new KeyInfo<TaxCodeKey>(new TaxCodeKey(this.ID, this.FirstRev)); }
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

      TaxCodeDHO that = (TaxCodeDHO)o;
      // Equality compares every field, including the description fields and line number, not only
      // the key.
      if (!object.Equals(this.m_id, that.m_id)
        || !object.Equals(this.m_code, that.m_code)
        || !object.Equals(this.m_desc, that.m_desc)
        || !object.Equals(this.m_used, that.m_used)
        || !object.Equals(this.m_hidden, that.m_hidden)
        || !object.Equals(this.m_firstRev, that.m_firstRev)
        || !object.Equals(this.m_lastRev, that.m_lastRev)
        || !object.Equals(this.m_useInFlag, that.m_useInFlag)
        || !object.Equals(this.m_lineNum, that.m_lineNum)
        || !object.Equals(this.m_descF, that.m_descF))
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
      return base.GetHashCode();
    }


    /// <summary>
    /// Returns a shallow copy of the object.
    /// </summary>
    /// <returns>A bit-wise copy of the object to the newly created object.</returns>
    public override object Clone()
    {
      // Only the base clone is taken; strings are immutable, so sharing them between copies is
      // harmless.
      TaxCodeDHO newObj = (TaxCodeDHO)base.Clone();

      return newObj;
    }

    /// <summary>
    /// Creates a new audit stamp revision.
    /// </summary>
    /// <returns>The new revision.</returns>
    public override Revision CreateNewRevision()
    {
      // Each new revision of a tax code is an audit stamp revision, unlike the detail rows, which
      // declare no revision columns.
      return new AuditStampRevision();
    }
  }
}
