using System;

namespace Sage.DALRONO.RALNONO.Framework.DataTypes
{
	/// <summary>
	/// Tells how a transient data holder property maps to its query: the key column, a computed
	/// column, or a column read under another name (AS).
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, Inherited = true, AllowMultiple = false)]
	public sealed class EntityDataColumnAttribute : Attribute
	{
		public enum DataColumns
		{
			PrimaryKey,
			ComputedColumn,
			AS
		}

		private readonly DataColumns m_column;

		public EntityDataColumnAttribute(DataColumns column)
		{
			m_column = column;
		}

		public DataColumns Column { get { return m_column; } }
	}
}
