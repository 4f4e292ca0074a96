using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;

using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Domain object class for ProjBalanceFwd.
	/// </summary>
	public class ProjBalanceFwd : ProjBalanceFwdBase
	{
		#region Construction

		/// <summary>
		/// Initializes a new instance of the ProjBalanceFwd class.
		/// </summary>
		public ProjBalanceFwd() : base()
		{
			// Every constructor sets the same merge rule, so all instances carry it no matter how
			// they are created.
			MergeRule = TableMergeRule.None;
		}

		/// <summary>
		/// Initializes a new instance of the ProjBalanceFwd class.
		/// </summary>
		/// <param name="parent">The parent entity for the object.</param>
		/// <param name="parentPropertyName">The name of the parent property that references the new entity.</param>
		public ProjBalanceFwd( ITracksChanges parent, string parentPropertyName ) : base( parent, parentPropertyName )
		{
			MergeRule = TableMergeRule.None;
		}

		/// <summary>
		/// Initializes a new instance of the ProjBalanceFwd class with a DHO.
		/// </summary>
		/// <param name="parent">The parent entity for the object.</param>
		/// <param name="parentPropertyName">The name of the parent property that references the new entity.</param>
		/// <param name="dho">The DHO to use.</param>
		public ProjBalanceFwd( ITracksChanges parent, string parentPropertyName, ProjBalanceFwdDHO dho ) : base( parent, parentPropertyName )
		{
			SetDHO(dho);
			MergeRule = TableMergeRule.None;
		}

		/// <summary>
		/// Initializes a new instance of the ProjBalanceFwd class for a specific entity.
		/// </summary>
		public ProjBalanceFwd(int acctId, int deptId, int prjId) : base()
		{
			// The three ids form the key that Load() reads back, so this constructor prepares an
			// entity ready to be loaded by key.
			MyDHO.AcctId = acctId;
			MyDHO.DeptId = deptId;
			MyDHO.PrjId = prjId;
			MergeRule = TableMergeRule.None;
		}
		#endregion

		#region Helper Properties

		/// <summary>
		/// The type-specific DHO for this Domain entity type.
		/// </summary>
		protected ProjBalanceFwdDHO MyDHO
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return (ProjBalanceFwdDHO)DHO;
			}
		}

		/// <summary>
		/// Gets the object's KeyInfo object.
		/// </summary>
		public KeyInfo<KeyInfoWrapper.PjBFwdKey> Key
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return (KeyInfo<KeyInfoWrapper.PjBFwdKey>)MyDHO.Key;
			}
		}

		#endregion

		#region Entity Implementation

		/// <summary>
		/// Retrieves the DLO for the ProjBalanceFwd type.
		/// </summary>
		protected override EntityDLO DLO
		{
			get
			{
				return ProjBalanceFwdDLO.Instance;
			}
		}

		/// <summary>
		/// The saved event, fired after the ProjBalanceFwd is durably persisted (for all ProjBalanceFwds).
		/// </summary>
		public static event SavedEventHandler ProjBalanceFwdSaved
		{
			add
			{
				AddStaticSavedEventHandler( value, typeof( ProjBalanceFwd ) );
			}
			remove
			{
				RemoveStaticSavedEventHandler( value, typeof( ProjBalanceFwd ) );
			}
		}

		/// <summary>
		/// The delete event, fired after the ProjBalanceFwd durably removed (for all ProjBalanceFwds).
		/// </summary>
		public static event DeletedEventHandler ProjBalanceFwdDeleted
		{
			add
			{
				AddStaticDeletedEventHandler( value, typeof( ProjBalanceFwd ) );
			}
			remove
			{
				RemoveStaticDeletedEventHandler( value, typeof( ProjBalanceFwd ) );
			}
		}

		/// <summary>
		/// Locks and retrieves the next sequential PID value for the object.
		/// </summary>
		/// <returns>The next sequential PID value as an integer.</returns>
		/// <exception cref="DatabaseException">If a database error occurs.</exception>
		/// <exception cref="ConcurrencyException">If the lock cannot be acquired.</exception>
		public override int LockNextPID()
		{
			return ProjBalanceFwdDLO.Instance.LockNextPID( ConnectionManager.Instance.GlobalOperation );
		}

		/// <summary>
		/// Retrieves the next sequential PID value for the object. If something else has
		/// already locked the PID, it waits for them to finish. Throws a
		/// ConcurrencyException if the retrieval operation times out before completing. There
		/// is a 30 second timeout.
		/// </summary>
		/// <returns>The next sequential PID value as an integer.</returns>
		/// <exception cref="DatabaseException">If a database error occurs.</exception>
		/// <exception cref="ConcurrencyException">If the retrieval operation times out.</exception>
		public override int GetNextPID()
		{
			return ProjBalanceFwdDLO.Instance.GetNextPID( ConnectionManager.Instance.GlobalOperation );
		}

		/// <summary>
		/// Checks whether the data has changed within the data store since the Entity was
		/// originally loaded, or in the case of a New Entity, since it was created. This operation
		/// will do a "slim entity load" based on the table's AutomaticTimestampField property to
		/// improve performance.
		/// </summary>
		/// <returns><b>True</b> if the data has changed in the data store, otherwise <b>false</b>.</returns>
		public override bool IsStatusChanged()
		{
			return ProjBalanceFwdDLO.Instance.IsStatusChanged( ConnectionManager.Instance.GlobalOperation );
		}

		/// <summary>
		/// Creates a new instance of the ProjBalanceFwd.
		/// </summary>
		/// <returns>The new ProjBalanceFwd instance.</returns>
		public override SimplyEntity CreateInstance()
		{
			return new ProjBalanceFwd();
		}

		/// <summary>
		/// Allocates a new DHO for the ProjBalanceFwd.
		/// </summary>
		/// <returns>A new ProjBalanceFwdDHO instance.</returns>
		protected override EntityDHO CreateDHO()
		{
			return new ProjBalanceFwdDHO();
		}

		/// <summary>
		/// Loads an entity based on the Entity's ProjBalanceFwd key. This supports table.getById().
		/// </summary>
		/// <returns><b>true</b> if an entity was successfully loaded; otherwise, <b>false</b> indicating that the object's key did not exist in the data store.</returns>
		public override bool Load()
		{
			bool loaded = Load( MyDHO.AcctId, MyDHO.DeptId, MyDHO.PrjId );
			if ( loaded )
			{
				// Runs only on success so property-change notification is not raised for a key
				// that did not load.
				PostPropertySet( string.Empty, null );
			}
			return loaded;
		}


		/// <summary>
		/// LoadWithChildren will load the primary entity and any child entities. Child entities that contain
		/// multiple rows will only load the first row.
		/// </summary>
		/// <param name="acctId">Value for AcctId.</param>
		/// <param name="deptId">Value for DeptId.</param>
		/// <param name="prjId">Value for PrjId.</param>
		/// <returns><b>true</b> if an entity was successfully loaded; otherwise, <b>false</b>.</returns>
		public bool LoadWithChildren( int acctId, int deptId, int prjId )
		{
			return LoadWithChildren( new KeyInfo<KeyInfoWrapper.PjBFwdKey>( new KeyInfoWrapper.PjBFwdKey( acctId, deptId, prjId ) ) );
		}

		/// <summary>
		/// Discards any unsaved changes made in the object, including changes made to any
		/// child entities. After calling RejectChanges, values will be the same as they were
		/// in the last retrieval from the data store.
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		/// <summary>
		/// Resets the core of the object as if it was newly constructed, allowing for an
		/// indefinite number of reuses.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();

			// Key fields are cleared after the base reset so a reused instance does not keep the
			// previous record's key.
			MyDHO.AcctId = 0;
			MyDHO.DeptId = 0;
			MyDHO.PrjId = 0;
		}

		/// <summary>
		/// The Merge method is used to customize merging rules at the entity type level.
		/// You should customize the merge rules within this method and call it as part of
		/// the prerequisite to an Entity.Save call.
		/// </summary>
		/// <param name="fromDisk">The version of the entity found on disk.</param>
		/// <param name="throwIfMergeRequired">In cases where it is possible to merge in memory, merging silently happens, otherwise an exception is thrown.</param>
		/// <remarks>
		/// SimplyPrimaryBusiness generated merging code that overrides the need for custom merging for all fields except foreign keys.
		/// Foreign keys are special because they represent a connection from one record to another that may change independent of fields on the record.
		/// The generated code looks at the timestamps on the columns to determine if there are conflicts. Timestamps can only be generated during constant merges.
		/// Therefore, special merge exceptions don't make sense to set for non-primary key custom merge tables.
		/// </remarks>
		public override void Merge( Object fromDisk, bool throwIfMergeRequired )
		{
			// A null here also covers a fromDisk of any other type, so a wrong-typed argument
			// fails the merge instead of being skipped.
			ProjBalanceFwd disk = fromDisk as ProjBalanceFwd;

			if ( disk == null ) throw new MergePropertyException( "ProjBalanceFwd", "none", this, null );

			{
				Boolean valueWasSet;
				Object memValue;

				// When no original value was recorded, the current value stands in for it, so the
				// field counts as unchanged in memory and only a disk change can differ.
				valueWasSet = GetOriginalFieldValue( "PrjId", out memValue ); if ( !valueWasSet ) memValue = PrjId;
				if ( !Object.Equals( memValue, disk.PrjId ) )
				{
					// memory and disk are different 
					if ( valueWasSet && !Object.Equals( PrjId, disk.PrjId ) ) 	{
						throw new MergePropertyException( "ProjBalanceFwd", "PrjId", PrjId, disk.PrjId );
					}
					else{
						// no conflict, reset the value
						// disk only changed
						PrjId = disk.PrjId;
					}
				}
		
				// Same three-way rule as PrjId: original against disk, then current against disk.
				// Example: original 100, current 150, disk 120 throws; original 100, current 100,
				// disk 120 takes 120.
				valueWasSet = GetOriginalFieldValue( "Balance", out memValue ); if ( !valueWasSet ) memValue = Balance;
				if ( !Object.Equals( memValue, disk.Balance ) )
				{
					// memory and disk are different 
					if ( valueWasSet && !Object.Equals( Balance, disk.Balance ) ) 	{
						throw new MergePropertyException( "ProjBalanceFwd", "Balance", Balance, disk.Balance );
					}
					else{
						// no conflict, reset the value
						// disk only changed
						Balance = disk.Balance;
					}
				}
			}
			
			// perform special merging
			PerformSpecialMerging( fromDisk, throwIfMergeRequired );
	
		}
		
		#endregion

		#region Special merging

		/// <summary>
		/// Creates new self from existing disk record for special merging.
		/// </summary>
		/// <returns>New self from existing disk record.</returns>
		protected override Entity NewBasedOnCurrent()
		{
			ProjBalanceFwd newProjBalanceFwd = new ProjBalanceFwd();
			// Loads the stored record for the current key; this throws rather than returning false
			// if the key is gone.
			newProjBalanceFwd.LoadByKey( this.DHO.Key );

			return newProjBalanceFwd;
		}

		/// <summary>
		/// Loads the object based on key from a record fetched for special merging.
		/// </summary>
		private void LoadByKey( KeyInfoBase keyInfo )
		{
			base.Load( keyInfo );
		}

		#endregion
		#region Static Methods

		/// <summary>
		/// Deletes all ProjBalanceFwd rows from the table.
		/// </summary>
		/// <returns>Count of rows deleted.</returns>
		public static int DeleteAll()
		{
			int deleted = 0;
			try
			{
				deleted = ProjBalanceFwdDLO.Instance.DeleteAll( ConnectionManager.Instance.GlobalOperation );
			}
			catch (DatabaseException dbe)
			{
				// Inside a transaction the error is rethrown so the caller can roll back; outside
				// one it is handled here and the initial 0 is returned.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;

				// Otherwise, handle the exception
				DomainExceptionHandler.HandleException(dbe);
			}
			return deleted;
		}

		/// <summary>
		/// Gets the count of all ProjBalanceFwd rows.
		/// </summary>
		/// <returns>Count of rows in the table.</returns>
		public static long CountAll()
		{
			long count = 0;
			try
			{
				count = ProjBalanceFwdDLO.Instance.CountAll( ConnectionManager.Instance.GlobalOperation );
			}
			catch (DatabaseException dbe)
			{
				// Rethrown inside a transaction; otherwise handled and the count stays 0, which
				// callers cannot tell apart from an empty table.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;

				// Otherwise, handle the exception
				DomainExceptionHandler.HandleException(dbe);
			}
			return count;
		}

		/// <summary>
		/// Determines if any ProjBalanceFwd rows exist.
		/// </summary>
		/// <returns><b>True</b> if there are rows, <b>false</b> if the table is empty.</returns>
		public static bool DoesAnyExist()
		{
			bool exists = false;
			try
			{
				exists = ProjBalanceFwdDLO.Instance.DoesAnyExist( ConnectionManager.Instance.GlobalOperation );
			}
			catch (DatabaseException dbe)
			{
				// Outside a transaction a database error leaves the result false, the same as an
				// empty table.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;

				// Otherwise, handle the exception
				DomainExceptionHandler.HandleException(dbe);
			}
			return exists;
		}

		/// <summary>
		/// Deletes the ProjBalanceFwd row associated with the specified key.
		/// </summary>
		/// <param name="acctId">Value for AcctId.</param>
		/// <param name="deptId">Value for DeptId.</param>
		/// <param name="prjId">Value for PrjId.</param>
		public static void Delete( int acctId, int deptId, int prjId )
		{
			try
			{
				ProjBalanceFwdDLO.Instance.DeleteKeys( new KeyInfoBase[] {
			new KeyInfo<KeyInfoWrapper.PjBFwdKey>( new KeyInfoWrapper.PjBFwdKey( acctId, deptId, prjId ) ) }, ConnectionManager.Instance.GlobalOperation );
			}
			catch (DatabaseException dbe)
			{
				// Inside a transaction the failure must reach the caller; otherwise the delete
				// fails quietly after the error is handled.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;

				// Otherwise, handle the exception
				DomainExceptionHandler.HandleException(dbe);
			}
		}

		/// <summary>
		/// Loads an entity based on specified criteria.
		/// </summary>
		/// <param name="acctId">Value for AcctId.</param>
		/// <param name="deptId">Value for DeptId.</param>
		/// <param name="prjId">Value for PrjId.</param>
		/// <returns><b>true</b> if an entity was successfully loaded; otherwise, <b>false</b> indicating that the object's key did not exist in the data store.</returns>
		public bool Load(int acctId, int deptId, int prjId)
		{
			bool loaded = TryLoad( new KeyInfo<KeyInfoWrapper.PjBFwdKey>( new KeyInfoWrapper.PjBFwdKey( acctId, deptId, prjId ) ) );
			if ( loaded )
			{
				// Notification with an empty name follows only a successful load; a missing key
				// leaves the object as it was.
				PostPropertySet( string.Empty, null );
			}
			return loaded;
		}

		/// <summary>
		/// Cause the object to reload itself with current values.
		/// </summary>
		public void LoadExists( int acctId, int deptId, int prjId )
		{
			// Unlike Load, this calls the throwing base load, so it expects the key to exist, and
			// the notification always runs afterwards.
			this.Load( new KeyInfo<KeyInfoWrapper.PjBFwdKey>( new KeyInfoWrapper.PjBFwdKey( acctId, deptId, prjId ) ) );
			PostPropertySet( string.Empty, null );
		}

		/// <summary>
		/// Checks whether the entity with the specified key exists in the data store.
		/// </summary>
		/// <param name="acctId">Value for AcctId.</param>
		/// <param name="deptId">Value for DeptId.</param>
		/// <param name="prjId">Value for PrjId.</param>
		/// <returns><b>true</b> if an entity was exists in the data store; otherwise, <b>false</b> indicating that the object's key does not exist in the data store.</returns>
		public static bool DoesExist( int acctId, int deptId, int prjId )
		{
			bool exists = false;
			try
			{
				exists = DoesEntityExist( new KeyInfo<KeyInfoWrapper.PjBFwdKey>( new KeyInfoWrapper.PjBFwdKey( acctId, deptId, prjId ) ), ProjBalanceFwdDLO.Instance, ConnectionManager.Instance.GlobalOperation );
			}
			catch (DatabaseException dbe)
			{
				// A handled error outside a transaction reports the key as missing.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;

				// Otherwise, handle the exception
				DomainExceptionHandler.HandleException(dbe);
			}
			return exists;
		}

		/// <summary>
		/// Deletes the ProjBalanceFwd row associated with the specified entity filter.
		/// </summary>
		/// <param name="filter">The <see cref="EntityFilter"/> to pass.</param>
		public static void Delete( EntityFilter filter )
		{
			try
			{
				ProjBalanceFwdDLO.Instance.Delete( filter, ConnectionManager.Instance.GlobalOperation );
			}
			catch (DatabaseException dbe)
			{
				// Same transaction rule as the other static operations: rethrow inside one, handle
				// outside.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;

				// Otherwise, handle the exception
				DomainExceptionHandler.HandleException(dbe);
			}
		}
		#endregion
	}
}
