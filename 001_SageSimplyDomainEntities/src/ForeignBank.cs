/*
 * Holds one foreign bank record keyed by the pair Module and CurrncyId, with the linked account
 * given by AcctId and AcctDptId, all stored in a ForeignBankDHO. Each public setter writes the DHO
 * between PrePropertySet and PostPropertySet so edits are tracked, while constructors and
 * ResetAsAddedInternal write the DHO directly. Load, delete, count and PID calls go to
 * ForeignBankDLO.Instance with ConnectionManager.Instance.GlobalOperation. The static helpers hand
 * a DatabaseException to DomainExceptionHandler outside a transaction but rethrow it inside one.
 * Merge reconciles this entity with another ForeignBank, field by field.
 */
using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// The maintainable entity Sage.Simply.Domain.Entities::ForeignBank
    /// </summary>
    public class ForeignBank : SimplyEntity
    {
        #region Constructors

        /// <summary>
        /// Every constructor sets MergeRule to TableMergeRule.Ignore.
        /// </summary>
        public ForeignBank()
        {
            MergeRule = TableMergeRule.Ignore;
        }

        public ForeignBank(ITracksChanges parent, String parentPropertyName)
            : base(parent, parentPropertyName)
        {
            MergeRule = TableMergeRule.Ignore;
        }

        public ForeignBank(ITracksChanges parent, String parentPropertyName, ForeignBankDHO dho)
            : base(parent, parentPropertyName)
        {
            // The supplied DHO is installed before MergeRule is set, so the entity holds the row
            // it was built from.
            SetDHO(dho);
            MergeRule = TableMergeRule.Ignore;
        }
        
        public ForeignBank(short module, int currncyId)
        {
          // The key is written straight into the DHO, so no PrePropertySet or PostPropertySet
          // notification is raised for these initial values.
          MyDHO.Module = module;
          MyDHO.CurrncyId = currncyId;
          MergeRule = TableMergeRule.Ignore;
        }
        
        #endregion

        #region Properties

        /// <summary>
        /// Gives a cast view of the base DHO; it throws InvalidCastException if the DHO is not a
        /// ForeignBankDHO.
        /// </summary>
        protected ForeignBankDHO MyDHO
        {
            [DebuggerStepThrough()]
            get { return (ForeignBankDHO)DHO; }
        }

        /// <summary>
        /// Returns the DHO key as KeyInfo of FrgnBnkKey, the same form the load, delete and
        /// existence helpers build from module and currncyId.
        /// </summary>
        public KeyInfo<KeyInfoWrapper.FrgnBnkKey> Key
        {
            [DebuggerStepThrough()]
            get { return (KeyInfo<KeyInfoWrapper.FrgnBnkKey>)MyDHO.Key; }
        }
        
        public IAcctNum BankAccount
        {
          get
          {
            // A new IAcctNum is built on every read from the two stored ids, so changing the
            // returned object has no effect unless it is assigned back.
            return VersionFactoryDomainData.Instance.CreateAccountNum(AcctId, AcctDptId);
          }
          set
          {
            // Assigns through the AcctId and AcctDptId setters, so each raises its own change
            // notification; a null value throws NullReferenceException here.
            AcctId = value.AcctNumAsID;
            AcctDptId = AcctNum.GetDepartmentID(value);
          }
        }

        protected override EntityDLO DLO
        {
            get { return ForeignBankDLO.Instance; }
        }
        public virtual short Module
        {
            [DebuggerStepThrough()]
            get { return MyDHO.Module; }
            set
            {
                // Nothing happens when the value is unchanged. Otherwise PrePropertySet sees the
                // old and new values, and the finally block makes PostPropertySet run even if the
                // DHO write throws. CurrncyId, AcctId and AcctDptId follow the same pattern.
                if( Module != value )
                {
                  PrePropertySet("Module", Module, value);
                  try { MyDHO.Module = value; }
                  finally { PostPropertySet("Module", value); }
                }
            }
        }
        public virtual int CurrncyId
        {
            [DebuggerStepThrough()]
            get { return MyDHO.CurrncyId; }
            set
            {
                if( CurrncyId != value )
                {
                  PrePropertySet("CurrncyId", CurrncyId, value);
                  try { MyDHO.CurrncyId = value; }
                  finally { PostPropertySet("CurrncyId", value); }
                }
            }
        }
        public virtual int AcctId
        {
            [DebuggerStepThrough()]
            get { return MyDHO.AcctId; }
            set
            {
                if( AcctId != value )
                {
                  PrePropertySet("AcctId", AcctId, value);
                  try { MyDHO.AcctId = value; }
                  finally { PostPropertySet("AcctId", value); }
                }
            }
        }
        public virtual int AcctDptId
        {
            [DebuggerStepThrough()]
            get { return MyDHO.AcctDptId; }
            set
            {
                if( AcctDptId != value )
                {
                  PrePropertySet("AcctDptId", AcctDptId, value);
                  try { MyDHO.AcctDptId = value; }
                  finally { PostPropertySet("AcctDptId", value); }
                }
            }
        }

        #endregion

        #region Methods and Events

        /// <summary>
        /// Unlike the static helpers below, these PID and status calls pass any DatabaseException
        /// straight to the caller.
        /// </summary>
        public override int LockNextPID()
        {
            return ForeignBankDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override int GetNextPID()
        {
            return ForeignBankDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override bool IsStatusChanged()
        {
            return ForeignBankDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

        public override SimplyEntity CreateInstance()
        {
            return new ForeignBank();
        }

        protected override EntityDHO CreateDHO()
        {
            return new ForeignBankDHO();
        }

        public override bool Load()
        {
            // Reloads with whatever key the DHO currently holds, so Module and CurrncyId must be
            // set first.
            bool result = Load(MyDHO.Module, MyDHO.CurrncyId);

            if (result)
            {
                PostPropertySet("", null);
            }

            return result;
        }

        public bool LoadWithChildren(short module, int currncyId)
        {
            return LoadWithChildren(new KeyInfo<KeyInfoWrapper.FrgnBnkKey>(new KeyInfoWrapper.FrgnBnkKey(module, currncyId)));
        }

        public override void RejectChanges()
        {
          base.RejectChanges();
        }

        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();
            // After the base reset, the key fields are zeroed directly in the DHO, without change
            // notifications.
            MyDHO.Module = 0;
            MyDHO.CurrncyId = 0;
        }

        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // Anything that is not a ForeignBank, including null, throws MergePropertyException
            // with the field name "none".
            ForeignBank diskEntity = fromDisk as ForeignBank;
            if (diskEntity == null)
                throw new MergePropertyException("ForeignBank", "none", this, null);

      /* ----- Module ------------------------------------------------- */

      object mergeOrigValue;
      // The baseline is the original value tracked for the field, or the current value when none
      // is recorded. If disk differs from the baseline, a recorded original and a current value
      // that also differs from disk mean both sides changed, so MergePropertyException is thrown;
      // otherwise the disk value is copied in through the setter. Example: original 1, current 2,
      // disk 3 throws; original 1, current 2, disk 1 keeps 2; no original, current 5, disk 7 takes
      // 7.
      bool hasMergeOrigValue = GetOriginalFieldValue("Module", out mergeOrigValue);
      if ( !hasMergeOrigValue )
        mergeOrigValue = Module;

      if ( !Object.Equals(mergeOrigValue, diskEntity.Module) )
      {
        if ( hasMergeOrigValue && !Object.Equals(Module, diskEntity.Module) )
        {
          throw new MergePropertyException("ForeignBank", "Module", Module, diskEntity.Module);
        }
        else
        {
          Module = diskEntity.Module;
        }
      }


      /* ----- CurrncyId ------------------------------------------------- */

      hasMergeOrigValue = GetOriginalFieldValue("CurrncyId", out mergeOrigValue);
      if ( !hasMergeOrigValue )
        mergeOrigValue = CurrncyId;

      // Follows the same rule as Module. A conflict thrown here leaves Module already merged,
      // because fields are handled in the order Module, CurrncyId, AcctId, AcctDptId.
      if ( !Object.Equals(mergeOrigValue, diskEntity.CurrncyId) )
      {
        if ( hasMergeOrigValue && !Object.Equals(CurrncyId, diskEntity.CurrncyId) )
        {
          throw new MergePropertyException("ForeignBank", "CurrncyId", CurrncyId, diskEntity.CurrncyId);
        }
        else
        {
          CurrncyId = diskEntity.CurrncyId;
        }
      }


      /* ----- AcctId ------------------------------------------------- */

      hasMergeOrigValue = GetOriginalFieldValue("AcctId", out mergeOrigValue);
      if ( !hasMergeOrigValue )
        mergeOrigValue = AcctId;

      if ( !Object.Equals(mergeOrigValue, diskEntity.AcctId) )
      {
        if ( hasMergeOrigValue && !Object.Equals(AcctId, diskEntity.AcctId) )
        {
          throw new MergePropertyException("ForeignBank", "AcctId", AcctId, diskEntity.AcctId);
        }
        else
        {
          AcctId = diskEntity.AcctId;
        }
      }


      /* ----- AcctDptId ------------------------------------------------- */

      hasMergeOrigValue = GetOriginalFieldValue("AcctDptId", out mergeOrigValue);
      if ( !hasMergeOrigValue )
        mergeOrigValue = AcctDptId;

      if ( !Object.Equals(mergeOrigValue, diskEntity.AcctDptId) )
      {
        if ( hasMergeOrigValue && !Object.Equals(AcctDptId, diskEntity.AcctDptId) )
        {
          throw new MergePropertyException("ForeignBank", "AcctDptId", AcctDptId, diskEntity.AcctDptId);
        }
        else
        {
          AcctDptId = diskEntity.AcctDptId;
        }
      }

            // The field checks above never consult throwIfMergeRequired; it is only passed to
            // PerformSpecialMerging, which runs after all four fields merge without conflict.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        protected override Entity NewBasedOnCurrent()
        {
            // Loads a fresh entity from the store by this entity's key, so the copy holds stored
            // values rather than this entity's unsaved edits.
            ForeignBank result = new ForeignBank();
            result.LoadByKey(DHO.Key);
            return result;
        }

        private void LoadByKey(KeyInfoBase keyInfo)
        {
            // Calls the base key overload of Load rather than this class's Load methods.
            base.Load(keyInfo);
        }

        #endregion

        #region Static Methods and Events

        public static new Int32 DeleteAll()
        {
            int result = 0;

            try
            {
                result = ForeignBankDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                // Inside a transaction the error is rethrown. Outside one it goes to
                // DomainExceptionHandler, and if the handler returns, result stays 0. The other
                // static helpers follow the same rule.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(e);
            }

            return result;
        }

        public static new Int64 CountAll()
        {
            long result = 0;

            try
            {
                result = ForeignBankDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(e);
            }

            return result;
        }

        public static new Boolean DoesAnyExist()
        {
            bool result = false;

            try
            {
                result = ForeignBankDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                // A handled failure returns false, the same as an empty table.
                DomainExceptionHandler.HandleException(e);
            }

            return result;
        }

        public static void Delete(short module, int currncyId)
        {
            try
            {
                // Deletes the single row with this key, passed as a one-element key array.
                ForeignBankDLO.Instance.DeleteKeys( new KeyInfoBase[] { new KeyInfo<KeyInfoWrapper.FrgnBnkKey>(new KeyInfoWrapper.FrgnBnkKey(module, currncyId)) }, ConnectionManager.Instance.GlobalOperation);
            }
            catch( DatabaseException e )
            {
                if ( SimplySystem.Instance.TransactionManager.InTransaction )
                    throw;
                DomainExceptionHandler.HandleException( e );
            }
        }

        public bool Load(short module, int currncyId)
        {
            // Uses TryLoad and raises the empty-named PostPropertySet notification only when a row
            // was loaded; Load() reaches this same path.
            bool result = TryLoad(new KeyInfo<KeyInfoWrapper.FrgnBnkKey>(new KeyInfoWrapper.FrgnBnkKey(module, currncyId)));

            if (result)
            {
                PostPropertySet("", null);
            }

            return result;
        }

        public void LoadExists(short module, int currncyId)
        {
          // Uses base.Load instead of TryLoad and raises the notification unconditionally, for
          // rows the caller expects to exist; no DatabaseException handling is applied.
          base.Load(new KeyInfo<KeyInfoWrapper.FrgnBnkKey>(new KeyInfoWrapper.FrgnBnkKey(module, currncyId)));
          PostPropertySet("", null);
        }

        public static bool DoesExist(short module, int currncyId)
        {
            bool result = false;

            try
            {
                result = Entity.DoesEntityExist(new KeyInfo<KeyInfoWrapper.FrgnBnkKey>(new KeyInfoWrapper.FrgnBnkKey(module, currncyId)),
                  ForeignBankDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch( DatabaseException e )
            {
                if ( SimplySystem.Instance.TransactionManager.InTransaction )
                    throw;
                // After a handled error outside a transaction, this returns false, which looks the
                // same as a missing row.
                DomainExceptionHandler.HandleException( e );
            }

            return result;
        }

        public static new void Delete(EntityFilter filter)
        {
            try
            {
                ForeignBankDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch( DatabaseException e )
            {
                if ( SimplySystem.Instance.TransactionManager.InTransaction )
                    throw;
                DomainExceptionHandler.HandleException( e );
            }
        }

        public static event SavedEventHandler ForeignBankSaved
        {
            // Handlers are registered against typeof(ForeignBank) through the base helpers rather
            // than stored in this class.
            add { AddStaticSavedEventHandler(value, typeof(ForeignBank)); }
            remove { RemoveStaticSavedEventHandler(value, typeof(ForeignBank)); }
        }

        public static event DeletedEventHandler ForeignBankDeleted
        {
            add { AddStaticDeletedEventHandler(value, typeof(ForeignBank)); }
            remove { RemoveStaticDeletedEventHandler(value, typeof(ForeignBank)); }
        }



        #endregion
    }
}
