using System;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.DataAccess.Collections;
namespace Sage.Simply.Domain.Entities.Collections {
	/// <summary>
	/// This object represents the properties and methods of a VenMemo
	/// business entity collection.
	/// </summary>
    [BindableEntityList(typeof(VenMemo))]
	public class VenMemoList : SimplyEntityList {

		#region Constructors

		/// <summary>
		/// Constructs an empty collection.
		/// </summary>
		public VenMemoList()
			: base(new EntityDHOList(new VenMemoDHODataSource())) {
		}

		/// <summary>
		/// Parameterized constructor that allows filling the list with given DHOs, or with
		/// a datasource
		/// </summary>
		/// <param name="dhos">EntityDHOs used to fill the list with initial data.</param>
		public VenMemoList(EntityDHOList dhos)
			: base(dhos) {
		}

		/// <summary>
		/// Parameterized constructor that allows prefilling with all records of type, as
		/// well as choice of loading the first page, only
		/// </summary>
		/// <param name="wantsPages">Determines whether to load entire collection, or load it in pages.</param>
		public VenMemoList(bool wantsPages, bool async)
			: this(new VenMemoDHODataSource(async), wantsPages) {
		}

		/// <summary>
		/// Parameterized constructor that allows prefilling with all records of type, as
		/// well as choice of loading the first page, only
		/// </summary>
		/// <param name="dataSource">The data source to use when filling the list.</param>
		/// <param name="wantsPages">Determines whether to load entire collection, or load it in pages.</param>
		public VenMemoList(VenMemoDHODataSource dataSource, bool wantsPages)
			: base(new EntityDHOList(dataSource), wantsPages) {
		}

		#endregion

		#region Methods

		/// <summary>
		/// Tranforms a DHO into the corresponding business entity instance.
		/// </summary>
		/// <param name="dho">DHO to be transformed.</param>
		/// <returns>Transformed DHO.</returns>
		protected override Entity TransformDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO dho) {
            Sage.Simply.DataAccess.VenMemoDHO entityDHO = (Sage.Simply.DataAccess.VenMemoDHO)dho;
            // Each wrapped entity gets this list as its parent under the property name "Data", so
            // its change tracking reports to the list.
            return new VenMemo(this, "Data", entityDHO);
		}

		/// <summary>
		/// Adds an instance of VenMemo to this list.
		/// </summary>
		/// <param name="venMemo">The <b>VenMemo</b> to add to this list.</param>
		/// <returns>The index where the VenMemo was inserted.</returns>
		public int Add(VenMemo venMemo) {
			return ListInterface.Add(venMemo);
		}

		/// <summary>
		/// Removes the given venMemo from this list.
		/// </summary>
		public void Remove(VenMemo venMemo) {
			ListInterface.Remove(venMemo);
		}

		/// <summary>
		/// Inserts the given venMemo into the list at the appropriate index.
		/// </summary>
		public void Insert(int index, VenMemo venMemo) {
			ListInterface.Insert(index, venMemo);
		}

		/// <summary>
		/// Gets the index that the given venMemo is located at in the
		/// list.
		/// </summary>
		/// <param name="venMemo">The venMemo to search for.</param>
		/// <returns>An int that represents the index that the venMemo was found at.</returns>
		public int IndexOf(VenMemo venMemo) {
			return base.IndexOf(venMemo);
		}
		
		/// <summary>	
		/// Determines if the list contains the given venMemo.
		/// </summary>
		public bool Contains(VenMemo venMemo) {
            return base.Contains(venMemo);
		}
		
		/// <summary>
		/// Copies the contents of this list to the given 
		/// array, starting at the given index.
		/// </summary>
		/// <param name="array">The array to copy the contents of the list to.</param>
		/// <param name="startIndex">The index to start coping objects to.</param>
		public void CopyTo(VenMemo[] array, int startIndex) {
			ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// Gets the object in the list that corresponds to the given key.  Null
		/// will be returned if the object is not found.
		/// </summary>
		/// <param name="key">The key of the object to return.</param>
		/// <returns>The VenMemo that corresponds to the given key, or a null reference if the object isn't found.</returns>
		public VenMemo GetByKey(int key) {
            // The int is wrapped in KeyInfo<int> so it matches the key type used by the DHOs. Per
            // the documentation above, a missing key gives null.
            return (VenMemo)KeyedDataListInterface[new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(key)];
		}
	
		#endregion

		#region Fields and Properties
		/// <summary>
		/// Provides an indexer on this collection.
		/// </summary>
		public VenMemo this[int index] {
			get {
				// The cast throws if the slot holds something other than a VenMemo.
				return (VenMemo)ListInterface[index];
			}
			set {
				ListInterface[index] = value;
			}
		}

		/// <summary>
		/// Gets the DLO for the entities held in this collection.
		/// </summary>
		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO {
			get {
				// The list always uses the shared VenMemoDLO instance, whichever constructor built
				// it.
				return Sage.Simply.DataAccess.VenMemoDLO.Instance;
			}
		}
		#endregion
	}
}
