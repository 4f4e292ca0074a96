namespace Sage.Simply.Domain.Entities.Collections
{
	using System;
	using Sage.Simply.DataAccess;
	using Sage.Simply.DataAccess.Collections;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataTypes;
	
	/// <summary>
	/// Typed collection of ReportGroup.
	/// </summary>
	[BindableEntityList(typeof(ReportGroup))]
	public class ReportGroupList : SimplyEntityList
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ReportGroupList"/> class.
		/// </summary>
		public ReportGroupList() :
			base(new EntityDHOList(new ReportGroupDHODataSource()))
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ReportGroupList"/> class.
		/// </summary>
		/// <param name='dhos'>An instance of EntityDHOList that is used to
		///     back this entity list.</param>	
		public ReportGroupList(EntityDHOList dhos) : base(dhos)
		{
		}
	
		/// <summary>
		/// Initializes a new instance of the <see cref="ReportGroupList"/> class.
		/// </summary>
		/// <param name='wantsPages'>True to load data using pages that allow for loading
		/// huge amounts of data in very little time.</param>
		/// <param name="async">True to use asynchronous loading</param>
		public ReportGroupList(bool wantsPages, bool async) : this(new ReportGroupDHODataSource(async), wantsPages)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ReportGroupList"/> class.
		/// </summary>
		/// <param name='dataSource'>An instance of an EntityDHO CollectionDataSource that is used
		/// to populate this ReportGroupList.</param>
		/// <param name='wantsPages'>True to load data using pages that allow for loading
		/// huge amounts of data in very little time.</param>		
		public ReportGroupList(ReportGroupDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages)
		{
		}

		/// <summary>
		/// Associate an entity to this list by creating a new object
		/// embedding the DHO in it.
		/// </summary>
		/// <param name='dho'>DHO to transform into an entity and associate
		/// with this list.</param>
		protected override Entity TransformDHO(EntityDHO dho)
		{
			// Each DHO from the data source becomes a new ReportGroup with this list as parent and
			// "Data" as the property name. The cast throws if the source yields another DHO type.
			ReportGroupDHO ReportGroupDHO = (ReportGroupDHO)dho;
			return new ReportGroup(this, "Data", ReportGroupDHO);
		}

		/// <summary>
		/// Add a new ReportGroup to the collection.
		/// </summary>
		/// <param name='reportGroup'>The ReportGroup to add.
		/// </param>
		/// <returns>The index of the new ReportGroup.</returns>
		public Int32 Add(ReportGroup reportGroup)
		{
			// The returned index comes from ListInterface, the same view the indexer and Insert
			// use.
			return ListInterface.Add(reportGroup);
		}

		/// <summary>
		/// Remove the specified ReportGroup from the ReportGroupList.
		/// </summary>
		/// <param name='reportGroup'>
		/// The ReportGroup to be removed from the ReportGroupList.
		/// </param>
		public void Remove(ReportGroup reportGroup)
		{
			ListInterface.Remove(reportGroup);
		}

		/// <summary>
		/// Add a new ReportGroup to the collection.
		/// </summary>
		/// <param name='index'>The index at which to insert the
		/// new ReportGroup.</param>
		/// <param name='reportGroup'>The ReportGroup instance
		/// to insert before the specified index.</param>
		public void Insert(Int32 index, ReportGroup reportGroup)
		{
			// index follows the list semantics of ListInterface; the entity is placed before the
			// item currently at index.
			ListInterface.Insert(index, reportGroup);
		}

		/// <summary>
		/// Searches for the specified ReportGroup and
		/// returns the zero-based index of the first occurrence within the entire ReportGroupList.
		/// </summary>
		/// <param name="reportGroup">
		/// The ReportGroup to search for.
		/// </param> 
		/// <returns>
		/// Returns the zero-based index of the first occurrence of a ReportGroup
		/// within the entire ReportGroupList, if found, otherwise, returns -1.
		/// </returns>
		public Int32 IndexOf(ReportGroup reportGroup)
		{
			return base.IndexOf(reportGroup);
		}

		/// <summary>
		/// Searches for the specified ReportGroup and
		/// returns true if it contains the ReportGroup.
		/// </summary>
		/// <param name="reportGroup">
		/// The ReportGroup to search for.
		/// </param> 
		/// <returns>
		/// Returns true if the list contains the ReportGroup.
		/// </returns>
		public Boolean Contains(ReportGroup reportGroup)
		{
			return base.Contains(reportGroup);
		}

		/// <summary>
		/// Copies the entire ReportGroupList to a one-dimensional ReportGroup array, starting
		/// at the specified index of the target array.
		/// </summary>
		/// <param name="array">The one-dimensional array that is the destination of
		/// the elements copied from ReportGroupList. The array
		/// must have zero-based indexing.</param>
		/// <param name="startIndex">The zero-based index in Array at which copying
		/// begins.
		/// </param>
		public void CopyTo(ReportGroup[] array, Int32 startIndex)
		{
			// The array needs room for every entity from startIndex onward, so its length must be
			// at least startIndex plus the list count.
			ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// Gets the element with the specified key.
		/// </summary>
		public ReportGroup GetByKey(Int32 key)
		{
			// The lookup wraps the value in KeyInfo<Int32>, matching the key type ReportGroup
			// uses, so the value must equal the entity's ID.
			return (ReportGroup)KeyedDataListInterface[new KeyInfo<Int32>(key)];
		}

		/// <summary>
		/// Gets or sets the element at the specified index.
		/// </summary>
		public new ReportGroup this[Int32 index]
		{
			// The getter casts to ReportGroup; the setter stores whatever entity is passed through
			// ListInterface.
			get { return (ReportGroup)ListInterface[index]; }
			set { ListInterface[index] = value; }
		}

		#region Overriden Properties

		/// <summary>
		/// Get an instance of the Data Layer Object (DLO) for this entity.
		/// </summary>
		protected override EntityDLO DLO
		{
			get
			{
				// The list and ReportGroup both return ReportGroupDLO.Instance, so the list's
				// reads and writes go through the same data layer object as the entity's.
				return ReportGroupDLO.Instance;
			}
		}

		#endregion
	}
}
