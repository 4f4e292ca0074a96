/*
 * Extends the DBColumn attribute with more facts about one column: the property it maps to, and
 * whether it is a primary key, auto-incrementing, or uses IsUsingNextPId.
 */
using System.Data;

namespace Sage.Simply.Common.DataAccess
{
	/// <summary>
	/// Summary description for CachedDBColumn.
	/// </summary>
	public class CachedDBColumn : DBColumn
	{
		private string m_propertyName;
		private bool m_isPrimaryKey;
        private bool m_isAutoIncrement;
        private bool m_isUsingNextPId;

		/// <summary>
		/// Passes through to the three-argument base constructor, so FieldLen starts at 0 and
		/// IsStamp at false; the flags here start false and PropertyName null until set.
		/// </summary>
		public CachedDBColumn(string colName, DbType colType, bool isNullable) 
			: base (colName, colType, isNullable)
		{
		}

		public string PropertyName
		{
			set
			{
				m_propertyName = value;
			}
			get
			{
				return m_propertyName;
			}
		}

		public bool IsPrimaryKey
		{
			set
			{
				m_isPrimaryKey = value;
			}
			get
			{
				return m_isPrimaryKey;
			}
		}

		public bool IsAutoIncrement
		{
			get
			{
				return m_isAutoIncrement;
			}
			set
			{
				m_isAutoIncrement = value;
			}
		}

        public bool IsUsingNextPId
        {
            get
            {
                return m_isUsingNextPId;
            }
            set
            {
                m_isUsingNextPId = value;
            }
        }


	}
}
