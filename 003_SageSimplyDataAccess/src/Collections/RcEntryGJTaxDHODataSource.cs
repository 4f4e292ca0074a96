using System.Collections;
using System.Diagnostics;
using System.Text;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;

namespace Sage.Simply.DataAccess.Collections
{
	/// <summary>
	/// DataSource that handles RCGenL DHO's
	/// </summary>
	public class RcEntryGJTaxDHODataSource : SimplyDHODataSource
	{
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="RcEntryGJTaxDHODataSource"/> class.
		/// </summary>
		public RcEntryGJTaxDHODataSource()
			: this(false)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RcEntryGJTaxDHODataSource"/> class.
		/// </summary>
		/// <param name="async">if set to <c>true</c> [async].</param>
		public RcEntryGJTaxDHODataSource(bool async)
			: base(async)
		{
		}

		public RcEntryGJTaxDHODataSource(RcEntryGJDHO parent)
			: this(parent, false)
		{
		}

		public RcEntryGJTaxDHODataSource(RcEntryGJDHO parent, bool async)
			: this(async)
		{
			// Fixing the parent from a DHO marks it set even when its ID is still 0, which makes
			// IsForNewParent true.
			m_rCGenIdRcEntryGJ = parent.ID;
			m_hasRcEntryGJKeyBeenSet = true;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets the type of the items that this library can fetch.
		/// </summary>
		/// <value>The type of the item.</value>
		protected override System.Type ItemType
		{
			get
			{
				return typeof(RcEntryGJTaxDHO);
			}
		}

		/// <summary>
		/// Gets the DLO associated with this library.
		/// </summary>
		/// <value></value>
		protected override EntityDLO DLO
		{
			get
			{
				return RcEntryGJTaxDLO.Instance;
			}
		}

		private int m_rCGenIdRcEntryGJ;
		private bool m_hasRcEntryGJKeyBeenSet;

		/// <summary>
		/// Gets or sets the RcEntryGJ.RCGenId value for this collection.
		/// </summary>
		/// <value>The RcEntryGJ.RCGenId value; setting it marks the parent as set.</value>
		public int RCGenIdRcEntryGJ
		{
			[DebuggerStepThrough]
			get { return m_rCGenIdRcEntryGJ; }
			set
			{
				m_rCGenIdRcEntryGJ = value;
				m_hasRcEntryGJKeyBeenSet = true;
			}
		}

		/// <summary>
		/// True once a parent id was given through a constructor or the setter; it never goes back
		/// to false.
		/// </summary>
		public bool IsRcEntryGJParentSet { get { return m_hasRcEntryGJKeyBeenSet; } }

		/// <summary>
		/// Gets whether or not this collection applies for a parent that has yet to be saved.
		/// </summary>
		/// <returns><c>true</c> if this collection is for a new parent (case where no 
		/// 
		/// child's can exist)</returns>
		public override bool IsForNewParent { get { return m_hasRcEntryGJKeyBeenSet && m_rCGenIdRcEntryGJ == 0; } }

		public override bool HasAParent
		{
			get
			{
				return m_hasRcEntryGJKeyBeenSet;
			}
		}

		#endregion

		#region Methods
		/// <summary>
		/// Appends necessary where clause information to the specified command and string builder.
		/// </summary>
		/// <param name="command">The command to append parameters to.</param>
		/// <param name="builder">The string builder to append the sql clause to.</param>
		/// <param name="isFirstClause">if set to <c>true</c> [is first clause].</param>
		public override void AppendToWhereClause(IDbCommand command, StringBuilder builder, bool isFirstClause)
		{
			// With no parent set nothing is appended and the query is not narrowed by entry.
			if (m_hasRcEntryGJKeyBeenSet)
			{
				if (!isFirstClause)
				{
					// A later clause is wrapped in parentheses and joined with AND; the first
					// clause goes in bare.
					builder.Append(" AND (");
				}

				builder.Append(" lRCGenId = ?lRCGenId");
				EntityDLO.AddParameter(command, false, "?lRCGenId", DbType.Int32, m_rCGenIdRcEntryGJ);
				if (!isFirstClause)
				{
					builder.Append(")");
				}
			}
		}


		/// <summary>
		/// Gets all of the DHO objects for this collection
		/// </summary>
		/// <param name="filter">A <see cref="EntitySortOrder"/> object that is used for filtering and sorting.</param>
		/// <returns>The data</returns>
		public override IEnumerable GetAllData(EntitySortOrder filter)
		{
			IEnumerable data = null;

			// An unsaved parent (id 0) cannot have stored children, so an empty list is returned
			// without touching the database.
			if (IsForNewParent)
			{
				data = new ArrayList();
			}
			else
			{
				string[] keyColumnNames = null;
				KeyInfoBase keyInfo = null;

				if (IsRcEntryGJParentSet)
				{
					keyColumnNames = new string[1] { "lRCGenId" };
					keyInfo = new KeyInfo<int>(m_rCGenIdRcEntryGJ);
				}

				// keyInfo is set only when a parent is known; otherwise loading falls to the base
				// without the entry filter.
				if (keyInfo != null)
				{
					try
					{
						// The operation is released in finally, so it is freed even when the load
						// throws.
						this.Operation.Open();
						data = RcEntryGJTaxDLO.Instance.LoadChildrenOf(keyInfo, keyColumnNames, this.Operation);
					}
					finally
					{
						this.ReleaseOperation();
					}
				}
				else
				{
					data = base.GetAllData(filter);
				}
			}

			return data;
		}
		#endregion

	}
}
