using System;
using System.Text;
using System.Data;
using System.Collections;

using Sage.Simply.DataTypes.PropertyEnums;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;

namespace Sage.Simply.DataAccess.Collections
{
	/// <summary>
	/// Data source for the account lines of a this-year journal entry.
	/// </summary>
	public class JEntAcctLineTYDHODataSource : SimplyDHODataSource
	{
		#region Fields
		
		private int m_jEntIdJournalEntryTY;
		private int m_compIdJournalEntryTY;
		private bool m_hasJournalEntryTYKeyBeenSet;

		#endregion

		#region .Ctors
		/// <summary>
		/// Initializes a new instance of the <see cref="JEntAcctLineTYDHODataSource"/> class.
		/// </summary>
		public JEntAcctLineTYDHODataSource():this(false)
		{
		    // no op
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="JEntAcctLineTYDHODataSource"/> class.
		/// </summary>
		/// <param name="async">if set to <c>true</c> [async].</param>
		public JEntAcctLineTYDHODataSource(bool async):base(async)
		{
		    // no op
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="JEntAcctLineTYDHODataSource"/> class.
		/// </summary>
		/// <param name="parent">The parent.</param>
		public JEntAcctLineTYDHODataSource(JournalEntryTYDHO parent):this(parent, false)
		{
		    // no op
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="JEntAcctLineTYDHODataSource"/> class.
		/// </summary>
		/// <param name="parent">The parent.</param>
		/// <param name="async">if set to <c>true</c> [async].</param>
		public JEntAcctLineTYDHODataSource(JournalEntryTYDHO parent, bool async):this(async)
		{
			// A null parent throws here. A parent whose id is still 0 counts as new, and no query
			// is run for it.
			this.m_jEntIdJournalEntryTY = parent.ID;
			this.m_compIdJournalEntryTY = parent.CompId;
			this.m_hasJournalEntryTYKeyBeenSet = true;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets the type of the item.
		/// </summary>
		/// <value>The type of the item.</value>
		protected override Type ItemType
		{
			get
			{
				return typeof(JEntAcctLineTYDHO);
			}
		}

		/// <summary>
		/// Gets the DLO.
		/// </summary>
		/// <value>The DLO.</value>
		protected override EntityDLO DLO
		{
			get
			{
				return JEntAcctLineTYDLO.Instance;
			}
		}

		/// <summary>
		/// Gets or sets the j ent id journal entry TY id.
		/// </summary>
		/// <value>The j ent id journal entry TY id.</value>
		public int JEntIdJournalEntryTY
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_jEntIdJournalEntryTY; }
			set
			{
                
				m_jEntIdJournalEntryTY = value;
				// Setting either part marks the key as set, even if the other part is still 0.
				m_hasJournalEntryTYKeyBeenSet = true;
			}
		}

		/// <summary>
		/// Gets or sets the Company ID.
		/// </summary>
		/// <value>The Company ID.</value>
		public int CompIdJournalEntryTY
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_compIdJournalEntryTY; }
			set
			{
				m_compIdJournalEntryTY = value;
				m_hasJournalEntryTYKeyBeenSet = true;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance is journal entry TY parent set.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance is journal entry TY parent set; otherwise, <c>false</c>.
		/// </value>
		public bool IsJournalEntryTYParentSet
		{
			get
			{
				return m_hasJournalEntryTYKeyBeenSet;
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance is for new parent.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance is for new parent; otherwise, <c>false</c>.
		/// </value>
		public override bool IsForNewParent
		{
			get
			{
				// True when the key is set but either part is 0. For example, id 12 with company 0
				// still counts as a new parent.
				return ((this.m_hasJournalEntryTYKeyBeenSet &&
					this.m_jEntIdJournalEntryTY == 0) ||
					(this.m_hasJournalEntryTYKeyBeenSet &&
					 this.m_compIdJournalEntryTY == 0));

			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance has a parent.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance has a parent; otherwise, <c>false</c>.
		/// </value>
        public override bool HasAParent
		{
			get
			{
				// Both operands test the same flag, so this is true only once a key has been set.
				return (this.m_hasJournalEntryTYKeyBeenSet ||
					this.m_hasJournalEntryTYKeyBeenSet);
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Append parent's restictions to the where clause if needed
		/// </summary>
		/// <param name="command">Command to add parameters to</param>
		/// <param name="builder">SQL where clause</param>
		/// <param name="isFirstClause">is this the first clause?</param>
		public override void AppendToWhereClause(IDbCommand command, StringBuilder builder, bool isFirstClause)
		{
			if (this.m_hasJournalEntryTYKeyBeenSet == true)
			{
				if (isFirstClause == false)
				{
					// When this is not the first clause, the filter is joined with AND and put in
					// brackets, so it binds as a single condition.
					builder.Append(" AND (");
				}

				builder.Append(" lJEntId = ?lJEntId");
				// The names ?lJEntId and ?lCompId are fixed, so no other clause on the same
				// command can add parameters with these names.
				EntityDLO.AddParameter(command, false, "?lJEntId", System.Data.DbType.Int32, this.m_jEntIdJournalEntryTY);
				builder.Append(" AND");

				builder.Append(" lCompId = ?lCompId");
				EntityDLO.AddParameter(command, false, "?lCompId", System.Data.DbType.Int32, m_compIdJournalEntryTY);
				if (isFirstClause == false)
				{
					builder.Append(")");
				}
			}
		}

		/// <summary>
		/// get data for all journal entry account lines that fit our criteria
		/// </summary>
		/// <param name="filter">Sorting information in the data table</param>
		/// <returns>Collection of data in the format of the specific DataTable</returns>
		public override IEnumerable GetAllData(EntitySortOrder filter)
		{
			IEnumerable data = null;

			if (this.IsForNewParent == true)
			{
				// A parent that is not yet saved cannot have stored lines, so an empty list is
				// returned without a query.
				data = new ArrayList();
			}
			else
			{
				string[] keys = null;
				KeyInfoBase key = null;

				if (IsJournalEntryTYParentSet == true)
				{
					keys = new string[] { "lJEntId", "lCompId" };
					// The parent is looked up by a journal entry key made of id and company id, on
					// the columns named in keys.
					key = new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.JourEntKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.JourEntKey(this.m_jEntIdJournalEntryTY, this.m_compIdJournalEntryTY));
				}

				if (key != null)
				{
					try
					{
						// The operation is released in finally, so it is given back even if
						// loading throws.
						this.Operation.Open();
						data = JEntAcctLineTYDLO.Instance.LoadChildrenOf(key, keys, this.Operation);
					}
					finally
					{
						ReleaseOperation();
					}
				}
				else
				{
					// With no parent set, the base class loads the data using the filter.
					data = base.GetAllData(filter);
				}
			}

			return data;
		}
		#endregion

	}

}
