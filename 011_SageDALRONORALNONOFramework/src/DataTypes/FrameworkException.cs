using System;
using System.Runtime.Serialization;   /// used to make this serializable

namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
  /// <summary>
  /// Base of the exceptions raised by the framework and the parts built on it.
  /// </summary>
  [Serializable]
  public class FrameworkException
    : Exception
  {
    public FrameworkException( )
    {
    }

    public FrameworkException( string message )
        : base( message )
    {
    }

    public FrameworkException( string message, Exception innerException )
        : base( message, innerException )
    {
    }

    /// <summary>
    /// Constructor needed for Remoting calls.
    /// </summary>
    /// <param name="info"></param>
    /// <param name="context"></param>
    protected FrameworkException( SerializationInfo info, StreamingContext context )
        : base( info, context )
    {
    }
  }
}
