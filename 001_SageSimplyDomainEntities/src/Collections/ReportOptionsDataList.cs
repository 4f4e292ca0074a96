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
	/// Typed collection of ReportOptionsData.
	/// </summary>
	[BindableEntityList(typeof(ReportOptionsData))]
	public class ReportOptionsDataList : SimplyEntityList
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ReportOptionsDataList"/> class.
		/// </summary>
		public ReportOptionsDataList() :
			base(new EntityDHOList(new ReportOptionsDataDHODataSource()))
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ReportOptionsDataList"/> class.
		/// </summary>
		/// <param name='dhos'>An instance of EntityDHOList that is used to
		///     back this entity list.</param>	
		public ReportOptionsDataList(EntityDHOList dhos) : base(dhos)
		{
		}
	
		/// <summary>
		/// Initializes a new instance of the <see cref="ReportOptionsDataList"/> class.
		/// </summary>
		/// <param name='wantsPages'>True to load data using pages that allow for loading
		/// huge amounts of data in very little time.</param>
		/// <param name="async">True to use asynchronous loading</param>
		public ReportOptionsDataList(bool wantsPages, bool async) : this(new ReportOptionsDataDHODataSource(async), wantsPages)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ReportOptionsDataList"/> class.
		/// </summary>
		/// <param name='dataSource'>An instance of an EntityDHO CollectionDataSource that is used
		/// to populate this ReportOptionsDataList.</param>
		/// <param name='wantsPages'>True to load data using pages that allow for loading
		/// huge amounts of data in very little time.</param>		
		public ReportOptionsDataList(ReportOptionsDataDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages)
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
			// Each DHO becomes a new ReportOptionsData with this list as parent and "Data" as the
			// property name. The cast throws if the data source yields another DHO type.
			ReportOptionsDataDHO ReportOptionsDataDHO = (ReportOptionsDataDHO)dho;
			return new ReportOptionsData(this, "Data", ReportOptionsDataDHO);
		}

		/// <summary>
		/// Add a new ReportOptionsData to the collection.
		/// </summary>
		/// <param name='reportOptionsData'>The ReportOptionsData to add.
		/// </param>
		/// <returns>The index of the new ReportOptionsData.</returns>
		public Int32 Add(ReportOptionsData reportOptionsData)
		{
			// The returned index comes from ListInterface, the same view the indexer and Insert
			// use.
			return ListInterface.Add(reportOptionsData);
		}

		/// <summary>
		/// Remove the specified ReportOptionsData from the ReportOptionsDataList.
		/// </summary>
		/// <param name='reportOptionsData'>
		/// The ReportOptionsData to be removed from the ReportOptionsDataList.
		/// </param>
		public void Remove(ReportOptionsData reportOptionsData)
		{
			ListInterface.Remove(reportOptionsData);
		}

		/// <summary>
		/// Add a new ReportOptionsData to the collection.
		/// </summary>
		/// <param name='index'>The index at which to insert the
		/// new ReportOptionsData.</param>
		/// <param name='reportOptionsData'>The ReportOptionsData instance
		/// to insert before the specified index.</param>
		public void Insert(Int32 index, ReportOptionsData reportOptionsData)
		{
			// The entity is placed before the item currently at index, following ListInterface.
			ListInterface.Insert(index, reportOptionsData);
		}

		/// <summary>
		/// Searches for the specified ReportOptionsData and
		/// returns the zero-based index of the first occurrence within the entire ReportOptionsDataList.
		/// </summary>
		/// <param name="reportOptionsData">
		/// The ReportOptionsData to search for.
		/// </param> 
		/// <returns>
		/// Returns the zero-based index of the first occurrence of a ReportOptionsData
		/// within the entire ReportOptionsDataList, if found, otherwise, returns -1.
		/// </returns>
		public Int32 IndexOf(ReportOptionsData reportOptionsData)
		{
			// IndexOf and Contains go through the base class, while Add, Remove and Insert go
			// through ListInterface.
			return base.IndexOf(reportOptionsData);
		}

		/// <summary>
		/// Searches for the specified ReportOptionsData and
		/// returns true if it contains the ReportOptionsData.
		/// </summary>
		/// <param name="reportOptionsData">
		/// The ReportOptionsData to search for.
		/// </param> 
		/// <returns>
		/// Returns true if the list contains the ReportOptionsData.
		/// </returns>
		public Boolean Contains(ReportOptionsData reportOptionsData)
		{
			return base.Contains(reportOptionsData);
		}

		/// <summary>
		/// Copies the entire ReportOptionsDataList to a one-dimensional ReportOptionsData array, starting
		/// at the specified index of the target array.
		/// </summary>
		/// <param name="array">The one-dimensional array that is the destination of
		/// the elements copied from ReportOptionsDataList. The array
		/// must have zero-based indexing.</param>
		/// <param name="startIndex">The zero-based index in Array at which copying
		/// begins.
		/// </param>
		public void CopyTo(ReportOptionsData[] array, Int32 startIndex)
		{
			// The array needs room for every entity from startIndex onward, so its length must be
			// at least startIndex plus the list count.
			ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// Gets the element with the specified key.
		/// </summary>
		public ReportOptionsData GetByKey(Int32 key)
		{
			// The key is always built as KeyInfo<Int32>, so lookups only match records whose key
			// is a single Int32.
			return (ReportOptionsData)KeyedDataListInterface[new KeyInfo<Int32>(key)];
		}

		/// <summary>
		/// Gets or sets the element at the specified index.
		/// </summary>
		public new ReportOptionsData this[Int32 index]
		{
			// The getter casts to ReportOptionsData and throws if another entity type was stored
			// at that index.
			get { return (ReportOptionsData)ListInterface[index]; }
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
				// The list returns ReportOptionsDataDLO.Instance, the same data layer object used
				// for ReportOptionsData records.
				return ReportOptionsDataDLO.Instance;
			}
		}

		#endregion
	}
}
