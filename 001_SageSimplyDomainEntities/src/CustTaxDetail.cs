using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;
using System.Diagnostics;
using Simply.Domain.Utility;

using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Summary description for CustTaxDetail.
	/// </summary>
	public class CustTaxDetail : SimplyEntity, ILedgerTaxExempt
	{
		public const int LENGTH_TAX_ID = 20;
		
		///constructors.

		// 	Create a new	record based on the default values.
		public CustTaxDetail() : base()
		{
			// On conflicts the current record wins by default; every constructor sets this same
			// rule.
			MergeRule = TableMergeRule.CurrentWins;
		}

		public CustTaxDetail(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
			MergeRule = TableMergeRule.CurrentWins;
		}

		public CustTaxDetail(ITracksChanges parent, string parentPropertyName,
			CustTaxDetailDHO dho) : base(parent, parentPropertyName)
		{
			SetDHO(dho);
			MergeRule = TableMergeRule.CurrentWins;
		}

		/// <summary>
		/// The key is written straight into the DHO, skipping change tracking, so the new record
		/// does not start out with dirty key fields.
		/// </summary>
		public CustTaxDetail(int custId, int taxAuth) : base()
		{
			MyDHO.CustId = custId;
			MyDHO.TaxAuth = taxAuth;
			MergeRule = TableMergeRule.CurrentWins;
		}

		/// <summary>
		/// Handy shortcut to MyDHO (the DHO in the base class, of the appropriate type).
		/// </summary>
		protected CustTaxDetailDHO MyDHO
		{
			[DebuggerStepThrough]
			get
			{
				return (CustTaxDetailDHO) DHO;
			}
		}

		/// <summary>
		/// KeyInfo for this object (more specifically, for its underlying DHO).
		/// </summary>
		public KeyInfo<KeyInfoWrapper.CusTxDtKey> Key
		{
			[DebuggerStepThrough]
			get
			{
				return (KeyInfo<KeyInfoWrapper.CusTxDtKey>) MyDHO.Key;
			}
		}

		/// <summary>
		/// Gets the Dlo to use from the generated CustTaxDetailDLO stored in CustTaxDetailDLO.Instance.
		/// </summary>
		protected override EntityDLO DLO
		{
			get
			{
				return CustTaxDetailDLO.Instance;
			}
		}

		/// <summary>
		/// Properties.
		/// </summary>
		public virtual int CustId
		{
			[DebuggerStepThrough]
			get
			{
				return MyDHO.CustId;
			}
			set
			{
				// Setting the same value skips change tracking, so no dirty flag or change notice
				// is raised.
				if (CustId != value)
				{
					// The old value must be read here, before the DHO is written, so the change is
					// recorded with both values.
					PrePropertySet("CustId", CustId, value);
					try
					{
						MyDHO.CustId = value;
					}
					finally
					{
						PostPropertySet("CustId", value);
					}
				}
			}
		}

		public virtual int TaxAuth
		{
			[DebuggerStepThrough]
			get
			{
				return MyDHO.TaxAuth;
			}
			set
			{
				if (TaxAuth != value)
				{
					PrePropertySet("TaxAuth", TaxAuth, value);
					try
					{
						MyDHO.TaxAuth = value;
					}
					finally
					{
						PostPropertySet("TaxAuth", value);
					}
				}
			}
		}

		public virtual bool Exempt
		{
			[DebuggerStepThrough]
			get
			{
				return MyDHO.Exempt;
			}
			set
			{
				if (Exempt != value)
				{
					PrePropertySet("Exempt", Exempt, value);
					try
					{
						MyDHO.Exempt = value;
					}
					finally
					{
						PostPropertySet("Exempt", value);
					}
				}
			}
		}

		/// <summary>
		/// Tax numbers longer than 20 characters fail validation.
		/// </summary>
		[ValidateStringLength(MaxLength=CustTaxDetail.LENGTH_TAX_ID)]
		public virtual string TaxId
		{
			[DebuggerStepThrough]
			get
			{
				return MyDHO.TaxId;
			}
			set
			{
				if (TaxId != value)
				{
					PrePropertySet("TaxId", TaxId, value);
					try
					{
						MyDHO.TaxId = value;
					}
					finally
					{
						PostPropertySet("TaxId", value);
					}
				}
			}
		}

		/// <summary>
		/// PID handling methods.
		/// </summary>
		public override int LockNextPID()
		{
			// All PID calls go through the global operation, so they take part in whatever
			// operation is currently active.
			return CustTaxDetailDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		public override int GetNextPID()
		{
			return CustTaxDetailDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		public override bool IsStatusChanged()
		{
			return CustTaxDetailDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Creates an instance of this Entity
		/// </summary>
		/// <returns>An instance of the same type as this object.</returns>
		public override SimplyEntity CreateInstance()
		{
			return new CustTaxDetail();
		}

		/// <summary>
		/// Creates a CustTaxDetailDHO.
		/// </summary>
		/// <returns>The new CustTaxDetailDHO.</returns>
        protected override EntityDHO CreateDHO()
		{
			return new CustTaxDetailDHO();
		}

		/// <summary>
		/// Loads the object with its current primary key values.
		/// </summary>
		/// <returns>True if the entity was loaded, false otherwise.</returns>
		public override bool Load()
		{
			bool loaded = Load(MyDHO.CustId,
				MyDHO.TaxAuth);

			// Clear dirty properties that hungarian data binding would have complained about.
			if (loaded)
			{
				// An empty property name with a null value clears the dirty flags the load raised,
				// so a freshly loaded record is not treated as edited.
				PostPropertySet("", null);
			}

			return loaded;
		}

		/// <summary>
		/// Load this object with the specified key and all of the children down
		/// the containment hierarchy.
		/// </summary>
		/// <param name="custId"></param>
		/// <param name="taxAuth"></param>
		/// <returns>True if the entity was loaded, false otherwise.</returns>
		public bool LoadWithChildren(int custId,
			int taxAuth)
		{
			return LoadWithChildren(
				new KeyInfo<KeyInfoWrapper.CusTxDtKey>(
				new KeyInfoWrapper.CusTxDtKey(custId,
				taxAuth)));
		}

		/// <summary>
		/// Resets the local state like RejectChanges, but also sets the per-type state to
		/// undeleted and added.
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			
			// A record reset to added keeps no key, so both key fields go back to 0 and must be
			// set again before it is saved.
			MyDHO.CustId = 0;
			MyDHO.TaxAuth = 0;
		}

		/// <summary>
		/// Called by the transaction manager when merging a newer
		/// record into the transaction.
		/// </summary>
		/// <param name="fromDisk"></param>
		/// <param name="throwIfMergeRequired"></param>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			CustTaxDetail currentRecord = fromDisk as CustTaxDetail;

			// A null value or a record of another type cannot be merged field by field, so it is
			// reported as a conflict on no particular property.
			if (currentRecord == null)
			{
				throw new MergePropertyException(
					"CustTaxDetail", "none", this, null);
			}

			// CustId cannot be modified (the isKey="True" field), but might have a
			// temporary value automatically assigned to it by the system.
			object propertyValue = null;
			// Checks are run per field in a fixed order, so the first conflicting field throws and
			// the fields after it are left unmerged, while the ones before may already hold disk
			// values.
			bool hasOriginalValue = GetOriginalFieldValue("CustId", ref propertyValue);
			if (!hasOriginalValue)
			{
				propertyValue = CustId;
			}

			// When there is no original value, propertyValue holds the current value, so a
			// difference from disk is simply copied in. With an original value, the record's own
			// edit wins only if it matches disk; for example, original 5, current 7, disk 9
			// throws, while original 5, current 5, disk 9 takes 9.
			if (!Object.Equals(propertyValue, currentRecord.CustId))
			{
				if (hasOriginalValue && !Object.Equals(CustId, currentRecord.CustId))
				{
					throw new MergePropertyException("CustTaxDetail",
						"CustId", CustId, currentRecord.CustId);
				}
				else
				{
					CustId = currentRecord.CustId;
				}
			}
			// TaxAuth cannot be modified (the isKey="True" field), but might have a
			// temporary value automatically assigned to it by the system.
			hasOriginalValue = GetOriginalFieldValue("TaxAuth", ref propertyValue);
			if (!hasOriginalValue)
			{
				propertyValue = TaxAuth;
			}

			if (!Object.Equals(propertyValue, currentRecord.TaxAuth))
			{
				if (hasOriginalValue && !Object.Equals(TaxAuth, currentRecord.TaxAuth))
				{
					throw new MergePropertyException("CustTaxDetail",
						"TaxAuth", TaxAuth, currentRecord.TaxAuth);
				}
				else
				{
					TaxAuth = currentRecord.TaxAuth;
				}
            }

			hasOriginalValue = GetOriginalFieldValue("Exempt", ref propertyValue);
			if (!hasOriginalValue)
			{
				propertyValue = Exempt;
			}

			if (!Object.Equals(propertyValue, currentRecord.Exempt))
			{
				if (hasOriginalValue && !Object.Equals(Exempt, currentRecord.Exempt))
				{
					throw new MergePropertyException("CustTaxDetail",
						"Exempt", Exempt, currentRecord.Exempt);
				}
				else
				{
					Exempt = currentRecord.Exempt;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("TaxId", ref propertyValue);
			if (!hasOriginalValue)
			{
				propertyValue = TaxId;
			}

			if (!Object.Equals(propertyValue, currentRecord.TaxId))
			{
				if (hasOriginalValue && !Object.Equals(TaxId, currentRecord.TaxId))
				{
					throw new MergePropertyException("CustTaxDetail",
						"TaxId", TaxId, currentRecord.TaxId);
				}
				else
				{
					TaxId = currentRecord.TaxId;
				}
			}

			// Runs only after every field has merged without a conflict, since any
			// MergePropertyException above leaves this method early.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		/// <summary>
		/// Creates a new instance of an entity, and loads it based on the key of this one.
		/// </summary>
		/// <returns>The new entity, loaded with the current key.</returns>
		protected override Entity NewBasedOnCurrent()
		{
			CustTaxDetail srcInstance = new CustTaxDetail();
			// The fresh instance is loaded by this record's key, so it reflects the stored row
			// rather than any unsaved edits made here.
			srcInstance.LoadByKey(DHO.Key);

			return srcInstance;
		}
		
		/// <summary>
		/// Loads an Entity by its Key.
		/// </summary>
		/// <param name="keyInfo">The Key to Load this Entity by.</param>
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			Load(keyInfo);
		}
		
		#region Batch Operations
        /// <summary>
        /// Deletes all records in the datastore for CustTaxDetail
        /// </summary>
		public static int DeleteAll()
		{
			int retVal = 0;
			try
			{
				retVal = CustTaxDetailDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dbExp)
			{
				// Inside a transaction the error is rethrown so the transaction manager can see
				// it; outside one it goes to the shared handler and the method returns 0.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(dbExp);
				}
			}
			return retVal;
		}
		#endregion

		#region Query Operations
		/// <summary>
		/// Counts the number of objects in the datastore for CustTaxDetail
		/// </summary>
		/// <returns>long</returns>
		public static long CountAll()
		{
			long count = 0;
			try
			{
				count = CustTaxDetailDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dbExp)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(dbExp);
				}
			}
			return count;
		}
		/// <summary>
		/// Determines if an object exists in the datastore for CustTaxDetail
		/// </summary>
		/// <returns>boolean</returns>
		public static bool DoesAnyExist()
		{
			bool doesAnyExist = false;
			try
			{
				doesAnyExist = CustTaxDetailDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dbExp)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(dbExp);
				}
			}
			return doesAnyExist;
		}
		#endregion

		#region Delete Operations

		/// <summary>
		/// Deletes an object in the datastore for CustTaxDetail
		/// </summary>
		public static void Delete(int custId,
			int taxAuth)
		{
			try
			{
				CustTaxDetailDLO.Instance.DeleteKeys(new KeyInfoBase[] {
					new KeyInfo<KeyInfoWrapper.CusTxDtKey>(
						new KeyInfoWrapper.CusTxDtKey(custId,
						taxAuth))}, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dbExp)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(dbExp);
				}
			}
		}

		/// <summary>
		/// Loads this entity from the datastore using the provided
		/// primary key properties.
		/// </summary>
		/// <param name="custId"></param>
		/// <param name="taxAuth"></param>
		/// <returns>true if a record was found, false otherwise</returns>
        public bool Load(int custId,
			int taxAuth)
		{
			bool loaded = TryLoad(new KeyInfo<KeyInfoWrapper.CusTxDtKey>(
				new KeyInfoWrapper.CusTxDtKey(custId,
				taxAuth)));

			// Clear dirty properties that hungarian data binding would have complained about.
			if (loaded)
			{
				PostPropertySet("", null);
			}

			return loaded;
		}

		/// <summary>
		/// Loads this entity from the datastore using the provided
		/// primary key properties.  Throws an exception if not found.
		/// </summary>
		/// <param name="custId"></param>
		/// <param name="taxAuth"></param>
        public void LoadExists(int custId,
			int taxAuth)
		{
			Load(new KeyInfo<KeyInfoWrapper.CusTxDtKey>(
				new KeyInfoWrapper.CusTxDtKey(custId,
				taxAuth)));

			// Clear dirty properties that hungarian data binding would have complained about.
			PostPropertySet("", null);
		}

		/// <summary>
		/// Determines if a record exists in the datastore with the provided
		/// primary key properties.
		/// </summary>
		/// <param name="custId"></param>
		/// <param name="taxAuth"></param>
		/// <returns>true if the entity exists, false otherwise.</returns>
		public static bool DoesExist(int custId,
			int taxAuth)
		{
			bool found = false;

			try
			{
				found = Entity.DoesEntityExist(
					new KeyInfo<KeyInfoWrapper.CusTxDtKey>(
					new KeyInfoWrapper.CusTxDtKey(custId,
					taxAuth)), CustTaxDetailDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dbExp)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(dbExp);
				}
			}
			return found;
		}

		/// <summary>
		/// Deletes the objects in the datastore for CustTaxDetail that match the filter
		/// </summary>
		/// <param name="filter">The filter selecting the records to delete.</param>
		public static void Delete(EntityFilter filter)
		{
			try
			{
				CustTaxDetailDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dbExp)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(dbExp);
				}
			}
		}
		#endregion

		#region Event handling
		#region Class Events
		/// <summary>
		/// Static Saved event handling.
		/// </summary>
		/// <example>To add a static save event handler, do the following,
		/// typically in some entity initialization routine:
		/// <code>CustTaxDetail.CustTaxDetailSaved += new 
		///   SavedEventHandler(this.OnCustTaxDetailSaved);</code>
		///</example>
        public static event SavedEventHandler CustTaxDetailSaved
		{
			add
			{
				// Handlers are registered by type, so they fire for every CustTaxDetail and not
				// only for a single instance.
				Entity.AddStaticSavedEventHandler(value, typeof(CustTaxDetail));
			}
			remove
			{
				Entity.RemoveStaticSavedEventHandler(value, typeof(CustTaxDetail));
			}
		}

		/// <summary>
		/// Static Deleted event handling.
		/// </summary>
		/// <example>To add a static delete event handler, do the following,
		/// typically in some entity initialization routine:
		/// <code>CustTaxDetail.CustTaxDetailDeleted += new 
		///   DeletedEventHandler(this.OnCustTaxDetailDeleted);</code>
		///</example>
        public static event DeletedEventHandler CustTaxDetailDeleted
		{
			add
			{
				Entity.AddStaticDeletedEventHandler(value, typeof(CustTaxDetail));
			}
			remove
			{
				Entity.RemoveStaticDeletedEventHandler(value, typeof(CustTaxDetail));
			}
		}
		#endregion
		#endregion




        #region ILedgerTaxExempt Implementation
        /// <summary>
        /// In ledger terms the customer id is the ledger id, so setting it changes CustId and goes
        /// through the same change tracking.
        /// </summary>
        public int LedgerID
        {
            get { return CustId; }
            set { CustId = value; }
        }
        #endregion

    }
}
