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
    ///  Designates a collection for TaxableTax objects.
    /// </summary>
    [BindableEntityList(typeof(TaxableTax))]
    public class TaxableTaxList : SimplyEntityList {
        /// <summary>
        ///  Default constructor.  Creates a new collection.
        /// </summary>
        public TaxableTaxList() : 
                base(new EntityDHOList(new TaxableTaxDHODataSource())) {
        }
        
        /// <summary>
        ///  Construct the collection of entity wrappers around the given DHOs.
        /// </summary>
        public TaxableTaxList(EntityDHOList dhos) : 
                base(dhos) {
        }
        
        /// <summary>
        /// Create a new / empty collection. 
        /// </summary>
        /// <param name="async">Whether to load data asynchronously.</param>
        public TaxableTaxList(bool wantsPages, bool async) : 
                this(new TaxableTaxDHODataSource(async), wantsPages) {
        }
        
        /// <summary>
        /// Create the collection using the supplied DHO collection.
        /// </summary>
        /// <param name="dhos">The DHO collection.</param>
        /// <param name="wantsPages">Whether to page data.</param>
        public TaxableTaxList(TaxableTaxDHODataSource dataSource, bool wantsPages) : 
                base(new EntityDHOList(dataSource), wantsPages) {
        }
        
        /// <summary>
        /// Method that is called whenever a new entity is added to the collection, acting as a "factory" that 
        /// can create an entity given a DHO.
        /// </summary>
        /// <param name="dho">The DHO.</param>
        /// <returns>TaxableTax entity.</returns>
        protected override Entity TransformDHO(EntityDHO dho) {
            // The list only ever holds TaxableTax rows, so the cast holds for any DHO its data
            // source yields; a DHO of another type throws InvalidCastException here.
            TaxableTaxDHO dhoT = ((TaxableTaxDHO)(dho));
            // Each wrapped entity gets this list as its change-tracking parent under the property
            // name "Data", so edits to the entity are reported through the list.
            TaxableTax taxableTax = new TaxableTax(this, "Data", dhoT);
            return taxableTax;
        }
        
        /// <summary>
        ///  Add a row to the end of the underlying data table.  If the data is paged, the
        /// added row will not be visible until the underlying table is re-retrieved.
        /// </summary>
        /// <param name="taxableTax">TaxableTax to be added.</param>
        /// <returns>Index of the added item.</returns>
        public int Add(TaxableTax taxableTax) {
            // When the list is paged, the returned index refers to the underlying table, and the
            // new row stays hidden until the table is retrieved again.
            return this.ListInterface.Add(taxableTax);
        }

        /// <summary>
        ///  Remove a row from the date table.
        /// </summary>
        /// <param name="taxableTax">TaxableTax to be removed.</param>
        public void Remove(TaxableTax taxableTax) {
            this.ListInterface.Remove(taxableTax);
        }
        
        /// <summary>
        ///  Insert a taxableTax into the underlying taxableTax list at the appropriate location.
        /// </summary>
        public void Insert(int index, TaxableTax taxableTax) {
            this.ListInterface.Insert(index, taxableTax);
        }
        
        /// <summary>
        /// Return the index of a given entity.
        /// </summary>        
        /// <param name="taxableTax">The entity.</param>
        /// <returns>The index.</returns>
        public int IndexOf(TaxableTax taxableTax) {
            // The cast to Entity selects the base overload; without it the call would resolve back
            // to this method and recurse until the stack overflows.
            return this.IndexOf(((Entity)(taxableTax)));
        }

        /// <summary>
        /// Return a value indicating whether a given entity is currently loaded into this list.
        ///  Equality is determined by the primary key value of the entity.
        /// </summary>
        /// <param name="taxableTax">TaxableTax the entity to find in the list.</param>
        /// <returns>The index.</returns>
        public bool Contains(TaxableTax taxableTax) {
            // Matching is by primary key, so a separate instance with the same key counts as
            // contained.
            return base.Contains(taxableTax);
        }

        /// <summary>
        /// Copy the contents of this object to an array starting at the specified index.
        /// </summary>
        /// <param name="array">The array to copy to.</param>
        /// <param name="startIndex">The starting index.</param>        
        public void CopyTo(TaxableTax[] array, int startIndex) {
            this.ListInterface.CopyTo(array, startIndex);
        }

        /// <summary>
        /// Get an entity by key.
        /// </summary>
        /// <param name="key">The entity's key.</param>
        /// <returns>The entity.</returns>
        public TaxableTax GetByKey(TaxdTaxKey key) {
            // The key is wrapped in KeyInfo because the keyed index is looked up by KeyInfo and
            // not by the bare key.
            return ((TaxableTax)(this.KeyedDataListInterface[new KeyInfo<TaxdTaxKey>(key)]));
        }
        
        /// <summary>
        ///  Get a TaxableTax from the entity list at the given index.
        /// </summary>
        public TaxableTax this[int index] {
            get {
                // The cast holds because every element is created through TransformDHO.
                return ((TaxableTax)(this.ListInterface[index]));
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
                // The list and its entities share the one DLO instance, so both read and write the
                // same table.
                return TaxableTaxDLO.Instance;
            }
        }
    }
}
