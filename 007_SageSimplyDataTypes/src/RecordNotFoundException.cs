using System;
using System.Runtime.Serialization;
 
namespace Sage.Simply.DataTypes
{
	
	/// <summary>
	/// Serializable; callers can catch this apart from other database exceptions to report
	/// a record that does not exist.
	/// </summary>
	[Serializable]		
	public class RecordNotFoundException : Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException
	{
		public RecordNotFoundException(string message) : base(message)
		{
		}
		
		public RecordNotFoundException(string message, Exception innerException) : base(message, innerException)
		{
		}

		protected RecordNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
