namespace Sage.Simply.DataAccess.Collections {
    using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using System;
    using System.Collections;
    using System.Data;
    using System.Text;
    using Sage.Simply.DataAccess.KeyInfoWrapper;

    /// <summary>
    /// Access to the authority tables is primarily through the "data source"
    /// mechanism used by collections to retreive their information.  This
    /// particular class is an implementation of the CollectionDataSource
    /// abstract class that is used specifically when appending DHO data
    /// sources to the return of Find.  
    /// </summary>
    public class JEntProjLineCashDHODataSource : SimplyDHODataSource {

        //  This is used to register and target our query to the DataSource
        private int m_jEntIdJEntAcctLineCash;
        /// <summary>
        /// This field is read from the parent's LineNum but filters the child's nLineNumAc column.
        /// </summary>
        private short m_lineNumAcJEntAcctLineCash;
        private int m_compIdJEntAcctLineCash;
        //  This is used to indicate a not-yet-saved parent to a data source
        //  object which would then cause some behavour in our overridden query
        private bool m_hasJEntAcctLineCashKeyBeenSet;
        /// <summary>
        /// Consturctor for the JEntProjLineCashDHODataSource.
        /// </summary>
        public JEntProjLineCashDHODataSource()
            : this(false) {
        }

        /// <summary>
        /// Constructor for the JEntProjLineCashDHODataSource.
        /// </summary>
        public JEntProjLineCashDHODataSource(bool async)
            : base(async) {
        }

        /// <summary>
        /// Constructor that specifies the parent.
        /// </summary>
        /// <param name="parent">The parent to use for retrieving the children.</param>
        public JEntProjLineCashDHODataSource(JEntAcctLineCashDHO parent)
            : this(parent, false) {
        }
        /// <summary>
        /// Taking the parent's key here fixes the filter to its values at construction time; later
        /// changes to the parent are not seen.
        /// </summary>
        public JEntProjLineCashDHODataSource(JEntAcctLineCashDHO parent, bool async) : this(async) 
        {
            m_jEntIdJEntAcctLineCash = parent.JEntId;
            m_lineNumAcJEntAcctLineCash = parent.LineNum;
            m_compIdJEntAcctLineCash = parent.CompId;
            m_hasJEntAcctLineCashKeyBeenSet = true;

        }
		/// <summary>
        /// Returns the Type of the DHO that this DataSource works with.
        ///</summary>
        protected override Type ItemType { get { return typeof(JEntProjLineCashDHO); } }

        /// <summary>
        /// Returns the DLO that this DataSource uses to access the database.
        /// </summary>
        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO { get{ return Sage.Simply.DataAccess.JEntProjLineCashDLO.Instance; } }

        /// <summary>
        /// Provides access to the tJEntPrj.lJEntId column value that 
        /// the tJEntAcct.lJEntId column belongs to.
        /// </summary>
        public int JEntIdJEntAcctLineCash { 
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_jEntIdJEntAcctLineCash; }
            set { 
                // Setting any one part counts as setting the parent, even if the other parts stay
                // at 0.
                m_jEntIdJEntAcctLineCash = value;
                //  We use this bool to indicate that this member was set so that we can
                //  know if we should return an empty data source when no one has
                //  set this value.  This would indicate that the parent object has not
                //  been saved and as such we cannot retrieve these children yet
                m_hasJEntAcctLineCashKeyBeenSet = true;
            }
        }

        /// <summary>
        /// Provides access to the tJEntPrj.nLineNumAc column value that 
        /// the tJEntAcct.nLineNumAc column belongs to.
        /// </summary>
        public short LineNumAcJEntAcctLineCash { 
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_lineNumAcJEntAcctLineCash; }
            set { 
                m_lineNumAcJEntAcctLineCash = value;
                //  We use this bool to indicate that this member was set so that we can
                //  know if we should return an empty data source when no one has
                //  set this value.  This would indicate that the parent object has not
                //  been saved and as such we cannot retrieve these children yet
                m_hasJEntAcctLineCashKeyBeenSet = true;
            }
        }

        /// <summary>
        /// Provides access to the tJEntPrj.lCompId column value that 
        /// the tJEntAcct.lCompId column belongs to.
        /// </summary>
        public int CompIdJEntAcctLineCash { 
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_compIdJEntAcctLineCash; }
            set { 
                m_compIdJEntAcctLineCash = value;
                //  We use this bool to indicate that this member was set so that we can
                //  know if we should return an empty data source when no one has
                //  set this value.  This would indicate that the parent object has not
                //  been saved and as such we cannot retrieve these children yet
                m_hasJEntAcctLineCashKeyBeenSet = true;
            }
        }
        /// <summary>
        /// Returns whether this data source has had its association key
        /// set for tJEntAcct.
        /// </summary>
        public bool IsJEntAcctLineCashParentSet { 
            get { return m_hasJEntAcctLineCashKeyBeenSet; }
        }

        public override bool IsForNewParent {
            get { 
                // A zero in any key part is treated as an unsaved parent, so no query runs and the
                // result is empty.
                return (m_hasJEntAcctLineCashKeyBeenSet && m_jEntIdJEntAcctLineCash == 0) ||  
                        (m_hasJEntAcctLineCashKeyBeenSet && m_lineNumAcJEntAcctLineCash == 0) ||  
                        (m_hasJEntAcctLineCashKeyBeenSet && m_compIdJEntAcctLineCash == 0);
            }
        }

        /// <summary>
        /// Returns whether a parent has been set or not.
        /// </summary>
        public override bool HasAParent {
            get { 
                    // All three parts share a single flag, so any setter or the parent constructor
                    // makes this true.
                    return m_hasJEntAcctLineCashKeyBeenSet ||  
                        m_hasJEntAcctLineCashKeyBeenSet ||  
                        m_hasJEntAcctLineCashKeyBeenSet;
            }
        }
        /// <summary>
        /// Overridden to append our custom SQL to the GetMany query.
        ///</summary>
        /// <param name="command">The command to pass to any other methods, through their "command" arguments.</param>
        /// <param name="builder">Custom query text should be appended to this StringBuilder.</param>
        /// <param name="isFirstClause">If there are multiple query text appendings, "isFirstClause" should be used
        /// to determine if the text being appended is the first query text to be appended.</param>
        public override void AppendToWhereClause(IDbCommand command, StringBuilder builder, bool isFirstClause) {
            if(m_hasJEntAcctLineCashKeyBeenSet) {
                // The bracket is only opened for a later clause, so the first clause is written
                // without one.
                if (!isFirstClause)
                    builder.Append(" AND (");
                builder.Append(" lJEntId = ?lJEntId");
                // Parameters are added with the reuse flag off, so each call adds new parameters
                // to the command.
                Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.AddParameter(command, false, "?lJEntId", DbType.Int32, m_jEntIdJEntAcctLineCash);
                builder.Append(" AND");
                builder.Append(" nLineNumAc = ?nLineNumAc");
                Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.AddParameter(command, false, "?nLineNumAc", DbType.Int16, m_lineNumAcJEntAcctLineCash);
                builder.Append(" AND");
                builder.Append(" lCompId = ?lCompId");
                Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO.AddParameter(command, false, "?lCompId", DbType.Int32, m_compIdJEntAcctLineCash);
           
                if (!isFirstClause)
                    builder.Append(")");
            }
        }

        public override System.Collections.IEnumerable GetAllData(Sage.DALRONO.RALNONO.Framework.Common.EntitySortOrder filter) 
        {
            System.Collections.IEnumerable retData = null;
            // Short circuit if we've got no foreign key in a child-centric relationship data source
            if (this.IsForNewParent)
            {
                // An empty list is returned for an unsaved parent instead of querying for children
                // that cannot exist yet.
                retData = new ArrayList();
            }
            else
            {
                String[] specialrelationColumnNames = null;
                KeyInfoBase specialRelationKey = null;
                // Check for efficient retrieval that can bypass relationship query
                if (this.IsJEntAcctLineCashParentSet)
                {
                    specialrelationColumnNames = new string[] {"lJEntId","nLineNumAc","lCompId"};
                    // The three child columns above must line up in order with the three parts of
                    // this key.
                    specialRelationKey = new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<JEntCAKey>(new JEntCAKey(this.m_jEntIdJEntAcctLineCash, this.m_lineNumAcJEntAcctLineCash, this.m_compIdJEntAcctLineCash));
                }
                // Load the children directly by the parent key when it is available
                if (null != specialRelationKey)
                {
                    try
                    {
                        // The operation is released in the finally block even when loading fails.
                        base.Operation.Open();
                        retData = Sage.Simply.DataAccess.JEntProjLineCashDLO.Instance.LoadChildrenOf(specialRelationKey, specialrelationColumnNames, base.Operation);
                    }
                    finally
                    {
                        this.ReleaseOperation();
                    }
                }
                else
                {
                // Otherwise fall back to the general query
					retData = base.GetAllData(filter);
                }
            }
            return retData;
        }
    }
}
