namespace Sage.Simply.DataAccess.Collections
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Diagnostics;
    using System.Text;

    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;

    /// <summary>
    /// DataSource used to control access to a collection of <see cref="DataAccess.JEntProjLineTYDHO">JEntProjLineTYDHOs</see>.
    /// </summary>
    public class JEntProjLineTYDHODataSource : SimplyDHODataSource
    {
        #region Constructors
        /// <overloads>Initializes a new instance of the <see cref="JEntProjLineTYDHODataSource"/> class.</overloads>
        /// <summary>
        /// Initializes a new <b>non parent-specific</b> instance of the
        /// <see cref="JEntProjLineTYDHODataSource"/> class.
        /// </summary>
        /// <remarks>This default constructor creates a
        /// <b>non parent-specific</b> data source.</remarks>
        public JEntProjLineTYDHODataSource() : this(false) { }

        /// <summary>
        /// Initializes a new <b>non parent-specific</b> instance of the
        /// <see cref="JEntProjLineTYDHODataSource"/> class.
        /// </summary>
        /// <param name="async">Whether or not to perform data operations asynchronously.</param>
        /// <remarks>This constructor creates a
        /// <b>non parent-specific</b> data source.</remarks>
        public JEntProjLineTYDHODataSource(bool async) : base(async)
        {
        }

        /// <summary>
        /// Initializes a new <b>parent-specific</b> instance of the
        /// <see cref="JEntProjLineTYDHODataSource"/> class
        /// based on the given parent DHO instance.
        /// </summary>
        /// <param name="parent">A <see cref="JEntAcctLineTYDHO"/> instance which will
        /// be used as the "parent" of any child DHOs added to this data source.</param>
        /// <seealso cref="DHODataSource"/>
        public JEntProjLineTYDHODataSource(JEntAcctLineTYDHO parent) : this(parent, false)
        {
        }

        /// <summary>
        /// Initializes a new <b>parent-specific</b> instance of the
        /// <see cref="JEntProjLineTYDHODataSource"/> class
        /// based on the given parent DHO instance.
        /// </summary>
        /// <param name="parent">A <see cref="JEntAcctLineTYDHO"/> instance which will
        /// be used as the "parent" of any child DHOs added to this data source.</param>
        /// <param name="async">Whether or not to perform data operations asynchronously.</param>
        /// <seealso cref="DHODataSource"/>
        public JEntProjLineTYDHODataSource(JEntAcctLineTYDHO parent, bool async) : this(async)
        {
            // The three parent key parts are copied out of the parent once, here; later changes to
            // the parent's JEntId, LineNum or CompId are not seen by this data source unless the
            // setters below are used.
            m_jEntIdJEntAcctLineTY = parent.JEntId;
            m_lineNumAcJEntAcctLineTY = parent.LineNum;
            m_compIdJEntAcctLineTY = parent.CompId;
            // Marking the key as set makes AppendToWhereClause and GetAllData filter on this
            // parent, even when some key parts are zero.
            m_hasJEntAcctLineTYKeyBeenSet = true;
        }

        #endregion

        #region Implementation Methods
        /// <summary>
        /// Gets the <see cref="Type"/> of the DHO used by this
        /// DHO DataSource.
        /// </summary>
        protected override Type ItemType
        {
            get { return typeof(JEntProjLineTYDHO); }
        }

        /// <summary>
        /// Gets the <see cref="EntityDLO">DLO</see> singleton to be used
        /// when accessing the data store.
        /// </summary>
        protected override EntityDLO DLO
        {
            get { return JEntProjLineTYDLO.Instance; }
        }
        #endregion

        #region Parent Properties
        /// <summary>
        /// Gets or sets the journal entry id of the <see cref="JEntAcctLineTYDHO"/> parent.
        /// Setting it marks the parent as set.
        /// </summary>
        public int JEntIdJEntAcctLineTY
        {
            [DebuggerStepThrough]
            get { return m_jEntIdJEntAcctLineTY; }
            // Setting any one part marks the whole parent key as set, so the other two parts keep
            // their old values, which are zero if never assigned.
            set
            {
                m_jEntIdJEntAcctLineTY = value;
                m_hasJEntAcctLineTYKeyBeenSet = true;
            }
        }

        /// <summary>
        /// Gets or sets the account line number of the <see cref="JEntAcctLineTYDHO"/> parent.
        /// Setting it marks the parent as set.
        /// </summary>
        public short LineNumAcJEntAcctLineTY
        {
            [DebuggerStepThrough]
            get { return m_lineNumAcJEntAcctLineTY; }
            set
            {
                m_lineNumAcJEntAcctLineTY = value;
                m_hasJEntAcctLineTYKeyBeenSet = true;
            }
        }

        /// <summary>
        /// Gets or sets the company id of the <see cref="JEntAcctLineTYDHO"/> parent.
        /// Setting it marks the parent as set.
        /// </summary>
        public int CompIdJEntAcctLineTY
        {
            [DebuggerStepThrough]
            get { return m_compIdJEntAcctLineTY; }
            set
            {
                m_compIdJEntAcctLineTY = value;
                m_hasJEntAcctLineTYKeyBeenSet = true;
            }
        }

        /// <summary>
        /// Gets a value indicating if the <see cref="JEntAcctLineTYDHO"/> parent
        /// of this data source has been set.
        /// </summary>
        public bool IsJEntAcctLineTYParentSet
        {
            get { return m_hasJEntAcctLineTYKeyBeenSet; }
        }

        /// <summary>
        /// Gets a value indicating if this data source has a parent that was once saved to 
        /// the database, but whose key has changed so this data source is now for a new parent.
        /// </summary>
        public override bool IsForNewParent
        {
            get
            {
                // A zero in any key part means the parent has no stored key yet. For example
                // JEntId 0, LineNum 3, CompId 1 counts as a new parent, and GetAllData returns an
                // empty list without touching the database.
                return m_hasJEntAcctLineTYKeyBeenSet &&
                        ((m_jEntIdJEntAcctLineTY == 0) ||
                        (m_lineNumAcJEntAcctLineTY == 0) ||
                        (m_compIdJEntAcctLineTY == 0));
            }
        }

        /// <summary>
        /// Gets a value indicating if this data source has a parent.
        /// </summary>
        /// <returns><b>true</b> if the parent key has been set.</returns>
        public override bool HasAParent
        {
            get
            {
                // The same flag covers all three key parts, so this is true once the constructor
                // with a parent or any parent setter has run.
                return (m_hasJEntAcctLineTYKeyBeenSet ||
                        m_hasJEntAcctLineTYKeyBeenSet ||
                        m_hasJEntAcctLineTYKeyBeenSet);
            }
        }
        #endregion

        #region Parent Implementation Data
        private int m_jEntIdJEntAcctLineTY;
        private short m_lineNumAcJEntAcctLineTY;
        private int m_compIdJEntAcctLineTY;
        private bool m_hasJEntAcctLineTYKeyBeenSet;
        #endregion

        #region Parent Implementation Methods
        /// <summary>
        /// This method adds the necessary SQL code for just the parent-child
        /// relationship portion of the WHERE clause the data source will use
        /// to fetch its data.
        /// </summary>
        /// <param name="command"><see cref="System.Data.IDbCommand"/> to add
        /// command parameters to.</param>
        /// <param name="builder"><see cref="System.Text.StringBuilder"/> to
        /// have the WHERE clause added to.</param>
        /// <param name="isFirstClause">Whether or not this is the first part of
        /// the complete WHERE clause.</param>
        public override void AppendToWhereClause(
            IDbCommand command,
            StringBuilder builder,
            bool isFirstClause)
        {
            // Only append parent clause if the jEntIdJEntAcctLineTY has been assigned.
            if (m_hasJEntAcctLineTYKeyBeenSet)
            {
                // When other clauses come first, the parent conditions go in parentheses after AND
                // so they bind as one group. As the first clause they are appended bare, with a
                // leading space.
                if (!isFirstClause)
                {
                    builder.Append(" AND (");
                }
                // Parameter names here match the column names and use the ?name form of MySQL
                // Connector/NET; they must not clash with parameters that other clauses add to the
                // same command.
                builder.Append(" lJEntId = ?lJEntId"); // lJEntId
                SimplyDLO.AddParameter(command, false, "?lJEntId", DbType.Int32, m_jEntIdJEntAcctLineTY);
                builder.Append(" AND");
                builder.Append(" nLineNumAc = ?nLineNumAc"); // nLineNumAc
                SimplyDLO.AddParameter(command, false, "?nLineNumAc", DbType.Int16, m_lineNumAcJEntAcctLineTY);
                builder.Append(" AND");
                builder.Append(" lCompId = ?lCompId"); // lCompId
                SimplyDLO.AddParameter(command, false, "?lCompId", DbType.Int32, m_compIdJEntAcctLineTY);
                if (!isFirstClause)
                {
                    builder.Append(")");
                }
            }
        }

        /// <summary>
        /// Gets the all the data in this data source based on the given <see cref="EntitySortOrder"/>.
        /// </summary>
        /// <overloads>Retrieves the data represented by this data source.</overloads>
        /// <param name="filter">An object used to direct the ordering of the
        /// records returned from the data store.  To order by multiple
        /// columns use the override of this method that takes an
        /// <see cref="EntitySortOrderList"/> object.</param>
        /// <returns>An <see cref="IEnumerable"/> collection of DHO instances
        /// based on the data represented by this data source.</returns>
        public override IEnumerable GetAllData(EntitySortOrder filter)
        {
            IEnumerable allData = null;

            // A new parent can have no stored children, so an empty list is returned and no
            // database round trip is made.
            if (IsForNewParent)
            {
                // A "new" parent DHO can not have any children...
                // although since a "new" parent DHO has no ID, our
                // query to fetch the children would still work...
                allData = new ArrayList();
            }
            else
            {
                string[] keyColumnNames = null;
                KeyInfoBase keyValue = null;
                // The order of these column names must match the order of values in JEntActKey,
                // which is JEntId, LineNum, CompId.
                if (IsJEntAcctLineTYParentSet)
                {
                    keyColumnNames = new string[3];
                    keyColumnNames[0] = "lJEntId";
                    keyColumnNames[1] = "nLineNumAc";
                    keyColumnNames[2] = "lCompId";
                    keyValue =
                        new KeyInfo<KeyInfoWrapper.JEntActKey>(new KeyInfoWrapper.JEntActKey(
                        m_jEntIdJEntAcctLineTY,
                        m_lineNumAcJEntAcctLineTY,
                        m_compIdJEntAcctLineTY));
                }

                // keyValue is null only when no parent key was ever set; the base class then loads
                // every row using the given sort order.
                if (keyValue != null)
                {
                    try
                    {
                        // The operation is opened here and always released in the finally block,
                        // even when the load throws, so the connection is not held.
                        Operation.Open();
                        // The sort filter is not passed on this path, so children come back in
                        // whatever order LoadChildrenOf returns them.
                        allData = JEntProjLineTYDLO.Instance.LoadChildrenOf(
							keyValue, 
                            keyColumnNames,
                            Operation);
                    }
                    finally
                    {
                        ReleaseOperation();
                    }
                }
                else
                {
                    allData = base.GetAllData(filter);
                }
            }

            return allData;
        }
        #endregion
    }
}
