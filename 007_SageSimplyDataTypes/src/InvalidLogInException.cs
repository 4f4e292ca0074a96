/*
 * Reports a failed log-in as a DatabaseException subtype that can be caught apart from other
 * database errors.
 */
using System;
using System.Runtime.Serialization;
 
namespace Sage.Simply.DataTypes
{
	[Serializable]		
	public class InvalidLogInException : Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException
	{
		public InvalidLogInException(string message) : base(message)
		{
		}
		
		public InvalidLogInException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// Rebuilds the exception from serialized data by passing it to the base class.
		/// </summary>
		protected InvalidLogInException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
