using System;
using System.Data.SqlClient;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Utility;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections 
{
	/// <summary>
	/// Represents a list of shippers.
	/// </summary>
	[BindableEntityList(typeof(Shipper))]
	public class ShipperList : SimplyEntityList
	{
		/// <summary>
		/// Initializes an instance of shipper
		/// </summary>
		public ShipperList() 
			: base(new EntityDHOList(new ShipperDHODataSource()) ) 
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="dhos">The dhos</param>
		public ShipperList(EntityDHOList dhos) : base(dhos) { }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="wantsPages">If the retrieval should be done by pages or all at once</param>
		/// <param name="async">Indicator of wether query is or should be run asynchronously</param>
		public ShipperList(
			bool wantsPages, bool async) 
			: this(new ShipperDHODataSource(async), wantsPages) 
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="dataSource">The Data source to use in filling the list</param>
		/// <param name="wantsPages">If the retrieval should be done by pages or all at once</param>
		public ShipperList(
			ShipperDHODataSource dataSource, 
			bool wantsPages) 
			: base(new EntityDHOList(dataSource), wantsPages)
		{
		}

		/// <summary>
		/// Transforms the DHO object to the object that it wraps
		/// </summary>
		/// <param name="dho">The DHO/summary object to transform</param>
		/// <returns>The transformed object</returns>
		protected override Entity TransformDHO(EntityDHO dho) 
		{
			// The cast assumes the data source only yields ShipperDHO rows; any other DHO type
			// throws InvalidCastException here rather than producing a wrong entity.
			ShipperDHO myDHO = (ShipperDHO) dho;
			// Each wrapped shipper is created with this list as its change-tracking parent under
			// the property name "Data", so edits to an item are reported through the list.
			return new Shipper(this, "Data", myDHO);  
		}

		/// <summary>
		/// Adds an item to the list
		/// </summary>
		/// <param name="shipper">The item to add</param>
		/// <returns>Index of the added item.</returns>
		public int Add(Shipper shipper) 
		{
			 // Goes through ListInterface rather than a base overload so the add is handled by the
			 // base list's own storage and change tracking.
			 return ListInterface.Add(shipper);
		}

		/// <summary>
		/// Removes an item from the list
		/// </summary>
		/// <param name="shipper">The item to remove</param>
		public void Remove(Shipper shipper) 
		{
			ListInterface.Remove(shipper);
		}

		/// <summary>
		/// Inserts an element in the specified position
		/// </summary>
		/// <param name="index">The index</param>
		/// <param name="shipper">The item to insert</param>
		public void Insert(int index, Shipper shipper) 
		{
			ListInterface.Insert(index, shipper);
		}

		/// <summary>
		/// Returns the index of a specified item
		/// </summary>
		/// <param name="shipper">The item to find</param>
		/// <returns>The index</returns>
		public int IndexOf(Shipper shipper) 
		{
			return base.IndexOf(shipper);
		}

		/// <summary>
		/// Checks if a specific item exists in the list
		/// </summary>
		/// <param name="shipper">The specific item</param>
		/// <returns>True if the item is in the list, false otherwise</returns>
		public bool Contains(Shipper shipper) 
		{
			return base.Contains(shipper);
		}

		/// <summary>
		/// Copies an elements of this list to array starting at startIndex
		/// </summary>
		/// <param name="array">The array to be copied to</param>
		/// <param name="startIndex">The index where to start copying elements</param>
		public void CopyTo(Shipper[] array, int startIndex) 
		{
			ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// Lets you to access a collection element by using a specific index
		/// </summary>
		public Shipper this[int index] 
		{
			get 
			{
				// The cast holds only while every item was added through the typed members or
				// TransformDHO; an item of another type set through the untyped list fails here.
				return (Shipper)ListInterface[index];
			}
			set 
			{
				ListInterface[index] = value;
			}
		}
		/// <summary>
		/// Gets Shipper By Key.
		/// </summary>
		/// <param name="key">Key</param>
		/// <returns>Shipper</returns>
		public Shipper GetByKey(int key)
		{
			// Looks up through the keyed interface with the same KeyInfo<int> wrapping the entity
			// uses for its own Key, so the int passed must be the shipper Id.
			return (Shipper)KeyedDataListInterface[new KeyInfo<int>(key)];
		}

		#region Constructor/Protected/Private
		/// <summary>
		/// The DLO
		/// </summary>
		protected override EntityDLO DLO 
		{
			get 
			{
				// Shares the single ShipperDLO instance with Shipper itself, so the list and its
				// items read and write through the same data object.
				return ShipperDLO.Instance;
			}
		}
		#endregion
	}
}
