/*
 * Status is an entity whose only mapped field is an integer ID kept in a StatusDHO, with instance
 * methods to load, merge and reset it and static helpers that act on the whole table. Every
 * database call, instance or static, goes through the StatusDLO singleton with ConnectionManager's
 * GlobalOperation. The static helpers share one error rule: a DatabaseException is rethrown while
 * the transaction manager reports an open transaction. Otherwise it is passed to
 * DomainExceptionHandler and the helper returns its starting value of 0 or false. Each constructor
 * sets MergeRule to DoNotMerge.
 */
using System;
using System.Diagnostics;

using Simply.Domain.Utility;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataTypes;

namespace Sage.Simply.Domain.Entities
{
    public class Status : SimplyEntity
    {
        public Status()
            : base()
        {
                MergeRule = TableMergeRule.DoNotMerge;
        }

        public Status(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
                MergeRule = TableMergeRule.DoNotMerge;
        }

        public Status(ITracksChanges parent, string parentPropertyName, Sage.Simply.DataAccess.StatusDHO dho)
            : base(parent, parentPropertyName)
        {
            SetDHO(dho);
                MergeRule = TableMergeRule.DoNotMerge;
        }

        /// <summary>
        /// Writes the ID straight into the data holder, so the ID setter's PrePropertySet and
        /// PostPropertySet calls are not made for it.
        /// </summary>
        public Status(int id)
            : base()
        {
            MyDHO.ID = id;
            MergeRule = TableMergeRule.DoNotMerge;
        }

        /// <summary>
        /// Casts the base DHO to StatusDHO, the type CreateDHO creates and the third constructor
        /// accepts.
        /// </summary>
        protected Sage.Simply.DataAccess.StatusDHO MyDHO
        {
            [DebuggerStepThrough()]
            get
            {
                return (Sage.Simply.DataAccess.StatusDHO)DHO;
            }
        }

        /// <summary>
        /// Cast to KeyInfo&lt;int&gt;, the same key form that Load, Delete and DoesExist build from
        /// an int id.
        /// </summary>
        public KeyInfo<int> Key
        {
            [DebuggerStepThrough()]
            get
            {
                return (KeyInfo<int>)MyDHO.Key;
            }
        }

        /// <summary>
        /// Specify the DLO to use for this type of entity
        /// </summary>
        protected override EntityDLO DLO
        {
            get { return Sage.Simply.DataAccess.StatusDLO.Instance; }
        }

        public virtual int ID
        {
            [DebuggerStepThrough()]
            get
            {
                return MyDHO.ID;
            }
            set
            {
                // An equal value returns early, so setting the current ID raises no PrePropertySet
                // or PostPropertySet; the finally block pairs every PrePropertySet with a
                // PostPropertySet even if the holder assignment throws.
                if (ID != value)
                {
                    PrePropertySet("ID", ID, value);
                    try
                    {
                        MyDHO.ID = value;
                    }
                    finally
                    {
                        PostPropertySet("ID", value);
                    }
                }
            }
        }
        /// <summary>
        /// Both PID methods pass the request to StatusDLO under the global operation; the entity's
        /// own ID is neither read nor changed.
        /// </summary>
        public override int LockNextPID()
        {
            return StatusDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation) ;
        }

        public override int GetNextPID()
        {
            return StatusDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override bool IsStatusChanged()
        {
            return StatusDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

        public override SimplyEntity CreateInstance()
        {
            return new Status();
        }

        protected override EntityDHO CreateDHO()
        {
            return new StatusDHO();
        }

        public override bool Load()
        {
            // Loads the record whose key is the ID already in the holder, e.g. after new Status(5)
            // it tries key 5 and returns false if no row matches.
            bool isLoaded = this.Load(MyDHO.ID);
            if (isLoaded)
            {
                PostPropertySet(); // if loaded, we want the post-operations for the entity, but not the list
            }
            return isLoaded;
        }

        public bool LoadWithChildren(int id)
        {
            return LoadWithChildren(new KeyInfo<int>(id));
        }

        #region Reject Changes

        public override void RejectChanges()
        {
            base.RejectChanges();
        }
     
        /// <summary>
        /// ID is cleared only after the base reset, and by a direct holder write, so an entity
        /// reset as added no longer carries its old key and the setter's
        /// PrePropertySet/PostPropertySet are skipped.
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal(); // this calls MarkAsAdded on everything

            // Do whatever else has to be done when the entity is reset
            MyDHO.ID = 0;
        }

        // For the code-generated properties and relationships,
        // not fields that the merge service is unaware of.
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            Status entity = fromDisk as Status;
            // Merge needs a Status from disk; anything else, including null, throws a
            // MergePropertyException before any field is touched.
            if (entity == null)
                throw new MergePropertyException("Status", "none", this, null);

            object originalValue;
            bool valueHasBeenRetrieved;

            // entities need to know if their key has changed    
            valueHasBeenRetrieved = GetOriginalFieldValue("ID", out originalValue);
            if (!valueHasBeenRetrieved)
                originalValue = this.ID;
            // The baseline is the recorded original ID, or the current ID when none was recorded.
            // If disk differs from the baseline, a recorded original exists and the current ID
            // also differs from disk, both sides changed and it throws; otherwise the disk ID is
            // taken. E.g. original 3, current 4, disk 5 throws; original 3, current 3, disk 5 sets
            // 5; no original, current 4, disk 5 sets 5.
            if (!object.Equals(originalValue, entity.ID))
            {
                if (valueHasBeenRetrieved && !object.Equals(this.ID, entity.ID))
                    throw new MergePropertyException("Status", "ID", this.ID, entity.ID);
                this.ID = entity.ID;
            }




            // Runs after the field comparison; throwIfMergeRequired is only forwarded here, and
            // the ID conflict above throws regardless of it.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        #endregion

        protected override Entity NewBasedOnCurrent()
        {
            // Builds a separate Status loaded through base.Load with this entity's current key;
            // unlike LoadExists it does not call PostPropertySet.
            Status bean = new Status();
            bean.LoadByKey(DHO.Key);
            return bean;
        }

        private void LoadByKey(KeyInfoBase keyInfo)
        {
            base.Load(keyInfo);
        }

        #region All-encompassing methods

        /// <summary>
        /// Deletes all Status from the database
        ///</summary>
        ///<returns>The number of records deleted</returns>
        public static int DeleteAll()
        {
            int ret = 0;
            try
            {
                ret = StatusDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);

            }
            catch (DatabaseException de)
            {
                // Inside a transaction the exception goes back to the caller running it; outside
                // one the handler receives it and the method returns 0, the same value as deleting
                // nothing.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(de);
            }
            return ret;
        }

        /// <summary>
        /// Counts all Status from the database
        ///</summary>
        ///<returns>The number of Status</returns>
        public static long CountAll()
        {
            long ret = 0;
            try
            {
                // A handled error returns 0, which callers cannot tell apart from an empty table.
                ret = StatusDLO.Instance.CountAll( ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException de)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(de);
            }
            return ret;
        }

        /// <summary>
        /// Determines if any Status exist in the database
        /// </summary>
        /// <returns>True if the Status exists, false otherwise</returns>
        public static bool DoesAnyExist()
        {
            bool exists = false;
            try
            {
                exists = StatusDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException de)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(de);
            }
            return exists;
        }

        /// <summary>
        /// Deletes the record with the given id
        /// </summary>
        public static void Delete(int id)
        {
            try
            {
            	// The single id is wrapped in a one-element key array for DeleteKeys.
            	StatusDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<int>(id) }, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException de)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(de);
            }
        }

        /// <summary>
        /// Tries to find the record in the database, sets all fields if found
        /// </summary>
        public bool Load(int id)
        {
            // TryLoad reports a missing record as false, and PostPropertySet runs only when a row
            // was found.
            bool isLoaded = TryLoad(new KeyInfo<int>(id));

            if (isLoaded)
            {
                PostPropertySet(); // don't want to run the setter- just the end operations
            }

            return isLoaded;
        }

        /// <summary>
        /// Gets an existing record, and will throw an exception if not found
        /// </summary>
        public void LoadExists(int id)
        {
            // PostPropertySet runs only if base.Load returns without throwing.
            base.Load(new KeyInfo<int>(id));
            PostPropertySet(); // don't want to run the setter- just the end operations
        }

        /// <summary>
        /// Determines if entity exists in the database
        /// </summary>
        public static bool DoesExist(int id)
        {
            bool found = false;
            try
            {
                // Uses the base class existence check with this type's DLO; a handled error
                // returns false, the same as an absent record.
                found = DoesEntityExist(new KeyInfo<int>(id), Sage.Simply.DataAccess.StatusDLO.Instance, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException de)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(de);
            }
            return found;
        }

        /// <summary>
        /// Deletes the record in the database that matches the given filter
        /// </summary>
        public static void Delete(EntityFilter filter)
        {
            try
            {
                StatusDLO.Instance.Delete(filter, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException de)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(de);
            }
        }
        #endregion

        #region Static Events

        public static event SavedEventHandler StatusSaved
        {
            add
            {
                // Handlers are registered with the base class against typeof(Status), not against
                // an instance; StatusDeleted below does the same for deletions.
                AddStaticSavedEventHandler(value, typeof(Status));
            }
            remove
            {
                RemoveStaticSavedEventHandler(value, typeof(Status));
            }
        }

        public static event DeletedEventHandler StatusDeleted
        {
            add
            {
                AddStaticDeletedEventHandler(value, typeof(Status));
            }
            remove
            {
                RemoveStaticDeletedEventHandler(value, typeof(Status));
            }
        }

        #endregion
    }
}
