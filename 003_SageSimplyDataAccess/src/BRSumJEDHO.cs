/*
 * Holds one record's values as private fields behind plain get/set properties, with no checks or
 * conversion. The record is keyed by Id alone, but Equals first defers to the base class and then
 * compares every field. Cloning and revision creation are handed to the base class, and this class
 * supplies an audit-stamp revision.
 */
namespace Sage.Simply.DataAccess {
  using System;
  using System.Diagnostics;
  using Sage.DALRONO.RALNONO.Framework.Common;
  using Sage.DALRONO.RALNONO.Framework.DataAccess;
  using Sage.DALRONO.RALNONO.Framework.DataTypes;

/// <summary>
/// Every field is a primitive, a string or a Nullable&lt;DateTime&gt;, so the fields declared here
/// are all serializable.
/// </summary>
[Serializable]
public class BRSumJEDHO : SimplyDHO
{
  // constructors
  public BRSumJEDHO() :  base()
  {}

  /// <summary>
  /// this() runs the base constructor first, so m_id is set after base initialization and cannot be
  /// overwritten by it.
  /// </summary>
  public BRSumJEDHO(int id) : this()
  {
    m_id = id;
  }
  private int m_id;
  private int m_bRSumId;
  private int m_acctId;
  private double m_amt;
  private double m_exchRate;
  private Nullable<DateTime> m_posted;
  /// <summary>
  /// String fields start as empty rather than null, so a fresh instance returns "" from Source,
  /// Comment and Name until a caller assigns null.
  /// </summary>
  private string m_source = string.Empty;
  private string m_comment = string.Empty;
  private int m_jourId;
  private int m_deptId;
  private short m_lineNum;
  private short m_bRTrTyp;
  private string m_name = string.Empty;
  private bool m_noBRCorr;
  private bool m_dSDet;
  private int m_acIntrnal;

  public int Id
  {
    [DebuggerStepThrough] get { return m_id; }
    [DebuggerStepThrough] set { m_id = value; }
  } // Property Id

  public int BRSumId
  {
    [DebuggerStepThrough] get { return m_bRSumId; }
    [DebuggerStepThrough] set { m_bRSumId = value; }
  } // Property BRSumId

  /// <summary>
  /// AcctNum reads and writes m_acctId.
  /// </summary>
  public int AcctNum
  {
    [DebuggerStepThrough] get { return m_acctId; }
    [DebuggerStepThrough] set { m_acctId = value; }
  } // Property AcctNum

  public double Amt
  {
    [DebuggerStepThrough] get { return m_amt; }
    [DebuggerStepThrough] set { m_amt = value; }
  } // Property Amt

  public double ExchRate
  {
    [DebuggerStepThrough] get { return m_exchRate; }
    [DebuggerStepThrough] set { m_exchRate = value; }
  } // Property ExchRate

  public Nullable<DateTime> Posted
  {
    [DebuggerStepThrough] get { return m_posted; }
    [DebuggerStepThrough] set { m_posted = value; }
  } // Property Posted

  public string Source
  {
    [DebuggerStepThrough] get { return m_source; }
    [DebuggerStepThrough] set { m_source = value; }
  } // Property Source

  public string Comment
  {
    [DebuggerStepThrough] get { return m_comment; }
    [DebuggerStepThrough] set { m_comment = value; }
  } // Property Comment

  public int JourId
  {
    [DebuggerStepThrough] get { return m_jourId; }
    [DebuggerStepThrough] set { m_jourId = value; }
  } // Property JourId

  public int DeptId
  {
    [DebuggerStepThrough] get { return m_deptId; }
    [DebuggerStepThrough] set { m_deptId = value; }
  } // Property DeptId

  public short LineNum
  {
    [DebuggerStepThrough] get { return m_lineNum; }
    [DebuggerStepThrough] set { m_lineNum = value; }
  } // Property LineNum

  public short BRTransType
  {
    [DebuggerStepThrough] get { return m_bRTrTyp; }
    [DebuggerStepThrough] set { m_bRTrTyp = value; }
  } // Property BRTransType

  public string Name
  {
    [DebuggerStepThrough] get { return m_name; }
    [DebuggerStepThrough] set { m_name = value; }
  } // Property Name

  public bool NoBRCorr
  {
    [DebuggerStepThrough] get { return m_noBRCorr; }
    [DebuggerStepThrough] set { m_noBRCorr = value; }
  } // Property NoBRCorr

  public bool DSDet
  {
    [DebuggerStepThrough] get { return m_dSDet; }
    [DebuggerStepThrough] set { m_dSDet = value; }
  } // Property DSDet

  public int AcIntrnal
  {
    [DebuggerStepThrough] get { return m_acIntrnal; }
    [DebuggerStepThrough] set { m_acIntrnal = value; }
  } // Property AcIntrnal


  // methods
    /// <summary>
    /// This returns the object's key
    /// </summary>
  public override KeyInfoBase Key
  {
    // A new key is built on each call from the current Id, so changing Id after the object is
    // stored changes the key it reports.
    get { return new KeyInfo<int>(Id);}
  }
    /// <summary>
    /// This overrides Equals
    /// </summary>
  public override bool Equals(object o)
  {
    if (!base.Equals(o))
    {
      return false;
    }
    // The cast runs only after base.Equals has accepted o.
    BRSumJEDHO that = (BRSumJEDHO)o;
    // Each value is boxed and compared with object.Equals, so doubles must match exactly: an Amt
    // of 0.1 + 0.2 is unequal to 0.3. Two null Posted values box to null and compare equal. String
    // comparison is case-sensitive.
    if (!object.Equals(this.m_id, that.m_id)
        || !object.Equals(this.m_bRSumId, that.m_bRSumId)
        || !object.Equals(this.m_acctId, that.m_acctId)
        || !object.Equals(this.m_amt, that.m_amt)
        || !object.Equals(this.m_exchRate, that.m_exchRate)
        || !object.Equals(this.m_posted, that.m_posted)
        || !object.Equals(this.m_source, that.m_source)
        || !object.Equals(this.m_comment, that.m_comment)
        || !object.Equals(this.m_jourId, that.m_jourId)
        || !object.Equals(this.m_deptId, that.m_deptId)
        || !object.Equals(this.m_lineNum, that.m_lineNum)
        || !object.Equals(this.m_bRTrTyp, that.m_bRTrTyp)
        || !object.Equals(this.m_name, that.m_name)
        || !object.Equals(this.m_noBRCorr, that.m_noBRCorr)
        || !object.Equals(this.m_dSDet, that.m_dSDet)
        || !object.Equals(this.m_acIntrnal, that.m_acIntrnal))
       {
         return false;
       }

    return true;
  }
    /// <summary>
    /// This overrides GetHashCode
    /// </summary>
  public override int GetHashCode()
  {
    // No field declared here feeds the hash, so objects that differ only in these fields can share
    // a hash code.
    return base.GetHashCode();
  }

  /// <summary>
  /// This performs a clone from an existing object
  /// </summary>
  public  override object Clone()
  {
    // Only a cast happens here. The clone holds whatever values the base Clone produced, and no
    // field is copied in this method.
    BRSumJEDHO newObj = (BRSumJEDHO)base.Clone();

    return newObj;
  }

    /// <summary>
    /// this instantiates a new revision of this DHO
    /// </summary>
    public override Revision CreateNewRevision()
    {
        // Each call returns a new AuditStampRevision, and no field of this object is passed to it.
        return new AuditStampRevision();
    }
} // end class BRSumJEDHO
} // end namespace Sage.Simply.DataAccess
