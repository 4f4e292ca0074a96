/*
 * Supplies the list of RcEntryPurLineDHO records that belong to one RcEntryPurDHO parent. The
 * parent key comes either from the constructor that takes the parent or from the RCPurIdRcEntryPur
 * setter, and both also raise a flag saying a key exists. When a key is set, AppendToWhereClause
 * adds a parameterized lRCPurId condition and GetAllData loads the children through
 * RcEntryPurLineDLO.LoadChildrenOf. A key of 0 counts as an unsaved parent, so GetAllData returns
 * an empty list without opening the operation. With no key at all, both methods leave the query to
 * the base class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using System.Data.SqlClient;
using Sage.Simply.DataAccess;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess.Collections
{
    

#line 44 "DataSource.cs"
    public class RcEntryPurLineDHODataSource : SimplyDHODataSource
    {
        #region Fields
        

#line 52 "DataSource.cs"
        private int m_rCPurIdRcEntryPur;
        /// <summary>
        /// Needed because 0 is both the default key and the value meaning "new parent"; only this
        /// flag tells "no parent" apart from "unsaved parent".
        /// </summary>
        private bool m_hasRcEntryPurKeyBeenSet = false;
        #endregion
        #region "Constructors"
        public RcEntryPurLineDHODataSource() : this(false) {}
        public RcEntryPurLineDHODataSource(bool async) : base(async) {}

        public RcEntryPurLineDHODataSource(RcEntryPurDHO parent) : this(parent, false) {}

        public RcEntryPurLineDHODataSource(RcEntryPurDHO parent, bool async)
            : this(async)
        {
            
#line 80 "DataSource.cs"
            // The int ID is read once here, so a later change to parent.ID does not reach this
            // data source.
            this.m_rCPurIdRcEntryPur = parent.ID;
            this.m_hasRcEntryPurKeyBeenSet = true;
              
        }
        #endregion

        #region "DataType Specification"
        protected override Type ItemType { get { return typeof(RcEntryPurLineDHO); } }
        protected override EntityDLO DLO { get { return RcEntryPurLineDLO.Instance; } } 
        #endregion

        #region "Public Properties"

        

#line 103 "DataSource.cs"
        /// <summary>
        /// Get/set the key used to load child items of the specified RCPurIdRcEntryPur.
        /// </summary>
        public int RCPurIdRcEntryPur
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return m_rCPurIdRcEntryPur; }
            set 
            {
                
#line 110 "DataSource.cs"
                this.m_rCPurIdRcEntryPur = value; 
                  
                // Any assignment, including 0, marks the parent as set, and nothing in this class
                // clears the flag again.
                m_hasRcEntryPurKeyBeenSet = true;
            }
        }

        
#line 120 "DataSource.cs"
        public bool IsRcEntryPurParentSet { get { return m_hasRcEntryPurKeyBeenSet; } }
        /// <summary>
        /// Example: constructing with a parent whose ID is 0 makes this true, and GetAllData then
        /// returns an empty ArrayList.
        /// </summary>
        public override bool IsForNewParent { get { return m_hasRcEntryPurKeyBeenSet && this.m_rCPurIdRcEntryPur == 0; } }
        public override bool HasAParent { get { return m_hasRcEntryPurKeyBeenSet; } } 

        #endregion

        #region "AppendToWhereClause"
        public override void AppendToWhereClause(IDbCommand command, StringBuilder builder, bool isFirstClause)
        {
            
#line 129 "DataSource.cs"
            if (m_hasRcEntryPurKeyBeenSet)
            {
                // After earlier clauses the condition is joined with AND and wrapped in
                // parentheses; as the first clause it is appended bare.
                if (!isFirstClause)
                    builder.Append(" AND (");

                builder.Append(" lRCPurId = ?lRCPurId"); 
                // The key value travels as an Int32 parameter, not as text in the SQL string.
                EntityDLO.AddParameter(command, false, "?lRCPurId", System.Data.DbType.Int32, this.m_rCPurIdRcEntryPur);
                
                

#line 139 "DataSource.cs"
                
                if (!isFirstClause)
                    builder.Append(")");
            } 
        } 
        #endregion

        #region GetAllData
        public override IEnumerable GetAllData(EntitySortOrder filter)
        {
            IEnumerable data = null;
            
            if (IsForNewParent)
            {
                data = new ArrayList();
            }
            else
            {
                string[] SelectKeys = null;
                KeyInfoBase ParentKey = null;
                    
                

#line 167 "DataSource.cs"
                // Only the lRCPurId column is used as the select key; without a key ParentKey
                // stays null and the base path runs.
                if (IsRcEntryPurParentSet)
                {
                    SelectKeys = new string[1];
                    SelectKeys[0] = "lRCPurId";
                    ParentKey = new KeyInfo<int>(m_rCPurIdRcEntryPur);
                }
        
                if (ParentKey != null)
                {
                    try
                    {
                        // The operation is opened before the load and released in the finally
                        // block even if LoadChildrenOf throws; the filter argument is not used on
                        // this path.
                        Operation.Open();
                        data = RcEntryPurLineDLO.Instance.LoadChildrenOf(ParentKey, SelectKeys, Operation);
                    }
                    finally
                    {
                        ReleaseOperation();
                    }
                }
                else
                {
                    // With no parent key, loading and any filtering are left entirely to the base
                    // class.
                    data = base.GetAllData(filter);
                }
            }
            return data;
        }
        #endregion
    }
}
