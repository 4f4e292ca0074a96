using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
namespace Sage.Simply.Domain.Entities.Collections
{
	/// <summary>
	/// This object holds a collection of EmpIncomeSumLY objects.
	/// </summary>
	/// <remarks>
	/// This class belongs to the assembly: Sage.Simply.Domain.Entities.<br/>
	/// 
	/// All domain collections extend EntityCollection, not ArrayList. While we don't officially support the older
	/// native .NET collections (like ArrayList, HashTable, etc.), these collections do still work within Sage code
	/// as they did with version 11. However, support for database-bound List events (like IBindingList) is lost.
	/// Within Sage code, we recommend clients use the new EntityCollection framework events in favor of the .NET
	/// collections. EntityCollections restrict the entities contained within them to entities of only a specified
	/// type, for example.	
	/// </remarks>
	[BindableEntityList(typeof(EmpIncomeSumLY))]
	[Serializable]
	public class EmpIncomeSumLYList : SimplyEntityList
	{
		#region Constructors

		/// <summary>
		/// Construct an empty EmpIncomeSumLY list with no parent and not bound to the database.
		/// By default, all items retrieved by the list will be cacheable for future paged
		/// retrieval of the same data.
		/// </summary>
		public EmpIncomeSumLYList() :
		    base(new EntityDHOList(new EmpIncomeSumLYDHODataSource())) 
		{
		}
		/// <summary>
		/// Construct a collection from deserialized DHOs or RDOs using the new "Evolvable" technique.
		/// NOTE: This constructor is used ONLY by the marshaling mechanisms of the different facades and is
		/// required to be implemented by an in-memory collection that supports serialization over web services
		/// or remoting.  It is not meant to be public as there should be no reason to use this by clients.
		/// Please use the other constructors to create in-memory collections of entities.
		/// </summary>
		/// <param name="dhos">The deserialized EntityDHOList that provides a paged list of DHOs.</param>      
		public EmpIncomeSumLYList(Sage.DALRONO.RALNONO.Framework.DataAccess.Collections.EntityDHOList dhos) : base (dhos)
		{
		}
		/// <summary>
		/// Create an empty collection from data in the database that does not know about a parent collection.  If the async parameter 
		/// is true,	the object will lazily load its contents from the data tier.
		/// By default, all items retrieved by the list will be cacheable for future paged
		/// retrieval of the same data.
		/// </summary>
		/// <param name="wantsPages">True if the client wants to retrieve data a page at a time.</param>
		/// <param name="async">True if the client wants to load read the entities' content in a background thread.</param>
		public EmpIncomeSumLYList(bool wantsPages, bool async) : this(new EmpIncomeSumLYDHODataSource(async), wantsPages)
		{
		}
		
		/// <summary>
		/// Create an empty collection from data in the database that does not know about a parent collection.
		/// By default, all items retrieved by the list will be cacheable for future paged
		/// retrieval of the same data.
		/// </summary>
		/// <param name="dataSource">A custom EmpIncomeSumLYDHODataSource with which this collection will load it's DHO contents.</param>
		/// <param name="wantsPages">True if the client wants to retrieve data a page at a time.</param>
		public EmpIncomeSumLYList(EmpIncomeSumLYDHODataSource dataSource, bool wantsPages) : base(new EntityDHOList(dataSource), wantsPages)
		{
		}
		
		#endregion

		#region Internal/Protected methods

		/// <summary>
		/// A factory method that creates a collection based on the first table contained in a dataset.  If
		/// you're reading from the MergeChanges table, this is what you'll use.  
		/// </summary>
		/// <param name="dataSet">The dataset to create the collection from.</param>
		/// <returns>A collection representing the dataset.</returns>
        public static EmpIncomeSumLYList UpdateBasedOnMergeUpdate(DataSet dataSet)
		{			
			EmpIncomeSumLYList entityList = new EmpIncomeSumLYList();
			
			EmpIncomeSumLYDHO dho;
            // Only the first table in the dataset is read; any further tables are ignored, and a
            // dataset with no tables throws.
            foreach (DataRow dr in dataSet.Tables[0].Rows)
            {
                dho = EmpIncomeSumLYDHO.CreateInstance();
                dho.LoadFromRow(dr);

                // Add to existing objects or load individual one and broadcast!
                EmpIncomeSumLY changedObj = EmpIncomeSumLY.Get( entityList, (KeyInfo<PySLY1Key>)dho.Key);
                if (changedObj == null)            
                    changedObj = new EmpIncomeSumLY(entityList, "Data", dho);
                else
                    changedObj.RemergeDHO(dho);

                // Ripple the Merges
                changedObj.ISMMergeUpdate();
            }
			return entityList;
		}
		
		/// <summary>
		/// A factory method that creates a child collection of entities built from the DHOs sent up from a facade.
		/// </summary>
		/// <param name="dhos"></param>
		/// <returns></returns> 
		internal static EmpIncomeSumLYList RecreateFromServer(ArrayList dhos)
		{           					
			// This path always fails its assertion and returns null, so callers get no list.
			Invariant.Assert(false, "implement equivalent of EntityBase.RecreateFromServer(array)");
			return null;
		}
		#endregion

		#region Public API

		/// <summary>
		/// Dictionary-esque entities
		/// </summary>
		/// <param name="empIncomeSumLY">The entity to add to the list</param>
		/// <returns>The ordinal position of the object in the list. 0 = first. 1 = second, etc.</returns>
		public int Add(EmpIncomeSumLY empIncomeSumLY)
		{
			// The entity is added through the untyped list interface, and the returned position is
			// zero-based.
			return ListInterface.Add(empIncomeSumLY);
		}

        /// <summary>
        /// Removes an entity from the list
        /// </summary>
        /// <param name="empIncomeSumLY">The entity to remove</param>
		public void Remove(EmpIncomeSumLY empIncomeSumLY)
		{
			ListInterface.Remove(empIncomeSumLY);
		}

        /// <summary>
        /// Inserts an entity into a particular position in the list
        /// </summary>
        /// <param name="index">The zero-based position in the list where to insert this entity</param>
        /// <param name="empIncomeSumLY">The entity to insert</param>
		public void Insert(int index, EmpIncomeSumLY empIncomeSumLY)
		{
			ListInterface.Insert(index, empIncomeSumLY);
		}

        /// <summary>
        /// Gets the index of an entity in the list, if it exists, and -1 if it does not exist
        /// </summary>
        /// <param name="empIncomeSumLY">The entity in question</param>
        /// <returns>The index of the entity</returns>
		public int IndexOf(EmpIncomeSumLY empIncomeSumLY)
		{
		    return base.IndexOf(empIncomeSumLY);
		}

        /// <summary>
        /// Determines if the list contains a particular entity.
        /// <para>Note: This function is slow. An internal dictionary is created because of the index access to the entity
        /// and straight iteration has to occur. In most instances, one should use the KeyedItem() to determine if an
        /// entity with a particular key exists or not. Under "new" in-memory lists built by calling a constructor, a
        /// key does not exist (an exception will be thrown should one attempt to locate an entity with a key).</para>
        /// </summary>
        /// <param name="empIncomeSumLY">The entity in question</param>
        /// <returns>True, if it exists, else false</returns>
		public bool Contains(EmpIncomeSumLY empIncomeSumLY)
		{
		    return base.Contains(empIncomeSumLY);
		}

        /// <summary>
        /// Copies the entities contained in this collection to another collection
        /// </summary>
        /// <param name="array">The array to copy this collection of entities to</param>
        /// <param name="startIndex">The ordinal position of this array to start inserting into</param>
		public void CopyTo(EmpIncomeSumLY[] array, int startIndex)
		{
			ListInterface.CopyTo(array, startIndex);
		}

        /// <summary>
        /// Gets an entity based on the key info of it. If the entity does not exist in this collection,
        /// null will be returned.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>The entity contained in this collection with this key.</returns>
		public new EmpIncomeSumLY GetByKey(PySLY1Key key)
		{
			// The cast expects an EmpIncomeSumLY or null; it returns null when no entity in this
			// list has the key, following the method's contract.
			return (EmpIncomeSumLY)KeyedDataListInterface[new KeyInfo<PySLY1Key>(key)];
		}

		/// <summary>
		/// C# property to retrieve and set items in the list via indexing.
		/// </summary>
		public EmpIncomeSumLY this[int index]
		{
			get
			{
				return (EmpIncomeSumLY)ListInterface[index];
			}
			set
			{
				// Assigning through the indexer replaces the entry at that position via the list
				// interface, so the list's own tracking rules still apply.
				ListInterface[index] = value;
			}
		}
		#endregion

		#region Private and internal methods

		/// <summary>
		/// This property returns the data layer object for this level in the object hierarchy
		/// </summary>
		protected override EntityDLO DLO { get { return EmpIncomeSumLYDLO.Instance;} }
		/// <summary>
		/// Converts a DHO into a RawEntity. If the transforming DHO is part of the NBC model, then the transform this produces
		/// would be any entity that extends the EntityBase class.  If the transforming DHO is an RDO, then the transform created
		/// would be any entity that extends the RawEntity class (i.e. an RDO).
		/// </summary>
		/// <param name="dho">The DHO to transform into an entity.</param>
		/// <seealso cref="EntityList.ConstructEntityFromDHO"/>
		/// <seealso cref="EntityList.TransformEntity"/>		
		/// <seealso cref="EntityList.TransformRDO"/>
		protected override Entity TransformDHO(EntityDHO dho)
		{
			EmpIncomeSumLYDHO actualDHO = (EmpIncomeSumLYDHO)dho;
			// The "Data" property name must be the same one UpdateBasedOnMergeUpdate uses, so that
			// entities built here are attached to the list in the same way.
			return new EmpIncomeSumLY(this, "Data", actualDHO);
		}
		#endregion
    }
}
