using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Utility;
using SimplyDLO = Sage.Simply.DataAccess.SimplyDLO;
using SimplyDHO = Sage.Simply.DataAccess.SimplyDHO;
using SimplyEntity = Sage.Simply.Domain.Entities.SimplyEntity;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Represents an entity in the UserForm table.
    /// </summary>
    public class UserForm : SimplyEntity
    {
		#region Fields

        #endregion Fields

		#region Constants
        
        public const int LENGTH_FORM_PATH = 255;
        public const int LENGTH_FORM_OPT = 255; 
        
		#endregion Constants

		#region Constructors

        /// <summary>
        /// Creates a new object and sets its new flag to true.
        /// </summary>
        public UserForm()
        {
            // Every constructor sets the same merge rule so rows keep it whatever path created
            // them.
            this.MergeRule = TableMergeRule.BusinessSpecific;
        }

        /// <summary>
        /// Creates a child object and hooks it up to the parent
        /// TracksChanges object.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="parentPropertyName">The parent property that this
        /// object is being associated with.</param>
        /// <remarks>
        /// This constructor would be called by a generated parent class's
        /// property, for example, if a Person objects was a property of a
        /// parent Employee class, then the Employee class's Person property
        /// would be instantiated by using this constructor of the Person
        /// class.
        /// </remarks>
        public UserForm(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            this.MergeRule = TableMergeRule.BusinessSpecific;
        }

        /// <summary>
        /// Creates a child object, hooks it up to the parent
        /// TracksChanges object and loads it with the data
        /// provided by the EntityDHO object provided
        /// by dho.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="parentPropertyName">The parent property that this
        /// object is being associated with.</param>
        /// <param name="dho">The DHO to load from.</param>
        /// <remarks>
        /// This constructor would be called by a generated parent class's
        /// property, for example, if a Person objects was a property of a
        /// parent Employee class, then the Employee class's Person property
        /// would be instantiated by using this constructor of the Person
        /// class.
        /// </remarks>
        public UserForm(ITracksChanges parent, string parentPropertyName,
                UserFormDHO dho)
            : base(parent, parentPropertyName)
        {
            // The DHO is set before the merge rule so loaded data is in place first.
            this.SetDHO(dho);
            this.MergeRule = TableMergeRule.BusinessSpecific;
        }

        /// <summary>
        /// Creates a new instance of this entity given a key.
        /// </summary>
        /// <param name="userId">The UserId part of the unique key to use.</param>
        /// <param name="formId">The FormId part of the unique key to use.</param>
        /// <param name="entType">The EntType part of the unique key to use.</param>
        /// <param name="actIntId">The ActIntId part of the unique key to use.</param>
        public UserForm(int userId, int formId, short entType, int actIntId)
        {
            // Writes go straight to the DHO, so the key fields are set without change tracking and
            // the object stays new.
            this.MyDHO.UserId = userId;
            this.MyDHO.FormId = formId;
            this.MyDHO.EntType = entType;
            this.MyDHO.ActIntId = actIntId;
            this.MergeRule = TableMergeRule.BusinessSpecific;
        }

		#endregion Constructors

		#region DHO Wrapper Properties

        /// <summary>
        /// Gets the object's DHO cast as the its type.
        /// </summary>
        protected UserFormDHO MyDHO
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return (UserFormDHO)DHO;
            }
        }

        public KeyInfo<UserFrmKey> Key
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return (KeyInfo<UserFrmKey>)MyDHO.Key;
            }
        }

		#endregion DHO Wrapper Properties

		#region DLO Methods

        /// <summary>
        /// Gets the UserFormDLO singleton instance.
        /// </summary>
        protected override EntityDLO DLO
        {
            get
            {
                return UserFormDLO.Instance;
            }
        }

        /// <summary>
        /// Gets and sets the UserId value.
        /// </summary>
        /// <value>An integer value.</value>
        public virtual int UserId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {

                return MyDHO.UserId;
            }
            set
            {

                // Equal values are skipped so no change is recorded and no notifications are
                // raised.
                if (UserId != value)
                {
                    PrePropertySet("UserId", UserId, value);
                    try
                    {
                        MyDHO.UserId = value;

                    
                    }
                    finally
                    {
                        // In finally so the change bracket opened by PrePropertySet is always
                        // closed, even when the assignment throws.
                        PostPropertySet("UserId", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets the FormId value.
        /// </summary>
        /// <value>An integer value.</value>
        public virtual int FormId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {

                return MyDHO.FormId;
            }
            set
            {

                if (FormId != value)
                {
                    PrePropertySet("FormId", FormId, value);
                    try
                    {
                        MyDHO.FormId = value;

                    
                    }
                    finally
                    {
                        PostPropertySet("FormId", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets the EntType value.
        /// </summary>
        /// <value>A short value.</value>
        public virtual short EntType
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {

                return MyDHO.EntType;
            }
            set
            {

                if (EntType != value)
                {
                    PrePropertySet("EntType", EntType, value);
                    try
                    {
                        MyDHO.EntType = value;

                    
                    }
                    finally
                    {
                        PostPropertySet("EntType", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets the FormPath value.
        /// </summary>
        /// <value>A string value with max length of 255.</value>
        [ValidateStringLength(MaxLength = 255)]
        public virtual string FormPath
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {

                return MyDHO.FormPath;
            }
            set
            {

                if (FormPath != value)
                {
                    PrePropertySet("FormPath", FormPath, value);
                    try
                    {
                        MyDHO.FormPath = value;

                    
                    }
                    finally
                    {
                        PostPropertySet("FormPath", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets the FormOpt value.
        /// </summary>
        /// <value>A string value with max length of 255.</value>
        [ValidateStringLength(MaxLength = 255)]
        public virtual string FormOpt
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {

                return MyDHO.FormOpt;
            }
            set
            {

                // The 255 limit comes from the attribute; nothing in this setter cuts the text to
                // that length.
                if (FormOpt != value)
                {
                    PrePropertySet("FormOpt", FormOpt, value);
                    try
                    {
                        MyDHO.FormOpt = value;

                    
                    }
                    finally
                    {
                        PostPropertySet("FormOpt", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets the Copies value.
        /// </summary>
        /// <value>A short value.</value>
        public virtual short Copies
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {

                return MyDHO.Copies;
            }
            set
            {

                if (Copies != value)
                {
                    PrePropertySet("Copies", Copies, value);
                    try
                    {
                        MyDHO.Copies = value;

                    
                    }
                    finally
                    {
                        PostPropertySet("Copies", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets the TrackNum value.
        /// </summary>
        /// <value>A bool value.</value>
        public virtual bool TrackNum
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {

                return MyDHO.TrackNum;
            }
            set
            {

                if (TrackNum != value)
                {
                    PrePropertySet("TrackNum", TrackNum, value);
                    try
                    {
                        MyDHO.TrackNum = value;

                    
                    }
                    finally
                    {
                        PostPropertySet("TrackNum", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets the LessThan value.
        /// </summary>
        /// <value>An integer value.</value>
        public virtual int LessThan
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {

                return MyDHO.LessThan;
            }
            set
            {

                if (LessThan != value)
                {
                    PrePropertySet("LessThan", LessThan, value);
                    try
                    {
                        MyDHO.LessThan = value;

                    
                    }
                    finally
                    {
                        PostPropertySet("LessThan", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets the OnHand value.
        /// </summary>
        /// <value>An integer value.</value>
        public virtual int OnHand
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {

                return MyDHO.OnHand;
            }
            set
            {

                if (OnHand != value)
                {
                    PrePropertySet("OnHand", OnHand, value);
                    try
                    {
                        MyDHO.OnHand = value;

                    
                    }
                    finally
                    {
                        PostPropertySet("OnHand", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets and sets the ActIntId value.
        /// </summary>
        /// <value>An integer value.</value>
        public virtual int ActIntId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {

                return MyDHO.ActIntId;
            }
            set
            {

                if (ActIntId != value)
                {
                    PrePropertySet("ActIntId", ActIntId, value);
                    try
                    {
                        MyDHO.ActIntId = value;

                    
                    }
                    finally
                    {
                        PostPropertySet("ActIntId", value);
                    }
                }
            }
        }

        /// <summary>
        /// Locks the internal table master and returns the next PID to use. 
        /// </summary>
        /// <returns>The next PID to use</returns>
        public override int LockNextPID()
        {
            return UserFormDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Gets the next PID to use for this entity.
        /// </summary>
        /// <returns>The next PID to use for this entity.</returns>
        public override int GetNextPID()
        {
            return UserFormDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Checks to see if another business object has changed this object
        /// if it has changed the new data and the fact that data is about to changed
        /// is notified to the client else returns false.
        /// </summary>
        /// <returns>True if another process has changed this object else returns false.</returns>
        public override bool IsStatusChanged()
        {
            return UserFormDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }        
		
        /// <summary>
        /// Creates an instance of the UserForm type.
        /// </summary>
        /// <returns>A new instance of the UserForm type.</returns>
        /// <remarks>
        /// This method would be necessary because in a collection we don't
        /// know the type of the entity we need to create.
        /// </remarks>
        public override SimplyEntity CreateInstance()
        {
            return new UserForm();
        }

        /// <summary>
        /// Returns the C# specific type of UserFormDHO.
        /// </summary>
        /// <remarks>
        /// Used by the GetDHO method to create an instance of its
        /// DHO which the Entity uses to store entity data.
        /// </remarks>
        protected override EntityDHO CreateDHO()
        {
            return new UserFormDHO();
        }

        /// <summary>
        /// Loads the entity based on the current contents of the DHO.
        /// </summary>
        /// <returns>True on success. False on failure to load.</returns>
        public override bool Load()
        {
           // PostPropertySet with an empty name runs only on a successful load, so a failed load
           // leaves the state as it was.
           bool loaded = this.Load(this.MyDHO.UserId, this.MyDHO.FormId, this.MyDHO.EntType, this.MyDHO.ActIntId);
           if (loaded)
              PostPropertySet(string.Empty, null);
           return loaded;
        }

        /// <summary>
        /// Loads the entity and all its children found on the server based on the primary key values
        /// of this entity in memory.
        /// </summary>
        /// <param name="userId">UserId</param>
        /// <param name="formId">FormId</param>
        /// <param name="entType">EntType</param>
        /// <param name="actIntId">ActIntId</param>
        public bool LoadWithChildren(int userId, int formId, short entType, int actIntId)
        {
            return this.LoadWithChildren(new KeyInfo<UserFrmKey>(new UserFrmKey(userId, formId, entType, actIntId)));
        }

		/// <summary>
		/// Undoes any unsaved changes since the last save by refreshing the entity with
		/// data from the server.
		/// </summary>
		/// <seealso cref="Entity.CreateCopy()"/>
		/// <remarks>
		/// If an object is new, it can never be rejected since the object does not
		/// exist on the server yet. You can only reject changes on objects that have been
		/// loaded from the server.
		/// </remarks>
		public override void RejectChanges()
		{
			base.RejectChanges();
		}


		/// <summary>
		/// Reset the object to its no-change state as if it is a new instance (no original data).
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();

			// Set the key fields back to their no-change state (default values).
			this.MyDHO.UserId = 0;
			this.MyDHO.FormId = 0;
			this.MyDHO.EntType = 0;
			this.MyDHO.ActIntId = 0;
		}

		/// <summary>
		/// Compares the entity in memory with the entity loaded from disk and
		/// attempts to merge changes from disk into our entity.
		/// </summary>
		/// <param name="fromDisk">The entity loaded from disk.</param>
		/// <param name="throwIfMergeRequired">True to throw if a merge is
		/// required; false to set the MergeRequired event. Used by some domain
		/// entities with their own merging rules.</param>
		/// <remarks>
		/// Merging works by trying to detect changes made on disk that could
		/// be applied to our entity without loosing our changes. If one of our
		/// changed properties conflicts with a disk change no merging occurs
		/// and we set the MergeRequired event.
		/// </remarks>
		/// <exception>MergePropertyException</exception>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			UserForm data = fromDisk as UserForm;
			if (data == null)
				throw new MergePropertyException("UserForm", "none", this, null);

			object localValue; 
			// changed is true when this field was edited locally; localValue is then its value
			// before the edit.
			bool changed = GetOriginalFieldValue("UserId", out localValue);
			if (!changed)
				localValue = this.UserId;
			// Nothing to merge when the disk value still equals our original value.
			if (!object.Equals(localValue, data.UserId))
			{
				// A conflict only when we edited the field and our new value differs from disk.
				// For example, original 1, ours 2, disk 3 throws; ours 3, disk 3 takes the disk
				// value; unedited with disk 3 takes 3.
				if (changed && !object.Equals(this.UserId, data.UserId))
					throw new MergePropertyException("UserForm", 
						"UserId", this.UserId, data.UserId);
				else
					this.UserId = data.UserId;
			}

			changed = GetOriginalFieldValue("FormId", out localValue);
			if (!changed)
				localValue = this.FormId;
			if (!object.Equals(localValue, data.FormId))
			{
				if (changed && !object.Equals(this.FormId, data.FormId))
					throw new MergePropertyException("UserForm", 
						"FormId", this.FormId, data.FormId);
				else
					this.FormId = data.FormId;
			}

			changed = GetOriginalFieldValue("EntType", out localValue);
			if (!changed)
				localValue = this.EntType;
			if (!object.Equals(localValue, data.EntType))
			{
				if (changed && !object.Equals(this.EntType, data.EntType))
					throw new MergePropertyException("UserForm", 
						"EntType", this.EntType, data.EntType);
				else
					this.EntType = data.EntType;
			}

			changed = GetOriginalFieldValue("FormPath", out localValue);
			if (!changed)
				localValue = this.FormPath;
			if (!object.Equals(localValue, data.FormPath))
			{
				if (changed && !object.Equals(this.FormPath, data.FormPath))
					throw new MergePropertyException("UserForm", 
						"FormPath", this.FormPath, data.FormPath);
				else
					this.FormPath = data.FormPath;
			}

			changed = GetOriginalFieldValue("FormOpt", out localValue);
			if (!changed)
				localValue = this.FormOpt;
			if (!object.Equals(localValue, data.FormOpt))
			{
				if (changed && !object.Equals(this.FormOpt, data.FormOpt))
					throw new MergePropertyException("UserForm", 
						"FormOpt", this.FormOpt, data.FormOpt);
				else
					this.FormOpt = data.FormOpt;
			}

			changed = GetOriginalFieldValue("Copies", out localValue);
			if (!changed)
				localValue = this.Copies;
			if (!object.Equals(localValue, data.Copies))
			{
				if (changed && !object.Equals(this.Copies, data.Copies))
					throw new MergePropertyException("UserForm", 
						"Copies", this.Copies, data.Copies);
				else
					this.Copies = data.Copies;
			}

			changed = GetOriginalFieldValue("TrackNum", out localValue);
			if (!changed)
				localValue = this.TrackNum;
			if (!object.Equals(localValue, data.TrackNum))
			{
				if (changed && !object.Equals(this.TrackNum, data.TrackNum))
					throw new MergePropertyException("UserForm", 
						"TrackNum", this.TrackNum, data.TrackNum);
				else
					this.TrackNum = data.TrackNum;
			}

			changed = GetOriginalFieldValue("LessThan", out localValue);
			if (!changed)
				localValue = this.LessThan;
			if (!object.Equals(localValue, data.LessThan))
			{
				if (changed && !object.Equals(this.LessThan, data.LessThan))
					throw new MergePropertyException("UserForm", 
						"LessThan", this.LessThan, data.LessThan);
				else
					this.LessThan = data.LessThan;
			}

			changed = GetOriginalFieldValue("OnHand", out localValue);
			if (!changed)
				localValue = this.OnHand;
			if (!object.Equals(localValue, data.OnHand))
			{
				if (changed && !object.Equals(this.OnHand, data.OnHand))
					throw new MergePropertyException("UserForm", 
						"OnHand", this.OnHand, data.OnHand);
				else
					this.OnHand = data.OnHand;
			}

			changed = GetOriginalFieldValue("ActIntId", out localValue);
			if (!changed)
				localValue = this.ActIntId;
			if (!object.Equals(localValue, data.ActIntId))
			{
				if (changed && !object.Equals(this.ActIntId, data.ActIntId))
					throw new MergePropertyException("UserForm", 
						"ActIntId", this.ActIntId, data.ActIntId);
				else
					this.ActIntId = data.ActIntId;
			}

			// Runs after all fields are merged, so special rules see the merged values.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		/// <summary>
		/// Returns a new UserForm that
		/// contains loaded data from the server (i.e. original data).
		/// </summary>
		protected override Entity NewBasedOnCurrent()
		{
			UserForm baseEntity = new UserForm();
			// Reloaded by the current key, so the copy holds what is stored, not unsaved edits.
			baseEntity.LoadByKey(this.DHO.Key);
			return baseEntity;
		}

		/// <summary>
		/// Loads this business object based on a key.
		/// </summary>
		/// <param name="keyInfo">KeyInfo</param>
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}

        /// <summary>
        /// Deletes all the UserForm entities.
        /// </summary>
        /// <returns>The count of UserForm entities that were deleted.</returns>
        /// <exception cref="SecurityException">
        /// Thrown if the user does not have delete access.
        /// </exception>
        /// <exception cref="DatabaseException">
        /// Thrown if a database error occurs.
        /// </exception>
        public static int DeleteAll()
        {
            int deleted = 0;
            try
            {
                deleted = UserFormDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbError)
            {
                // Inside a transaction the error is rethrown so the caller can roll back; outside,
                // it is handled here and 0 is returned.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(dbError);
            }

            return deleted;
        }
        
        /// <summary>
        /// Counts all the UserForm entities.
        /// </summary>
        /// <returns>The count of all the UserForm entities</returns>
        public static long CountAll()
        {
            long count = 0;
            try
            {
                count = UserFormDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbError)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(dbError);
            }
			
            return count;
        }
        
        /// <summary>
        /// Performs a quick check to see if any UserForm entities exist in the database.
        /// </summary>
        public static bool DoesAnyExist()
        {
            bool anyExist = false;
            try
            {
                anyExist = UserFormDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbError)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(dbError);
            }
            return anyExist;
        }
        
        /// <summary>
        /// Deletes the UserForm entity with the given key.
        /// </summary>
        public static void Delete(int userId, int formId, short entType, int actIntId)
        {
            try
            {
                UserFormDLO.Instance.DeleteKeys(new KeyInfo<UserFrmKey>[] {new KeyInfo<UserFrmKey>(new UserFrmKey(userId, formId, entType, actIntId))} , ConnectionManager.Instance.GlobalOperation);
            }
            catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbError)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(dbError);
            }
        }
        
        /// <summary>
        /// Loads this entity from the server based on the given key.
        /// </summary>
        /// <returns>True on success. False if no record was found for that key.</returns>
        public bool Load(int userId, int formId, short entType, int actIntId)
        {
            // TryLoad reports a missing record as false instead of failing.
            bool loaded = this.TryLoad(new KeyInfo<UserFrmKey>(new UserFrmKey(userId, formId, entType, actIntId)));
            if (loaded)
                PostPropertySet(string.Empty, null);
            return loaded;
        }
        
        /// <summary>
        /// If it is desirable that we always have a valid object as a result of the Load() call,
        /// use LoadExists(). This method calls Load() with the specified arguments and then
        /// forces a PostPropertySet() so that upon a Load from disk the object can never 
        /// be in a new state.
        /// </summary>
        /// <seealso cref="Load()"/>
        public void LoadExists(int userId, int formId, short entType, int actIntId)
        {
            // Uses Load rather than TryLoad, and marks the state as loaded even without a
            // successful-load check.
            this.Load(new KeyInfo<UserFrmKey>(new UserFrmKey(userId, formId, entType, actIntId)));
            PostPropertySet(string.Empty, null);
        }
        
        /// <summary>
        /// Returns true if UserForm exists in the database.
        /// </summary>
        public static bool DoesExist(
            int userId, 
            int formId, 
            short entType, 
            int actIntId)
        {
            bool exists = false;
            try
            {
                exists = Entity.DoesEntityExist(
                  new KeyInfo<UserFrmKey>(
                      new UserFrmKey(
                          userId, formId, entType, actIntId)), UserFormDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbError)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(dbError);
            }

            return exists;
        }

		/// <summary>
		/// Deletes the UserForm entities matching the filter.
		/// </summary>
		/// <param name="filter">EntityFilter instance.</param>
		/// <exception cref="SecurityException">
		/// Thrown if the user does not have delete access.
		/// </exception>
		/// <exception cref="DatabaseException">
		/// Thrown if a database error occurs.
		/// </exception>
		public static void Delete(EntityFilter filter)
		{
		    try
		    {
		        UserFormDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
		    }
		    catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbError)
		    {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(dbError);
		    }
		}

		/// <summary>
		/// Subscribe to this event type to be informed of saves for a UserForm object 
		/// that does not have any object reference to the UserForm.
		/// </summary>
		/// <example>
		///  C#:
		/// <code>
		///	 using Sage.DALRONO.ACS.Framework.BusinessLogic;
		///	
		/// public static void OnSaved(object sender, UserFormEventArgs args)
		/// {
		/// 	// Whatever is needed to process the object after its been deleted.
		/// }
		/// 
		/// UserForm.UserFormSaved +=
		///     new SavedEventHandler(OnSaved);
		/// </code>
		/// </example>	
        public static event SavedEventHandler UserFormSaved
        {
            add
            {
                UserForm.AddStaticSavedEventHandler(value, typeof(UserForm));
            }
            remove
            {
                UserForm.RemoveStaticSavedEventHandler(value, typeof(UserForm));
            }
        }		

		/// <summary>
		/// Subscribe to this event type to be informed of deletes for a UserForm object 
		/// that does not have any object reference to the UserForm.
		/// </summary>
		/// <example>
		///  C#:
		/// <code>
		///	 using Sage.DALRONO.ACS.Framework.BusinessLogic;
		///	
		/// public static void OnDeleted(object sender, UserFormEventArgs args)
		/// {
		/// 	// Whatever is needed to process the object after its been deleted.
		/// }
		/// 
		/// UserForm.UserFormDeleted +=
		///     new DeletedEventHandler(OnDeleted);
		/// </code>
		/// </example>	
        public static event DeletedEventHandler UserFormDeleted
        {
            add
            {
                UserForm.AddStaticDeletedEventHandler(value, typeof(UserForm));
            }
            remove
            {
                UserForm.RemoveStaticDeletedEventHandler(value, typeof(UserForm));
            }
        }

        /// <summary>
        /// Gets one item (token) of the FormOpt string
        /// </summary>
        /// <param name="index">The index of the token</param>
        /// <returns>value of the token.</returns>
        public string GetFormOptionToken(int index)
        {
            // An empty FormOpt splits into one empty token, so only index 0 is readable; a larger
            // index than the token count throws IndexOutOfRangeException.
            string[] optionTokens = this.FormOpt.Split(',');
            return optionTokens[index];
        }

        /// <summary>
        /// Sets one item (token) of the FormOpt string
        /// </summary>
        /// <param name="token">The value of the token</param>
        /// <param name="index">The index of the token</param>
        public void SetFormOptionToken(string token, int index)
        {
            string[] oldTokens = this.FormOpt.Split(',');
            string[] newTokens;
            // Growing the array keeps earlier tokens at the same index, so positions stay stable
            // for readers.
            if (index >= oldTokens.Length)
            {
                // Slots between the old end and the index stay null and are written as empty
                // tokens. For example, "a,b" with index 4 set to "9" becomes "a,b,,,9".
                newTokens = new string[index + 1];
                for (int i = 0; i < oldTokens.Length; i++)
                {
                    newTokens[i] = oldTokens[i];
                }
            }
            else
                newTokens = oldTokens;
            newTokens[index] = token;

            // Each append below goes through the FormOpt setter, so every step is recorded as a
            // change.
            this.FormOpt = "";
            foreach (string myToken in newTokens)
            {
                this.FormOpt += myToken;
                this.FormOpt += ",";
            }
            // Drops the trailing comma added after the last token.
            this.FormOpt = this.FormOpt.Substring(0, this.FormOpt.Length - 1);
        }

		#endregion DLO Methods
    } //class
} //namespace
