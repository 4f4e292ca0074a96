using System;
using System.Runtime.Serialization;   /// used to make this serializable

namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
  /// <summary>
  /// Base of the exceptions raised for database errors.
  /// </summary>
  [Serializable]
  public class DatabaseException
    : Exception
  {
    public DatabaseException( string message )
        : base( message )
    {
    }

    public DatabaseException( string message, Exception innerException )
        : base( message, innerException )
    {
    }

    /// <summary>
    /// Constructor needed for Remoting calls.
    /// </summary>
    /// <param name="info"></param>
    /// <param name="context"></param>
    protected DatabaseException( SerializationInfo info, StreamingContext context )
        : base( info, context )
    {
    }
  }
}
