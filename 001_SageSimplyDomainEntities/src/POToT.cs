using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Entity for one tax line of a purchase order's totals, keyed by record id and tax authority,
    /// with a tax amount and a non-refundable part. Every constructor sets per-record automatic
    /// merging so that concurrent edits are reconciled field by field in Merge.
    /// </summary>
    public class POToT : OrderQuoteTotalTax
    {
        #region construction
        public POToT()
        {
            MergeRule = TableMergeRule.AutoPerRecord;
        }

        public POToT(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            MergeRule = TableMergeRule.AutoPerRecord;
        }

        public POToT(ITracksChanges parent, string parentPropertyName, POToTDHO dho)
            : base(parent, parentPropertyName)
        {
            // The DHO is attached before the merge rule is set, so the entity wraps the caller's
            // data holder instead of a fresh one.
            SetDHO(dho);
            MergeRule = TableMergeRule.AutoPerRecord;
        }

        /// <summary>
        /// Sets only the key fields. Call Load() afterwards to fill the remaining fields from the
        /// database.
        /// </summary>
        public POToT(int recordId, int taxAuth)
        {
			MyDHO.RecordId=recordId;
			MyDHO.TaxAuth=taxAuth;
            MergeRule = TableMergeRule.AutoPerRecord;
        }
        #endregion

        #region update static but inherited data-related
        /// <summary>
        /// Typed view of the base DHO. The cast always succeeds because CreateDHO returns a
        /// POToTDHO and the third constructor takes only that type.
        /// </summary>
        protected Sage.Simply.DataAccess.POToTDHO MyDHO
        {
            get
            {
                return (POToTDHO)DHO;
            }
        }

        /// <summary>
        /// Hides the base Key with the composite key type of record id and tax authority, so
        /// callers get a typed key without casting.
        /// </summary>
        public new DALRONO.RALNONO.Framework.DataAccess.KeyInfo<DataAccess.KeyInfoWrapper.POToTKey> Key
        {
            get 
            {
                return (DALRONO.RALNONO.Framework.DataAccess.KeyInfo<DataAccess.KeyInfoWrapper.POToTKey>)MyDHO.Key;
            }
        }
        #endregion

        #region abstracts to implement
        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
        {
            get
            {
                return Sage.Simply.DataAccess.POToTDLO.Instance;
            }
        }

        /// <summary>
        /// The next-id helpers and the status check all run on the global operation of the shared
        /// connection manager, so they join whatever operation is current.
        /// </summary>
        public override int LockNextPID()
        {
            return Sage.Simply.DataAccess.POToTDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override int GetNextPID()
        {
            return Sage.Simply.DataAccess.POToTDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override bool IsStatusChanged()
        {
            return Sage.Simply.DataAccess.POToTDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

        public override SimplyEntity CreateInstance()
        {
            return new POToT();
        }

        protected override DALRONO.RALNONO.Framework.DataAccess.EntityDHO CreateDHO()
        {
            return new POToTDHO();
        }

        /// <summary>
        /// Uses the key fields already held in the DHO, for example those set by the key
        /// constructor. The property-set notice fires only after a successful load, so a missing
        /// record raises no change notice.
        /// </summary>
        public override bool Load()
        {
            bool retVal = Load(this.MyDHO.RecordId, this.MyDHO.TaxAuth);
            if (retVal)
                PostPropertySet(string.Empty, null);

            return retVal;
        }
        
        /// <summary>
        /// Load all of the child collections associated with this object.
        /// </summary>        
        public bool LoadWithChildren(  int recordId, int taxAuth )
        {
            return LoadWithChildren(new DALRONO.RALNONO.Framework.DataAccess.KeyInfo<DataAccess.KeyInfoWrapper.POToTKey>(new DataAccess.KeyInfoWrapper.POToTKey(recordId, taxAuth)));
        }
        #endregion

        #region override RejectChangesXXX()'s
        #region override RejectChanges()
        public override void RejectChanges()
        {
            base.RejectChanges();
        }
        #endregion
        #endregion

        #region Reset method
        #region Deleted and Restored
        /// <summary>
        /// Zeroes both key fields after the base reset, so a record restored as added carries no
        /// key from its earlier row.
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();
			MyDHO.RecordId=0;
			MyDHO.TaxAuth=0;
        }
        #endregion
        
        #endregion

        #region Specialized Merge Methods
        #region Merge()

        /// <summary>
        /// Three-way merge of each field, comparing the original value, the current value and the
        /// value on disk. A field is taken from disk only when the disk value differs from the
        /// original and this copy has not also changed it. Example: original 5, current 5, disk 7
        /// takes 7. Original 5, current 6, disk 7 throws.
        /// </summary>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            POToT fromDiskObject = fromDisk as POToT;
            // Any other type, or null, cannot be merged and is reported as a conflict on property
            // "none".
            if (fromDiskObject == null)
            {
                throw new MergePropertyException("POToT", "none", this, null);
            }

            bool hasOriginalValue;
            object originalValue;

			hasOriginalValue = GetOriginalFieldValue("RecordId", out originalValue);
			// With no original value recorded, the current value stands in for it. A difference
			// from disk then counts as a disk-only change, so the disk value wins and no exception
			// is thrown.
			if( ! hasOriginalValue )
			    originalValue = RecordId; // Fallback: Use current value if old value is unknown

			// Note: Only compare the saved value with what's on disk
            if (! Object.Equals(originalValue, fromDiskObject.RecordId))
            {
                // If Automatic record merge, detect same field different values conflict
                if (hasOriginalValue && !Object.Equals(RecordId, fromDiskObject.RecordId))
                {
                    // Try and avoid tossing back changes, but if not possible
                    throw new MergePropertyException("POToT", "RecordId", RecordId, fromDiskObject.RecordId);
                }
                else
                {
                    RecordId = fromDiskObject.RecordId;
                }
            }
			
			hasOriginalValue = GetOriginalFieldValue("TaxAuth", out originalValue);
			if( ! hasOriginalValue )
			    originalValue = TaxAuth; // Fallback: Use current value if old value is unknown

			// Note: Only compare the saved value with what's on disk
            if (! Object.Equals(originalValue, fromDiskObject.TaxAuth))
            {
                // If Automatic record merge, detect same field different values conflict
                if (hasOriginalValue && !Object.Equals(TaxAuth, fromDiskObject.TaxAuth))
                {
                    // Try and avoid tossing back changes, but if not possible
                    throw new MergePropertyException("POToT", "TaxAuth", TaxAuth, fromDiskObject.TaxAuth);
                }
                else
                {
                    TaxAuth = fromDiskObject.TaxAuth;
                }
            }
			
			hasOriginalValue = GetOriginalFieldValue("TaxAmt", out originalValue);
			if( ! hasOriginalValue )
			    originalValue = TaxAmt; // Fallback: Use current value if old value is unknown

			// Note: Only compare the saved value with what's on disk
            if (! Object.Equals(originalValue, fromDiskObject.TaxAmt))
            {
                // If Automatic record merge, detect same field different values conflict
                if (hasOriginalValue && !Object.Equals(TaxAmt, fromDiskObject.TaxAmt))
                {
                    // Try and avoid tossing back changes, but if not possible
                    throw new MergePropertyException("POToT", "TaxAmt", TaxAmt, fromDiskObject.TaxAmt);
                }
                else
                {
                    TaxAmt = fromDiskObject.TaxAmt;
                }
            }
			
			hasOriginalValue = GetOriginalFieldValue("NonRef", out originalValue);
			if( ! hasOriginalValue )
			    originalValue = NonRef; // Fallback: Use current value if old value is unknown

			// Note: Only compare the saved value with what's on disk
            if (! Object.Equals(originalValue, fromDiskObject.NonRef))
            {
                // If Automatic record merge, detect same field different values conflict
                if (hasOriginalValue && !Object.Equals(NonRef, fromDiskObject.NonRef))
                {
                    // Try and avoid tossing back changes, but if not possible
                    throw new MergePropertyException("POToT", "NonRef", NonRef, fromDiskObject.NonRef);
                }
                else
                {
                    NonRef = fromDiskObject.NonRef;
                }
            }

			// Runs after all four fields have been reconciled, so any special handling sees the
			// merged values.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }
		#endregion
		
        #endregion

        #region these increase encapsulation in exchange for some extra processing.
        /// <summary>
        /// Create a new instance of this object with the current Data values. 
        /// </summary>
        /// <returns>New instance of the business object.</returns>
        protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity NewBasedOnCurrent()
        {
            // Reloads a fresh instance from the database by key, so the copy holds the stored
            // values and not unsaved edits on this object.
            POToT ret = new POToT();
            ret.LoadByKey(this.DHO.Key);
            return ret;
        }
        #endregion

        #region These methods are private now because they are redundant.

        /// <summary>
        /// This method has been made private because we want you to use the typed Key property instead.
        /// </summary>
        /// <param name="keyInfo">New key to use for the entity.</param>
        private void LoadByKey(Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase keyInfo)
        {
            this.Load(keyInfo);
        }
        #endregion

		#region static methods
		#region DeleteAll
		/// <summary>
		/// The static helpers below share one error rule. Inside a transaction, a database
		/// exception is rethrown so the caller can roll back. Outside one, the exception goes to
		/// the domain handler and the default result is returned: 0, false or nothing.
		/// </summary>
		public static int DeleteAll()
		{
			int recordsDeletedCount = 0;

			try
			{
				recordsDeletedCount = Sage.Simply.DataAccess.POToTDLO.Instance.DeleteAll(
    				ConnectionManager.Instance.GlobalOperation);
			}
			catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException de)
			{
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
					DomainExceptionHandler.HandleException(de);
                }
			}

			// Still 0 when the handler has dealt with a failure outside a transaction, so 0 does
			// not prove the table was empty.
			return recordsDeletedCount;
		}
		#endregion
		#region Count
		public static long CountAll()
		{
			long recordCount = 0;

			try
			{
				recordCount = Sage.Simply.DataAccess.POToTDLO.Instance.CountAll(
    				ConnectionManager.Instance.GlobalOperation);
			}
			catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException de)
			{
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
					DomainExceptionHandler.HandleException(de);
                }
			}

			return recordCount;
		}
		#endregion
		#region Check if any rows are present
		public static bool DoesAnyExist()
		{
			bool exists = false;
			try
			{
				exists = Sage.Simply.DataAccess.POToTDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException de)
			{
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
					DomainExceptionHandler.HandleException(de);
                }
			}
			return exists;
		}
		#endregion
		#region Delete
		/// <summary>
		/// Deletes at most the single row matching this key, passed as a one-element key array.
		/// </summary>
		public static void Delete(  int recordId, int taxAuth )
		{
			try
			{
				Sage.Simply.DataAccess.POToTDLO.Instance.DeleteKeys(  new 
					DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase[]  {  new 
					DALRONO.RALNONO.Framework.DataAccess.KeyInfo<DataAccess.KeyInfoWrapper.POToTKey>(new DataAccess.KeyInfoWrapper.POToTKey(recordId, taxAuth))  }, ConnectionManager.Instance.GlobalOperation );
			}
			catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException de)
			{
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
					DomainExceptionHandler.HandleException(de);
                }
			}
		}
		#endregion
		#region LoadKeys
		/// <summary>
		/// Load this object if it exists, but returns whether the entity exists. Useful for locking an item in a threadsafe manner.
		/// </summary>
		/// <param name="recordId">RecordId</param>
		/// <param name="taxAuth">TaxAuth</param>
		public bool Load(  int recordId, int taxAuth )
		{
			bool exists = base.TryLoad(new DALRONO.RALNONO.Framework.DataAccess.KeyInfo<DataAccess.KeyInfoWrapper.POToTKey>(new DataAccess.KeyInfoWrapper.POToTKey(recordId, taxAuth)));
			if (exists)
				PostPropertySet(string.Empty, null);
			return exists;
		}
		
		/// <summary>
		/// Uses the base Load, not TryLoad, so a missing row is handled by the base and is not
		/// reported as a return value. The notice fires unconditionally.
		/// </summary>
		public void LoadExists(  int recordId, int taxAuth )
		{
			base.Load(new DALRONO.RALNONO.Framework.DataAccess.KeyInfo<DataAccess.KeyInfoWrapper.POToTKey>(new DataAccess.KeyInfoWrapper.POToTKey(recordId, taxAuth)));
			PostPropertySet(string.Empty, null);
		}
		#endregion
		#region CheckKeys
		/// <summary>
		/// Check if entity exists in the database.
		/// </summary>
		/// <param name="recordId">RecordId</param>
		/// <param name="taxAuth">TaxAuth</param>
		public static bool DoesExist(  int recordId, int taxAuth )
		{
			// False either when the row is absent or when a database error was handled outside a
			// transaction.
			bool exists = false;
			try
			{
				exists = DALRONO.RALNONO.Framework.BusinessLogic.Entity.DoesEntityExist(
				new 
				DALRONO.RALNONO.Framework.DataAccess.KeyInfo<DataAccess.KeyInfoWrapper.POToTKey>(new DataAccess.KeyInfoWrapper.POToTKey(recordId, taxAuth))
				,   Sage.Simply.DataAccess.POToTDLO.Instance, ConnectionManager.Instance.GlobalOperation );;
			}
			catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException de)
			{
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
					DomainExceptionHandler.HandleException(de);
                }
			}
			return exists;
		}
		#endregion
		#region Delete using Filter
		/// <summary>
		/// Delete multiple rows.
		/// </summary>
		/// <param name="filter">The filter for deleting records.</param>
		public static void Delete(DALRONO.RALNONO.Framework.Common.EntityFilter filter)
		{
			try
			{
				Sage.Simply.DataAccess.POToTDLO.Instance.Delete(
					filter,
			        ConnectionManager.Instance.GlobalOperation);
			}
			catch(Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException de)
			{
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
					DomainExceptionHandler.HandleException(de);
                }
			}
		}
		#endregion
		#endregion

		#region static events
		/// <summary>
		/// Register to receive Saved event notification for all POToT entities.
		/// </summary>
		public static event DALRONO.RALNONO.Framework.BusinessLogic.SavedEventHandler
			POToTSaved
		{
			// Handlers are kept in a registry keyed by the POToT type, so they hear saves of every
			// POToT and not of one instance. Remove them again to stop notifications.
			add
			{
				DALRONO.RALNONO.Framework.BusinessLogic.Entity.AddStaticSavedEventHandler(
				value, typeof(POToT));
			}
			remove
			{
				DALRONO.RALNONO.Framework.BusinessLogic.Entity.RemoveStaticSavedEventHandler(
				value, typeof(POToT));
			}
		}
		
		/// <summary>
		/// Register to receive Deleted event notification for all POToT entities.
		/// </summary>
		public static event DALRONO.RALNONO.Framework.BusinessLogic.DeletedEventHandler
			POToTDeleted
		{
			add
			{
				DALRONO.RALNONO.Framework.BusinessLogic.Entity.AddStaticDeletedEventHandler(
				value, typeof(POToT));
			}
			remove
			{
				DALRONO.RALNONO.Framework.BusinessLogic.Entity.RemoveStaticDeletedEventHandler(
				value, typeof(POToT));
			}
		}
		#endregion
	}
}
