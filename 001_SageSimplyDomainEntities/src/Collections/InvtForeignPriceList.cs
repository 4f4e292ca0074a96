namespace Sage.Simply.Domain.Entities.Collections
{
	using System;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;

	using Sage.Simply.DataAccess;
	using Sage.Simply.DataAccess.KeyInfoWrapper;
	using Sage.Simply.DataAccess.Collections;

	/// <summary>
	/// A strongly typed collection of InvtForeignPrice objects.
	/// </summary>
	[BindableEntityList(typeof(InvtForeignPrice))]
	public  class InvtForeignPriceList : SimplyEntityList
	{
		/// <summary>
		/// Constructs a list containing all InvtForeignPrice entities.
		/// </summary>
		public InvtForeignPriceList () : base (new EntityDHOList(new InvtForeignPriceDHODataSource()))
		{

		}

		/// <summary>
		/// Constructs a list containing a set of entities that satisfies a list of DHOs.
		/// </summary>
		/// <param name="dhos">The DHOs that satisfy a query</param>
		public InvtForeignPriceList (EntityDHOList dhos) : base(dhos)
		{

		}

		/// <summary>
		/// Constructs a list containing InvtForeignPrice entities that satisfies a given query.
		/// </summary>
		/// <param name="wantsPages">Indicates paging should be enabled</param>
		/// <param name="async">Indicates asynchronous invocation</param>
		public InvtForeignPriceList(bool wantsPages, bool async) : this(new InvtForeignPriceDHODataSource(async), wantsPages)
		{

		}

		/// <summary>
		/// Constructs a list containing InvtForeignPrice entities that satisfies a given query.
		/// </summary>
		/// <param name="dataSource">Returns the data to create entities from</param>
		/// <param name="wantsPages">Indicates paging should be enabled</param>
		public InvtForeignPriceList(InvtForeignPriceDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages)
		{

		}

		/// <summary>
		/// Returns a new InvtForeignPrice entity based on the DHO specified.
		/// </summary>
		/// <param name="dho">The DHO on which to base the entity</param>
		/// <returns>The constructed InvtForeignPrice entity</returns>
		protected override Entity TransformDHO(EntityDHO dho)
		{
			// The cast assumes the data source yields only InvtForeignPriceDHO; any other DHO
			// throws InvalidCastException.
			InvtForeignPriceDHO invtForeignPriceDHO = (InvtForeignPriceDHO)dho;
			// Each entity is created as a child of this list under the property name "Data", so
			// changes to it are tracked through the list.
			return new InvtForeignPrice(this, "Data", invtForeignPriceDHO);
		}

		#region list and dictionary type members
		/// <summary>
		/// Adds an item to the list
		/// </summary>
		/// <param name="invtForeignPrice">The item to add</param>
		/// <returns>The index at which the item was added</returns>
		public int Add(InvtForeignPrice invtForeignPrice)
		{
			// Goes through the list interface rather than a typed store, so the base list's change
			// tracking applies.
			return ListInterface.Add(invtForeignPrice);
		}

		/// <summary>
		/// Removes an item from the list
		/// </summary>
		/// <param name="invtForeignPrice">The item to remove</param>
		public void Remove(InvtForeignPrice invtForeignPrice)
		{
			ListInterface.Remove(invtForeignPrice);
		}

		/// <summary>
		/// Inserts an item into the list
		/// </summary>
		/// <param name="index">The index for the insert</param>
		/// <param name="invtForeignPrice">The item to insert</param>
		public void Insert(int index, InvtForeignPrice invtForeignPrice)
		{
			ListInterface.Insert(index, invtForeignPrice);
		}

		/// <summary>
		/// Determines the index of the item
		/// </summary>
		/// <param name="invtForeignPrice">The item to search for</param>
		/// <returns>The index of the item in the list</returns>
		public int IndexOf(InvtForeignPrice invtForeignPrice)
		{
			// Typed overloads forward to the base list; they add compile-time typing only, with no
			// extra checks.
			return base.IndexOf(invtForeignPrice);
		}

		/// <summary>
		/// Determines whether the item is contained in the list
		/// </summary>
		/// <param name="invtForeignPrice">The item to search for</param>
		/// <returns>true if the item is contained in this list</returns>
		public bool Contains(InvtForeignPrice invtForeignPrice)
		{
			return base.Contains(invtForeignPrice);
		}

		/// <summary>
		/// Copies the content of the list to an array
		/// </summary>
		/// <param name="array">The array to copy the list into</param>
		/// <param name="startIndex">The index to start the copy at</param>
		public void CopyTo(InvtForeignPrice[] array, int startIndex)
		{
			// Copies into the typed array through the untyped list interface, so element typing is
			// checked when each item is stored.
			ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// Returns an InvtForeignPrice object from the list that has a InvFPrcKeyClass matching
		/// the specified InvFPrcKeyClass if one appears in the list.
		/// </summary>
		/// <param name="key">The primary key value to search for</param>
		/// <returns>The InvtForeignPrice entity if found in the list</returns>
		public InvtForeignPrice GetByKey(InvFPrcKey key)
		{
			// The key is wrapped in KeyInfo to match how the keyed list indexes its entries. The
			// result is cast to InvtForeignPrice.
			return (InvtForeignPrice)this.KeyedDataListInterface[new KeyInfo<InvFPrcKey>(key)];
		}

		/// <summary>
		/// Indexer allowing typed access and setting of an item in the list
		/// </summary>
		public InvtForeignPrice this[int index]
		{
			get
			{
				// The cast throws InvalidCastException if the slot holds anything other than an
				// InvtForeignPrice.
				return (InvtForeignPrice)ListInterface[index];
			}
			set
			{
				// Writes through the list interface, so replacing an item is tracked like Add and
				// Insert.
				ListInterface[index] = value;
			}
		}
		#endregion
		
		/// <summary>
		/// Returns a DLO with which instances of this entity can interact.
		/// </summary>
		protected override EntityDLO DLO
		{
			get
			{
				return InvtForeignPriceDLO.Instance;
			}
		}
	}
}
