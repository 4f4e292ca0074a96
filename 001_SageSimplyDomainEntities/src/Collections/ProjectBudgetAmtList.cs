using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	/// This collects ProjectBudgetAmts.
	/// </summary>
	[BindableEntityList(typeof(ProjectBudgetAmt))]
	public class ProjectBudgetAmtList : SimplyEntityList
	{
		#region constructors
		/// <summary>
		/// Makes a ProjectBudgetAmtList that makes its own DHO collection to work from.
		/// </summary>
		public ProjectBudgetAmtList()
			: base(
				new EntityDHOList(
					new ProjectBudgetAmtDHODataSource()))
		{
		}

		/// <summary>
		/// Constructor that takes a collectin of DHOs that the ProjectBudgetAmtList will set as its own collection
		/// /// </summary>
		/// <param name="dhos">____</param>
		public ProjectBudgetAmtList(EntityDHOList dhos) : base(dhos)
		{
		}

		/// <summary>
		/// Makes a ProjectBudgetAmtList that makes its own DHO collection to work from.
		/// </summary>
		/// <param name="wantsPages">If it should use paging</param>
		/// <param name="async">If it is Asynchronous</param>
		public ProjectBudgetAmtList(bool wantsPages, bool async)
			: this(new ProjectBudgetAmtDHODataSource(async), wantsPages)
		{
		}

		/// <summary>
		/// Makes a ProjectBudgetAmtList that makes its own DHO collection to work from and optionally turns on paging
		/// </summary>
		/// <param name="dataSource">The data source for the ProjectBudgetAmtList</param>
		/// <param name="wantsPages">If it should use paging</param>
		public ProjectBudgetAmtList(ProjectBudgetAmtDHODataSource dataSource, bool wantsPages)
			: base(new EntityDHOList(dataSource), wantsPages)
		{
		}
		#endregion constructors

		/// <summary>
		/// This is used by LoadedFromQSImp for transforming DHOs in the DHO collecitons into Entities that this 
		/// Entity collection will manage.
		/// </summary>
		/// <param name="dho"></param>
		/// <returns></returns>
		protected override Entity TransformDHO(EntityDHO dho)
		{
			// The cast throws if the data source hands back any other DHO type.
			ProjectBudgetAmtDHO budgetDHO = (ProjectBudgetAmtDHO) dho;

			// Each entity is created with this list as its owner and "Data" as the name it is
			// registered under.
			return new ProjectBudgetAmt(this, "Data", budgetDHO);
		}

		/// <summary>
		/// Used to make the ProjectBudgetAmts resolve their parentage
		/// </summary>
		/// <param name="parent"></param>
		protected override void ResolveMyParentRelationships(Entity parent)
		{
			// Assumes DataSource is an EntityDHOList backed by a ProjectBudgetAmtDHODataSource;
			// any other source makes these casts throw.
			EntityDHOList dhosToAlter = (EntityDHOList) DataSource;
			ProjectBudgetAmtDHODataSource budgetDataSource = (ProjectBudgetAmtDHODataSource) dhosToAlter.DataSource;
			// Only a Project parent narrows the source by project ID; any other parent leaves the
			// filter as it was.
			if (parent is Project)
			{
				Project theProj = (Project) parent;
				budgetDataSource.ProjectIdProject = theProj.ID;
			}
		}

		/// <summary>
		/// Adds an ProjectBudgetAmt to the collection.
		/// </summary>
		/// <param name="projectBudgetAmt"></param>
		public int Add(ProjectBudgetAmt projectBudgetAmt)
		{
			return ListInterface.Add(projectBudgetAmt);
		}

		/// <summary>
		/// Removes a ProjectBudgetAmt from a collection.
		/// </summary>
		/// <param name="projectBudgetAmt"></param>
		public void Remove(ProjectBudgetAmt projectBudgetAmt)
		{
			ListInterface.Remove(projectBudgetAmt);
		}

		/// <summary>
		/// Inserts a ProjectBudgetAmt into a specific index in the Collection.  This is used by the UI as they reorder the grids.
		/// </summary>
		/// <param name="index"></param>
		/// <param name="projectBudgetAmt"></param>
		public void Insert(int index, ProjectBudgetAmt projectBudgetAmt)
		{
			ListInterface.Insert(index, projectBudgetAmt);
		}

		/// <summary>
		/// Finds the index in of the ProjectBudgetAmt in the collection
		/// </summary>
		/// <param name="projectBudgetAmt"></param>
		/// <returns></returns>
		public int IndexOf(ProjectBudgetAmt projectBudgetAmt)
		{
			// Cast to Entity so the call goes to the base overload instead of recursing into this
			// one.
			return IndexOf((Entity)projectBudgetAmt);
		}

		/// <summary>
		/// Determines whether an ProjectBudgetAmt is in the collection.
		/// </summary>
		/// <param name="projectBudgetAmt"></param>
		/// <returns></returns>
		public bool Contains(ProjectBudgetAmt projectBudgetAmt)
		{
			// Cast to Entity for the same reason: it routes to the base Contains rather than back
			// to this method.
			return Contains((Entity) projectBudgetAmt);
		}

		/// <summary>
		/// Copies the ProjectBudgetAmts from the collection to an array.
		/// </summary>
		/// <param name="array"></param>
		/// <param name="startIndex"></param>
		public void CopyTo(ProjectBudgetAmt[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// For the budget amounts, we require a Get-by-key because that is how they are Edited on the screen.
		/// However, they are just "CRUD" entities, and can be thought of as a simple list or table.
		/// There should not be any need to use the parent-child relationships among other entities
		/// provided by the bulk of the Simply domain.
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public ProjectBudgetAmt GetByKey(KeyInfoWrapper.BgtPrjKey key)
		{
			// Lookup goes through the keyed interface with the budget-project key; the cast
			// assumes every stored item is a ProjectBudgetAmt.
			return (ProjectBudgetAmt)KeyedDataListInterface[new KeyInfo<KeyInfoWrapper.BgtPrjKey>(key)];
		}
		/// <summary>
		/// Returns the ProjectBudgetAmt at a specific index, or sets the ProjectBudgetAmt at specific index.
		/// </summary>
		public ProjectBudgetAmt this[int index]
		{
			get { return (ProjectBudgetAmt) ListInterface[index]; }
			// The setter takes no type check; any value passes straight to the underlying list.
			set { ListInterface[index] = value; }
		}

		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
		{
			get
			{
				// Every list shares the single ProjectBudgetAmtDLO instance.
				return ProjectBudgetAmtDLO.Instance;
			}
		}
	}
}
