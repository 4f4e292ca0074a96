using System;
using System.Runtime.Serialization;
 
namespace Sage.Simply.DataTypes
{
	
	/// <summary>
	/// Serializable; callers can catch this apart from other database exceptions to report
	/// a locked table.
	/// </summary>
	[Serializable]		
	public class TableLockedException : Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException
	{
		public TableLockedException(string message) : base(message)
		{
		}
		
		public TableLockedException(string message, Exception innerException) : base(message, innerException)
		{
		}

		protected TableLockedException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
