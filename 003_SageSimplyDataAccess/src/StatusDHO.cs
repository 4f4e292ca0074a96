namespace Sage.Simply.DataAccess
{
  using System;

  using Sage.DALRONO.RALNONO.Framework.Common;
  using Sage.DALRONO.RALNONO.Framework.DataAccess;

  using Sage.Simply.DataTypes;
  using Sage.Simply.DataTypes.PropertyEnums;

  [Serializable]
  public class StatusDHO : SimplyDHO
  {
    #region Constructors

    public StatusDHO()
    {
    }

    /// <summary>
    /// Sets ID from the id argument.
    /// </summary>
    public StatusDHO(int id)
    {
      m_id = id;
    }

    #endregion

    #region Member Accessors

    public int ID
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

    #endregion

    #region Public Methods

    /// <summary>Returns an object representing the (database) key properties
    /// for this DharmaObject.</summary>
    public override KeyInfoBase Key
    {
      get
      {
        return new KeyInfo<int>(ID);
      }
    }

    /// <summary>Returns whether the given Object is equal to this DharmaObject.</summary>
    /// <param name="o">Object to compare</param>
    /// <returns>True if the objects are equal; False otherwise.</returns>
    public override bool Equals(object o)
    {
      if (!base.Equals(o))
        return false;

      StatusDHO that = (StatusDHO)o;

      // Only the id is compared beyond what base.Equals checks.
      if ( ! (this.m_id.Equals(that.m_id)
      ))
      {
        return false;
      }

      return true;
    }

    /// <summary>Returns the hashcode which will be appropriate for objects of this class type.</summary>
    public override int GetHashCode()
    {
      // Matches Equals, which adds only the id to the base comparison, so equal objects still
      // share a hash.
      return base.GetHashCode();
    }

    public override object Clone()
    {
      StatusDHO clone = (StatusDHO)base.Clone();

      return clone;
    }

    /// <summary>
    /// Each new revision is an audit stamp rather than a revision read from columns.
    /// </summary>
    public override Revision CreateNewRevision()
    {
      return new AuditStampRevision();
    }

    #endregion

    #region Private Member Data

    private int m_id;

    #endregion
  }
}
