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
	/// Represents a list of sales order lines.
	/// </summary>
	[BindableEntityList(typeof(SOLine))]
	public class SOLineList : SimplyEntityList
	{
		/// <summary>
		/// Initializes an instance of soline
		/// </summary>
		public SOLineList() 
			: base(new EntityDHOList(new SOLineDHODataSource()) ) 
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="dhos">The dhos</param>
		public SOLineList(EntityDHOList dhos) : base(dhos) { }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="wantsPages">If the retrieval should be done by pages or all at once</param>
		/// <param name="async">Indicator of wether query is or should be run asynchronously</param>
		public SOLineList(
			bool wantsPages, bool async) 
			: this(new SOLineDHODataSource(async), wantsPages) 
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="dataSource">The Data source to use in filling the list</param>
		/// <param name="wantsPages">If the retrieval should be done by pages or all at once</param>
		public SOLineList(
			SOLineDHODataSource dataSource, 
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
			// The cast assumes the data source only yields SOLineDHO rows; any other DHO type
			// throws InvalidCastException here.
			SOLineDHO myDHO = (SOLineDHO) dho;
			// Each wrapped line takes this list as its change-tracking parent under "Data", so
			// edits to an item reach the list.
			return new SOLine(this, "Data", myDHO);  
		}

		/// <summary>
		/// Adds an item to the list
		/// </summary>
		/// <param name="sOLine">The item to add</param>
		/// <returns>Index of the added item.</returns>
		public int Add(SOLine sOLine) 
		{
			 // Goes through ListInterface so the add uses the base list's storage and change
			 // tracking.
			 return ListInterface.Add(sOLine);
		}

		/// <summary>
		/// Removes an item from the list
		/// </summary>
		/// <param name="sOLine">The item to remove</param>
		public void Remove(SOLine sOLine) 
		{
			ListInterface.Remove(sOLine);
		}

		/// <summary>
		/// Inserts an element in the specified position
		/// </summary>
		/// <param name="index">The index</param>
		/// <param name="sOLine">The item to insert</param>
		public void Insert(int index, SOLine sOLine) 
		{
			ListInterface.Insert(index, sOLine);
		}

		/// <summary>
		/// Returns the index of a specified item
		/// </summary>
		/// <param name="sOLine">The item to find</param>
		/// <returns>The index</returns>
		public int IndexOf(SOLine sOLine) 
		{
			return base.IndexOf(sOLine);
		}

		/// <summary>
		/// Checks if a specific item exists in the list
		/// </summary>
		/// <param name="sOLine">The specific item</param>
		/// <returns>True if the item is in the list, false otherwise</returns>
		public bool Contains(SOLine sOLine) 
		{
			return base.Contains(sOLine);
		}

		/// <summary>
		/// Copies an elements of this list to array starting at startIndex
		/// </summary>
		/// <param name="array">The array to be copied to</param>
		/// <param name="startIndex">The index where to start copying elements</param>
		public void CopyTo(SOLine[] array, int startIndex) 
		{
			ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// Lets you to access a collection element by using a specific index
		/// </summary>
		public SOLine this[int index] 
		{
			get 
			{
				// The cast holds only while every item was added through the typed members or
				// TransformDHO.
				return (SOLine)ListInterface[index];
			}
			set 
			{
				ListInterface[index] = value;
			}
		}
		/// <summary>
		/// Gets SOLine By Key.
		/// </summary>
		/// <param name="key">Key</param>
		/// <returns>SOLine</returns>
		public SOLine GetByKey(Sage.Simply.DataAccess.KeyInfoWrapper.SOLineKey key)
		{
			// The key is a composite SOLineKey wrapped in KeyInfo, so lookups must pass the whole
			// key, not a single number.
			return (SOLine)KeyedDataListInterface[new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.SOLineKey>(key)];
		}

		#region Constructor/Protected/Private
		/// <summary>
		/// The DLO
		/// </summary>
		protected override EntityDLO DLO 
		{
			get 
			{
				// Shares the single SOLineDLO instance, so the list reads through the same data
				// object as sales order line entities.
				return SOLineDLO.Instance;
			}
		}
		#endregion
	}
}
