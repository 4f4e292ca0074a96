/*
 * Holds one inventory category row, Id plus an English and a French name, inside an
 * InventCategoryDHO and exposes it as a change-tracked entity. Each property setter skips equal
 * values, brackets the DHO write with PrePropertySet and PostPropertySet, and runs PostPropertySet
 * in a finally block. Loading, counting, deleting and PID calls all go through the
 * InventCategoryDLO singleton on ConnectionManager.Instance.GlobalOperation. The static helpers
 * rethrow a DatabaseException inside a transaction; outside one they pass it to
 * DomainExceptionHandler and return their default value. Merge reconciles local edits with a copy
 * read from disk, one field at a time.
 */
namespace Sage.Simply.Domain.Entities {
    using System;
    using System.Diagnostics;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.Simply.DataAccess;

    /// <summary>
    /// Provides access to the inventory categories.
    /// </summary>
    public class InventCategory : SimplyEntity {

        // Public Constants ----------------------------

        public const int LENGTH_CATEGORY_NAME = 25;
        /// <summary>
        /// Both names allow 25 characters, but the ValidateStringLength attributes below use the
        /// literal 25 rather than these constants, so changing a constant does not change
        /// validation.
        /// </summary>
        public const int LENGTH_CATEGORY_NAME_F = 25;

        /// <summary>
        /// Returns <see cref="CategoryName"/> if the current language is
        /// English, else <see cref="CategoryNameF"/>.
        /// </summary>
        public virtual string CategoryNameInCurrentLang {
            get {
                // The language is checked on every access, so the same entity can return different
                // names if the language setting changes between reads.
                if (global::Simply.Domain.Utility.SimplyLanguage.Instance.UseEnglish()) {
                    return CategoryName;
                }
                return CategoryNameF;
            }
            set {
                // The comparison uses the current-language name, so setting the same value does
                // nothing. Otherwise it writes through the CategoryName or CategoryNameF setter,
                // which still raises change notifications.
                if (CategoryNameInCurrentLang != value) {
                    if (global::Simply.Domain.Utility.SimplyLanguage.Instance.UseEnglish()) {
                        CategoryName = value;
                    }
                    else {
                        CategoryNameF = value;
                    }
                }
            }
        }

        /// <summary>
        /// <see cref="InventCategory"/> constructor.
        /// </summary>
        public InventCategory() : base() {
            // Every constructor sets DoNoMerge; a new constructor must do the same to keep the
            // behaviour consistent.
            this.MergeRule = TableMergeRule.DoNoMerge;
        }

        /// <summary>
        /// Links the entity to a parent that tracks changes, under the given property name, without
        /// supplying a DHO.
        /// </summary>
        public InventCategory(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName) {
            this.MergeRule = TableMergeRule.DoNoMerge;
        }

        public InventCategory(ITracksChanges parent, string parentPropertyName, InventCategoryDHO dho) : base(parent, parentPropertyName) {
            // Wraps an existing DHO instead of a fresh one; InventCategoryList.TransformDHO uses
            // this constructor with the parent property name "Data".
            this.SetDHO(dho);
            this.MergeRule = TableMergeRule.DoNoMerge;
        }

        public InventCategory(int id) {
            // Writes the id straight into the DHO rather than through Id, so no PrePropertySet or
            // PostPropertySet call is made for the initial key.
            this.MyDHO.Id = id;
            this.MergeRule = TableMergeRule.DoNoMerge;
        }

        // Typed accessors ----------------------------

        protected InventCategoryDHO MyDHO {
            [DebuggerStepThrough]
            get {
                // The cast throws InvalidCastException if the DHO is not an InventCategoryDHO.
                return (InventCategoryDHO) this.DHO;
            }
        }

        public KeyInfo<int> Key {
            [DebuggerStepThrough]
            get {
                // Same cast rule as MyDHO: the DHO's key must be a KeyInfo<int>.
                return (KeyInfo<int>) this.DHO.Key;
            }
        }

        protected override EntityDLO DLO {
            get { return InventCategoryDLO.Instance; }
        }

        // Public Properties ----------------------------

        /// <summary>
        /// Gets / sets the ID of the category.
        /// </summary>
        public virtual int Id {
            [DebuggerStepThrough]
            get {
                return MyDHO.Id;
            }
            set {
                // Equal values return early. PrePropertySet gets the old and new value, and the
                // finally block makes sure PostPropertySet runs even if the DHO assignment throws.
                if (Id != value) {
                    PrePropertySet("Id", Id, value);
                    try {
                        MyDHO.Id = value;
                    }
                    finally {
                        PostPropertySet("Id", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets / sets the name of the category.
        /// </summary>
        [ValidateStringLength(MaxLength=25)]
        public virtual string CategoryName {
            [DebuggerStepThrough]
            get {
                return MyDHO.CategoryName;
            }
            set {
                // String != compares by value, so null and the empty string count as different and
                // one replacing the other triggers notifications.
                if (CategoryName != value) {
                    PrePropertySet("CategoryName", CategoryName, value);
                    try {
                        MyDHO.CategoryName = value;
                    }
                    finally {
                        PostPropertySet("CategoryName", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets / sets the French name of the category.
        /// </summary>
        [ValidateStringLength(MaxLength=25)]
        public virtual string CategoryNameF {
            [DebuggerStepThrough]
            get {
                return MyDHO.CategoryNameF;
            }
            set {
                if (CategoryNameF != value) {
                    PrePropertySet("CategoryNameF", CategoryNameF, value);
                    try {
                        MyDHO.CategoryNameF = value;
                    }
                    finally {
                        PostPropertySet("CategoryNameF", value);
                    }
                }
            }
        }

        // Public Methods ----------------------------

        public override int LockNextPID() {
            // This, GetNextPID and IsStatusChanged read nothing from this instance; they only ask
            // the DLO singleton on the global operation.
            return InventCategoryDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override int GetNextPID() {
            return InventCategoryDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override bool IsStatusChanged() {
            return InventCategoryDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

        public override SimplyEntity CreateInstance() {
            // Returns a new, unloaded entity, not a copy of this one's values.
            return new InventCategory();
        }

        protected override EntityDHO CreateDHO() {
            return new InventCategoryDHO();
        }

        /// <summary>
        /// Load.
        /// </summary>
        /// <returns>
        /// True if Load succeeded, False if the entity does
        /// not exist in the database and was not loaded.
        /// </returns>
        public override bool Load() {
            bool result;

            // Uses whatever Id is in the DHO now. Load(int) uses TryLoad, so a missing row yields
            // false instead of an exception.
            result = Load(this.MyDHO.Id);
            if (result) {
                PostPropertySet("", null);
            }

            return result;
        }

        /// <summary>
        /// LoadWithChildren.
        /// </summary>
        /// <param name="id">Key to load.</param>
        /// <returns>
        /// True if LoadWithChildren succeeded, False if the entity does
        /// not exist in the database and was not loaded.
        /// </returns>
        public bool LoadWithChildren(int id) {
            // Wraps the int in a KeyInfo<int> and passes it to the base LoadWithChildren.
            return LoadWithChildren(new KeyInfo<int>(id));
        }

        /// <summary>
        /// RejectChanges.
        /// </summary>
        public override void RejectChanges() {
            base.RejectChanges();
        }

        /// <summary>
        /// ResetAsAddedInternal.
        /// </summary>
        protected override void ResetAsAddedInternal() {
            base.ResetAsAddedInternal();
            // The key is zeroed on the DHO directly after the base reset, bypassing the Id setter
            // and its notifications.
            MyDHO.Id = 0;
        }

        /// <summary>
        /// Merge two entities.
        /// </summary>
        /// <param name="fromDisk">
        /// The entity to merge this object with to produce a merged version.
        /// </param>
        public override void Merge(object fromDisk, bool throwIfMergeRequired) {
            Object valueFromDisk;
            bool exists;
            InventCategory categoryOnDisk;

            // A null argument or any other type fails the cast and throws below, with "none" as
            // the property name.
            categoryOnDisk = fromDisk as InventCategory;
            if (categoryOnDisk == null) {
                throw (new MergePropertyException("InventCategory", "none", this, null));
            }

            // Id
            exists = this.GetOriginalFieldValue("Id", out valueFromDisk);
            if (!exists) {
                    valueFromDisk = Id;
            }
            if (!Object.Equals(valueFromDisk, categoryOnDisk.Id)) {
                // Id is an int, so Id.Equals is enough; the string fields below use Object.Equals,
                // which also handles null.
                if (exists && !Id.Equals(categoryOnDisk.Id)) {
                    throw (new MergePropertyException("InventCategory", "Id", Id, categoryOnDisk.Id));
                }
                Id = categoryOnDisk.Id;
            }

            // CategoryName
            exists = this.GetOriginalFieldValue("CategoryName", out valueFromDisk);
            if (!exists) {
                    valueFromDisk = CategoryName;
            }
            if (!Object.Equals(valueFromDisk, categoryOnDisk.CategoryName)) {
                if (exists && !Object.Equals(CategoryName, categoryOnDisk.CategoryName)) {
                    throw (new MergePropertyException("InventCategory", "CategoryName", CategoryName, categoryOnDisk.CategoryName));
                }
                CategoryName = categoryOnDisk.CategoryName;
            }

            // CategoryNameF
            exists = this.GetOriginalFieldValue("CategoryNameF", out valueFromDisk);
            if (!exists) {
                    valueFromDisk = CategoryNameF;
            }
            if (!Object.Equals(valueFromDisk, categoryOnDisk.CategoryNameF)) {
                if (exists && !Object.Equals(CategoryNameF, categoryOnDisk.CategoryNameF)) {
                    throw (new MergePropertyException("InventCategory", "CategoryNameF", CategoryNameF, categoryOnDisk.CategoryNameF));
                }
                CategoryNameF = categoryOnDisk.CategoryNameF;
            }

            // Runs after all three fields are merged. Only this call receives
            // throwIfMergeRequired; the field checks above throw whatever its value is.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        protected override Entity NewBasedOnCurrent() {
            InventCategory inventCategory;

            inventCategory = new InventCategory();
            // The new instance is loaded from this entity's current key. It goes through LoadByKey
            // because base.Load can only be called on this, not on another object.
            inventCategory.LoadByKey(DHO.Key);

            return inventCategory;
        }

        /// <summary>
        /// Exposes the base Load(KeyInfoBase) under a separate name, so it does not clash with the
        /// public Load overloads.
        /// </summary>
        private void LoadByKey(KeyInfoBase keyInfo) {
            base.Load(keyInfo);
        }

        // Globals ----------------------------

        public static event SavedEventHandler InventCategorySaved {
            add {
                // Handlers are registered against the InventCategory type, not against an
                // instance.
                AddStaticSavedEventHandler(value, typeof(Sage.Simply.Domain.Entities.InventCategory));
            }
            remove {
                RemoveStaticSavedEventHandler(value, typeof(Sage.Simply.Domain.Entities.InventCategory));
            }
        }

        public static event DeletedEventHandler InventCategoryDeleted {
            add {
                AddStaticDeletedEventHandler(value, typeof(Sage.Simply.Domain.Entities.InventCategory));
            }
            remove {
                RemoveStaticDeletedEventHandler(value, typeof(Sage.Simply.Domain.Entities.InventCategory));
            }
        }

        /// <summary>
        /// Delete all InventCategory records from the table with no events.
        /// WARNING: Does not delete child records or any records dependent on
        /// the deleted rows - use with care.
        /// </summary>
        /// <returns>The number of records deleted.</returns>
        public static int DeleteAll() {
            int result = 0;

            try {
                ConnectionManager cm = Sage.Simply.DataAccess.ConnectionManager.Instance;
                result = InventCategoryDLO.Instance.DeleteAll(cm.GlobalOperation);
            }
            catch (DatabaseException e) {
                // Inside a transaction the error is rethrown so it reaches the code that owns the
                // transaction. Outside one it is handled and 0 is returned, which looks the same
                // as deleting nothing.
                if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction) {
                    throw;
                }
                global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
            }
            return result;
        }

        /// <summary>
        /// Count the number of InventCategory rows in the database.
        /// </summary>
        /// <returns>The number of rows in the database.</returns>
        public static long CountAll() {
            long result = 0;

            try {
                ConnectionManager cm = Sage.Simply.DataAccess.ConnectionManager.Instance;
                // When the error is handled, 0 comes back, the same as an empty table.
                result = InventCategoryDLO.Instance.CountAll(cm.GlobalOperation);
            }
            catch (DatabaseException e) {
                if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction) {
                    throw;
                }
                global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
            }
            return result;
        }

        /// <summary>
        /// Check whether records exist in this data table.
        /// </summary>
        /// <returns>True if any records exist in this data table.</returns>
        public static bool DoesAnyExist() {
            bool result = false;

            try {
                ConnectionManager cm = Sage.Simply.DataAccess.ConnectionManager.Instance;
                // A handled error returns false, the same answer as an empty table.
                result = InventCategoryDLO.Instance.DoesAnyExist(cm.GlobalOperation);
            }
            catch (DatabaseException e) {
                if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction) {
                    throw;
                }
                global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
            }
            return result;
        }

        public static void Delete(int id) {
            try {
                // Passes a one-element key array to DeleteKeys. Callers get no count and no sign
                // of whether the row existed.
                InventCategoryDLO.Instance.DeleteKeys(new KeyInfoBase[]{ new KeyInfo<int>(id)}, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e) {
                if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction) {
                    throw;
                }
                global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
            }
        }

        public Boolean Load(int id) {
            Boolean result;           
            // TryLoad reports a missing row as false; PostPropertySet runs only after a successful
            // load.
            result = base.TryLoad(new KeyInfo<int>(id));
            if (result) {
                PostPropertySet("", null);
            }
            return result;
        }

        public void LoadExists(int id) {
            // Uses base.Load rather than TryLoad and always calls PostPropertySet afterwards, so
            // the caller must be sure the row exists.
            base.Load(new KeyInfo<int>(id));
            PostPropertySet("", null);

        }

        /// <summary>
        /// Determines if this entity exists in the database.
        /// </summary>
        /// <param name="id">Key to check on.</param>
        /// <returns>
        /// Returns true if this entity exists.
        /// </returns>
        public static bool DoesExist(int id) {
            bool result = false;
            
            try {
                // A handled database error leaves false, so callers cannot tell a failure from a
                // missing row.
                result = Entity.DoesEntityExist(new KeyInfo<int>(id), InventCategoryDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e) {
                if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction) {
                    throw;
                }
                global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
            }
            
            return result;
        }

        /// <summary>
        /// Delete rows in table based on a filter.
        /// </summary>
        /// <param name="filter">Filter for the delete.</param>
        public static void Delete(EntityFilter filter) {
            try {
                // Deletes every row the filter matches, through the DLO on the global operation.
                InventCategoryDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e) {
                if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction) {
                    throw;
                }
                global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
            }
        }

    }

}
