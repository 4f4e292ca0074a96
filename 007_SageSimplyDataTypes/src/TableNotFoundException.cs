using System;
using System.Runtime.Serialization;
 
namespace Sage.Simply.DataTypes
{
	
	/// <summary>
	/// Serializable; callers can catch this apart from other database exceptions to report
	/// a missing table.
	/// </summary>
	[Serializable]		
	public class TableNotFoundException : Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException
	{
		public TableNotFoundException(string message) : base(message)
		{
		}
		
		public TableNotFoundException(string message, Exception innerException) : base(message, innerException)
		{
		}

		protected TableNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
