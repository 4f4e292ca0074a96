namespace Sage.Simply.DataAccess.Collections
{
	using System;
	using System.Collections;
	using System.Data;
	using System.Text;

	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;

	/// <summary>
	/// Data Source to return ProjectBudgets for a Parent Project.
	/// </summary>
	public class ProjectBudgetAmtDHODataSource : SimplyDHODataSource
	{
		#region Private Vars
		/// <summary>
		/// The parent id is 0 until it is set. A 0 together with the set flag means the parent
		/// project has not been saved yet.
		/// </summary>
		private int m_prjIdProject = 0;
		private bool m_hasProjectKeyBeenSet;
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public ProjectBudgetAmtDHODataSource() : this(false)
		{}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="async">Whether to load the data asynchronously or not.</param>
		public ProjectBudgetAmtDHODataSource(bool async) : base(async)
		{}
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="parent">Parent Project of the budget amounts.</param>
		public ProjectBudgetAmtDHODataSource(ProjectDHO parent) : this(parent, false)
		{}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="parent">Parent Project of the budget amounts.</param>
		/// <param name="async">Whether to load the data asynchronously or not.</param>
		public ProjectBudgetAmtDHODataSource(ProjectDHO parent, bool async) : this(async)
		{
			// Takes the project id as it is now; a later change to parent.ID is not seen here.
			m_prjIdProject = parent.ID;
			m_hasProjectKeyBeenSet = true;
		}
	
		/// <summary>
		/// <see cref="SimplyDHODataSource.ItemType"/>
		/// </summary>
		protected override Type ItemType
		{
			get{return typeof(ProjectBudgetAmtDHO);}
		}

		/// <summary>
		/// <see cref="SimplyDHODataSource.DLO"/>
		/// </summary>
		protected override EntityDLO DLO 
		{
			get{return ProjectBudgetAmtDLO.Instance;}
		}
		#region Parent Ids
		
		/// <summary>
		/// Gets or sets the Parent ProjectId
		/// </summary>
        public int ProjectIdProject
		{
			get{return m_prjIdProject;}
			set
			{
				// Any assignment, including 0, counts as having a parent.
				m_prjIdProject = value;
				m_hasProjectKeyBeenSet = true;
			}
		}

		/// <summary>
		/// Is ProjectId set?
		/// </summary>
		public bool IsProjectParentSet
		{
			get{return m_hasProjectKeyBeenSet;}
		}

		/// <summary>
		/// <see cref="ManagedCollection.IsForNewParent"/>
		/// </summary>
		public override bool IsForNewParent
		{
			// A parent that is set but has id 0 has no stored children, so loading is skipped.
			get{return IsProjectParentSet && m_prjIdProject == 0;}
		}

		/// <summary>
		/// <see cref="ManagedCollection.HasAParent"/>
		/// </summary>
		public override bool HasAParent
		{
			get{return IsProjectParentSet;}
		}

		/// <summary>
		/// <see cref="CollectionDataSource.AppendToWhereClause"/>
		/// </summary>
		public override void AppendToWhereClause(IDbCommand command, StringBuilder builder, bool isFirstClause)
		{
			//Make sure we have a parent id to do this with.
			if(IsProjectParentSet)
			{
				//Do we need an AND clause here?
				if(!isFirstClause) 
					builder.Append(" AND (");

				// Adds the project filter only when a parent is set. Without the flag, the query
				// is not limited to one project.
				builder.Append(" lPrjId = ?lPrjId");
				EntityDLO.AddParameter(command, false, "?lPrjId", DbType.Int32, m_prjIdProject);

				//Again, appropriate AND clauses.
				if(!isFirstClause) 
					builder.Append(")");
			}
		}
		#endregion

		/// <summary>
		/// <see cref="CollectionDataSource.GetAllData"/>
		/// </summary>
		public override IEnumerable GetAllData(EntitySortOrder filter)
		{
			//Return no data if we are for a new Parent.
			IEnumerable data = null;
			// Returns an empty list instead of querying when the parent is unsaved.
			if(IsForNewParent) data = new ArrayList();

			//Handle DHO parents if it is all loaded.
			else
			{				
                string[]						keyInfoColumns	= null;
                KeyInfoBase						keyInfo		= null;
                if(IsProjectParentSet)
                {
                    keyInfoColumns = new string []{"lPrjId"};
                    keyInfo = new KeyInfo<int>(m_prjIdProject);
                }

                if(keyInfo != null)
				{
					try
					{
						// The operation is released in finally, so a failed load does not leave it
						// held.
						Operation.Open();
						// Loads through ProjectBudgetAmtDLO with a single lPrjId key column, which
						// differs from the five-part key of the by-account mapper.
						data = ProjectBudgetAmtDLO.Instance.LoadChildrenOf(keyInfo, keyInfoColumns, Operation);
					}
					finally
					{
						ReleaseOperation();
					}
				}

				//No parents to support loading this way, so just load regularly
				else data = base.GetAllData(filter);
			}

			//Done
			return data;
		}
	}
}
