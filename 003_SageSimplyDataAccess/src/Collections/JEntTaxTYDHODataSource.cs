using System;
using System.Collections;
using System.Text;
using System.Data;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataTypes;
//CSOFF
namespace Sage.Simply.DataAccess.Collections
{
    /// <summary>
    /// JEntTaxTYDHO data source implementation.
    /// </summary>
    public class JEntTaxTYDHODataSource : SimplyDHODataSource
    {
		/// <summary>
		/// Both halves of the parent key start at zero; until one is set, no parent filter is
		/// applied and the flag below stays false.
		/// </summary>
		int m_jEntIdJournalEntryTY = 0;
		int m_compIdJournalEntryTY = 0;
        bool m_hasJournalEntryTYKeyBeenSet = false;

        /// <summary>
        /// Constructor.
        /// </summary>
        public JEntTaxTYDHODataSource() : this(false) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        public JEntTaxTYDHODataSource(bool async) : base(async) { }

		/// <summary>
		/// Constructor.
		/// </summary>
		public JEntTaxTYDHODataSource(JournalEntryTYDHO parent) : this(parent, false) { }

		/// <summary>
		/// Constructor.
		/// </summary>
		public JEntTaxTYDHODataSource(JournalEntryTYDHO parent, bool async) : this(async)
		{
			// Taking the key from the parent marks the parent as set even when the parent is new
			// and its ID or CompId is still zero.
			m_jEntIdJournalEntryTY = parent.ID;
			m_compIdJournalEntryTY = parent.CompId;
			m_hasJournalEntryTYKeyBeenSet = true;
		}
        /// <summary>
        /// Returns the data type of the DHOs in this collection.
        /// </summary>
        protected override Type ItemType
        {
            get
            {
                return typeof(JEntTaxTYDHO);
            }
        }

        /// <summary>
        /// Gets the DLO for this collection.
        /// </summary>
        protected override EntityDLO DLO
        {
            get
            {
                return JEntTaxTYDLO.Instance;
            }
        }

        /// <summary>Gets or Sets the JournalEntryTYDHO part of the multi-column JournalEntryTY.ID</summary>
		public int JEntIdJournalEntryTY 
		{ 
			[DebuggerStepThrough]
			get { return m_jEntIdJournalEntryTY; }
			// Setting either half of the key marks the parent as set, so assigning only the ID
			// leaves CompId at zero and IsForNewParent turns true.
			set { m_jEntIdJournalEntryTY = value; m_hasJournalEntryTYKeyBeenSet = true; }
		}
        /// <summary>Gets or Sets the JournalEntryTYDHO part of the multi-column JournalEntryTY.CompId</summary>
		public int CompIdJournalEntryTY 
		{ 
			[DebuggerStepThrough]
			get { return m_compIdJournalEntryTY; }
			set { m_compIdJournalEntryTY = value; m_hasJournalEntryTYKeyBeenSet = true; }
		}
        /// <summary> 
        /// Public accessor for the hasJournalEntryTYKeyBeenSet member. 
        /// </summary> 
        public bool IsJournalEntryTYParentSet
        {
            get { return m_hasJournalEntryTYKeyBeenSet; }
        }

        /// <summary>
        /// Are we looking for children when not parent has been set?
        /// </summary>
        public override bool IsForNewParent
        {
            get
            {
                // A parent counts as new when its key was set but either half is zero; GetAllData
                // then returns an empty list instead of querying.
                return (m_hasJournalEntryTYKeyBeenSet && (m_jEntIdJournalEntryTY == 0 || m_compIdJournalEntryTY == 0));
            }
        }

        /// <summary>
        /// Does this collection have a parent?
        /// </summary>
        public override bool HasAParent
        {
                get { return (m_hasJournalEntryTYKeyBeenSet); }
        }

        /// <summary>
        /// Appends the SQL 'where' clause for this data source to those
        /// where clauses in the SQL command.
        /// </summary>
        /// <param name="command">The command to add SQL restrictions to.</param>
        /// <param name="builder">The string builder containing the
        /// 'where' clause for the SQL command.</param>
        /// <param name="isFirstClause">True if this is the first
        /// 'where' clause that the command is building.</param>
        public override void AppendToWhereClause(IDbCommand command,
            StringBuilder builder, bool isFirstClause)
        {
            // With no parent key set, nothing is appended and the query covers every row of the
            // table.
            if (m_hasJournalEntryTYKeyBeenSet)
            {
                // When earlier clauses exist, the two key tests are wrapped in parentheses so they
                // join the rest as one AND term.
                if (!isFirstClause)
                    builder.Append(" AND (");
                builder.Append(" lJEntId = ?lJEntId");
                // Parameter names match the placeholders appended just before, so renaming one
                // side breaks the binding.
                EntityDLO.AddParameter(command, false, "?lJEntId", DbType.Int32, m_jEntIdJournalEntryTY);
                builder.Append(" AND");
                builder.Append(" lCompId = ?lCompId");
                EntityDLO.AddParameter(command, false, "?lCompId", DbType.Int32, m_compIdJournalEntryTY);
                if (!isFirstClause)
                    builder.Append(")");
            }
        }

		/// <summary>
		/// Loads the tax lines of the parent entry; a parent with a zero ID or CompId yields an
		/// empty ArrayList without touching the database.
		/// </summary>
		public override IEnumerable GetAllData(EntitySortOrder filter)
		{
				
			IEnumerable list = null;
			if (IsForNewParent)
			{
				//We don't actually have a parent yet - return an empty list.
				list = new ArrayList();
			}
			else
			{

				string[] keyColumnNames = null;
				KeyInfoBase keyinfo = null;

				
				if (IsJournalEntryTYParentSet)
				{
					keyColumnNames = new string[]
							{
								"lJEntId", "lCompId"
							};
					// The key built here carries only the entry ID and company, so LoadChildrenOf
					// is given the two matching column names in the same order.
					keyinfo = new KeyInfo<KeyInfoWrapper.JourEntKey>(new KeyInfoWrapper.JourEntKey(m_jEntIdJournalEntryTY, m_compIdJournalEntryTY));
				}
				
			
				//If we have all of the columns for a Key Filter - use it.
				if (keyinfo != null)
				{
					try
					{
						// The operation is opened here and always released in the finally block,
						// even when loading throws.
						Operation.Open();
						list = JEntTaxTYDLO.Instance.LoadChildrenOf(keyinfo, keyColumnNames, Operation);					
					}
					finally
					{
						ReleaseOperation();
					}
				}
				else
				{
					// Without a parent key the framework default load is used with the given
					// filter.
					list = base.GetAllData(filter);
				}
			}

			return list;
		}
    }
}
