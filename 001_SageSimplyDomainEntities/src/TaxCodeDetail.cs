using System;
using Sage.DALRONO.RALNONO.Framework;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// The domain class used to manage data contained in the TaxCodeDetail table.  
    /// Most data in the domain entity is contained within the <see cref="TaxCodeDetailDHO"/>; key data is stored
    /// as properties on the domain entity itself.
    /// </summary>
    public class TaxCodeDetail : SimplyEntity
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public TaxCodeDetail()
            : base()
        {
            // Every constructor sets this rule, so a merge replaces the whole row rather than
            // merging column by column.
            MergeRule = TableMergeRule.OverwriteWholeRow;
        }

        /// <summary>
        /// Constructor used when the domain entity is created as a child of a collection.
        /// </summary>
        public TaxCodeDetail(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            // Set the same way as in the default constructor, so an entity created by a collection
            // merges the same way as one made on its own.
            MergeRule = TableMergeRule.OverwriteWholeRow;
        }

        /// <summary>
        /// Constructor used when the domain entity is created as a child of a collection and setting a DHO
        /// that was already loaded.
        /// </summary>
        public TaxCodeDetail(ITracksChanges parent, string parentPropertyName, TaxCodeDetailDHO dho)
            : base(parent, parentPropertyName)
        {
            // The DHO must be in place before anything else reads MyDHO, because every property
            // reads and writes through it.
            SetDHO(dho);
            // Set after SetDHO so that attaching the loaded DHO leaves the merge rule as the
            // whole-row rule.
            MergeRule = TableMergeRule.OverwriteWholeRow;
        }

        /// <summary>
        /// TaxCodeId, TaxAuthID, and FirstRev constructor.
        /// </summary>
        public TaxCodeDetail(int taxCodeId, int taxAuthID, int firstRev)
        {
            // These writes go straight to the DHO and skip PrePropertySet and PostPropertySet, so
            // giving the key here is not tracked as a change.
            MyDHO.TaxCodeId = taxCodeId;
            MyDHO.TaxAuthID = taxAuthID;
            MyDHO.FirstRev = firstRev;
            // The three key values are set first, so a later Load() can find the row by them.
            MergeRule = TableMergeRule.OverwriteWholeRow;
        }



        #region Public Properties

        /// <summary>
        /// Returns the backing store for the domain object.
        /// </summary>
        protected TaxCodeDetailDHO MyDHO
        {
            // The cast assumes DHO is always a TaxCodeDetailDHO, which CreateDHO and SetDHO
            // provide; any other type throws InvalidCastException.
            [System.Diagnostics.DebuggerStepThrough]
            get { return (TaxCodeDetailDHO)DHO; }
        }

        /// <summary>
        /// Returns the domain object key.
        /// </summary>
        new public KeyInfo<TxCdDtlKey> Key
        {
            // Hides the base Key with a typed view of the same key held by the DHO; code that goes
            // through the base type still sees the untyped key.
            [System.Diagnostics.DebuggerStepThrough]
            get { return (KeyInfo<TxCdDtlKey>)MyDHO.Key; }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Returns TaxCodeDetailDLO.Instance, which executes procedures relating to the TaxCodeDetail table.
        /// </summary>
        protected override EntityDLO DLO
        {
            get
            {
                // Every instance shares this single DLO, so no data access state is held per
                // entity.
                return TaxCodeDetailDLO.Instance;
            }
        }

        #endregion

        #region DO property accessors

        /// <summary>
        /// Returns or sets the TaxCodeId property.
        /// </summary>
        public virtual int TaxCodeId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.TaxCodeId; }
            set
            {
                // Writing an equal value returns early, so no change notice fires and the entity
                // is not marked dirty.
                if (TaxCodeId != value)
                {
                    // The old value is passed before the DHO changes, so change tracking can
                    // record the original value that Merge later reads back.
                    PrePropertySet("TaxCodeId", TaxCodeId, value);
                    try
                    {
                        MyDHO.TaxCodeId = value;
                    }
                    finally
                    {
                        // This runs in finally, so PostPropertySet is called even if the DHO write
                        // throws, and the Pre and Post calls always come in pairs.
                        PostPropertySet("TaxCodeId", value);
                    }
                }
            }
        }

        /// <summary>
        /// Returns or sets the TaxAuthID property.
        /// </summary>
        public virtual int TaxAuthID
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.TaxAuthID; }
            set
            {
                if (TaxAuthID != value)
                {
                    PrePropertySet("TaxAuthID", TaxAuthID, value);
                    try
                    {
                        MyDHO.TaxAuthID = value;
                    }
                    finally
                    {
                        PostPropertySet("TaxAuthID", value);
                    }
                }
            }
        }

        /// <summary>
        /// Returns or sets the FirstRev property.
        /// </summary>
        public virtual int FirstRev
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.FirstRev; }
            set
            {
                if (FirstRev != value)
                {
                    PrePropertySet("FirstRev", FirstRev, value);
                    try
                    {
                        MyDHO.FirstRev = value;
                    }
                    finally
                    {
                        PostPropertySet("FirstRev", value);
                    }
                }
            }
        }

        /// <summary>
        /// Returns or sets the LastRev property.
        /// </summary>
        public virtual int LastRev
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.LastRev; }
            set
            {
                if (LastRev != value)
                {
                    PrePropertySet("LastRev", LastRev, value);
                    try
                    {
                        MyDHO.LastRev = value;
                    }
                    finally
                    {
                        PostPropertySet("LastRev", value);
                    }
                }
            }
        }

        /// <summary>
        /// Returns or sets the Percent property.
        /// </summary>
        public virtual double Percent
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Percent; }
            set
            {
                // Uses exact double comparison, so a value that differs only by rounding still
                // counts as a change and is tracked.
                if (Percent != value)
                {
                    PrePropertySet("Percent", Percent, value);
                    try
                    {
                        MyDHO.Percent = value;
                    }
                    finally
                    {
                        PostPropertySet("Percent", value);
                    }
                }
            }
        }

        /// <summary>
        /// Returns or sets the InPrice property.
        /// </summary>
        public virtual bool InPrice
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.InPrice; }
            set
            {
                if (InPrice != value)
                {
                    PrePropertySet("InPrice", InPrice, value);
                    try
                    {
                        MyDHO.InPrice = value;
                    }
                    finally
                    {
                        PostPropertySet("InPrice", value);
                    }
                }
            }
        }

        /// <summary>
        /// Returns or sets the Refundable property.
        /// </summary>
        public virtual bool Refundable
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Refundable; }
            set
            {
                if (Refundable != value)
                {
                    PrePropertySet("Refundable", Refundable, value);
                    try
                    {
                        MyDHO.Refundable = value;
                    }
                    finally
                    {
                        PostPropertySet("Refundable", value);
                    }
                }
            }
        }

        /// <summary>
        /// Returns or sets the Status property.
        /// </summary>
        public virtual TaxStatus Status
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Status; }
            set
            {
                if (Status != value)
                {
                    PrePropertySet("Status", Status, value);
                    try
                    {
                        MyDHO.Status = value;
                    }
                    finally
                    {
                        PostPropertySet("Status", value);
                    }
                }
            }
        }

         /// <summary>
        /// Locks and returns the next available primary key ID without adding any entities.
        /// </summary>
        /// <returns>Next ID.</returns>
        public override int LockNextPID()
        {
            // Unlike GetNextPID, this call takes a lock on the next ID, so two callers cannot get
            // the same value.
            return TaxCodeDetailDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Returns the next primary key ID without adding any entities.
        /// </summary>
        /// <returns>Suggested next ID.</returns>
        public override int GetNextPID()
        {
            // The result is only a suggestion, because another caller may take the same ID before
            // it is used; use LockNextPID when the ID must be reserved.
            return TaxCodeDetailDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override bool IsStatusChanged()
        {
            return TaxCodeDetailDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Provides a generic way to create a new SimplyEntity of the current type.
        /// </summary>
        /// <returns>Created SimplyEntity of the current type.</returns>
        public override SimplyEntity CreateInstance()
        {
            return new TaxCodeDetail();
        }

        /// <summary>
        /// Creates a new DHO containing default values.
        /// </summary>
        /// <returns>Created EntityDHO containing default values.</returns>
        protected override EntityDHO CreateDHO()
        {
            return new TaxCodeDetailDHO();
        }

        /// <summary>
        /// Loads all contents specified by the current DHO's keys.
        /// </summary>
        /// <exception cref="SageDatabaseException">If exceptions encountered with the database.</exception>
        /// <returns>False if the row was not loaded; true otherwise.</returns>
        public override bool Load()
        {
            // Loads by the key values already held in the DHO, so the key properties or the
            // three-key constructor must be set first.
            bool result = Load(MyDHO.TaxCodeId, MyDHO.TaxAuthID, 
                MyDHO.FirstRev);
            if (result) 
			{ 
				// An empty property name with a null value tells listeners that every property may
				// have changed after a load; it is skipped when no row was found.
				PostPropertySet("", null); 
			}
            return result; 
        }

        /// <summary>
        /// Loads all contents of the TaxCodeDetail table specified by the TaxCodeId, 
        /// TaxAuthID, FirstRev key into this domain object, together with its children.
        /// </summary>
        /// <exception cref="RecordNotFoundException">If the row specified by the keys does not exist.</exception>
        /// <exception cref="SageDatabaseException">If exceptions encountered with the database.</exception>
        /// <returns>True when complete.</returns>
        public bool LoadWithChildren(int taxCodeId, int taxAuthID, int firstRev)
        {
            // Unlike Load, this one throws RecordNotFoundException when the row is missing instead
            // of returning false.
            return LoadWithChildren(new KeyInfo<TxCdDtlKey>(new TxCdDtlKey(taxCodeId, taxAuthID, firstRev)));
        }

        public override void RejectChanges()
        {
            base.RejectChanges();
        }

        /// <summary>
        /// Clears primary key columns when saving as add.
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();
            // The key columns are reset to zero after the base reset, so the row is saved as a new
            // record and does not overwrite the source row.
            MyDHO.TaxCodeId = 0;
            MyDHO.TaxAuthID = 0;
            MyDHO.FirstRev = 0;
        }

        /// <summary>
        /// Updates this entity based on the entity being merged from the database.
        /// </summary>
        /// <param name="fromDisk">The version of this entity that was maintained in the database.</param>
        /// <param name="throwIfMergeRequired">Whether or not merge exceptions should throw or not.</param>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // Anything other than a TaxCodeDetail, including null, is rejected before any field is
            // compared.
            TaxCodeDetail diskData = fromDisk as TaxCodeDetail;
            if (diskData == null)
            {
                throw new MergePropertyException("TaxCodeDetail", "none", this, null);
            }


            // TaxCodeId

            object originalValue;
            // The same three-way check is used for every field below: original, current and disk
            // values. If no original was recorded, the current value is used as the original, so
            // only a change on disk is detected, and it is always taken without a conflict.
            bool origValueExists = GetOriginalFieldValue("TaxCodeId", out originalValue);
            if (!origValueExists)
            {
                originalValue = this.TaxCodeId;
            }
            // Example: original 5, current 7, disk 9 is a conflict and throws. Original 5, current
            // 5, disk 9 takes 9. Original 5, current 7, disk 5 keeps 7.
            if (!object.Equals(originalValue, diskData.TaxCodeId))
            {
                // Something changed on disk.  Determine if it's conflicting with something else:
                if (origValueExists && !object.Equals(this.TaxCodeId, diskData.TaxCodeId))
                {
                    // Both were changed by someone else.  Conflict.
                    throw new MergePropertyException("TaxCodeDetail", "TaxCodeId", this.TaxCodeId, diskData.TaxCodeId);
                }
                // Only changed on disk.  Take them.
                this.TaxCodeId = diskData.TaxCodeId;
            }


            // TaxAuthID

            origValueExists = GetOriginalFieldValue("TaxAuthID", out originalValue);
            if (!origValueExists)
            {
                originalValue = this.TaxAuthID;
            }
            if (!object.Equals(originalValue, diskData.TaxAuthID))
            {
                // Something changed on disk.  Determine if it's conflicting with something else:
                if (origValueExists && !object.Equals(this.TaxAuthID, diskData.TaxAuthID))
                {
                    // Both were changed by someone else.  Conflict.
                    throw new MergePropertyException("TaxCodeDetail", "TaxAuthID", this.TaxAuthID, diskData.TaxAuthID);
                }
                // Only changed on disk.  Take them.
                this.TaxAuthID = diskData.TaxAuthID;
            }


            // FirstRev

            origValueExists = GetOriginalFieldValue("FirstRev", out originalValue);
            if (!origValueExists)
            {
                originalValue = this.FirstRev;
            }
            if (!object.Equals(originalValue, diskData.FirstRev))
            {
                // Something changed on disk.  Determine if it's conflicting with something else:
                if (origValueExists && !object.Equals(this.FirstRev, diskData.FirstRev))
                {
                    // Both were changed by someone else.  Conflict.
                    throw new MergePropertyException("TaxCodeDetail", "FirstRev", this.FirstRev, diskData.FirstRev);
                }
                // Only changed on disk.  Take them.
                this.FirstRev = diskData.FirstRev;
            }


            // LastRev

            origValueExists = GetOriginalFieldValue("LastRev", out originalValue);
            if (!origValueExists)
            {
                originalValue = this.LastRev;
            }
            if (!object.Equals(originalValue, diskData.LastRev))
            {
                // Something changed on disk.  Determine if it's conflicting with something else:
                if (origValueExists && !object.Equals(this.LastRev, diskData.LastRev))
                {
                    // Both were changed by someone else.  Conflict.
                    throw new MergePropertyException("TaxCodeDetail", "LastRev", this.LastRev, diskData.LastRev);
                }
                // Only changed on disk.  Take them.
                this.LastRev = diskData.LastRev;
            }


            // Percent

            origValueExists = GetOriginalFieldValue("Percent", out originalValue);
            if (!origValueExists)
            {
                originalValue = this.Percent;
            }
            // object.Equals on boxed doubles uses exact equality, so a tiny difference on disk
            // counts as a change.
            if (!object.Equals(originalValue, diskData.Percent))
            {
                // Something changed on disk.  Determine if it's conflicting with something else:
                if (origValueExists && !object.Equals(this.Percent, diskData.Percent))
                {
                    // Both were changed by someone else.  Conflict.
                    throw new MergePropertyException("TaxCodeDetail", "Percent", this.Percent, diskData.Percent);
                }
                // Only changed on disk.  Take them.
                this.Percent = diskData.Percent;
            }


            // InPrice

            origValueExists = GetOriginalFieldValue("InPrice", out originalValue);
            if (!origValueExists)
            {
                originalValue = this.InPrice;
            }
            if (!object.Equals(originalValue, diskData.InPrice))
            {
                // Something changed on disk.  Determine if it's conflicting with something else:
                if (origValueExists && !object.Equals(this.InPrice, diskData.InPrice))
                {
                    // Both were changed by someone else.  Conflict.
                    throw new MergePropertyException("TaxCodeDetail", "InPrice", this.InPrice, diskData.InPrice);
                }
                // Only changed on disk.  Take them.
                this.InPrice = diskData.InPrice;
            }


            // Refundable

            origValueExists = GetOriginalFieldValue("Refundable", out originalValue);
            if (!origValueExists)
            {
                originalValue = this.Refundable;
            }
            if (!object.Equals(originalValue, diskData.Refundable))
            {
                // Something changed on disk.  Determine if it's conflicting with something else:
                if (origValueExists && !object.Equals(this.Refundable, diskData.Refundable))
                {
                    // Both were changed by someone else.  Conflict.
                    throw new MergePropertyException("TaxCodeDetail", "Refundable", this.Refundable, diskData.Refundable);
                }
                // Only changed on disk.  Take them.
                this.Refundable = diskData.Refundable;
            }


            // Status

            origValueExists = GetOriginalFieldValue("Status", out originalValue);
            if (!origValueExists)
            {
                originalValue = this.Status;
            }
            if (!object.Equals(originalValue, diskData.Status))
            {
                // Something changed on disk.  Determine if it's conflicting with something else:
                if (origValueExists && !object.Equals(this.Status, diskData.Status))
                {
                    // Both were changed by someone else.  Conflict.
                    throw new MergePropertyException("TaxCodeDetail", "Status", this.Status, diskData.Status);
                }
                // Only changed on disk.  Take them.
                this.Status = diskData.Status;
            }

			// Runs after every field has been merged, so any special merging sees the merged
			// values; a conflict thrown above stops it from running.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }
		
		/// <summary>
		/// Creates a new TaxCodeDetail loaded from the database using the key of this one.
		/// </summary>
		protected override Entity NewBasedOnCurrent()
		{
			TaxCodeDetail dbInstance = new TaxCodeDetail();
			// LoadByKey calls base.Load, so if the row no longer exists the base Load's result or
			// exception passes through unchanged.
			dbInstance.LoadByKey(this.DHO.Key);
			return dbInstance;
		}
		
		/// <summary>
        /// Loads all contents specified by the keys in the KeyInfo object into the DHO.
        /// </summary>
        /// <param name="keyInfo">KeyInfo instance containing the keys.</param>
        /// <seealso cref="Entity.Load(KeyInfoBase)"/>
        private void LoadByKey(KeyInfoBase keyInfo) 
        { 
            base.Load(keyInfo);
        }

        #endregion

        #region Delete Methods/Events

        /// <summary>
        /// Deletes all data in the TaxCodeDetail table without instantiating the objects.
        /// </summary>
        /// <exception cref="SageDatabaseException">If exceptions encountered when deleting items.</exception>
        /// <returns>Number of rows deleted.</returns>
        public static int DeleteAll() 
        { 
            int result = 0; 
            try
            {
                // The default of 0 is returned only when the exception is handled here outside a
                // transaction.
                result = TaxCodeDetailDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException oe)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    // Inside a transaction the exception is rethrown, so the caller can roll back.
                    // Outside one it is handled here, and the caller gets the default result.
                    throw;
                }
                DomainExceptionHandler.HandleException(oe);
            }
            return result;
        }

        /// <summary>
        /// Returns the count of all current TaxCodeDetail records.
        /// </summary>
        /// <exception cref="SageDatabaseException">If exceptions encountered when counting items.</exception>
        /// <returns>The count of all current TaxCodeDetail records.</returns>
        public static long CountAll () 
        { 
            long result = 0; 
            try
            {
                // Returns 0 if a database error is handled outside a transaction, so 0 can also
                // mean the count failed.
                result = TaxCodeDetailDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException oe)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(oe);
            }
            return result;
        } 

        /// <summary>
        /// Determines whether or not records exist in the TaxCodeDetail table and returns true/false accordingly.
        /// </summary>
        /// <exception cref="SageDatabaseException">If exceptions encountered when checking existence.</exception>
        /// <returns>True if any records are found; otherwise, false.</returns>
        public static bool DoesAnyExist() 
        { 
            bool result = false; 
            try
            {
                // Returns false if a database error is handled outside a transaction, so false can
                // also mean the check failed.
                result = TaxCodeDetailDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException oe)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(oe);
            }
            return result;
        } 

        /// <summary>
        /// Deletes a TaxCodeDetail specified by the TaxCodeId, TaxAuthID, FirstRev key without instantiating it.
        /// </summary>
        /// <param name="taxCodeId">TaxCodeId for the record to be deleted.</param>
        /// 
        /// <param name="taxAuthID">TaxAuthID for the record to be deleted.</param>
        /// 
        /// <param name="firstRev">FirstRev for the record to be deleted.</param>
        /// 
        /// <exception cref="RecordNotFoundException">If the row specified by the keys does not exist.</exception>
        /// <exception cref="SageDatabaseException">If other exceptions encountered when deleting.</exception>
        public static void Delete(int taxCodeId, int taxAuthID, 
                int firstRev) 
        { 
            try
            {
                // Only one key is passed in the array. What happens when that row is missing
                // depends on DeleteKeys and on the transaction rule below.
                TaxCodeDetailDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<TxCdDtlKey>(
                    new TxCdDtlKey(taxCodeId, taxAuthID, 
                    firstRev)) }, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException oe)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(oe);
            }
        } 

        #endregion
        
        #region Public Methods

        public bool Load(int taxCodeId, int taxAuthID, int firstRev)
        { 
            // Unlike LoadExists, TryLoad reports a missing row by returning false instead of
            // throwing.
            bool result = TryLoad(new KeyInfo<TxCdDtlKey>(new TxCdDtlKey(taxCodeId, 
                    taxAuthID, firstRev))); 
            if (result) 
			{ 
				PostPropertySet("", null); 
			}
            return result; 
        } 

        /// <summary>
        /// Loads all contents specified by the keys into the DHO.
        /// </summary>
        public void LoadExists(int taxCodeId, int taxAuthID, int firstRev)
        {
            // base.Load is used so that a missing row surfaces as an exception, and
            // PostPropertySet then runs only if the load succeeded.
            base.Load(new KeyInfo<TxCdDtlKey>(new TxCdDtlKey(taxCodeId, 
                    taxAuthID, firstRev)));
            PostPropertySet("", null);
        } 

        /// <summary>
        /// Determines whether or not a TaxCodeDetail specified by the TaxCodeId, TaxAuthID, FirstRev key exists.
        /// </summary>
        /// <param name="taxCodeId">TaxCodeId in the record.</param>
        /// 
        /// <param name="taxAuthID">TaxAuthID in the record.</param>
        /// 
        /// <param name="firstRev">FirstRev in the record.</param>
        /// 
        /// <exception cref="SageDatabaseException">If other exceptions encountered when checking existence.</exception>
        /// <returns>True if found; otherwise, false.</returns>
        public static bool DoesExist(int taxCodeId, int taxAuthID, 
                int firstRev) 
        { 
            bool result = false; 
            try
            {
                // Returns false if a database error is handled outside a transaction, so false can
                // also mean the check failed.
                result = DoesEntityExist(new KeyInfo<TxCdDtlKey>(new TxCdDtlKey(taxCodeId, 
                        taxAuthID, firstRev)), TaxCodeDetailDLO.Instance, 
                        ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException oe)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(oe);
            }
            return result;
        } 
    
		//=========================================================================
		//  Method    : Delete(...)	
		//  Purpose   : Deletes the rows specified from the TaxCodeDetail table
		//  Inputs    : EntityFilter - The search criteria that specifies which records to be deleted
		//  Outputs   : none
		//  Returns   : none
		//=========================================================================
        /// <summary>
        /// Deletes TaxCodeDetail records from the TaxCodeDetail database table using the specified 
        /// filter without instantiating them.
        /// </summary>
        /// <param name="filter">EntityFilter indicating records to delete.</param>
        /// 
        /// <exception cref="SageDatabaseException">If exceptions encountered when deleting.</exception>
        public static void Delete(EntityFilter filter) 
        { 
            try
            {
                // An empty or broad filter deletes every matching row without loading any of them.
                TaxCodeDetailDLO.Instance.Delete(filter, 
                        ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException oe)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(oe);
            }
        } 
       
		#endregion

        #region Events

        /// <summary>
        /// Occurs when TaxCodeDetail data has been finished being saved.
        /// </summary>
        public static event SavedEventHandler TaxCodeDetailSaved
        {
            add
            {
                // Handlers are registered per type, so they apply to saves of any TaxCodeDetail,
                // not just one instance.
                AddStaticSavedEventHandler(value, typeof(TaxCodeDetail));
            }
            remove
            {
                RemoveStaticSavedEventHandler(value, typeof(TaxCodeDetail));
            }
        }

        /// <summary>
        /// Occurs after a TaxCodeDetail record has been deleted.
        /// </summary>
        public static event DeletedEventHandler TaxCodeDetailDeleted
        {
            add
            {
                // Handlers are registered per type, so they apply to deletes of any TaxCodeDetail.
                AddStaticDeletedEventHandler(value, typeof(TaxCodeDetail));
            }
            remove
            {
                RemoveStaticDeletedEventHandler(value, typeof(TaxCodeDetail));
            }
        }

        #endregion
		
    }
}
