namespace Sage.Simply.Domain.Entities.Collections
{
	
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;

	using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

	using Sage.Simply.DataAccess;
	using Sage.Simply.DataAccess.Collections;
    
	/// <summary>
	/// This is a collection of <see cref="ITLULiP"/> objects that can be accessed as a list.
	/// </summary>
	[BindableEntityList(typeof(ITLULiP))]
	public class ITLULiPList : SimplyEntityList
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public ITLULiPList() 
				: base(new EntityDHOList(new ITLULiPDHODataSource())) 
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public ITLULiPList(EntityDHOList dhos) : base(dhos) 
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="wantsPages">Whether or not pages are wanted in the datasource.</param>
		/// <param name="async">Whether queries should be asynchronous.</param>
		public ITLULiPList(
			bool wantsPages, 
			bool async)
				: this (new ITLULiPDHODataSource(async),
			wantsPages) 
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="dataSource">The datasource to use.</param>
		/// <param name="wantsPages">Whether or not pages are wanted in the datasource.</param>
		public ITLULiPList(ITLULiPDHODataSource dataSource, bool wantsPages)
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
			// The cast throws if the data source yields any DHO other than an ITLULiPDHO, so this
			// list must only be built over an ITLULiP data source.
			ITLULiPDHO entityDHO = (ITLULiPDHO) dho;
			// Every item is created with this list as parent under "Data", so changes to an item
			// propagate up through the list's change tracking.
			return new ITLULiP(this, "Data", entityDHO);
		}
		
		/// <summary>
		/// Adds an <see cref="ITLULiP"/> to this list.
		/// </summary>
		/// <param name="iTLULiP">The value to add.</param>
		/// <returns>The index for the newly added item.</returns>
		public int Add(ITLULiP iTLULiP)
		{
			// Routed through the untyped list interface so base add handling and change
			// notification run.
			return ListInterface.Add(iTLULiP);
		}

		/// <summary>
		/// Removes an <see cref="ITLULiP"/> from the list.
		/// </summary>
		/// <param name="iTLULiP">The value to remove.</param>
		public void Remove(ITLULiP iTLULiP)
		{
			ListInterface.Remove(iTLULiP);
		}

		/// <summary>
		/// Inserts an Item at the specified Index position.
		/// </summary>
		/// <param name="index">Where to insert it.</param>
		/// <param name="iTLULiP">The value to insert.</param>
		public void Insert(int index, ITLULiP iTLULiP)
		{
			ListInterface.Insert(index, iTLULiP);
		}

		/// <summary>
		/// Gets the index of the specified value.
		/// </summary>
		/// <param name="iTLULiP">The value to look for.</param>
		/// <returns>The index or -1 if it is not present.</returns>
		public int IndexOf(ITLULiP iTLULiP)
		{
			return base.IndexOf(iTLULiP);
		}

		/// <summary>
		/// Checks for the existence of the given Item.
		/// </summary>
		/// <param name="iTLULiP">The value to look for.</param>
		/// <returns>True is it exists, false otherwise.</returns>
		public bool Contains(ITLULiP iTLULiP)
		{
			return base.Contains(iTLULiP);
		}

		/// <summary>
		/// Copies the given elements to the given array starting at the given index.
		/// </summary>
		/// <param name="array">The array to copy to.</param>
		/// <param name="startIndex">The start index.</param>
		public void CopyTo(ITLULiP[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// Gets an object from this list by its key.  May return null.
		/// </summary>
		/// <param name="key">The key.</param>
		/// <returns>The object corresponding to the given key.</returns>
		public ITLULiP GetByKey(Sage.Simply.DataAccess.KeyInfoWrapper.ITLULiPKey key)
		{	
			// The key is the three-part ITLULiPKey wrapped in KeyInfo, so all three parts must
			// match; a partial match finds nothing and null is returned.
			return (ITLULiP) KeyedDataListInterface[new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.ITLULiPKey>(key)];
		}
		#endregion

		#region Properties

		/// <summary>
		/// Indexer for this collection.
		/// </summary>
		public ITLULiP this[int index]
		{
			// Assumes every stored item is an ITLULiP; anything else added through the untyped
			// interface makes this cast throw.
			get { return (ITLULiP) ListInterface[index]; }
			set { ListInterface[index] = value; }
		}

		/// <summary>
		/// Retrieves the DLO that this list wraps.
		/// </summary>
		protected override EntityDLO DLO
		{
			// Shares the same singleton DLO the ITLULiP entity uses, so list and entity act on one
			// table.
			get { return ITLULiPDLO.Instance; }
		}
		#endregion
	}
}
