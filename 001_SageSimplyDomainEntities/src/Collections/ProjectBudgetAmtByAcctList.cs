using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
namespace Sage.Simply.Domain.Entities.Collections
{
	#region Collection Specific Using Statements
	using System;
    using System.Collections.Generic;
	using Sage.Simply.Domain.Entities;
	using Sage.Simply.DataAccess;
	using Sage.Simply.DataAccess.Collections;
	using SimplyDataTypes = Sage.Simply.DataTypes;
	using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	#endregion

	///<summary>
	///This object contains list of ProjBgtAcct.
	/// </summary>
	[BindableEntityList(typeof(ProjectBudgetAmtByAcct))]
	public class ProjectBudgetAmtByAcctList : SimplyEntityList
	{
		#region Constructors
		/// <summary>
		/// Used to create an empty ProjectBudgetAmtByAcctList.  Only usefull for building a narrow screen that basically uses it as a data 
		/// control to edit and save ProjBgtAcct child objects.
		/// </summary>
		public ProjectBudgetAmtByAcctList() : base(new EntityDHOList(new ProjectBudgetAmtByAcctDHODataSource()))
		{
		}
		
		/// <summary>
		/// Used by the domain classes only
		/// </summary>
		public ProjectBudgetAmtByAcctList(EntityDHOList dhos) : base(dhos)
		{
		}
		
		/// <summary>
		/// Use this constructor to build a customized filter out of bound forms.
		/// </summary>
		public ProjectBudgetAmtByAcctList(bool wantsPages, bool async) : this(new ProjectBudgetAmtByAcctDHODataSource(async), wantsPages)
		{
		}
		
		/// <summary>
		/// Called by CreateInstance.
		/// </summary>
		/// <param name="dataSource">Collection Source used to get DHOs</param>
		/// <param name="wantsPages">Indicates if this list wants paging set</param>
		public ProjectBudgetAmtByAcctList(ProjectBudgetAmtByAcctDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages)
		{
		}
		#endregion

		/// <summary>
		/// Transforms a dho into a ProjBgtAcct.  Also called by CreateInstance functions.
		/// </summary>
		/// <param name="dho">DHO used to convert into a ProjBgtAcct</param>
		/// <returns>ProjBgtAcct based on the contents of dho</returns>
		protected override Entity TransformDHO(EntityDHO dho)
		{
			// The cast throws if the list ever holds a DHO of another type. Each entity is
			// parented to this list under "Data" so its edits mark the list dirty.
			ProjectBudgetAmtByAcctDHO projBgtAcctDHO = (ProjectBudgetAmtByAcctDHO)dho;
			return new ProjectBudgetAmtByAcct(this, "Data", projBgtAcctDHO);
		}

		#region StandardMethods

		/// <summary>
		/// Add a project budget amount object.
		/// </summary>
		/// <param name="projectBudgetAmtByAcct"></param>
		public int Add(ProjectBudgetAmtByAcct projectBudgetAmtByAcct)
		{
			// The returned value is the position reported by the underlying list interface.
			return ListInterface.Add(projectBudgetAmtByAcct);
		}

		/// <summary>
		/// Remove a project budget amount object.
		/// </summary>
		/// <param name="projectBudgetAmtByAcct"></param>
		public void Remove(ProjectBudgetAmtByAcct projectBudgetAmtByAcct)
		{
			ListInterface.Remove(projectBudgetAmtByAcct);
		}
		
		/// <summary>
		/// Inserts a project budget amount object.
		/// </summary>
		/// <param name="index"></param>
		/// <param name="projectBudgetAmtByAcct"></param>
		public void Insert(int index, ProjectBudgetAmtByAcct projectBudgetAmtByAcct)
		{
			ListInterface.Insert(index, projectBudgetAmtByAcct);
		}

		/// <summary>
		/// Gets the index of a project budget amount object.
		/// </summary>
		/// <param name="projectBudgetAmtByAcct"></param>
		/// <returns></returns>
		public int IndexOf(ProjectBudgetAmtByAcct projectBudgetAmtByAcct)
		{
			// The cast to Entity makes this call the base overload instead of recursing into this
			// method.
			return IndexOf((Entity)projectBudgetAmtByAcct);
		}

		/// <summary>
		/// Indicates if a project budget amount object exists.
		/// </summary>
		/// <param name="projectBudgetAmtByAcct"></param>
		/// <returns></returns>
		public bool Contains(ProjectBudgetAmtByAcct projectBudgetAmtByAcct)
		{
			// The same cast routes to the base Contains and avoids calling itself.
			return Contains((Entity)projectBudgetAmtByAcct);
		}
		
		/// <summary>
		/// Copies array of project budget amount to the collection.
		/// </summary>
		/// <param name="array"></param>
		/// <param name="startIndex"></param>
		public void CopyTo(ProjectBudgetAmtByAcct[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}
		
		/// <summary>
		/// Gets a project budget amount object based on its key.
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public ProjectBudgetAmtByAcct GetByKey(KeyInfoWrapper.PrjBgtAKey key)
		{
			// The key is wrapped into KeyInfo to match how the keyed list indexes its entries.
			// Whether a missing key returns null or throws depends on that indexer.
			return (ProjectBudgetAmtByAcct)KeyedDataListInterface[new KeyInfo<KeyInfoWrapper.PrjBgtAKey>(key)];
		}

		#region Properties
		/// <summary>
		/// Accesses contents of the list by index.
		/// </summary>
		public ProjectBudgetAmtByAcct this[int index]
		{
			get { return (ProjectBudgetAmtByAcct)ListInterface[index]; }
			// Assignment goes through the untyped list interface, so change tracking and binding
			// notifications are whatever that interface provides.
			set { ListInterface[index] = value; }
		}
		#endregion

		/// <summary>
		/// Used by the code generated subclass.
		/// </summary>
		protected override EntityDLO DLO
		{
			// Loading and saving for the list go through the single shared DLO instance.
			get { return ProjectBudgetAmtByAcctDLO.Instance; }
		}
		#endregion
	}
}
