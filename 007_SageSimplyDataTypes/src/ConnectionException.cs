/*
 * Reports a connection failure as a DatabaseException subtype, so handlers can catch it separately
 * from other database errors.
 */
using System;
using System.Runtime.Serialization;
 
namespace Sage.Simply.DataTypes
{
	[Serializable]		
	public class ConnectionException : Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException
	{
		public ConnectionException(string message) : base(message)
		{
		}
		
		public ConnectionException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// Lets serialization rebuild the exception from stored data by passing it to the base
		/// class.
		/// </summary>
		protected ConnectionException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
