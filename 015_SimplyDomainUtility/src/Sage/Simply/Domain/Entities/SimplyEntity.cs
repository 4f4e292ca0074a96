using System;
using System.Collections.Generic;
using System.Diagnostics;

using Simply.Domain.Utility;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;

using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
    using DataTypes  = Sage.DALRONO.RALNONO.Framework.DataTypes;
    using DataAccess = Sage.DALRONO.RALNONO.Framework.DataAccess;

    /// <summary>
    /// Base class for all entities in Simply
    /// </summary>
    public abstract class SimplyEntity : Entity
    {
        /// <summary>
        /// Creates a new, empty instance of the derived entity type
        /// </summary>
        /// <returns>The new instance</returns>
        public abstract SimplyEntity CreateInstance();

        #region Constructors...
        /// <summary>
        /// <see cref="Entity.Entity()"/>
        /// </summary>
        protected SimplyEntity() : base()
        {
        }

        /// <summary>
        /// <see cref="Entity.Entity(ITracksChanges,string)"/>
        /// </summary>
        /// <param name="parent"><see cref="Entity.Entity(ITracksChanges,string)"/></param>
        /// <param name="parentPropertyName"><see cref="Entity.Entity(ITracksChanges,string)"/></param>
        protected SimplyEntity( ITracksChanges parent, string parentPropertyName ) : base( parent, parentPropertyName )
        {
        }

        #endregion
        //------------------
        #region Public members...
        /// <summary>
        /// The AuditStamp for the entity, if the AuditStamp is being used
        /// </summary>
        public AuditStamp AuditStamp
        {
            // The audit stamp only exists when Revision is an AuditStampRevision. For any other
            // revision this returns null, and Save relies on that null to tell audited entities
            // apart.
            get
            {
                AuditStampRevision asRv = Revision as AuditStampRevision;
                if (asRv != null)
                {
                    return asRv.CurrentAuditStamp;
                }
                return null;
            }
            // When the revision is not an AuditStampRevision, the value is silently dropped.
            set
            {
                AuditStampRevision asRv = Revision as AuditStampRevision;
                if (asRv != null)
                {
                    asRv.CurrentAuditStamp = value;
                }
            }
        }


        /// <summary>
        /// The name of the entity - this is stored in the SimplyDALInfo
        /// </summary>
        public string EntityName
        {
            get 
            {
                // Both keys start empty, so that a table with no registered entity name gives an
                // empty string instead of a failed lookup.
                string sSectionKey = string.Empty;
                string sResKey = string.Empty;
                SimplyDALInfo.GetEntityNameKey(DLO.TableName, ref sSectionKey, ref sResKey);

                string sEntityName = string.Empty;
                // The language string is looked up only when both keys were found. If either key
                // is missing, the result stays an empty string.
                if (sSectionKey != string.Empty && sResKey != string.Empty)
                    sEntityName = SimplyLanguage.Instance.GetString(sSectionKey, sResKey);

                return sEntityName; 
            }
        }

        /// <summary>
        /// The name used for duplicate validation - this is stored in the SimplyDALInfo
        /// </summary>
        public string NoDuplicateFieldName
        {
            get
            {
                // This follows the same rule as EntityName: the result is an empty string unless
                // both keys are set.
                string sSectionKey = string.Empty;
                string sResKey = string.Empty;
                SimplyDALInfo.GetNoDupeFieldName(DLO.TableName, ref sSectionKey, ref sResKey);
                string noDupeFieldName = string.Empty;
                if (sSectionKey != string.Empty && sResKey != string.Empty)
                    noDupeFieldName = SimplyLanguage.Instance.GetString(sSectionKey, sResKey);
                return noDupeFieldName;
            }
        }

        /// <summary>
        /// <see cref="Entity.IsModified"/>
        /// </summary>
        public override bool IsModified
        {
            get
            {
                // The entity counts as modified if either its data holder or the base change
                // tracking reports a change.
                return DHO.IsModified || base.IsModified;
            }
        }

        /// <summary>
        /// <see cref="Entity.RequiresATransaction"/>
        /// </summary>
        public override bool RequiresATransaction
        {
            // This always reports false and ignores any value that is set, so an entity never asks
            // for a transaction of its own.
            [DebuggerStepThrough]
            get { return false; }
            set { }
        }

        /// <summary>
        /// Used to determine if the Entity has a child (currently, used by transactions to see
        /// if their TaxAdjustment is being used or not.
        /// NOTE: If this is true, deleting this Entity will call LoadChildren (expensive in regards to DB I/O and
        /// possibly memory).
        /// </summary>
        protected virtual bool HasAChild
        {
            get { return false; }
        }

        protected SimplyDLO SimplyDLO
        {
            get { return DLO as SimplyDLO; }
        }

        #endregion
        //------------------
        #region Save methods...
        public override void Save()
        {
            // An existing audited entity is marked modified so that the save still writes, and
            // updates the audit stamp, even when no field changed. New entities are inserted
            // anyway, so they are skipped.
            if ( !IsAdded && AuditStamp != null )
            {
                MarkAsModified();
            }
            
            base.Save();
        }
        public override void Save( DataTypes.TableMergeRule mergeRule )
        {
            // This uses the same rule as Save(): it forces a write for an existing entity that has
            // an audit stamp.
            if ( !IsAdded && AuditStamp != null )
            {
                MarkAsModified();
            }
            base.Save(mergeRule);
        }
        
        /// <summary>
        /// Causes the object to be in an Unchanged state after this method has
        /// been called
        /// </summary>
        public virtual void ResetAsUnchanged()
        {
            // Only the Deleted state is rejected here. An Added entity is reset to Unchanged
            // without error.
            if ( DHO.IsDeleted )
            {
                throw new InvalidOperationException( "Cannot reset state of an Added or Deleted Entity back to Unchanged" );
            }
            
            DHO.IsUnchanged = true;
            
            // The change list exists only while changes are being tracked, so it is cleared only
            // in that case.
            if ( TrackChanges )
            {
                ClearChangeList();
            }
        }

        /// <summary>
        /// Used to force an entity to save, even if the REV value has not changed
        /// </summary>
        public override void MarkAsModified()
        {
            DHO.IsModified = true;
        }

        /// <summary>
        /// Used to retrieve the PID from the Counters table and increment it by 1 without releasing the lock.
        /// NOTE: IsSystemEvent should be set to true manually in the calling method to avoid breaking TAX
        /// REPORTING when a SALE TAX and PURCHASE TAX have the same Next PID, and ONE of them is Met.  JUST
        /// CALL LockNextPID and it'll do all this for you.
        /// </summary>
        /// <returns>The PID from the Counters table.</returns>
        public virtual int LockNextPID()
        {
            // Without an override this returns 0, meaning no PID was taken from the Counters
            // table.
            return 0;
        }

        /// <summary>
        /// Cloned from LockNextPID, saying "oh yeah? We'll just GetNextPID()" lols
        /// </summary>
        /// <returns>The PID from the Counters table.</returns>
        public virtual int GetNextPID()
        {
            return 0;
        }

        /// <summary>
        /// The UpdateStatus method does a DELETE and then an INSERT in the History/StatusHistory table. There is
        /// no need to track this in the changelog or state and it doesn't represent a change to the entity - more to
        /// the status history.
        /// </summary>
        public virtual void UpdateStatus()
        {
            // This always runs on the shared global operation. As the summary says, the status is
            // not recorded in the change list or the entity state.
            SimplyDLO.UpdateStatus( ConnectionManager.Instance.GlobalOperation );
        }

        /// <summary>
        /// This method checks the change log to see if the status field was in the property values
        /// that were changed.
        /// NOTE: This method only works if we Load() using the LoadWithChangeTracking() method from the DLO
        /// (which loads some entities that won't have status fields such as DepositSlipHeader)
        /// </summary>
        /// <returns>true if the Status has changed</returns>
        public virtual bool IsStatusChanged()
        {
            return false;
        }

        /// <summary>
        /// This virtual method can be overridden by a child class to Load/LoadWithChangeTracking if there are
        /// special members that need to be loaded as well (such as SalesEntryLineList in SalesEntryHeader).
        /// </summary>
        /// <returns></returns>
        public virtual bool Load()
        {
            return true;
        }
        #endregion
        //------------------
        #region Miscellaneous methods...
        /// <summary>
        /// <see cref="Entity.DoesEntityExist(DataAccess.KeyInfoBase)"/>
        /// </summary>
        /// <param name="key"><see cref="Entity.DoesEntityExist(DataAccess.KeyInfoBase)"/></param>
        /// <returns><see cref="Entity.DoesEntityExist(DataAccess.KeyInfoBase)"/></returns>
        public override bool DoesEntityExist(DataAccess.KeyInfoBase key)
        {
            // The existence check runs on the shared global connection, not on a connection opened
            // just for this call.
            return Entity.DoesEntityExist(key, DLO, ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Used to load just the children of an Entity, without fully loading the base Entity
        /// (useful for code where we just want to LoadHR and don't need/want to load the entire
        /// header - generally there will be an existing header loaded with values).
        /// </summary>
        /// <returns></returns>
        public virtual bool LoadChildren()
        {
            return true;
        }

        /// <summary>
        /// This is called when loading an Entity - this method should call the proper "LoadWithChildren" method - and
        /// should probably be Overridden.
        /// </summary>
        /// <returns>True is successful</returns>
        public virtual bool LoadWithAllChildren()
        {
            // This loads using the entity's own key. An override of LoadWithChildren decides which
            // children are loaded.
            return LoadWithChildren( KeyAsBaseType );
        }
        /// <summary>
        /// <see cref="Entity.CopyTo(object)"/>
        /// </summary>
        /// <param name="target"><see cref="Entity.CopyTo(object)"/></param>
        public virtual void CopyTo(object target)
        {
            // This throws InvalidCastException unless target is a SimplyEntity.
            SimplyEntity targetEntity = (SimplyEntity)target;

            // Entity does not have a DHO assigned!
            if (m_dho != null)
            {
                // We have to cast off the polymorphism :(
                targetEntity.m_dho = (DataAccess.EntityDHO)m_dho.Clone();
            }

            // Let derived entity copy anything that is not described in the DHO
            CopyNonDHOFieldsTo(targetEntity);
        }

        /// <summary>
        /// <see cref="Entity.Clone"/>
        /// </summary>
        /// <returns><see cref="Entity.Clone"/></returns>
        public override Object Clone()
        {
            // CreateInstance supplies an instance of the same derived type, and CopyTo then fills
            // in its DHO and non-DHO fields.
            SimplyEntity clone = CreateInstance();

            CopyTo(clone);
            return clone;
        }

        /// <summary>
        /// <see cref="Object.Equals(Object)"/>
        /// </summary>
        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The exact runtime types are compared, so a derived type never equals its base type.
            // This check also ensures the cast below is not null.
            if (this.GetType() != obj.GetType())
            {
                return false;
            }

            SimplyEntity entity = obj as SimplyEntity;
            // Equality depends only on the DHO contents, not on object identity.
            if (!DHO.Equals(entity.DHO))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// <see cref="Object.GetHashCode"/>
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// <see cref="Entity.Intialize"/>
        /// </summary>
        protected virtual void Intialize()
        {
        }        
        #endregion

        #region Helper methods...
        /// <summary>
        /// <see cref="Entity.GetDefaultOperation"/>
        /// </summary>
        /// <param name="openConnection"><see cref="Entity.GetDefaultOperation"/></param>
        /// <returns><see cref="Entity.GetDefaultOperation"/></returns>
        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.DbOperationContext GetDefaultOperation( bool openConnection )
        {
            // Every entity shares one global operation, so the openConnection argument is ignored.
            return ConnectionManager.Instance.GlobalOperation;
        }

        /// <summary>
        /// <see cref="Entity.DisposeDefaultOperation"/>
        /// </summary>
        /// <param name="dbOperation"><see cref="Entity.DisposeDefaultOperation"/></param>
        protected override void DisposeDefaultOperation( Sage.DALRONO.RALNONO.Framework.DataAccess.DbOperationContext dbOperation )
        {
        }

        /// <summary>
        /// <see cref="Entity.Load"/>
        /// </summary>
        /// <param name="keyInfo"><see cref="Entity.Load"/></param>
        protected internal override void Load( DataAccess.KeyInfoBase keyInfo )
        {
            base.Load( keyInfo, ConnectionManager.Instance.GlobalOperation );
        }

        /// <summary>
        /// <see cref="Entity.LockInternal"/>
        /// </summary>
        /// <param name="dbOperation"><see cref="Entity.LockInternal"/></param>
        /// <returns><see cref="Entity.LockInternal"/></returns>
        protected override bool LockInternal( DataAccess.DbOperationContext dbOperation )
        {

            // If the base lock fails, the method returns before loading. The reload afterwards
            // refreshes the data under the lock that was just taken.
            if ( !base.LockInternal( dbOperation ) )
            {
                return false;
            }

            bool success = TryLoad( KeyAsBaseType );
            return success;
        }

        /// <summary>
        /// <see cref="Entity.LockAndCheckConcurrencyInternal"/>
        /// </summary>
        /// <param name="dbOperation"><see cref="Entity.LockAndCheckConcurrencyInternal"/></param>
        /// <returns><see cref="Entity.LockAndCheckConcurrencyInternal"/></returns>
        protected override bool LockAndCheckConcurrencyInternal( DataAccess.DbOperationContext dbOperation )
        {
            // The stamp is cloned before LockInternal because LockInternal reloads the entity,
            // which replaces the current AuditStamp. This requires AuditStamp to be non-null, or
            // Clone throws. Example: the stamp is A when loaded, another user saves B, the lock
            // reloads B, and A is put back before saving, so the concurrency check compares the
            // stamp this entity originally held.
            AuditStamp originalLockAuditStamp = (AuditStamp)this.AuditStamp.Clone();

            if ( !LockInternal( dbOperation ) )
            {
                return false;
            }

            AuditStamp = originalLockAuditStamp;
            // The save uses merge rule None, so it writes the entity while it holds the lock.
            Save( DataTypes.TableMergeRule.None );

            return true;
        }

        /// <summary>
        /// Loads the entity with all of its children (if any) based upon the key supplied.
        /// Used in the context of LoadWithAllChildren.
        /// </summary>
        /// <param name="keyInfo">The key of this entity</param>
        /// <returns>True is successful, false if not</returns>
        protected virtual bool LoadWithChildren( DataAccess.KeyInfoBase keyInfo )
        {
            bool loadSucceeded = TryLoad( keyInfo );
            // Children load only after the header load succeeds. A failed header load returns
            // false without touching the children.
            if ( loadSucceeded )
            {
                // To be overridden and LoadChildren here
                loadSucceeded = LoadChildren();
            }
            return loadSucceeded;
        }

        /// <summary>
        /// <see cref="Entity.TryLoad"/>
        /// </summary>
        /// <param name="keyInfo"><see cref="Entity.TryLoad"/></param>
        /// <returns><see cref="Entity.TryLoad"/></returns>
        protected virtual bool TryLoad( DataAccess.KeyInfoBase keyInfo )
        {
            // Loads always run on the shared global operation.
            return TryLoadHelper( keyInfo, ConnectionManager.Instance.GlobalOperation );
        }

        /// <summary>
        /// <see cref="Entity.TryPerformLoad"/>
        /// </summary>
        /// <param name="keyInfo"><see cref="Entity.TryPerformLoad"/></param>
        /// <param name="dbOperation"><see cref="Entity.TryPerformLoad"/></param>
        /// <returns><see cref="Entity.TryPerformLoad"/></returns>
        protected virtual bool TryPerformLoad( DataAccess.KeyInfoBase keyInfo, DataAccess.DbOperationContext dbOperation )
        {
            bool success = false;

            if ( Log.IsDebugEnabled && Logger.IsCategoryEnabled( LogCategory.Entity ) )
            {
                Log.DebugFormat( LogCategory.Entity, "Loading entity {0} with key {1}", GetType().Name, keyInfo );
            }

            // Child entities are loaded through their parent. A direct load of a child throws.
            if ( Parent != null )
            {
                throw new InvalidOperationException("You cannot call Load on a child object");
            }

            // Make sure the member of this object can be accessed
            CheckSecurity(SecurityOperation.Load);

            // This will avoid container objects to dispatch events
            using (var autoBlock = new Entity.AutoBlock(this))
            {
                // The AutoBlock keeps container objects from dispatching events while the data is
                // swapped in.
                try
                {
                    success = TryLoadInternal(keyInfo, dbOperation);
                }
                catch (Exception exception)
                {
                    if (Log.IsErrorEnabled && Logger.IsCategoryEnabled(LogCategory.Entity))
                    {
                        Log.ErrorFormat(LogCategory.Entity, "Exception caught while loading: {0}", exception.ToString());
                    }

                    // The exception is logged and then rethrown with its original stack trace.
                    throw;
                }
            }

            // OnLoaded runs after the block is disposed, so listeners are told once, after the
            // load has finished.
            OnLoaded();
            return success; 
        }

        /// <summary>
        /// <see cref="Entity.TryLoadInternal"/>
        /// </summary>
        /// <param name="keyInfo"><see cref="Entity.TryLoadInternal"/></param>
        /// <param name="dbOperation"><see cref="Entity.TryLoadInternal"/></param>
        /// <returns><see cref="Entity.TryLoadInternal"/></returns>
        internal protected virtual bool TryLoadInternal( DataAccess.KeyInfoBase keyInfo, DataAccess.DbOperationContext dbOperation )
        {
            DataAccess.EntityDHO dhoLoaded;

            bool success = SimplyDLO.Load( out dhoLoaded, keyInfo, dbOperation );

            // The DHO is replaced only on success, so a failed load leaves the existing data in
            // place.
            if ( success )
            {
                DHO = dhoLoaded;
                // The change list is cleared so the loaded values do not count as edits.
                ClearChangeList();
            }

            return success;
        }

        /// <summary>
        /// <see cref="Entity.TryLoadHelper"/>
        /// </summary>
        /// <param name="keyInfo"><see cref="Entity.TryLoadHelper"/></param>
        /// <param name="dbOperation"><see cref="Entity.TryLoadHelper"/></param>
        /// <returns><see cref="Entity.TryLoadHelper"/></returns>
        protected virtual bool TryLoadHelper( DataAccess.KeyInfoBase keyInfo, DataAccess.DbOperationContext dbOperation )
        {
            bool success = false;

            try
            {
                success = TryPerformLoad( keyInfo, dbOperation );
            }
            catch ( DataTypes.DatabaseException dbException )
            {
                // Inside a transaction, the database error is rethrown so that the transaction can
                // roll back. Outside a transaction, it is handed to the domain handler and the
                // method returns false.
                if ( SimplySystem.Instance.TransactionManager.InTransaction  )
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException( dbException );
                }
            }

            return success; 
        }

        /// <summary>
        /// <see cref="Entity.LoadHelper"/>
        /// </summary>
        /// <param name="keyInfo"><see cref="Entity.LoadHelper"/></param>
        /// <param name="dbOperation"><see cref="Entity.LoadHelper"/></param>
        protected override void LoadHelper( DataAccess.KeyInfoBase keyInfo, DataAccess.DbOperationContext dbOperation )
        {
            try
            {
                PerformLoad( keyInfo, dbOperation );
            }

            catch ( DataTypes.DatabaseException dbException )
            {
                // As in TryLoadHelper, a database error is rethrown inside a transaction and
                // handled here otherwise. Other exception types always propagate.
                if ( SimplySystem.Instance.TransactionManager.InTransaction )
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException( dbException );
                }
            }
        }

        /// <summary>
        /// <see cref="Entity.SaveHelper"/>
        /// </summary>
        /// <param name="mergeRule"><see cref="Entity.SaveHelper"/></param>
        protected override void SaveHelper( Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule mergeRule )
        {
            try
            {
                PerformSave( mergeRule );
            }
            catch ( DataTypes.DatabaseException dbException )
            {
                // A save error inside a transaction must propagate so the whole transaction rolls
                // back, not just this one write.
                if ( SimplySystem.Instance.TransactionManager.InTransaction )
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException( dbException );
                }
            }
        }

        /// <summary>
        /// <see cref="Entity.DeleteHelper"/>
        /// </summary>
        protected override void DeleteHelper()
        {
            try
            {
                PerformDelete();
            }
            catch ( DataTypes.DatabaseException dbException )
            {
                // Delete follows the same rule as the other helpers: rethrow inside a transaction,
                // handle outside it.
                if ( SimplySystem.Instance.TransactionManager.InTransaction )
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException( dbException );
                }
            }

        }
        #endregion
    }
}
