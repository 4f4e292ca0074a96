/*
 * Holds one tSDLine row as plain fields, with Id as its single integer key. The companion DLO
 * fills these properties from reader columns, reads them back to build insert and update
 * parameters, and sets Id through its next-id hook. Equals compares every field after the base
 * check, while hashing and cloning are left wholly to the base class.
 */
namespace Sage.Simply.DataAccess
{
  using System;

  using Sage.DALRONO.RALNONO.Framework.Common;
  using Sage.DALRONO.RALNONO.Framework.DataAccess;

  using Sage.Simply.DataTypes;
  using Sage.Simply.DataTypes.PropertyEnums;

  [Serializable]
  public class StatementDownloadDetailLineDHO : SimplyDHO
  {
    #region Constructors

    public StatementDownloadDetailLineDHO()
    {
    }

    public StatementDownloadDetailLineDHO(int id)
    {
    }

    #endregion

    #region Member Accessors

    public int Id
    {
      get
      {
        return m_id;
      }
      set
      {
        m_id = value;
      }
    }

    public int SDHdrId
    {
      get
      {
        return m_sDHdrId;
      }
      set
      {
        m_sDHdrId = value;
      }
    }

    /// <summary>
    /// Stored in the dtPosted column; null means no value, and the DLO sends it as a
    /// DbType.DateTime parameter.
    /// </summary>
    public Nullable<DateTime> Posted
    {
      get
      {
        return m_posted;
      }
      set
      {
        m_posted = value;
      }
    }

    /// <summary>
    /// Stored in the separate tmPosted column, also as a nullable DbType.DateTime value,
    /// independent of Posted.
    /// </summary>
    public Nullable<DateTime> Posted1
    {
      get
      {
        return m_posted1;
      }
      set
      {
        m_posted1 = value;
      }
    }

    public double Amount
    {
      get
      {
        return m_amount;
      }
      set
      {
        m_amount = value;
      }
    }

    public string FITID
    {
      get
      {
        return m_fITID;
      }
      set
      {
        m_fITID = value;
      }
    }

    public short TrnType
    {
      get
      {
        return m_trnType;
      }
      set
      {
        m_trnType = value;
      }
    }

    public string ChkRefNum
    {
      get
      {
        return m_chkRefNum;
      }
      set
      {
        m_chkRefNum = value;
      }
    }

    public string Desc
    {
      get
      {
        return m_desc;
      }
      set
      {
        m_desc = value;
      }
    }

    #endregion

    #region Public Methods

    /// <summary>Returns an object representing the (database) key properties
    /// for this DharmaObject.</summary>
    public override KeyInfoBase Key
    {
      get
      {
        // A new key is built from the current Id on every read, so changing Id changes the key;
        // the DLO accepts only this KeyInfo<int> shape.
        return new KeyInfo<int>(Id);
      }
    }

    /// <summary>Returns whether the given Object is equal to this DharmaObject.</summary>
    /// <param name="o">Object to compare</param>
    /// <returns>True if the objects are equal; False otherwise.</returns>
    public override bool Equals(object o)
    {
      if (!base.Equals(o))
        return false;

      // The cast assumes base.Equals has already turned away other types; any other type that got
      // past it would throw InvalidCastException here.
      StatementDownloadDetailLineDHO that = (StatementDownloadDetailLineDHO)o;

      // Nullable and double Equals treat two nulls, or two NaN amounts, as equal, while
      // Object.Equals treats a null string and an empty string as different.
      if ( ! (this.m_id.Equals(that.m_id) &&
      this.m_sDHdrId.Equals(that.m_sDHdrId) &&
      this.m_posted.Equals(that.m_posted) &&
      this.m_posted1.Equals(that.m_posted1) &&
      this.m_amount.Equals(that.m_amount) &&
      Object.Equals(this.m_fITID, that.m_fITID) &&
      this.m_trnType.Equals(that.m_trnType) &&
      Object.Equals(this.m_chkRefNum, that.m_chkRefNum) &&
      Object.Equals(this.m_desc, that.m_desc)))
      {
        return false;
      }

      return true;
    }

    /// <summary>Returns the hashcode which will be appropriate for objects of this class type.</summary>
    public override int GetHashCode()
    {
      // Only the base hash is used, so objects equal here still hash alike, though the fields
      // above never spread hash values.
      return base.GetHashCode();
    }

    public override object Clone()
    {
      StatementDownloadDetailLineDHO clone = (StatementDownloadDetailLineDHO)base.Clone();

      return clone;
    }

    #endregion

    #region Private Member Data

    private int m_id;
    private int m_sDHdrId;
    private Nullable<DateTime> m_posted;
    private Nullable<DateTime> m_posted1;
    private double m_amount;
    private short m_trnType;
    /// <summary>
    /// The strings start empty, matching the String.Empty fallback the DLO uses when reading them.
    /// </summary>
    private string m_fITID = String.Empty;
    private string m_chkRefNum = String.Empty;
    private string m_desc = String.Empty;

    #endregion
  }
}
