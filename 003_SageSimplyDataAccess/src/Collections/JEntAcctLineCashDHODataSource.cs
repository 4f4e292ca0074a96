/*
 * Supplies the rows for a list of cash journal entry account lines, optionally narrowed to the
 * lines of one cash journal entry. The parent key, an entry id plus a company id, comes either
 * from a JournalEntryCashDHO passed to the constructor or from the two key setters, and each route
 * raises a flag that the other members test. GetAllData uses that flag to choose between an empty
 * list, a keyed child load through JEntAcctLineCashDLO, or the base class load.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.Simply.DataAccess;

namespace Sage.Simply.DataAccess.Collections {
    public class JEntAcctLineCashDHODataSource : SimplyDHODataSource
    {
        /// <summary>
        /// Parent key parts; both stay 0 until a constructor or setter assigns them.
        /// </summary>
        private int m_jEntIdJournalEntryCash;
        private int m_compIdJournalEntryCash;
        /// <summary>
        /// Set to true as soon as either key part is assigned, even if the other part is still 0;
        /// nothing here sets it back to false.
        /// </summary>
        private bool m_hasJournalEntryCashKeyBeenSet;

        public JEntAcctLineCashDHODataSource() : this ( false )
        {
        }

        public JEntAcctLineCashDHODataSource(bool async) : base(async)
        {
        }


        public JEntAcctLineCashDHODataSource(JournalEntryCashDHO parent) : this( parent, false )
        {
        }

        /// <summary>
        /// Copies the parent's ID and CompId once, so a later change to the parent's ID is not seen
        /// here; a parent whose ID is still 0 makes IsForNewParent true.
        /// </summary>
        public JEntAcctLineCashDHODataSource(JournalEntryCashDHO parent, bool async)
                : this ( async )
        {
            m_jEntIdJournalEntryCash = parent.ID;
            m_compIdJournalEntryCash = parent.CompId;
            m_hasJournalEntryCashKeyBeenSet = true;
        }

        protected override Type ItemType {
            get { return typeof(JEntAcctLineCashDHO); }
        }

        protected override EntityDLO DLO {
            get { return JEntAcctLineCashDLO.Instance; }
        }

        public int JEntIdJournalEntryCash {
            get { return m_jEntIdJournalEntryCash ; }
            set {
                  m_jEntIdJournalEntryCash  = value;
                  m_hasJournalEntryCashKeyBeenSet = true; 
            }
        }

        public int CompIdJournalEntryCash {
            get { return m_compIdJournalEntryCash ; }
            set {
                  m_compIdJournalEntryCash  = value;
                  m_hasJournalEntryCashKeyBeenSet = true; 
            }
        }

        public bool IsJournalEntryCashParentSet {
            get { return m_hasJournalEntryCashKeyBeenSet ; }
        }

        /// <summary>
        /// True when the key is set but either part is 0. Example: setting only
        /// JEntIdJournalEntryCash to 5 leaves the company id at 0, so this returns true and
        /// GetAllData returns an empty list.
        /// </summary>
        public override bool IsForNewParent
        {
               get {
                      return ( ( m_hasJournalEntryCashKeyBeenSet && m_jEntIdJournalEntryCash == 0 ) ||
                                    ( m_hasJournalEntryCashKeyBeenSet && m_compIdJournalEntryCash == 0 ) );
               }
        }

        public override bool HasAParent
        {
               get {
                      return ( m_hasJournalEntryCashKeyBeenSet ||
                                    m_hasJournalEntryCashKeyBeenSet );
               }
        }

        /// <summary>
        /// Appends nothing and adds no parameters when no key is set. With isFirstClause false it
        /// appends " AND ( lJEntId = ?lJEntId AND lCompId = ?lCompId)"; with it true, the same
        /// condition without the leading AND and the parentheses.
        /// </summary>
        public override void AppendToWhereClause(IDbCommand command, System.Text.StringBuilder builder, bool isFirstClause)
        {
            if ( m_hasJournalEntryCashKeyBeenSet )
            {
                if (!isFirstClause )
                {
                    builder.Append(" AND (");
                }
                builder.Append(" lJEntId = ?lJEntId");
                EntityDLO.AddParameter(command, false, "?lJEntId", System.Data.DbType.Int32, m_jEntIdJournalEntryCash);
                builder.Append( " AND");
                builder.Append(" lCompId = ?lCompId");
                EntityDLO.AddParameter(command, false, "?lCompId", System.Data.DbType.Int32, m_compIdJournalEntryCash);
                if (!isFirstClause )
                {
                    builder.Append(")");
                }
            }
        }

        public override IEnumerable GetAllData(EntitySortOrder filter)
        {
            IEnumerable retList = null;
            // Returns an empty list without any database call.
            if ( IsForNewParent)
            {
                 retList = new ArrayList();
            }
            else
            {
            string[] fkFields = null;
            KeyInfoBase parentKey = null;
            if ( IsJournalEntryCashParentSet )
            {
                fkFields = new string[2];
                fkFields[0] = "lJEntId";
                fkFields[1] = "lCompId";
                parentKey = new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.JEntCshKey>( new Sage.Simply.DataAccess.KeyInfoWrapper.JEntCshKey
                     (m_jEntIdJournalEntryCash, m_compIdJournalEntryCash));
            }

            // The operation is opened before the child load and released in finally even if
            // LoadChildrenOf throws; the sort order in filter is not passed on along this path.
            if ( parentKey != null )
            {
                try
                {
                    Operation.Open();

                    retList = JEntAcctLineCashDLO.Instance.LoadChildrenOf(parentKey, fkFields, Operation );
                }
                finally
                {
                    ReleaseOperation();
                }

            }
            else
            {
                // With no parent key, the base class load runs and receives the sort order.
                retList = base.GetAllData( filter );
            }
            }
            return retList;
        }
    }
}
