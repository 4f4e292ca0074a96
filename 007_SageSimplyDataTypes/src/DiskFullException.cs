/*
 * Signals a full disk as a distinct DatabaseException subtype that callers can catch on its own.
 */
using System;
using System.Runtime.Serialization;
 
namespace Sage.Simply.DataTypes
{
	[Serializable]		
	public class DiskFullException : Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException
	{
		public DiskFullException(string message) : base(message)
		{
		}
		
		public DiskFullException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// Rebuilds the exception when it is deserialized.
		/// </summary>
		protected DiskFullException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
