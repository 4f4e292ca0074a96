using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Represents an entity in the UserRptAccess table.  This class is used for
    /// getting, setting, and updating the values of the UserRptAccess entity.
    /// </summary>
    public class UserRptAccess : RptAccess
    {
        #region Constructors

        #region Default

        /// <summary>
        /// This default constructor is exposed for serialization and list use.  Use the
        /// static methods in the Get class for all entity instantiations.
        /// </summary>
		public UserRptAccess
			() => MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.Ours;

		#endregion

		#region Data Parent

		/// <summary>
		/// This constructor is used to create a live entity from child methods, like a 
		/// list of children from a parent.
		/// </summary>
		/// <param name="parent">Tracks change with this entity as a child to this parent.</param>
		/// <param name="parentPropertyName">Property which tracking a change in this entity
		/// resolves to.</param>
		public UserRptAccess
			(ITracksChanges parent, string parentPropertyName)
			: base(parent, parentPropertyName)
			=> MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.Ours;
        #endregion

        #region DHO Parent

        /// <summary>
        /// This constructor is used to create a UserRptAccess entity from one of our
        /// Business Object friends.
        /// </summary>
        /// <param name="parent">Tracks change with this entity as a child to this parent.</param>
        /// <param name="parentPropertyName">Property which tracking a change in this entity
        /// resolves to.</param>
        /// <param name="dho">DHO for this entity -- initialized outside of this instance.</param>
        public UserRptAccess
			(ITracksChanges parent, string parentPropertyName, UserRptAccessDHO dho)
			: base(parent, parentPropertyName)
		{
			// The DHO is set before the merge rule so that the supplied record, not a freshly
			// created one, backs every property the base class reads from here on.
			SetDHO(dho);
			MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.Ours;
		}
        #endregion

        #region Key Parent

        /// <summary>
        /// Primary key values constructor.
        /// </summary>
        public UserRptAccess(int id, int reportId)
        {
            // MyDHO casts whatever DHO the base class holds, so this relies on the base having
            // already created it through CreateDHO before this body runs.
            MyDHO.ID = id;
            MyDHO.ReportId = reportId;
			MergeRule = Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.Ours;
		}
        #endregion
        #endregion

        /// <summary>
        /// Returns the DHO for this entity as one of the correct type -- saves the
        /// necessity for constant casts in the class members.
        /// </summary>
        protected UserRptAccessDHO MyDHO { [DebuggerStepThrough] get => (UserRptAccessDHO)DHO; }

        /// <summary>
        /// Provides strongly typed primary key info object.
        /// </summary>
        public KeyInfo<KeyInfoWrapper.UserRptAccessKey> Key { [DebuggerStepThrough] get => (KeyInfo<KeyInfoWrapper.UserRptAccessKey>)DHO.Key; }

		/// <summary>
		/// Required for load by key work
		/// </summary>
		protected override EntityDLO DLO => UserRptAccessDLO.Instance;

		/// <summary>
		/// Locks the next pid from the database in a single step
		/// </summary>
		public override int LockNextPID() => UserRptAccessDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);

		/// <summary>
		/// Returns the next PID without locking the table
		/// </summary>
		public override int GetNextPID() => UserRptAccessDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);

		/// <summary>
		/// Returns true if the status was changed by a different operation
		/// </summary>
		public override bool IsStatusChanged() => UserRptAccessDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);

		/// <summary>
		/// This is a required method for Business Objects.  It is used to create
		/// a new instance of the Business Object.
		/// </summary>
		public override SimplyEntity CreateInstance() => new UserRptAccess();
		/// <summary>
		/// This method is implemented for derived Business Objects.
		/// It creates the DHO required for use with its parent Business Object.
		/// </summary>
		protected override EntityDHO CreateDHO() => new UserRptAccessDHO();
		/// <summary>
		/// This method will load the current UserRptAccess entity with the latest values from
		/// the underlying database record. The entity must be initially created using the key
		/// in order to load from the database.
		/// </summary>
		/// <returns>
		/// True if the row was found in the database and load, false if the row could not
		/// be located in the database based on the key provided.
		/// </returns>
		public override bool Load()
		{
			// A false result leaves the entity as it was, and no property change is raised for a
			// row that was not found.
			var retValue = Load(MyDHO.ID, MyDHO.ReportId);
			if (retValue)
				PostPropertySet("", null);
			return retValue;
		}
		/// <summary>
		/// This method will load the current Entity with its children entities.
		/// </summary>
		/// <returns>
		/// True if the row was found in the database and the entity loaded successfully
		/// based on the key provided; otherwise, false if the row
		/// could not be located in the database based on the key provided.
		/// </returns>
		public bool LoadWithChildren(int id, int reportId)
		{
			var retValue = LoadWithChildren(new KeyInfo<KeyInfoWrapper.UserRptAccessKey>(new KeyInfoWrapper.UserRptAccessKey(id, reportId)));
			return retValue;
		}
		/// <summary>
		/// This method is a required implementation of <see cref="ITracksChanges"/>. It
		/// will reset a <see cref="Entity"/> object back to the original database value.
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		/// <summary>
		/// This method should initialize the instance as if it where originally a new
		/// instance created via the constructor.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			// Both key fields go back to zero so the reset instance carries no key from the record
			// it was copied from.
			MyDHO.ID = 0;
			MyDHO.ReportId = 0;
		}
		/// <summary>
		/// This method is used to merge an entity from the database with the current
		/// instance.  This will throw a MergePropertyException if the two entities can
		/// not be merged.
		/// </summary>
		/// <param name="fromDisk">The entity that was stored in the database when
		/// conflict was detected that prevented the save.
		/// </param>
		/// <param name="throwIfMergeRequired">
		/// Throws a MergePropertyException instead of recovering.  This is passed
		/// to us via the TransactionManager when the RetryRule is set to Throw.
		/// </param>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// Anything that is not a UserRptAccess, null included, cannot be merged and throws
			// before any field is touched.
			var diskEntity = fromDisk as UserRptAccess;
			if (diskEntity == null)
			{
				throw new 
					MergePropertyException(
					"UserRptAccess", 
					"none", 
					this, 
					diskEntity);
			}
			object oldValue;
			// When no original value was recorded, the current value is used as the baseline, so a
			// field that differs from disk is taken from disk and can never raise a conflict.
			var hasOldValue = GetOriginalFieldValue("ID", out oldValue);
			if (!hasOldValue )
				oldValue = ID;
			// The field is left alone when the disk value still matches the baseline. Otherwise
			// the disk value wins, unless the field was also changed here to a different value.
			// For example, original 3, local 5, disk 7 throws, while original 3, local 3, disk 7
			// takes 7.
			if (!Object.Equals(oldValue, diskEntity.ID))
			{
				if (hasOldValue && !Object.Equals(ID, diskEntity.ID))
				{
					throw new MergePropertyException("UserRptAccess", "ID", ID, diskEntity.ID);
				}
				ID = diskEntity.ID;
			}
			// The same three-way comparison is repeated for each field. A conflict on an early
			// field throws before later fields are merged, so the entity can be left partly
			// merged.
			hasOldValue = GetOriginalFieldValue("ReportId", out oldValue);
			if (!hasOldValue )
				oldValue = ReportId;
			if (!Object.Equals(oldValue, diskEntity.ReportId))
			{
				if (hasOldValue && !Object.Equals(ReportId, diskEntity.ReportId))
				{
					throw new MergePropertyException("UserRptAccess", "ReportId", ReportId, diskEntity.ReportId);
				}
				ReportId = diskEntity.ReportId;
			}
			hasOldValue = GetOriginalFieldValue("Access", out oldValue);
			if (!hasOldValue )
				oldValue = Access;
			if (!Object.Equals(oldValue, diskEntity.Access))
			{
				if (hasOldValue && !Object.Equals(Access, diskEntity.Access))
				{
					throw new MergePropertyException("UserRptAccess", "Access", Access, diskEntity.Access);
				}
				Access = diskEntity.Access;
			}
			// Runs only after every column merge has passed, so any extra merging in the base
			// class sees the merged values.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		/// <summary>
		/// This method will create a new entity based on the current entity,
		/// loaded by the key of the existing one.
		/// </summary>
		protected override Entity NewBasedOnCurrent()
		{
			var newRec = new UserRptAccess();
			// The copy is loaded from the database by this entity's key, so it holds stored values
			// rather than unsaved edits.
			newRec.LoadByKey(DHO.Key);
			return newRec;
		}
        /// <summary>
        /// This method will load the current entity using the primary key. 
        /// </summary>
        /// <param name="keyInfo">
        /// Key info set with required key fields populated with values.
        /// </param>
        private void LoadByKey(KeyInfoBase keyInfo)
        {
            // Goes to the base Load that takes a key, not the Load override above, so no change
            // notice is raised.
            base.Load(keyInfo);
        }

        #region Static Methods

        #region Delete

        /// <summary>
		/// Delete all entities in the database.
		/// </summary>
		/// <returns>The number of affected rows.</returns>
		public static int DeleteAll()
		{
			var results = 0;
			try
			{
				results = UserRptAccessDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				// Outside a transaction the error goes to the shared handler and the default
				// result is returned. Inside one it is rethrown so the transaction can react to
				// it. The same rule applies to every static call below.
				if (!SimplySystem.Instance.TransactionManager.InTransaction)
					DomainExceptionHandler.HandleException(e);
				else
					throw;
			}
			// After a handled error this returns 0, which is the same value as deleting no rows.
			return results;
		}
		#endregion
		#region CountAll

		/// <summary>
		/// Return a count of all items in the database.
		/// </summary>
		/// <returns>The value of the count.</returns>
		public static long CountAll()
		{
			long resultCount = 0;
			try
			{
				resultCount = UserRptAccessDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				if (!SimplySystem.Instance.TransactionManager.InTransaction)
					DomainExceptionHandler.HandleException(e);
				else
					throw;
			}
			// A handled error also yields 0 here, so an empty table and a failed count look the
			// same to the caller.
			return resultCount;
		}
		#endregion
		#region DoesAnyExist

		/// <summary>
		/// Determine if the database contains any values.
		/// </summary>
		/// <returns>True if there are one or more items, false if the database is empty.</returns>
		public static bool DoesAnyExist()
		{
			var results = false;
			try
			{
				results = UserRptAccessDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				if (!SimplySystem.Instance.TransactionManager.InTransaction)
					DomainExceptionHandler.HandleException(e);
				else
					throw;
			}
			// A handled error returns false, the same as an empty table.
			return results;
		}
		#endregion
		#region Delete

		/// <summary>
        /// This method is used to delete a UserRptAccess entity from the database using the
        /// primary key.
        /// </summary>
        /// <param name="id">
        /// User ID
        /// </param>
        /// <param name="reportId">
        /// Report ID
        /// </param>
        public static void Delete(int id, int reportId)
        {
            try
            {
                // Deletion by key goes through the list form of the call, using a single-element
                // array.
                UserRptAccessDLO.Instance.DeleteKeys(new KeyInfoBase[] {new KeyInfo<KeyInfoWrapper.UserRptAccessKey>(new KeyInfoWrapper.UserRptAccessKey(id, reportId))}, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (!SimplySystem.Instance.TransactionManager.InTransaction)
                    DomainExceptionHandler.HandleException(e);
                else
                    throw;
            }
        }
        #endregion
        #region Load

        /// <summary>
        /// This method is used to load a UserRptAccess entity with the specified primary key.
        /// </summary>
        /// <param name="id">
        /// User ID
        /// </param>
        /// <param name="reportId">
        /// Report ID
        /// </param>
        public bool Load(int id, int reportId)
        {
            // Unlike LoadExists, this reports a missing row by returning false instead of
            // throwing.
            var retVal = TryLoad(new KeyInfo<KeyInfoWrapper.UserRptAccessKey>(new KeyInfoWrapper.UserRptAccessKey(id, reportId)));
			if (retVal)
				PostPropertySet("", null);
			return retVal;
        }

		/// <summary>
		/// This method is used to load an instance of this class only (not the children)
		/// and will always succeed in loading from the specified storage location.  If 
		/// the actual record is not found in the specified storage location a record not
		/// found exception is thrown.
		/// </summary>
		public void LoadExists(int id, int reportId)
		{
			// Calls the base Load directly, so a missing row throws instead of returning false.
			base.Load(new KeyInfo<KeyInfoWrapper.UserRptAccessKey>(new KeyInfoWrapper.UserRptAccessKey(id, reportId)));
			PostPropertySet("", null);
		}
		#endregion
		#region DoesExist

		/// <summary>
        /// This method is used to test for the existance of a UserRptAccess entity in the database using 
        /// the primary key. 
        /// </summary>
        /// <param name="id">
        /// User ID
        /// </param>
        /// <param name="reportId">
        /// Report ID
        /// </param>
        public static bool DoesExist(int id, int reportId)
        {
            var retVal = false;
            try
            {
                // A handled database error makes this report false, as if the row did not exist.
                retVal = DoesEntityExist(new KeyInfo<KeyInfoWrapper.UserRptAccessKey>(new KeyInfoWrapper.UserRptAccessKey(id, reportId)), UserRptAccessDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (!SimplySystem.Instance.TransactionManager.InTransaction)
                    DomainExceptionHandler.HandleException(e);
                else
                    throw;
            }
            return retVal;
        }
        #endregion

		/// <summary>
		/// Removes every row matched by the filter, following the same rule for handling errors in
		/// or out of a transaction.
		/// </summary>
		public static void Delete(EntityFilter filter)
		{
			try
			{
				UserRptAccessDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				if (!SimplySystem.Instance.TransactionManager.InTransaction)
					DomainExceptionHandler.HandleException(e);
				else
					throw;
			}
		}
		#endregion // End of Static Methods

		#region Save Events

			/// <summary>
			/// This event is fired when an entity is saved.
			/// </summary>
			public static event SavedEventHandler UserRptAccessSaved
			{
					// Handlers are stored by the base class against this type, so subscribers are
					// shared across all instances rather than attached to one object.
					add => Entity.AddStaticSavedEventHandler ( value , typeof( UserRptAccess ) );
					remove => Entity.RemoveStaticSavedEventHandler ( value , typeof( UserRptAccess ) );
		}
		#endregion // End of Event Processing

		#region Delete Events

			/// <summary>
			/// This event is fired when an entity is deleted.
			/// </summary>
			public static event DeletedEventHandler UserRptAccessDeleted
			{
					// Subscriptions are likewise shared per type. A handler that is never removed
					// keeps its subscriber alive.
					add => Entity.AddStaticDeletedEventHandler ( value , typeof( UserRptAccess ) );
					remove => Entity.RemoveStaticDeletedEventHandler ( value , typeof( UserRptAccess ) );
		}
		#endregion // End of Delete Events
	}
}
