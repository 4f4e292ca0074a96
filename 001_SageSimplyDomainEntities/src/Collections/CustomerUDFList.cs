/*
 * Provides a typed list of CustomerUDF entities over the untyped SimplyEntityList base. Its data
 * comes from an EntityDHOList, either built here over a CustomerUDFDHODataSource or passed in by
 * the caller. The base calls TransformDHO to wrap each CustomerUDFDHO in a CustomerUDF whose
 * parent is this list. The typed members forward to ListInterface, KeyedDataListInterface or base
 * members and cast results back to CustomerUDF. The DLO override supplies the shared
 * CustomerUDFDLO singleton that the base uses for persistence.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataAccess.Collections;

namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	/// This class wraps the a list of CustomerUDF entities providing improved functionality for collections of this entity.
	/// </summary>
	[Sage.DALRONO.RALNONO.Framework.Common.Collections.BindableEntityListAttribute(typeof(CustomerUDF))]
	public class CustomerUDFList : SimplyEntityList
	{
		#region Constructors

		/// <summary>
		/// Creates a CustomerUDFList.
		/// </summary>
		public CustomerUDFList() : base(new EntityDHOList(new CustomerUDFDHODataSource()))
		{
		}

		/// <summary>
		/// Creates a CustomerUDFList wrapping an EntityDHOList.
		/// </summary>
		/// <param name="dhos">EntityDHOList to wrap.</param>
		public CustomerUDFList(EntityDHOList dhos) : base(dhos)
		{
		}

		/// <summary>
		/// Creates a CustomerUDFList with pages if requested and makes the creation
		/// sync or async as specified.
		/// </summary>
		/// <param name="wantsPages">true if paged data access
		/// is to be used where appropriate, false if the behavior is as the default constructor.</param>
		/// <param name="async">if true the list population happens in the background,
		/// otherwise the list population happens synchronously on this thread.</param>
		public CustomerUDFList(bool wantsPages, bool async)
			: this(new CustomerUDFDHODataSource(async), wantsPages)
		{
		}

		/// <summary>
		/// Creates a CustomerUDFList wrapping an EntityDHOList.
		/// </summary>
		/// <param name="dataSource">The datasource used to page in data as needed.</param>
		/// <param name="wantsPages">true if paged data access
		/// is to be used where appropriate, false if the behavior is as the default constructor.</param>
		public CustomerUDFList(Sage.Simply.DataAccess.Collections.CustomerUDFDHODataSource dataSource, 
			bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages)
		{
		}
		#endregion //Constructors

		#region Public Overrides

		/// <summary>
		/// Transforms DHO into this list's entity type.
		/// </summary>
		/// <param name="dho">DHO to use as the basis for the Entity.</param>
		/// <returns>Entity derived from dho taking into account the currency state
		/// of the EntityList used to create that Entity. </returns>
		protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity TransformDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO dho)
		{
			// The cast depends on the wrapped list holding only CustomerUDFDHO objects. A list
			// passed to the EntityDHOList constructor with other DHO types makes this throw
			// InvalidCastException.
			Simply.DataAccess.CustomerUDFDHO dhoEntity = (Simply.DataAccess.CustomerUDFDHO)dho;
			// This calls the CustomerUDF constructor that takes an ITracksChanges parent and a
			// property name, passing this list and "Data", then hands the DHO to SetDHO. A new
			// wrapper is made on every call.
			return new CustomerUDF(this, "Data", dhoEntity);
		}
		#endregion //Public Overrides

		#region Typed Interface Accessors

		/// <summary>
		/// Adds a CustomerUDF to the end of the list.
		/// </summary>
		/// <param name="customerUDF">The CustomerUDF to be added to the end of the CustomerUDFList.</param>
		/// <returns>The position into which the CustomerUDF was
		/// inserted.</returns>
		public int Add(CustomerUDF customerUDF)
		{
			// The typed parameter keeps callers from adding other entity types at compile time;
			// the call itself is the untyped ListInterface.Add.
			return ListInterface.Add(customerUDF);
		}

		/// <summary>
		/// Removes a CustomerUDF from the list.
		/// </summary>
		/// <param name="customerUDF">The CustomerUDF to be removed
		/// from the CustomerUDFList.</param>
		public void Remove(CustomerUDF customerUDF)
		{
			// Removal uses the same ListInterface as Add, so entities added through either path
			// can be removed here.
			ListInterface.Remove(customerUDF);
		}

		/// <summary>
		/// Inserts a new CustomerUDF into the CustomerUDFList at a specified index.
		/// </summary>
		/// <param name="index">The 0-based index where the supplied CustomerUDF
		/// object should be inserted.</param>
		/// <param name="customerUDF">The CustomerUDF to be inserted into the
		/// CustomerUDFList.</param>
		public void Insert(int index, CustomerUDF customerUDF)
		{
			// The index goes straight to ListInterface.Insert, which decides how out-of-range
			// values are handled.
			ListInterface.Insert(index, customerUDF);
		}

		/// <summary>
		/// Returns the zero-based index of the first occurrence
		/// of a CustomerUDF in the CustomerUDFList.
		/// </summary>
		/// <param name="customerUDF">The CustomerUDF to locate in the
		/// CustomerUDFList.</param>
		/// <returns>The zero-based index of the first occurrence
		/// of customerUDF in the CustomerUDFList, if found; otherwise, –1.</returns>
		public int IndexOf(CustomerUDF customerUDF)
		{
			// The lookup is delegated to the base IndexOf rather than ListInterface, unlike the
			// mutating members above.
			return base.IndexOf(customerUDF);
		}

		/// <summary>
		/// Determines if a CustomerUDF is in the CustomerUDFList.
		///  Check contains on the base.
		/// </summary>
		/// <param name="customerUDF">The CustomerUDF to locate in the
		/// CustomerUDFList.</param>
		/// <returns>true if args.Entity is found in the CustomerUDFList;
		/// otherwise, false.</returns>
		public bool Contains(CustomerUDF customerUDF)
		{
			// The check is delegated to the base Contains, the same way IndexOf is handled.
			return base.Contains(customerUDF);
		}

		/// <summary>
		/// Copies the CustomerUDFList or a portion of it to an array of type CustomerUDF.
		/// </summary>
		/// <param name="array">The array of CustomerUDF objects to
		/// copy the CustomerUDF objects of this CustomerUDFList into.</param>
		/// <param name="startIndex">The index in the destination array at
		/// which storing begins.</param>
		public void CopyTo(CustomerUDF[] array, int startIndex)
		{
			// Because the destination is typed CustomerUDF[], any element in the list that is not
			// a CustomerUDF would fail during the copy.
			ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// Gets or sets the element at the specified index.
		/// </summary>
		/// <param name="index">Index of the CustomerUDF to get or set.</param>
		/// <returns>The CustomerUDF that is at the position of the given index in the CustomerUDFList.</returns>
		public new CustomerUDF this[int index]
		{
			get
			{
				// The explicit cast fails with InvalidCastException for a non-CustomerUDF element.
				// The new modifier hides the base indexer instead of overriding it, so a
				// base-typed reference still gets the untyped result.
				return (CustomerUDF)base.ListInterface[index];
			}
			set
			{
				// Assignment writes through ListInterface, the same store used by Add and Insert.
				base.ListInterface[index] = value;
			}
		}
		/// <summary>
		/// Gets a CustomerUDF based on the passed-in key.
		/// </summary>
		/// <param name="key">The key used to locate the CustomerUDF in the CustomerUDFList.</param>
		/// <returns>The CustomerUDF that is found using the given key, or null if no matching CustomerUDF is found.</returns>
		public CustomerUDF GetByKey(int key)
		{
			// The integer is wrapped as KeyInfo<int> for the keyed lookup. A null lookup result
			// stays null after the cast, so an unknown key returns null.
			return (CustomerUDF)(KeyedDataListInterface[new KeyInfo<int>(key)]);
		}
		#endregion //Typed Interface Accessors

		#region Protected Overrides

		/// <summary>
		/// Provides reference to CustomerUDF's Data Layer Object.
		/// </summary>
		protected override EntityDLO DLO
		{
			get 
			{
				// The singleton is shared, so every CustomerUDFList and every CustomerUDF entity
				// use the same CustomerUDFDLO.
				return Simply.DataAccess.CustomerUDFDLO.Instance;
			}
		}
		#endregion //Protected Overrides
	}
}
