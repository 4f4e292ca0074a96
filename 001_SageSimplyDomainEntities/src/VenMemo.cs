/*
 * Entity for one memo record: a memo text of up to 255 characters and an optional DateToDo, keyed
 * by a single integer VenId held in a VenMemoDHO. Instance members load, copy and merge one record
 * through the base entity machinery, with VenMemoDLO as the data-access object. Static members run
 * by-key, filtered or table-wide operations on VenMemoDLO.Instance under
 * ConnectionManager.Instance.GlobalOperation. The static helpers share one error rule: a
 * DatabaseException is rethrown inside a transaction, and otherwise passed to
 * DomainExceptionHandler while the method returns its default result.
 */
using System;
using System.Data.Common;

using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    public class VenMemo : SimplyEntity
    {
        #region Constants

        /// <summary>
        /// Matches the MaxLength on Memo's ValidateStringLength attribute. That attribute repeats
        /// the literal 255 rather than using this constant, so the two must be changed together.
        /// </summary>
        public const int LENGTH_MEMO = 255;

        #endregion // Constants

        #region Constructors

        public VenMemo() : base()
        {
            // Unlike GenJourMiscBase and NonAcctUDF, every VenMemo constructor sets
            // TableMergeRule.Merge.
            MergeRule = TableMergeRule.Merge;
        }

        public VenMemo(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
        {
            MergeRule = TableMergeRule.Merge;
        }

        public VenMemo(ITracksChanges parent, string parentPropertyName, VenMemoDHO dho) 
            : base(parent, parentPropertyName)
        {
            // The given holder is attached before MergeRule is set, and later accessors read it
            // through MyDHO.
            this.SetDHO(dho);
            MergeRule = TableMergeRule.Merge;
        }

        public VenMemo(int venId) : base()
        {
            // Writes the id straight into the holder, bypassing the VenId setter, so no
            // PrePropertySet/PostPropertySet pair runs. The parameterless Load() later reads this
            // id.
            MyDHO.VenId = venId;

            MergeRule = TableMergeRule.Merge;
        }
        #endregion // Constructors
        #region Related Tables

        #endregion // Related Tables
        #region Internal Properties

        protected VenMemoDHO MyDHO
        {
            get
            {
                return (VenMemoDHO)DHO;
            }
        }

        /// <summary>
        /// Returns the holder's key cast to KeyInfo&lt;int&gt;. Load(int), Delete(int) and
        /// DoesExist build the same key type from a VenId.
        /// </summary>
        public Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int> Key
        {
            get
            {
                return (KeyInfo<int>)MyDHO.Key;
            }
        }
        #endregion // Internal Properties
        #region Methods

        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
        {
            get
            {
                // Every instance shares the single VenMemoDLO object used by the static helpers.
                return VenMemoDLO.Instance;
            }
        }
        #endregion // Methods
        #region Publicly Accessible Properties

        public virtual int VenId
        {
            get
            {
                return MyDHO.VenId;
            }
            set
            {
                // An equal value is ignored, so no change is recorded. A differing value is
                // recorded through the Pre/Post pair, and PostPropertySet runs from finally even
                // if the write throws.
                if (VenId != value)
                {
                    PrePropertySet("VenId", VenId, value);
                    try
                    {
                        MyDHO.VenId = value;
                    }
                    finally
                    {
                        PostPropertySet("VenId", value);
                    }
                }
            }
        }

        /// <summary>
        /// Validation limit on Memo, kept equal to LENGTH_MEMO.
        /// </summary>
        [ValidateStringLength(MaxLength = 255)]
        public virtual string Memo
        {
            get
            {
                return MyDHO.Memo;
            }
            set
            {
                if (Memo != value)
                {
                    PrePropertySet("Memo", Memo, value);
                    try
                    {
                        MyDHO.Memo = value;
                    }
                    finally
                    {
                        PostPropertySet("Memo", value);
                    }
                }
            }
        }

        public virtual DateTime? DateToDo
        {
            get
            {
                return MyDHO.DateToDo;
            }
            set
            {
                // Nullable comparison: null against a date counts as a change, while null against
                // null does not, so clearing an already empty date does nothing.
                if (DateToDo != value)
                {
                    PrePropertySet("DateToDo", DateToDo, value);
                    try
                    {
                        MyDHO.DateToDo = value;
                    }
                    finally
                    {
                        PostPropertySet("DateToDo", value);
                    }
                }
            }
        }
        #endregion // Publicly Accessible Properties
        #region Public Methods

        public override int LockNextPID()
        {
            // Delegates to the shared DLO under the global operation. Unlike the static helpers,
            // it does not catch DatabaseException here.
            return VenMemoDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override int GetNextPID()
        {
            return VenMemoDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override bool IsStatusChanged()
        {
            return VenMemoDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

        public override SimplyEntity CreateInstance()
        {
            // Returns a blank VenMemo with no id or holder values copied from this one.
            return new VenMemo();
        }

        protected override EntityDHO CreateDHO()
        {
            return new VenMemoDHO();
        }


        public override bool Load()
        {
            // Uses whatever VenId is already in the holder, for example one set by VenMemo(int
            // venId), and hands it to Load(int).
            bool blnRtn = Load(MyDHO.VenId);

            if (blnRtn)
            {
                // Load(int) has already made this same call on success, so a successful Load()
                // raises it twice. A failed load returns false without either call.
                PostPropertySet(string.Empty, null);
            }

            return blnRtn;
        }

        #region LoadWithChildren

        public bool LoadWithChildren(int venId)
        {
            // Wraps the id in the same KeyInfo<int> key form that Load(int) uses.
            return LoadWithChildren(new KeyInfo<int>(venId));
        }

        #region Children

        #endregion // Children

        #endregion // LoadWithChildren

        #region Reverting

        public override void RejectChanges()
        {
            base.RejectChanges();
        }

        #endregion // Reverting

        #region ResetAsAdded

        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();

            // After the base reset, VenId is cleared to 0 directly in the holder, skipping the
            // setter and its notifications.
            MyDHO.VenId = 0;
        }

        #endregion // ResetAsAdded

        #region Merging

        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // fromDisk must be a VenMemo. Null or another type throws MergePropertyException with
            // property "none".
            VenMemo fromDiskVenMemo = fromDisk as VenMemo;

            if (fromDiskVenMemo == null)
            {
                throw new MergePropertyException("VenMemo", "none", this, null);
            }

            // VenId
            bool propHasChanged = false;
            object originalToCompare = null;
            // A true result means VenId was edited locally, and originalToCompare then holds its
            // original value. Otherwise the current value is the baseline.
            propHasChanged = GetOriginalFieldValue("VenId", ref originalToCompare);

            if (!propHasChanged)
            {
                originalToCompare = this.VenId;
            }

            if (!object.Equals(originalToCompare, fromDiskVenMemo.VenId))
            {
                // Example: VenId loaded as 3, set locally to 4, and 5 on disk. Disk differs from
                // both the baseline and the local value, so a MergePropertyException is thrown.
                if (propHasChanged && !object.Equals(this.VenId, fromDiskVenMemo.VenId))
                {
                    throw new MergePropertyException("VenMemo", "VenId", this.VenId, fromDiskVenMemo.VenId);
                }

                this.VenId = fromDiskVenMemo.VenId;
            }

            // Memo
            propHasChanged = false;
            originalToCompare = null;
            propHasChanged = GetOriginalFieldValue("Memo", ref originalToCompare);

            if (!propHasChanged)
            {
                originalToCompare = this.Memo;
            }

            // object.Equals compares strings by value, and null and an empty string count as
            // different. For example, a memo loaded as "a", untouched locally and "b" on disk
            // becomes "b". If it was edited locally to "c", the merge throws.
            if (!object.Equals(originalToCompare, fromDiskVenMemo.Memo))
            {
                if (propHasChanged && !object.Equals(this.Memo, fromDiskVenMemo.Memo))
                {
                    throw new MergePropertyException("VenMemo", "Memo", this.Memo, fromDiskVenMemo.Memo);
                }

                this.Memo = fromDiskVenMemo.Memo;
            }


            // DateToDo
            propHasChanged = false;
            originalToCompare = null;
            propHasChanged = GetOriginalFieldValue("DateToDo", ref originalToCompare);

            if (!propHasChanged)
            {
                originalToCompare = this.DateToDo;
            }

            if (!object.Equals(originalToCompare, fromDiskVenMemo.DateToDo))
            {
                // Nullable dates are boxed before comparison. Two nulls are equal, and a null
                // against a date counts as a difference.
                if (propHasChanged && !object.Equals(this.DateToDo, fromDiskVenMemo.DateToDo))
                {
                    throw new MergePropertyException("VenMemo", "DateToDo", this.DateToDo, fromDiskVenMemo.DateToDo);
                }

                this.DateToDo = fromDiskVenMemo.DateToDo;
            }


            // Runs after the three fields are reconciled. throwIfMergeRequired is used only by
            // this call.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        #endregion //Merging

        #region Database

        protected override Entity NewBasedOnCurrent()
        {
            // Builds a separate instance and loads it by this entity's current holder key, leaving
            // this object's own values untouched.
            VenMemo entity = new VenMemo();
            entity.LoadByKey(this.DHO.Key);
            return entity;
        }

        private void LoadByKey(KeyInfoBase keyInfo)
        {
            // Calls base.Load on the new instance without the PostPropertySet call that LoadExists
            // adds.
            base.Load(keyInfo);
        }

        #endregion // Database

        #endregion // Public Methods

        #region Static Methods

        #region DeleteAll

        public static int DeleteAll()
        {
            int count = 0;

            try
            {
                // Returns the number of rows the DLO reports deleted.
                count = VenMemoDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbe)
            {
                // Inside a transaction, the exception is rethrown with its stack intact so the
                // code running the transaction sees it. Outside one, it goes to
                // DomainExceptionHandler and count stays 0, so a handled failure returns the same
                // 0 as an empty table.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(dbe);
                }
            }
            return count;
        }

        #endregion // DeleteAll

        #region CountAll

        public static long CountAll()
        {
            long count = 0;

            try
            {
                // Same error rule as DeleteAll. A handled failure outside a transaction returns 0.
                count = VenMemoDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbe)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(dbe);
                }
            }
            return count;
        }

        #endregion // CountAll

        #region DoesAnyExist

        public static bool DoesAnyExist()
        {
            bool exists = false;

            try
            {
                // A handled failure outside a transaction returns false, indistinguishable from an
                // empty table.
                exists = VenMemoDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbe)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(dbe);
                }
            }
            return exists;
        }

        #endregion // DoesAnyExist

        #region Delete

        public static void Delete(int venId)
        {
            try
            {
                // DeleteKeys takes an array, so the single key built from venId is wrapped in a
                // one-element KeyInfoBase array.
                VenMemoDLO.Instance.DeleteKeys(new KeyInfoBase[]{new KeyInfo<int>(venId)}, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbe)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(dbe);
                }
            }
        }
        #endregion // Delete

        #endregion // Static Methods
        #region Instance Methods

        #region Load

        public bool Load(int venId)
        {
            // Returns TryLoad's result. Only a successful load is followed by PostPropertySet with
            // an empty name and null value.
            bool blnRtn = base.TryLoad(new KeyInfo<int>(venId));

            if (blnRtn)
            {
                this.PostPropertySet(string.Empty, null);
            }

            return blnRtn;
        }


        public void LoadExists(int venId)
        {
            // Unlike Load(int), this uses base.Load with no success check and always calls
            // PostPropertySet afterwards.
            base.Load(new KeyInfo<int>(venId));
            PostPropertySet(string.Empty, null);
        }
        #endregion // Load

        #region Exists

        public static bool DoesExist(int venId)
        {
            bool doesExist = false;

            try
            {
                // A handled DatabaseException outside a transaction leaves the result false, the
                // same as a missing record.
                doesExist = Entity.DoesEntityExist(new KeyInfo<int>(venId), VenMemoDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbe)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(dbe);
                }
            }
            return doesExist;
        }

        #endregion // Exists

        #endregion // Instance Methods
        #region Delete

        public static void Delete(EntityFilter filter)
        {
            try
            {
                // Removes the rows matching the filter. It follows the same rethrow-or-handle
                // rule, with nothing returned.
                VenMemoDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbe)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(dbe);
                }
            }
        }
        #endregion // Delete

        #region Static Events

        #region Saved

        public static event SavedEventHandler VenMemoSaved
        {
            add
            {
                // Handlers are stored by the base under typeof(VenMemo), so a subscription covers
                // the type rather than one instance. Unsubscribing must pass the same delegate.
                AddStaticSavedEventHandler(value, typeof(VenMemo));
            }
            remove
            {
                RemoveStaticSavedEventHandler(value, typeof(VenMemo));
            }
        }

        #endregion // Saved

        #region Deleted

        public static event DeletedEventHandler VenMemoDeleted
        {
            add
            {
                // Kept per type under typeof(VenMemo) in the same way as VenMemoSaved.
                AddStaticDeletedEventHandler(value, typeof(VenMemo));
            }
            remove
            {
                RemoveStaticDeletedEventHandler(value, typeof(VenMemo));
            }
        }

        #endregion // Deleted

        #endregion // Static Events

    }
}
