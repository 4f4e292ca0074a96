/*
 * Represents a record keyed by a record id and tax authority pair, holding its field values in an
 * SOToTDHO and sending all persistence to the SOToTDLO singleton under ConnectionManager's global
 * operation. Instance members build the composite key from the two ints, load or reset the record,
 * and reconcile it with a fresh copy in Merge. The static helpers delete, count and test for
 * existence with one shared error pattern: inside a transaction a DatabaseException is rethrown,
 * otherwise it goes to DomainExceptionHandler and the method returns its default value. The static
 * Saved and Deleted events register their handlers against the SOToT type.
 */
using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataAccess;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    public class SOToT : OrderQuoteTotalTax
    {
        #region Constructors

        public SOToT()
            :
            base()
        {
            // Each constructor sets MergeRule to the default TableMergeRule value, after base
            // construction has finished.
            MergeRule = default(TableMergeRule);
        }
        public SOToT( ITracksChanges parent,
            string parentPropertyName)
            :
            base(parent,
                parentPropertyName)
        {
            MergeRule = default(TableMergeRule);
        }
        public SOToT( ITracksChanges parent,
            string parentPropertyName, SOToTDHO dho )
            :
            base( parent,
                parentPropertyName )
        {
            SetDHO( dho );
            MergeRule = default(TableMergeRule);
        }
        /// <summary>
        /// Chains to the parameterless base constructor, then writes both key parts through MyDHO,
        /// so the base must already have a DHO in place; no load happens here.
        /// </summary>
        public SOToT( int recordId,
            int taxAuth )
        {
            MyDHO.RecordId = recordId;
            MyDHO.TaxAuth = taxAuth;
            MergeRule = default(TableMergeRule);
        }
        #endregion


        #region Public/Internal Properties

        /// <summary>
        /// Casts the base DHO to the concrete type, so it throws InvalidCastException if the DHO is
        /// of another type.
        /// </summary>
        protected SOToTDHO MyDHO
        {
            [DebuggerStepThrough]
            get { return (SOToTDHO) DHO; }
        }
    
        /// <summary>
        /// Hides the base Key with the strongly typed composite key, cast from the DHO's key.
        /// </summary>
        public new KeyInfo<KeyInfoWrapper.SOToTKey> Key
        {
            [DebuggerStepThrough]
            get { return (KeyInfo<KeyInfoWrapper.SOToTKey>)MyDHO.Key; }
        }
        #endregion

        #region EntityBase overrides
        protected override EntityDLO DLO
        {
            get
            {
                return SOToTDLO.Instance;
            }
        }

        /// <summary>
        /// Delegates to the DLO under the global operation; GetNextPID and IsStatusChanged below
        /// follow the same pattern.
        /// </summary>
        public override int LockNextPID()
        {
            return SOToTDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);	    	
        }

        public override int GetNextPID()
        {
            return SOToTDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);	    	
        }
        public override bool IsStatusChanged()
        {
            return SOToTDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }    

        public override SimplyEntity CreateInstance()
        {
            return new SOToT();
        }

        protected override EntityDHO CreateDHO()
        {
            return new SOToTDHO();
        }

        /// <summary>
        /// Reloads using the key values already held in the DHO, for example after the
        /// recordId/taxAuth constructor; PostPropertySet runs only when a row was found.
        /// </summary>
        public override bool Load()
        {
            bool found = this.Load(
            MyDHO.RecordId,
            MyDHO.TaxAuth
            );

            if (found)
            {
                PostPropertySet(string.Empty, null);
            }
            return found;
        }
        /// <summary>
        /// Wraps the two ints in the composite key type before handing off to the base
        /// LoadWithChildren overload.
        /// </summary>
        public bool LoadWithChildren(int recordId, int taxAuth) 
        {
            return this.LoadWithChildren(
            new KeyInfo<KeyInfoWrapper.SOToTKey>(
                new KeyInfoWrapper.SOToTKey(
                    recordId,
                    taxAuth
                    )));
        }
    
        /// <summary>
        /// Discards the pending changes of this entity.
        /// </summary>
        public override void RejectChanges()
        {
            base.RejectChanges();
        }
        /// <summary>
        /// After the base reset, clears both key parts to 0 so the entity no longer points at its
        /// old row.
        /// </summary>
        protected override void ResetAsAddedInternal() 
        {
            base.ResetAsAddedInternal();
            MyDHO.RecordId = 0;
            MyDHO.TaxAuth = 0;
        }

        /// <summary>
        /// Reconciles this entity with a freshly read copy, field by field, in the order RecordId,
        /// TaxAuth, TaxAmt, NonRef. The baseline is the original value if one was recorded,
        /// otherwise the current value. If the baseline equals the incoming value, nothing changes.
        /// Otherwise, when the field has an original value and the current value also differs from
        /// the incoming one, both sides changed and it throws; in every other case the incoming
        /// value is copied in. Example: original TaxAmt 10, local 12, incoming 15 throws; with
        /// local 15 nothing throws and 15 is assigned.
        /// </summary>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // A null argument or one that is not an SOToT fails the cast, and the method throws
            // with property name "none" before any field is touched.
            SOToT mergeFromDisk = fromDisk as SOToT;
            if (mergeFromDisk == null)
            {
                throw new MergePropertyException("SOToT", "none", this, null);
            }

            object origValue;
            object mergeValue;
            object diskValue;
            bool isOriginalAvailable;

            isOriginalAvailable = GetOriginalFieldValue("RecordId", out origValue);
            if (!isOriginalAvailable)
            {
                origValue = RecordId;
            }
    
            // diskValue holds this entity's current value and mergeValue holds the value from the
            // fromDisk argument.
            diskValue = RecordId;
            mergeValue = mergeFromDisk.RecordId;
            if (!this.EqualsWithDBNullCheck(origValue, mergeValue))
            {
                //if this was dirty off disk and different from our changes, uh, oh!
                if (isOriginalAvailable && !this.EqualsWithDBNullCheck(diskValue, mergeValue))
                {
                    throw new MergePropertyException("SOToT", "RecordId", diskValue, mergeValue);
                }
                else
                {
                    RecordId = mergeFromDisk.RecordId;
                }
            }
    
            isOriginalAvailable = GetOriginalFieldValue("TaxAuth", out origValue);
            if (!isOriginalAvailable)
            {
                origValue = TaxAuth;
            }
    
            diskValue = TaxAuth;
            mergeValue = mergeFromDisk.TaxAuth;
            if (!this.EqualsWithDBNullCheck(origValue, mergeValue))
            {
                //if this was dirty off disk and different from our changes, uh, oh!
                if (isOriginalAvailable && !this.EqualsWithDBNullCheck(diskValue, mergeValue))
                {
                    throw new MergePropertyException("SOToT", "TaxAuth", diskValue, mergeValue);
                }
                else
                {
                    TaxAuth = mergeFromDisk.TaxAuth;
                }
            }
    
            isOriginalAvailable = GetOriginalFieldValue("TaxAmt", out origValue);
            if (!isOriginalAvailable)
            {
                origValue = TaxAmt;
            }
    
            diskValue = TaxAmt;
            mergeValue = mergeFromDisk.TaxAmt;
            if (!this.EqualsWithDBNullCheck(origValue, mergeValue))
            {
                //if this was dirty off disk and different from our changes, uh, oh!
                if (isOriginalAvailable && !this.EqualsWithDBNullCheck(diskValue, mergeValue))
                {
                    throw new MergePropertyException("SOToT", "TaxAmt", diskValue, mergeValue);
                }
                else
                {
                    TaxAmt = mergeFromDisk.TaxAmt;
                }
            }
    
            isOriginalAvailable = GetOriginalFieldValue("NonRef", out origValue);
            if (!isOriginalAvailable)
            {
                origValue = NonRef;
            }
    
            diskValue = NonRef;
            mergeValue = mergeFromDisk.NonRef;
            if (!this.EqualsWithDBNullCheck(origValue, mergeValue))
            {
                //if this was dirty off disk and different from our changes, uh, oh!
                if (isOriginalAvailable && !this.EqualsWithDBNullCheck(diskValue, mergeValue))
                {
                    throw new MergePropertyException("SOToT", "NonRef", diskValue, mergeValue);
                }
                else
                {
                    NonRef = mergeFromDisk.NonRef;
                }
            }


            // Runs after all four fields are reconciled and is the only place that receives
            // throwIfMergeRequired.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        /// <summary>
        /// Builds a fresh instance and loads it from storage using this entity's current key, so
        /// unsaved local edits are not carried over.
        /// </summary>
        protected override Entity NewBasedOnCurrent() 
        {
            SOToT newCopy = new SOToT();
            newCopy.LoadByKey(DHO.Key);
            return newCopy;
        }
        #endregion

        #region DataListInterface

        /// <summary>
        /// Load based upon the primaryKey
        /// </summary>
        /// <param name="keyInfo">Primary key of the tuple to load this SOToT entity from</param>
        private void LoadByKey(KeyInfoBase keyInfo)
        {
            // Uses base.Load, not TryLoad as the public Load overload does.
            base.Load(keyInfo);
        }

        #endregion

        #region DLO abstractions

        /// <summary>
        /// Returns the count from the DLO; when a DatabaseException is handled outside a
        /// transaction it returns 0 instead.
        /// </summary>
        public static int DeleteAll()
        {
            int numDeleted = 0;
            try
            {
                numDeleted = SOToTDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbe)
            {
                //if we are in a transaction, dont handle this here
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                // Reached only outside a transaction; the exception is consumed here and execution
                // continues to the return.
                DomainExceptionHandler.HandleException(dbe);
            }

            return numDeleted;
        }

        /// <summary>
        /// Returns 0 if a DatabaseException is handled outside a transaction.
        /// </summary>
        public static long CountAll()
        {
            long count = 0;
            try
            {
                count = SOToTDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbe)
            {
                //if we are in a transaction, dont handle this here
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(dbe);
            }

            return count;
        }

        /// <summary> 
        /// Return true if any exist in the datasource
        /// </summary>
        public static bool DoesAnyExist()
        {
            // Stays false when a DatabaseException is handled outside a transaction, so callers
            // cannot tell that case apart from an empty table.
            bool anyExist = false;
            try
            {
                anyExist = SOToTDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbe)
            {
                //if we are in a transaction, dont handle this here
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(dbe);
            }

            return anyExist;
        }

        /// <summary>
        /// Builds a one-element key array for DeleteKeys; outside a transaction a database failure
        /// is handled and nothing is returned to signal it.
        /// </summary>
        public static void Delete(int recordId, int taxAuth)
        {
            try
            {
                SOToTDLO.Instance.DeleteKeys(new KeyInfoBase[] { 
				new KeyInfo<KeyInfoWrapper.SOToTKey>(
				       new KeyInfoWrapper.SOToTKey(
				       	  recordId,
					  taxAuth
					)
				)
				},
                ConnectionManager.Instance.GlobalOperation
            );
            }
            catch (DatabaseException dbe)
            {
                //if we are in a transaction, dont handle this here
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(dbe);
            }
        }

        /// <summary>
        /// Uses TryLoad so a missing row returns false; PostPropertySet runs only on success.
        /// </summary>
        public bool Load(int recordId, int taxAuth)
        {
            bool found = this.TryLoad(new KeyInfo<KeyInfoWrapper.SOToTKey>(
            new KeyInfoWrapper.SOToTKey(
            recordId,
            taxAuth
            )
            ));
            if (found)
            {
                PostPropertySet(string.Empty, null);
            }
            return found;
        }

        /// <summary>
        /// Unlike Load, calls base.Load instead of TryLoad, returns nothing, and always calls
        /// PostPropertySet once the base call returns.
        /// </summary>
        public new void LoadExists(int recordId, int taxAuth)
        {
            base.Load(new KeyInfo<KeyInfoWrapper.SOToTKey>(
            new KeyInfoWrapper.SOToTKey(
            recordId,
            taxAuth
            )
            ));
            PostPropertySet(string.Empty, null);
        }
        /// <summary>
        /// Checks through the shared DoesEntityExist helper with this type's DLO; returns false
        /// when a database error is handled outside a transaction.
        /// </summary>
        public static bool DoesExist(int recordId, int taxAuth)
        {
            bool exist = false;
            try
            {
                exist = DoesEntityExist(new KeyInfo<KeyInfoWrapper.SOToTKey>(
            new KeyInfoWrapper.SOToTKey(
            recordId,
            taxAuth
            )
            ), SOToTDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbe)
            {
                //if we are in a transaction, dont handle this here
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(dbe);
            }
            return exist;
        }

        /// <summary>
        /// Deletes every row matched by the filter, with the same transaction-aware error handling
        /// as the other static helpers.
        /// </summary>
        public static void Delete(EntityFilter filter)
        {
            try
            {
                SOToTDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbe)
            {
                //if we are in a transaction, dont handle this here
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(dbe);
            }
        }
        #endregion

        #region Public Class events

        /// <summary>
        /// Event raised when a SOToT is Saved. 
        /// </summary>
        public static event SavedEventHandler SOToTSaved
        {
            // Handlers are stored by type, so subscribers hear about saves of any SOToT instance,
            // not one object.
            add { AddStaticSavedEventHandler(value, typeof(SOToT)); }
            remove { RemoveStaticSavedEventHandler(value, typeof(SOToT)); }
        }

        /// <summary>
        /// Event raised when a SOToT is Deleted. 
        /// </summary>
        public static event DeletedEventHandler SOToTDeleted
        {
            // Registered through the base static mechanism keyed on typeof(SOToT), matching the
            // Saved event above.
            add { AddStaticDeletedEventHandler(value, typeof(SOToT)); }
            remove { RemoveStaticDeletedEventHandler(value, typeof(SOToT)); }
        }
    #endregion
    }
}
