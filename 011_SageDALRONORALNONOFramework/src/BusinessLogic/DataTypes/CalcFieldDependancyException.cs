using System;
using System.Runtime.Serialization;   /// used to make this serializable

namespace Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes
{
  /// <summary>
  /// A framework defined exception for System.Exception.
  /// </summary>
  [Serializable]
  public sealed class CalcFieldDependancyException
    : Sage.DALRONO.RALNONO.Framework.DataTypes.FrameworkException
  {
    /// <summary>
    /// Not serialized, so the message loses the name after a remoting round trip.
    /// </summary>
    private readonly string m_PropertyName;

    /// <summary>
    /// Creates a new instance for the property with the circular dependancy.
    /// </summary>
    /// <param name="propertyName"></param>
    public CalcFieldDependancyException(string propertyName)
      : base()
    {
      m_PropertyName = propertyName;
    }

    #region Info Property overrides
    public override string Message
    {
      // A null name yields a message starting with " depends on".
      get { return m_PropertyName + " depends on a field that causes a circular dependancy."; }
    }
    #endregion
  }
}
