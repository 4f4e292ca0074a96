/*
 * Provides a typed list of CustShp entities on top of the untyped SimplyEntityList base. The
 * constructors build an EntityDHOList over a CustShpDHODataSource, or wrap a list the caller
 * already has, and pass it to the base. The base turns each stored DHO into an entity by calling
 * TransformDHO. Every typed accessor forwards to the base's ListInterface, KeyedDataListInterface
 * or base members and casts results back to CustShp. The DLO override gives the base the shared
 * CustShpDLO singleton for data-layer work.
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
	/// This class wraps the a list of CustShp entities providing improved functionality for collections of this entity.
	/// </summary>
	[Sage.DALRONO.RALNONO.Framework.Common.Collections.BindableEntityListAttribute(typeof(CustShp))]
	public class CustShpList : SimplyEntityList
	{
		#region Constructors

		/// <summary>
		/// Creates a CustShpList.
		/// </summary>
		public CustShpList() : base(new EntityDHOList(new CustShpDHODataSource()))
		{
		}

		/// <summary>
		/// Creates a CustShpList wrapping an EntityDHOList.
		/// </summary>
		/// <param name="dhos">EntityDHOList to wrap.</param>
		public CustShpList(EntityDHOList dhos) : base(dhos)
		{
		}

		/// <summary>
		/// Creates a CustShpList with pages if requested and makes the creation
		/// sync or async as specified.
		/// </summary>
		/// <param name="wantsPages">true if paged data access
		/// is to be used where appropriate, false if the behavior is as the default constructor.</param>
		/// <param name="async">if true the list population happens in the background,
		/// otherwise the list population happens synchronously on this thread.</param>
		public CustShpList(bool wantsPages, bool async)
			: this(new CustShpDHODataSource(async), wantsPages)
		{
		}

		/// <summary>
		/// Creates a CustShpList wrapping an EntityDHOList.
		/// </summary>
		/// <param name="dataSource">The datasource used to page in data as needed.</param>
		/// <param name="wantsPages">true if paged data access
		/// is to be used where appropriate, false if the behavior is as the default constructor.</param>
		public CustShpList(Sage.Simply.DataAccess.Collections.CustShpDHODataSource dataSource, 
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
			// The cast assumes every DHO in the wrapped list is a CustShpDHO. That holds for the
			// constructors that build a CustShpDHODataSource, but the EntityDHOList constructor
			// accepts any list, and a mismatched DHO fails here with InvalidCastException.
			Simply.DataAccess.CustShpDHO dhoEntity = (Simply.DataAccess.CustShpDHO)dho;
			// The new entity gets this list as its parent and "Data" as the parent property name.
			// Each call builds a fresh CustShp, so transforming the same DHO twice gives two
			// distinct wrapper objects.
			return new CustShp(this, "Data", dhoEntity);
		}
		#endregion //Public Overrides

		#region Typed Interface Accessors

		/// <summary>
		/// Adds a CustShp to the end of the list.
		/// </summary>
		/// <param name="custShp">The CustShp to be added to the end of the CustShpList.</param>
		/// <returns>The position into which the CustShp was
		/// inserted.</returns>
		public int Add(CustShp custShp)
		{
			// Forwards to the untyped ListInterface, so this overload only narrows the accepted
			// type to CustShp; the returned position is whatever ListInterface.Add reports.
			return ListInterface.Add(custShp);
		}

		/// <summary>
		/// Removes a CustShp from the list.
		/// </summary>
		/// <param name="custShp">The CustShp to be removed
		/// from the CustShpList.</param>
		public void Remove(CustShp custShp)
		{
			// Goes through the same ListInterface as Add and Insert, so typed and untyped removals
			// act on one underlying list.
			ListInterface.Remove(custShp);
		}

		/// <summary>
		/// Inserts a new CustShp into the CustShpList at a specified index.
		/// </summary>
		/// <param name="index">The 0-based index where the supplied CustShp
		/// object should be inserted.</param>
		/// <param name="custShp">The CustShp to be inserted into the
		/// CustShpList.</param>
		public void Insert(int index, CustShp custShp)
		{
			// The index is passed through unchecked, so range rules are those of
			// ListInterface.Insert.
			ListInterface.Insert(index, custShp);
		}

		/// <summary>
		/// Returns the zero-based index of the first occurrence
		/// of a CustShp in the CustShpList.
		/// </summary>
		/// <param name="custShp">The CustShp to locate in the
		/// CustShpList.</param>
		/// <returns>The zero-based index of the first occurrence
		/// of custShp in the CustShpList, if found; otherwise, –1.</returns>
		public int IndexOf(CustShp custShp)
		{
			// IndexOf and Contains call the base members directly, whereas Add, Remove, Insert and
			// CopyTo use ListInterface.
			return base.IndexOf(custShp);
		}

		/// <summary>
		/// Determines if a CustShp is in the CustShpList.
		///  Check contains on the base.
		/// </summary>
		/// <param name="custShp">The CustShp to locate in the
		/// CustShpList.</param>
		/// <returns>true if args.Entity is found in the CustShpList;
		/// otherwise, false.</returns>
		public bool Contains(CustShp custShp)
		{
			return base.Contains(custShp);
		}

		/// <summary>
		/// Copies the CustShpList or a portion of it to an array of type CustShp.
		/// </summary>
		/// <param name="array">The array of CustShp objects to
		/// copy the CustShp objects of this CustShpList into.</param>
		/// <param name="startIndex">The index in the destination array at
		/// which storing begins.</param>
		public void CopyTo(CustShp[] array, int startIndex)
		{
			// Copying through ListInterface into a CustShp[] means every element must be a CustShp
			// or the array store fails.
			ListInterface.CopyTo(array, startIndex);
		}

		/// <summary>
		/// Gets or sets the element at the specified index.
		/// </summary>
		/// <param name="index">Index of the CustShp to get or set.</param>
		/// <returns>The CustShp that is at the position of the given index in the CustShpList.</returns>
		public new CustShp this[int index]
		{
			get
			{
				// The cast throws InvalidCastException if the slot holds another type. Because
				// this indexer uses new rather than override, code holding a base-typed reference
				// still reaches the untyped base indexer.
				return (CustShp)base.ListInterface[index];
			}
			set
			{
				// Setting goes through ListInterface, so the same list that Add and Insert change
				// is updated.
				base.ListInterface[index] = value;
			}
		}
		/// <summary>
		/// Gets a CustShp based on the passed-in key.
		/// </summary>
		/// <param name="key">The key used to locate the CustShp in the CustShpList.</param>
		/// <returns>The CustShp that is found using the given key, or null if no matching CustShp is found.</returns>
		public CustShp GetByKey(int key)
		{
			// The int key is wrapped in KeyInfo<int> for the keyed lookup. Casting a null result
			// gives null, which matches the documented not-found return.
			return (CustShp)(KeyedDataListInterface[new KeyInfo<int>(key)]);
		}
		#endregion //Typed Interface Accessors

		#region Protected Overrides

		/// <summary>
		/// Provides reference to CustShp's Data Layer Object.
		/// </summary>
		protected override EntityDLO DLO
		{
			get 
			{
				// Every CustShpList returns the same singleton, so all instances share one
				// data-layer object.
				return Simply.DataAccess.CustShpDLO.Instance;
			}
		}
		#endregion //Protected Overrides
	}
}
