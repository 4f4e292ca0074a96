/*
 * Supplies RcEntryGJAccountDHO rows to an EntityDHOList, optionally scoped to one parent
 * RcEntryGJDHO through its ID. Setting the parent key, via the parent constructor or the
 * RCGenIdRcEntryGJ setter, raises a flag that drives IsForNewParent, HasAParent, the WHERE
 * fragment and GetAllData. A set key of 0 counts as an unsaved parent, so no query runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess.Collections
{
	/// <summary>
	/// This is the DHO DataSource for the RcEntryGJAccount Class. 
	/// </summary>
	public class RcEntryGJAccountDHODataSource : SimplyDHODataSource
	{
		#region Construction
		#region Private Fields
		int m_rCGenIdRcEntryGJ;
		/// <summary>
		/// Never cleared once set; it separates an unscoped source from one whose parent key is
		/// legitimately 0.
		/// </summary>
		bool m_hasRcEntryGJKeyBeenSet;
		#endregion

		public RcEntryGJAccountDHODataSource() : this(false)
		{
		}

		public RcEntryGJAccountDHODataSource(bool async) : base(async)
		{
		}

		public RcEntryGJAccountDHODataSource(RcEntryGJDHO parent) : this(parent, false)
		{
		}

		public RcEntryGJAccountDHODataSource(RcEntryGJDHO parent, bool async) : this(async)
		{
			this.m_rCGenIdRcEntryGJ = parent.ID;
			this.m_hasRcEntryGJKeyBeenSet = true;
		}
		#endregion

		#region Properties for DHO and DLO
		protected override Type ItemType
		{
			get { return typeof(RcEntryGJAccountDHO); }
		}
		protected override EntityDLO DLO
		{
			get { return RcEntryGJAccountDLO.Instance; }
		}
		#endregion

		#region Children Collection Properties

		/// <summary>
		/// This is the Parent Key Value for the connection based on RcEntryGJAccount.RCGenId = RcEntryGJ.ID. 
		/// </summary>
		public int RCGenIdRcEntryGJ
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_rCGenIdRcEntryGJ; }
			set
			{
				m_rCGenIdRcEntryGJ = value;
				m_hasRcEntryGJKeyBeenSet = true;
			}
		}

		public bool IsRcEntryGJParentSet
		{
			get { return m_hasRcEntryGJKeyBeenSet; }
		}
		#endregion

		#region Additional Code
		public override bool IsForNewParent
		{
			get
			{
				// A parent ID of 0 means the header is unsaved and has no stored lines; a new
				// RcEntryGJDHO gives ID 0, so GetAllData returns an empty list.
				return (this.m_hasRcEntryGJKeyBeenSet && this.m_rCGenIdRcEntryGJ == 0);
			}
		}

		public override bool HasAParent
		{
			get
			{
				return this.m_hasRcEntryGJKeyBeenSet;
			}
		}

		public override void AppendToWhereClause(IDbCommand command, StringBuilder builder, bool isFirstClause)
		{
			if (m_hasRcEntryGJKeyBeenSet)
			{
				// After earlier clauses the condition becomes " AND ( lRCGenId = ?lRCGenId)"; as
				// the first clause it is appended bare.
				if (!isFirstClause)
				{
					builder.Append(" AND (");
				}
				builder.Append(" lRCGenId = ?lRCGenId");
				// Binds the value so the placeholder in the clause text has a matching command
				// parameter.
				EntityDLO.AddParameter(command, false, "?lRCGenId", DbType.Int32, m_rCGenIdRcEntryGJ);
				if (!isFirstClause)
				{
					builder.Append(")");
				}
			}
		}

		public override System.Collections.IEnumerable GetAllData(DALRONO.RALNONO.Framework.Common.EntitySortOrder filter)
		{
			IEnumerable retValue = null;
			// Skips the database entirely for an unsaved parent.
			if (this.IsForNewParent)
			{
				retValue = new ArrayList();
			}
			else
			{
				string[] queryKeys = null;
				KeyInfoBase keyInfo = null;
				if (this.IsRcEntryGJParentSet)
				{
					queryKeys = new string[] { "lRCGenId" };
					keyInfo = new KeyInfo<int>(this.m_rCGenIdRcEntryGJ);
				}
				if (keyInfo != null)
				{
					try
					{
						// Released in finally, so the operation is freed even if loading throws.
						this.Operation.Open();
						retValue = RcEntryGJAccountDLO.Instance.LoadChildrenOf(keyInfo, queryKeys, this.Operation);
					}
					finally
					{
						this.ReleaseOperation();
					}
				}
				else
				{
					// Only this unscoped path passes the sort filter on; the parent-key path
					// ignores it.
					retValue = base.GetAllData(filter);
				}
			}
			return retValue;
		}
		#endregion
	} // End of RcEntryGJAccountDHODataSource class definition
} // End of namespace
