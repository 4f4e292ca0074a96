/*
 * Shared behaviour for SDK ledger wrappers: a subclass supplies its model, observer and edit
 * permission, and this class adds the lock check and the new, save, undo and close operations on
 * that model. Each operation checks permission first, routes any exception to
 * SDKInstanceManager.HandleSDKException and returns false in that case.
 */
namespace SimplySDK.Support
{
    using Sage.Simply.Domain.Entities;
    using Sage.Simply.Domain.Entities.Support;
    using Simply.Domain.Ledgers;
    using System;

    public abstract class LedgerBase
    {
        protected abstract LedgerObserver Observer
        {
            get;
        }

        protected virtual bool IsLedgerMutexed
        {
            get
            {
                // Asks the observer whether the loaded record, identified by its ID, is locked.
                return Observer.IsLedgerMutexed(Model.Ledger.ID);
            }
        }

        protected abstract bool CanModifyLedger
        {
            get;
        }

        internal abstract LedgerModel Model
        {
            get;
        }

        internal void Close()
        {
            try
            {
                Model.FormClosed();
            }
            catch (Exception e)
            {
                SDKInstanceManager.HandleSDKException(e);
            }
        }
    
        public virtual bool InitializeNew()
        {
            try
            {
                if (!CanModifyLedger)
                    throw (new SimplyNoAccessException());

                return Model.CreateNewLedger();
            }
            catch (Exception e)
            {
                SDKInstanceManager.HandleSDKException(e);
                return false;
            }
        }

        public virtual bool Save()
        {
            try
            {
                // Saving needs both permission and an unlocked record, whereas creating a new
                // ledger or undoing checks only permission.
                if (IsLedgerMutexed || !CanModifyLedger)
                    throw (new SimplyNoAccessException());

                return Model.SaveCurrentLedger();
            }
            catch (Exception e)
            {
                SDKInstanceManager.HandleSDKException(e);
                return false;
            }
        }

        public bool Undo()
        {
            try
            {
                if (!CanModifyLedger)
                    throw (new SimplyNoAccessException());

                // UndoChange is called with false, and its result is returned unchanged.
                return Model.UndoChange(false);
            }
            catch (Exception e)
            {
                SDKInstanceManager.HandleSDKException(e);
                return false;
            }
        }
    }
}
