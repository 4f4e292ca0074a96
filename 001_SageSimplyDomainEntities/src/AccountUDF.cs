using System;
using System.Runtime.Versioning;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Represents a expansion to a row in the Ledger table.  Folders can use the UDF1-5 fields for any use.
    /// </summary>
    /// <CreatedOn>Thursday, September 18, 2014</CreatedOn>
    public class AccountUDF : LedgerUDF
    {

        #region Constants

        /// <summary>
        /// Each of the five lengths feeds the ValidateStringLength attribute on the matching
        /// property. For example, a 51-character value fails validation.
        /// </summary>
        public const int LENGTH_USR_DFND1 = 50;
        public const int LENGTH_USR_DFND2 = 50;
        public const int LENGTH_USR_DFND3 = 50;
        public const int LENGTH_USR_DFND4 = 50;
        public const int LENGTH_USR_DFND5 = 50;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor that creates a new row or new rows when calling Save.
        /// </summary>
        public AccountUDF()
            : base()
        {
            // Every constructor sets this rule. Keep new constructors in step.
            this.MergeRule = TableMergeRule.LastWriteWins;
        }

        /// <summary>
        /// Constructor that creates a new row or new rows when calling Save.
        /// <para>Note: There is no need to set the parent unless you derived from a Child class.</para>
        /// </summary>
        /// <param name="parent">The parent instance.</param>
        /// <param name="parentPropertyName">The name of the property on the parent that corresponds to this instance.</param>
        public AccountUDF(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            this.MergeRule = TableMergeRule.LastWriteWins;
        }

        /// <summary>
        /// Constructor that creates an entity from an existing instance of the DHO.
        /// <para>Note: There is no need to set the parent unless you derived from a Child class.</para>
        /// </summary>
        /// <param name="parent">The parent instance.</param>
        /// <param name="parentPropertyName">The name of the property on the parent that corresponds to this instance.</param>
        /// <param name = "dho">The Data Holder Object to use with this entity instance.</param>
        public AccountUDF(ITracksChanges parent, string parentPropertyName, AccountUDFDHO dho)
            : base(parent, parentPropertyName)
        {
            // The given DHO is installed before the merge rule is set.
            SetDHO(dho);
            this.MergeRule = TableMergeRule.LastWriteWins;
        }

        /// <summary>
        /// Constructor that loads a row based on the primary key.
        /// </summary>
        /// <param name="id">Primary key</param>
        public AccountUDF(int id)
        {
            this.MyDHO.ID = id;
            this.MergeRule = TableMergeRule.LastWriteWins;
        }

        #endregion

        #region Properties

        #region DHO (Data Holder Object)

        /// <summary>
        /// Gets the DHO for the class as the corresponding DHO type.
        /// </summary>
        protected AccountUDFDHO MyDHO
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (AccountUDFDHO)base.DHO; }
        }

        /// <summary>
        /// Returns a KeyInfo instance that is the current primary key.
        /// </summary>
        public KeyInfo<int> Key
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (KeyInfo<int>)MyDHO.Key; }
        }

        #endregion

        #region Data Access Object (static instance) for Interacting with Table

        /// <summary>
        /// Gets the DLO (Data Logic Object) associated with this domain entity class.
        /// </summary>
        protected override EntityDLO DLO
        {
            get { return AccountUDFDLO.Instance; }
        }

        #endregion

        #region UsrDfnd1 Attributes

        /// <summary>
        /// The override only adds the length check. Get and set pass straight to the base.
        /// </summary>
        [ValidateStringLength(MaxLength = LENGTH_USR_DFND1)]
        public override string UsrDfnd1
        {
            get
            {
                return base.UsrDfnd1;
            }
            set
            {
                base.UsrDfnd1 = value;
            }

        }
        #endregion
        #region UsrDfnd2 Attributes

        [ValidateStringLength(MaxLength = LENGTH_USR_DFND2)]
        public override string UsrDfnd2
        {
            get
            {
                return base.UsrDfnd2;
            }
            set
            {
                base.UsrDfnd2 = value;
            }

        }
        #endregion
        #region UsrDfnd3 Attributes

        [ValidateStringLength(MaxLength = LENGTH_USR_DFND3)]
        public override string UsrDfnd3
        {
            get
            {
                return base.UsrDfnd3;
            }
            set
            {
                base.UsrDfnd3 = value;
            }

        }
        #endregion
        #region UsrDfnd4 Attributes

        [ValidateStringLength(MaxLength = LENGTH_USR_DFND4)]
        public override string UsrDfnd4
        {
            get
            {
                return base.UsrDfnd4;
            }
            set
            {
                base.UsrDfnd4 = value;
            }

        }
        #endregion
        #region UsrDfnd5 Attributes

        [ValidateStringLength(MaxLength = LENGTH_USR_DFND5)]
        public override string UsrDfnd5
        {
            get
            {
                return base.UsrDfnd5;
            }
            set
            {
                base.UsrDfnd5 = value;
            }

        }
        #endregion

        #endregion

        #region Methods

        public override int LockNextPID()
        {
            // Like GetNextPID and IsStatusChanged below, this acts on the shared global operation
            // of the connection manager, not on this instance's data.
            return AccountUDFDLO.Instance.LockNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
        }

        public override int GetNextPID()
        {
            return AccountUDFDLO.Instance.GetNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
        }

        public override bool IsStatusChanged()
        {
            return AccountUDFDLO.Instance.IsStatusChanged(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
        }

        public override SimplyEntity CreateInstance()
        {
            return new AccountUDF();
        }

        protected override EntityDHO CreateDHO()
        {
            return new AccountUDFDHO();
        }

        public override bool Load()
        {
            // Reloads using the ID already held in the DHO, for example one set by the id
            // constructor.
            bool returnValue = Load(this.MyDHO.ID);
            if (returnValue)
            {
                // Performs work necessary after loading.
                PostPropertySet(string.Empty, null);
            }
            return returnValue;
        }


        /// <summary>
        /// Performs Load of this instance and any children contained within a collection property.
        /// </summary>
        /// <param name = "id"> This is a key field</param>
        public bool LoadWithChildren(int id)
        {
            return base.LoadWithChildren(new KeyInfo<int>(id));
        }


        public override void RejectChanges()
        {
            base.RejectChanges();
        }

        protected override void ResetAsAddedInternal()
        {
            // After base processing the instance is treated as new, so the key goes back to 0. The
            // next save then does not target the old row.
            base.ResetAsAddedInternal();
            this.MyDHO.ID = default(int);
        }

        /// <summary>
        /// Merges the values of the instance read from disk into this instance.
        /// </summary>
        /// <param name="fromDisk">The instance as it is stored on disk.</param>
        /// <param name="throwIfMergeRequired">Whether special merging should throw when a merge is required.</param>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // A null argument, or an object of another type, leaves diskEntity null and ends in
            // the exception below, before any field is touched.
            AccountUDF diskEntity = fromDisk as AccountUDF;
            if (object.ReferenceEquals(diskEntity, null))
            {
                throw new MergePropertyException("AccountUDF", "none", this, null);
            }

            // ID is merged first, then the five fields, each on its own. A conflict on any field
            // throws and leaves the earlier fields already merged.
            if (MustTakeDiskValue("ID", this.ID, diskEntity.ID))
            {
                this.ID = diskEntity.ID;
            }
            if (MustTakeDiskValue("UsrDfnd1", this.UsrDfnd1, diskEntity.UsrDfnd1))
            {
                this.UsrDfnd1 = diskEntity.UsrDfnd1;
            }
            if (MustTakeDiskValue("UsrDfnd2", this.UsrDfnd2, diskEntity.UsrDfnd2))
            {
                this.UsrDfnd2 = diskEntity.UsrDfnd2;
            }
            if (MustTakeDiskValue("UsrDfnd3", this.UsrDfnd3, diskEntity.UsrDfnd3))
            {
                this.UsrDfnd3 = diskEntity.UsrDfnd3;
            }
            if (MustTakeDiskValue("UsrDfnd4", this.UsrDfnd4, diskEntity.UsrDfnd4))
            {
                this.UsrDfnd4 = diskEntity.UsrDfnd4;
            }
            if (MustTakeDiskValue("UsrDfnd5", this.UsrDfnd5, diskEntity.UsrDfnd5))
            {
                this.UsrDfnd5 = diskEntity.UsrDfnd5;
            }

            // Runs only after every field merged without a conflict.
            this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        /// <summary>
        /// Determines whether the value on disk must replace the current value.
        /// Throws when both the current value and the value on disk were changed.
        /// </summary>
        private bool MustTakeDiskValue(string propertyName, object currentValue, object diskValue)
        {
            object originalValue = null;
            // Without a recorded original, the current value stands in as the original, so only a
            // disk value that differs from it is taken, and the conflict check below is skipped.
            bool hasOriginal = GetOriginalFieldValue(propertyName, ref originalValue);
            if (!hasOriginal)
            {
                originalValue = currentValue;
            }

            // Disk still holds the original, so only this side may have changed: keep the current
            // value. For example, original "A", current "B", disk "A" gives false and "B" is kept.
            if (object.Equals(originalValue, diskValue))
            {
                return false;
            }

            // Disk moved away from the original. If this side also changed, to a different value,
            // both sides edited the field and it is a conflict. For example, original "A", current
            // "B", disk "C" throws. Original "A", current "C", disk "C" does not throw and returns
            // true.
            if (hasOriginal && !object.Equals(originalValue, currentValue) && !object.Equals(currentValue, diskValue))
            {
                throw new MergePropertyException("AccountUDF", propertyName, currentValue, diskValue);
            }

            // Reached when disk changed and this side has no original, still holds it or already
            // equals disk. For example, original "A", current "A", disk "C" takes "C".
            return true;
        }

        protected override Entity NewBasedOnCurrent()
        {
            AccountUDF newEntity = new AccountUDF();
            // Builds a separate instance loaded from storage with this instance's key, so this
            // instance's unsaved values stay as they are.
            newEntity.LoadByKey(this.DHO.Key);
            return newEntity;
        }

        private void LoadByKey(KeyInfoBase keyInfo)
        {
            base.Load(keyInfo);
        }

        /// <summary>
        /// Deletes all entities in the table.
        /// </summary>
        /// <returns>The number of rows affected.</returns>
        public static int DeleteAll()
        {
            int rowsAffected = 0;

            try
            {
                rowsAffected = AccountUDFDLO.Instance.DeleteAll(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException exc)
            {
                // Inside a transaction the error is rethrown so the transaction's owner sees the
                // failure. Outside one, it goes to the handler and the method returns 0.
                if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
                global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(exc);
            }

            return rowsAffected;
        }

        /// <summary>
        /// Counts all entities in the table.
        /// </summary>
        /// <returns>The count.</returns>
        public static long CountAll()
        {
            long count = 0;

            try
            {
                count = AccountUDFDLO.Instance.CountAll(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException exc)
            {
                // Same rule as DeleteAll: rethrow inside a transaction. Otherwise the error is
                // handled and 0 is returned, which cannot be told apart from an empty table.
                if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
                global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(exc);
            }

            return count;
        }


        /// <summary>
        /// Returns a bool if any AccountUDF exists.
        /// </summary>
        /// <returns>True if there is an AccountUDF.</returns>
        public static bool DoesAnyExist()
        {
            bool doesExist = false;

            try
            {
                doesExist = AccountUDFDLO.Instance.DoesAnyExist(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException exc)
            {
                // Outside a transaction a handled database error yields false, the same as an
                // empty table.
                if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
                global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(exc);
            }

            return doesExist;
        }


        /// <summary>
        /// Deletes a AccountUDF based on the arguments needed to identify it.
        /// <para>See the constructors for instantiating a AccountUDF with these values to load it instead.</para>
        /// </summary>
        /// <param name = "id"> This is a key field</param>
        public static void Delete(int id)
        {
            try
            {
                AccountUDFDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<int>(id) }, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException exc)
            {
                // Inside a transaction the error is rethrown. Otherwise it is handled and the call
                // returns normally.
                if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
                global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(exc);
            }
        }

        /// <summary>
        /// Loads an instance of the class based on one of the constructors that take arguments.
        /// <para>See the constructors for instantiating a AccountUDF with these values to load it instead.</para>
        /// </summary>
        /// <param name = "id"> This is a key field</param>
        public bool Load(int id)
        {
            // TryLoad reports a missing row as false instead of throwing. Post-load work runs only
            // when a row was found.
            bool returnValue = this.TryLoad(new KeyInfo<int>(id));
            if (returnValue)
            {
                // Performs work necessary after loading.
                PostPropertySet(string.Empty, null);
            }
            return returnValue;
        }

        /// <summary>
        /// Loads an instance of the class based on one of the constructors that take arguments.
        /// <para>See the constructors for instantiating a AccountUDF with these values to load it instead.</para>
        /// </summary>
        /// <param name = "id"> This is a key field</param>
        public void LoadExists(int id)
        {
            // Unlike Load(int), this uses base.Load and does not check a result. PostPropertySet
            // runs whenever base.Load returns.
            base.Load(new KeyInfo<int>(id));
            // Performs work necessary after loading.
            PostPropertySet(string.Empty, null);
        }
        /// <summary>
        /// Determines if a AccountUDF exists based on the arguments needed to identify it.
        /// <para>See the constructors for instantiating a AccountUDF with these values to load it instead.</para>
        /// </summary>
        /// <param name = "id"> This is a key field</param>
        /// <returns>True if the AccountUDF exists.</returns>
        public static bool DoesExist(int id)
        {
            bool doesExist = false;

            try
            {
                doesExist = Entity.DoesEntityExist(new KeyInfo<int>(id), AccountUDFDLO.Instance, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException exc)
            {
                // Outside a transaction a handled database error yields false, the same as a
                // missing row.
                if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
                global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(exc);
            }

            return doesExist;
        }



        /// <summary>
        /// Deletes a collection of AccountUDF based on the filter argument.
        /// <para>For more complicated filters (AND/OR/Parenthesis), use the instance method instead.</para>
        /// </summary>
        /// <param name="filter">A filter for which entities to load.  Can be null.</param>
        public static void Delete(EntityFilter filter)
        {
            try
            {
                AccountUDFDLO.Instance.Delete(filter, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException exc)
            {
                // Same transaction rule as Delete(int).
                if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
                global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(exc);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Event is raised when an entity is saved.
        /// </summary>
        public static event SavedEventHandler AccountUDFSaved
        {
            // Handlers are registered per type through the base class, so the event is static and
            // shared by all AccountUDF instances.
            add { AddStaticSavedEventHandler(value, typeof(AccountUDF)); }
            remove { RemoveStaticSavedEventHandler(value, typeof(AccountUDF)); }
        }

        /// <summary>
        /// Event is raised when an entity is deleted.
        /// </summary>
        public static event DeletedEventHandler AccountUDFDeleted
        {
            add { AddStaticDeletedEventHandler(value, typeof(AccountUDF)); }
            remove { RemoveStaticDeletedEventHandler(value, typeof(AccountUDF)); }
        }

        #endregion
    }

}
