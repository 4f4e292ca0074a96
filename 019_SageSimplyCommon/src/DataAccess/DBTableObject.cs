namespace Sage.Simply.Common.DataAccess
{
    /// <summary>
    /// DBTableObject is the base class of all the local objects for accessing databse table data.
    /// Any object inherits it stands for the corresponding database table entry.
    /// </summary>
	public abstract class DBTableObject : DBObject
	{
        /// <summary>
        /// If the data is not suitable for updating directly into database.
        /// </summary>
        protected bool m_isEdited;
        
        public DBTableObject()
		{
            // New objects start out unedited.
            m_isEdited = false;
        }
        /// <summary>
        /// If the data is not suitable for updating directly into database.
        /// </summary>
        /// <remarks>
        /// Data in this object can be edited. It should be updated into database only when
        /// the data has been comfirmed.
        /// </remarks>
        public bool IsEdited
        {
            get
            {
                return m_isEdited;
            }
            set
            {
                m_isEdited = value;
            }
        }
  	}
}
