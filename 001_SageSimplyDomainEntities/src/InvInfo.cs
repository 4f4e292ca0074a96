namespace Sage.Simply.Domain.Entities
{
    using System;
    using System.Diagnostics;

    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    using Sage.Simply.DataAccess;
    using global::Simply.Domain.Utility;

    /// <summary>
    /// InvInfo integration with BE Framework.
    /// </summary>
    public class InvInfo : SimplyEntity
    {
        /// <summary>
        /// Maximum length of BmpLocal.
        /// </summary>
        public const int LENGTH_BMP_LOCAL = 536870910;

        /// <summary>
        /// Maximum length of LongDesc.
        /// </summary>
        public const int LENGTH_LONG_DESC = 536870910;

        /// <summary>
        /// Maximum length of Thumb.
        /// </summary>
        public const int LENGTH_THUMB = 536870910;

        /// <summary>
        /// Maximum length of LongDescF.
        /// </summary>
        public const int LENGTH_LONG_DESC_F = 536870910;

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="InvInfo"/> class.
        /// </summary>
        public InvInfo()
        {
            // Every constructor sets NeverMerge, so saves of this entity do not request a merge
            // unless the rule is changed afterwards.
            this.MergeRule = TableMergeRule.NeverMerge;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvInfo"/> class.
        /// </summary>
        /// <param name="parent">
        /// The parent.
        /// </param>
        /// <param name="parentPropertyName">
        /// The parent property name.
        /// </param>
        public InvInfo(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            this.MergeRule = TableMergeRule.NeverMerge;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvInfo"/> class.
        /// </summary>
        /// <param name="parent">
        /// The parent.
        /// </param>
        /// <param name="parentPropertyName">
        /// The parent property name.
        /// </param>
        /// <param name="dho">
        /// The dho.
        /// </param>
        public InvInfo(ITracksChanges parent, string parentPropertyName, InvInfoDHO dho)
            : base(parent, parentPropertyName)
        {
            // The supplied DHO is attached before the merge rule is set, so the rule applies to
            // the entity wrapping that DHO.
            this.SetDHO(dho);
            this.MergeRule = TableMergeRule.NeverMerge;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvInfo"/> class.
        /// </summary>
        /// <param name="inventId">The invent id.</param>
        public InvInfo(int inventId)
        {
            // MyDHO here is the DHO the entity already holds, so only the key is set and the other
            // columns keep their defaults until a load.
            this.MyDHO.InventId = inventId;
            this.MergeRule = TableMergeRule.NeverMerge;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets MyDHO.
        /// </summary>
        protected InvInfoDHO MyDHO
        {
            [DebuggerStepThrough]
            get
            {
                return (InvInfoDHO)this.DHO;
            }
        }

        /// <summary>
        /// Gets Key.
        /// </summary>
        public KeyInfo<int> Key
        {
            [DebuggerStepThrough]
            get { return (KeyInfo<int>)(MyDHO.Key); }
        }

        /// <summary>
        /// Gets DLO.
        /// </summary>
        protected override EntityDLO DLO
        {
            get { return InvInfoDLO.Instance; }
        }

        /// <summary>
        /// Gets or sets InventId.
        /// </summary>
        public virtual int InventId
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.InventId;
            }

            set
            {
                // Setting an equal value raises no change events and does not mark the entity
                // changed.
                if (this.InventId != value)
                {
                    // The old value is passed before the DHO is written, so change tracking can
                    // record it as the original.
                    this.PrePropertySet("InventId", this.InventId, value);
                    try
                    {
                        this.MyDHO.InventId = value;
                    }
                    finally
                    {
                        // Runs in finally so the post-set notification is raised even if writing
                        // the DHO throws.
                        this.PostPropertySet("InventId", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets BmpLocal.
        /// </summary>
        [ValidateStringLength(MaxLength = LENGTH_BMP_LOCAL)]
        public virtual string BmpLocal
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.BmpLocal;
            }

            set
            {
                // Strings compare by value, so assigning an equal string raises no change events.
                if (this.BmpLocal != value)
                {
                    this.PrePropertySet("BmpLocal", this.BmpLocal, value);
                    try
                    {
                        this.MyDHO.BmpLocal = value;
                    }
                    finally
                    {
                        this.PostPropertySet("BmpLocal", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets LongDesc.
        /// </summary>
        [ValidateStringLength(MaxLength = LENGTH_LONG_DESC)]
        public virtual string LongDesc
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.LongDesc;
            }

            set
            {
                if (this.LongDesc != value)
                {
                    this.PrePropertySet("LongDesc", this.LongDesc, value);
                    try
                    {
                        this.MyDHO.LongDesc = value;
                    }
                    finally
                    {
                        this.PostPropertySet("LongDesc", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets Thumb.
        /// </summary>
        [ValidateStringLength(MaxLength = LENGTH_THUMB)]
        public virtual string Thumb
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.Thumb;
            }

            set
            {
                if (this.Thumb != value)
                {
                    this.PrePropertySet("Thumb", this.Thumb, value);
                    try
                    {
                        this.MyDHO.Thumb = value;
                    }
                    finally
                    {
                        this.PostPropertySet("Thumb", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets LongDescF.
        /// </summary>
        [ValidateStringLength(MaxLength = LENGTH_LONG_DESC_F)]
        public virtual string LongDescF
        {
            [DebuggerStepThrough]
            get
            {
                return this.MyDHO.LongDescF;
            }

            set
            {
                if (this.LongDescF != value)
                {
                    this.PrePropertySet("LongDescF", this.LongDescF, value);
                    try
                    {
                        this.MyDHO.LongDescF = value;
                    }
                    finally
                    {
                        this.PostPropertySet("LongDescF", value);
                    }
                }
            }
        }
        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// The lock next pid.
        /// </summary>
        /// <returns>
        /// The Int32.
        /// </returns>
        public override int LockNextPID()
        {
            return InvInfoDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// The get next pid.
        /// </summary>
        /// <returns>
        /// The Int32.
        /// </returns>
        public override int GetNextPID()
        {
            return InvInfoDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// The is status changed.
        /// </summary>
        /// <returns>
        /// The Boolean.
        /// </returns>
        public override bool IsStatusChanged()
        {
            return InvInfoDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// The create instance.
        /// </summary>
        /// <returns>
        /// The SimplyEntity.
        /// </returns>
        public override SimplyEntity CreateInstance()
        {
            return new InvInfo();
        }

        #endregion

        #region Methods

        /// <summary>
        /// The create dho.
        /// </summary>
        /// <returns>
        /// The EntityDHO.
        /// </returns>
        protected override EntityDHO CreateDHO()
        {
            return new InvInfoDHO();
        }

        /// <summary>
        /// The load.
        /// </summary>
        /// <returns>
        /// The bool.
        /// </returns>
        public override bool Load()
        {
            // Loads by the key already held in the DHO, so InventId must be set before calling.
            bool retVal = this.Load(this.MyDHO.InventId);

            if (retVal)
            {
                // An empty property name with a null value raises one change notice for the whole
                // entity after a successful load, since the loaded values never go through the
                // property setters.
                this.PostPropertySet(string.Empty, null);
            }

            return retVal;
        }

        /// <summary>
        /// Loads an InvInfo with any contained child entities.
        /// </summary>
        /// <param name="inventId">
        /// The invent id of the InvInfo to load.
        /// </param>
        /// <returns>
        /// True if an InvInfo was loaded, false if nothing was loaded in which case the original object is unchanged.
        /// </returns>
        public bool LoadWithChildren(int inventId)
        {
            return base.LoadWithChildren(new KeyInfo<int>(inventId));
        }

        /// <summary>
        /// Reject changes.
        /// </summary>
        public override void RejectChanges()
        {
            base.RejectChanges();
        }

        /// <summary>
        /// Resets this instance as added internally.
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();
            // The key is reset to zero so that the entity, once reset as added, does not keep the
            // key of the row it was copied from.
            this.MyDHO.InventId = default(int);
        }

        /// <summary>
        /// Occurs during save if a merge has been requested.
        /// </summary>
        /// <param name="fromDisk">The object from the database that contains the most recent changes.</param>
        /// <param name="throwIfMergeRequired">If true and the merge is required, a MergeRequiredException should be thrown.</param>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            InvInfo merger = fromDisk as InvInfo;
            if (merger == null)
            {
                // Merging against anything other than an InvInfo, including null, is reported as a
                // merge failure rather than skipped.
                throw new MergePropertyException("InvInfo", "none", this, null);
            }

            bool hasOriginalVal;
            object originalVal;

            // --------------------------------------
            // Attempt to merge InventId
            // --------------------------------------
            hasOriginalVal = this.GetOriginalFieldValue("InventId", out originalVal);
            if (!hasOriginalVal)
            {
                originalVal = this.InventId;
            }

            // The field is taken from disk only when the disk value differs from the baseline; a
            // baseline equal to disk means only this side may have changed, so the local value
            // wins.
            if (!object.Equals(originalVal, merger.InventId))
            {
                // A conflict needs an original value and a local value that differs from disk;
                // with no recorded original the baseline is the current value, so disk always wins
                // without throwing.
                if (hasOriginalVal && !object.Equals(this.InventId, merger.InventId))
                {
                    throw new MergePropertyException("InvInfo", "InventId", this.InventId, merger.InventId);
                }

                this.InventId = merger.InventId;
            }

            // --------------------------------------
            // Attempt to merge BmpLocal
            // --------------------------------------
            hasOriginalVal = this.GetOriginalFieldValue("BmpLocal", out originalVal);
            if (!hasOriginalVal)
            {
                originalVal = this.BmpLocal;
            }

            // Same rule as InventId: with original "a", local "b" and disk "c" this throws; with
            // original "a", local "a" and disk "c" the value becomes "c".
            if (!object.Equals(originalVal, merger.BmpLocal))
            {
                if (hasOriginalVal && !object.Equals(this.BmpLocal, merger.BmpLocal))
                {
                    throw new MergePropertyException("InvInfo", "BmpLocal", this.BmpLocal, merger.BmpLocal);
                }

                this.BmpLocal = merger.BmpLocal;
            }

            // --------------------------------------
            // Attempt to merge LongDesc
            // --------------------------------------
            hasOriginalVal = this.GetOriginalFieldValue("LongDesc", out originalVal);
            if (!hasOriginalVal)
            {
                originalVal = this.LongDesc;
            }

            if (!object.Equals(originalVal, merger.LongDesc))
            {
                if (hasOriginalVal && !object.Equals(this.LongDesc, merger.LongDesc))
                {
                    throw new MergePropertyException("InvInfo", "LongDesc", this.LongDesc, merger.LongDesc);
                }

                this.LongDesc = merger.LongDesc;
            }

            // --------------------------------------
            // Attempt to merge Thumb
            // --------------------------------------
            hasOriginalVal = this.GetOriginalFieldValue("Thumb", out originalVal);
            if (!hasOriginalVal)
            {
                originalVal = this.Thumb;
            }

            if (!object.Equals(originalVal, merger.Thumb))
            {
                if (hasOriginalVal && !object.Equals(this.Thumb, merger.Thumb))
                {
                    throw new MergePropertyException("InvInfo", "Thumb", this.Thumb, merger.Thumb);
                }

                this.Thumb = merger.Thumb;
            }

            // --------------------------------------
            // Attempt to merge LongDescF
            // --------------------------------------
            hasOriginalVal = this.GetOriginalFieldValue("LongDescF", out originalVal);
            if (!hasOriginalVal)
            {
                originalVal = this.LongDescF;
            }

            if (!object.Equals(originalVal, merger.LongDescF))
            {
                if (hasOriginalVal && !object.Equals(this.LongDescF, merger.LongDescF))
                {
                    throw new MergePropertyException("InvInfo", "LongDescF", this.LongDescF, merger.LongDescF);
                }

                this.LongDescF = merger.LongDescF;
            }

            // Runs after every column has been merged, so any special merging sees the merged
            // column values.
            this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        /// <summary>
        /// The new based on current.
        /// </summary>
        /// <returns>
        /// The Entity.
        /// </returns>
        protected override Entity NewBasedOnCurrent()
        {
            InvInfo obj = new InvInfo();
            // The copy is loaded from the database by the current key, not copied from this
            // instance's in-memory values.
            obj.LoadByKey(this.DHO.Key);

            return obj;
        }

        /// <summary>
        /// Loads DHO by database query user defined key info.
        /// </summary>
        /// <param name="keyInfo">
        /// The key info.
        /// </param>
        private void LoadByKey(KeyInfoBase keyInfo)
        {
            base.Load(keyInfo);
        }
        #endregion

        /// <summary>
        /// Deletes all rows.
        /// </summary>
        /// <returns>The number of deleted rows.</returns>
        public static int DeleteAll()
        {
            int numRows = 0;

            try
            {
                numRows = InvInfoDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                // Inside a transaction the error is rethrown so the caller can roll back; outside
                // one it is handled here and the method returns 0.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(e);
                }
            }

            return numRows;
        }

        /// <summary>
        /// Counts all rows.
        /// </summary>
        /// <returns>The number of rows.</returns>
        public static long CountAll()
        {
            long numRows = 0;

            try
            {
                numRows = InvInfoDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                // Outside a transaction a failed count is handled here and reported as 0 rows.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(e);
                }
            }

            return numRows;
        }

        /// <summary>
        /// Check if there is at least one record in the database.
        /// </summary>
        /// <returns>True if at least one record exists.</returns>
        public static bool DoesAnyExist()
        {
            bool result = false;

            try
            {
                result = InvInfoDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                // Outside a transaction a failure is handled here and reported as false, so no
                // rows and a failed query look alike to the caller.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(e);
                }
            }

            return result;
        }

        /// <summary>
        /// Deleted the InvInfo with the passed in InventId.
        /// </summary>
        /// <param name="inventId">The Invent Id of the InvInfo to delete.</param>
        public static void Delete(int inventId)
        {
            try
            {
                // Deletes by key alone, without loading the entity first.
                InvInfoDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<int>(inventId) }, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    // Rethrown inside a transaction so the surrounding work can be rolled back.
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(e);
                }
            }
        }

        #region Static Events

        /// <summary>
        /// Adds/Removes a static Saved event handler.
        /// </summary>
        public static event SavedEventHandler InvInfoSaved
        {
            add
            {
                // Handlers are registered against the InvInfo type, so they are shared by all
                // instances rather than tied to one entity.
                Entity.AddStaticSavedEventHandler(value, typeof(InvInfo));
            }

            remove
            {
                Entity.RemoveStaticSavedEventHandler(value, typeof(InvInfo));
            }
        }

        /// <summary>
        /// Adds/Removes a static Deleted event handler.
        /// </summary>
        public static event DeletedEventHandler InvInfoDeleted
        {
            add
            {
                // As with Saved, the handler is kept per type, so it must be removed explicitly
                // for its target to be released.
                Entity.AddStaticDeletedEventHandler(value, typeof(InvInfo));
            }

            remove
            {
                Entity.RemoveStaticDeletedEventHandler(value, typeof(InvInfo));
            }
        }
        #endregion

        /// <summary>
        /// Loads a InvInfo.
        /// </summary>
        /// <param name="inventId">The Invent Id of the InvInfo to load.</param>
        /// <returns>The bool.</returns>
        public bool Load(int inventId)
        {
            bool retVal = this.TryLoad(new KeyInfo<int>(inventId));

            if (retVal)
            {
                // Notified only on success; a failed TryLoad leaves the entity and its listeners
                // untouched.
                this.PostPropertySet(string.Empty, null);
            }

            return retVal;
        }

        /// <summary>
        /// Loads a InvInfo.
        /// </summary>
        /// <param name="inventId">The Invent Id of the InvInfo to load.</param>
        public void LoadExists(int inventId)
        {
            // Unlike Load(int), this uses the base Load with no success check, so it is meant for
            // rows known to exist, and the notice is always raised.
            base.Load(new KeyInfo<int>(inventId));

            this.PostPropertySet(string.Empty, null);
        }

        /// <summary>
        /// Check if the InvInfo exists in the database.
        /// </summary>
        /// <param name="inventId">The Invent Id of the InvInfo to check if it exists.</param>
        /// <returns>True if the InvInfo exists.</returns>
        public static bool DoesExist(int inventId)
        {
            bool result = false;

            try
            {
                // Outside a transaction a database error is handled and reported as not existing.
                result = Entity.DoesEntityExist(new KeyInfo<int>(inventId), InvInfoDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(e);
                }
            }

            return result;
        }

        /// <summary>
        /// Deletes all InvInfo(s) that match the EntityFilter.
        /// </summary>
        /// <param name="filter">EntityFilter. If null, no row(s) will be deleted.</param>
        public static void Delete(EntityFilter filter)
        {
            try
            {
                // The filter is passed straight to the data layer.
                InvInfoDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(e);
                }
            }
        }
    }
}
