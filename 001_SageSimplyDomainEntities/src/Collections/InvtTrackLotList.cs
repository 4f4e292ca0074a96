using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	///		Represents a list of InvtTrackLot objects.
	///	</summary>
	[BindableEntityList(typeof(InvtTrackLot))]
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1035:ICollectionImplementationsHaveStronglyTypedMembers")]
	public class InvtTrackLotList : SimplyEntityList
	{
		#region Constructors

		/// <summary>
		///		Initializes a new instance of InvtTrackLotList.
		/// </summary>
		public InvtTrackLotList()
			: base(new EntityDHOList(new InvtTrackLotDHODataSource()))
		{
		}
		
		/// <summary>
		///		Initializes a new instance of InvtTrackLotList with InvtTrackLotDHO's.
		///	</summary>
		///	<param name="dhos">
		///		A <see cref="EntityDHOList"/> object to contain InvtTrackLotDHO's.
		///	</param>
		/// <remarks>Used for merging.</remarks>
		public InvtTrackLotList(EntityDHOList dhos) : base(dhos)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of InvtTrackLotList.
		/// </summary>
		/// <param name="wantsPages">
		/// Specifies whether paging should be used when retrieving data.
		/// </param>
		public InvtTrackLotList(bool wantsPages, bool async)
			: this(new InvtTrackLotDHODataSource(async), wantsPages)
		{
		}
		
		/// <summary>
		///		Initializes a new instance of <see cref="InvtTrackLotList"/> that uses 
		///		the provided DataSource and wantsPages values.
		///	</summary>
		///	<param name="dataSource">
		/// Collection datasource that will be used to retrieve the data that comprises
		/// the current collection.
		/// </param>
		/// <param name="wantsPages">
		/// Specifies whether paging should be used when retrieving data.
		/// </param>
		public InvtTrackLotList(InvtTrackLotDHODataSource dataSource, bool wantsPages)
			: base(new EntityDHOList(dataSource), wantsPages)
		{
		}
		#endregion //constructors
		#region overrides

		/// <summary>
		///		Translates a DHO in an entity object.
		///		</summary>
		///	<param name="dho">
		///		The DHO that will be translated</param>
		protected override Entity TransformDHO(EntityDHO dho)
		{
			// The cast throws InvalidCastException if the list ever holds a DHO of another type.
			InvtTrackLotDHO concreteDHO = (InvtTrackLotDHO)dho;
			// Each entity is created with this list as its parent under the property name "Data",
			// so changes are tracked through the list.
			return new InvtTrackLot(this, "Data", concreteDHO);
		}

		#endregion //overrides

		#region methods
		/// <summary>
		///		Adds an existing InvtTrackLot to the list.
		/// </summary>
		/// <param name="invtTrackLot">
		///		The InvtTrackLot to be added.
		/// </param>
		public int Add(InvtTrackLot invtTrackLot)
		{
			// Goes through the untyped list interface; the typed parameter is what keeps other
			// entity types out through this method.
			return ListInterface.Add(invtTrackLot);
		}

		/// <summary>
		///		Removes an InvtTrackLot from the list.
		/// </summary>
		/// <param name="invtTrackLot">
		///		The InvtTrackLot to be removed.
		/// </param>
		public void Remove(InvtTrackLot invtTrackLot)
		{
			ListInterface.Remove(invtTrackLot);
		}

		/// <summary>
		///		Inserts an InvtTrackLot into the list at the specified index.
		/// </summary>
		/// <param name="index">
		///		The position in the list to insert the InvtTrackLot.
		/// </param>
		/// <param name="invtTrackLot">
		///		The InvtTrackLot to be inserted in the list.
		///	</param>
		public void Insert(int index, InvtTrackLot invtTrackLot)
		{
			ListInterface.Insert(index, invtTrackLot);
		}

		/// <summary>
		///		Returns the index of the specified InvtTrackLot.
		///	</summary>
		///	<param name="invtTrackLot">
		///		The InvtTrackLot to find in the list.
		/// </param>
		/// <returns>
		///		The index of the found InvtTrackLot.
		///	</returns>
		public int IndexOf(InvtTrackLot invtTrackLot)
		{
			// The cast selects the base Entity overload rather than calling this method again.
			return base.IndexOf(invtTrackLot);
		}

		/// <summary>
		///		Determines whether the list contains the specified InvtTrackLot.
		///	</summary>
		///	<param name="invtTrackLot">
		///		The InvtTrackLot to locate in the list.
		/// </param>
		/// <returns>
		///		If found, <c>true</c>; otherwise false.
		///	</returns>
		public bool Contains(InvtTrackLot invtTrackLot)
		{
			// The cast here also selects the base overload and avoids recursion.
			return base.Contains(invtTrackLot);
		}
		
		/// <summary>
		///		Copies the elements of this collection into an array of type InvtTrackLot.
		///	</summary>
		///	<param name="array">
		///		The array receiving the InvtTrackLot elements.
		/// </param>
		/// <param name="startIndex">
		///		The index in the array at which copying begins.
		/// </param>
		public void CopyTo(InvtTrackLot[] array, int startIndex)
		{
			// The array must have room from startIndex for every element, otherwise the underlying
			// CopyTo throws.
			ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		///		Retrieves an InvtTrackLot from the list using its primary key. Primary key is used for searching.
		/// </summary>
		/// <param name="key">
		///		Primary key used for retrieving an InvtTrackLot from the list.<para>See the InvtTrackLot.Key property.</para>
		/// </param>
		/// <returns>
		///		If found, an InvtTrackLot with the specified value; otherwise null.
		///	</returns>
		public InvtTrackLot GetByKey(KeyInfoWrapper.ITRLotKey key)
		{
			// The lookup wraps the key in KeyInfo and returns null when no item matches, as the
			// summary says.
			return (InvtTrackLot)this.KeyedDataListInterface[new KeyInfo<KeyInfoWrapper.ITRLotKey>(key)];
		}
		#endregion //methods

		#region properties
		/// <summary>
		///		Gets or sets the value at the specified index.
		///	</summary>
		///	<param name="index">
		///		The zero-based index of the element.
		/// </param>
		/// <returns>
		///		The InvtTrackLot located at that index.
		///	</returns>
		public new InvtTrackLot this[int index]
		{
			// The getter casts, so an item of another type stored at this index would throw
			// InvalidCastException.
			get {return (InvtTrackLot) ListInterface[index];}
			// The setter takes only InvtTrackLot, but it writes through the untyped list
			// interface.
			set {ListInterface[index] = value;}
		}
		#endregion //properties
		/// <summary>
		///		Gets a reference to the DLO for this entity.
		/// </summary>
		protected override EntityDLO DLO
		{
			get {return InvtTrackLotDLO.Instance;}
		}
	}
}
