namespace Sage.Simply.Domain.Entities.Collections {
    using System;
    using System.Collections.Generic;
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    using Sage.Simply.DataAccess;
    using global::Simply.Domain.Utility;
    using Sage.Simply.DataAccess.KeyInfoWrapper;
    using Sage.Simply.DataAccess.Collections;
    /// <summary>
    ///A collection of SOToT objects.
    ///</summary>
    [global::Sage.DALRONO.RALNONO.Framework.Common.Collections.BindableEntityListAttribute(typeof(SOToT))]
    public class SOToTList : SimplyEntityList {
        
        /// <summary>
        ///Constructor
        ///</summary>
        public SOToTList() : 
                base(new EntityDHOList(new SOToTDHODataSource())) {
        }
        
        /// <summary>
        ///Internal use only.
        ///</summary>
        public SOToTList(EntityDHOList dhos) : 
                base(dhos) {
        }
        
        /// <summary>
        ///Constructor
        ///</summary>
        public SOToTList(bool wantsPages, bool async) : 
                this(new SOToTDHODataSource(async), wantsPages) {
        }
        
        /// <summary>
        ///Initialization
        ///</summary>
        public SOToTList(SOToTDHODataSource dataSource, bool wantsPages) : 
                base(new EntityDHOList(dataSource), wantsPages) {
        }
        
        /// <summary>
        ///Transforms the items in the collection from DHOs into objects.
        ///</summary>
        /// <param name="dho">DHO to transformed into an object.</param>
        protected override Entity TransformDHO(EntityDHO dho) {
            // A DHO of any other type throws InvalidCastException, so the data source must yield
            // SOToTDHO only.
            SOToTDHO typedDHO = ((SOToTDHO)(dho));
            // Each entity gets this list as its parent under the property name "Data", so its
            // changes are tracked through the list.
            return new SOToT(this, "Data", typedDHO);
        }
        
        /// <summary>
        ///Adds an item to the collection.
        ///</summary>
        /// <param name="sOToT">Object to be added to the collection.</param>
        /// <returns>The index of the added item.</returns>
        public int Add(SOToT sOToT) {
            // Goes through ListInterface so adds pass through the base list's bookkeeping instead
            // of a raw store.
            return base.ListInterface.Add(sOToT);
        }
        
        /// <summary>
        ///Removes an item from the collection.
        ///</summary>
        /// <param name="sOToT">Object to be removed from the collection.</param>
        public void Remove(SOToT sOToT) {
            base.ListInterface.Remove(sOToT);
        }
        
        /// <summary>
        ///Inserts an item into the collection.
        ///</summary>
        /// <param name="index">Zero-based index at which to insert the object into the collection.</param>
        /// <param name="sOToT">Object to be inserted into the collection.</param>
        public void Insert(int index, SOToT sOToT) {
            base.ListInterface.Insert(index, sOToT);
        }
        
        /// <summary>
        ///Determines the index of an item in the collection.
        ///</summary>
        /// <param name="sOToT">Object to find.</param>
        /// <returns>The zero-based index of the object if it's found in the collection, otherwise -1.</returns>
        public int IndexOf(SOToT sOToT) {
            return base.IndexOf(sOToT);
        }
        
        /// <summary>
        ///Determines if an item in the collection.
        ///</summary>
        /// <param name="sOToT">Object to find.</param>
        public bool Contains(SOToT sOToT) {
            return base.Contains(sOToT);
        }
        
        /// <summary>
        ///Copy the entire collection to an array.
        ///</summary>
        /// <param name="array">An array to copy the objects to. The array must be of type SOToT[].</param>
        /// <param name="startIndex">Zero-based index at which to begin copying.</param>
        public void CopyTo(SOToT[] array, int startIndex) {
            base.ListInterface.CopyTo(array, startIndex);
        }
        
        /// <summary>
        ///Get an item from the collection based specified key.
        ///</summary>
        /// <param name="key">Item's key.</param>
        /// <returns>A strongly typed object for the specified key.</returns>
        public SOToT GetByKey(SOToTKey key) {
            // The key is wrapped in KeyInfo because the keyed lookup is indexed by KeyInfo, not by
            // the raw key.
            return ((SOToT)(base.KeyedDataListInterface[new KeyInfo<SOToTKey>(key)]));
        }
        
        /// <summary>
        ///Gets or sets an item in the collection.
        ///</summary>
        /// <param name="index">Index of the SOToT object to retrieve or set in the collection.</param>
        /// <returns>A strongly typed object at the specified index.</returns>
        public SOToT this[int index] {
            get {
                // The cast assumes every stored item is an SOToT; Add, Insert and TransformDHO
                // keep that true.
                return ((SOToT)(base.ListInterface[index]));
            }
            set {
                base.ListInterface[index] = value;
            }
        }
        
        /// <summary>
        ///Entity data layer object.
        ///</summary>
        protected override EntityDLO DLO {
            get {
                return SOToTDLO.Instance;
            }
        }
    }
}
