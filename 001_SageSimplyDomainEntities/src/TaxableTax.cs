namespace Sage.Simply.Domain.Entities {
    using System;
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using global::Simply.Domain.Utility;
    using Sage.Simply.Domain.Entities.Collections;
    using Sage.Simply.DataAccess;
    using Sage.Simply.DataAccess.KeyInfoWrapper;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    
    
    /// <summary>
    ///  Entity class representing TaxableTax.
    /// </summary>
    public class TaxableTax : SimplyEntity {
        
        /// <summary>
        /// Default constructor. 
        /// </summary>
        public TaxableTax() {
            // Every constructor sets AutomaticMerge, so a save conflict is settled through Merge
            // rather than simply rejected.
            this.MergeRule = TableMergeRule.AutomaticMerge;
        }
        
        /// <summary>
        /// Create the object with a parent.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="parentPropertyName">The name of the property that points to this entity.</param>
        public TaxableTax(ITracksChanges parent, string parentPropertyName) : 
                base(parent, parentPropertyName) {
            this.MergeRule = TableMergeRule.AutomaticMerge;
        }
        
        /// <summary>
        /// Create a new object with a DHO.
        /// </summary>
        /// <param name="dho">The DHO.</param>
        public TaxableTax(ITracksChanges parent, string parentPropertyName, TaxableTaxDHO dho) : 
                base(parent, parentPropertyName) {
            // The DHO is attached before the merge rule is set, so the entity wraps the list's
            // existing row and does not create a new one.
            this.SetDHO(dho);
            this.MergeRule = TableMergeRule.AutomaticMerge;
        }
        
        /// <summary>
        /// Construct a new TaxableTax with the specified primary key.
        /// </summary>
        public TaxableTax(int firstRev, int taxedId, int taxerId) {
            // The key fields are written to the DHO directly, which skips change tracking, so
            // setting a key here is not recorded as a pending edit.
            this.MyDHO.FirstRev = firstRev;
            this.MyDHO.TaxedId = taxedId;
            this.MyDHO.TaxerId = taxerId;
            this.MergeRule = TableMergeRule.AutomaticMerge;
        }
        
        /// <summary>
        /// Get a strongly-typed reference to the DHO.
        /// </summary>
        protected TaxableTaxDHO MyDHO {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return ((TaxableTaxDHO)(this.DHO));
            }
        }
        
        /// <summary>
        /// Return the primary key.
        /// </summary>
        public KeyInfo<TaxdTaxKey> Key {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                // The cast holds because TaxableTaxDHO keys are always of type TaxdTaxKey.
                return ((KeyInfo<TaxdTaxKey>)(this.MyDHO.Key));
            }
        }
        
        /// <summary>
        /// Gets the DLO associated with this entity.
        /// </summary>
        protected override EntityDLO DLO {
            get {
                return TaxableTaxDLO.Instance;
            }
        }
        
        /// <summary>
        /// Get/set property FirstRev type Integer.
        /// </summary>
        public virtual int FirstRev {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return this.MyDHO.FirstRev;
            }
            set {
                // Assigning the current value again is a no-op and raises no change notification.
                if ((this.FirstRev != value)) {
                    this.PrePropertySet("FirstRev", this.FirstRev, value);
                    // PostPropertySet runs inside finally, so listeners get the closing
                    // notification even if the DHO assignment throws after PrePropertySet has run.
                    try {
                        this.MyDHO.FirstRev = value;
                    }
                    finally {
                        this.PostPropertySet("FirstRev", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Get/set property LastRev type Integer.
        /// </summary>
        public virtual int LastRev {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return this.MyDHO.LastRev;
            }
            set {
                if ((this.LastRev != value)) {
                    this.PrePropertySet("LastRev", this.LastRev, value);
                    try {
                        this.MyDHO.LastRev = value;
                    }
                    finally {
                        this.PostPropertySet("LastRev", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Get/set property TaxedId type Integer.
        /// </summary>
        public virtual int TaxedId {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return this.MyDHO.TaxedId;
            }
            set {
                if ((this.TaxedId != value)) {
                    this.PrePropertySet("TaxedId", this.TaxedId, value);
                    try {
                        this.MyDHO.TaxedId = value;
                    }
                    finally {
                        this.PostPropertySet("TaxedId", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Get/set property TaxerId type Integer.
        /// </summary>
        public virtual int TaxerId {
            [System.Diagnostics.DebuggerStepThrough()]
            get {
                return this.MyDHO.TaxerId;
            }
            set {
                if ((this.TaxerId != value)) {
                    this.PrePropertySet("TaxerId", this.TaxerId, value);
                    try {
                        this.MyDHO.TaxerId = value;
                    }
                    finally {
                        this.PostPropertySet("TaxerId", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Lock the next available key for this entity within the context of the current transaction. 
        /// Locking this record will ensure that the returned key will be unique for the duration of this transaction, 
        /// and that the data record will remain unchanged by any other processes for the duration of this transaction.
        /// </summary>
        public override int LockNextPID() {
            // The lock is taken on the global operation, so it lasts only as long as the current
            // transaction.
            return TaxableTaxDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }
        
        /// <summary>
        /// Get the next available key ID that could be assigned to this entity. 
        /// This method does not lock that data record in the database, and other entities could be saved 
        /// which would cause this key to conflict with another entity.
        /// </summary>
        public override int GetNextPID() {
            // Nothing is locked, so a concurrent save can take this key before this entity is
            // saved.
            return TaxableTaxDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Check whether the status field has changed. 
        /// </summary>
        public override bool IsStatusChanged() {
            return TaxableTaxDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Creates an instance of the current type of entity.
        /// </summary>
        /// <returns>Empty TaxableTax entity.</returns>
        public override SimplyEntity CreateInstance() {
            return new TaxableTax();
        }

        /// <summary>
        /// Create a new, empty DHO for this entity.
        /// </summary>
        /// <returns>A new TaxableTaxDHO.</returns>
        protected override EntityDHO CreateDHO() {
            return new TaxableTaxDHO();
        }

        /// <summary>
        /// Load data from the database.
        /// </summary>
        /// <returns>True If successful, false if not found.</returns>
        public override bool Load() {
            // The load uses the key already held in the DHO; each part is zero unless it was set
            // through the key constructor or a property.
            bool loaded = this.Load(this.MyDHO.FirstRev, this.MyDHO.TaxedId, this.MyDHO.TaxerId);
            if (loaded) {
                // An empty property name with a null value tells listeners that every field may
                // have changed after the load.
                this.PostPropertySet("", null);
            }
            return loaded;
        }

        /// <summary>
        /// Load this entity and its children.
        /// </summary>
        /// <returns>true if successful</returns>
        public bool LoadWithChildren(int firstRev, int taxedId, int taxerId) {
            return this.LoadWithChildren(new KeyInfo<TaxdTaxKey>(new TaxdTaxKey(firstRev, taxedId, taxerId)));
        }

        /// <summary>
        /// Rejects all pending changes on this entity.
        /// </summary>
        public override void RejectChanges() {
            base.RejectChanges();
        }

        /// <summary>
        /// Instructs the entity to consider itself as newly added, with all pending changes
        ///  as additions. This is useful when wanting to add an entity to the database after
        ///  its " RejectChanges" method has been called.
        /// </summary>
        protected override void ResetAsAddedInternal() {
            // The key parts are reset to zero so that the next save inserts a new record and does
            // not clash with the rejected record's key.
            base.ResetAsAddedInternal();
            MyDHO.FirstRev = 0;
            MyDHO.TaxedId = 0;
            MyDHO.TaxerId = 0;
        }

        /// <summary>
        /// Merge this entity from another from disk
        /// </summary>
        /// <param name="fromDisk">The version of the entity from disk</param>
        /// <param name="throwIfMergeRequired">Throws an exception if any field needs to be merged</param>
        public override void Merge(object fromDisk, bool throwIfMergeRequired) {
            // Any object that is not a TaxableTax, null included, fails the merge with the
            // property name "none".
            TaxableTax fromDb = fromDisk as TaxableTax;
            if (fromDb == null) {
                throw new MergePropertyException(typeof(TaxableTax).Name, "none", this, null);
            }

            object original;
            bool hasOriginal;

            // GetOriginalFieldValue returns false when the field has no stored original value; the
            // current value then stands in for the original, so only the database's change is
            // seen.
            hasOriginal = this.GetOriginalFieldValue("FirstRev", out original);
            if (!hasOriginal) {
                original = this.FirstRev;
            }
            // The fields are compared in order FirstRev, LastRev, TaxedId, TaxerId; a conflict on
            // a later field throws after earlier fields have already been changed.
            if (!object.Equals(original, fromDb.FirstRev)) {
                // This is a conflict only when both sides changed the field to different values.
                // For example, original 1, local 2 and disk 3 throws, while original 1, local 3
                // and disk 3 takes 3 quietly.
                if (hasOriginal && !object.Equals(this.FirstRev, fromDb.FirstRev)) {
                    throw new MergePropertyException(typeof(TaxableTax).Name, "FirstRev", this.FirstRev, fromDb.FirstRev);
                }
                // The assignment goes through the property setter, so the disk value raises the
                // usual change notifications.
                this.FirstRev = fromDb.FirstRev;
            }

            hasOriginal = this.GetOriginalFieldValue("LastRev", out original);
            if (!hasOriginal) {
                original = this.LastRev;
            }
            if (!object.Equals(original, fromDb.LastRev)) {
                if (hasOriginal && !object.Equals(this.LastRev, fromDb.LastRev)) {
                    throw new MergePropertyException(typeof(TaxableTax).Name, "LastRev", this.LastRev, fromDb.LastRev);
                }
                this.LastRev = fromDb.LastRev;
            }

            hasOriginal = this.GetOriginalFieldValue("TaxedId", out original);
            if (!hasOriginal) {
                original = this.TaxedId;
            }
            if (!object.Equals(original, fromDb.TaxedId)) {
                if (hasOriginal && !object.Equals(this.TaxedId, fromDb.TaxedId)) {
                    throw new MergePropertyException(typeof(TaxableTax).Name, "TaxedId", this.TaxedId, fromDb.TaxedId);
                }
                this.TaxedId = fromDb.TaxedId;
            }

            hasOriginal = this.GetOriginalFieldValue("TaxerId", out original);
            if (!hasOriginal) {
                original = this.TaxerId;
            }
            if (!object.Equals(original, fromDb.TaxerId)) {
                if (hasOriginal && !object.Equals(this.TaxerId, fromDb.TaxerId)) {
                    throw new MergePropertyException(typeof(TaxableTax).Name, "TaxerId", this.TaxerId, fromDb.TaxerId);
                }
                this.TaxerId = fromDb.TaxerId;
            }
            // Extra merge rules run only after every plain field has merged without a conflict.
            this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        /// <summary>
        /// Returns a new version of the current entity based on what's now on disk.
        /// </summary>
        /// <returns>The entity as it currently exists on disk.</returns>
        protected override Entity NewBasedOnCurrent() {
            TaxableTax current = new TaxableTax();
            // The key is read before anything is loaded, so the copy comes from the record this
            // entity was stored under.
            current.LoadByKey(this.DHO.Key);
            return current;
        }

        /// <summary>
        /// Load this entity by a key.
        /// </summary>
        private void LoadByKey(KeyInfoBase keyInfo) {
            Load(keyInfo);
        }

        /// <summary>
        /// Delete all entities of this type in the db.
        /// </summary>
        /// <returns>Number of entities deleted.</returns>
        public static int DeleteAll() {
            int numberDeleted = 0;
            try {
                numberDeleted = TaxableTaxDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex) {
                // Inside a transaction the exception is rethrown so the caller can roll back;
                // outside one it is handled here and the method returns 0.
                if (SimplySystem.Instance.TransactionManager.InTransaction) {
                    throw;
                }
                else {
                    DomainExceptionHandler.HandleException(ex);
                }
            }
            return numberDeleted;
        }
        
        /// <summary>
        /// Count all entities of this type in the db.
        /// </summary>
        /// <returns>Count of all TaxableTax entities.</returns>
        public static long CountAll() {
            // If the handler swallows the exception, the caller gets 0, which cannot be told apart
            // from an empty table.
            long numberFound = 0;
            try {
                numberFound = TaxableTaxDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex) {
                if (SimplySystem.Instance.TransactionManager.InTransaction) {
                    throw;
                }
                else {
                    DomainExceptionHandler.HandleException(ex);
                }
            }
            return numberFound;
        }
        
        /// <summary>
        /// Check whether any TaxableTax entities exist in the database.
        /// </summary>
        /// <returns>True if any exist, otherwise false.</returns>
        public static bool DoesAnyExist() {
            // If the handler swallows a failure, the result is false, the same as an empty table.
            bool doesAnyExist = false;
            try {
                doesAnyExist = TaxableTaxDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex) {
                if (SimplySystem.Instance.TransactionManager.InTransaction) {
                    throw;
                }
                else {
                    DomainExceptionHandler.HandleException(ex);
                }
            }
            return doesAnyExist;
        }
        
        /// <summary>
        ///  Delete TaxableTax from the database.
        /// </summary>
        /// <param name="firstRev">The Primary Key.</param>
        /// <param name="taxedId">The Primary Key.</param>
        /// <param name="taxerId">The Primary Key.</param>
        public static void Delete(int firstRev, int taxedId, int taxerId) {
            try {
                // The base method deletes a batch of keys, so a single key is sent as a
                // one-element array.
                TaxableTaxDLO.Instance.DeleteKeys(new KeyInfoBase[] {
                        new KeyInfo<TaxdTaxKey>(new TaxdTaxKey(firstRev, taxedId, taxerId))}, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex) {
                if (SimplySystem.Instance.TransactionManager.InTransaction) {
                    throw;
                }
                else {
                    DomainExceptionHandler.HandleException(ex);
                }
            }
        }
        
        /// <summary>
        ///  Load from the database.
        /// </summary>
        /// <param name="firstRev">The Primary Key.</param>
        /// <param name="taxedId">The Primary Key.</param>
        /// <param name="taxerId">The Primary Key.</param>
        /// <returns>True if loaded, false if not found.</returns>
        public bool Load(int firstRev, int taxedId, int taxerId) {
            // TryLoad returns false when the key is not found, so a missing record does not throw.
            bool loaded = this.TryLoad(new KeyInfo<TaxdTaxKey>(new TaxdTaxKey(firstRev, taxedId, taxerId)));
            if (loaded) {
                this.PostPropertySet("", null);
            }
            return loaded;
        }
        
        /// <summary>
        ///  Load from the database with an expectation that the record exists.
        /// </summary>
        /// <param name="firstRev">The Primary Key.</param>
        /// <param name="taxedId">The Primary Key.</param>
        /// <param name="taxerId">The Primary Key.</param>
        public void LoadExists(int firstRev, int taxedId, int taxerId) {
            // Unlike Load, this call is expected to fail when the record is missing, and the
            // notification is raised without checking the outcome.
            this.Load(new KeyInfo<TaxdTaxKey>(new TaxdTaxKey(firstRev, taxedId, taxerId)));
            this.PostPropertySet("", null);
        }
        
        /// <summary>
        ///  Check whether a given TaxableTax exists in the database.
        /// </summary>
        /// <param name="firstRev">The Primary Key.</param>
        /// <param name="taxedId">The Primary Key.</param>
        /// <param name="taxerId">The Primary Key.</param>
        /// <returns>True if the record exists, otherwise false.</returns>
        public static bool DoesExist(int firstRev, int taxedId, int taxerId) {
            bool doesExist = false;
            try {
                // If the handler swallows a database failure, the result is false, the same as an
                // absent record.
                doesExist = Entity.DoesEntityExist(new KeyInfo<TaxdTaxKey>(new TaxdTaxKey(firstRev, taxedId, taxerId)), TaxableTaxDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex) {
                if (SimplySystem.Instance.TransactionManager.InTransaction) {
                    throw;
                }
                else {
                    DomainExceptionHandler.HandleException(ex);
                }
            }
            return doesExist;
        }
       
        /// <summary>
        /// Deletes all entities that met the filter criteria.
        /// </summary>
        /// <param name="filter">The filter.</param>
        public static void Delete(EntityFilter filter) {
            try {
                // The filter decides the rows to delete; what an empty filter matches depends on
                // the DLO.
                TaxableTaxDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex) {
                if (SimplySystem.Instance.TransactionManager.InTransaction) {
                    throw;
                }
                else {
                    DomainExceptionHandler.HandleException(ex);
                }
            }
        }
        
        /// <summary>
        ///  Set an event handler for a TaxableTax that is saved.
        /// </summary>
        public static event SavedEventHandler TaxableTaxSaved {
            add {
                // Handlers are registered for the type and not for an instance, so they fire for
                // every TaxableTax that is saved and stay registered until removed.
                AddStaticSavedEventHandler(value, typeof(TaxableTax));
            }
            remove {
                RemoveStaticSavedEventHandler(value, typeof(TaxableTax));
            }
        }
        
        /// <summary>
        ///  Set an event handler for a TaxableTax that is deleted.
        /// </summary>
        public static event DeletedEventHandler TaxableTaxDeleted {
            add {
                // These handlers are also kept per type and fire for every TaxableTax that is
                // deleted.
                AddStaticDeletedEventHandler(value, typeof(TaxableTax));
            }
            remove {
                RemoveStaticDeletedEventHandler(value, typeof(TaxableTax));
            }
        }
    }
}
