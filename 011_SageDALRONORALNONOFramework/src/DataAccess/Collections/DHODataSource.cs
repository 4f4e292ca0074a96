using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.DALRONO.RALNONO.Framework.DataAccess.Collections
{
	/// <summary>
	/// Feeds a list of data holders from one table through its data layer object. A source
	/// bound to a parent record (a child list) adds the parent's key to every selection and
	/// returns nothing while the parent is new.
	/// </summary>
	[Serializable]
	public abstract class DHODataSource : CollectionDataSource
	{
		private readonly bool m_async;

		[NonSerialized]
		private DbOperationContext m_operation;

		protected DHODataSource()
			: this(false)
		{
		}

		protected DHODataSource(bool async)
		{
			m_async = async;
		}

		/// <summary>The type of the data holders.</summary>
		protected abstract Type ItemType { get; }

		protected abstract EntityDLO DLO { get; }

		public override bool SupportsAsyncFetch
		{
			get { return m_async; }
		}

		/// <summary>
		/// The connection the source reads with: its own, opened on first use and given back by
		/// ReleaseOperation.
		/// </summary>
		protected virtual DbOperationContext Operation
		{
			get
			{
				if (m_operation == null)
				{
					m_operation = DbManager.Instance.GetOperationContext(true);
				}
				return m_operation;
			}
		}

		public override void ReleaseOperation()
		{
			if (m_operation != null)
			{
				m_operation.Dispose();
				m_operation = null;
			}
		}

		/// <summary>True when the source belongs to a parent that is not saved yet.</summary>
		public virtual bool IsForNewParent
		{
			get { return false; }
		}

		/// <summary>True when the source belongs to a parent record.</summary>
		public virtual bool HasAParent
		{
			get { return false; }
		}

		/// <summary>Appends the parent-key condition (after " AND " unless it is the first one).</summary>
		public virtual void AppendToWhereClause(IDbCommand command, StringBuilder builder, bool isFirstClause)
		{
		}

		public override object GetKey(object item)
		{
			return ((EntityDHO)item).Key;
		}

		public override Revision GetRevision(object item)
		{
			return ((EntityDHO)item).Revision;
		}

		public override IEnumerable GetDataRange(ICollection keys)
		{
			if (keys.Count == 0 || IsForNewParent)
				return new List<EntityDHO>();
			try
			{
				return DLO.LoadRangeForSource(keys, Operation);
			}
			finally
			{
				ReleaseOperation();
			}
		}

		public override IEnumerable GetAllData(EntitySortOrder filter)
		{
			if (IsForNewParent)
				return new List<EntityDHO>();
			try
			{
				return DLO.LoadAllForSource(filter, this, Operation);
			}
			finally
			{
				ReleaseOperation();
			}
		}

		public override void LoadKeys(IList keys, EntityFilter filter)
		{
			foreach (KeyValuePair pair in LoadKeysAndRevisions(filter))
			{
				keys.Add(pair.Key);
			}
		}

		public override KeyValuePairList LoadKeysAndRevisions(EntityFilter filter)
		{
			if (IsForNewParent)
				return new KeyValuePairList();
			try
			{
				return DLO.LoadKeysAndRevisionsForSource(filter, this, Operation);
			}
			finally
			{
				ReleaseOperation();
			}
		}
	}
}
