using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using System.Diagnostics;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common.Interfaces;

namespace Sage.Simply.Domain.Entities
{
	//<summary>
	//This is the business object that maps to the database table.
	//</summary>
	public class InvLocation : SimplyEntity, IObjectWithID, IActiveData
	{
		public const int INVLOC_DEFAULT_PID = 1;

	  public const int GrpCode_MaxLength = 35;
		public const int GrpDesc_MaxLength = 255;

			public const int LENGTH_GRP_CODE = 35;
public const int LENGTH_GRP_DESC = 255;
public const int LENGTH_GRP_DESC_F = 255;

		/// <summary>
		/// Picks the English description when the language in use is English and GrpDescF
		/// otherwise, so GrpDescF must be filled for non-English display.
		/// </summary>
		public string DescriptToUse
		{
			get
			{
				if (global::Simply.Domain.Utility.SimplyLanguage.Instance.UseEnglish())
				{
					return GrpDesc;
				}
				return GrpDescF;
			}
		}

		/// <summary>
		/// This is the default no argument constructor that will most likely
		/// be used when creating new objects.
		/// </summary>
		public InvLocation()
		{
			// Every constructor sets the CurrentRecord merge rule, so whichever path creates the
			// object, Merge behaves the same way.
			base.MergeRule = TableMergeRule.CurrentRecord;
		}
		
		/// <summary>
		/// This is the constructor that will be used to create child objects. 
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="parentPropertyName"></param>
		public InvLocation( ITracksChanges parent, string parentPropertyName ): base( parent, parentPropertyName )
		{
			base.MergeRule = TableMergeRule.CurrentRecord;
		}

		/// <summary>
		/// This constructor is used internally by the framework.  In special cases, you
		/// might use it to initialize new instances of this object with a prepopulated
		/// DHO.  OTHERWISE, PLEASE DO NOT USE THIS CONSTRUCTOR.
		/// </summary>
		public InvLocation( ITracksChanges parent, string parentPropertyName, InvLocationDHO dho ) : base( parent, parentPropertyName )
		{
			// The supplied DHO is attached before the merge rule is set, so the object wraps
			// existing data instead of a fresh DHO.
			base.SetDHO( dho );
			base.MergeRule = TableMergeRule.CurrentRecord;
		}

		/// <summary>
		/// This constructor is used to initialize the new instance of this object
		/// with a known ID.  No data is actually loaded from the database.  To do
		/// that, use the Load() method.
		/// </summary>
		/// <param name="id">ID to initialize the object with.</param>
		public InvLocation( int id ) 
		{
			// Only the key is set here. The other fields stay at their defaults until Load runs.
			this.MyDHO.ID = id;
			base.MergeRule = TableMergeRule.CurrentRecord;
		}
	  #region internal persistence methods
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// Access DHO without boxing it.
		/// </summary>
		/// -----------------------------------------------------------------------------
		protected InvLocationDHO MyDHO
		{
			[DebuggerStepThrough()]
			get
			{
				return (InvLocationDHO) this.DHO;
			}
		}
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// Type safe method for accessing the primary key of the table.  Can be used when
		/// one must interact with methods that act on this object's base type.
		/// </summary>
		/// -----------------------------------------------------------------------------
		public Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int> Key
		{
			[DebuggerStepThrough()]
			get
			{
				return (Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>) MyDHO.Key;
			}
		}
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// This read only property returns the instance of the table's DLO that can be 
		/// used for persisting data.
		/// </summary>
		/// -----------------------------------------------------------------------------
		protected override EntityDLO DLO
		{
			get
			{
				return  InvLocationDLO.Instance;
			}
		}
		#endregion
		#region public properties
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// Business object wrapper for the table's Active. This property simply returns the value
		/// maintained by the DHO.
		/// </summary>
		/// -----------------------------------------------------------------------------
		public virtual bool Active
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.Active;
			}			
			set
			{
				// Setting an equal value does nothing, so no change is recorded. When the value
				// differs, PostPropertySet runs in finally, so the set is closed off even if the
				// DHO assignment throws.
				if (Active != value)
				{
					this.PrePropertySet("Active",this.Active,value);
    				try
    				{
    					MyDHO.Active = value;
    				}
    				finally
    				{
    					this.PostPropertySet("Active",value);
    				}
				}
			}
		}
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// Business object wrapper for the table's GrpCode. This property simply returns the value
		/// maintained by the DHO.
		/// </summary>
		/// -----------------------------------------------------------------------------
		[ValidateStringLength(MaxLength = 35)]
		public virtual string GrpCode
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.GrpCode;
			}			
			set
			{
				if (GrpCode != value)
				{
					this.PrePropertySet("GrpCode",this.GrpCode,value);
    				try
    				{
    					MyDHO.GrpCode = value;
    				}
    				finally
    				{
    					this.PostPropertySet("GrpCode",value);
    				}
				}
			}
		}
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// Business object wrapper for the table's GrpDesc. This property simply returns the value
		/// maintained by the DHO.
		/// </summary>
		/// -----------------------------------------------------------------------------
		[ValidateStringLength(MaxLength = 255)]
		public virtual string GrpDesc
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.GrpDesc;
			}			
			set
			{
				if (GrpDesc != value)
				{
					this.PrePropertySet("GrpDesc",this.GrpDesc,value);
    				try
    				{
    					MyDHO.GrpDesc = value;
    				}
    				finally
    				{
    					this.PostPropertySet("GrpDesc",value);
    				}
				}
			}
		}
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// Business object wrapper for the table's GrpDescF. This property simply returns the value
		/// maintained by the DHO.
		/// </summary>
		/// -----------------------------------------------------------------------------
		[ValidateStringLength(MaxLength = 255)]
		public virtual string GrpDescF
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.GrpDescF;
			}			
			set
			{
				if (GrpDescF != value)
				{
					this.PrePropertySet("GrpDescF",this.GrpDescF,value);
    				try
    				{
    					MyDHO.GrpDescF = value;
    				}
    				finally
    				{
    					this.PostPropertySet("GrpDescF",value);
    				}
				}
			}
		}
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// Business object wrapper for the table's ID. This property simply returns the value
		/// maintained by the DHO.
		/// </summary>
		/// -----------------------------------------------------------------------------
		public virtual int ID
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.ID;
			}			
			set
			{
				if (ID != value)
				{
					this.PrePropertySet("ID",this.ID,value);
    				try
    				{
    					MyDHO.ID = value;
    				}
    				finally
    				{
    					this.PostPropertySet("ID",value);
    				}
				}
			}
		}
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// Business object wrapper for the table's Type. This property simply returns the value
		/// maintained by the DHO.
		/// </summary>
		/// -----------------------------------------------------------------------------
		public virtual short Type
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.Type;
			}			
			set
			{
				if (Type != value)
				{
					this.PrePropertySet("Type",this.Type,value);
    				try
    				{
    					MyDHO.Type = value;
    				}
    				finally
    				{
    					this.PostPropertySet("Type",value);
    				}
				}
			}
		}
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// Business object wrapper for the table's Used. This property simply returns the value
		/// maintained by the DHO.
		/// </summary>
		/// -----------------------------------------------------------------------------
		public virtual bool Used
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.Used;
			}			
			set
			{
				if (Used != value)
				{
					this.PrePropertySet("Used",this.Used,value);
    				try
    				{
    					MyDHO.Used = value;
    				}
    				finally
    				{
    					this.PostPropertySet("Used",value);
    				}
				}
			}
		}
		#endregion
		#region generated methods and hooks
		/// <summary>
		/// This method calls the appropriate add method of the DLO and returns
		/// an integer value 1 or 0 indicating if the lock was obtained.
		/// This method uses the ConnectionManager singleton to obtain a database
		/// connection that can be managed as a part of transactions.
		/// </summary>
		/// <returns>Next ID. Either 1 or 0.</returns>
		public override int LockNextPID( )
		{
			return 
				// DLO manages object instances by typical factory class (i.e. singleton)
				InvLocationDLO.Instance
					// This method allows single id entities to implement their own getnextid method.
					.LockNextPID( 
							// We must have a database connection on which to work, different persister implementations
							// may choose their own mechanism for obtaining connections.  This facility uses
							// ConnectionManager as a connection pool.
							 ConnectionManager.Instance.GlobalOperation );
		}
		/// <summary>
		/// This method calls the appropriate add method of the DLO and returns
		/// an integer value representing the next available ID.
		/// This method uses the ConnectionManager singleton to obtain a database
		/// connection that can be managed as a part of transactions.
		/// </summary>
		/// <returns>Next ID.</returns>
		public override int GetNextPID( )
		{
			return 
				// DLO manages object instances by typical factory class (i.e. singleton)
				InvLocationDLO.Instance
					// This method allows single id entities to implement their own getnextid method.
					.GetNextPID( 
							// We must have a database connection on which to work, different persister implementations
							// may choose their own mechanism for obtaining connections.  This facility uses
							// ConnectionManager as a connection pool.
							 ConnectionManager.Instance.GlobalOperation );
		}
		/// <summary>
		/// whether the status of the entity is changed.
		/// </summary>
		/// <returns></returns>
		public override bool IsStatusChanged( )
		{
			return 
				// DLO manages object instances by typical factory class (i.e. singleton)
				InvLocationDLO.Instance
					// This method allows single id entities to implement their own IsStatusChanged method.
					.IsStatusChanged( 
							// We must have a database connection on which to work, different persister implementations
							// may choose their own mechanism for obtaining connections.  This facility uses
							// ConnectionManager as a connection pool.
							 ConnectionManager.Instance.GlobalOperation );
		}
		
		/// <summary>
		/// This method creates a new instance of the object.
		/// </summary>
		/// <returns>The new instance.</returns>
		public override SimplyEntity CreateInstance()
		{
			return new InvLocation();
		}
		
		/// <summary>
		/// This method creates a new instance of the object's DHO.
		/// </summary>
		/// <returns>The new instance.</returns>
		protected override EntityDHO CreateDHO()
		{
			return new InvLocationDHO();
		}
		
		/// <summary>
		/// This method is used to load the current instance by using its
		/// ID
		/// </summary>
		public override bool Load()
		{
			// Calling PostPropertySet with an empty name after a successful load signals a change
			// to the whole object. It is skipped when no record was found.
			bool ans = Load( MyDHO.ID );
			if (ans == true)
			{
				this.PostPropertySet("", null);
			}
			return ans;
		}
		/// <summary>
		/// This method is used to load the current instance and all its child
		/// objects by using its ID.
		/// </summary>
		/// <param name="id" type="int">Value that uniquely identifies the entity.</param>
		/// <returns>Exists</returns>
		public bool LoadWithChildren( int id )
		{
			return base.LoadWithChildren( new KeyInfo<int> ( id ) );
		}
		
		
		
		/// <summary>
		/// Method rolls back any changes made to this object since the
		/// last Get, Save, or SaveAll methods were called.  If the current instance
		/// was added, rollback changes invalidates the instance.
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();
		}
	
	
		/// <summary>
		/// This method exists to allow DLO classes with unique identifiers to force
		/// a new identifier to be assigned to the current instance.  This method should
		/// not be called.  Instead, the framework will handle object reseting or
		/// persistence on its own so that in memory representations of persisted
		/// objects are consistent, valid instances.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			// Clearing the ID to 0 marks the instance as unsaved so that a new ID is assigned when
			// it is stored again.
			MyDHO.ID = 0;
		}

		
		/// <summary>
		/// This method can be used to merge the current instance with a copy of the object
		/// fetched from the database.  This normally happens after an attempt is made
		/// to save an instance has failed.  This method is called so that the runtime can
		/// validate that attempts to overwrite updates to the database are not made by the user.
		/// </summary>
		/// <param name="fromDisk">An instance of the object loaded from the database.</param>
		/// <param name="throwIfMergeRequired">By default, true.  When true, this method throws a merge exception if it determines
		/// that it is not safe to merge the current instance with the copy on disk.</param>
		public override void Merge( object fromDisk, bool throwIfMergeRequired )
		{
			// Anything other than an InvLocation, including null, cannot be merged and raises an
			// error naming no property.
			InvLocation fromRealDisk = fromDisk as InvLocation;
			if (fromRealDisk == null)
			{
				throw new MergePropertyException( "InvLocation", "none", this, null );
			}
			bool hasOriginalValue;
			System.Object origValue;
			// For each field, if there is no recorded original value, the current value counts as
			// the original. A field that changed on disk is taken from disk, unless it was also
			// edited locally to a different value, which throws. For example, a local edit of
			// GrpCode from A to B with disk C throws, but a local edit to C, or no local edit,
			// accepts C.
			hasOriginalValue = this.GetOriginalFieldValue("Active", out origValue);
			if (!hasOriginalValue)
			{
				origValue = Active;
			}
			if (!Object.Equals(origValue, fromRealDisk.Active))
			{
				if (hasOriginalValue && !Object.Equals(Active, fromRealDisk.Active))
				{
					throw new MergePropertyException("InvLocation", "Active", Active, fromRealDisk.Active);
				}
				else
				{
					Active = fromRealDisk.Active;
				}
			}
			hasOriginalValue = this.GetOriginalFieldValue("GrpCode", out origValue);
			if (!hasOriginalValue)
			{
				origValue = GrpCode;
			}
			if (!Object.Equals(origValue, fromRealDisk.GrpCode))
			{
				if (hasOriginalValue && !Object.Equals(GrpCode, fromRealDisk.GrpCode))
				{
					throw new MergePropertyException("InvLocation", "GrpCode", GrpCode, fromRealDisk.GrpCode);
				}
				else
				{
					GrpCode = fromRealDisk.GrpCode;
				}
			}
			hasOriginalValue = this.GetOriginalFieldValue("GrpDesc", out origValue);
			if (!hasOriginalValue)
			{
				origValue = GrpDesc;
			}
			if (!Object.Equals(origValue, fromRealDisk.GrpDesc))
			{
				if (hasOriginalValue && !Object.Equals(GrpDesc, fromRealDisk.GrpDesc))
				{
					throw new MergePropertyException("InvLocation", "GrpDesc", GrpDesc, fromRealDisk.GrpDesc);
				}
				else
				{
					GrpDesc = fromRealDisk.GrpDesc;
				}
			}
			hasOriginalValue = this.GetOriginalFieldValue("GrpDescF", out origValue);
			if (!hasOriginalValue)
			{
				origValue = GrpDescF;
			}
			if (!Object.Equals(origValue, fromRealDisk.GrpDescF))
			{
				if (hasOriginalValue && !Object.Equals(GrpDescF, fromRealDisk.GrpDescF))
				{
					throw new MergePropertyException("InvLocation", "GrpDescF", GrpDescF, fromRealDisk.GrpDescF);
				}
				else
				{
					GrpDescF = fromRealDisk.GrpDescF;
				}
			}
			hasOriginalValue = this.GetOriginalFieldValue("ID", out origValue);
			if (!hasOriginalValue)
			{
				origValue = ID;
			}
			if (!Object.Equals(origValue, fromRealDisk.ID))
			{
				if (hasOriginalValue && !Object.Equals(ID, fromRealDisk.ID))
				{
					throw new MergePropertyException("InvLocation", "ID", ID, fromRealDisk.ID);
				}
				else
				{
					ID = fromRealDisk.ID;
				}
			}
			hasOriginalValue = this.GetOriginalFieldValue("Type", out origValue);
			if (!hasOriginalValue)
			{
				origValue = Type;
			}
			if (!Object.Equals(origValue, fromRealDisk.Type))
			{
				if (hasOriginalValue && !Object.Equals(Type, fromRealDisk.Type))
				{
					throw new MergePropertyException("InvLocation", "Type", Type, fromRealDisk.Type);
				}
				else
				{
					Type = fromRealDisk.Type;
				}
			}
			hasOriginalValue = this.GetOriginalFieldValue("Used", out origValue);
			if (!hasOriginalValue)
			{
				origValue = Used;
			}
			if (!Object.Equals(origValue, fromRealDisk.Used))
			{
				if (hasOriginalValue && !Object.Equals(Used, fromRealDisk.Used))
				{
					throw new MergePropertyException("InvLocation", "Used", Used, fromRealDisk.Used);
				}
				else
				{
					Used = fromRealDisk.Used;
				}
			}
			// Runs after all generated field checks, so any special merging sees the fields
			// already reconciled.
			PerformSpecialMerging( fromDisk, throwIfMergeRequired );
	 }
		///<summary>
		///This method is implemented in this class to enforce code generation.
		///Supposedly, it is being called by the base Entity object.  Consequently,
		///we do not have to implement over-ride Entity.
		///</summary>
		protected override Entity NewBasedOnCurrent()
		{
			InvLocation newObject = new  InvLocation( );
			// The copy is loaded through the base key loader, so it reflects what the database
			// holds for this key, not this instance's unsaved edits.
			newObject.LoadByKey( this.DHO.Key );
			return newObject;
		}

		///<summary>
		///We over-ride Load in order to allow an object to access its own private
		///methods from the context of the object.  It is also a type-safe way to 
		///access the superclass implementation.  This throws this class' implementation
		///of the keyInfo up to the superclass where it is used to load the object.
		///</summary>
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			// This method comes from the base class, it's not the public Load()
			// method for the object.  DO NOT use this method when you are
			// attempting to load an object from the public interface.  It will
			// not work.
			base.Load( keyInfo );
		}
		/// <summary>
		/// This method removes all records from the table.
		/// </summary>
		public static int DeleteAll()
		{
			int result = 0;
			try
			{
				result = 
					// DLO objects manage instances by typical factory class (i.e. singleton)
					InvLocationDLO.Instance
						// This method removes all records from the table
						.DeleteAll( 
								// We must have a database connection on which to work, different persister implementations
								// may choose their own mechanism for obtaining connections.  This facility uses
								// ConnectionManager as a connection pool.
								 ConnectionManager.Instance.GlobalOperation );
			}
			catch( DatabaseException ex )
			{
				// Outside a transaction, a database error is passed to the domain handler and the
				// default result is returned, which is 0 here. Inside a transaction the error is
				// rethrown so the transaction can fail as a whole. The same pattern is used by the
				// other static members below.
				if( ! global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction )
					global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
				else
					throw;
			}
			return result;
		}
		/// <summary>
		/// This method can be used to count the number of records 
		/// in the table.
		/// </summary>
		public static long CountAll()
		{
			long count = 0;
			try
			{
				count 
					// DLO classes manage instances by typical factory class (i.e. singleton)
					= InvLocationDLO.Instance								// Delegate count responsibility to the DLO
						.CountAll( // We must have a database connection on which to work, different persister implementations
								// may choose their own mechanism for obtaining connections.  This facility uses
								// ConnectionManager as a connection pool.
							 ConnectionManager.Instance.GlobalOperation );
			}
			catch( DatabaseException ex )
			{
				if( ! global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction )
					global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
				else
					throw;
			}
			return count;
		}
		/// <summary>
		/// Method allows a check to see how many objects are in the database
		/// Can be used before attempts to iterate through all instances to
		/// see if anything needs to be done at all.
		/// </summary>
		public static bool DoesAnyExist()
		{
			bool ret = false;
			try
			{
					// DLO classes manage instances by typical factory class (i.e. singleton)
					ret = InvLocationDLO.Instance								// Delegate count responsibility to the DLO
						.DoesAnyExist(				 // We must have a database connection on which to work, different persister implementations
								// may choose their own mechanism for obtaining connections.  This facility uses
								// ConnectionManager as a connection pool.
							 ConnectionManager.Instance.GlobalOperation );
			}
			catch( DatabaseException ex )
			{
				if( ! global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction )
					global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
				else
					throw;
			}
			return ret;
		}
		/// <summary>
		///This method attempts to delete an instance using the provided key info
		/// This is a static member of the class.
		/// </summary>
		public static void Delete(int id)
		{
			try
			{
				 // DLO objects are instantiated as singletons via the Instance property
					InvLocationDLO.Instance
						// This method is generated for entities that use natural keys
						.DeleteKeys( new KeyInfoBase[1] { new KeyInfo <int> ( id ) }
								 , 
								// We must have a database connection on which to work, different persister implementations
								// may choose their own mechanism for obtaining connections.  This facility uses
								// ConnectionManager as a connection pool.
								 ConnectionManager.Instance.GlobalOperation );
			}
			catch( DatabaseException ex )
			{
				if( ! global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction )
					global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
				else
					throw;
			}
		}
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// This method is used to load the current instance by using its
		/// ID
		/// </summary>
		/// -----------------------------------------------------------------------------
		public bool Load(int id)
		{
			// TryLoad is used so that a missing record returns false instead of throwing.
			bool ans = TryLoad(new KeyInfo<int> ( id ));
			if (ans == true)
			{
				this.PostPropertySet("", null);
			}
			return ans;
		}
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// This method is used to load the entity instance if it exists but no 
		/// exception is thrown if it does not exit. The object is set to empty
		/// so users may check object.Exists property instead.
		/// </summary>
		/// -----------------------------------------------------------------------------
		public void LoadExists(int id)
		{
			// PostPropertySet is called even when nothing was loaded, so listeners are notified in
			// both cases. Callers check Exists instead of a return value.
			this.Load(new KeyInfo<int> ( id ));
			this.PostPropertySet("", null);
		}
		/// <summary>
		/// This method is used to test for the existence of a record of this type
		/// in the database with the provided ID.
		/// </summary>
		/// <param name="id" type="int">ID that uniquely identifies the entity (primary key value field).</param>
		/// <returns>True if a record was found.</returns>
		public static bool DoesExist(int id)
		{
			bool ret = false;
			try
			{
				ret = DoesEntityExist(// DLO objects are instantiated as singletons via the Instance property
							new KeyInfo<int> ( id ), InvLocationDLO.Instance								// Delegate count responsibility to the DLO
						,				 // We must have a database connection on which to work, different persister implementations
								// may choose their own mechanism for obtaining connections.  This facility uses
								// ConnectionManager as a connection pool.
							 ConnectionManager.Instance.GlobalOperation);
			}
			catch( DatabaseException ex )
			{
				if( ! global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction )
					global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
				else
					throw;
			}
			return ret;
		}
		/// <summary>
		///This method attempts to delete the instances matching the provided filter
		///This is a static member of the class.
		/// </summary>
		public static void Delete( EntityFilter filter )
		{
			try
			{
					// DLO classes are manage instances by typical factory (singleton)
					InvLocationDLO.Instance								// Delegate Delete responsibility to the DLO
						.Delete( filter // We must have a database connection on which to work, different persister implementations
								// may choose their own mechanism for obtaining connections.  This facility uses
								// ConnectionManager as a connection pool.
								, ConnectionManager.Instance.GlobalOperation );
			}
			catch( DatabaseException ex )
			{
				if( ! global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction )
					global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(ex);
				else
					throw;
			}
		}
		#endregion
		#region static entity level events
		/// <summary>
		/// This event gets raised when the entity in question has been saved.
		/// </summary>
		public static event SavedEventHandler InvLocationSaved
		{
			add
			{
				// Handlers are registered with the base Entity type, keyed by the InvLocation
				// type, so they fire for every saved InvLocation rather than for one instance.
				Entity.AddStaticSavedEventHandler(value, typeof(InvLocation));				
			}
			remove
			{
				Entity.RemoveStaticSavedEventHandler(value, typeof(InvLocation));
			}
			
		}	
		/// <summary>
		/// This event gets raised when the entity in question has been deleted.
		/// </summary>
		public static event DeletedEventHandler InvLocationDeleted
		{
			add
			{
				Entity.AddStaticDeletedEventHandler(value, typeof(InvLocation));				
			}
			remove
			{
				Entity.RemoveStaticDeletedEventHandler(value, typeof(InvLocation));
			}
		
		}	
		#endregion
	}
}
