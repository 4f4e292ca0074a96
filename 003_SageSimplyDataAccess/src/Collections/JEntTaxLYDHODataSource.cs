using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
	/// <summary>
	/// A data source for retrieving a collection of JEntTaxLYDHO s.
	/// </summary>
	public class JEntTaxLYDHODataSource : SimplyDHODataSource
	{
		private int m_jEntIdJournalEntryLY;
		private int m_compIdJournalEntryLY;
		private bool m_hasJournalEntryLYKeyBeenSet;


		/// <summary>
		/// Creates a JEntTaxLYDHODataSource object that does not work in an
		/// asynchronous manner.
		/// </summary>
		public JEntTaxLYDHODataSource() : this(false)
		{
		}

		/// <summary>
		/// Creates a JEntTaxLYDHODataSource object that can work either in a
		/// synchronous or an asynchronous manner.
		/// </summary>
		/// <param name="async">If true, this data source should work in an
		/// asynchronous manner.</param>
		public JEntTaxLYDHODataSource(bool async) : base(async)
		{
		}


		/// <summary>
		/// Creates a JEntTaxLYDHODataSource object that does not work in an
		/// asynchronous manner, and whose parent is set to the given JournalEntryLYDHO.
		/// </summary>
		/// <param name="parent">The parent to use when setting this
		/// JEntTaxDHODataSource's parent.</param>
		public JEntTaxLYDHODataSource(JournalEntryLYDHO parent) : this(parent, false)
		{
		}

		/// <summary>
		/// Creates a JEntTaxLYDHODataSource object that can work either in a
		/// synchronous or an asynchronous manner, and whose parent is set to
		/// the given JournalEntryLYDHO.
		/// </summary>
		/// <param name="parent">The parent to use when setting this
		/// JEntTaxDHODataSource's parent.</param>
		/// <param name="async">If true, this data source should work in an
		/// asynchronous manner.</param>
		public JEntTaxLYDHODataSource(JournalEntryLYDHO parent, bool async) : this(async)
		{
			// Assigning the key here marks the parent as set even when the parent's ids are still
			// zero, which makes IsForNewParent true.
			m_jEntIdJournalEntryLY = parent.ID;
			m_compIdJournalEntryLY = parent.CompId;
			m_hasJournalEntryLYKeyBeenSet = true;
		}


		/// <summary>
		/// The DHO type stored by this data source.
		/// </summary>
		protected override System.Type ItemType
		{
			get { return typeof(JEntTaxLYDHO); }
		}

		/// <summary>
		/// The DLO to use when retrieving items.
		/// </summary>
		protected override EntityDLO DLO
		{
			get { return JEntTaxLYDLO.Instance; }
		}

		/// <summary>
		/// Used to limit the returned JEntTaxDHO s to those that have the given
		/// JEntId value.
		/// </summary>
		public int JEntIdJournalEntryLY
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_jEntIdJournalEntryLY; }
			set
			{
				m_jEntIdJournalEntryLY = value;
				m_hasJournalEntryLYKeyBeenSet = true;
			}
		}

		/// <summary>
		/// Used to limit the returned JEntTaxDHO s to those that have the given
		/// CompId value.
		/// </summary>
		public int CompIdJournalEntryLY
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_compIdJournalEntryLY; }
			set
			{
				m_compIdJournalEntryLY = value;
				m_hasJournalEntryLYKeyBeenSet = true;
			}
		}

		/// <summary>
		/// Used to determine if the Key for this data source's parent have been set.
		/// </summary>
		public bool IsJournalEntryLYParentSet
		{
			get { return m_hasJournalEntryLYKeyBeenSet; }
		}


		/// <summary>
		/// If true, this data source is responsible for finding items that
		/// belong to a new parent DHO.
		/// </summary>
		/// <value>True if this data source is responsible for finding items
		/// that belong to a new parent.</value>
		public override bool IsForNewParent
		{
			get
			{
				// Both conditions already require the key to have been set, so a source that was
				// never given a parent is never treated as new. A zero in either key part counts
				// as a parent not yet saved, for which nothing can exist in the table.
				return (m_hasJournalEntryLYKeyBeenSet && m_jEntIdJournalEntryLY == 0) || (m_hasJournalEntryLYKeyBeenSet && m_compIdJournalEntryLY == 0);
			}
		}

		/// <summary>
		/// If true, this data source is responsible for finding items that
		/// belong to a parent DHO.
		/// </summary>
		/// <value>True if this data source is responsible for finding items
		/// that belong to a parent.</value>
		public override bool HasAParent
		{
			get
			{
				// The flag is tested twice, so the result is just whether either key property or
				// the parent constructor has been assigned.
				return m_hasJournalEntryLYKeyBeenSet || m_hasJournalEntryLYKeyBeenSet;
			}
		}


		/// <summary>
		/// Appends parameters to the given command and clauses to the given
		/// string builder.
		/// </summary>
		/// <param name="command">The command to which to add parameters.</param>
		/// <param name="builder">The builder to which to add clauses.</param>
		/// <param name="isFirstClause">If true, this method is being asked to
		/// add the first clause of a WHERE-clause.</param>
		public override void AppendToWhereClause(IDbCommand command, System.Text.StringBuilder builder, bool isFirstClause)
		{
			// Nothing is appended when no key was set, so an unparented source adds no filter and
			// leaves the builder and command unchanged.
			if (m_hasJournalEntryLYKeyBeenSet)
			{
				if (!isFirstClause)
				{
					// When other clauses come first, the two key tests are wrapped in parentheses
					// so they join the earlier text as one AND term.
					builder.Append(" AND (");
				}

				builder.Append(" lJEntId = ?lJEntId");
				// The parameter names here must match the placeholders in the clause text; each
				// call adds parameters, so calling twice on one command repeats them.
				EntityDLO.AddParameter(command, false, "?lJEntId", DbType.Int32, m_jEntIdJournalEntryLY);
				builder.Append(" AND");
				builder.Append(" lCompId = ?lCompId");
				EntityDLO.AddParameter(command, false, "?lCompId", DbType.Int32, m_compIdJournalEntryLY);
				if (!isFirstClause)
				{
					builder.Append(")");
				}
			}
		}

		/// <summary>
		/// Returns all the given data that this data source is responsible for
		/// retrieving.
		/// </summary>
		/// <param name="filter">An EntitySortOrder that indicates what fields
		/// to sort the returned DHOs by.</param>
		/// <returns>The DHOs (EntityDHOs) this data source is responsible for
		/// returning.  If none could be found, an empty enumerable is returned.</returns>
		public override IEnumerable GetAllData(EntitySortOrder filter)
		{
			IEnumerable allData = null;
			// A new parent has no stored children, so an empty list is returned without opening
			// the database.
			if (IsForNewParent)
			{
				allData = new ArrayList();
			}
			else
			{
				string[] keyColumns = null;
				KeyInfoBase key = null;
				if (IsJournalEntryLYParentSet)
				{
					keyColumns = new string[2];
					keyColumns[0] = "lJEntId";
					keyColumns[1] = "lCompId";
					// The key columns are listed in the same order as the key values: journal
					// entry id first, then company id.
					key = new KeyInfo<KeyInfoWrapper.JEntLYKey>(new KeyInfoWrapper.JEntLYKey(m_jEntIdJournalEntryLY, m_compIdJournalEntryLY));
				}

				if (key == null)
				{
					allData = base.GetAllData(filter);
				}
				else
				{
					try
					{
						// The operation is opened before loading and always released in the
						// finally block, even when the load throws.
						Operation.Open();
						allData = JEntTaxLYDLO.Instance.LoadChildrenOf(key, keyColumns, Operation);
					}
					finally
					{
						ReleaseOperation();
					}
				}
			}
			return allData;
		}
	}
}
