/*
 * Reports a locked record as a DatabaseException subtype, so handlers can catch it separately.
 */
using System;
using System.Runtime.Serialization;
 
namespace Sage.Simply.DataTypes
{
	
	[Serializable]		
	public class RecordLockedException : Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException
	{
		public RecordLockedException(string message) : base(message)
		{
		}
		
		public RecordLockedException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// Recreates the exception from serialized state through the base constructor.
		/// </summary>
		protected RecordLockedException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
