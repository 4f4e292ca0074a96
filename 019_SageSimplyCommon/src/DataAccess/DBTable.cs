using System;
namespace Sage.Simply.Common.DataAccess
{
	/// <summary>
	/// Summary description for DBTable.
	/// </summary>
	///The C# attribute that defines the user attributes of each of the database tables.  
	///These attributes are associated with each wrapper class for the database tables.
	///NOTE:  DBTable is one of three attribute constructions that work together to represent
	///a database table.  DBColumn and DBKeyColumn.  DBKeyColumn is the derived version of a 
	///DBColumn and will be inherited by the DBColumn class once instantiated.
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
	public class DBTable : System.Attribute
	{
		/// <summary>
		/// This attribute is inherited by subclasses and allowed only once per class.
		/// </summary>
		protected string m_tableName = "";
		protected string m_tableOwner = "";
		//Name of the history table associated with this object.  This will only be used
		//When an object is derived from a financial table in the database.
		protected string m_historicalTableName = "";

        /// <summary>
        /// An empty string means no delete procedure is named.
        /// </summary>
        private string m_deleteCommandName = "";

        /// <summary>
        /// Parameterized cosntructor for the DBTable class.
        /// </summary>
        /// <param name="sTableName">The name of the actual database table.</param>
        /// <param name="sTableOwner">The owner of the actual table.</param>
		public DBTable(string sTableName, string sTableOwner)
		{
			m_tableName = sTableName;
			m_tableOwner  = sTableOwner;
			m_historicalTableName = "";
            m_deleteCommandName = "";
		}

        /// <summary>
        /// Parameterized cosntructor for the DBTable class.
        /// </summary>
        /// <param name="tableName">The name of the actual database table.</param>
        /// <param name="tableOwner">The owner of the actual table.</param>
        /// <param name="historicalTableName">The Name of the history table associated with this object.</param>
		public DBTable(string tableName, string tableOwner, string historicalTableName)
		{
			m_tableName = tableName;
			m_tableOwner  = tableOwner;
			m_historicalTableName = historicalTableName;
            m_deleteCommandName = "";
		}

        /// <summary>
        /// Parameterized cosntructor for the DBTable class.
        /// </summary>
        /// <param name="tableName">The name of the actual database table.</param>
        /// <param name="tableOwner">The owner of the actual table.</param>
        /// <param name="historicalTableName">The Name of the history table associated with this object.</param>
        /// <param name="deleteCommandName">The stored procedure to use for the Delete command.</param>
        public DBTable(string tableName, string tableOwner, string historicalTableName, string deleteCommandName)
        {
            m_tableName = tableName;
            m_tableOwner = tableOwner;
            m_historicalTableName = historicalTableName;
            m_deleteCommandName = deleteCommandName;
        }

        /// <summary>
        /// Exposes the name of the database table.
        /// </summary>
		public string TableName
		{
			set
			{
				m_tableName = value;
			}
			get
			{
				return m_tableName;
			}
		}
       
        /// <summary>
        /// The owner of the actual table.
        /// </summary>
		public string TableOwner
		{
			set
			{
				m_tableOwner = value;
			}
			get
			{
				return m_tableOwner;
			}
		}

        /// <summary>
        /// Exposes the name of the history table associated with this object.  
        /// </summary>
		public string HistoricalTableName
		{
			set
			{
				m_historicalTableName = value;
			}
			get
			{
				return m_historicalTableName;
			}
		}

        /// <summary>
        /// The stored procedure to use for the Delete command.
        /// </summary>
        public string DeleteCommandName
        {
            get { return m_deleteCommandName; }
            set { m_deleteCommandName = value; }
        }
    }
}
