/*
 * Reports an SQL syntax error as a DatabaseException subtype that can be caught apart from other
 * database failures.
 */
using System;
using System.Runtime.Serialization;
 
namespace Sage.Simply.DataTypes
{
	[Serializable]		
	public class SqlSyntaxException : Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException
	{
		public SqlSyntaxException(string message) : base(message)
		{
		}
		
		public SqlSyntaxException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// Rebuilds the exception during deserialization.
		/// </summary>
		protected SqlSyntaxException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
