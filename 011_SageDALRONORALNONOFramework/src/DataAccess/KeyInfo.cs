using System;
using System.Data;

namespace Sage.DALRONO.RALNONO.Framework.DataAccess
{
	/// <summary>
	/// A key made of several columns. The data layer turns it into one parameter per column, in
	/// the order of the columns the table's data layer object names for it.
	/// </summary>
	public interface ICustomKey
	{
		int NumberOfColumnsInKey { get; }
		IDbDataParameter[] CreateDbParametersForKey();
	}

	/// <summary>
	/// The key of a stored record, as used by lists (dictionary key) and by the data layer
	/// (the values of the WHERE clause that selects the record).
	/// </summary>
	[Serializable]
	public abstract class KeyInfoBase : ICloneable
	{
		/// <summary>
		/// The values of the key, one parameter per key column (names are left empty).
		/// </summary>
		public abstract IDbDataParameter[] CreateDbParameters();

		public virtual object Clone()
		{
			return MemberwiseClone();
		}
	}

	/// <summary>
	/// A key holding one value: a plain value (int, string, date...) for a one-column key, or an
	/// <see cref="ICustomKey"/> for a key of several columns.
	/// </summary>
	[Serializable]
	public class KeyInfo<T> : KeyInfoBase
	{
		private readonly T m_value;

		public KeyInfo(T value)
		{
			m_value = value;
		}

		public override IDbDataParameter[] CreateDbParameters()
		{
			ICustomKey customKey = m_value as ICustomKey;
			if (customKey != null)
			{
				return customKey.CreateDbParametersForKey();
			}
			object value = m_value;
			return new IDbDataParameter[] { DbManager.Instance.CreateParameter(String.Empty, value, DbTypeOf(value)) };
		}

		private static DbType DbTypeOf(object value)
		{
			if (value == null) return DbType.Object;
			switch (Type.GetTypeCode(value.GetType()))
			{
				case TypeCode.Int32: return DbType.Int32;
				case TypeCode.UInt32: return DbType.UInt32;
				case TypeCode.Int16: return DbType.Int16;
				case TypeCode.UInt16: return DbType.UInt16;
				case TypeCode.Int64: return DbType.Int64;
				case TypeCode.Byte: return DbType.Byte;
				case TypeCode.SByte: return DbType.SByte;
				case TypeCode.Boolean: return DbType.Boolean;
				case TypeCode.Double: return DbType.Double;
				case TypeCode.Decimal: return DbType.Decimal;
				case TypeCode.DateTime: return DbType.DateTime;
				case TypeCode.String: return DbType.String;
				default: return DbType.Object;
			}
		}

		public override bool Equals(object obj)
		{
			KeyInfo<T> other = obj as KeyInfo<T>;
			if (other == null)
				return false;
			return object.Equals(m_value, other.m_value);
		}

		public override int GetHashCode()
		{
			return m_value == null ? 0 : m_value.GetHashCode();
		}

		public override string ToString()
		{
			return m_value == null ? "<null>" : m_value.ToString();
		}
	}
}
