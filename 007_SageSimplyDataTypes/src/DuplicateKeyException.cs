/*
 * Signals a duplicate key as a DatabaseException subtype, separating it from other database errors
 * in catch blocks.
 */
using System;
using System.Runtime.Serialization;
 
namespace Sage.Simply.DataTypes
{
	[Serializable]		
	public class DuplicateKeyException : Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException
	{
		public DuplicateKeyException(string message) : base(message)
		{
		}
		
		public DuplicateKeyException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// Deserialization constructor that passes the stored state to the base exception.
		/// </summary>
		protected DuplicateKeyException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
