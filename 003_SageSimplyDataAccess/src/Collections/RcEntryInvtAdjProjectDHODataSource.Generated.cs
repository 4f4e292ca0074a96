using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{

    /// <summary>
    ///	Collection class for RcEntryInvtAdjProjectDHO.
    /// </summary>
    public class RcEntryInvtAdjProjectDHODataSource : SimplyDHODataSource
    {
        /// <summary>
        /// Parent line key copied from a line; with the flag below it restricts queries to that
        /// line's project rows.
        /// </summary>
        private int m_rCAdjIdRcEntryInvtAdjLine;
        private short m_lineNumAcRcEntryInvtAdjLine;
        private bool m_hasRcEntryInvtAdjLineKeyBeenSet;

        #region Constructors

        /// <summary>
        ///	Constructor.	
        /// </summary>
        public RcEntryInvtAdjProjectDHODataSource()
            : this(false)
        {
        }

        /// <summary>
        ///	Constructor.	
        /// </summary>
        public RcEntryInvtAdjProjectDHODataSource(bool async)
            : base(async)
        {
        }

        /// <summary>
        ///	Constructor.  Initiailize using parent's values.
        /// </summary>
        public RcEntryInvtAdjProjectDHODataSource(RcEntryInvtAdjLineDHO parent) : this(parent, false)
        {
        }

        /// <summary>
        ///	Constructor.  Initiailize using parent's values.
        /// </summary>
        public RcEntryInvtAdjProjectDHODataSource(RcEntryInvtAdjLineDHO parent, bool async) : this(async)
        {
            this.m_rCAdjIdRcEntryInvtAdjLine = parent.RCAdjId;
            this.m_lineNumAcRcEntryInvtAdjLine = parent.LineNum;
            this.m_hasRcEntryInvtAdjLineKeyBeenSet = true;

        }
        #endregion

        #region	Events
        #endregion
        #region Properties

        /// <summary>
        ///	Return the Type of item in the collection.
        /// </summary>
        protected override System.Type ItemType
        {
            get { return typeof(RcEntryInvtAdjProjectDHO); }
        }

        /// <summary>
        ///	Gets the associated DLO.
        /// </summary>
        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
        {
            get { return RcEntryInvtAdjProjectDLO.Instance; }
        }

        /// <summary>
        ///	Row ID Internal Integral Value of the RcEntryInvtAdjLine element of the parent of RcEntryInvtAdjProject collection.
        /// </summary>
        public int RCAdjIdRcEntryInvtAdjLine
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return this.m_rCAdjIdRcEntryInvtAdjLine; }

            set
            {
                this.m_rCAdjIdRcEntryInvtAdjLine = value;
                this.m_hasRcEntryInvtAdjLineKeyBeenSet = true;
            }
        }

        /// <summary>
        ///	Line Number in adjustment of the RcEntryInvtAdjLine element of the parent of RcEntryInvtAdjProject collection.
        /// </summary>
        public short LineNumAcRcEntryInvtAdjLine
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return this.m_lineNumAcRcEntryInvtAdjLine; }

            set
            {
                this.m_lineNumAcRcEntryInvtAdjLine = value;
                this.m_hasRcEntryInvtAdjLineKeyBeenSet = true;
            }
        }

        /// <summary>
        ///	True if the parent RcEntryInvtAdjLine has been set.
        /// </summary>
        public bool IsRcEntryInvtAdjLineParentSet
        {
            get { return this.m_hasRcEntryInvtAdjLineKeyBeenSet; }
        }

        /// <summary>
        ///	True if the collection is not aware of any existing parent.
        /// </summary>
        public override bool IsForNewParent
        {
            // Either key part being zero counts as a new parent, so no query is issued; a saved
            // line with line number 0 would therefore show no project rows.
            get { return (this.m_hasRcEntryInvtAdjLineKeyBeenSet && this.m_rCAdjIdRcEntryInvtAdjLine == 0) || (this.m_hasRcEntryInvtAdjLineKeyBeenSet && this.m_lineNumAcRcEntryInvtAdjLine == 0); }
        }

        /// <summary>
        ///	True if the collection has one or more parent objects defined.
        /// </summary>
        public override bool HasAParent
        {
            // Both sides of the OR test the same flag, so this is true exactly when a parent key
            // has been set.
            get { return (this.m_hasRcEntryInvtAdjLineKeyBeenSet || this.m_hasRcEntryInvtAdjLineKeyBeenSet); }
        }

        #endregion

        #region Methods

        /// <summary>
        ///	Add in the parent info from the various elements that may be require in the WHERE clause.
        /// </summary>
        public override void AppendToWhereClause(System.Data.IDbCommand command, System.Text.StringBuilder builder, bool isFirstClause)
        {
            if (this.m_hasRcEntryInvtAdjLineKeyBeenSet)
            {
                // When other clauses come first, this pair is wrapped as "AND (...)" so the two
                // conditions stay grouped; for example the result is "x AND ( lRCAdjId = ?lRCAdjId
                // AND nLineNumAc = ?nLineNumAc)".
                if (!isFirstClause)
                    builder.Append(" AND (");

                builder.Append(" lRCAdjId = ?lRCAdjId");
                // Parameters are added with reuse off, so calling this twice on one command would
                // add duplicate names.
                EntityDLO.AddParameter(command, false, "?lRCAdjId", System.Data.DbType.Int32, this.m_rCAdjIdRcEntryInvtAdjLine);
                builder.Append(" AND");
                builder.Append(" nLineNumAc = ?nLineNumAc");
                EntityDLO.AddParameter(command, false, "?nLineNumAc", System.Data.DbType.Int16, this.m_lineNumAcRcEntryInvtAdjLine);
                if (!isFirstClause)
                    builder.Append(")");
            }

        }

        /// <summary>
        ///	Gets all of the data or at least the filtered portion of the data that's appropriate for the collection's parent.
        /// </summary>
        public override System.Collections.IEnumerable GetAllData(Sage.DALRONO.RALNONO.Framework.Common.EntitySortOrder filter)
        {
            System.Collections.IEnumerable objectList = null;

            // A parent that is not saved yet has no stored rows, so an empty list is returned
            // without touching the database.
            if (this.IsForNewParent)
            {
                //
                // No reason to touch the database since the parent is new and has no database data.
                //
                objectList = new System.Collections.ArrayList();
            }
            else
            {
                //
                // For quicker performance, if the collection is for a parent, as one typically used for Master-Detail
                // relationships, provide a KeyInfo for direct fetching children.
                //
                string[] columns = null;
                Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase key = null;

                if (this.IsRcEntryInvtAdjLineParentSet)
                {
                    // The child table names its line column nLineNumAc, not nLineNum, so this list
                    // cannot be copied from the line table's key columns.
                    columns = new string[]
					{
						//
						//	Child -> Parent foreign key for RcEntryInvtAdjLine would have to come from the child itself, 
						//	but the child has no such column, so the PK will do for fetching children of the parent.
						//
						"lRCAdjId",
						"nLineNumAc"
					};

                    key = new KeyInfo<KeyInfoWrapper.RCAdjLKey>(new KeyInfoWrapper.RCAdjLKey(this.m_rCAdjIdRcEntryInvtAdjLine, this.m_lineNumAcRcEntryInvtAdjLine));
                }

                if (key != null)
                {
                    try
                    {
                        // The shared operation is opened only for this load and released in
                        // finally, even when loading fails.
                        this.Operation.Open();
                        objectList = RcEntryInvtAdjProjectDLO.Instance.LoadChildrenOf(key, columns, this.Operation);
                    }
                    finally
                    {
                        this.ReleaseOperation();
                    }
                }
                else
                {
                    // Without a parent key the base loader runs with the caller's filter instead.
                    objectList = base.GetAllData(filter);
                }
            }
            return objectList;
        }

        #endregion
    }
}
