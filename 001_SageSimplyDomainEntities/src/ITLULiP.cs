using System;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;

using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities.Collections;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// This is the entity object that the other layers access.
	/// </summary>
	public class ITLULiP : SimplyEntity
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public ITLULiP() : base()
		{
			MergeRule = TableMergeRule.Undefined;
		}

		/// <summary>
		/// Constructor for embedded objects.
		/// </summary>
		/// <param name="parent">The parent object.</param>
		/// <param name="parentPropertyName">The name of the property from the parent that led to this entity.</param>
		public ITLULiP(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
			MergeRule = TableMergeRule.Undefined;
		}
		
		
		/// <summary>
		/// Constructor for embedded objects.
		/// </summary>
		/// <param name="parent">The parent object.</param>
		/// <param name="parentPropertyName">The name of the property from the parent that led to this entity.</param>
		/// <param name="dho">dho to wrap</param>
		public ITLULiP(
			ITracksChanges parent,
			string parentPropertyName, ITLULiPDHO dho) : base(parent, parentPropertyName)
		{
			SetDHO(dho);
			MergeRule = TableMergeRule.Undefined;
		}
		

		/// <summary>
		/// Constructor that loads this entity from the DB.
		/// </summary>
		/// <param name="iTRecId">iTRecId of the ITLULiP</param>
		/// <param name="lineNumAc">lineNumAc of the ITLULiP</param>
		/// <param name="lineNumPj">lineNumPj of the ITLULiP</param>
		public ITLULiP(int iTRecId, 
			
			short lineNumAc, 
			
			short lineNumPj)  
		{
			// The three key fields are written straight to the DHO, skipping PrePropertySet and
			// PostPropertySet, so setting them is not recorded as a change.
			MyDHO.ITRecId = iTRecId;
			MyDHO.LineNumAc = lineNumAc;
			MyDHO.LineNumPj = lineNumPj;
			MergeRule = TableMergeRule.Undefined;
		}
		#endregion // End of Constructors

		#region Properties
		
		/// <summary>
		///  Gets the MyDHO value.
		/// </summary>
		protected ITLULiPDHO MyDHO
		{
			[DebuggerStepThrough()]
			get
			{
				return (ITLULiPDHO) DHO;
			}
		}
		
		/// <summary>
		///  Gets the Key for this entity
		/// </summary>
		public KeyInfo<ITLULiPKey> Key
		{
			[DebuggerStepThrough()]
			get
			{
				return (KeyInfo<ITLULiPKey>) MyDHO.Key;
			}
		}
		
		/// <summary>
		///  Gets the DLO for this entity.
		/// </summary>
		protected override EntityDLO DLO
		{
			get { return ITLULiPDLO.Instance; }
		}
		#endregion // End of Properties

		/// <summary>
		/// Property for ITRecId
		/// </summary>
		public virtual int ITRecId
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.ITRecId;
			}
			set
			{
				if(ITRecId != value)
				{
					PrePropertySet("ITRecId", ITRecId, value);
					try
					{
						MyDHO.ITRecId = value;
					}
					finally
					{
						PostPropertySet("ITRecId", value);
					}
				}
			}
		}

		/// <summary>
		/// Property for LineNumAc
		/// </summary>
		public virtual short LineNumAc
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.LineNumAc;
			}
			set
			{
				if(LineNumAc != value)
				{
					PrePropertySet("LineNumAc", LineNumAc, value);
					try
					{
						MyDHO.LineNumAc = value;
					}
					finally
					{
						PostPropertySet("LineNumAc", value);
					}
				}
			}
		}

		/// <summary>
		/// Property for LineNumPj
		/// </summary>
		public virtual short LineNumPj
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.LineNumPj;
			}
			set
			{
				if(LineNumPj != value)
				{
					PrePropertySet("LineNumPj", LineNumPj, value);
					try
					{
						MyDHO.LineNumPj = value;
					}
					finally
					{
						PostPropertySet("LineNumPj", value);
					}
				}
			}
		}

		/// <summary>
		/// Property for ProjId
		/// </summary>
		public virtual int ProjId
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.ProjId;
			}
			set
			{
				if(ProjId != value)
				{
					PrePropertySet("ProjId", ProjId, value);
					try
					{
						MyDHO.ProjId = value;
					}
					finally
					{
						PostPropertySet("ProjId", value);
					}
				}
			}
		}

		/// <summary>
		/// Property for Amount
		/// </summary>
		public virtual double Amount
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.Amount;
			}
			set
			{
				if(Amount != value)
				{
					PrePropertySet("Amount", Amount, value);
					try
					{
						MyDHO.Amount = value;
					}
					finally
					{
						PostPropertySet("Amount", value);
					}
				}
			}
		}

		#region Methods
		/// <summary>
		/// This allows objects to lock the next PID for themselves.
		/// </summary>
		/// <returns>Returns the key to use as the PID.</returns>
		public override int LockNextPID()
		{
			// Uses the shared global operation, so the PID lock takes part in whatever operation
			// is current.
			return ITLULiPDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// This allows objects to lock the next PID for themselves.
		/// </summary>
		/// <returns>Returns the key to use as the PID.</returns>
		public override int GetNextPID()
		{
			return ITLULiPDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Returns true if this entity has been changed in some way.
		/// </summary>
		/// <returns>True if this entity has been changed.</returns>
		public override bool IsStatusChanged()
		{
			return ITLULiPDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Creates a "blank" instance with the same tableinfo as this.
		/// </summary>
		/// <returns>A new ITLULiP.</returns>
		public override SimplyEntity CreateInstance()
		{
			ITLULiP newObject = new ITLULiP();
			return newObject;
		}

		/// <summary>
		/// Creates a initial DHO for this entity type.
		/// </summary>
		/// <returns>A new DHO.</returns>
		protected override EntityDHO CreateDHO()
		{
			return new ITLULiPDHO();
		}

		/// <summary>
		/// Loads the ITLULiP with a pk from this.
		/// </summary>
		/// <returns>True if it was found, false otherwise.</returns>
		public override bool Load()
		{
			// Loads with the key parts already held in the DHO, so they must be set before calling
			// this.
			bool returnValue = Load(MyDHO.ITRecId, MyDHO.LineNumAc, MyDHO.LineNumPj);
			if (returnValue)
			{
				// Fires a property-set notice with an empty name and null value only on success,
				// signalling that the whole entity changed rather than one field.
				PostPropertySet(String.Empty, null);
			}
			return returnValue;
		}

		/// <summary>
		/// Loads the ITLULiP using its key while recursively loading children.
		/// </summary>
		/// <param name="iTRecId">ITRecId of the ITLULiP</param>
		/// <param name="lineNumAc">LineNumAc of the ITLULiP</param>
		/// <param name="lineNumPj">LineNumPj of the ITLULiP</param>
		public bool LoadWithChildren(int iTRecId, 
			
			short lineNumAc, 
			
			short lineNumPj)
		{
			return LoadWithChildren(new KeyInfo<ITLULiPKey>(new ITLULiPKey(
			iTRecId, lineNumAc, lineNumPj)));
		}

		/// <summary>
		/// Rejects all changes made to this entity since the last Save.
		/// Discards any newly created entities since the last save.
		/// Any Deleted entities are restored.
		/// Properties on the current instance are replaced with the old values.
		/// </summary>
		public override  void RejectChanges()
		{
			base.RejectChanges();
		}


		/// <summary>
		/// This method resets this entity to be like new.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			// The key parts go back to zero after the base reset so the entity no longer points at
			// its old row and can be saved as a new one.
			MyDHO.ITRecId = 0;
			MyDHO.LineNumAc = 0;
			MyDHO.LineNumPj = 0;
		}

		#region Merge and PerformMerge functions
		/// <summary>
		/// Merges the current instance into the given object.
		/// </summary>
		/// <param name="fromDisk">The object to merge this with.</param>
		/// <param name="throwIfMergeRequired">
		/// Whether we should throw an exception if a merge is required
		/// </param>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			ITLULiP fromDiskObj = fromDisk as ITLULiP;
			if(fromDiskObj == null)
			{
				// A non-ITLULiP or null argument is reported as a merge failure on no particular
				// property rather than a cast error.
				throw new MergePropertyException("ITLULiP", "none", this, null);
			}
			
			bool hasOriginal;
			object originalValue;
			
			hasOriginal = GetOriginalFieldValue("ITRecId", out originalValue);
			
			if(!hasOriginal)
			{
				originalValue = ITRecId;
			}

			// A field counts as changed on disk when the disk value differs from the original
			// value, or from the current value when no original was recorded.
			if(!object.Equals(originalValue, fromDiskObj.ITRecId))
			{
				// Throws only when both sides changed the field to different values. If only disk
				// changed, or both changed it to the same value, the disk value is taken. Example:
				// original 5, local 7, disk 9 throws; original 5, local 5, disk 9 sets 9.
				if(hasOriginal && !object.Equals(ITRecId, fromDiskObj.ITRecId))
				{
					throw new MergePropertyException("ITLULiP", "ITRecId",
						ITRecId, fromDiskObj.ITRecId);
				}
				// Goes through the property setter so the merged value is tracked as a change like
				// any user edit.
				ITRecId = fromDiskObj.ITRecId;
			}
			
			hasOriginal = GetOriginalFieldValue("LineNumAc", out originalValue);
			
			if(!hasOriginal)
			{
				originalValue = LineNumAc;
			}

			if(!object.Equals(originalValue, fromDiskObj.LineNumAc))
			{
				if(hasOriginal && !object.Equals(LineNumAc, fromDiskObj.LineNumAc))
				{
					throw new MergePropertyException("ITLULiP", "LineNumAc",
						LineNumAc, fromDiskObj.LineNumAc);
				}
				LineNumAc = fromDiskObj.LineNumAc;
			}
			
			hasOriginal = GetOriginalFieldValue("LineNumPj", out originalValue);
			
			if(!hasOriginal)
			{
				originalValue = LineNumPj;
			}

			if(!object.Equals(originalValue, fromDiskObj.LineNumPj))
			{
				if(hasOriginal && !object.Equals(LineNumPj, fromDiskObj.LineNumPj))
				{
					throw new MergePropertyException("ITLULiP", "LineNumPj",
						LineNumPj, fromDiskObj.LineNumPj);
				}
				LineNumPj = fromDiskObj.LineNumPj;
			}
			
			hasOriginal = GetOriginalFieldValue("ProjId", out originalValue);
			
			if(!hasOriginal)
			{
				originalValue = ProjId;
			}

			if(!object.Equals(originalValue, fromDiskObj.ProjId))
			{
				if(hasOriginal && !object.Equals(ProjId, fromDiskObj.ProjId))
				{
					throw new MergePropertyException("ITLULiP", "ProjId",
						ProjId, fromDiskObj.ProjId);
				}
				ProjId = fromDiskObj.ProjId;
			}
			
			hasOriginal = GetOriginalFieldValue("Amount", out originalValue);
			
			if(!hasOriginal)
			{
				originalValue = Amount;
			}

			// Amount is a double compared with object.Equals, so a difference in the last bit
			// counts as a change and can raise a conflict.
			if(!object.Equals(originalValue, fromDiskObj.Amount))
			{
				if(hasOriginal && !object.Equals(Amount, fromDiskObj.Amount))
				{
					throw new MergePropertyException("ITLULiP", "Amount",
						Amount, fromDiskObj.Amount);
				}
				Amount = fromDiskObj.Amount;
			}
			// Runs after all five fields are merged, so any extra merging sees the updated values;
			// a throw on an earlier field skips it.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}
		#endregion

		/// <summary>
		/// Creates a new ITLULiP based on the lastest copy of this on disk.
		/// </summary>
		/// <returns>New copy of the ITLULiP</returns>
		protected override Entity NewBasedOnCurrent()
		{
			ITLULiP newBasedOnCurrent = new ITLULiP();
			// Loads by this entity's current DHO key, so the new copy reflects the stored row and
			// not the unsaved in-memory values.
			newBasedOnCurrent.LoadByKey(DHO.Key);
			return newBasedOnCurrent;
		}
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}


		#endregion

		#region Static Methods

		#region Instance Existence functions

		/// <summary>
		/// Deletes all ITLULiP entities from the database.
		/// </summary>
		/// <returns>The number of ITLULiP entities deleted.</returns>
		public static int DeleteAll()
		{
			int retValue = 0;
			try
			{
				retValue = ITLULiPDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException de)
			{
				// Inside a transaction the error is rethrown so the caller can abort the
				// transaction; outside one it is handled here and the method returns 0.
				if(SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException( de);
			}
			return retValue;
		}

		/// <summary>
		/// Counts the ITLULiP entities in the database.
		/// </summary>
		/// <returns>The number of ITLULiP entities in the database.</returns>
		public static long CountAll()
		{
			long retValue = 0;
			try
			{
				// On a handled database error outside a transaction this returns 0, which reads
				// the same as an empty table.
				retValue = ITLULiPDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException de)
			{
				if(SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException( de);
			}
			return retValue;
		}
		#endregion

		#region DoesAnyExist functions

		/// <summary>
		/// Checks the database to see if instance entity exists.
		/// </summary>
		/// <returns>True if the ITLULiP exists in the database, false otherwise.</returns>
		public static bool DoesAnyExist()
		{
			bool retValue = false;
			try
			{
				// On a handled database error outside a transaction this returns false, the same
				// as an empty table.
				retValue = ITLULiPDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException de)
			{
				if(SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException( de);
			}
			return retValue;
		}

		#endregion

		#region Delete functions
		/// <summary>
		/// Deletes a ITLULiP using its key.
		/// </summary>
		/// <param name="iTRecId">ITRecId of the ITLULiP</param>
		/// <param name="lineNumAc">LineNumAc of the ITLULiP</param>
		/// <param name="lineNumPj">LineNumPj of the ITLULiP</param>
		public static void Delete(int iTRecId, 
			
			short lineNumAc, 
			
			short lineNumPj)
		{
			try
			{
				// Deletes a single row chosen by all three key parts; a key with no matching row
				// is passed to the DLO unchanged.
				ITLULiPDLO.Instance.DeleteKeys(
					new KeyInfoBase[]{
                        new KeyInfo<ITLULiPKey>(new ITLULiPKey(
						iTRecId, 
						lineNumAc,
						lineNumPj))}, ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException de)
			{
				if(SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(de);
			}
		}

		#endregion

		#region Load functions

		/// <summary>
		/// Loads this using the given pk.
		/// </summary>
		/// <param name="iTRecId">ITRecId of the ITLULiP</param>
		/// <param name="lineNumAc">LineNumAc of the ITLULiP</param>
		/// <param name="lineNumPj">LineNumPj of the ITLULiP</param>
		/// <returns>True if the ITLULiP was found, False if it wasn't.</returns>
		public bool Load(int iTRecId, 
			
			short lineNumAc, 
			
			short lineNumPj)
		{
			// TryLoad reports a missing row as false instead of throwing.
			bool value = TryLoad(new KeyInfo<ITLULiPKey>(new ITLULiPKey(iTRecId, 
				lineNumAc,
				lineNumPj)));
			if (value)
			{
				PostPropertySet(String.Empty, null);
			}
			return value;
		}

		/// <summary>
		/// Loads the ITLULiP using its key.
		/// </summary>
		/// <param name="iTRecId">ITRecId of the ITLULiP</param>
		/// <param name="lineNumAc">LineNumAc of the ITLULiP</param>
		/// <param name="lineNumPj">LineNumPj of the ITLULiP</param>
		public void LoadExists(int iTRecId, 
			
			short lineNumAc, 
			
			short lineNumPj)
		{
			// Unlike Load, this uses the base Load, which may throw when the row is missing, and
			// the change notice is sent regardless of the result.
			Load(new KeyInfo<ITLULiPKey>(new ITLULiPKey(iTRecId, 
				lineNumAc,
				lineNumPj)));
			PostPropertySet(String.Empty, null);
		}
		#endregion

		#region DoesExist functions

		/// <summary>
		/// Checks the database to see if an entity exists.
		/// </summary>
		/// <param name="iTRecId">iTRecId of the ITLULiP</param>
		/// <param name="lineNumAc">lineNumAc of the ITLULiP</param>
		/// <param name="lineNumPj">lineNumPj of the ITLULiP</param>
		/// <returns>True if the ITLULiP exists in the database, false otherwise.</returns>
		public static bool DoesExist(
			int iTRecId, 
			
			short lineNumAc, 
			
			short lineNumPj)
		{
			bool retValue = false;
			try
			{
				// On a handled database error outside a transaction the result stays false, so
				// "not found" and "lookup failed" look alike.
				retValue = ITLULiP.DoesEntityExist(new 
					KeyInfo<ITLULiPKey>(new ITLULiPKey(iTRecId, 
					lineNumAc,
					lineNumPj)),
					ITLULiPDLO.Instance,
					ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException de)
			{
				if(SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException( de);
			}
			return retValue;
		}
		#endregion

		#region Filter Delete

		/// <summary>
		/// Deletes a group of ITLULiP restricted by the given filter.
		/// </summary>
		/// <param name="filter">A description of which ITLULiP to delete.</param>
		public static void Delete(EntityFilter filter)
		{
			// The filter decides which rows go; a filter that matches everything removes all rows
			// as DeleteAll would.
			try
			{
                ITLULiPDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException de)
			{
				if(SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException( de);
			}
		}

		#endregion

		#endregion

		#region Static Events
		#region Static Event Management
			/// <summary>
			/// Handlers are registered against the ITLULiP type, not an instance, so they fire for
			/// saves of every ITLULiP and must be removed to avoid leaks.
			/// </summary>
			public static event SavedEventHandler ITLULiPSaved
			{
				add
				{
					Entity.AddStaticSavedEventHandler(value, typeof(ITLULiP));
				}
				remove
				{
					Entity.RemoveStaticSavedEventHandler(value, typeof(ITLULiP));
				}
			}	
		
			/// <summary>
			/// Registered per type like ITLULiPSaved, so one handler sees every ITLULiP deletion
			/// until it is removed.
			/// </summary>
			public static event DeletedEventHandler ITLULiPDeleted
			{
				add
				{
					Entity.AddStaticDeletedEventHandler(value, typeof(ITLULiP));
				}
				remove
				{
					Entity.RemoveStaticDeletedEventHandler(value, typeof(ITLULiP));
				}
			}		
		#endregion
		#endregion
    }
}
