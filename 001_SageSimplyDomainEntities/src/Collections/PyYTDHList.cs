using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;

using System;


namespace Sage.Simply.Domain.Entities.Collections
{
    /// <summary>
    /// Entity collection class representing an ordered collection of PyYTDH instances
    /// </summary>
	[BindableEntityList(typeof (PyYTDH))]
	public class PyYTDHList : SimplyEntityList
	{
		#region Constructors

		/// <summary>
		/// Default constructor, creates a new domain object list with an empty underlying data-provider list containing the default data columns
		/// </summary>
		public PyYTDHList() : base(new EntityDHOList(new PyYTDHDHODataSource())) {}
			// EntityDHOList collection wrapper class (providing all standard data-provider-independent collection functionality)
			// wrapping the default-provider-specific PyYTDHDHODataSource collection data source (which itself supplies only default-provider-specific
			// implementations of data collection behaviour).

		/// <summary>
		/// Overloaded constructor, returns a new domain object list wrapping the provided data-provider list
		/// </summary>
		/// <param name="dhos">EntityDHOList object containing DHO instances, using the default data-provider, corresponding with the entity type</param>
		public PyYTDHList(EntityDHOList dhos ) : base(dhos) { }

		/// <summary>
		/// Overloaded constructor, returns a new domain object list with an empty underlying data-provider list containing the default data columns
		/// </summary>
		/// <param name="wantsPages">boolean flag indicating whether or not to provide paged versions of the underlying data-provider collection</param>
		/// <param name="async">boolean flag indicating whether or not asynchronous loading should be used</param>
		public PyYTDHList(bool wantsPages, bool async) : this(new PyYTDHDHODataSource(async), wantsPages) {}
			// EntityDHOList collection wrapper class (providing all standard data-provider-independent collection functionality)
			// wrapping the default-provider-specific PyYTDHDHODataSource collection data source (which itself supplies only default-provider-specific
			// implementations of data collection behaviour). collecton is instantiated with
			// asynchronous fetching enabled if the async argumen is true.
		
		/// <summary>
		/// Overloaded constructor, returns a new domain object list wrapping the provided data-provider list
		/// </summary>
		/// <param name="dataSource">PyYTDHDHODataSource data source, using the default data-provider, that the object list is to wrap</param>
		/// <param name="wantsPages">boolean flag indicating whether or not to wrap the provided data-provider list in a paged collection</param>
		public PyYTDHList(PyYTDHDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages)
			// EntityDHOList collection wrapper class (providing all standard data-provider-independent collection functionality)
			// wrapping the provided PyYTDHDHODataSource data source.
		{}

		#endregion

		#region Transformation

		/// <summary>
		/// Returns a domain object representing the specified data-provider
		/// </summary>
		/// <param name="dho">DHO for which a domain object is required</param>
		/// <returns>PyYTDH instance representing the specified DHO</returns>
		protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity TransformDHO(Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO dho)
		{
			// The cast assumes the base list only hands over PyYTDHDHO rows, which holds when it
			// is built from a PyYTDHDHODataSource as every constructor here does; any other row
			// type throws InvalidCastException.
			Sage.Simply.DataAccess.PyYTDHDHO pyYTDHDHO = (Sage.Simply.DataAccess.PyYTDHDHO) dho;	// Recast generalised base-class reference to specific sub-class
			// A new wrapper is built on every call, so two transformations of the same row give
			// distinct PyYTDH objects; compare them by their data rather than by reference.
			return new PyYTDH(this, "Data", pyYTDHDHO);						// Create and return new domain object
		}

		#endregion

		#region Domain object collection methods - by analogy with arrays

		/// <summary>
		/// Method to add an entity instance to the collection
		/// </summary>
		/// <param name="pyYTDH">PyYTDH entity instance</param>
		/// <returns>integer index of entity added</returns>
		public int Add(PyYTDH pyYTDH)
		{
			return ListInterface.Add(pyYTDH);
		}

		/// <summary>
		/// Method to remove an entity instance from the collection
		/// </summary>
		/// <param name="pyYTDH">PyYTDH entity instance</param>
		public void Remove(PyYTDH pyYTDH)
		{
			ListInterface.Remove(pyYTDH);
		}

		/// <summary>
		/// Method to insert an entity into the collection at a specific index
		/// </summary>
		/// <param name="index">integer index of insert point</param>
		/// <param name="pyYTDH">PyYTDH entity instance</param>
		public void Insert(int index, PyYTDH pyYTDH)
		{
			ListInterface.Insert(index, pyYTDH);
		}

		/// <summary>
		/// Method to obtain the index of an entity in the collection
		/// </summary>
		/// <param name="pyYTDH">PyYTDH entity instance</param>
		public int IndexOf(PyYTDH pyYTDH)
		{
			// Calling base here, not ListInterface, keeps the base class's own search behaviour;
			// the typed parameter only narrows what callers may pass.
			return base.IndexOf(pyYTDH);
		}
		
		/// <summary>
		/// Method to determine whether a specific entity instance is contained in this collection
		/// </summary>
		/// <param name="pyYTDH">PyYTDH entity instance</param>
		public bool Contains(PyYTDH pyYTDH)
		{
			return base.Contains(pyYTDH);
		}
		
		/// <summary>
		/// Method to copy the entities contained in this collection to an array, starting at a specific index in the target array
		/// </summary>
		/// <param name="array">PyYTDH instance target array</param>
		/// <param name="startIndex">integer starting index in target array</param>
		public void CopyTo(PyYTDH[] array, int startIndex)
		{
			// The typed array is passed as a plain Array, so the element type is checked only when
			// copying; too small an array or a startIndex past the end fails inside the list.
			ListInterface.CopyTo(array, startIndex);
		}
		
		/// <summary>
		/// Using the entity type's default identity column(s), retrieves the PyYTDH instance of this collection keyed with the specified identity value.
		/// </summary>
		/// <param name="key">key value</param>
		/// <returns>PyYTDH instance indexed by the specified identity column(s)</returns>
		public PyYTDH GetByKey(int key)
		{
			// Lookup goes through the keyed data list using a single int key, so the entity's
			// default identity must be one int column; a composite or non-int key would not match
			// this KeyInfo.
			return (PyYTDH) KeyedDataListInterface[new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(key)];
		}
		
		/// <summary>
		/// Indexer method, returns the collection entry at the specified index
		/// </summary>
		/// <returns>PyYTDH instance at the specified index</returns>
		public new PyYTDH this[int index]
		{
			get
			{
				// The getter casts each element to PyYTDH, so anything stored through the untyped
				// list interface that is not a PyYTDH throws here.
				return (PyYTDH) ListInterface[index];
			}
			set
			{
				// The setter takes a typed value, but it is stored through the same untyped
				// interface with no further check.
				ListInterface[index] = value;
			}
		}
		
		#endregion

		#region Collections

		/// <summary>
		/// Returns an instance of the default data collection critera class for the provided data definition
		/// </summary>
		/// <value>default collection critera instance</value>
		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
		{
			get
			{
				// The shared criteria instance is returned, not a copy, so changes made through it
				// reach every list of this type.
				return Sage.Simply.DataAccess.PyYTDHDLO.Instance;
			}
		}

		#endregion
	}
}
