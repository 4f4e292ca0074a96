using System;
using System.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;


namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	/// Strongly typed EmpDeductSumLYList for the EmpDeductSumLY EntityList support class
	/// The framework requires that you create a different EntityList subclass for each 
	/// Entity you have that may load collections of itself. (i.e. create an EmployeeList 
	/// class for the Employee Entity and a DepartmentList class for the Department Entity)
	/// </summary>
	/// <remarks>
	///	A EntityList is a self building collection of EmpDeductSumLY. It supports IList and IBindingList
	///	so that it can be used against data bound user interface components.
	/// 
	///	The list is aware of the structure of the underlying table, and offers a findColumnName method
	///	that can find values in one of the column fields that the Entity has or values in a dependent collection,
	///	i.e. (aOrder.findOrderItemPrice(myItem)), providing a collection of EmpDeductSumLY entity that is limited to only those records containing "myItem"
	///	
	///	It also offers the ability to apply a "filter" and to "sort" the collection by a specific dependent value.
	/// </remarks>
	[BindableEntityList(typeof(EmpDeductSumLY))]
	public partial class EmpDeductSumLYList : SimplyEntityList
	{
		#region constructors

		/// <summary>
		/// Intantiates a new EmpDeductSumLYList with no intial values.
		/// </summary>
		public EmpDeductSumLYList() : 
			base(new EntityDHOList(new Sage.Simply.DataAccess.Collections.EmpDeductSumLYDHODataSource()))
		{
		}
		#endregion
		#region constructors

		/// <summary>
		/// Constructs a new instance of the EmpDeductSumLYList class bound
		/// up with existing DHOs.
		/// </summary>
		/// <param name="dhos">
		/// An EntityDHOEntityHList of the type of records contained in this collection
		/// EntityDHOs represent the actual records in the database
		/// This constructor allows us to focus on DHOs bound to a particular context or eager fetch child DHOs
		/// at construction time.
		/// </param>
        public EmpDeductSumLYList(EntityDHOList dhos) : base (dhos)
		{
		}
		#endregion

		#region constructors

		/// <summary>
		/// Constructs a new instance of the EmpDeductSumLYList class bound
		/// up with existing DHOs.
		/// </summary>
		/// <param name="wantsPages">
		/// A flag indicating whether this list wants to be diplayed in a paged format.
		/// Set to true if you want to use an IEntityListPageManager to manage the pages of this list.
		///</param>
		/// <param name="async">
		/// Indicates whether or not this list should be loaded asynchronously. In .NET 2 the data access Dlo can
		/// use ADO.NET 2.0 calling conventions to improve stored proc/ query performance.  This flag would ignored
		/// for .NET 1.1 platforms.
		/// </param>
		public EmpDeductSumLYList(bool wantsPages, bool async) : this(new EmpDeductSumLYDHODataSource(async), wantsPages)
		{
		}
        #endregion


		#region constructors

		/// <summary>
		/// Constructs a new instance of the EmpDeductSumLYList class bound
		/// up to the supplied EmpDeductSumLYDHODataSource.
		/// </summary>
		/// <param name="dataSource">
		/// A EmpDeductSumLYDHODataSource of the type of records contained in this collection
		/// The data source contains the sql specific information that allows us to use an EntityDHOList.
		/// When using this constructor, you intend that the resulting collection wants to be used with
		/// a IEntityListPageManager and achieve true data paging (only the currently displayed page is
		/// present in memory -- SimplyLib.WinForms.Control.PagedDataGrid).
		///</param>
		/// <param name="wantsPages">
		/// A flag indicating whether this list wants to be displayed in a paged format.
		/// Set to true if you want to use an IEntityListPageManager to manage the pages of this list.
        ///</param>
		public EmpDeductSumLYList(EmpDeductSumLYDHODataSource dataSource, bool wantsPages) : base (new EntityDHOList(dataSource), wantsPages)
		{
		}
		#endregion
	
		/// <summary>
		/// Creates a new entity to use as backing for the EntityList.
		/// Used internally to generate elements for this collection as they are accessed.
		/// Empty constructors must be present for Entities that are to be generated using this method.
		/// </summary>
		/// <param name="dho"> The EntityDHO to supply data to the newly constructed object</param>
		/// <returns> A new EmpDeductSumLY entity instance </returns>
		protected override Entity TransformDHO(EntityDHO dho)
		{
			// The cast throws if the list is fed a DHO of another entity type.
			EmpDeductSumLYDHO newDho = (Sage.Simply.DataAccess.EmpDeductSumLYDHO) dho;
			// Each element is attached to this list under the property name "Data", so its changes
			// are tracked through the list.
			return new EmpDeductSumLY(this, "Data", newDho);
		}

		#region collection
		/// <summary>
		/// Add a EmpDeductSumLY instance to this collection.
		/// </summary>
		/// <param name="empDeductSumLY">EmpDeductSumLY instance to add to the collection</param>
        public int Add(EmpDeductSumLY empDeductSumLY)
		{
			// Goes through the untyped list interface, so the typed overload only narrows what
			// callers may pass.
			return ListInterface.Add(empDeductSumLY);
		}

		/// <summary>
		/// This method is used to remove a EmpDeductSumLY instance from the collection.
		/// </summary>
		/// <param name="empDeductSumLY">EmpDeductSumLY instance to remove from the collection</param>
		public void Remove(EmpDeductSumLY empDeductSumLY)
		{
			ListInterface.Remove(empDeductSumLY);
		}

		/// <summary>
		/// This method is used to insert a EmpDeductSumLY instance into the collection at a particular ordinal
		/// position in the list.
		/// </summary>
		/// <param name="index">A postive index in the list</param>
		/// <param name="empDeductSumLY">EmpDeductSumLY instance to insert into this collection</param>
		public void Insert(int index, EmpDeductSumLY empDeductSumLY)
		{
			ListInterface.Insert(index, empDeductSumLY);
		}

		/// <summary>
		/// This method is used to get the CLR ordinal index of the supplied
		/// EmpDeductSumLY instance.
		/// </summary>
		/// <param name="empDeductSumLY">An instance to look for in the collection</param>
		/// <returns>Ordianl position of this EmpDeductSumLY instance otherwise -1</returns>
		public int IndexOf(EmpDeductSumLY empDeductSumLY)
		{
			// The cast picks the base Entity overload; without it this call would recurse into
			// itself.
			return IndexOf((Entity) empDeductSumLY);
		}

		/// <summary>
		/// This method is used to see if this instance of a EmpDeductSumLY object is contained
		/// in this collection.
		/// </summary>
		/// <param name="empDeductSumLY">EmpDeductSumLY instance to test for existance in the collection</param>
		/// <returns>true if this EmpDeductSumLY instance exists otherwise false.</returns>
		public bool Contains(EmpDeductSumLY empDeductSumLY)
		{
			// The cast picks the base Entity overload and avoids calling itself again.
			return Contains((Entity) empDeductSumLY);
		}

		/// <summary>
		/// Copies the elements of this collection to an array, starting at a particular
		/// position.
		/// </summary>
		/// <param name="array"> The array into which the collection will copy its elements.</param>
		/// <param name="startIndex">The starting point into the array where the copy should begin</param>
		public void CopyTo(EmpDeductSumLY [] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// Gets an enumerator for this collection.
		/// </summary>
		/// <returns>IEnumerator</returns>
		public new EmpDeductSumLYEnumerator GetEnumerator()
		{	
			// Hides the base enumerator so foreach yields typed EmpDeductSumLY items.
			return new EmpDeductSumLYEnumerator(this);
		}

		/// <summary>
		/// Allows typed access to a particular item in the collection by a
		/// key value.
		/// </summary>
		/// <param name="key">Key of IEmpDeductSumLY entity</param>
		/// <returns>IEmpDeductSumLY</returns>
		public EmpDeductSumLY GetByKey(PySLY2Key key)
		{
			// Looks up by wrapped key; the cast fails if the stored entry is not an
			// EmpDeductSumLY.
			return (EmpDeductSumLY) this.KeyedDataListInterface[new KeyInfo<PySLY2Key>(key)];
		}


		/// <summary>
		/// Typed accessor for the collection
		/// </summary>
		public new EmpDeductSumLY this[int index]
		{
			get {  return (EmpDeductSumLY) ListInterface[index]; }
			// The setter takes only EmpDeductSumLY, but the getter cast can still fail if items
			// entered through the untyped interface.
			set {  ListInterface[index] = value; }
		}
		#endregion
	
			/// <summary>
			/// Get the instance of the collection associated DLO for the entity that
			/// this collection represents. This is used to build different collections of the 
			/// same entity type driven from different DLOs
			/// </summary>
			protected override EntityDLO DLO
			{
				// Collections of the same entity can be driven from other DLOs by overriding this
				// property.
				get { return EmpDeductSumLYDLO.Instance; }
			}

		#region collection methods 
		#endregion
	}
}
