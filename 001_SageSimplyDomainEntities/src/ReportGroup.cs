namespace Sage.Simply.Domain.Entities
{
	using System;
	using System.Diagnostics;
	using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataTypes;
	using global::Simply.Domain.Utility;
	using Sage.Simply.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.Common.Collections;
	
	/// <summary>
	/// The domain entity ReportGroup, which operates on a ReportGroup. 
	/// </summary>
	public class ReportGroup : SimplyEntity
	{
		/// <summary>Constant representing MaxStringLength for ReportGroup.Name</summary>
		public const int LENGTH_NAME = 35;
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ReportGroup"/> class.
		/// </summary>
		public ReportGroup()
		{
			// Every constructor sets the standard merge rule, so each instance takes part in Merge
			// the same way however it is created.
			this.MergeRule = TableMergeRule.Standard;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ReportGroup"/> class.
		/// </summary>
		/// <param name='parent'>The parent business object of this entity.</param>
		/// <param name='parentPropertyName'>The corresponding business object
		/// property for the 'Parent' parameter.</param>		
		public ReportGroup(ITracksChanges parent, String parentPropertyName) : base(parent, parentPropertyName) 
		{
			this.MergeRule = TableMergeRule.Standard;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ReportGroup"/> class.
		/// </summary>
		/// <param name='parent'>The parent business object of this entity.</param>		
		/// <param name='parentPropertyName'>The corresponding business object
		/// property for the 'Parent' parameter.</param>
		/// <param name='dho'>Associated DHO object.</param>	
		public ReportGroup(ITracksChanges parent, String parentPropertyName, ReportGroupDHO dho) : base(parent, parentPropertyName)
		{
			// The supplied DHO is attached first, so this entity reads and writes the row data the
			// list already holds.
			SetDHO(dho);
			this.MergeRule = TableMergeRule.Standard;
		}

		#region Unique Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ReportGroup" /> class.
		/// </summary>
		/// <param name="id">The id.</param>
		public ReportGroup(int id)
		{
			// Only the key is set here; UserId and Name stay at their defaults until Load() reads
			// the row for this ID.
			MyDHO.ID = id;
			this.MergeRule = TableMergeRule.Standard;
		}

		#endregion
		
		/// <summary>
		/// Typed access to the DHO class member.
		/// </summary>
		protected ReportGroupDHO MyDHO
		{
			[DebuggerStepThrough()]
			get
			{
				// The cast throws if the base DHO is not a ReportGroupDHO. CreateDHO and the DHO
				// constructor are what supply that type.
				return (ReportGroupDHO)base.DHO;
			}
		}

		/// <summary>
		/// Gets the unique key identifying an instance in the database.
		/// </summary>
		public KeyInfo<Int32> Key
		{
			[DebuggerStepThrough()]
			get
			{
				return (KeyInfo<Int32>)MyDHO.Key;
			}
		}

		/// <summary>
		/// Protected member access to the DLO instance for this entity.
		/// </summary>
		protected override EntityDLO DLO
		{
			get
			{
				return ReportGroupDLO.Instance;
			}
		}

		#region Properties
		
		/// <summary>
		/// The ID field.
		/// (computed) integer(32)
		///</summary>
		virtual public Int32 ID
		{
			[DebuggerStepThrough()]
			get { return MyDHO.ID; }
			set	
			{
				// Assigning an equal value returns early, so no PrePropertySet or PostPropertySet
				// notification fires for it.
				if (this.ID != value)
				{
					this.PrePropertySet("ID", this.ID, value);
					try
					{
						MyDHO.ID = value;
					}
					finally
					{
						// PostPropertySet sits in finally so that it always pairs with
						// PrePropertySet, even when the DHO assignment throws.
						this.PostPropertySet("ID", value);
					}
				}
			}
		}
		
		/// <summary>
		/// The UserId field.
		/// integer(32)
		///</summary>
		virtual public Int32 UserId
		{
			[DebuggerStepThrough()]
			get { return MyDHO.UserId; }
			set	
			{
				if (this.UserId != value)
				{
					this.PrePropertySet("UserId", this.UserId, value);
					try
					{
						MyDHO.UserId = value;
					}
					finally
					{
						this.PostPropertySet("UserId", value);
					}
				}
			}
		}
		
		/// <summary>
		/// The Name field.
		///</summary>
		[ValidateStringLength(MaxLength=35)]
		virtual public String Name
		{
			[DebuggerStepThrough()]
			get { return MyDHO.Name; }
			// The length is not checked here. The ValidateStringLength attribute enforces 35,
			// which must stay equal to LENGTH_NAME when either is changed.
			set	
			{
				if (this.Name != value)
				{
					this.PrePropertySet("Name", this.Name, value);
					try
					{
						MyDHO.Name = value;
					}
					finally
					{
						this.PostPropertySet("Name", value);
					}
				}
			}
		}


		#endregion

		#region Unique Behaviors

		/// <summary>Calls the stored procedure "LOCK NEXT PID"</summary>
		public override int LockNextPID()
		{
			return ReportGroupDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>Gets the next PID for this entity type</summary>
		public override int GetNextPID()
		{
			return ReportGroupDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>Determines whether the 'Status' columns have changed in any records</summary>
		public override bool IsStatusChanged()
		{
			return ReportGroupDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

		#endregion

		#region EntityBase Overrides

		/// <summary>Factory method</summary>
		public override SimplyEntity CreateInstance()
		{
			ReportGroup entity = new ReportGroup();
			return entity;
		}
		
		/// <summary>
		/// Create a new DHO for this entity type.
		/// </summary>
		/// <returns>A new ReportGroupDHO</returns>
		protected override EntityDHO CreateDHO()
		{
			return new ReportGroupDHO();
		}

		/// <summary>
		/// Load the entity using keys that are already set in the DHO.
		/// </summary>
		public override bool Load()
		{
			// Load(int) already calls PostPropertySet on success, so a successful Load() raises
			// that notification twice.
			bool success = this.Load(MyDHO.ID);
			if (success)
			{
				this.PostPropertySet(String.Empty, null);
			}
			return success;
		}

 		/// <summary>
		/// Loads this instance with children.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <returns></returns>
		public bool LoadWithChildren(int id)
		{
			return this.LoadWithChildren(new KeyInfo<Int32>(id));
		}

		/// <summary>
		/// Rejects any changes made to this entity.
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();
		}
		
		/// <summary>
		/// Resets the DHO identity fields.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			// The identity is zeroed so that the entity no longer carries the key of the row it
			// was built from.
			MyDHO.ID = 0;
		}
		
		/// <summary>
	 	/// Merges the data in a new entity into this entity.
		/// </summary>
		/// <param name="fromDisk">The new entity.</param>
		/// <param name="throwIfMergeRequired">
		/// True to just throw an exception on the merge of this
		/// entity if a merge is required.  True to do the merge
		/// on this entity if a merge is required.
		/// </param>
		public override void Merge(Object fromDisk, bool throwIfMergeRequired)		
		{
			// A null argument or one of another type fails the cast and throws, with "none" as the
			// property name.
			ReportGroup fromDiskReportGroup = fromDisk as ReportGroup;
			if (fromDiskReportGroup == null)
			{
				throw new MergePropertyException("ReportGroup", "none", this, null);
			}
			
			object origValue;
			bool origExists;
				
			// For each field, the recorded original (or the current value if none was recorded) is
			// compared with the disk value. If disk differs and the local value was also edited,
			// the merge throws; otherwise the disk value is taken. For example, with original "A",
			// current "B" and disk "C", Name throws; with current "A", Name becomes "C".
			origExists = base.GetOriginalFieldValue("ID", out origValue);
			
			if (!origExists)
			{
				// With no original recorded, the field counts as unedited, so a differing disk
				// value is always applied.
				origValue = this.ID;
			}
			
			if (!Object.Equals(origValue, fromDiskReportGroup.ID))
			{
				// Property not updated, but changed on disk
				if (origExists && !Object.Equals(this.ID, fromDiskReportGroup.ID))
				{
					// Current is different, throw merge exception
					throw new MergePropertyException("ReportGroup", "ID", this.ID, fromDiskReportGroup.ID);
				}
				// Current is the same as the original, apply the new value
				this.ID = fromDiskReportGroup.ID;
			}
			// Fields merge in the order ID, UserId, Name. A conflict on a later field throws after
			// earlier fields were already overwritten.
			origExists = base.GetOriginalFieldValue("UserId", out origValue);
			
			if (!origExists)
			{
				origValue = this.UserId;
			}
			
			if (!Object.Equals(origValue, fromDiskReportGroup.UserId))
			{
				// Property not updated, but changed on disk
				if (origExists && !Object.Equals(this.UserId, fromDiskReportGroup.UserId))
				{
					// Current is different, throw merge exception
					throw new MergePropertyException("ReportGroup", "UserId", this.UserId, fromDiskReportGroup.UserId);
				}
				// Current is the same as the original, apply the new value
				this.UserId = fromDiskReportGroup.UserId;
			}
			origExists = base.GetOriginalFieldValue("Name", out origValue);
			
			if (!origExists)
			{
				origValue = this.Name;
			}
			
			if (!Object.Equals(origValue, fromDiskReportGroup.Name))
			{
				// Property not updated, but changed on disk
				if (origExists && !Object.Equals(this.Name, fromDiskReportGroup.Name))
				{
					// Current is different, throw merge exception
					throw new MergePropertyException("ReportGroup", "Name", this.Name, fromDiskReportGroup.Name);
				}
				// Current is the same as the original, apply the new value
				this.Name = fromDiskReportGroup.Name;
			}
			// throwIfMergeRequired has no effect on the field checks above; it is only passed on
			// here.
			this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		/// <summary>
		/// Instantiates an object based on the same table row as this object, but with all the
		/// current field values.
		/// </summary>
		/// <returns>
		/// An Entity associated to the same row as this one in its current field state.
		/// </returns>
		protected override Entity NewBasedOnCurrent()
		{
			ReportGroup entity = new ReportGroup();
			// Only this instance's key is passed to the new entity; it is filled from the
			// database, not from this instance's pending edits.
			entity.LoadByKey(DHO.Key);
			return entity;
		}

		/// <summary>
		/// Loads this entity using the given key.
		/// </summary>
		/// <param name="keyInfo">The key of the row to load.</param>
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			this.Load(keyInfo);
		}

		#endregion

		#region Static/Shared Methods 

		/// <summary>
		/// Deletes all records from the table for this class.
		/// </summary>
		/// <returns>The number of records deleted.</returns>
		public static int DeleteAll()
		{
			int rowCount = 0;
			
			try
			{
				rowCount = ReportGroupDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException databaseException)
			{
				// Inside a transaction the error is rethrown so that the caller's transaction sees
				// it. Outside, the handler takes it and the method returns its default value. The
				// same pattern is used in every static method below.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				
				DomainExceptionHandler.HandleException(databaseException);
			}
			return rowCount;
		}

		/// <summary>
		/// Counts the number of rows in this entity without running SQL COUNT, SELECT, or loading any values
		/// other than the ID.
		/// </summary>
		/// <returns>The number of records in this entity.</returns>
		public static long CountAll()
		{
			long count = 0;

			try
			{
				// After a handled error this returns 0, the same as for an empty table.
				count = ReportGroupDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException databaseException)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				
				DomainExceptionHandler.HandleException(databaseException);
			}
			return count;
		}

		/// <summary>
		/// Performs an if exists query on this table.
		/// </summary>
		/// <returns>True if any records exist.</returns>
		public static bool DoesAnyExist()
		{
			bool exists = false;
			
			try
			{
				// After a handled error this returns false, the same as when no rows exist.
				exists = ReportGroupDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException databaseException)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				
				DomainExceptionHandler.HandleException(databaseException);
			}
			return exists;
		}

		/// <summary>Deletes an entity of this type.</summary> 
		public static void Delete(Int32 id)
		{
			try
			{
				// A single Int32 key is wrapped in an array to fit the batch delete.
				ReportGroupDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<Int32>(id) }, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException databaseException)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				
				DomainExceptionHandler.HandleException(databaseException);
			}
		}
		
		/// <summary>Loads an entity of this type.</summary>
		public bool Load(Int32 id)
		{
			bool success = TryLoad(new KeyInfo<Int32>(id));
			if (success)
			{
				this.PostPropertySet(String.Empty, null);
			}
			return success;
		}

		/// <summary>
		/// Loads the with existing children.
		/// </summary>
		/// <param name="id">The id.</param>
		public void LoadExists(int id)
		{
			// Unlike Load(int), the load result is ignored, and PostPropertySet runs even when
			// nothing was loaded.
			Load(new KeyInfo<Int32>(id));
			this.PostPropertySet(String.Empty, null);
		}
		
		
		/// <summary>Checks to see if an entity of this type exists.</summary>
		public static bool DoesExist(Int32 id)
		{
			bool success = false;

			try
			{
				success =
					DoesEntityExist(
					new KeyInfo<Int32>(id),
					ReportGroupDLO.Instance,
					ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException databaseException)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				
				DomainExceptionHandler.HandleException(databaseException);
			}
			
			return success;
		}

		/// <summary>Deletes entities of this type using a filter.</summary> 
		public static void Delete(EntityFilter filter)
		{
			try
			{
				ReportGroupDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException databaseException)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				
				DomainExceptionHandler.HandleException(databaseException);
			}
		}

		#endregion

		#region StaticEvents
		
		///<summary>Static event handler for all Change events for ReportGroup</summary>
		public static event SavedEventHandler ReportGroupSaved
		{
			add	
			{
				// Handlers are registered against the type, not this instance, so they see saves
				// of every ReportGroup until removed.
				Entity.AddStaticSavedEventHandler(value, typeof(ReportGroup));	
			}
			remove
			{
				Entity.RemoveStaticSavedEventHandler(value, typeof(ReportGroup));
			}
		}
		
		///<summary>Static event handler for all Delete events for ReportGroup</summary>
		public static event DeletedEventHandler ReportGroupDeleted
		{
			add	
			{
				// Delete handlers are likewise held per type and must be removed explicitly.
				Entity.AddStaticDeletedEventHandler(value, typeof(ReportGroup));	
			}
			remove
			{
				Entity.RemoveStaticDeletedEventHandler(value, typeof(ReportGroup));
			}
		}
		#endregion StaticEvents
	}
}
