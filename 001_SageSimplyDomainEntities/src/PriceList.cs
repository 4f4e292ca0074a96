using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Simply.Domain.Utility;
using Sage.Simply.Common.Interfaces;
#pragma warning disable 1591		// disables missing xmldoc warnings

namespace Sage.Simply.Domain.Entities
{
	public class PriceList : SimplyEntity, IObjectWithID
	{
		public const int LENGTH_DESC = 25;
		public const int LENGTH_DESC_F = 25;

		public PriceList()
		{
			// Concurrent-edit merges for this entity print a warning by the PrintWarning rule.
			MergeRule = TableMergeRule.PrintWarning;
			Editable = true;
			Active = true;
		}


		/// <summary>
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="parentPropertyName"></param>
		public PriceList(ITracksChanges parent, string parentPropertyName)
		    : base(parent, parentPropertyName)
		{
			MergeRule = TableMergeRule.PrintWarning;
			Editable = true;
			Active = true;
		}

		/// <summary>
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="parentPropertyName"></param>
		/// <param name="dho"></param>
		public PriceList(ITracksChanges parent, string parentPropertyName, PriceListDHO dho)
			: base(parent, parentPropertyName)
		{
			// Takes its field values from the given DHO, so the Editable and Active defaults of
			// the other constructors are not applied.
			SetDHO(dho);
			MergeRule = TableMergeRule.PrintWarning;
		}

		/// <summary>
		/// create entity with specified ID for reference only
		/// </summary>
		/// <param name="id">ID of price list to reference</param>
		public PriceList(int id)
		{
			// Only the ID is set; the other fields keep DHO defaults until a load, so this
			// instance serves as a reference.
			MyDHO.ID = id;
			MergeRule = TableMergeRule.PrintWarning;
			Editable = true;
			Active = true;
		}

		/// <summary>
		/// access the Desc fields in whatever language the user is set up for.
		/// Desc or DescF.
		/// </summary>
		public string DescInCurrLang
		{
			get
			{
				// Reads and writes only the field for the current language; the other language's
				// text is left untouched.
				if (SimplyLanguage.Instance.UseEnglish()) {
					return Desc;
				}
				return DescF;
			}
			set
			{
			if (SimplyLanguage.Instance.UseEnglish()) {
				Desc = value;
				}
			else {
				DescF = value;
				}
			}
		}

		/// <summary>
		/// Type-specific method to cast DHO to correct type.
		/// </summary>
		protected PriceListDHO MyDHO
		{
			[DebuggerStepThrough]
			get { return (PriceListDHO)DHO; }
		}

		/// <summary>
		/// Key info for specific entity instance
		/// </summary>
		public KeyInfo<int> Key
		{
			[DebuggerStepThrough]
			get { return (KeyInfo<int>)MyDHO.Key; }
		}

		/// <summary>
		/// Overridden from EntRepository to return our entity specific DLO, could also be done by generating EntityReposInfo attribute
		/// </summary>
		protected override EntityDLO DLO
		{
			get { return PriceListDLO.Instance; }
		}

		#region Field Properties

		public virtual  bool Active
		{
			[DebuggerStepThrough]
			get { return MyDHO.Active; }
			set
			{
				// Setting an equal value skips the change notices entirely.
				if (Active != value)
				{
					// PostPropertySet sits in finally so change tracking is closed even if the DHO
					// assignment throws.
					PrePropertySet("Active", Active, value);
					try
					{
						MyDHO.Active = value;
					}
					finally
					{
						PostPropertySet("Active", value);
					}
				}
			}
		}
		/// <summary>
		/// Matches LENGTH_DESC; keep both at 25 if the column size changes.
		/// </summary>
		[ValidateStringLength(MaxLength = 25)]
		public virtual  string Desc
		{
			[DebuggerStepThrough]
			get { return MyDHO.Desc; }
			set
			{
				if (Desc != value)
				{
					PrePropertySet("Desc", Desc, value);
					try
					{
						MyDHO.Desc = value;
					}
					finally
					{
						PostPropertySet("Desc", value);
					}
				}
			}
		}
		/// <summary>
		/// Matches LENGTH_DESC_F.
		/// </summary>
		[ValidateStringLength(MaxLength = 25)]
		public virtual  string DescF
		{
			[DebuggerStepThrough]
			get { return MyDHO.DescF; }
			set
			{
				if (DescF != value)
				{
					PrePropertySet("DescF", DescF, value);
					try
					{
						MyDHO.DescF = value;
					}
					finally
					{
						PostPropertySet("DescF", value);
					}
				}
			}
		}
		public virtual  bool Editable
		{
			[DebuggerStepThrough]
			get { return MyDHO.Editable; }
			set
			{
				if (Editable != value)
				{
					PrePropertySet("Editable", Editable, value);
					try
					{
						MyDHO.Editable = value;
					}
					finally
					{
						PostPropertySet("Editable", value);
					}
				}
			}
		}
		public virtual  int ID
		{
			[DebuggerStepThrough]
			get { return MyDHO.ID; }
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
		public virtual  int ModVer
		{
			[DebuggerStepThrough]
			get { return MyDHO.ModVer; }
			set
			{
				if (ModVer != value)
				{
					PrePropertySet("ModVer", ModVer, value);
					try
					{
						MyDHO.ModVer = value;
					}
					finally
					{
						PostPropertySet("ModVer", value);
					}
				}
			}
		}
		#endregion

		#region AutoGenerated methods

		/// <summary>
		/// lock and get next PID number
		/// </summary>
		/// <returns>next PID</returns>
		public override int LockNextPID()
		{
			// Uses the global operation so the PID lock joins the current database operation.
			return PriceListDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}


		/// <summary>
		/// get next PID number
		/// </summary>
		public override int GetNextPID()
		{
			return PriceListDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}


		/// <summary>
		/// check whether company Status record has changed since last query
		/// </summary>
		/// <returns></returns>
		public override bool IsStatusChanged()
		{
			return PriceListDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Overridden from Entity to return new instance of correct entity.
		/// </summary>
		/// <returns></returns>
		public override SimplyEntity CreateInstance()
		{
			return new PriceList();
		}
		// create a DHO of the correct type for this entity
		protected override EntityDHO CreateDHO()
		{
			return new PriceListDHO();
		}

		/// <summary>
		/// reload entity from database using same key
		/// </summary>
		/// <returns></returns>
		public override bool Load()
		{
			// Reloads by the ID held in the DHO; on success PostPropertySet with an empty name
			// signals that all properties may have changed.
			bool result = Load(MyDHO.ID);
			if (result)
			{
				PostPropertySet("", null);
			}
			return result;
		}

		/// <summary>
		/// Same as Load(key) except that child entities are also loaded, so object can be validated.
		/// </summary>
		/// <param name="id">ID Required</param>
		/// <returns></returns>
		public bool LoadWithChildren(int id)
		{
			return LoadWithChildren(new KeyInfo<int>(id));
		}

		public override void RejectChanges()
		{
			base.RejectChanges();
		}


		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			// A copy reset as added must not carry the old key, so ID goes back to 0 before a new
			// one is assigned on save.
			MyDHO.ID = 0;
		}

		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			var fromDiskEntity = fromDisk as PriceList;
			if (fromDiskEntity == null)
			{
				// Anything other than a PriceList, including null, cannot be merged field by field
				// and is reported against the whole entity.
				throw new MergePropertyException("PriceList", "none", this, null);
			}
			object originalValue;
			bool hasOriginalValue;
			hasOriginalValue = GetOriginalFieldValue("Active", out originalValue);
			if (!hasOriginalValue)
			{
				originalValue = Active;
			}
			// Three-way merge: if disk differs from the original and the local value also differs
			// from disk, both sides changed and the merge throws; otherwise the disk value is
			// copied in. Example: original Desc "A", local "B", disk "C" throws; local "A", disk
			// "C" takes "C".
			if (!Equals(originalValue, fromDiskEntity.Active))
			{
				// A local edit that already equals the disk value is no conflict, so that case
				// falls through to the assignment.
				if (hasOriginalValue && !Equals(Active, fromDiskEntity.Active))
				{
					throw new MergePropertyException("PriceList", "Active", Active, fromDiskEntity.Active);
				}
				else
				{
					Active = fromDiskEntity.Active;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("Desc", out originalValue);
			if (!hasOriginalValue)
			{
				originalValue = Desc;
			}
			if (!Equals(originalValue, fromDiskEntity.Desc))
			{
				if (hasOriginalValue && !Equals(Desc, fromDiskEntity.Desc))
				{
					throw new MergePropertyException("PriceList", "Desc", Desc, fromDiskEntity.Desc);
				}
				else
				{
					Desc = fromDiskEntity.Desc;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("DescF", out originalValue);
			if (!hasOriginalValue)
			{
				originalValue = DescF;
			}
			if (!Equals(originalValue, fromDiskEntity.DescF))
			{
				if (hasOriginalValue && !Equals(DescF, fromDiskEntity.DescF))
				{
					throw new MergePropertyException("PriceList", "DescF", DescF, fromDiskEntity.DescF);
				}
				else
				{
					DescF = fromDiskEntity.DescF;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("Editable", out originalValue);
			if (!hasOriginalValue)
			{
				originalValue = Editable;
			}
			if (!Equals(originalValue, fromDiskEntity.Editable))
			{
				if (hasOriginalValue && !Equals(Editable, fromDiskEntity.Editable))
				{
					throw new MergePropertyException("PriceList", "Editable", Editable, fromDiskEntity.Editable);
				}
				else
				{
					Editable = fromDiskEntity.Editable;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("ID", out originalValue);
			if (!hasOriginalValue)
			{
				originalValue = ID;
			}
			if (!Equals(originalValue, fromDiskEntity.ID))
			{
				if (hasOriginalValue && !Equals(ID, fromDiskEntity.ID))
				{
					throw new MergePropertyException("PriceList", "ID", ID, fromDiskEntity.ID);
				}
				else
				{
					ID = fromDiskEntity.ID;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("ModVer", out originalValue);
			if (!hasOriginalValue)
			{
				originalValue = ModVer;
			}
			if (!Equals(originalValue, fromDiskEntity.ModVer))
			{
				// ModVer goes through the same rule as the data fields, so a local change to it
				// that disagrees with disk also throws.
				if (hasOriginalValue && !Equals(ModVer, fromDiskEntity.ModVer))
				{
					throw new MergePropertyException("PriceList", "ModVer", ModVer, fromDiskEntity.ModVer);
				}
				else
				{
					ModVer = fromDiskEntity.ModVer;
				}
			}
			// Runs after every generated field has been merged, so it sees the combined values.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		protected override Entity NewBasedOnCurrent()
		{
			var result = new PriceList();
			// The new instance is loaded from the database with this entity's key, not copied from
			// its in-memory fields.
			result.LoadByKey(DHO.Key);
			return result;
		}

		void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}

		#region static methods

		/// <summary>
		/// Delete all instances of this table - careful!!
		/// </summary>
		/// <returns>number deleted</returns>
		public static int DeleteAll()
		{
			int rowsDeleted = 0;
			try
			{
				// Leaves 0 as the count when the failure is handled outside a transaction.
				rowsDeleted = PriceListDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				// Inside a transaction the error is rethrown so the surrounding save can fail and
				// roll back; outside one it is handled here and the default result is returned.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(e);
			}
			return rowsDeleted;
		}

		/// <summary>
		/// count all instances of this table - no filtering
		/// </summary>
		/// <returns>number counted</returns>
		public static long CountAll()
		{
			long rowCount = 0;
			try
			{
				// Leaves 0 when a database failure is handled outside a transaction, so 0 does not
				// prove the table is empty.
				rowCount = PriceListDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(e);
			}
			return rowCount;
		}

		/// <summary>
		/// check whether any instance of this table exists
		/// </summary>
		/// <returns></returns>
		public static bool DoesAnyExist()
		{
			bool result = false;
			try
			{
				// Leaves false when a database failure is handled outside a transaction.
				result = PriceListDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(e);
			}
			return result;
		}
		/// <summary>
		/// delete the instance with the given ID
		/// </summary>
		public static void Delete(int id)
		{
			try
			{
				// Deletes directly through the DLO with a single key, bypassing entity loading.
				PriceListDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<int>(id) } , ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(e);
			}
		}

		/// <summary>
		/// returns true if entity was loaded
		/// </summary>
		/// <param name="id">ID</param>
		public bool Load(int id)
		{
			// TryLoad reports a missing row as false rather than throwing, so callers can test for
			// existence.
			bool result = TryLoad(new KeyInfo<int>(id));
			if (result)
			{
				PostPropertySet("", null);
			}
			return result;
		}

		public void LoadExists(int id)
		{
			// Unlike Load(int), this uses the base Load with no result check, so the caller
			// expects the row to exist; the change notice is raised regardless.
			Load(new KeyInfo<int>(id));
			PostPropertySet("", null);
		}

		/// <summary>
		/// returns true if an entity with the given ID exists
		/// </summary>
		/// <param name="id">ID</param>
		public static bool DoesExist(int id)
		{
			bool result = false;
			try
			{
				// Leaves false on a handled database failure, the same result as a missing row.
				result = Entity.DoesEntityExist(new KeyInfo<int>(id), PriceListDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(e);
			}
			return result;
		}

		/// <summary>
		/// delete the instances matching the filter
		/// </summary>
		public static void Delete(EntityFilter filter)
		{
			try
			{
				// A broad filter removes every matching row in one call.
				PriceListDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(e);
			}
		}

		#endregion

		#region event handlers

		/// <summary>
		/// This event is raised after a PriceList is saved
		/// If multiple instances of this class are saved in a single TransactionManager.Save()
		/// the event will be raised once for each instance.
		/// </summary>
		public static event SavedEventHandler PriceListSaved
		{
			add
			{
				// Handlers are registered per type, so subscribing here does not hook other entity
				// types' saves.
				Entity.AddStaticSavedEventHandler(value, typeof(PriceList));
			}
			remove
			{
				Entity.RemoveStaticSavedEventHandler(value, typeof(PriceList));
			}
		}

		/// <summary>
		/// This event is raised after a PriceList is deleted inside a transactionmanager save.
		/// The event is raised each time an instance is deleted, even if more than one instance is deleted inside a single transaction.
		/// </summary>
		public static event DeletedEventHandler PriceListDeleted
		{
			add
			{
				Entity.AddStaticDeletedEventHandler(value, typeof(PriceList));
			}
			remove
			{
				Entity.RemoveStaticDeletedEventHandler(value, typeof(PriceList));
			}
		}
		#endregion

		#endregion


	} // end of entity class
} // end of namespace
