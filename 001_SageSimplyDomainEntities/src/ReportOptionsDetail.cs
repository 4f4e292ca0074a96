using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
	#region ReportOptionsDetail Class
	/// <summary>
	/// Business logic class for ReportOptionsDetail.
	/// </summary>
	public class ReportOptionsDetail : Sage.Simply.Domain.Entities.SimplyEntity
	{

		#region 'Structors

		/// <summary>
		/// Creates a new instance of ReportOptionsDetail.
		/// </summary>
		public ReportOptionsDetail() : 
				base()
		{
			// Every constructor sets UpToDateOnly as its last step, so an entity built any way
			// follows the same merge rule.
			this.MergeRule = TableMergeRule.UpToDateOnly;
		}
		
		/// <summary>
		/// Creates a new instance of ReportOptionsDetail with custom tracking context.
		/// </summary>
		public ReportOptionsDetail(ITracksChanges parent, string parentPropertyName) : 
				base(parent, parentPropertyName)
		{
			this.MergeRule = TableMergeRule.UpToDateOnly;
		}
		
		/// <summary>
		/// Creates a new instance of ReportOptionsDetail with custom tracking context and an underlying DHO
		/// </summary>
		public ReportOptionsDetail(ITracksChanges parent, string parentPropertyName, ReportOptionsDetailDHO dho) : 
				base(parent, parentPropertyName)
		{
			// The DHO is set before anything else reads MyDHO, because MyDHO casts whatever DHO
			// the entity holds.
			this.SetDHO(dho);
			this.MergeRule = TableMergeRule.UpToDateOnly;
		}

		/// <summary>
		/// Creates a new instance of ReportOptionsDetail with the given key values.
		/// </summary>
		public ReportOptionsDetail(
			int rptOptId,
			short iDType,
			int id) : 
				base()
		{
			// Setting the DHO fields directly skips PrePropertySet and PostPropertySet, so
			// building with a key raises no change tracking.
			MyDHO.RptOptId = rptOptId;
			MyDHO.IDType = iDType;
			MyDHO.ID = id;
			this.MergeRule = TableMergeRule.UpToDateOnly;
		}
		#endregion
		#region class properties

		/// <summary>
		/// Casts the base DHO on every read; it fails if a DHO of another type was set.
		/// </summary>
		protected ReportOptionsDetailDHO MyDHO
		{
			[DebuggerStepThrough]
			get { return (ReportOptionsDetailDHO)this.DHO;}
		}

		/// <summary>
		/// Gets the key for the current entity.
		/// </summary>
		public KeyInfo<RptOpDtKey> Key
		{
			[DebuggerStepThrough]
			get { return (KeyInfo<RptOpDtKey>)MyDHO.Key; }
		}
		#endregion
		#region Class Methods

		/// <summary>
		/// Returns the DLO for this BLO.
		/// </summary>
		protected override EntityDLO DLO
		{
			get { return ReportOptionsDetailDLO.Instance; }
		}

		#region database column properties

		/// <summary>
		/// Underlying database column: <c>RptOptsDetail.RptOptId</c>, type = <c>int</c>. 
		/// </summary>
		public virtual int RptOptId
		{
			[DebuggerStepThrough]
			get { return MyDHO.RptOptId;}
			set 
			{
				if (RptOptId != value)
				{
					// Pre and post notifications run only when the value really changes; the
					// finally block makes sure the post step runs even if the assignment throws.
					PrePropertySet("RptOptId", RptOptId, value);
					try
					{
						 MyDHO.RptOptId = value;
					}
					finally
					{
						PostPropertySet("RptOptId", value);
					}
				}
			}
		}
		/// <summary>
		/// Underlying database column: <c>RptOptsDetail.IDType</c>, type = <c>smallint</c>. 
		/// </summary>
		public virtual short IDType
		{
			[DebuggerStepThrough]
			get { return MyDHO.IDType;}
			set 
			{
				if (IDType != value)
				{
					PrePropertySet("IDType", IDType, value);
					try
					{
						 MyDHO.IDType = value;
					}
					finally
					{
						PostPropertySet("IDType", value);
					}
				}
			}
		}
		/// <summary>
		/// Underlying database column: <c>RptOptsDetail.ID</c>, type = <c>int</c>. 
		/// </summary>
		public virtual int ID
		{
			[DebuggerStepThrough]
			get { return MyDHO.ID;}
			set 
			{
				if (ID != value)
				{
					PrePropertySet("ID", ID, value);
					try
					{
						 MyDHO.ID = value;
					}
					finally
					{
						PostPropertySet("ID", value);
					}
				}
			}
		}
		#endregion

		#region Internal Use Methods

		/// <summary>
		/// Returns the next PID from the database, and locks it.
		/// </summary>
		/// <returns>The PID for the BLO.</returns>
		public override int LockNextPID()
		{
			// Uses the global operation from ConnectionManager, so the PID is locked within
			// whatever operation is current.
			return ReportOptionsDetailDLO.Instance.LockNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Returns the next PID from the database.
		/// </summary>
		/// <returns>The PID for the BLO.</returns>
		public override int GetNextPID()
		{
			return ReportOptionsDetailDLO.Instance.GetNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Check if the IsStatus property of the underlying dho has been marked as dirty and
		/// also if manually marked dirty. It then checks if the current value of the IsStatus property has been
		/// modified and marks the dho property as dirty for persistence.
		/// </summary>
		/// <returns> True if the underlying dho has been marked as dirty and False otherwise</returns>
		public override bool IsStatusChanged()
		{
			// Asks the shared DLO under the global operation rather than this instance's DHO.
			return ReportOptionsDetailDLO.Instance.IsStatusChanged(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}
		#endregion

		/// <summary>
		/// Returns an instance of this BLO class.
		/// </summary>
		/// <returns>Instance of this BLO class.</returns>
		public override SimplyEntity CreateInstance()
		{
			return new ReportOptionsDetail();
		}

		/// <summary>
		/// Returns an instance of this BLO's DHO.
		/// </summary>
		/// <returns>The instance.</returns>
		protected override EntityDHO CreateDHO()
		{
			return new ReportOptionsDetailDHO();
		}

		/// <summary>
		/// Load the business object. Returns <c>false</c> if not found.
		/// </summary>
		/// <returns><c>true</c> if the object was successfully loaded.</returns>
		public override bool Load()
		{
			// Loads by the three key fields already held in the DHO; they must be set before
			// calling, since zeros are loaded as they are.
			bool loaded = this.Load(
				this.MyDHO.RptOptId,
				this.MyDHO.IDType,
				this.MyDHO.ID);
			if (loaded)
			{
				// An empty property name with a null value signals that the whole entity changed,
				// not one field.
				this.PostPropertySet("", null);
			}
			return loaded;
		}

		/// <summary>
		/// Load the business object and all child business objects where the key fields of the child appear 
		/// in the key fields of the parent.
		/// Returns <c>false</c> if not found.
		/// </summary>
		/// <param name="rptOptId">Parameter matching a component of 
		/// a foreign key in the Sage.Simply.Domain.Entities.<c>ReportOptionsDetail</c>, which 
		/// your business object would then point back to via its <c>ReportOptionsDetail</c> property.</param>
		/// <param name="iDType">Parameter matching a component of 
		/// a foreign key in the Sage.Simply.Domain.Entities.<c>ReportOptionsDetail</c>, which 
		/// your business object would then point back to via its <c>ReportOptionsDetail</c> property.</param>
		/// <param name="id">Parameter matching a component of 
		/// a foreign key in the Sage.Simply.Domain.Entities.<c>ReportOptionsDetail</c>, which 
		/// your business object would then point back to via its <c>ReportOptionsDetail</c> property.</param>
		/// <returns><c>true</c> if the object was successfully loaded.</returns>
		public bool LoadWithChildren(
			int rptOptId,
			short iDType,
			int id)
		{
			return LoadWithChildren (new KeyInfo<RptOpDtKey>(new RptOpDtKey(
				rptOptId,
				iDType,
				id)));
		}

		/// <summary>
		/// Rejects the changes made to this business object.
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		/// <summary>
		/// Resets this business object as newly added.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			
			// Set all db columns to defaults (zero is the best  that can be done here).
			MyDHO.RptOptId = 0;
			MyDHO.IDType = 0;
			MyDHO.ID = 0;
		}


		/// <summary>
		/// Merges the values of the business object as it is on disk into this one.
		/// </summary>
		/// <param name="fromDisk">Business object containing data as it is on disk.</param>
		/// <param name="throwIfMergeRequired">If <c>true</c>, then throw an exception rather than perform a merge.</param>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// Anything that is not a ReportOptionsDetail, null included, aborts the merge with
			// property name "none".
			ReportOptionsDetail fromDiskEntity = fromDisk as ReportOptionsDetail;
			if (fromDiskEntity == null)
			{
				throw new MergePropertyException("ReportOptionsDetail", "none", this, null);
			}

	
			object orig;

			// When no original value was saved, the current value counts as the original, so a
			// field never edited takes the disk value without conflict.
			bool bSaved = GetOriginalFieldValue("RptOptId", out orig);
			if (bSaved == false)
			{
				orig = this.RptOptId;
			}

			// Merging is field by field in a fixed order; a conflict on an earlier field throws
			// before later fields are looked at, leaving the earlier fields already merged.
			if (!Object.Equals(orig, fromDiskEntity.RptOptId))
			{
				// A conflict exists only when this entity edited the field and its value still
				// differs from disk; if the edit matches disk, the disk value is taken quietly.
				if (bSaved && !Object.Equals(this.RptOptId, fromDiskEntity.RptOptId))
				{
					throw new MergePropertyException("ReportOptionsDetail", "RptOptId", this.RptOptId, fromDiskEntity.RptOptId);
				}
				this.RptOptId = fromDiskEntity.RptOptId;
			}
			

			bSaved = GetOriginalFieldValue("IDType", out orig);
			if (bSaved == false)
			{
				orig = this.IDType;
			}

			if (!Object.Equals(orig, fromDiskEntity.IDType))
			{
				if (bSaved && !Object.Equals(this.IDType, fromDiskEntity.IDType))
				{
					throw new MergePropertyException("ReportOptionsDetail", "IDType", this.IDType, fromDiskEntity.IDType);
				}
				this.IDType = fromDiskEntity.IDType;
			}
			

			bSaved = GetOriginalFieldValue("ID", out orig);
			if (bSaved == false)
			{
				orig = this.ID;
			}

			if (!Object.Equals(orig, fromDiskEntity.ID))
			{
				if (bSaved && !Object.Equals(this.ID, fromDiskEntity.ID))
				{
					throw new MergePropertyException("ReportOptionsDetail", "ID", this.ID, fromDiskEntity.ID);
				}
				this.ID = fromDiskEntity.ID;
			}
			

			// Runs after the column merges so extra merging sees the already merged column values.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		/// <summary>
		/// Returns a new business object of this type, with all its properties
		/// loaded from the business object against which this one was opened.
		/// </summary>
		protected override Entity NewBasedOnCurrent()
		{
			ReportOptionsDetail newBLO = new ReportOptionsDetail();
			// Loads a fresh copy by this entity's key, so the result shows what is stored, not the
			// unsaved edits here.
			newBLO.LoadByKey(this.DHO.Key);
			return newBLO;
		}

		/// <summary>
		/// Attempts to load an instance of this class by the provided key.
		/// </summary>
		/// <param name="keyInfo">A KeyInfo with the specification for this class.</param>
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}

		#endregion

		#region class methods

        #region Virtual method overrides


        #endregion

        #region static methods

		/// <summary>
		/// Deletes all ReportOptionsDetail instances from the database, returning the number of records deleted.
		/// </summary>
		/// <returns>Number of records deleted</returns>
		public static int DeleteAll()
		{
			int rowsDeleted = 0;
			try
			{
				rowsDeleted = ReportOptionsDetailDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				// Inside a transaction the error is rethrown so the caller can roll back; outside,
				// it goes to the domain handler and the default result is returned.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
			// Stays 0 when the delete failed and the handler did not throw.
			return rowsDeleted;
		}

		/// <summary>
		/// Counts all ReportOptionsDetail instances, returning the total count.
		/// </summary>
		/// <returns>Number of records</returns>
		public static long CountAll()
		{
			// Stays 0 when counting failed and the handler did not throw, so a zero count may also
			// mean a handled error.
			long count = 0;
			try
			{
				count = ReportOptionsDetailDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
			return count;

		}

		/// <summary>
		/// Check to see if any instances of this type exist.
		/// </summary>
		/// <returns>True if instances of this type exist, false if not</returns>
		public static bool DoesAnyExist()
		{
			// Stays false when the check failed and the handler did not throw.
			bool doesExist = false;
			try
			{
				doesExist = ReportOptionsDetailDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation); ;
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
			return doesExist;
		}


		/// <summary>
		/// Deletes the ReportOptionsDetail instance in database with the given ReportOptionsDetail key.
		/// </summary>

		public static void Delete(
			int rptOptId,
			short iDType,
			int id)
		{
			try
			{
				// Deletes by a one-element key array; a key with no matching row simply deletes
				// nothing here.
				ReportOptionsDetailDLO.Instance.DeleteKeys(new KeyInfoBase[] {new KeyInfo<RptOpDtKey>(new RptOpDtKey(
				rptOptId,
				iDType,
				id))}, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
		}

		/// <summary>
		/// Returns <c>true</c> if the given ReportOptionsDetail has its properties set
		/// </summary>

		public bool Load(
			int rptOptId,
			short iDType,
			int id)
		{
			// TryLoad reports absence by returning false; the change notice fires only on success.
			bool loaded = TryLoad (new KeyInfo<RptOpDtKey>(new RptOpDtKey(
				rptOptId,
				iDType,
				id)));
			if (loaded)
			{
				this.PostPropertySet("", null);
			}
			return loaded;
		}
		/// <summary>
		/// Returns the given ReportOptionsDetail and throws an exception if its not found
		/// </summary>

		public void LoadExists(
			int rptOptId,
			short iDType,
			int id)
		{
			// Unlike Load with key fields, this base Load is expected to throw when no row is
			// found, so the notice below runs only after a load.
			Load (new KeyInfo<RptOpDtKey>(new RptOpDtKey(
				rptOptId,
				iDType,
				id)));
			this.PostPropertySet("", null);
		}

		/// <summary>
		/// Returns <c>true</c> if the ReportOptionsDetail with the given key exists
		/// </summary>

		public static bool DoesExist(
			int rptOptId,
			short iDType,
			int id)
		{
			// Stays false when the check failed and the handler did not throw.
			bool exists = false;
			try
			{
				exists = DoesEntityExist(new KeyInfo<RptOpDtKey>(new RptOpDtKey(
					rptOptId,
					iDType,
					id)), ReportOptionsDetailDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
			return exists;
		}

		/// <summary>
		/// Deletes the ReportOptionsDetail instances in the database that match the given filter.
		/// </summary>
		public static void Delete(EntityFilter filter)
		{
			try
			{
				ReportOptionsDetailDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
		}

		#endregion static methods


		#region Event Methods

		/// <summary>
		/// This event will be raised whenever a new ReportOptionsDetail has been saved to the datastore.
		/// </summary>
		static public event SavedEventHandler ReportOptionsDetailSaved
		{
			// Handlers are kept per type by the base Entity, so they fire for any
			// ReportOptionsDetail rather than one instance.
			add { Entity.AddStaticSavedEventHandler(value, typeof(ReportOptionsDetail)); }
			remove { Entity.RemoveStaticSavedEventHandler(value, typeof(ReportOptionsDetail)); }
		}
		/// <summary>
		/// This event will be raised whenever a ReportOptionsDetail has been deleted in the datastore.
		/// </summary>
		static public event DeletedEventHandler ReportOptionsDetailDeleted
		{
			add { Entity.AddStaticDeletedEventHandler(value, typeof(ReportOptionsDetail)); }
			remove { Entity.RemoveStaticDeletedEventHandler(value, typeof(ReportOptionsDetail)); }
		}

        #endregion
        #endregion class methods


    }
	#endregion ReportOptionsDetail Class
}
