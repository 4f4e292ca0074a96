/*
 * Defines the CustomerUDF entity, a NonAcctUDF whose fields are stored in a CustomerUDFDHO and
 * persisted through the CustomerUDFDLO singleton. Constructors either attach the entity to a
 * parent, wrap an existing DHO or pre-set an ID, and every one sets the sub-entity merge rule. The
 * UsrDfnd overrides exist only to attach 50-character validation. Instance loads work by integer
 * ID and call PostPropertySet after a successful read, and Merge reconciles the entity field by
 * field with a copy read from disk. Static helpers run the DLO on ConnectionManager's
 * GlobalOperation; they rethrow DatabaseException inside a transaction and otherwise pass it to
 * DomainExceptionHandler.
 */
using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply;
using Sage.Simply.Common;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
	public class CustomerUDF : NonAcctUDF
	{
		#region Length constants
		/// <summary>
		/// These constants are the limits used by the ValidateStringLength attributes on UsrDfnd1
		/// to UsrDfnd5, so changing a constant changes that field's validation.
		/// </summary>
		public const int LENGTH_USR_DFND1 = 50;
		public const int LENGTH_USR_DFND2 = 50;
		public const int LENGTH_USR_DFND3 = 50;
		public const int LENGTH_USR_DFND4 = 50;
		public const int LENGTH_USR_DFND5 = 50;
		#endregion //Length constants

		#region Constructors

		/// <summary>
		/// Every constructor ends by setting MergeRule to TableMergeRule.SubEntity, and any new
		/// constructor should do the same so all instances merge alike.
		/// </summary>
		public CustomerUDF()
		{
			MergeRule = TableMergeRule.SubEntity;
		}

		public CustomerUDF(ITracksChanges parent, string parentPropertyName)
			: base(parent, parentPropertyName) 
		{
			MergeRule = TableMergeRule.SubEntity;
		}

		public CustomerUDF(ITracksChanges parent, string parentPropertyName, Sage.Simply.DataAccess.CustomerUDFDHO dho) : base(parent, parentPropertyName) 
		{
			// SetDHO installs the supplied record before MergeRule is set, so MyDHO returns this
			// dho from then on.
			SetDHO(dho);
			MergeRule = TableMergeRule.SubEntity;
		}

		public CustomerUDF(int id)
		{
			// Only the ID is set here and nothing is read yet. For example, new
			// CustomerUDF(7).Load() later reads the row with ID 7, because Load() loads by
			// MyDHO.ID.
			MyDHO.ID = id;
			MergeRule = TableMergeRule.SubEntity;
		}

		#endregion //Constrcutors
		

		#region Properties

		protected Sage.Simply.DataAccess.CustomerUDFDHO MyDHO
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// This cast relies on CreateDHO and SetDHO only ever supplying a CustomerUDFDHO;
				// any other DHO type throws InvalidCastException.
				return (Sage.Simply.DataAccess.CustomerUDFDHO) DHO;
			}
		}

		/// <summary>
		/// Gets a key linking to the object's DHO
		/// </summary>
		public Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int> Key
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// The cast assumes the DHO key is a KeyInfo<int>, which matches the int keys built
				// by Load, Delete and DoesExist in this class.
				return (Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>) MyDHO.Key;
			}
		}

		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
		{
			get
			{
				return Sage.Simply.DataAccess.CustomerUDFDLO.Instance;
			}
		}
		#endregion //Properties

		#region Table-specific Properties

		
		/// <summary>
		/// This override only attaches the length limit; the get and set pass straight to the base.
		/// The other four UsrDfnd properties follow the same pattern.
		/// </summary>
		[ValidateStringLength(MaxLength = LENGTH_USR_DFND1)]
		public override string UsrDfnd1
		{
			get
			{
				return base.UsrDfnd1;
			}
			set
			{
				base.UsrDfnd1 = value;
			}
		}
		[ValidateStringLength(MaxLength = LENGTH_USR_DFND2)]
		public override string UsrDfnd2
		{
			get
			{
				return base.UsrDfnd2;
			}
			set
			{
				base.UsrDfnd2 = value;
			}
		}
		[ValidateStringLength(MaxLength = LENGTH_USR_DFND3)]
		public override string UsrDfnd3
		{
			get
			{
				return base.UsrDfnd3;
			}
			set
			{
				base.UsrDfnd3 = value;
			}
		}
		[ValidateStringLength(MaxLength = LENGTH_USR_DFND4)]
		public override string UsrDfnd4
		{
			get
			{
				return base.UsrDfnd4;
			}
			set
			{
				base.UsrDfnd4 = value;
			}
		}
		[ValidateStringLength(MaxLength = LENGTH_USR_DFND5)]
		public override string UsrDfnd5
		{
			get
			{
				return base.UsrDfnd5;
			}
			set
			{
				base.UsrDfnd5 = value;
			}
		}
		
		#endregion //Table-specific Properties

		#region TableId-specific Properties

		public override int LockNextPID()
		{
			// LockNextPID, GetNextPID and IsStatusChanged each cast DLO to CustomerUDFDLO and run
			// on the shared GlobalOperation, so they take part in whatever operation
			// ConnectionManager currently holds.
			return ((Sage.Simply.DataAccess.CustomerUDFDLO)DLO).LockNextPID(Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}

		public override int GetNextPID()
		{
			return ((Sage.Simply.DataAccess.CustomerUDFDLO)DLO).GetNextPID(Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}

		public override bool IsStatusChanged()
		{
			return ((Sage.Simply.DataAccess.CustomerUDFDLO)DLO).IsStatusChanged(Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}

		#endregion //TableId-specific Properties

		#region Public Methods

		public override SimplyEntity CreateInstance()
		{
			// Returns an empty entity that uses the default constructor; no data is copied from
			// this instance.
			return new CustomerUDF();
		}

		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO CreateDHO()
		{
			// The DHO type made here is the one MyDHO and Key cast to, so changing it breaks both.
			return new Sage.Simply.DataAccess.CustomerUDFDHO();
		}
		
		public override bool Load()
		{
			// Load() reloads using the ID already stored in the DHO. PostPropertySet("", null)
			// runs only when the row was found.
			bool result = this.Load(MyDHO.ID);
			
			if (result)
			{
				PostPropertySet("", null);
			}

			return result;
		}

		/// <summary>
		/// Loads this entity based on the id and loads all children
		/// </summary>
		/// <param name="id">Value of the id to load on.</param>
		public bool LoadWithChildren(int id)
		{
			// The integer id is wrapped as a KeyInfo<int> and passed to the inherited key-based
			// overload.
			return LoadWithChildren(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(id));
		}

		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		/// <summary>
		/// Reset now needs to reset the table id.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			// The ID is cleared after the base reset, so it ends as 0 whatever the base did to the
			// DHO.
			MyDHO.ID = 0;
		}

		/// <summary>
		/// This method merges this entity instance with one on disk
		/// </summary>
		/// <param name="fromDisk">The object representing this entity on disk</param>
		/// <param name="throwIfMergeRequired">True if we should throw an exception 
		/// if we detect that merging will be required.  Only callable in a transaction</param>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// The as-cast turns a null or non-CustomerUDF argument into null, which makes the
			// method throw MergePropertyException with "none" as the field.
			CustomerUDF diskEntity = fromDisk as CustomerUDF;
			
			if (diskEntity == null)
			{
				throw new MergePropertyException("CustomerUDF", "none", this, null);
			}
			// Each field follows the same rule. The original value is the one
			// GetOriginalFieldValue reports, or the current value if none is recorded. If disk
			// differs from the original and the entity also changed to something other than disk,
			// the method throws; otherwise the disk value is taken. For example, original "A",
			// current "B", disk "C" throws; original "A", current "A", disk "C" sets "C"; original
			// "A", current "B", disk "A" keeps "B".
			object originalValue = null;
			bool isThereAnOriginal = GetOriginalFieldValue("ID", out originalValue);
			if (! isThereAnOriginal)
			{
				originalValue = this.ID;
			}
			if (! Object.Equals(originalValue, diskEntity.ID))
			{
				// With no recorded original, the original equals the current value, so any
				// difference from disk is copied over without throwing. A local edit that already
				// equals the disk value is also not a conflict.
				if (isThereAnOriginal && ! Object.Equals(this.ID, diskEntity.ID))
				{ 
					throw new MergePropertyException("CustomerUDF", "ID", this.ID, diskEntity.ID);
				}
				this.ID = diskEntity.ID;
			}
			isThereAnOriginal = GetOriginalFieldValue("UsrDfnd1", out originalValue);
			if (! isThereAnOriginal)
			{
				originalValue = this.UsrDfnd1;
			}
			if (! Object.Equals(originalValue, diskEntity.UsrDfnd1))
			{
				if (isThereAnOriginal && ! Object.Equals(this.UsrDfnd1, diskEntity.UsrDfnd1))
				{ 
					throw new MergePropertyException("CustomerUDF", "UsrDfnd1", this.UsrDfnd1, diskEntity.UsrDfnd1);
				}
				this.UsrDfnd1 = diskEntity.UsrDfnd1;
			}
			isThereAnOriginal = GetOriginalFieldValue("UsrDfnd2", out originalValue);
			if (! isThereAnOriginal)
			{
				originalValue = this.UsrDfnd2;
			}
			if (! Object.Equals(originalValue, diskEntity.UsrDfnd2))
			{
				if (isThereAnOriginal && ! Object.Equals(this.UsrDfnd2, diskEntity.UsrDfnd2))
				{ 
					throw new MergePropertyException("CustomerUDF", "UsrDfnd2", this.UsrDfnd2, diskEntity.UsrDfnd2);
				}
				this.UsrDfnd2 = diskEntity.UsrDfnd2;
			}
			isThereAnOriginal = GetOriginalFieldValue("UsrDfnd3", out originalValue);
			if (! isThereAnOriginal)
			{
				originalValue = this.UsrDfnd3;
			}
			if (! Object.Equals(originalValue, diskEntity.UsrDfnd3))
			{
				if (isThereAnOriginal && ! Object.Equals(this.UsrDfnd3, diskEntity.UsrDfnd3))
				{ 
					throw new MergePropertyException("CustomerUDF", "UsrDfnd3", this.UsrDfnd3, diskEntity.UsrDfnd3);
				}
				this.UsrDfnd3 = diskEntity.UsrDfnd3;
			}
			isThereAnOriginal = GetOriginalFieldValue("UsrDfnd4", out originalValue);
			if (! isThereAnOriginal)
			{
				originalValue = this.UsrDfnd4;
			}
			if (! Object.Equals(originalValue, diskEntity.UsrDfnd4))
			{
				if (isThereAnOriginal && ! Object.Equals(this.UsrDfnd4, diskEntity.UsrDfnd4))
				{ 
					throw new MergePropertyException("CustomerUDF", "UsrDfnd4", this.UsrDfnd4, diskEntity.UsrDfnd4);
				}
				this.UsrDfnd4 = diskEntity.UsrDfnd4;
			}
			isThereAnOriginal = GetOriginalFieldValue("UsrDfnd5", out originalValue);
			if (! isThereAnOriginal)
			{
				originalValue = this.UsrDfnd5;
			}
			if (! Object.Equals(originalValue, diskEntity.UsrDfnd5))
			{
				if (isThereAnOriginal && ! Object.Equals(this.UsrDfnd5, diskEntity.UsrDfnd5))
				{ 
					throw new MergePropertyException("CustomerUDF", "UsrDfnd5", this.UsrDfnd5, diskEntity.UsrDfnd5);
				}
				this.UsrDfnd5 = diskEntity.UsrDfnd5;
			}
			// PopInfo1 to PopInfo5 have no overrides in this class and are merged through the
			// inherited properties using the same rule.
			isThereAnOriginal = GetOriginalFieldValue("PopInfo1", out originalValue);
			if (! isThereAnOriginal)
			{
				originalValue = this.PopInfo1;
			}
			if (! Object.Equals(originalValue, diskEntity.PopInfo1))
			{
				if (isThereAnOriginal && ! Object.Equals(this.PopInfo1, diskEntity.PopInfo1))
				{ 
					throw new MergePropertyException("CustomerUDF", "PopInfo1", this.PopInfo1, diskEntity.PopInfo1);
				}
				this.PopInfo1 = diskEntity.PopInfo1;
			}
			isThereAnOriginal = GetOriginalFieldValue("PopInfo2", out originalValue);
			if (! isThereAnOriginal)
			{
				originalValue = this.PopInfo2;
			}
			if (! Object.Equals(originalValue, diskEntity.PopInfo2))
			{
				if (isThereAnOriginal && ! Object.Equals(this.PopInfo2, diskEntity.PopInfo2))
				{ 
					throw new MergePropertyException("CustomerUDF", "PopInfo2", this.PopInfo2, diskEntity.PopInfo2);
				}
				this.PopInfo2 = diskEntity.PopInfo2;
			}
			isThereAnOriginal = GetOriginalFieldValue("PopInfo3", out originalValue);
			if (! isThereAnOriginal)
			{
				originalValue = this.PopInfo3;
			}
			if (! Object.Equals(originalValue, diskEntity.PopInfo3))
			{
				if (isThereAnOriginal && ! Object.Equals(this.PopInfo3, diskEntity.PopInfo3))
				{ 
					throw new MergePropertyException("CustomerUDF", "PopInfo3", this.PopInfo3, diskEntity.PopInfo3);
				}
				this.PopInfo3 = diskEntity.PopInfo3;
			}
			isThereAnOriginal = GetOriginalFieldValue("PopInfo4", out originalValue);
			if (! isThereAnOriginal)
			{
				originalValue = this.PopInfo4;
			}
			if (! Object.Equals(originalValue, diskEntity.PopInfo4))
			{
				if (isThereAnOriginal && ! Object.Equals(this.PopInfo4, diskEntity.PopInfo4))
				{ 
					throw new MergePropertyException("CustomerUDF", "PopInfo4", this.PopInfo4, diskEntity.PopInfo4);
				}
				this.PopInfo4 = diskEntity.PopInfo4;
			}
			isThereAnOriginal = GetOriginalFieldValue("PopInfo5", out originalValue);
			if (! isThereAnOriginal)
			{
				originalValue = this.PopInfo5;
			}
			if (! Object.Equals(originalValue, diskEntity.PopInfo5))
			{
				if (isThereAnOriginal && ! Object.Equals(this.PopInfo5, diskEntity.PopInfo5))
				{ 
					throw new MergePropertyException("CustomerUDF", "PopInfo5", this.PopInfo5, diskEntity.PopInfo5);
				}
				this.PopInfo5 = diskEntity.PopInfo5;
			}
			// This step is reached only after every field check passes, and it gets the untouched
			// fromDisk and throwIfMergeRequired arguments.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		#endregion //Public Methods

		#region Protected Internal Methods

		protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity NewBasedOnCurrent()
		{
			// The copy is built by key on a fresh instance, so it holds the stored row and none of
			// this entity's unsaved edits.
			CustomerUDF loadedEntity = new CustomerUDF();
			loadedEntity.LoadByKey(this.DHO.Key);
			return loadedEntity;
		}

		/// <summary>
		/// Load the CustomerUDF by passed-in primary keys from the database. 
		/// </summary>
		/// <param name="keyInfo"></param>
		private void LoadByKey(Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase keyInfo)
		{
			Load(keyInfo);
		}
		#endregion 
		
		#region Static Methods
		
		/// <summary>
		/// Deletes all instances of this CustomerUDF entity
		/// </summary>
		/// <returns>The number of entities deleted</returns>
		public static int DeleteAll()
		{
			// If a DatabaseException is handled outside a transaction, rowsDeleted stays 0, so the
			// caller cannot tell a failure from an empty table.
			int rowsDeleted = 0;
			try
			{
				rowsDeleted = Sage.Simply.DataAccess.CustomerUDFDLO.Instance.DeleteAll(Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				// Inside a transaction, the bare throw passes the original exception on with its
				// stack so the transaction's caller sees the failure. Outside one,
				// DomainExceptionHandler deals with it and the method returns its default.
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
			}
			return rowsDeleted;
		}

		/// <summary>
		/// Counts the total number of all instances of this CustomerUDF entity
		/// </summary>
		/// <returns>The number of entities</returns>
		public static long CountAll()
		{
			long count = 0;
			try
			{
				// A handled failure leaves count at 0, the same result as a table with no rows.
				count = Sage.Simply.DataAccess.CustomerUDFDLO.Instance.CountAll(Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
			}
			return count;
		}

		/// <summary>
		/// Returns true if any instances of this CustomerUDF entity exist
		/// </summary>
		/// <returns>true if any instances of entity exist</returns>
		public static bool DoesAnyExist()
		{
			bool exists = false;
			try
			{
				// A handled failure returns false, the same as when no rows exist.
				exists = Sage.Simply.DataAccess.CustomerUDFDLO.Instance.DoesAnyExist(Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
			}
			return exists;
		}

		/// <summary>
		/// Deletes a CustomerUDF entity based on the passed in table id
		/// </summary>
		/// <param name="id">The table id of the CustomerUDF entity to delete</param>
		public static void Delete(int id)
		{
			try
			{
				// The single id is sent as a one-element key array to the DLO's batch DeleteKeys.
				Sage.Simply.DataAccess.CustomerUDFDLO.Instance.DeleteKeys
					(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase[]
					{ new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(id) }, 
					Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
			}
		}
		#endregion //Static Methods

		#region Public Custom Methods

		/// <summary>
		/// Reads the existing CustomerUDF instance based on the passed in key
		/// </summary>
		/// <param name="id">Key that identifies the stored CustomerUDF instance</param>
		/// <returns>true if the CustomerUDF entity existed and was read, false if it did not exist</returns>
		public bool Load(int id)
		{
			// TryLoad reports a missing row as false instead of throwing, so PostPropertySet runs
			// only after a successful read.
			bool result = this.TryLoad(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(id));
			
			if (result)
			{
				PostPropertySet("", null);
			}

			return result;
		}

		/// <summary>
		/// Reads the existing CustomerUDF instance based on the passed in key. Throws exception if id doesn't exist
		/// </summary>
		/// <param name="id">Key that identifies the stored CustomerUDF instance</param>
		public void LoadExists(int id)
		{
			// Unlike Load(int), this goes through the inherited Load(KeyInfo) rather than TryLoad,
			// and it calls PostPropertySet without checking a result.
			this.Load(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(id));
			PostPropertySet("", null);
		}

		/// <summary>
		/// Returns true if an instance of this CustomerUDF entity exists matching the given table id
		/// </summary>
		/// <param name="id">Identifies the stored CustomerUDF instance to search for</param>
		/// <returns>true if the CustomerUDF entity was found, false if it was not</returns>
		public static bool DoesExist(int id)
		{
			bool exists = false;
			try
			{
				// The existence check is done by the shared Entity helper, given the key, the
				// CustomerUDFDLO singleton and the global operation; a handled failure returns
				// false.
				exists = Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.DoesEntityExist(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(id), 
					Sage.Simply.DataAccess.CustomerUDFDLO.Instance, Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
			}
			return exists;
		}

		/// <summary>
		/// Deletes the instances that match the filter.
		/// </summary>
		/// <param name="filter">Basic Filter to use for selecting which instances to delete</param>
		public static void Delete(Sage.DALRONO.RALNONO.Framework.Common.EntityFilter filter)
		{
			try
			{
				// Which rows are removed depends only on the filter. No count is returned, and
				// failures follow the same transaction rule as the other static helpers.
				Sage.Simply.DataAccess.CustomerUDFDLO.Instance.Delete(filter, Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(e);
			}
		}
		#endregion //Custom Methods

		#region Events

		public static event SavedEventHandler CustomerUDFSaved
		{
			add
			{
				// Handlers are kept in Entity's static registry under typeof(CustomerUDF) rather
				// than in a field here. A handler must be removed with the same delegate instance
				// to be detached.
				Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.AddStaticSavedEventHandler(value, typeof(CustomerUDF));
			}
			remove
			{
				Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.RemoveStaticSavedEventHandler(value, typeof(CustomerUDF));
			}
		}
		public static event DeletedEventHandler CustomerUDFDeleted
		{
			add 
			{
				// Deleted handlers are registered by type in the same way as the Saved event
				// above.
				Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.AddStaticDeletedEventHandler(value, typeof(CustomerUDF));
			}
			remove
			{
				Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.RemoveStaticDeletedEventHandler(value, typeof(CustomerUDF));
			}
		}
		#endregion //Events
	}
}
