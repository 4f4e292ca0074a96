using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataAccess;
using Simply.Domain.Utility;

// ***************************************************
// WARNING: This is an automatically generated file !!
// Updates to this file will be overwritten!
// ***************************************************

namespace Sage.Simply.Domain.Entities
{
	public class GroupExpenseTaxAccts : SimplyEntity
	{
		#region Constructors

		public GroupExpenseTaxAccts()
		{
			// Every constructor sets this rule, so each instance, however it is built, is merged
			// field by field against the disk copy.
			MergeRule = TableMergeRule.OptimisticDateBased;
		}

		public GroupExpenseTaxAccts( ITracksChanges parent, String parentPropertyName )
			: base( parent, parentPropertyName )
		{
			MergeRule = TableMergeRule.OptimisticDateBased;
		}

		public GroupExpenseTaxAccts( ITracksChanges parent, String parentPropertyName, GroupExpenseTaxAcctsDHO dho )
			: base( parent, parentPropertyName )
		{
			SetDHO( dho );
			MergeRule = TableMergeRule.OptimisticDateBased;
		}

		/// <summary>
		/// This writes the key straight into the DHO, bypassing the GrpExpId setter, so the
		/// assignment raises no change tracking. Load() reads this key when it is called with no
		/// arguments.
		/// </summary>
		public GroupExpenseTaxAccts(System.Int32 grpExpId)
		{
			MyDHO.GrpExpId = grpExpId;
			MergeRule = TableMergeRule.OptimisticDateBased;
		}

		#endregion

		#region Properties

		protected GroupExpenseTaxAcctsDHO MyDHO
		{
			get	{ return (GroupExpenseTaxAcctsDHO)DHO; }
		}

		public KeyInfo<System.Int32> Key
		{
			get	{ return (KeyInfo<System.Int32>)MyDHO.Key; }
		}

		protected override EntityDLO DLO
		{
			get
			{
				return GroupExpenseTaxAcctsDLO.Instance;
			}
		}

		public virtual System.Int32 GrpExpId
		{
			get { return MyDHO.GrpExpId; }
			set
			{
				// The equality check means PrePropertySet and PostPropertySet run only for real
				// changes. Assigning the same value records no original and raises no
				// notification. The other properties follow the same pattern.
				if( GrpExpId != value )
				{
					PrePropertySet( "GrpExpId", GrpExpId, value );
					// The finally block makes sure PostPropertySet is always paired with
					// PrePropertySet, even if the DHO assignment throws.
					try
					{
						MyDHO.GrpExpId = value;
					}
					finally
					{
						PostPropertySet( "GrpExpId", value );
					}
				}
			}
		}

		public virtual System.Int32 UicEAcId
		{
			get { return MyDHO.UicEAcId; }
			set
			{
				if( UicEAcId != value )
				{
					PrePropertySet( "UicEAcId", UicEAcId, value );
					try
					{
						MyDHO.UicEAcId = value;
					}
					finally
					{
						PostPropertySet( "UicEAcId", value );
					}
				}
			}
		}

		public virtual System.Int32 UicEDpId
		{
			get { return MyDHO.UicEDpId; }
			set
			{
				if( UicEDpId != value )
				{
					PrePropertySet( "UicEDpId", UicEDpId, value );
					try
					{
						MyDHO.UicEDpId = value;
					}
					finally
					{
						PostPropertySet( "UicEDpId", value );
					}
				}
			}
		}

		public virtual System.Int32 CppEAcId
		{
			get { return MyDHO.CppEAcId; }
			set
			{
				if( CppEAcId != value )
				{
					PrePropertySet( "CppEAcId", CppEAcId, value );
					try
					{
						MyDHO.CppEAcId = value;
					}
					finally
					{
						PostPropertySet( "CppEAcId", value );
					}
				}
			}
		}

		public virtual System.Int32 CppEDpId
		{
			get { return MyDHO.CppEDpId; }
			set
			{
				if( CppEDpId != value )
				{
					PrePropertySet( "CppEDpId", CppEDpId, value );
					try
					{
						MyDHO.CppEDpId = value;
					}
					finally
					{
						PostPropertySet( "CppEDpId", value );
					}
				}
			}
		}

		public virtual System.Int32 WcbEAcId
		{
			get { return MyDHO.WcbEAcId; }
			set
			{
				if( WcbEAcId != value )
				{
					PrePropertySet( "WcbEAcId", WcbEAcId, value );
					try
					{
						MyDHO.WcbEAcId = value;
					}
					finally
					{
						PostPropertySet( "WcbEAcId", value );
					}
				}
			}
		}

		public virtual System.Int32 WcbEDpId
		{
			get { return MyDHO.WcbEDpId; }
			set
			{
				if( WcbEDpId != value )
				{
					PrePropertySet( "WcbEDpId", WcbEDpId, value );
					try
					{
						MyDHO.WcbEDpId = value;
					}
					finally
					{
						PostPropertySet( "WcbEDpId", value );
					}
				}
			}
		}

		public virtual System.Int32 EhtEAcId
		{
			get { return MyDHO.EhtEAcId; }
			set
			{
				if( EhtEAcId != value )
				{
					PrePropertySet( "EhtEAcId", EhtEAcId, value );
					try
					{
						MyDHO.EhtEAcId = value;
					}
					finally
					{
						PostPropertySet( "EhtEAcId", value );
					}
				}
			}
		}

		public virtual System.Int32 EhtEDpId
		{
			get { return MyDHO.EhtEDpId; }
			set
			{
				if( EhtEDpId != value )
				{
					PrePropertySet( "EhtEDpId", EhtEDpId, value );
					try
					{
						MyDHO.EhtEDpId = value;
					}
					finally
					{
						PostPropertySet( "EhtEDpId", value );
					}
				}
			}
		}

		public virtual System.Int32 QppEAcId
		{
			get { return MyDHO.QppEAcId; }
			set
			{
				if( QppEAcId != value )
				{
					PrePropertySet( "QppEAcId", QppEAcId, value );
					try
					{
						MyDHO.QppEAcId = value;
					}
					finally
					{
						PostPropertySet( "QppEAcId", value );
					}
				}
			}
		}

		public virtual System.Int32 QppEDpId
		{
			get { return MyDHO.QppEDpId; }
			set
			{
				if( QppEDpId != value )
				{
					PrePropertySet( "QppEDpId", QppEDpId, value );
					try
					{
						MyDHO.QppEDpId = value;
					}
					finally
					{
						PostPropertySet( "QppEDpId", value );
					}
				}
			}
		}

		public virtual System.Int32 QhipEAcId
		{
			get { return MyDHO.QhipEAcId; }
			set
			{
				if( QhipEAcId != value )
				{
					PrePropertySet( "QhipEAcId", QhipEAcId, value );
					try
					{
						MyDHO.QhipEAcId = value;
					}
					finally
					{
						PostPropertySet( "QhipEAcId", value );
					}
				}
			}
		}

		public virtual System.Int32 QhipEDpId
		{
			get { return MyDHO.QhipEDpId; }
			set
			{
				if( QhipEDpId != value )
				{
					PrePropertySet( "QhipEDpId", QhipEDpId, value );
					try
					{
						MyDHO.QhipEDpId = value;
					}
					finally
					{
						PostPropertySet( "QhipEDpId", value );
					}
				}
			}
		}

		public virtual System.Int32 QpipEAcId
		{
			get { return MyDHO.QpipEAcId; }
			set
			{
				if( QpipEAcId != value )
				{
					PrePropertySet( "QpipEAcId", QpipEAcId, value );
					try
					{
						MyDHO.QpipEAcId = value;
					}
					finally
					{
						PostPropertySet( "QpipEAcId", value );
					}
				}
			}
		}

		public virtual System.Int32 QpipEDpId
		{
			get { return MyDHO.QpipEDpId; }
			set
			{
				if( QpipEDpId != value )
				{
					PrePropertySet( "QpipEDpId", QpipEDpId, value );
					try
					{
						MyDHO.QpipEDpId = value;
					}
					finally
					{
						PostPropertySet( "QpipEDpId", value );
					}
				}
			}
		}

		/// <summary>
		/// Populates the PID from the database and locks it with the global operation.
		/// </summary>
		/// <returns>The populated PID.</returns>
		public override int LockNextPID()
		{
			// The next PID is locked under the global operation, so it is not handed out again
			// while that operation holds it.
			return GroupExpenseTaxAcctsDLO.Instance.LockNextPID(  ConnectionManager.Instance.GlobalOperation );
		}

		/// <summary>
		/// Populates the PID from the database and does not lock it with the global operation.
		/// </summary>
		/// <returns>The populated PID.</returns>
		public override int GetNextPID()
		{
			// Unlike LockNextPID, the value is not locked, so another caller could receive the
			// same PID.
			return GroupExpenseTaxAcctsDLO.Instance.GetNextPID(  ConnectionManager.Instance.GlobalOperation );
		}

		/// <summary>
		/// Indicates whether the status of the entity has been modified.
		/// </summary>
		/// <returns>True if the status has changed, false otherwise.</returns>
		public override bool IsStatusChanged()
		{
			return GroupExpenseTaxAcctsDLO.Instance.IsStatusChanged(  ConnectionManager.Instance.GlobalOperation );
		}

		/// <summary>
		/// Creates a new entity instance.
		/// </summary>
		/// <returns>A new entity instance of this type.</returns>
		public override SimplyEntity CreateInstance()
		{
			return new GroupExpenseTaxAccts();
		}

		/// <summary>
		/// Creates a new entity instance.
		/// </summary>
		/// <returns>A new entity DHO instance of this type.</returns>
		protected override EntityDHO CreateDHO()
		{
			return new GroupExpenseTaxAcctsDHO();
		}

		/// <summary>
		/// Loads the entity from the data source.
		/// </summary>
		/// <returns>True if the entity was successfully loaded, false if it does not exist.</returns>
		public override bool Load()
		{
			// This uses the key already held in the DHO, so it only works after the key has been
			// set, either through the key constructor or through GrpExpId.
			bool loaded = Load( MyDHO.GrpExpId );
			
			// The empty property name is passed only on a successful load. It signals that every
			// property changed, so bound views refresh.
			if( loaded )
				PostPropertySet( "", null );
			
			return loaded;
		}

		public bool LoadWithChildren(int grpExpId)
		{
			return LoadWithChildren( new KeyInfo<System.Int32>( grpExpId ) );
		}

		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();

			// The key is zeroed after the base reset, so the row is treated as new and has no
			// identity until a PID is assigned.
			MyDHO.GrpExpId = 0;
		}

		/// <summary>
		/// Merges this in memory instance with an instance from disk. Properties that have
		/// been modified in memory take precedence over those on disk only when this instance
		/// has actually been changed from what it originally was.
		/// </summary>
		/// <param name="fromDisk">The instance of the entity from disk to merge with this one.</param>
		/// <param name="throwIfMergeRequired">True so that if a property is also changed on disk, a merge exception is thrown.</param>
		public override void Merge( object fromDisk, bool throwIfMergeRequired )
		{
			GroupExpenseTaxAccts fromDB = fromDisk as GroupExpenseTaxAccts;

			// Merging against anything other than this entity type always throws, with "none" as
			// the property name, before any field is touched.
			if( fromDB == null )
				throw new MergePropertyException("GroupExpenseTaxAccts", "none", this, null);

			object orig;
			bool bContains;

			// Merge rule, repeated for every field: the original value is the one recorded when
			// the field was first changed in memory. If no original was recorded, the field is
			// unchanged in memory and the current value stands in as the original. The disk value
			// is then taken whenever it differs from that original. Example: original 5, memory 7,
			// disk 9 throws, while original 5, memory 5, disk 9 copies 9.
			bContains = GetOriginalFieldValue( "GrpExpId", out orig );
			if( !bContains )
				orig = GrpExpId;

			// Nothing happens when disk still matches the original, so an in-memory edit survives
			// whenever disk did not move.
			if( !Object.Equals( orig, fromDB.GrpExpId ) )
			{
				// A conflict needs both a recorded original and a memory value different from
				// disk. If memory and disk hold the same new value, the assignment is a no-op,
				// because the setter skips equal values.
				if( bContains && !Object.Equals( GrpExpId, fromDB.GrpExpId ) )
					throw new MergePropertyException("GroupExpenseTaxAccts", "GrpExpId", GrpExpId, fromDB.GrpExpId);
				else
					GrpExpId = fromDB.GrpExpId;
			}

			bContains = GetOriginalFieldValue( "UicEAcId", out orig );
			if( !bContains )
				orig = UicEAcId;

			if( !Object.Equals( orig, fromDB.UicEAcId ) )
			{
				if( bContains && !Object.Equals( UicEAcId, fromDB.UicEAcId ) )
					throw new MergePropertyException("GroupExpenseTaxAccts", "UicEAcId", UicEAcId, fromDB.UicEAcId);
				else
					UicEAcId = fromDB.UicEAcId;
			}

			bContains = GetOriginalFieldValue( "UicEDpId", out orig );
			if( !bContains )
				orig = UicEDpId;

			if( !Object.Equals( orig, fromDB.UicEDpId ) )
			{
				if( bContains && !Object.Equals( UicEDpId, fromDB.UicEDpId ) )
					throw new MergePropertyException("GroupExpenseTaxAccts", "UicEDpId", UicEDpId, fromDB.UicEDpId);
				else
					UicEDpId = fromDB.UicEDpId;
			}

			bContains = GetOriginalFieldValue( "CppEAcId", out orig );
			if( !bContains )
				orig = CppEAcId;

			if( !Object.Equals( orig, fromDB.CppEAcId ) )
			{
				if( bContains && !Object.Equals( CppEAcId, fromDB.CppEAcId ) )
					throw new MergePropertyException("GroupExpenseTaxAccts", "CppEAcId", CppEAcId, fromDB.CppEAcId);
				else
					CppEAcId = fromDB.CppEAcId;
			}

			bContains = GetOriginalFieldValue( "CppEDpId", out orig );
			if( !bContains )
				orig = CppEDpId;

			if( !Object.Equals( orig, fromDB.CppEDpId ) )
			{
				if( bContains && !Object.Equals( CppEDpId, fromDB.CppEDpId ) )
					throw new MergePropertyException("GroupExpenseTaxAccts", "CppEDpId", CppEDpId, fromDB.CppEDpId);
				else
					CppEDpId = fromDB.CppEDpId;
			}

			bContains = GetOriginalFieldValue( "WcbEAcId", out orig );
			if( !bContains )
				orig = WcbEAcId;

			if( !Object.Equals( orig, fromDB.WcbEAcId ) )
			{
				if( bContains && !Object.Equals( WcbEAcId, fromDB.WcbEAcId ) )
					throw new MergePropertyException("GroupExpenseTaxAccts", "WcbEAcId", WcbEAcId, fromDB.WcbEAcId);
				else
					WcbEAcId = fromDB.WcbEAcId;
			}

			bContains = GetOriginalFieldValue( "WcbEDpId", out orig );
			if( !bContains )
				orig = WcbEDpId;

			if( !Object.Equals( orig, fromDB.WcbEDpId ) )
			{
				if( bContains && !Object.Equals( WcbEDpId, fromDB.WcbEDpId ) )
					throw new MergePropertyException("GroupExpenseTaxAccts", "WcbEDpId", WcbEDpId, fromDB.WcbEDpId);
				else
					WcbEDpId = fromDB.WcbEDpId;
			}

			bContains = GetOriginalFieldValue( "EhtEAcId", out orig );
			if( !bContains )
				orig = EhtEAcId;

			if( !Object.Equals( orig, fromDB.EhtEAcId ) )
			{
				if( bContains && !Object.Equals( EhtEAcId, fromDB.EhtEAcId ) )
					throw new MergePropertyException("GroupExpenseTaxAccts", "EhtEAcId", EhtEAcId, fromDB.EhtEAcId);
				else
					EhtEAcId = fromDB.EhtEAcId;
			}

			bContains = GetOriginalFieldValue( "EhtEDpId", out orig );
			if( !bContains )
				orig = EhtEDpId;

			if( !Object.Equals( orig, fromDB.EhtEDpId ) )
			{
				if( bContains && !Object.Equals( EhtEDpId, fromDB.EhtEDpId ) )
					throw new MergePropertyException("GroupExpenseTaxAccts", "EhtEDpId", EhtEDpId, fromDB.EhtEDpId);
				else
					EhtEDpId = fromDB.EhtEDpId;
			}

			bContains = GetOriginalFieldValue( "QppEAcId", out orig );
			if( !bContains )
				orig = QppEAcId;

			if( !Object.Equals( orig, fromDB.QppEAcId ) )
			{
				if( bContains && !Object.Equals( QppEAcId, fromDB.QppEAcId ) )
					throw new MergePropertyException("GroupExpenseTaxAccts", "QppEAcId", QppEAcId, fromDB.QppEAcId);
				else
					QppEAcId = fromDB.QppEAcId;
			}

			bContains = GetOriginalFieldValue( "QppEDpId", out orig );
			if( !bContains )
				orig = QppEDpId;

			if( !Object.Equals( orig, fromDB.QppEDpId ) )
			{
				if( bContains && !Object.Equals( QppEDpId, fromDB.QppEDpId ) )
					throw new MergePropertyException("GroupExpenseTaxAccts", "QppEDpId", QppEDpId, fromDB.QppEDpId);
				else
					QppEDpId = fromDB.QppEDpId;
			}

			bContains = GetOriginalFieldValue( "QhipEAcId", out orig );
			if( !bContains )
				orig = QhipEAcId;

			if( !Object.Equals( orig, fromDB.QhipEAcId ) )
			{
				if( bContains && !Object.Equals( QhipEAcId, fromDB.QhipEAcId ) )
					throw new MergePropertyException("GroupExpenseTaxAccts", "QhipEAcId", QhipEAcId, fromDB.QhipEAcId);
				else
					QhipEAcId = fromDB.QhipEAcId;
			}

			bContains = GetOriginalFieldValue( "QhipEDpId", out orig );
			if( !bContains )
				orig = QhipEDpId;

			if( !Object.Equals( orig, fromDB.QhipEDpId ) )
			{
				if( bContains && !Object.Equals( QhipEDpId, fromDB.QhipEDpId ) )
					throw new MergePropertyException("GroupExpenseTaxAccts", "QhipEDpId", QhipEDpId, fromDB.QhipEDpId);
				else
					QhipEDpId = fromDB.QhipEDpId;
			}

			bContains = GetOriginalFieldValue( "QpipEAcId", out orig );
			if( !bContains )
				orig = QpipEAcId;

			if( !Object.Equals( orig, fromDB.QpipEAcId ) )
			{
				if( bContains && !Object.Equals( QpipEAcId, fromDB.QpipEAcId ) )
					throw new MergePropertyException("GroupExpenseTaxAccts", "QpipEAcId", QpipEAcId, fromDB.QpipEAcId);
				else
					QpipEAcId = fromDB.QpipEAcId;
			}

			bContains = GetOriginalFieldValue( "QpipEDpId", out orig );
			if( !bContains )
				orig = QpipEDpId;

			if( !Object.Equals( orig, fromDB.QpipEDpId ) )
			{
				if( bContains && !Object.Equals( QpipEDpId, fromDB.QpipEDpId ) )
					throw new MergePropertyException("GroupExpenseTaxAccts", "QpipEDpId", QpipEDpId, fromDB.QpipEDpId);
				else
					QpipEDpId = fromDB.QpipEDpId;
			}

			// This runs only after every field above has merged without a conflict, because any
			// MergePropertyException leaves the method before it is reached.
			PerformSpecialMerging( fromDisk, throwIfMergeRequired );
		}

		/// <summary>
		/// This builds a fresh instance loaded from the data source with the same key as this one,
		/// giving Merge a disk copy to compare with.
		/// </summary>
		protected override Entity NewBasedOnCurrent()
		{
			GroupExpenseTaxAccts fromDB = new GroupExpenseTaxAccts();
			fromDB.LoadByKey( DHO.Key );
			return fromDB;
		}

		/// <summary>
		/// This goes directly to base.Load, skipping the no-argument Load override and its change
		/// notification.
		/// </summary>
		private void LoadByKey( KeyInfoBase keyInfo ) 
		{
			base.Load( keyInfo );
		}
		
		/// <summary>
		/// Deletes all GroupExpenseTaxAccts instances from the data source.
		/// </summary>
		/// <returns>The total number of GroupExpenseTaxAccts instances deleted.</returns>
		public static int DeleteAll()
		{
			int count = 0;		
			
			try
			{
				// The same pattern applies to all the static data operations below. Outside a
				// transaction, a DatabaseException goes to the domain handler, and the method
				// returns its default, here 0. Inside a transaction it is rethrown, so the caller
				// can roll back.
				count = GroupExpenseTaxAcctsDLO.Instance.DeleteAll( ConnectionManager.Instance.GlobalOperation );
			}
			catch( DatabaseException e )
			{
				// Rethrowing here is required while a transaction is open. Swallowing the error
				// would let the transaction commit past a failed delete.
				if( SimplySystem.Instance.TransactionManager.InTransaction )
					throw;

				DomainExceptionHandler.HandleException( e );
			}
		
			return count;
		}

		/// <summary>
		/// Counts all the GroupExpenseTaxAccts instances in the data source.
		/// </summary>
		/// <returns>The total number of GroupExpenseTaxAccts instances.</returns>
		public static long CountAll()
		{
			// If the exception is handled outside a transaction, this returns 0 rather than a real
			// count.
			long count = 0;		
			
			try
			{
				count = GroupExpenseTaxAcctsDLO.Instance.CountAll( ConnectionManager.Instance.GlobalOperation );
			}
			catch( DatabaseException e )
			{
				if( SimplySystem.Instance.TransactionManager.InTransaction )
					throw;

				DomainExceptionHandler.HandleException( e );
			}
		
			return count;
		}


		/// <summary>
		/// Indicates whether any GroupExpenseTaxAccts instances exist in the data source.
		/// </summary>
		/// <returns>True if at least one exists, false otherwise.</returns>
		public static bool DoesAnyExist()
		{
			// A handled failure reports false here, which cannot be told apart from an empty
			// table.
			bool doesAnyExist = false;		
			
			try
			{
				doesAnyExist = GroupExpenseTaxAcctsDLO.Instance.DoesAnyExist( ConnectionManager.Instance.GlobalOperation );
			}
			catch( DatabaseException e )
			{
				if( SimplySystem.Instance.TransactionManager.InTransaction )
					throw;

				DomainExceptionHandler.HandleException( e );
			}
		
			return doesAnyExist;
		}

		/// <summary>
		/// Deletes a GroupExpenseTaxAccts instance from the data source by its key.
		/// </summary>
		public static void Delete(int grpExpId)
		{
			try
			{
				// The single key is wrapped in a one-element array, because the DLO deletes by key
				// batch. If no row has this key, nothing is deleted.
				GroupExpenseTaxAcctsDLO.Instance.DeleteKeys( new KeyInfoBase[]{ new KeyInfo<System.Int32>( grpExpId ) }, ConnectionManager.Instance.GlobalOperation );
			}
			catch( DatabaseException e )
			{
				if( SimplySystem.Instance.TransactionManager.InTransaction )
					throw;

				DomainExceptionHandler.HandleException( e );
			}
		}


		/// <summary>
		/// Loads an entity based on the key.
		/// </summary>
		/// <returns>True if the entity was loaded, false if it does not exist.</returns>
		public bool Load(int grpExpId)
		{
			// TryLoad returns false when the key is missing. That differs from LoadExists, which
			// calls Load and expects the row to exist.
			bool loaded = TryLoad( new KeyInfo<System.Int32>( grpExpId ) );
			
			if( loaded )
				PostPropertySet( "", null );
			
			return loaded;
		}

		/// <summary>
		/// Change notification is raised on every path that returns normally, since this method has
		/// no loaded check.
		/// </summary>
		public void LoadExists(int grpExpId)
		{
			Load( new KeyInfo<System.Int32>( grpExpId ) );
			
			PostPropertySet( "", null );
		}

		/// <summary>
		/// Indicates whether a GroupExpenseTaxAccts instance exists by its key
		/// </summary>
		public static bool DoesExist(int grpExpId) 
		{
			bool exists = false;
			
			try
			{
				// If a database error is handled outside a transaction, this returns false, the
				// same result as a missing row.
				exists = Entity.DoesEntityExist( new KeyInfo<System.Int32>( grpExpId ), GroupExpenseTaxAcctsDLO.Instance, ConnectionManager.Instance.GlobalOperation );
			}
			catch( DatabaseException e )
			{
				if( SimplySystem.Instance.TransactionManager.InTransaction )
					throw;

				DomainExceptionHandler.HandleException( e );
			}
			
			return exists;
		}

		/// <summary>
		/// Deletes the GroupExpenseTaxAccts instances that match the filter from the data source.
		/// </summary>
		public static void Delete( EntityFilter filter)
		{
			try
			{
				GroupExpenseTaxAcctsDLO.Instance.Delete( filter, ConnectionManager.Instance.GlobalOperation );
			}
			catch( DatabaseException e )
			{
				if( SimplySystem.Instance.TransactionManager.InTransaction )
					throw;

				DomainExceptionHandler.HandleException( e );
			}
		}

		public static event SavedEventHandler GroupExpenseTaxAcctsSaved
		{
			// Handlers are stored per type, so subscribers hear saves of any GroupExpenseTaxAccts
			// instance, not one particular object.
			add		{ AddStaticSavedEventHandler(  value, typeof( GroupExpenseTaxAccts ) ); }
			remove	{ RemoveStaticSavedEventHandler(  value, typeof( GroupExpenseTaxAccts ) ); }
		}
		public static event DeletedEventHandler GroupExpenseTaxAcctsDeleted
		{
			add		{ AddStaticDeletedEventHandler(  value, typeof( GroupExpenseTaxAccts ) ); }
			remove	{ RemoveStaticDeletedEventHandler(  value, typeof( GroupExpenseTaxAccts ) ); }
		}

		#endregion
	}
}

namespace Sage.Simply.Domain.Entities.Collections
{
	#region Collection Class
	/// <summary>
	/// Represents a strongly-typed EntityList of GroupExpenseUDEAccts business entity objects.
	/// </summary>
	[BindableEntityList( typeof( GroupExpenseUDEAccts ) )]
	public class GroupExpenseUDEAcctsList : SimplyEntityList
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the GroupExpenseUDEAcctsList class.
		/// </summary>
		public GroupExpenseUDEAcctsList() : base( new EntityDHOList( new Sage.Simply.DataAccess.Collections.GroupExpenseUDEAcctsDHODataSource() ) )
		{
		}

		/// <summary>
		/// Initializes a new instance of the GroupExpenseUDEAcctsList class with a given EntityDHOList.
		/// </summary>
		public GroupExpenseUDEAcctsList( EntityDHOList dhos ) : base( dhos )
		{
		}

		/// <summary>
		/// Initializes a new instance of the GroupExpenseUDEAcctsList class.
		/// </summary>
		public GroupExpenseUDEAcctsList( bool wantsPages, bool async ) : this( new Sage.Simply.DataAccess.Collections.GroupExpenseUDEAcctsDHODataSource(async), wantsPages )
		{
		}

		/// <summary>
		/// Initializes a new instance of the GroupExpenseUDEAcctsList class with a given GroupExpenseUDEAcctsDHODataSource .
		/// </summary>
		public GroupExpenseUDEAcctsList( Sage.Simply.DataAccess.Collections.GroupExpenseUDEAcctsDHODataSource dataSource, bool wantsPages ) : base( new EntityDHOList( dataSource ), wantsPages )
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Each DHO is wrapped in a new entity whose parent is this list under the property name
		/// "Data", so edits to items are tracked back to the list.
		/// </summary>
		protected override Entity TransformDHO( EntityDHO dho )
		{
			GroupExpenseUDEAcctsDHO dho2 = (GroupExpenseUDEAcctsDHO)dho;
			return new GroupExpenseUDEAccts(this, "Data", dho2);
		}

		/// <summary>
		/// Adds a GroupExpenseUDEAccts to the end of the GroupExpenseUDEAcctsList.
		/// </summary>
		/// <param name="groupExpenseUDEAccts">The item to add to the GroupExpenseUDEAcctsList</param> 
		/// <returns>The GroupExpenseUDEAcctsList index at which the Object has been added.</returns> 
		public int Add(GroupExpenseUDEAccts groupExpenseUDEAccts)
		{
			return ListInterface.Add(groupExpenseUDEAccts);
		}

		/// <summary>
		/// Removes the first occurrence of a specific GroupExpenseUDEAccts from the GroupExpenseUDEAcctsList.
		/// </summary>
		/// <param name="groupExpenseUDEAccts">The item to remove from the GroupExpenseUDEAcctsList.</param>
		public void Remove( GroupExpenseUDEAccts groupExpenseUDEAccts )
		{
			ListInterface.Remove( groupExpenseUDEAccts );
		}

		/// <summary>
		/// Inserts a GroupExpenseUDEAccts into the GroupExpenseUDEAcctsList at the specified                    index. 	
		/// </summary>
		/// <param name="index">The zero-based index at which the Object should be inserted.</param>
		/// <param name="groupExpenseUDEAccts">The item to insert into the GroupExpenseUDEAcctsList.</param>
		public void Insert(int index, GroupExpenseUDEAccts groupExpenseUDEAccts)
		{
			ListInterface.Insert( index, groupExpenseUDEAccts );
		}

		/// <summary>
		/// Returns the index of a GroupExpenseUDEAccts in the GroupExpenseUDEAcctsList. 
		/// </summary>
		/// <param name="groupExpenseUDEAccts">The item to locate in the GroupExpenseUDEAcctsList.</param>
		/// <returns>The index of value if found in the list; otherwise, -1.</returns>
		public int IndexOf( GroupExpenseUDEAccts groupExpenseUDEAccts )
		{
			return base.IndexOf( groupExpenseUDEAccts );
		}

		/// <summary>
		/// Determines wheter a GroupExpenseUDEAccts is in the GroupExpenseUDEAcctsList.
		/// </summary>
		/// <param name="groupExpenseUDEAccts">The item to locate in the GroupExpenseUDEAcctsList.</param>
		/// <returns>True if the item is found in the GroupExpenseUDEAcctsList; otherwise, false.</returns>
		public bool Contains( GroupExpenseUDEAccts groupExpenseUDEAccts)
		{
			return base.Contains( groupExpenseUDEAccts );
		}

		/// <summary>
		/// Copies the entire GroupExpenseUDEAcctsList to a one-dimensional array of GroupExpenseUDEAccts, starting    at the specified index of the target array.
		/// </summary>
		/// <param name="array">The one-dimensional array of GroupExpenseUDEAccts that is the destination of the Objects copied from GroupExpenseUDEAcctsList. The array must have zero-based indexing.</param>
		/// <param name="startIndex">The zero-based index in array at which copying begins.</param>
		public void CopyTo(GroupExpenseUDEAccts[] array, int startIndex)
		{
			ListInterface.CopyTo( array, startIndex );
		}

		#endregion
		#region Accessors

		/// <summary>
		/// Gets the GroupExpenseUDEAccts at a given index.
		/// </summary>
		public GroupExpenseUDEAccts this[ int index ]
		{
			get{ return (GroupExpenseUDEAccts)ListInterface[ index ]; }
			set{ ListInterface[ index ] = value; }
		}

		public GroupExpenseUDEAccts GetByKey(System.Int32 key)
		{
			// Items are looked up by their integer key through the keyed list, and the result is
			// cast to GroupExpenseUDEAccts.
			return (GroupExpenseUDEAccts)this.KeyedDataListInterface[new KeyInfo<System.Int32>( key )];
		}

		/// <summary>
		/// The list's DLO is the GroupExpenseUDEAccts one, not GroupExpenseTaxAccts, and it matches
		/// the DHO data source the list is built on.
		/// </summary>
		protected override EntityDLO DLO
		{
			get
			{
				return GroupExpenseUDEAcctsDLO.Instance;
			}
		}

		#endregion
	}
	#endregion
}
