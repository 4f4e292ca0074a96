namespace Sage.Simply.Common.DataAccess
{
    /// <summary>
    /// DBObject is the base class of all the local objects for accessing databse table data.
    /// Any object inherits it stands for the corresponding database table entry.
    /// </summary>
	public class DBObject
	{
        /// <summary>
        /// Tell if the database table is financial history and also refer to this year or last year.
        /// </summary>
		protected int m_historyIndex;
    	
		public DBObject()
		{
		}

        /// <summary>
        /// Indicates in which year the data of this object is.
        /// </summary>
        /// <remarks>
        /// Valid value: 0 for this year and 1 for previous year, only applicable for
        /// financial tables.
        /// An object of this class can be:
        /// 1. A row in a non-historical table, where this property can be ignored.
        /// 2. A row in a financial historical table.
        /// 3. A row in a other table, where the value is fixed to 1.
        /// </remarks>
        public int HistoryIndex
        {
            get
            {
                return m_historyIndex;
            }

            set
            {
                m_historyIndex = value;
            }
        }
	}
}
