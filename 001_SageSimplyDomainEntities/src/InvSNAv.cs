namespace Sage.Simply.Domain.Entities
{
	using System;

	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.DataTypes;
	using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;

	using Sage.Simply.DataAccess;
	using Sage.Simply.DataAccess.KeyInfoWrapper;
	using Sage.Simply.DataAccess.Collections;

	using global::Simply.Domain.Utility;

	/// <summary>
	/// A class which represents an InvSNAv object.
	/// </summary>
	public  class InvSNAv : SimplyEntity
	{
		/// <summary>
		/// Upper bound on SerialNum length, enforced through the ValidateStringLength attribute on
		/// that property.
		/// </summary>
		public const int LENGTH_SERIAL_NUM = 52;


		/// <summary>
		/// Constructs a new InvSNAv object.
		///<p>
		/// To retrieve an existing object from the database, use one of the following methods: 
		/// <ul>
		/// <li> <see cref="LoadExists(System.Int32,System.String)">LoadExists</see> (inventId,serialNum)  if the object is known to exist in the database.</li>
		/// <li> <see cref="Load(System.Int32,System.String)">Load</see> (inventId,serialNum)  if the object MIGHT exist in the database.</li>
		/// </ul>
		/// </p>
		/// </summary>
		public InvSNAv() : base()
		{
			// Every constructor sets the same merge rule, so instances built any way reconcile
			// with stored records alike.
			MergeRule = TableMergeRule.BusinessAuthority; ;
		}
		/// <summary>
		/// Constructs a child InvSNAv object intended to be added to a collection.
		/// </summary>
		/// <param name="parent">The collection to which the object belongs</param>
		/// <param name="parentPropertyName">The property in the parent collection that represents the list</param>
		public InvSNAv(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
			MergeRule = TableMergeRule.BusinessAuthority; ;
		}

		/// <summary>
		/// Wraps an existing DHO, as a list does when turning query results into entities; the DHO
		/// is attached before the merge rule is set.
		/// </summary>
		public InvSNAv(ITracksChanges parent, string parentPropertyName, InvSNAvDHO dho) : base(parent, parentPropertyName)
		{
			SetDHO(dho);
			MergeRule = TableMergeRule.BusinessAuthority; ;
		}

		/// <summary>
		/// Writes the key fields straight to the DHO, bypassing the property setters, so building
		/// an entity for a given key records no property changes.
		/// </summary>
		public InvSNAv(int inventId, string serialNum)
		{
			this.MyDHO.InventId = inventId;
			this.MyDHO.SerialNum = serialNum;
			MergeRule = TableMergeRule.BusinessAuthority;
		}

		/// <summary>
		/// Returns the DHO used by this entity in its current state.
		/// </summary>
		protected InvSNAvDHO MyDHO
		{
			get
			{
				return (InvSNAvDHO)this.DHO;
			}
		}

		/// <summary>
		/// Returns the key this entity is currently using to access data.
		/// </summary>
		public new KeyInfo<InvSNAvKey> Key
		{
			get
			{
				// Casts to the typed key; InventId and SerialNum together form the key used by
				// Load, Delete and DoesExist.
				return (KeyInfo<InvSNAvKey>)this.MyDHO.Key;
			}
		}

		/// <summary>
		/// Returns a DLO with which instances of this entity can interact.
		/// </summary>
		protected override EntityDLO DLO
		{
			get
			{
				return InvSNAvDLO.Instance;
			}
		}	

	
		/// <summary>
		/// The InventId property. The underlying database information, if any exists, is not
		/// available until this entity is persisted.
		/// </summary>
		public virtual int InventId
		{
			get
			{
				return this.MyDHO.InventId;
			}
			set
			{
				// Equal values return early, so no change is recorded and no notification is
				// raised.
				if ( this.InventId != value )
				{
					this.PrePropertySet("InventId", this.InventId, value);
					try
					{
						this.MyDHO.InventId = value;
					}
					finally
					{
						this.PostPropertySet("InventId", value);
					}
				}
			}
		}

		/// <summary>
		/// The SerialNum property. The underlying database information, if any exists, is not
		/// available until this entity is persisted.
		/// </summary>
		[ValidateStringLength(MaxLength = InvSNAv.LENGTH_SERIAL_NUM)]
		public virtual string SerialNum
		{
			get
			{
				return this.MyDHO.SerialNum;
			}
			set
			{
				// Uses string equality, so reassigning an equal serial number is not treated as a
				// change.
				if ( this.SerialNum != value )
				{
					this.PrePropertySet("SerialNum", this.SerialNum, value);
					try
					{
						this.MyDHO.SerialNum = value;
					}
					finally
					{
						this.PostPropertySet("SerialNum", value);
					}
				}
			}
		}

		/// <summary>
		/// The InvSNumId property. The underlying database information, if any exists, is not
		/// available until this entity is persisted.
		/// </summary>
		public virtual int InvSNumId
		{
			get
			{
				return this.MyDHO.InvSNumId;
			}
			set
			{
				if ( this.InvSNumId != value )
				{
					this.PrePropertySet("InvSNumId", this.InvSNumId, value);
					try
					{
						this.MyDHO.InvSNumId = value;
					}
					finally
					{
						this.PostPropertySet("InvSNumId", value);
					}
				}
			}
		}

		/// <summary>
		/// The Status property. The underlying database information, if any exists, is not
		/// available until this entity is persisted.
		/// </summary>
		public virtual short Status
		{
			get
			{
				return this.MyDHO.Status;
			}
			set
			{
				if ( this.Status != value )
				{
					this.PrePropertySet("Status", this.Status, value);
					try
					{
						this.MyDHO.Status = value;
					}
					finally
					{
						this.PostPropertySet("Status", value);
					}
				}
			}
		}

		/// <summary>
		/// The BOM property. The underlying database information, if any exists, is not
		/// available until this entity is persisted.
		/// </summary>
		public virtual bool BOM
		{
			get
			{
				return this.MyDHO.BOM;
			}
			set
			{
				if ( this.BOM != value )
				{
					this.PrePropertySet("BOM", this.BOM, value);
					try
					{
						this.MyDHO.BOM = value;
					}
					finally
					{
						this.PostPropertySet("BOM", value);
					}
				}
			}
		}



		/// <summary>
		/// Locks the record in the database reserving a PID that this entity can subsequently be saved under.
		/// </summary>
		/// <returns>PID</returns>
		public override int LockNextPID()
		{
			return InvSNAvDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Returns a PID that this entity can subsequently be saved under.
		/// </summary>
		/// <returns>PID</returns>
		public override int GetNextPID()
		{
			return InvSNAvDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Determines whether this entity's state has been set to in active or removed.
		/// </summary>
		/// <returns>true of the state has so changed</returns>
		public override bool IsStatusChanged()
		{
			return InvSNAvDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Creates a new instance of the entity without any knowledge of this one (e.g. load state, visual representation state).
		/// </summary>
		/// <returns>a new instance</returns>
		public override SimplyEntity CreateInstance()
		{
			return new InvSNAv();
		}

		protected override EntityDHO CreateDHO()
		{
			return new InvSNAvDHO();
		}

		public override bool Load()
		{
			// Reloads by the key currently held in the DHO; the notification below fires only when
			// a record was found.
			bool bLoaded = this.Load(this.MyDHO.InventId, this.MyDHO.SerialNum);
			if (bLoaded)
			{
				PostPropertySet("", null);
			}
			return bLoaded;
		}



		public bool LoadWithChildren(int inventId, string serialNum)
		{
			return LoadWithChildren(new KeyInfo<InvSNAvKey>(new InvSNAvKey(inventId,serialNum)));
		}


		/// <summary>
		/// Resets the entity's internal state to indicate that no changes have so far been made
		/// and that it has not been persisted to the database.
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		/// <summary>
		/// After the base reset, the key fields are cleared to 0 and an empty serial number, so a
		/// reused entity cannot keep the old record's key.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();

			this.MyDHO.InventId = 0;
			this.MyDHO.SerialNum = String.Empty;
		}

		/// <summary>
		/// Three-way merge per field: "original" is the tracked pre-edit value, or the current
		/// value when none is tracked.
		/// </summary>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// Example: original 5, current 7, disk 9 throws. Original 5, current 5, disk 9 takes
			// 9. Current 9, disk 9 takes 9 with no conflict.
			InvSNAv fromDiskEntity = fromDisk as InvSNAv;
			if (fromDiskEntity == null)
			{
				// A source that is not an InvSNAv is reported with the field name "none", before
				// any field is touched.
				throw new MergePropertyException("InvSNAv", "none", this, null);
			}

			// InventId
			object original = null;
			bool hasOriginal = GetOriginalFieldValue("InventId", out original);
			if (!hasOriginal)
			{
				original = InventId;
			}

			if (!Object.Equals(original, fromDiskEntity.InventId))
			{
				// Without a tracked original no conflict is possible, and the disk value always
				// wins.
				if (hasOriginal && !Object.Equals(InventId, fromDiskEntity.InventId))
				{
					throw new MergePropertyException("InvSNAv", "InventId", InventId, fromDiskEntity.InventId);
				}
				// Assigned through the property, so the merge itself goes through change tracking
				// like any edit.
				InventId = fromDiskEntity.InventId;
			}

			// SerialNum
			original = null;
			hasOriginal = GetOriginalFieldValue("SerialNum", out original);
			if (!hasOriginal)
			{
				original = SerialNum;
			}

			if (!Object.Equals(original, fromDiskEntity.SerialNum))
			{
				if (hasOriginal && !Object.Equals(SerialNum, fromDiskEntity.SerialNum))
				{
					throw new MergePropertyException("InvSNAv", "SerialNum", SerialNum, fromDiskEntity.SerialNum);
				}
				SerialNum = fromDiskEntity.SerialNum;
			}

			// InvSNumId
			original = null;
			hasOriginal = GetOriginalFieldValue("InvSNumId", out original);
			if (!hasOriginal)
			{
				original = InvSNumId;
			}

			if (!Object.Equals(original, fromDiskEntity.InvSNumId))
			{
				if (hasOriginal && !Object.Equals(InvSNumId, fromDiskEntity.InvSNumId))
				{
					throw new MergePropertyException("InvSNAv", "InvSNumId", InvSNumId, fromDiskEntity.InvSNumId);
				}
				InvSNumId = fromDiskEntity.InvSNumId;
			}

			// Status
			original = null;
			hasOriginal = GetOriginalFieldValue("Status", out original);
			if (!hasOriginal)
			{
				original = Status;
			}

			if (!Object.Equals(original, fromDiskEntity.Status))
			{
				if (hasOriginal && !Object.Equals(Status, fromDiskEntity.Status))
				{
					throw new MergePropertyException("InvSNAv", "Status", Status, fromDiskEntity.Status);
				}
				Status = fromDiskEntity.Status;
			}

			// BOM
			original = null;
			hasOriginal = GetOriginalFieldValue("BOM", out original);
			if (!hasOriginal)
			{
				original = BOM;
			}

			if (!Object.Equals(original, fromDiskEntity.BOM))
			{
				if (hasOriginal && !Object.Equals(BOM, fromDiskEntity.BOM))
				{
					throw new MergePropertyException("InvSNAv", "BOM", BOM, fromDiskEntity.BOM);
				}
				BOM = fromDiskEntity.BOM;
			}
		
			// Runs only when every field merged without a conflict.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}



		protected override Entity NewBasedOnCurrent()
		{
			// Builds a separate instance freshly loaded from storage under the same key, without
			// this entity's pending edits.
			InvSNAv entity = new InvSNAv();
			entity.LoadByKey(DHO.Key);
			return entity;
		}

		private void LoadByKey(KeyInfoBase keyInfo)
		{
			this.Load(keyInfo);
		}

		/// <summary>
		/// Deletes all entities of type InvSNAv.
		/// </summary>
		/// <returns>the number of entities deleted</returns>
		public static int DeleteAll()
		{
			int count = 0;

			try
			{
				// Static operations share one pattern. Inside a transaction a DatabaseException is
				// rethrown, so the enclosing transaction sees the failure. Outside one it is
				// passed to the domain handler and the default (0, false or nothing) is returned.
				count = InvSNAvDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException databaseException)
			{
				// Outside a transaction a failed delete returns 0, indistinguishable from deleting
				// nothing.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;

				DomainExceptionHandler.HandleException(databaseException);
			}

			return count;
		}

		/// <summary>
		/// Returns the number of InvSNAv entities.
		/// </summary>
		/// <returns>the number of entities</returns>
		public static long CountAll()
		{
			long count = 0;

			try
			{
				count = InvSNAvDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException databaseException)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;

				DomainExceptionHandler.HandleException(databaseException);
			}

			return count;
		}

		/// <summary>
		/// Determines whether any InvSNAv entities exist.
		/// </summary>
		/// <returns>true if one does</returns>
		public static bool DoesAnyExist()
		{
			bool exists = false;

			try
			{
				exists = InvSNAvDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException databaseException)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;

				DomainExceptionHandler.HandleException(databaseException);
			}
			return exists;
		}

		/// <summary>
		/// Deletes the entity with the InventId and SerialNum specified.
		/// </summary>
		/// <param name="inventId">The InventId portion of the key</param>
		/// <param name="serialNum">The SerialNum portion of the key</param>
		public static void Delete(int inventId, string serialNum)
		{
			try
			{
				// Deletes by key without loading the entity first.
				InvSNAvDLO.Instance.DeleteKeys(new KeyInfoBase[]{new KeyInfo<InvSNAvKey>(new InvSNAvKey(inventId, serialNum))}, ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException databaseException)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;

				DomainExceptionHandler.HandleException(databaseException);
			}
		}

		/// <summary>
		/// Checks for the existence of this entity and if it does exist
		/// updates this entity to its state in the database. If the entity does not exist
		/// in the database, the method returns false.
		/// </summary>
		/// <param name="inventId">This entity's InventId value</param>
		/// <param name="serialNum">This entity's SerialNum value</param>
		/// <returns>true if the entity exists and it is loaded; false otherwise</returns>
		public bool Load(int inventId, string serialNum)
		{
			// TryLoad reports a missing record as false; the change notification fires only on
			// success.
			bool bLoaded = TryLoad(new KeyInfo<InvSNAvKey>(new InvSNAvKey(inventId, serialNum)));
			if (bLoaded)
			{
				PostPropertySet("", null);
			}
			return bLoaded;
		}
		
		/// <summary>
		/// Checks for the existence of this entity and assumes that it exists.
		/// </summary>
		/// <param name="inventId">This entity's InventId value</param>
		/// <param name="serialNum">This entity's SerialNum value</param>
		public void LoadExists(int inventId, string serialNum)
		{
			// Unlike Load(inventId, serialNum), this assumes the record exists and raises the
			// notification unconditionally.
			this.Load(new KeyInfo<InvSNAvKey>(new InvSNAvKey(inventId, serialNum)));
			PostPropertySet("", null);
		}

		/// <summary>
		/// Determines whether the entity with the given keys exists in the database.
		/// </summary>
		/// <param name="inventId">This entity's InventId value</param>
		/// <param name="serialNum">This entity's SerialNum value</param>
		/// <returns>true of the entity exists</returns>
		public static bool DoesExist(int inventId, string serialNum)
		{
			bool entityExists = false;

			try
			{
				// Returns false both when the record is absent and when a database error is
				// handled outside a transaction.
				entityExists = Entity.DoesEntityExist(new KeyInfo<InvSNAvKey>(new InvSNAvKey(inventId, serialNum)), InvSNAvDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException databaseException)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;

				DomainExceptionHandler.HandleException(databaseException);
			}

			return entityExists;
		}

		/// <summary>
		/// Deletes all entities using the filter parameter.
		/// </summary>
		/// <param name="filter">Defines which entities to delete.</param>
		public static void Delete(EntityFilter filter)
		{
			try
			{
				InvSNAvDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch(DatabaseException databaseException)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;

				DomainExceptionHandler.HandleException(databaseException);
			}
		}

		/// <summary>
		/// Defines the event that should be handled whenever one of this type's objects is saved.
		/// </summary>
		public static event SavedEventHandler InvSNAvSaved
		{
			add
			{
				// Handlers are registered per type rather than per instance, so one subscription
				// covers saves of every InvSNAv.
				Entity.AddStaticSavedEventHandler(value, typeof(InvSNAv));
			}
			remove
			{
				Entity.RemoveStaticSavedEventHandler(value, typeof(InvSNAv));
			}
		}


		/// <summary>
		/// Defines the event that should be handled whenever one of this type's objects is deleted.
		/// </summary>
		public static event DeletedEventHandler InvSNAvDeleted
		{
			add
			{
				Entity.AddStaticDeletedEventHandler(value, typeof(InvSNAv));
			}
			remove
			{
				Entity.RemoveStaticDeletedEventHandler(value, typeof(InvSNAv));
			}
		}
}

}
