namespace Sage.Simply.Domain.Entities.Collections
{
	
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;

	using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

	using Sage.Simply.DataAccess;
	using Sage.Simply.DataAccess.Collections;
    
	/// <summary>
	/// This is a collection of <see cref="ITLU"/> objects that can be accessed as a list.
	/// </summary>
	[BindableEntityList(typeof(ITLU))]
	public class ITLUList : SimplyEntityList
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public ITLUList() 
				: base(new EntityDHOList(new ITLUDHODataSource())) 
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public ITLUList(EntityDHOList dhos) : base(dhos) 
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="wantsPages">Whether or not pages are wanted in the datasource.</param>
		/// <param name="async">Whether queries should be asynchronous.</param>
		public ITLUList(
			bool wantsPages, 
			bool async)
				: this (new ITLUDHODataSource(async),
			wantsPages) 
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="dataSource">The datasource to use.</param>
		/// <param name="wantsPages">Whether or not pages are wanted in the datasource.</param>
		public ITLUList(ITLUDHODataSource dataSource, bool wantsPages)
				: base(new EntityDHOList(dataSource), wantsPages) 
		{
		}
		#endregion

		#region Methods
		/// <summary>
		/// Returns the whole business object from the DHO that has been passed in.
		/// </summary>
		/// <param name="dho">The DHO that the business object wraps.</param>
		/// <returns>A business object corresponding to the given DHO.</returns>
		protected override Entity TransformDHO(EntityDHO dho) 
		{
			// The cast throws InvalidCastException if the data source hands back any DHO other
			// than an ITLUDHO, so the list's data source and entity type must stay matched.
			ITLUDHO entityDHO = (ITLUDHO) dho;
			// Each wrapped entity gets this list as its change-tracking parent under the property
			// name "Data", so edits to an item are reported through the list.
			return new ITLU(this, "Data", entityDHO);
		}
		
		/// <summary>
		/// Adds an <see cref="ITLU"/> to this list.
		/// </summary>
		/// <param name="iTLU">The value to add.</param>
		/// <returns>The index for the newly added item.</returns>
		public int Add(ITLU iTLU)
		{
			// Goes through the untyped list interface, so the base list's add handling and change
			// notification apply.
			return ListInterface.Add(iTLU);
		}

		/// <summary>
		/// Removes an <see cref="ITLU"/> from the list.
		/// </summary>
		/// <param name="iTLU">The value to remove.</param>
		public void Remove(ITLU iTLU)
		{
			ListInterface.Remove(iTLU);
		}

		/// <summary>
		/// Inserts an Item at the specified Index position.
		/// </summary>
		/// <param name="index">Where to insert it.</param>
		/// <param name="iTLU">The value to insert.</param>
		public void Insert(int index, ITLU iTLU)
		{
			ListInterface.Insert(index, iTLU);
		}

		/// <summary>
		/// Gets the index of the specified value.
		/// </summary>
		/// <param name="iTLU">The value to look for.</param>
		/// <returns>The index or -1 if it is not present.</returns>
		public int IndexOf(ITLU iTLU)
		{
			return base.IndexOf(iTLU);
		}

		/// <summary>
		/// Checks for the existence of the given Item.
		/// </summary>
		/// <param name="iTLU">The value to look for.</param>
		/// <returns>True is it exists, false otherwise.</returns>
		public bool Contains(ITLU iTLU)
		{
			return base.Contains(iTLU);
		}

		/// <summary>
		/// Copies the given elements to the given array starting at the given index.
		/// </summary>
		/// <param name="array">The array to copy to.</param>
		/// <param name="startIndex">The start index.</param>
		public void CopyTo(ITLU[] array, int startIndex)
		{
			// Copies into an ITLU array; an index or length that does not fit the array fails
			// inside the list interface.
			ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// Gets an object from this list by its key.  May return null.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <returns>The object corresponding to the given key.</returns>
		public ITLU GetByKey(int key)
		{	
			// The int is wrapped in a KeyInfo<int> because the keyed interface looks items up by
			// key object; the result is null when no item has that key.
			return (ITLU) KeyedDataListInterface[new KeyInfo<int>(key)];
		}
		#endregion

		#region Properties

		/// <summary>
		/// Indexer for this collection.
		/// </summary>
		public ITLU this[int index]
		{
			// The cast assumes every stored item is an ITLU; an item of another type placed
			// through the untyped interface makes this getter throw.
			get { return (ITLU) ListInterface[index]; }
			set { ListInterface[index] = value; }
		}

		/// <summary>
		/// Retrieves the DLO that this list wraps.
		/// </summary>
		protected override EntityDLO DLO
		{
			// Lists and entities of one type share the same singleton DLO, so both reach the same
			// table.
			get { return ITLUDLO.Instance; }
		}
		#endregion
	}
}
