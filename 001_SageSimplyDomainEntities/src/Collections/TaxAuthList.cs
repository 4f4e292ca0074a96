namespace Sage.Simply.Domain.Entities.Collections {
    using System;
    using System.Collections.Generic;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using global::Simply.Domain.Utility;
    using Sage.Simply.DataAccess;
    using Sage.Simply.DataAccess.Collections;
    using Sage.Simply.DataAccess.KeyInfoWrapper;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    
    
    /// <summary>
    ///  Designates a collection for TaxAuth objects.
    /// </summary>
    [BindableEntityList(typeof(TaxAuth))]
    public class TaxAuthList : SimplyEntityList {
        /// <summary>
        ///  Default constructor.  Creates a new collection.
        /// </summary>
        public TaxAuthList() : 
                base(new EntityDHOList(new TaxAuthDHODataSource())) {
        }
        
        /// <summary>
        ///  Construct the collection of entity wrappers around the given DHOs.
        /// </summary>
        public TaxAuthList(EntityDHOList dhos) : 
                base(dhos) {
        }
        
        /// <summary>
        /// Create a new / empty collection. 
        /// </summary>
        /// <param name="async">Whether to load data asynchronously.</param>
        public TaxAuthList(bool wantsPages, bool async) : 
                this(new TaxAuthDHODataSource(async), wantsPages) {
        }
        
        /// <summary>
        /// Create the collection using the supplied DHO collection.
        /// </summary>
        /// <param name="dhos">The DHO collection.</param>
        /// <param name="wantsPages">Whether to page data.</param>
        public TaxAuthList(TaxAuthDHODataSource dataSource, bool wantsPages) : 
                base(new EntityDHOList(dataSource), wantsPages) {
        }
        
        /// <summary>
        /// Method that is called whenever a new entity is added to the collection, acting as a "factory" that 
        /// can create an entity given a DHO.
        /// </summary>
        /// <param name="dho">The DHO.</param>
        /// <returns>TaxAuth entity.</returns>
        protected override Entity TransformDHO(EntityDHO dho) {
            // The list only holds TaxAuth rows, so the cast holds for any DHO its data source
            // yields; any other type throws InvalidCastException.
            TaxAuthDHO dhoT = ((TaxAuthDHO)(dho));
            // The list becomes the entity's change-tracking parent under the property name "Data",
            // so edits to the entity are reported through the list.
            TaxAuth taxAuth = new TaxAuth(this, "Data", dhoT);
            return taxAuth;
        }
        
        /// <summary>
        ///  Add a row to the end of the underlying data table.  If the data is paged, the
        /// added row will not be visible until the underlying table is re-retrieved.
        /// </summary>
        /// <param name="taxAuth">TaxAuth to be added.</param>
        /// <returns>Index of the added item.</returns>
        public int Add(TaxAuth taxAuth) {
            // In a paged list the new row stays hidden until the underlying table is retrieved
            // again.
            return this.ListInterface.Add(taxAuth);
        }

        /// <summary>
        ///  Remove a row from the date table.
        /// </summary>
        /// <param name="taxAuth">TaxAuth to be removed.</param>
        public void Remove(TaxAuth taxAuth) {
            this.ListInterface.Remove(taxAuth);
        }
        
        /// <summary>
        ///  Insert a taxAuth into the underlying taxAuth list at the appropriate location.
        /// </summary>
        public void Insert(int index, TaxAuth taxAuth) {
            this.ListInterface.Insert(index, taxAuth);
        }
        
        /// <summary>
        /// Return the index of a given entity.
        /// </summary>        
        /// <param name="taxAuth">The entity.</param>
        /// <returns>The index.</returns>
        public int IndexOf(TaxAuth taxAuth) {
            // The cast to Entity selects the base overload; without it this method would call
            // itself and recurse without end.
            return this.IndexOf(((Entity)(taxAuth)));
        }

        /// <summary>
        /// Return a value indicating whether a given entity is currently loaded into this list.
        ///  Equality is determined by the primary key value of the entity.
        /// </summary>
        /// <param name="taxAuth">TaxAuth the entity to find in the list.</param>
        /// <returns>The index.</returns>
        public bool Contains(TaxAuth taxAuth) {
            // Matching is by primary key, so another instance with the same key is treated as
            // present.
            return base.Contains(taxAuth);
        }

        /// <summary>
        /// Copy the contents of this object to an array starting at the specified index.
        /// </summary>
        /// <param name="array">The array to copy to.</param>
        /// <param name="startIndex">The starting index.</param>        
        public void CopyTo(TaxAuth[] array, int startIndex) {
            this.ListInterface.CopyTo(array, startIndex);
        }

        /// <summary>
        /// Get an entity by key.
        /// </summary>
        /// <param name="key">The entity's key.</param>
        /// <returns>The entity.</returns>
        public TaxAuth GetByKey(TaxAuthKey key) {
            // The keyed index is looked up by KeyInfo, so the bare key has to be wrapped first.
            return ((TaxAuth)(this.KeyedDataListInterface[new KeyInfo<TaxAuthKey>(key)]));
        }
        
        /// <summary>
        ///  Get a TaxAuth from the entity list at the given index.
        /// </summary>
        public TaxAuth this[int index] {
            get {
                // The cast holds because every element is built by TransformDHO.
                return ((TaxAuth)(this.ListInterface[index]));
            }
            set {
                this.ListInterface[index] = value;
            }
        }
        
        /// <summary>
        /// Gets the DLO associated with entities in this collection.
        /// </summary>
        protected override EntityDLO DLO {
            get {
                // Entities and list share this one DLO instance, so both use the same table.
                return TaxAuthDLO.Instance;
            }
        }
    }
}
