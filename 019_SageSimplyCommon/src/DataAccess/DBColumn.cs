using System;
using System.Data;
namespace Sage.Simply.Common.DataAccess
{
    /// <summary>
    /// Several of these may sit on one property, and derived classes inherit them.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public class DBColumn : System.Attribute
    {
        /// <summary>
        /// The actual name of the column in the database that corresponds to the member variable.
        /// </summary>
        private string m_columnName = "";

        /// <summary>
        /// The type of the table column.
        /// </summary>
        private DbType m_columnType;

        /// <summary>
        /// Defines whether the the cell in the database can be null or not.
        /// </summary>
        private bool m_nullable;
        /// <summary>
        /// 0 means no length was given.
        /// </summary>
        private int m_fieldLen;
        /// <summary>
        /// This stays false unless one of the constructors that take isStamp is used.
        /// </summary>
        private bool m_isStamp;

        /// <summary>
        /// Paramiterized constructor for the DBColumn Attribute.
        /// </summary>
        /// <param name="colName">The name of the column in the database.</param>
        /// <param name="colType">The type of the column.</param>
        /// <param name="isNullable">Identifies whether the cell can be null or not.</param>
        public DBColumn(string colName, DbType colType, bool isNullable)
        {
            ColumnName = colName;
            ColumnType = colType;
            Nullable = isNullable;
            // The constructors without isStamp leave IsStamp false.
            m_fieldLen = 0 ;
        }

        /// <summary>
        /// Paramiterized constructor for the DBColumn Attribute.
        /// </summary>
        /// <param name="colName">The name of the column in the database.</param>
        /// <param name="colType">The type of the column.</param>
        /// <param name="isNullable">Identifies whether the cell can be null or not.</param>
        /// <param name="isStamp">Identifies whether the column is participate in auditing stamp or not.</param>
        public DBColumn(string colName, DbType colType, bool isNullable, bool isStamp)
        {
            ColumnName = colName;
            ColumnType = colType;
            Nullable = isNullable;
            IsStamp = isStamp;
            m_fieldLen = 0 ;
        }

        /// <summary>
        /// Paramiterized constructor for the DBColumn Attribute.
        /// </summary>
        /// <param name="colName">The name of the column in the database.</param>
        /// <param name="colType">The type of the column.</param>
        /// <param name="isNullable">Identifies whether the cell can be null or not.</param>
        /// <param name="FieldLen">The length of the column.</param>
        public DBColumn(string colName, DbType colType, bool isNullable, int FieldLen)
        {
            ColumnName = colName;
            ColumnType = colType;
            Nullable = isNullable;
            m_fieldLen = FieldLen;
        }

        /// <summary>
        /// Paramiterized constructor for the DBColumn Attribute.
        /// </summary>
        /// <param name="colName">The name of the column in the database.</param>
        /// <param name="colType">The type of the column.</param>
        /// <param name="isNullable">Identifies whether the cell can be null or not.</param>
        /// <param name="FieldLen">The length of the column.</param>
        /// <param name="isStamp">Identifies whether the column is participate in auditing stamp or not.</param>
        public DBColumn(string colName, DbType colType, bool isNullable, int FieldLen, bool isStamp)
        {
            ColumnName = colName;
            ColumnType = colType;
            Nullable = isNullable;
            IsStamp = isStamp;
            m_fieldLen = FieldLen;
        }

        /// <summary>
        /// If it is a "STAMP" column
        /// </summary>
        public bool IsStamp
        {
            get
            {
                return m_isStamp;
            }
            set
            {
                m_isStamp = value;
            }
        }
        
        /// <summary>
        /// The length of the column in database
        /// </summary>
        public int FieldLen
        {
            get
            {
                return m_fieldLen;
            }
            set
            {
                m_fieldLen = value;
            }
        }
        
        /// <summary>
        /// Identifies whether the cell can be null or not.
        /// </summary>
        public bool Nullable
        {
            get
            {
                return m_nullable;
            }
            set
            {
                m_nullable = value;
            }
        }
        
        /// <summary>
        /// The name of the column in database.
        /// </summary>
        public string ColumnName
        {
            get
            {
                return m_columnName;
            }
            set
            {
                m_columnName = value;
            }
        }

        /// <summary>
        /// The database type of the column in database.
        /// </summary>
        public DbType ColumnType
        {
            get
            {
                return m_columnType;
            }
            set
            {
                m_columnType = value;
            }
        }
    }
}
