/*
 * Persists one report-access record keyed by the pair ID and ReportId, extending RptAccess with
 * the data object, key and data-layer bindings for this record. Instance state lives in a
 * UserRoleRptAccessDHO reached through MyDHO, and load, merge and reset all read or write its two
 * key fields. Static operations work on the whole table through the UserRoleRptAccessDLO singleton
 * inside ConnectionManager's global operation. Each of the static methods that catch
 * DatabaseException rethrows it inside a transaction; otherwise it is passed to
 * DomainExceptionHandler and the method returns its default (0, false or nothing).
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Utility;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    ///   Represents an object that has persistent state backed by database storage.
    /// </summary>
    public class UserRoleRptAccess : RptAccess
    {
        #region Constants and Fields (None)
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public UserRoleRptAccess()
            : base()
        {
            // Every constructor ends by setting the by-column merge rule, so no construction path
            // leaves a different rule in place.
            MergeRule = TableMergeRule.ByColumn;
        }

        public UserRoleRptAccess(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            MergeRule = TableMergeRule.ByColumn;
        }

        public UserRoleRptAccess(ITracksChanges parent, string parentPropertyName, UserRoleRptAccessDHO dho)
            : base(parent, parentPropertyName)
        {
            // The supplied data object becomes this entity's backing data; this is the overload
            // the list's TransformDHO calls for each loaded row.
            SetDHO(dho);
            MergeRule = TableMergeRule.ByColumn;
        }

        public UserRoleRptAccess(int id, int reportId)
            : base ()
        {
            // Only the two key parts are set here; the other fields keep their defaults until
            // Load() runs, which reads exactly these two values.
            this.MyDHO.ID = id;
            this.MyDHO.ReportId = reportId;
            MergeRule = TableMergeRule.ByColumn;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Returns the data object for this business entity.
        /// </summary>
        protected UserRoleRptAccessDHO MyDHO
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // The cast throws if DHO is any other type; CreateDHO and the data-object
                // constructor both supply a UserRoleRptAccessDHO.
                return (UserRoleRptAccessDHO) DHO;
            }
        }

        public KeyInfo<UserRoleRptAccessKey> Key
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // The key is the composite of ID and ReportId held in the data object, so changing
                // either value changes the key.
                return (KeyInfo<UserRoleRptAccessKey>) MyDHO.Key;
            }
        }

        protected override EntityDLO DLO
        {
            get
            {
                return UserRoleRptAccessDLO.Instance;
            }
        }
        
        #endregion

        #region Locking, Status Check
        public override int LockNextPID()
        {
            // These three overrides ignore this instance's data and ask the DLO singleton about
            // the table as a whole within the global operation.
            return UserRoleRptAccessDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override int GetNextPID()
        {
            return UserRoleRptAccessDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override bool IsStatusChanged()
        {
            return UserRoleRptAccessDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }
        #endregion Locking, Status Check

        #region Utility
        public override SimplyEntity CreateInstance()
        {
            // Returns a blank entity with no key set, not a copy of this one.
            return new UserRoleRptAccess();
        }

        protected override EntityDHO CreateDHO()
        {
            return new UserRoleRptAccessDHO();
        }
        #endregion

        #region Loading
        public override bool Load()
        {
            // Reloads using whatever ID and ReportId the data object currently holds, for example
            // those set by the (id, reportId) constructor.
            bool loaded = Load(MyDHO.ID, MyDHO.ReportId);

            //initialize direct parent's properties to support notifying
            //it that this entity has been changed
            if(loaded)
            {
                PostPropertySet("", null);
            }
            
            return loaded;
        }

        /// <summary>
        /// Loads this business entity and all contained child entites, loading a specific instance of this
        /// entity, based on the primary key values.
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="reportId">ReportId</param>
        public bool LoadWithChildren(int id, int reportId)
        {
            // Both key parts are packed into one KeyInfo, the same key shape used by Load, Delete
            // and DoesExist.
            return LoadWithChildren(
                new KeyInfo<UserRoleRptAccessKey>(
                    new UserRoleRptAccessKey(id, reportId)));
        }
        #endregion
        
        #region Cloning
        #endregion

        #region State
        public override void RejectChanges()
        {
            base.RejectChanges();
        }

        protected override void ResetAsAddedInternal()
        {
            // After the base reset both key parts go to 0, so a record reset as added no longer
            // carries the key of the row it came from.
            base.ResetAsAddedInternal();
            
            MyDHO.ID = 0;
            MyDHO.ReportId = 0;
        }
        #endregion

        #region Merging
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // A null or differently typed fromDisk fails the cast and raises a merge exception
            // before any field is touched.
            UserRoleRptAccess entity = fromDisk as UserRoleRptAccess;
            if(entity == null)
            {
                throw new MergePropertyException("UserRoleRptAccess", "none", this, null);
            }

            // Each column follows the same rule: the original is the value recorded before local
            // edits, or the current value when none was recorded; a disk value that differs from
            // the original is taken unless the local value was also changed to something else.
            object originalValue = null;
            bool originalKnown;

            //process primary key columns
            originalKnown = base.GetOriginalFieldValue("ID", out originalValue);
            if(!originalKnown)
                originalValue = ID;
            
            if(!Object.Equals(originalValue, entity.ID))
            {
                // Example with ID: original 5, local 7, disk 9 throws; original 5, local 5, disk 9
                // sets 9; original 5, local 7, disk 5 keeps 7. With no recorded original, a
                // differing disk value is always taken.
                if(originalKnown && !Object.Equals(ID, entity.ID))
                    throw new MergePropertyException("UserRoleRptAccess", "ID", ID, entity.ID);
                ID = entity.ID;
            }
            originalKnown = base.GetOriginalFieldValue("ReportId", out originalValue);
            if(!originalKnown)
                originalValue = ReportId;
            
            if(!Object.Equals(originalValue, entity.ReportId))
            {
                if(originalKnown && !Object.Equals(ReportId, entity.ReportId))
                    throw new MergePropertyException("UserRoleRptAccess", "ReportId", ReportId, entity.ReportId);
                ReportId = entity.ReportId;
            }

            //Process other columns
            originalKnown = base.GetOriginalFieldValue("Access", out originalValue);
            if(!originalKnown)
                originalValue = Access;

            if(!Object.Equals(originalValue, entity.Access))
            {
                if(originalKnown && !Object.Equals(Access, entity.Access))
                    throw new MergePropertyException("UserRoleRptAccess", "Access", Access, entity.Access);
                Access = entity.Access;
            }
            

            // throwIfMergeRequired is not used by the column checks above; it only reaches this
            // final step, which runs after all three columns merged without conflict.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }
        #endregion
        #region NewBasedOnCurrent
        protected override Entity NewBasedOnCurrent()
        {
            // Builds a separate entity freshly loaded from storage under this entity's key,
            // leaving this instance's pending changes untouched.
            UserRoleRptAccess obj = new UserRoleRptAccess();
            obj.LoadByKey(this.DHO.Key);
            return obj;
        }

        /// <summary>
        /// Private wrapper so NewBasedOnCurrent can run the base key load on another instance.
        /// </summary>
        private void LoadByKey(KeyInfoBase keyInfo)
        {
            base.Load(keyInfo);
        }
        #endregion NewBasedOnCurrent

        #region DLO-level operations

        #region DLO-level deletion operations

        public static int DeleteAll()
        {
            int affectedRecords = 0;
            // Inside a transaction the exception is rethrown so the caller's transaction sees the
            // failure; outside one it is handled and 0 is returned.
            try
            {
                affectedRecords = UserRoleRptAccessDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(e);
            }
            return affectedRecords;
        }
        #endregion

        #region DLO-level counting operations

        public static long CountAll()
        {
            long count = 0;
            try
            {
                // A handled database error makes this return 0, which cannot be told apart from an
                // empty table.
                count = UserRoleRptAccessDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(e);
            }
            return count;
        }

        public static bool DoesAnyExist()
        {
            bool exists = false;
            try
            {
                // A handled database error makes this return false, the same as no rows.
                exists = UserRoleRptAccessDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(e);
            }
            return exists;
        }
        #endregion

        #region DLO-level deletion operations

        public static void Delete(int id, int reportId)
        {
            try
            {
                // The single composite key is wrapped in a one-element array because the DLO
                // deletes by a list of keys.
                UserRoleRptAccessDLO.Instance.DeleteKeys(new KeyInfoBase[] { 
                    new KeyInfo<UserRoleRptAccessKey>(
                        new UserRoleRptAccessKey(id, reportId)) }, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(e);
            }
        }
        #endregion

        #region DLO-level loading operations
        /// <summary>
        /// Load this entity from the DLO.
        /// </summary>
        public bool Load(int id, int reportId)
        {
            // Unlike LoadExists, this uses TryLoad and reports the outcome through its return
            // value.
            bool result = TryLoad(
                new KeyInfo<UserRoleRptAccessKey>(
                    new UserRoleRptAccessKey(id, reportId)));

            //initialize direct parent's properties to support notifying
            //it that this entity has been changed
            if(result)
            {
                PostPropertySet("", null);
            }

            return result;
        }

        public void LoadExists(int id, int reportId)
        {
            // Uses the base load rather than TryLoad and calls PostPropertySet without checking a
            // result, so callers use it when the row is expected to exist.
            base.Load(new KeyInfo<UserRoleRptAccessKey>(
                                    new UserRoleRptAccessKey(id, reportId)));

            PostPropertySet("", null);
        }
        #endregion

        #region DLO-level existence operations
        public static bool DoesExist(
            int id, int reportId)
        {
            bool exists = false;

            try
            {
                // Checks presence of the row by composite key without loading it into an entity; a
                // handled database error yields false.
                exists = Entity.DoesEntityExist(
                    new KeyInfo<UserRoleRptAccessKey>(
                        new UserRoleRptAccessKey(id, reportId)), UserRoleRptAccessDLO.Instance,
                        ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(e);
            }

            return exists;
        }

        #endregion
        #region DLO-level filtered deletion operations
        public static void Delete(EntityFilter filter)
        {
            try
            {
                // Removes every row matching the filter through the DLO, with the same
                // transaction-dependent error handling as the other static methods.
                UserRoleRptAccessDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(e);
            }
        }
        #endregion


        #endregion

        #region Eventing
        public static event SavedEventHandler UserRoleRptAccessSaved
        {
            add
            {
                // Handlers are registered against the type, not an instance, so subscribers hear
                // about saves of any UserRoleRptAccess until removed.
                AddStaticSavedEventHandler(value, typeof(UserRoleRptAccess));
            }
            remove
            {
                RemoveStaticSavedEventHandler(value, typeof(UserRoleRptAccess));
            }
        }

        public static event DeletedEventHandler UserRoleRptAccessDeleted
        {
            add
            {
                // Same type-wide registration as the saved event, for deletions.
                AddStaticDeletedEventHandler(value, typeof(UserRoleRptAccess));
            }
            remove
            {
                RemoveStaticDeletedEventHandler(value, typeof(UserRoleRptAccess));
            }
        }
        #endregion
    }
}
