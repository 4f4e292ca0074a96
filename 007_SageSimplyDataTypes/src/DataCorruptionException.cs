/*
 * Reports corrupt data as its own DatabaseException subtype, letting callers catch it apart from
 * other database failures.
 */
using System;
using System.Runtime.Serialization;
 
namespace Sage.Simply.DataTypes
{
	[Serializable]
	public class DataCorruptionException : Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException
	{
		public DataCorruptionException(string message) : base(message)
		{
		}
		
		public DataCorruptionException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// Restores the exception during deserialization, which a [Serializable] exception type
		/// needs.
		/// </summary>
		protected DataCorruptionException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
