/*
 * Represents one record keyed by company, employee and income id that holds a single AmountYTD
 * double. Its values live in an EmpIncomeSumLYDHO, which it reaches through MyDHO. Property
 * setters bracket each change with PrePropertySet and PostPropertySet. Loads, existence checks,
 * counts and deletes go through the EmpIncomeSumLYDLO singleton on the ConnectionManager's
 * GlobalOperation. The static data calls hand a DatabaseException to DomainExceptionHandler,
 * unless a transaction is open, in which case they rethrow it. Merge reconciles this entity with a
 * copy read from disk, field by field.
 */
using System;

namespace Sage.Simply.Domain.Entities
{
	public class EmpIncomeSumLY : SimplyEntity, IEmpIncomeSum, IEmployeeSummary
	{
		public EmpIncomeSumLY() : base()
		{
			// Every constructor sets MergeRule to Overwrite, so any new constructor should set it
			// as well.
			MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.Overwrite;
		}
		
		public EmpIncomeSumLY(Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent,
			 string parentPropertyName) : base(parent, parentPropertyName)
		{
			MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.Overwrite;
		}

		public EmpIncomeSumLY(Sage.DALRONO.RALNONO.Framework.BusinessLogic.ITracksChanges parent,
			 string parentPropertyName, Sage.Simply.DataAccess.EmpIncomeSumLYDHO dho)
			: base(parent, parentPropertyName)
		{
			// SetDHO runs first, so that MyDHO and Key read from the supplied record.
			SetDHO(dho);
			MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.Overwrite;
		}
		/// <summary>
		/// This constructor writes the key fields straight into MyDHO, so no PrePropertySet or
		/// PostPropertySet calls are made for them.
		/// </summary>
		public EmpIncomeSumLY(int compId,
			 int empId,
			 int incomeID)
		{
			MyDHO.CompId = compId;
			MyDHO.EmpId = empId;
			MyDHO.IncomeID = incomeID;
			MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.Overwrite;
		}
		/// <summary>
		/// This is a cast of DHO, so it throws InvalidCastException if DHO holds any other type.
		/// </summary>
		protected Sage.Simply.DataAccess.EmpIncomeSumLYDHO MyDHO
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return (Sage.Simply.DataAccess.EmpIncomeSumLYDHO)DHO; }
		}
		public Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.PySLY1Key> Key
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return (Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.PySLY1Key>)(DHO.Key); }
		}

		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
		{
			get { return Sage.Simply.DataAccess.EmpIncomeSumLYDLO.Instance; }
		}

		// Implementation for Properties
		public virtual int CompId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.CompId; }
			set
			{
				// An unchanged value skips both notifications. PostPropertySet sits in finally, so
				// it still runs if the assignment throws.
				if (CompId != value)
				{
					PrePropertySet("CompId", CompId, value);
					try
					{
						MyDHO.CompId = value;
					}
					finally
					{
						PostPropertySet("CompId", value);
					}
				}
			}
		}
		// Implementation for Properties
		public virtual int EmpId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.EmpId; }
			set
			{
				if (EmpId != value)
				{
					PrePropertySet("EmpId", EmpId, value);
					try
					{
						MyDHO.EmpId = value;
					}
					finally
					{
						PostPropertySet("EmpId", value);
					}
				}
			}
		}
		// Implementation for Properties
		public virtual int IncomeID
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.IncomeID; }
			set
			{
				if (IncomeID != value)
				{
					PrePropertySet("IncomeID", IncomeID, value);
					try
					{
						MyDHO.IncomeID = value;
					}
					finally
					{
						PostPropertySet("IncomeID", value);
					}
				}
			}
		}
		// Implementation for Properties
		public virtual double AmountYTD
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return MyDHO.AmountYTD; }
			set
			{
				// AmountYTD is a double compared with !=, so values that differ only by rounding
				// count as a change. For example, 0.1 + 0.2 against 0.3 would fire both
				// notifications.
				if (AmountYTD != value)
				{
					PrePropertySet("AmountYTD", AmountYTD, value);
					try
					{
						MyDHO.AmountYTD = value;
					}
					finally
					{
						PostPropertySet("AmountYTD", value);
					}
				}
			}
		}
		/// <summary>
		/// The PID calls below all forward to the DLO singleton with the shared GlobalOperation.
		/// </summary>
		public override Int32 LockNextPID()
		{
			return Sage.Simply.DataAccess.EmpIncomeSumLYDLO.Instance.LockNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}
	
		public override Int32 GetNextPID()
		{
			return Sage.Simply.DataAccess.EmpIncomeSumLYDLO.Instance.GetNextPID(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}
	
		public override Boolean IsStatusChanged()
		{
			return Sage.Simply.DataAccess.EmpIncomeSumLYDLO.Instance.IsStatusChanged(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Returns an empty entity built by the default constructor, with the Overwrite merge rule
		/// set.
		/// </summary>
		public override SimplyEntity CreateInstance()
		{
			return new EmpIncomeSumLY();
		}

		
		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO CreateDHO()
		{
			return new Sage.Simply.DataAccess.EmpIncomeSumLYDHO();
		}		
	

		public override bool Load()
		{
			// Reloads using whatever key fields are currently in MyDHO.
			bool success = Load(MyDHO.CompId,
				MyDHO.EmpId,
				MyDHO.IncomeID);
			if (success)
			{
				// An empty property name with a null value is passed to PostPropertySet after a
				// successful load.
				PostPropertySet("", null);
				
			}
			
			return success;
		}

		public bool LoadWithChildren(int compId, int empId, int incomeID)
		{
			// The key parts go in the order compId, empId, incomeID, which is the same order used
			// by Load, Delete and DoesExist.
			Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.PySLY1Key> _key = new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.PySLY1Key>(new Sage.Simply.DataAccess.KeyInfoWrapper.PySLY1Key(compId, empId, incomeID));
			return LoadWithChildren(_key);
		}
		
		public override void RejectChanges()
		{
			base.RejectChanges();
		}
		protected override void ResetAsAddedInternal()
		{
			// The base reset runs first. Then the three key fields are zeroed directly, without
			// change notifications.
			base.ResetAsAddedInternal();
			MyDHO.CompId = 0;
			MyDHO.EmpId = 0;
			MyDHO.IncomeID = 0;
		}

		/// <summary>
		/// For each field, the original value (or the current value when GetOriginalFieldValue
		/// reports none) is compared with the disk value. Example: original 100, local 150, disk
		/// 120 throws a MergePropertyException. Local still 100 with no recorded original takes
		/// 120. Disk 100 keeps the local 150. throwIfMergeRequired is only passed on to
		/// PerformSpecialMerging.
		/// </summary>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			EmpIncomeSumLY diskEntity = fromDisk as EmpIncomeSumLY;
			if (diskEntity == null)
			{
				// A null argument, or one of another type, throws with "none" as the property
				// name.
				throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("EmpIncomeSumLY", "none", this, null);
			}

			object originalValue;
			bool hadOriginalValue;
			
			hadOriginalValue = GetOriginalFieldValue("CompId", out originalValue);
			if (!hadOriginalValue)
			{
				originalValue = CompId;
			}
			// Object.Equals on the boxed ints compares their values, not their references.
			if (!Object.Equals(originalValue, diskEntity.CompId))
			{
				// A conflict needs both a recorded original and a local value that differs from
				// disk. If the local value already matches disk, the assignment below is a no-op.
				if (hadOriginalValue && !Object.Equals(this.CompId, diskEntity.CompId))
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("EmpIncomeSumLY", "CompId", this.CompId, diskEntity.CompId);
				}
				// Assigning through the property, rather than MyDHO, raises the usual change
				// notifications.
				CompId = diskEntity.CompId;
			}
			
			hadOriginalValue = GetOriginalFieldValue("EmpId", out originalValue);
			if (!hadOriginalValue)
			{
				originalValue = EmpId;
			}
			if (!Object.Equals(originalValue, diskEntity.EmpId))
			{
				if (hadOriginalValue && !Object.Equals(this.EmpId, diskEntity.EmpId))
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("EmpIncomeSumLY", "EmpId", this.EmpId, diskEntity.EmpId);
				}
				EmpId = diskEntity.EmpId;
			}
			
			hadOriginalValue = GetOriginalFieldValue("IncomeID", out originalValue);
			if (!hadOriginalValue)
			{
				originalValue = IncomeID;
			}
			if (!Object.Equals(originalValue, diskEntity.IncomeID))
			{
				if (hadOriginalValue && !Object.Equals(this.IncomeID, diskEntity.IncomeID))
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("EmpIncomeSumLY", "IncomeID", this.IncomeID, diskEntity.IncomeID);
				}
				IncomeID = diskEntity.IncomeID;
			}
			
			hadOriginalValue = GetOriginalFieldValue("AmountYTD", out originalValue);
			if (!hadOriginalValue)
			{
				originalValue = AmountYTD;
			}
			if (!Object.Equals(originalValue, diskEntity.AmountYTD))
			{
				if (hadOriginalValue && !Object.Equals(this.AmountYTD, diskEntity.AmountYTD))
				{
					throw new Sage.DALRONO.RALNONO.Framework.DataTypes.MergePropertyException("EmpIncomeSumLY", "AmountYTD", this.AmountYTD, diskEntity.AmountYTD);
				}
				AmountYTD = diskEntity.AmountYTD;
			}
			// Runs only after all four fields have merged without a conflict.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}
		
		protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity NewBasedOnCurrent()
		{
			// The copy is a fresh entity read from storage by this entity's key. It is not a copy
			// of the in-memory values.
			EmpIncomeSumLY entity = new EmpIncomeSumLY();
			entity.LoadByKey(DHO.Key);
			return entity;
		}

		/// <summary>
		/// Loads by a KeyInfo
		/// </summary>
		private void LoadByKey(Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}

		public static int DeleteAll()
		{
			int retVal = 0;
			try
			{
				// If the exception is handled outside a transaction, retVal stays 0.
				retVal = Sage.Simply.DataAccess.EmpIncomeSumLYDLO.Instance.DeleteAll(
				   Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbex)
			{
				// Inside a transaction, the exception is rethrown so that it reaches the code
				// running the transaction, instead of being handled here.
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbex);
			}
			return retVal;
		}

		public static long CountAll()
		{
			long retVal = 0;
			try
			{
				// If the exception is handled outside a transaction, retVal stays 0.
				retVal = Sage.Simply.DataAccess.EmpIncomeSumLYDLO.Instance.CountAll(
				   Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbex)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbex);
			}
			return retVal;
		}

		/// <summary>
		/// See if any exist
		/// </summary>
		public static bool DoesAnyExist()
		{
			bool doesExist = false;
			try
			{
				// If the exception is handled outside a transaction, the result stays false.
				doesExist = Sage.Simply.DataAccess.EmpIncomeSumLYDLO.Instance.DoesAnyExist(
					Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbex)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbex);
			}
			return doesExist;
		}

		/// <summary>
		/// Deletes the record with the given primary key
		/// </summary>
		public static void Delete(int compId,
			 int empId,
			 int incomeID)
		{
			try
			{
				// The single composite key is wrapped in a one-element array for DeleteKeys.
				Sage.Simply.DataAccess.EmpIncomeSumLYDLO.Instance.DeleteKeys(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase[] { new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.PySLY1Key>(new Sage.Simply.DataAccess.KeyInfoWrapper.PySLY1Key(compId, empId, incomeID)) },
				Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbex)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbex);
			}
		}

		/// <summary>
		/// Loads an instance of the EmpIncomeSumLY Entity
		/// </summary>
		public bool Load(int compId,
			 int empId,
			 int incomeID)
		{
			// TryLoad reports failure through its bool result, which is returned as is.
			var success = TryLoad(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.PySLY1Key>(new Sage.Simply.DataAccess.KeyInfoWrapper.PySLY1Key(compId, empId, incomeID)));
			if (success)
			{
				PostPropertySet("", null);
				
			}
			return success;
		}

		public void LoadExists(int compId,
			 int empId,
			 int incomeID)
		{
			// Calls base.Load rather than TryLoad, so no success flag is returned, and
			// PostPropertySet runs unconditionally.
			base.Load(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.PySLY1Key>(new Sage.Simply.DataAccess.KeyInfoWrapper.PySLY1Key(compId, empId, incomeID)));
			PostPropertySet("", null);
		
		}

		public static bool DoesExist(int compId,
			 int empId,
			 int incomeID)
		{
			bool retVal = false;
			try
			{
				// If the exception is handled outside a transaction, retVal stays false.
				retVal = Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.DoesEntityExist(
					new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.PySLY1Key>(new Sage.Simply.DataAccess.KeyInfoWrapper.PySLY1Key(compId, empId, incomeID)),
					Sage.Simply.DataAccess.EmpIncomeSumLYDLO.Instance,
					Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbex)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbex);
			}
			return retVal;
		}

		public static void Delete(Sage.DALRONO.RALNONO.Framework.Common.EntityFilter filter)
		{
			try
			{
				// Deletes every record the filter selects, through the same transaction rule as
				// the other static calls.
				Sage.Simply.DataAccess.EmpIncomeSumLYDLO.Instance.Delete(
					filter,
				Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbex)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbex);
			}
		}

		public static event Sage.DALRONO.RALNONO.Framework.BusinessLogic.SavedEventHandler EmpIncomeSumLYSaved
		{
			add
			{
				// Handlers are stored by the base Entity, keyed on typeof(EmpIncomeSumLY), so they
				// are shared by every instance of this type.
				Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.AddStaticSavedEventHandler(value, typeof(EmpIncomeSumLY));
			}
			remove
			{
				Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.RemoveStaticSavedEventHandler(value, typeof(EmpIncomeSumLY));
			}
		}
		public static event Sage.DALRONO.RALNONO.Framework.BusinessLogic.DeletedEventHandler EmpIncomeSumLYDeleted
		{
			add
			{
				Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.AddStaticDeletedEventHandler(value, typeof(EmpIncomeSumLY));
			}
			remove
			{
				Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.RemoveStaticDeletedEventHandler(value, typeof(EmpIncomeSumLY));
			}
		}

		// Merge-update members the list's UpdateBasedOnMergeUpdate uses.

		/// <summary>The entity of the list with this key, or null when the list holds none.</summary>
		public static EmpIncomeSumLY Get(Sage.DALRONO.RALNONO.Framework.Common.Collections.IKeyedDataList list,
			Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.PySLY1Key> key)
		{
			// The cast throws InvalidCastException if the list holds a different type under that
			// key.
			return (EmpIncomeSumLY)list[key];
		}

		/// <summary>Takes a newer copy of the record (a merged row) as the entity's data.</summary>
		public void RemergeDHO(Sage.Simply.DataAccess.EmpIncomeSumLYDHO dho)
		{
			// Replaces the entity's data without per-property notifications.
			SetDHO(dho);
		}

		/// <summary>Puts the merged entity into the list it was made for, when it is not there yet.</summary>
		public void ISMMergeUpdate()
		{
			// If Parent is not an IList, nothing is added. The Contains check stops the entity
			// from being added twice.
			System.Collections.IList list = Parent as System.Collections.IList;
			if (list != null && !list.Contains(this))
			{
				list.Add(this);
			}
		}
	}
}
