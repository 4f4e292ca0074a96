/*
 * Wraps an AcctFrgnBalanceDHO row keyed by account number, currency ID and department ID, and
 * exposes its home-currency and source-currency balances as typed values. Property getters and
 * setters read and write the underlying DHO through MyDHO. The tracked setters call PrePropertySet
 * before the write and PostPropertySet after it, and only when the value actually changes. Storage
 * calls go to the AcctFrgnBalanceDLO singleton using ConnectionManager's GlobalOperation. The
 * static helpers rethrow a DatabaseException inside a transaction and otherwise pass it to
 * DomainExceptionHandler. Merge reconciles each tracked field against a copy read from disk and
 * throws MergePropertyException when both sides changed the same field.
 */
using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
namespace Sage.Simply.Domain.Entities
{
    using System;
    using System.Diagnostics;
    using Sage.Simply.DataTypes;
    using Simply.InteropToLegacy;
    using global::Simply.Domain.Utility;
    using Sage.Simply.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    using Sage.DALRONO.RALNONO.Framework.Common;


    /// <summary>
    /// Entity for one per-account, per-currency, per-department balance row; every constructor
    /// here, directly or by chaining, sets MergeRule to AddNewRow.
    /// </summary>
    public class AcctFrgnBalance : SimplyEntity
    {
		#region Constructors / Destructor

        #region Public
		public AcctFrgnBalance()
		{
            this.MergeRule = TableMergeRule.AddNewRow;
		}

        public AcctFrgnBalance(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            this.MergeRule = TableMergeRule.AddNewRow;
        }

        /// <summary>
        /// SetDHO runs before MergeRule is assigned, so the entity is bound to the supplied row
        /// rather than a newly created one.
        /// </summary>
        public AcctFrgnBalance(ITracksChanges parent, string parentPropertyName, AcctFrgnBalanceDHO dho)
            : base(parent, parentPropertyName)
        {
            this.SetDHO(dho);
            this.MergeRule = TableMergeRule.AddNewRow;
        }


        /// <summary>
        /// Writes the three key fields straight into the DHO, bypassing
        /// PrePropertySet/PostPropertySet, so they are not recorded as changes; a null acctNum or
        /// currency throws NullReferenceException here.
        /// </summary>
        public AcctFrgnBalance(AcctNum acctNum, CurrencyInfo currency, int deptId)
		{
			MyDHO.AcctNum = acctNum.AcctNumAsID;
			MyDHO.Currency = currency.ID;
			MyDHO.DeptId = deptId;

            this.MergeRule = TableMergeRule.AddNewRow;
		}

        #endregion
		#endregion Constructors / Destructor

		#region Properties
        #region Protected
    
        /// <summary>
        /// Casts the base DHO on every access; if the base holds a DHO of another type this throws
        /// InvalidCastException.
        /// </summary>
        protected AcctFrgnBalanceDHO MyDHO
        {
            [DebuggerStepThrough]
            get { return (AcctFrgnBalanceDHO)this.DHO; }
        }

		#endregion
		#endregion Properties

        #region Public
        /// <summary>
        /// Same composite key the Load, Delete and DoesExist methods build from AcctNumAsID,
        /// currency ID and department ID.
        /// </summary>
        public KeyInfo<KeyInfoWrapper.ActFBalKey> Key
        {
            [DebuggerStepThrough]
            get { return (KeyInfo<KeyInfoWrapper.ActFBalKey>)MyDHO.Key; }
        }

        #endregion

		#region Properties
        #region Protected

        protected override EntityDLO DLO
        {
            get { return AcctFrgnBalanceDLO.Instance; }
        }

        #endregion

		#region Public

        /// <summary>
        /// The getter builds a new AcctNum on each read, so the setter compares with Equals rather
        /// than by reference.
        /// </summary>
        public virtual AcctNum AcctNum
        {
            get { return new AcctNum(MyDHO.AcctNum); }
            set
            {
                if (!this.AcctNum.Equals(value))
                {
                    // The old value is passed as the AcctNum object, while the new value here and
                    // in PostPropertySet is the raw ID; PostPropertySet sits in finally so it runs
                    // even if the DHO write throws.
                    PrePropertySet("AcctNum", this.AcctNum, value.AcctNumAsID);
                    try
                    {
                        MyDHO.AcctNum = value.AcctNumAsID;
                    }
                    finally
                    {
                        PostPropertySet("AcctNum", value.AcctNumAsID);
                    }
                }
            }
        }

        /// <summary>
        /// Each read looks the currency up in Currencies.Instance from the stored ID; only the ID
        /// is persisted, and the setter compares IDs, so two CurrencyInfo objects with the same ID
        /// count as no change.
        /// </summary>
        public virtual CurrencyInfo Currency
        {
            get { return Currencies.Instance.GetCurrency(MyDHO.Currency); }
            set
            {
                if (this.Currency.ID != value.ID)
                {
                    PrePropertySet("Currency", this.Currency.ID, value.ID);
                    try
                    {
                        MyDHO.Currency = value.ID;
                    }
                    finally
                    {
                        PostPropertySet("Currency", value.ID);
                    }
                }
            }
        }

        public virtual int DeptId
        {
            [DebuggerStepThrough]
            get { return MyDHO.DeptId; }
            set
            {
                if (this.DeptId != value)
                {
                    PrePropertySet("DeptId", this.DeptId, value);
                    try
                    {
                        MyDHO.DeptId = value;
                    }
                    finally
                    {
                        PostPropertySet("DeptId", value);
                    }
                }
            }
        }

        /// <summary>
        /// Stored as a bare amount; the read wraps it in new Money(amount), and the setter keeps
        /// only value.Amount, so any currency carried by the assigned Money is not stored.
        /// </summary>
        public virtual Money StartBalHome
        {
            get { return new Money(MyDHO.StartBalHome); }
            set
            {
                if (this.StartBalHome != value)
                {
                    PrePropertySet("StartBalHome", this.StartBalHome, value.Amount);
                    try
                    {
                        MyDHO.StartBalHome = value.Amount;
                    }
                    finally
                    {
                        PostPropertySet("StartBalHome", value.Amount);
                    }
                }
            }
        }

        public virtual Money CurrentBalHome
        {
            get { return new Money(MyDHO.CurrentBalHome); }
            set
            {
                if (this.CurrentBalHome != value)
                {
                    PrePropertySet("CurrentBalHome", this.CurrentBalHome, value.Amount);
                    try
                    {
                        MyDHO.CurrentBalHome = value.Amount;
                    }
                    finally
                    {
                        PostPropertySet("CurrentBalHome", value.Amount);
                    }
                }
            }
        }

        /// <summary>
        /// Compared with exact double inequality, so any nonzero difference, however small, is
        /// tracked as a change.
        /// </summary>
        public virtual double FTSBHmLY
        {
            [DebuggerStepThrough]
            get { return MyDHO.FTSBHmLY; }
            set
            {
                if (this.FTSBHmLY != value)
                {
                    PrePropertySet("FTSBHmLY", this.FTSBHmLY, value);
                    try
                    {
                        MyDHO.FTSBHmLY = value;
                    }
                    finally
                    {
                        PostPropertySet("FTSBHmLY", value);
                    }
                }
            }
        }

        public virtual Money CurrentBalHomeLY
        {
            get { return new Money(MyDHO.CurrentBalHomeLY); }
            set
            {
                if (this.CurrentBalHomeLY != value)
                {
                    PrePropertySet("CurrentBalHomeLY", this.CurrentBalHomeLY, value.Amount);
                    try
                    {
                        MyDHO.CurrentBalHomeLY = value.Amount;
                    }
                    finally
                    {
                        PostPropertySet("CurrentBalHomeLY", value.Amount);
                    }
                }
            }
        }

		#endregion
		#endregion Properties

		#region Methods
		#region Public
        /// <summary>
        /// Like GetNextPID and IsStatusChanged below, this delegates to the DLO singleton on the
        /// shared global operation and lets any exception propagate.
        /// </summary>
        public override int LockNextPID()
        {
            return AcctFrgnBalanceDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override int GetNextPID()
        {
            return AcctFrgnBalanceDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override bool IsStatusChanged()
        {
            return AcctFrgnBalanceDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }
        
        /// <summary>
        /// Returns a fresh, unloaded instance built with the default constructor.
        /// </summary>
        public override SimplyEntity CreateInstance()
        {
            return new AcctFrgnBalance();
        }

        #endregion

		#region Protected

        protected override EntityDHO CreateDHO()
        {
            return new AcctFrgnBalanceDHO();
        }

        /// <summary>
        /// Reloads using the key fields currently in the DHO; Currency is resolved through
        /// Currencies and then reduced back to its ID by the overload. On success PostPropertySet
        /// is called with an empty name and null.
        /// </summary>
        public override bool Load()
        {
            bool result = Load(this.AcctNum,  this.Currency,  MyDHO.DeptId);
            if (result)
                this.PostPropertySet("",null);

            return result;
        }

        /// <summary>
        /// Builds the same composite key as Load and hands it to the base class's child-loading
        /// logic.
        /// </summary>
        public bool LoadWithChildren(AcctNum acctNum, CurrencyInfo currency, int deptId)
        {
            return base.LoadWithChildren(new KeyInfo<KeyInfoWrapper.ActFBalKey>(new KeyInfoWrapper.ActFBalKey(acctNum.AcctNumAsID, currency.ID, deptId)));
        }

        public override void RejectChanges()
        {
            base.RejectChanges();
        }

        private void DetachFromWrappers()
        {
        }

        /// <summary>
        /// DetachFromWrappers runs before the base attach or detach so the entity is unhooked
        /// before its data source changes.
        /// </summary>
        protected override void AttachToDataSource(EntityDHO dho)
        {
            DetachFromWrappers();
            base.AttachToDataSource(dho);
        }

        protected override void DetachFromDataSource()
        {
            DetachFromWrappers();
            base.DetachFromDataSource();
        }

        /// <summary>
        /// After the base reset, the key fields are zeroed directly on the DHO, which skips change
        /// tracking for them.
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();
            MyDHO.AcctNum = 0;
            MyDHO.Currency = 0;
            MyDHO.DeptId = 0;
        }

        /// <summary>
        /// Field-by-field three-way merge. If no original is recorded, the field is treated as
        /// locally unchanged and origValue is the current value. Example: current 120, original 100
        /// recorded, disk 150, so it throws; with disk 120 nothing is thrown and the setter sees no
        /// change; with no original, current 100 and disk 150, the entity takes 150.
        /// </summary>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            AcctFrgnBalance myFromDisk = fromDisk as AcctFrgnBalance;

            if (myFromDisk == null)
            {
                // Thrown with property "none" when fromDisk is null or not an AcctFrgnBalance.
                throw new MergePropertyException("AcctFrgnBalance", "none", this, null);
            }

            object origValue;
            bool originalSet;

            // Equality below uses object.Equals, so for AcctNum and Money the result depends on
            // those types' Equals overrides.
            originalSet = GetOriginalFieldValue("AcctNum", out origValue);
            if (!originalSet)
                origValue = this.AcctNum;

            if (!object.Equals(origValue, myFromDisk.AcctNum))
            {
                if (originalSet && !object.Equals(this.AcctNum, myFromDisk.AcctNum))
                    throw new MergePropertyException("AcctFrgnBalance", "AcctNum", this.AcctNum, myFromDisk.AcctNum);
                this.AcctNum = myFromDisk.AcctNum;
            }

            // Currency is merged by its ID, since the original value is recorded as the ID.
            originalSet = GetOriginalFieldValue("Currency", out origValue);
            if (!originalSet)
                origValue = this.Currency.ID;

            if (!object.Equals(origValue, myFromDisk.Currency.ID))
            {
                if (originalSet && !object.Equals(this.Currency.ID, myFromDisk.Currency.ID))
                    throw new MergePropertyException("AcctFrgnBalance", "Currency", this.Currency, myFromDisk.Currency);
                this.Currency = myFromDisk.Currency;
            }

            originalSet = GetOriginalFieldValue("DeptId", out origValue);
            if (!originalSet)
                origValue = this.DeptId;

            if (!object.Equals(origValue, myFromDisk.DeptId))
            {
                if (originalSet && !object.Equals(this.DeptId, myFromDisk.DeptId))
                    throw new MergePropertyException("AcctFrgnBalance", "DeptId", this.DeptId, myFromDisk.DeptId);
                this.DeptId = myFromDisk.DeptId;
            }

            originalSet = GetOriginalFieldValue("StartBalHome", out origValue);
            if (!originalSet)
                origValue = this.StartBalHome;

            if (!object.Equals(origValue, myFromDisk.StartBalHome))
            {
                if (originalSet && !object.Equals(this.StartBalHome, myFromDisk.StartBalHome))
                    throw new MergePropertyException("AcctFrgnBalance", "StartBalHome", this.StartBalHome, myFromDisk.StartBalHome);
                this.StartBalHome = myFromDisk.StartBalHome;
            }

            originalSet = GetOriginalFieldValue("CurrentBalHome", out origValue);
            if (!originalSet)
                origValue = this.CurrentBalHome;

            if (!object.Equals(origValue, myFromDisk.CurrentBalHome))
            {
                if (originalSet && !object.Equals(this.CurrentBalHome, myFromDisk.CurrentBalHome))
                    throw new MergePropertyException("AcctFrgnBalance", "CurrentBalHome", this.CurrentBalHome, myFromDisk.CurrentBalHome);
                this.CurrentBalHome = myFromDisk.CurrentBalHome;
            }

            // Exact double equality is used, so tiny floating-point differences between disk and
            // original count as a change.
            originalSet = GetOriginalFieldValue("FTSBHmLY", out origValue);
            if (!originalSet)
                origValue = this.FTSBHmLY;

            if (!object.Equals(origValue, myFromDisk.FTSBHmLY))
            {
                if (originalSet && !object.Equals(this.FTSBHmLY, myFromDisk.FTSBHmLY))
                    throw new MergePropertyException("AcctFrgnBalance", "FTSBHmLY", this.FTSBHmLY, myFromDisk.FTSBHmLY);
                this.FTSBHmLY = myFromDisk.FTSBHmLY;
            }

            originalSet = GetOriginalFieldValue("CurrentBalHomeLY", out origValue);
            if (!originalSet)
                origValue = this.CurrentBalHomeLY;

            if (!object.Equals(origValue, myFromDisk.CurrentBalHomeLY))
            {
                if (originalSet && !object.Equals(this.CurrentBalHomeLY, myFromDisk.CurrentBalHomeLY))
                    throw new MergePropertyException("AcctFrgnBalance", "CurrentBalHomeLY", this.CurrentBalHomeLY, myFromDisk.CurrentBalHomeLY);
                this.CurrentBalHomeLY = myFromDisk.CurrentBalHomeLY;
            }

            // Runs after the tracked fields are merged. The StartBalSrc, CurrentBalSrc,
            // StartBalSrcLY and CurrentBalSrcLY values are not compared in this method.
            this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        /// <summary>
        /// Builds a new instance and loads it from storage with the current DHO key through
        /// base.Load rather than TryLoad.
        /// </summary>
        protected override Entity NewBasedOnCurrent()
        {
            AcctFrgnBalance returnValue = new AcctFrgnBalance();
            returnValue.LoadByKey(this.DHO.Key);

            return returnValue;
        }

        /// <summary>
        /// Wrapper that reaches the base Load(KeyInfoBase) from NewBasedOnCurrent.
        /// </summary>
        private void LoadByKey(KeyInfoBase keyInfo)
        {
            base.Load(keyInfo);
        }
		#endregion
   
        #region Public (Deprecated)

        /// <summary>
        /// Returns whatever the DLO reports; if a DatabaseException is handled outside a
        /// transaction, the result stays 0. The same catch-and-rethrow pattern is used by every
        /// static helper below.
        /// </summary>
        public static int DeleteAll()
        {
            int result = 0;
            try
            {
                result = AcctFrgnBalanceDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(e);
            }
            return result;
        }

        /// <summary>
        /// Returns 0 when a database error is handled outside a transaction, so 0 cannot by itself
        /// be read as an empty table.
        /// </summary>
        public static long CountAll()
        {
            long result = 0;
            try
            {
                result = AcctFrgnBalanceDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(e);
            }
            return result;
        }

        /// <summary>
        /// Returns false when a database error is handled outside a transaction, the same value as
        /// "none found".
        /// </summary>
        public static bool DoesAnyExist()
        {
            bool found = false;
            try
            {
                found = AcctFrgnBalanceDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(e);
            }
            return found;
        }

        /// <summary>
        /// Wraps the single composite key in a one-element array because the DLO deletes by a key
        /// list.
        /// </summary>
        public static void Delete(AcctNum acctNum, CurrencyInfo currency, int deptId)
        {
            try
            {
                AcctFrgnBalanceDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<KeyInfoWrapper.ActFBalKey>(new KeyInfoWrapper.ActFBalKey(acctNum.AcctNumAsID, currency.ID, deptId)) }, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(e);
            }
        }

        /// <summary>
        /// Uses TryLoad, so a missing row yields false instead of throwing; the change notification
        /// is raised only on success.
        /// </summary>
        public bool Load(AcctNum acctNum, CurrencyInfo currency, int deptId)
        {
            bool result = TryLoad(new KeyInfo<KeyInfoWrapper.ActFBalKey>(new KeyInfoWrapper.ActFBalKey(acctNum.AcctNumAsID, currency.ID, deptId)));
            if (result)
                this.PostPropertySet("", null);
            return result;
        }
        
        /// <summary>
        /// Uses base.Load, not TryLoad, and always calls PostPropertySet afterward, so it suits
        /// rows the caller expects to exist.
        /// </summary>
        public void LoadExists(AcctNum acctNum, CurrencyInfo currency, int deptId)
        {
            base.Load(new KeyInfo<KeyInfoWrapper.ActFBalKey>(new KeyInfoWrapper.ActFBalKey(acctNum.AcctNumAsID, currency.ID, deptId)));
            this.PostPropertySet("", null);
        }

        /// <summary>
        /// Returns false both when the row is absent and when a database error is handled outside a
        /// transaction.
        /// </summary>
        public static bool DoesExist(AcctNum acctNum, CurrencyInfo currency, int deptId)
        {
            bool result = false;
            try
            {
                result = DoesEntityExist(new KeyInfo<KeyInfoWrapper.ActFBalKey>(new KeyInfoWrapper.ActFBalKey(acctNum.AcctNumAsID, currency.ID, deptId)), AcctFrgnBalanceDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(e);
            }
            return result;
        }
        
        /// <summary>
        /// Deletes every row matching the filter in one DLO call under the global operation.
        /// </summary>
        public static void Delete(EntityFilter filter)
        {
            try
            {
                AcctFrgnBalanceDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(e);
            }
        }

        #endregion
		#endregion Methods

        #region Events
        #region Static Events

		#region Public Static EventHandler Property
        /// <summary>
        /// Handlers are registered with Entity per type, so they attach to the AcctFrgnBalance type
        /// rather than to an instance.
        /// </summary>
        public static event SavedEventHandler AcctFrgnBalanceSaved
        {
            add { Entity.AddStaticSavedEventHandler(value, typeof(AcctFrgnBalance)); }
            remove { Entity.RemoveStaticSavedEventHandler(value, typeof(AcctFrgnBalance)); }
        }
        #endregion

        #region Public Static EventHandler Property
        public static event DeletedEventHandler AcctFrgnBalanceDeleted
        {
            add { Entity.AddStaticDeletedEventHandler(value, typeof(AcctFrgnBalance)); }
            remove { Entity.RemoveStaticDeletedEventHandler(value, typeof(AcctFrgnBalance)); }
        }
        #endregion

        #endregion
        #endregion

        /// <summary>
        /// Converts the IAcctNum through its ID and derives the department with
        /// AcctNum.GetDepartmentID before chaining to the key constructor.
        /// </summary>
        public AcctFrgnBalance(IAcctNum acctNum, CurrencyInfo currency)
            : this(new AcctNum(acctNum.AcctNumAsID), currency, AcctNum.GetDepartmentID(acctNum))
        {
        }

        /// <summary>
        /// Source-currency balances are tagged with the entity's Currency on read. The setters
        /// write Amount straight to the DHO without PrePropertySet/PostPropertySet and without a
        /// change check.
        /// </summary>
        public Money StartBalSrc
        {
            get { return new Money(MyDHO.FTSBSrc, Currency); }
            set { MyDHO.FTSBSrc = value.Amount; }
        }

        public Money CurrentBalSrc
        {
            get { return new Money(MyDHO.FTCBSrc, Currency); }
            set { MyDHO.FTCBSrc = value.Amount; }
        }

        /// <summary>
        /// Reads resolve Currency through Currencies on every call, so each access performs a
        /// lookup by the stored ID.
        /// </summary>
        public Money StartBalSrcLY
        {
            get { return new Money(MyDHO.FTSBSrcLY, Currency); }
            set { MyDHO.FTSBSrcLY = value.Amount; }
        }

        public Money CurrentBalSrcLY
        {
            get { return new Money(MyDHO.FTCBSrcLY, Currency); }
            set { MyDHO.FTCBSrcLY = value.Amount; }
        }
    }
}
