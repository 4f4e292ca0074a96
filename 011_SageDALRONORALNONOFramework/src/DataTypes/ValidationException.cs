using System;
using System.Runtime.Serialization;   /// used to make this serializable
using System.Text;

namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
  /// <summary>
  /// Is thrown by an Entity when its property validation fails.
  /// </summary>
  [Serializable]
  public sealed class ValidationException
    : FrameworkException
  {
    /// <summary>
    /// Not written to SerializationInfo, so it is null after deserialization.
    /// </summary>
    private readonly ValidationProblemList m_problemList;

    public ValidationException( ValidationProblemList problemList )
      : base( JoinMessages( problemList ) )
    {
      m_problemList = problemList;
    }

    /// <summary>
    /// Constructor needed for Remoting calls.
    /// </summary>
    /// <param name="info"></param>
    /// <param name="context"></param>
    public ValidationException( SerializationInfo info, StreamingContext context )
        : base( info, context )
    {
    }

    public ValidationProblemList ProblemList
    {
      get { return ( m_problemList ); }
    }

    public override string Message
    {
      get
      {
        // ProblemList is null on a deserialized instance; the base message, set from the problems
        // when the exception was made, then lists them.
        if ( ProblemList == null )
        {
          return ( base.Message );
        }
        return ( JoinMessages( ProblemList ) );
      }
    }

    private static string JoinMessages( ValidationProblemList problemList )
    {
      StringBuilder retVal = new StringBuilder( );
      foreach ( ValidationProblem problem in problemList )
      {
        if ( retVal.Length > 0 )
        {
          // Joins messages with CRLF; for example, two problems give "a\r\nb".
          retVal.Append( "\r\n" );
        }
        retVal.Append( problem.Message );
      }
      return ( retVal.ToString( ) );
    }
  }
}
