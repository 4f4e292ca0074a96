using System;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.Domain.Entities.Collections;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities {
	/// <summary>
	/// A UserLog is a Service Agent's identifier to the user
	/// </summary>
	public class UserLog : SimplyEntity {
		public UserLog(): base() {
			// Every constructor sets ClientWins, so a UserLog built through any of them gets the
			// same merge rule.
			MergeRule = TableMergeRule.ClientWins;
		}
		public UserLog(ITracksChanges parent, string parentPropertyName)
			: base(parent, parentPropertyName) {
			MergeRule = TableMergeRule.ClientWins;
		}
		public UserLog(ITracksChanges parent, string parentPropertyName, UserLogDHO dho)
			: base(parent, parentPropertyName) {
			// The DHO is set before the merge rule, so the rule is applied to an entity that
			// already holds the supplied data.
			SetDHO(dho);
			MergeRule = TableMergeRule.ClientWins;
		}
		public UserLog(int userId) : base() {
			// Writes the DHO directly instead of the UserId property, so no change notification is
			// raised for a brand new entity.
			MyDHO.UserId = userId;
			MergeRule = TableMergeRule.ClientWins;
		}
		#region public SimpleEntity Properties & Methods

		protected UserLogDHO MyDHO {
			get { return ((UserLogDHO)(DHO)); }
		}


		/// <summary>
		///UserLog Primary Key consists of the following fields: UserId
		/// </summary>
		public KeyInfo<int> Key {
			get { return( (KeyInfo<int>)MyDHO.Key);}
		}
		#region Data Layer Object 

		/// <summary>
		/// The DLO used by this Entity to persist itself
		/// </summary>
		protected override EntityDLO DLO {
			get { return UserLogDLO.Instance; }
		}

		#endregion
		#endregion

		#region public Properties
		/// <summary>
		/// UniqueUserLog Id
		///		
		/// Small Integer
		/// Default is 0
		/// </summary>
		public virtual int UserId {
			get { return( MyDHO.UserId); }
			set {
				// This equality check runs in every setter: assigning the current value raises no
				// change notification and records no original value.
				if (this.UserId != value) { 
					PrePropertySet("UserId", this.UserId, value);
					try {
						MyDHO.UserId = value;
					} finally {
						PostPropertySet("UserId", value);
					}
				}
			}
		}

		/// <summary>
		/// Unique Id of the SA.  This Id is assigned by the Stacker
		///		
		/// Small Integer
		/// Default is 0
		/// </summary>
		public virtual Int16 SAVer {
			get { return( MyDHO.SAVer); }
			set {
				if (this.SAVer != value) { 
					PrePropertySet("SAVer", this.SAVer, value);
					try {
						MyDHO.SAVer = value;
					} finally {
						PostPropertySet("SAVer", value);
					}
				}
			}
		}

		/// <summary>
		/// Serial Number of the Service Agent
		///		
		/// Char
		/// Length = 12
		/// Default is ''
		/// Variable Length = false
		/// 
		/// Type is ConstrainedString of length 255
		/// </summary>
		[ValidateStringLength (MaxLength = LENGTH_SERIAL)]
		public virtual string Serial {
			get { return( MyDHO.Serial); }
			set { 
				if (this.Serial != value) { 
					PrePropertySet("Serial", this.Serial, value);
					try {
						MyDHO.Serial = value;
					} finally {
						PostPropertySet("Serial", value);
					}
				}
			}
		}
		public const int LENGTH_SERIAL = 255;


		/// <summary>
		/// Service Agent Description of the Service Agent
		///		
		/// Char
		/// Length = 25
		/// Default is ''
		/// Variable Length = false
		/// 
		/// Type is ConstrainedString of length 255
		/// </summary>
		[ValidateStringLength (MaxLength = LENGTH_SA_DESC)]		
		public virtual string SADesc {
			get { return( MyDHO.SADesc); }
			set { 
				if (this.SADesc != value) { 
					PrePropertySet("SADesc", this.SADesc, value);
					try {
						MyDHO.SADesc = value;
					} finally {
						PostPropertySet("SADesc", value);
					}
				}
			}
		}
		public const int LENGTH_SA_DESC = 255;


		/// <summary>
		/// ID of the previous session that exited improperly
		///		
		/// Char
		/// Length = 54
		/// Default is ''
		/// Variable Length = false
		/// 
		/// Type is ConstrainedString of length 255
		/// </summary>
		[ValidateStringLength (MaxLength = LENGTH_SESSION_ID)]
		public virtual string SessionId {
			get { return( MyDHO.SessionId); }
			set { 
				if (this.SessionId != value) { 
					PrePropertySet("SessionId", this.SessionId, value);
					try {
						MyDHO.SessionId = value;
					} finally {
						PostPropertySet("SessionId", value);
					}
				}
			}
		}
		public const int LENGTH_SESSION_ID = 255;


		/// <summary>
		/// True if this service agent is not allowed concurrent connections
		///		
		/// Logical
		/// Length = 1
		/// Default is false
		/// </summary>
		public virtual bool Exclusive {
			get { return( MyDHO.Exclusive); }
			set {
				if (this.Exclusive != value) { 
					PrePropertySet("Exclusive", this.Exclusive, value);
					try {
						MyDHO.Exclusive = value;
					} finally {
						PostPropertySet("Exclusive", value);
					}
				}
			}
		}

		/// <summary>
		/// Name of the requesting computer
		///		
		/// Char
		/// Length = 255
		/// Default is ''
		/// Variable Length = false
		/// 
		/// Type is ConstrainedString of length 255
		/// </summary>
		[ValidateStringLength (MaxLength = LENGTH_COMP_NAME)]
		public virtual string CompName {
			get { return( MyDHO.CompName); }
			set { 
				if (this.CompName != value) { 
					PrePropertySet("CompName", this.CompName, value);
					try {
						MyDHO.CompName = value;
					} finally {
						PostPropertySet("CompName", value);
					}
				}
			}
		}
		public const int LENGTH_COMP_NAME = 255;


		/// <summary>
		/// Process ID
		///		
		/// Integer
		/// Length = 4
		/// Default is 0
		/// </summary>
		public virtual int ProcID {
			get { return( MyDHO.ProcID); }
			set { 
				if (this.ProcID != value) { 
					PrePropertySet("ProcID", this.ProcID, value);
					try {
						MyDHO.ProcID = value;
					} finally {
						PostPropertySet("ProcID", value);
					}
				}
			}
		}
		#endregion

		#region Persistence-Related Methods

		#region GetNextPID

		/// <summary>
		///  This method locks the next PID and returns the incremented value for this entity's type
		/// </summary>
		public override int LockNextPID () {
			return UserLogDLO.Instance.LockNextPID (ConnectionManager.Instance.GlobalOperation);
		}


		/// <summary>
		///  This method returns the next value in the sequential order for this entity's type
		/// </summary>
		public override int GetNextPID () {
			return UserLogDLO.Instance.GetNextPID (ConnectionManager.Instance.GlobalOperation);
		}
		#endregion

		#region IsStatusChanged
		/// <summary>
		///  This method returns true if the status has changed since loading from the database
		/// </summary>
		/// <returns>
		/// True if the status has changed
		/// </returns>
		public override bool IsStatusChanged() {
			return UserLogDLO.Instance.IsStatusChanged (ConnectionManager.Instance.GlobalOperation);
		}
		#endregion


		#region CreateInstance 
		public override SimplyEntity CreateInstance () {
			return new UserLog();
		}
		#endregion
		#region CreateDHO 
		protected override EntityDHO CreateDHO() {
			UserLogDHO dho = new UserLogDHO();
			return dho;
		}
		#endregion

		

		#region Load

		/// <summary>
		/// Loads a UserLog from the persistent store
		/// </summary>
		/// <returns>False if the entity could not be loaded because it does not exist</returns>
		public override bool Load () {
			// Delegates to the keyed Load using the UserId already held, so UserId must be set
			// before calling this; a missing record returns false and leaves no PostPropertySet
			// call.
			bool retVal = this.Load (MyDHO.UserId);


			if ( retVal ) {
				// The empty property name with a null value marks the whole entity after a
				// successful load rather than a single field.
				PostPropertySet ("",  null);
			}
			return retVal;
		}

		public bool LoadWithChildren (int userId) {
			return this.LoadWithChildren (new KeyInfo<int> (userId));
		}

		/// <summary>
		/// Reject all changes made to this entity
		/// </summary>
		public override void RejectChanges () {
			base.RejectChanges ();
		}				
		/// <summary>
		/// Sets itself up for adding
		/// </summary>
		protected override void ResetAsAddedInternal() {
			base.ResetAsAddedInternal();
			// Zeroes the key so the entity is treated as a new record when it is added again.
			MyDHO.UserId = 0;
		}
		#endregion
		#region CreateHistory

		//
		// Not all entities suport History
		//

		#endregion
		#region Merging
		/// <summary>
		/// Merges itself with changes from disk
		/// </summary>
		/// <param name="fromDisk">The object containing the changes</param>
		/// <param name="throwIfMergeRequired">True if the object should throw if a merge is needed</param>
		public override void Merge (object fromDisk, bool throwIfMergeRequired) {
			UserLog disk = fromDisk as UserLog; 
			// Anything that is not a UserLog, null included, cannot be merged field by field, so
			// it is refused with "none" as the field name.
			if ( disk == null  ) {
				throw new MergePropertyException( "UserLog", "none", this, null );
			}
			bool hasOriginalValue;
			object orgValue = null;


			// The same check repeats for every field below: when the field is unchanged locally,
			// its current value stands in as the original, so any difference on disk is taken
			// without conflict.
			hasOriginalValue = base.GetOriginalFieldValue ("UserId", out orgValue);
			if (!hasOriginalValue) { // no change here
				orgValue = this.UserId;
			}
			if (!object.Equals(orgValue, disk.UserId)) { // the value on disk is different from the original value
				// A conflict is raised only when this field was changed locally and the local and
				// disk values still differ; if both sides made the same change, nothing is thrown
				// and nothing is copied.
				if ( hasOriginalValue && !object.Equals(this.UserId, disk.UserId) ) { // we a change locally, so unless they are the same, we have a problem
					throw new MergePropertyException( "UserLog", "UserId", this.UserId, disk.UserId );
				} else { // we don't care about the value on disk, so take it
					// Assigning through the property rather than the DHO runs PrePropertySet and
					// PostPropertySet, so the merged value is tracked as a change like any other
					// edit.
					this.UserId = disk.UserId;
				}
			}

			hasOriginalValue = base.GetOriginalFieldValue ("SAVer", out orgValue);
			if (!hasOriginalValue) { // no change here
				orgValue = this.SAVer;
			}
			if (!object.Equals(orgValue, disk.SAVer)) { // the value on disk is different from the original value
				if ( hasOriginalValue && !object.Equals(this.SAVer, disk.SAVer) ) { // we a change locally, so unless they are the same, we have a problem
					throw new MergePropertyException( "UserLog", "SAVer", this.SAVer, disk.SAVer );
				} else { // we don't care about the value on disk, so take it
					this.SAVer = disk.SAVer;
				}
			}

			hasOriginalValue = base.GetOriginalFieldValue ("Serial", out orgValue);
			if (!hasOriginalValue) { // no change here
				orgValue = this.Serial;
			}
			if (!object.Equals(orgValue, disk.Serial)) { // the value on disk is different from the original value
				if ( hasOriginalValue && !object.Equals(this.Serial, disk.Serial) ) { // we a change locally, so unless they are the same, we have a problem
					throw new MergePropertyException( "UserLog", "Serial", this.Serial, disk.Serial );
				} else { // we don't care about the value on disk, so take it
					this.Serial = disk.Serial;
				}
			}

			hasOriginalValue = base.GetOriginalFieldValue ("SADesc", out orgValue);
			if (!hasOriginalValue) { // no change here
				orgValue = this.SADesc;
			}
			if (!object.Equals(orgValue, disk.SADesc)) { // the value on disk is different from the original value
				if ( hasOriginalValue && !object.Equals(this.SADesc, disk.SADesc) ) { // we a change locally, so unless they are the same, we have a problem
					throw new MergePropertyException( "UserLog", "SADesc", this.SADesc, disk.SADesc );
				} else { // we don't care about the value on disk, so take it
					this.SADesc = disk.SADesc;
				}
			}

			hasOriginalValue = base.GetOriginalFieldValue ("SessionId", out orgValue);
			if (!hasOriginalValue) { // no change here
				orgValue = this.SessionId;
			}
			if (!object.Equals(orgValue, disk.SessionId)) { // the value on disk is different from the original value
				if ( hasOriginalValue && !object.Equals(this.SessionId, disk.SessionId) ) { // we a change locally, so unless they are the same, we have a problem
					throw new MergePropertyException( "UserLog", "SessionId", this.SessionId, disk.SessionId );
				} else { // we don't care about the value on disk, so take it
					this.SessionId = disk.SessionId;
				}
			}

			hasOriginalValue = base.GetOriginalFieldValue ("Exclusive", out orgValue);
			if (!hasOriginalValue) { // no change here
				orgValue = this.Exclusive;
			}
			if (!object.Equals(orgValue, disk.Exclusive)) { // the value on disk is different from the original value
				if ( hasOriginalValue && !object.Equals(this.Exclusive, disk.Exclusive) ) { // we a change locally, so unless they are the same, we have a problem
					throw new MergePropertyException( "UserLog", "Exclusive", this.Exclusive, disk.Exclusive );
				} else { // we don't care about the value on disk, so take it
					this.Exclusive = disk.Exclusive;
				}
			}

			hasOriginalValue = base.GetOriginalFieldValue ("CompName", out orgValue);
			if (!hasOriginalValue) { // no change here
				orgValue = this.CompName;
			}
			if (!object.Equals(orgValue, disk.CompName)) { // the value on disk is different from the original value
				if ( hasOriginalValue && !object.Equals(this.CompName, disk.CompName) ) { // we a change locally, so unless they are the same, we have a problem
					throw new MergePropertyException( "UserLog", "CompName", this.CompName, disk.CompName );
				} else { // we don't care about the value on disk, so take it
					this.CompName = disk.CompName;
				}
			}

			hasOriginalValue = base.GetOriginalFieldValue ("ProcID", out orgValue);
			if (!hasOriginalValue) { // no change here
				orgValue = this.ProcID;
			}
			if (!object.Equals(orgValue, disk.ProcID)) { // the value on disk is different from the original value
				if ( hasOriginalValue && !object.Equals(this.ProcID, disk.ProcID) ) { // we a change locally, so unless they are the same, we have a problem
					throw new MergePropertyException( "UserLog", "ProcID", this.ProcID, disk.ProcID );
				} else { // we don't care about the value on disk, so take it
					this.ProcID = disk.ProcID;
				}
			}
			// Runs after every field check has passed, so any special merging sees the fields
			// already reconciled; a conflict thrown above skips it.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}
		#endregion		
		#region NewBasedOnCurrent
		/// <summary>
		///  This method returns a new copy of the current data.
		/// </summary>
		/// <returns>
		/// A new copy of the current data from disk
		/// </returns>
		protected override Entity NewBasedOnCurrent() {
			UserLog newObj = new UserLog();
			// Loads into a separate instance, so the current object and its pending changes are
			// left untouched while the stored copy is read.
			newObj.LoadByKey(this.DHO.Key);
			return newObj;
		}
		/// <summary>
		/// This forces a load into this instance based on the keyInfo passed in
		/// </summary>
		/// <param name="keyInfo">The primary key to load from the data store</param>
		private void LoadByKey(KeyInfoBase keyInfo) {
			// Unlike TryLoad, the base Load is used here, and LoadExists documents that this form
			// throws when the record is absent.
			base.Load(keyInfo);
		}
		#endregion 2
		#region DeleteAll

		/// <summary>
		/// Deletes all the UserLogs from the data store
		/// </summary>
		/// <returns>The number of UserLogs deleted</returns>
		public static int DeleteAll () {
			int retVal = 0;
			try {
				retVal = UserLogDLO.Instance.DeleteAll (ConnectionManager.Instance.GlobalOperation);
			} catch ( DatabaseException e ) {
				// Inside a transaction the database error is rethrown so the caller can abandon
				// the whole transaction; outside one it goes to the domain handler and the method
				// returns the default value, here 0.
				if ( SimplySystem.Instance.TransactionManager.InTransaction) {
					throw;
				} else {
					DomainExceptionHandler.HandleException (e);
				}
			}
			return retVal;
		}
		#endregion

		#region CountAll


		/// <summary>
		/// Counts all the UserLogs from the data store
		/// </summary>
		/// <returns>The number of UserLogs</returns>
		public static  long  CountAll () {
			long retVal = 0;
			try {
				retVal = UserLogDLO.Instance.CountAll (ConnectionManager.Instance.GlobalOperation);
			} catch ( DatabaseException e ) {
				// Same pattern as DeleteAll: rethrow inside a transaction, otherwise hand to the
				// handler and return 0.
				if ( SimplySystem.Instance.TransactionManager.InTransaction) {
					throw;
				} else {
					DomainExceptionHandler.HandleException (e);
				}
			}
			return retVal;
		}
		#endregion

		#region DoesAnyExist 
		/// <summary>
		/// Determines if any instances of this entity exist
		/// </summary>
		/// <returns>True if any UserLogs exist</returns>
		public static  bool  DoesAnyExist () {
			bool retVal = false;
			try {
				retVal = UserLogDLO.Instance.DoesAnyExist (ConnectionManager.Instance.GlobalOperation);
			} catch ( DatabaseException e ) {
				// On a handled error outside a transaction this returns false, which a caller
				// cannot tell apart from an empty store.
				if ( SimplySystem.Instance.TransactionManager.InTransaction) {
					throw;
				} else {
					DomainExceptionHandler.HandleException (e);
				}
			}
			return retVal;
		}
		#endregion

		#region Delete

		/// <summary>
		/// Deletes a UserLog from the data store
		/// </summary>
		/// <param name="userId">The UserId</param>
		public static void  Delete ( int userId ) {
			try {
				// The single key is wrapped in an array because DeleteKeys takes a batch of keys.
				UserLogDLO.Instance.DeleteKeys (new KeyInfoBase[]{new KeyInfo<int>(userId)}, ConnectionManager.Instance.GlobalOperation);		
			} catch ( DatabaseException e ) {
				if ( SimplySystem.Instance.TransactionManager.InTransaction) {
					// Rethrow inside a transaction; otherwise the handler takes the error and the
					// method returns normally.
					throw;
				} else {
					DomainExceptionHandler.HandleException (e);
				}
			}
		}

		#endregion

		#region Load by Primary Key(s) 

		#region Overloaded Load Methods


		/// <summary>
		/// Loads a UserLog from the persistent store
		/// </summary>
		/// <returns>False if the UserLog could not be loaded because it does not exist</returns>
		public bool  Load (int userId)	{
			// TryLoad gives false for a missing record instead of throwing, and only a successful
			// load reaches PostPropertySet.
			bool retVal = this.TryLoad(new KeyInfo<int>(userId));

			if ( retVal ) {
				PostPropertySet ("",  null);
			}
			return retVal;
		}
		/// <summary>
		/// Loads UserLog from the persistent store.  Throws an exception if the entity cannot be loaded.
		/// </summary>
		public void  LoadExists (int userId)	{
			// Throws when the record does not exist, so PostPropertySet is reached only after a
			// successful load.
			base.Load(new KeyInfo<int>(userId));
			PostPropertySet ("",  null);
		}
		
		#endregion

		#endregion

		#region Does Exist

		/// <summary>
		/// Determines if a UserLog entity exists in the data store
		/// </summary>
		/// <returns>True if the UserLog entity exists</returns>
		public static bool DoesExist(int userId) {
			bool retVal = false;
			try {
				// On a handled error outside a transaction this returns false, the same as a
				// missing record.
				retVal = Entity.DoesEntityExist (new KeyInfo<int>(userId), UserLogDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			} catch ( DatabaseException e ) {
				if ( SimplySystem.Instance.TransactionManager.InTransaction) {
					throw;
				} else {
					DomainExceptionHandler.HandleException (e);
				}
			}
			return retVal;
		}
		#endregion

		#region Delete by Filter
		/// <summary>
		/// Deletes all the UserLogs that conform to the given filter
		/// </summary>
		/// <param name="filter">The filter with which to delete the entities</param>
		public static void  Delete ( EntityFilter filter ) {
			try {
				UserLogDLO.Instance.Delete (filter, ConnectionManager.Instance.GlobalOperation);		
			} catch ( DatabaseException e ) {
				if ( SimplySystem.Instance.TransactionManager.InTransaction) {
					// Inside a transaction the error is rethrown so the whole transaction can fail
					// together.
					throw;
				} else {
					DomainExceptionHandler.HandleException (e);
				}
			}
		}
		#endregion
		#endregion

		#region Events
		#region Saved Events
		/// <summary>
		/// Provides a static hook for particular entities to be BeforeSave()'d when an entity in the domain is saved.  This saves users from having to subscribe to all entities in their collections an non-instantiated entity needs to be BeforeSave()'d.
		/// </summary>
		public static event SavedEventHandler UserLogSaved {
			add {
				// Handlers are registered against the UserLog type rather than an instance, so
				// they fire for saves of any UserLog, including ones the subscriber never loaded.
				AddStaticSavedEventHandler (value, typeof(UserLog));
			}
			remove {
				RemoveStaticSavedEventHandler (value, typeof(UserLog));
			}
		}
		#endregion
		#region Deleted Events
		/// <summary>
		/// Provides a static hook for particular entities to be AfterDelete()'d when an entity in the domain is deleted.  This saves users from having to subscribe to all entities in their collections an non-instantiated entity needs to be AfterDelete()'d.
		/// </summary>
		public static event DeletedEventHandler UserLogDeleted {
			add {
				// Like the saved event, this registers on the UserLog type, so every UserLog
				// deletion reaches the handler.
				AddStaticDeletedEventHandler (value, typeof(UserLog));
			}
			remove {
				RemoveStaticDeletedEventHandler (value, typeof(UserLog));
			}
		}
		#endregion
		#endregion
	}
}
