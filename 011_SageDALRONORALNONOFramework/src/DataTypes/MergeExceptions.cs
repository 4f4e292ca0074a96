using System;
using System.Runtime.Serialization;

namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
	/// <summary>
	/// The stored record changed since it was read (an update matched no row).
	/// </summary>
	[Serializable]
	public class ConcurrencyException : DatabaseException
	{
		public ConcurrencyException()
			: base("The record was changed or removed by another user since it was read.")
		{
		}

		public ConcurrencyException(string message)
			: base(message)
		{
		}

		protected ConcurrencyException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}

	/// <summary>
	/// The stored record's changes were merged into the entity; it must be saved again.
	/// </summary>
	[Serializable]
	public class MergeRequiredException : Exception
	{
		public MergeRequiredException()
			: base("The record was merged with the stored record and must be saved again.")
		{
		}

		public MergeRequiredException(string message)
			: base(message)
		{
		}

		protected MergeRequiredException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}

	/// <summary>
	/// A property was changed both in memory and on disk, so the two cannot be merged.
	/// </summary>
	[Serializable]
	public class MergePropertyException : Exception
	{
		public MergePropertyException(string entityName, string propertyName, object myValue, object diskValue)
			: base(string.Format("{0}.{1} was changed by another user ({2} here, {3} stored).", entityName, propertyName, myValue, diskValue))
		{
		}

		public MergePropertyException(string entityName, string propertyName, object myValue)
			: this(entityName, propertyName, myValue, null)
		{
		}

		protected MergePropertyException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
