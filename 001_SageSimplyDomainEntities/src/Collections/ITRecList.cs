using System;
using System.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	/// Summary description for ITRecList.
	/// </summary>
	[BindableEntityList(typeof(ITRec))]
	public class ITRecList : SimplyEntityList
	{
		/// <summary>
		/// Create a new instance of the collection
		/// </summary>
		public ITRecList() : base(new EntityDHOList(new ITRecDHODataSource()))
		{
		}

		/// <summary>
		/// Create a new instance of the collection based on the list of entities
		/// specified by the DHOs.
		/// </summary>
		/// <param name="dhos">The DHO list.</param>
		public ITRecList(EntityDHOList dhos) : base(dhos)
		{
		}

		/// <summary>
		/// Instantiates a new instance of this type and optionally includes
		/// the paging extensions.
		/// </summary>
		/// <param name="wantsPages">Determines whether to include support for paging sets of data.</param>
		/// <param name="async">Determines whether paging types queries will be performed asynchronously if paging is activated.</param>
		public ITRecList(bool wantsPages, bool async) : this(new ITRecDHODataSource(async), wantsPages)
		{
		}
		
		/// <summary>
		/// Create a new instance of the collection
		/// </summary>
		/// <param name="dataSource">The data source for this collection.</param>
		/// <param name="wantsPages">Determines whether to include support for paging sets of data.</param>
		public ITRecList(ITRecDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages)
		{
		}
		
		/// <summary>
		/// Constructs a new entity based on the particular DHO
		/// specified.  This method will automatically set all the properties on the newly constructed
		/// object based on the DHO's field values.  This method must be overridden for every entity
		/// that uses the DHOList.
		/// </summary>
		/// <param name="dho">The DHO that holds the data for the component instance.</param>
		/// <returns>A component instance constructed from the data in the specified DHO.</returns>
		protected override Entity TransformDHO(EntityDHO dho)
		{
			ITRecDHO castedDHO = (ITRecDHO) dho;
			// This list is passed as the parent with property name "Data", so changes on the new
			// ITRec are reported back to this collection.
			ITRec entity = new ITRec(this, "Data", castedDHO);
			return entity;
		}
	
		#region BindingList/IList interface
		/// <summary>
		/// Adds an item to the list.
		/// </summary>
		/// <param name="iTRec">The entity to be added to the list.</param>
		/// <returns>Index of newly added item.</returns>
		public int Add(ITRec iTRec)
		{
			return ListInterface.Add(iTRec);
		}

		/// <summary>
		/// Removes an item from the list.
		/// </summary>
		/// <param name="iTRec">The entity to be removed from the list.</param>
		public void Remove(ITRec iTRec)
		{
			ListInterface.Remove(iTRec);
		}

		/// <summary>
		/// Inserts the item at the specified position
		/// </summary>
		/// <param name="index">The index.</param>
		/// <param name="iTRec">The entity to be inserted into the list.</param>
		public void Insert(int index, ITRec iTRec)
		{	
			ListInterface.Insert(index, iTRec);
		}

		/// <summary>
		/// Indicates the position of the item
		/// </summary>
		/// <param name="iTRec">The entity to be located in the list.</param>
		/// <returns>The index of the item.</returns>
		public int IndexOf(ITRec iTRec)
		{
			// The cast to Entity sends the call to the base Entity overload rather than back into
			// this method, which would recurse forever.
			return IndexOf((Entity) iTRec);
		}

		/// <summary>
		/// Indicates whether the component is contained in this instance.
		/// </summary>
		/// <param name="iTRec">The entity to be located in the list.</param>
		/// <returns>True, if the item is found in the list, otherwise false.</returns>
		public bool Contains(ITRec iTRec)
		{
			// The cast to Entity selects the base overload and avoids calling this method again.
			return Contains((Entity) iTRec);
		}

		/// <summary>
		/// Copies the items to the array starting at the index specified.
		/// </summary>
		/// <param name="array">The array.</param>
		/// <param name="startIndex">The position for the first item.</param>
		public void CopyTo(ITRec[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}
		#endregion


		#region Keyed IList interface
		/// <summary>
		/// Gets the entity instance by its key.
		/// </summary>
		public ITRec GetByKey(int key)
		{
			// Lookup uses a single int key wrapped in KeyInfo<int>. The cast returns null if no
			// entity has that key, or throws if the entry is not an ITRec.
			return (ITRec) KeyedDataListInterface[new KeyInfo<int>(key)];
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets(sets) entity instance by its index.
		/// </summary>
		public ITRec this[int index]
		{
			// The cast assumes every element is an ITRec, which holds while items enter only
			// through TransformDHO and these typed methods.
			get { return (ITRec) ListInterface[index]; }
			set { ListInterface[index] = value; }
		}
		#endregion
		
		#region Custom Properties
		/// <summary>
		/// Gets the DLO for this collection.
		/// </summary>
		protected override EntityDLO DLO
		{
			get { return ITRecDLO.Instance; }
		}
		#endregion
	}
}
