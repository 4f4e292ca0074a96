namespace Sage.Simply.Domain.Entities
{
    #region Using Declarations

    using System;

    using Sage.Simply.DataAccess;
    using Sage.Simply.Domain.Entities.Support;
    using global::Simply.Domain.Utility;

    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;

    #endregion /* Using Declarations */

    /// <summary>
    /// <see cref="CreditCard"/> entity class.  Contains all generated code for this entity.
    /// </summary>
    /// <date>1/4/2007 3:12:30 PM</date>
	public partial class CreditCard : SimplyEntity
	{
        #region Constructors...

        /// <summary>
        /// Creates a new CreditCard.
        /// </summary>
        public CreditCard()
            : base()
        {
            // Every constructor sets this rule, so a merge from disk replaces fields unless they
            // were modified locally.
            this.MergeRule = TableMergeRule.ReplaceUnlessModified;
        }

        /// <summary>
        /// Creates a new CreditCard with parent <see cref="ITracksChanges"/> and property name.
        /// </summary>
        /// <param name="parent">The parent ITracksChanges.</param>
        /// <param name="parentPropertyName">The property name.</param>
        public CreditCard(ITracksChanges parent, string parentPropertyName)
            : base(parent,parentPropertyName)
        {
            this.MergeRule = TableMergeRule.ReplaceUnlessModified;
        }

        /// <summary>
        /// Creates a new CreditCard with parent <see cref="ITracksChanges"/>, property name, and <see cref="CreditCardDHO"/>.
        /// </summary>
        /// <param name="parent">The parent ITracksChanges.</param>
        /// <param name="parentPropertyName">The property name.</param>
        /// <param name="dho">The <see cref="CreditCardDHO"/>.</param>
        public CreditCard(ITracksChanges parent, string parentPropertyName, CreditCardDHO dho)
            : base(parent, parentPropertyName)
        {
            // The DHO is attached before the merge rule is set, so this entity wraps existing list
            // data instead of a new empty DHO.
            this.SetDHO(dho);
            this.MergeRule = TableMergeRule.ReplaceUnlessModified;
        }

        /// <summary>
        /// Creates a new CreditCard from an ID.
        /// </summary>
        /// <param name="id">The ID.</param>
        public CreditCard(int id)
        {
            // Only the ID is set here; the other fields stay at their defaults until Load is
            // called.
            this.MyDHO.ID = id;
            this.MergeRule = TableMergeRule.ReplaceUnlessModified;
        }

        #endregion /* Constructors */

        #region Simply entity methods...

        /// <summary>
        /// Updates <see cref="CreditCard"/> when it's underlying PID changes.
        /// </summary>
        /// <returns>The new PID.</returns>
        public override int LockNextPID()
        {
            return CreditCardDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Gets the next PID for <see cref="CreditCard"/>.
        /// </summary>
        /// <returns>The next PID.</returns>
        public override int GetNextPID()
        {
            return CreditCardDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Determines if <see cref="CreditCard"/> status has changed.
        /// </summary>
        /// <returns><c>true</c> if status has changed, <c>false</c> otherwise.</returns>
        public override bool IsStatusChanged()
        {
            return CreditCardDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Create a new CreditCard.
        /// </summary>
        /// <returns>A new Entity.</returns>
        public override SimplyEntity CreateInstance()
        {
            return new CreditCard();
        }

        /// <summary>
        /// <see cref="CreateDHO"/>.
        /// </summary>
        /// <returns>The new DHO.</returns>
        protected override EntityDHO CreateDHO()
        {
            return (EntityDHO)new CreditCardDHO();
        }

        #endregion /* Simply entity methods */

        #region Entity methods...

        /// <summary>        
        /// <see cref="Entity.Load()"/>.
        /// </summary>
        /// <returns><c>true</c> if load was successful, <c>false</c> otherwise.</returns>
        public override bool Load()
        {
            // Load reuses whatever ID is already on the DHO, so an entity built with the default
            // constructor loads ID 0.
            bool result = this.Load(this.MyDHO.ID);
            if (result)
            {
                // An empty property name with a null value signals that the whole entity changed,
                // not one field.
                PostPropertySet("", null);
            }            
            return result;
        }

        /// <summary>
        /// <see cref="LoadWithChildren(KeyInfoBase)"/>.
        /// </summary>
        /// <param name="id">The ID for this CreditCard.</param>
        /// <returns><c>true</c> if loading with child entities of this entity was successful, <c>false</c> otherwise.</returns>
        public bool LoadWithChildren(int id)
        {            
            return base.LoadWithChildren(new KeyInfo<int>(id));
        }
        
        #endregion /* Entity methods */

        #region Entity overrides...

        /// <summary>
        /// <see cref="SimplyEntity.RejectChanges"/>.
        /// </summary>
        public override void RejectChanges()
        {            
            base.RejectChanges();
        }

        /// <summary>
        /// <see cref="Entity.ResetAsAddedInternal"/>.
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();
            // Zeroing the ID makes the entity count as new, so a later save inserts a row instead
            // of updating the old one.
            this.MyDHO.ID = 0;            
        }

        /// <summary>
        /// <see cref="Entity.Merge(object,bool)"/>.
        /// </summary>
        /// <param name="fromDisk"><see cref="Entity.Merge(object,bool)"/>.</param>
        /// <param name="throwIfMergeRequired"><see cref="Entity.Merge(object,bool)"/>.</param>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            CreditCard dbVersion = fromDisk as CreditCard;
            // A merge source of any other type, or null, is reported as a conflict on the entity
            // itself rather than on a field.
            if (dbVersion == null)
            {
                throw new MergePropertyException("CreditCard", "none", this, null);
            }

            object diskValue;
            object originalValue;
            bool origSet;

            // FeePer...
            origSet = base.GetOriginalFieldValue("FeePer", out originalValue);
            // With no recorded original, the current value stands in for it, so a field that was
            // never edited compares against itself.
            if (!origSet)
            {
                originalValue = this.FeePer;
            }
            // Nothing happens when the disk value still equals the original; only a change on disk
            // needs resolving.
            if (!object.Equals(originalValue, dbVersion.FeePer))
            {
                if (origSet)
                {
                    // Both sides changed it; that is acceptable only when they arrived at the same
                    // value.
                    if (object.Equals(this.FeePer, dbVersion.FeePer))
                    {
                        // leave this value alone, they are equal...
                    }
                    else
                    {
                        // we edited this value, it does not equal the database value, we can't merge, report a conflict...
                        throw new MergePropertyException("CreditCard", "FeePer", this.FeePer, dbVersion.FeePer);
                    }
                }
                else
                {
                    // not edited here, we can take the disk value...

                    // we set generated code, so we can be sure of how the 'set' occurred, thus we
                    // don't want to call the normal PrePropertySet methods to complicate things...
                    diskValue = dbVersion.FeePer;
                    // Taking the disk value through the property setter still raises change
                    // notification for that field.
                    this.FeePer = (Double)(diskValue);
                }
            }

            // ID...
            origSet = base.GetOriginalFieldValue("ID", out originalValue);
            if (!origSet)
            {
                originalValue = this.ID;
            }
            if (!object.Equals(originalValue, dbVersion.ID))
            {
                if (origSet)
                {
                    if (object.Equals(this.ID, dbVersion.ID))
                    {
                        // leave this value alone, they are equal...
                    }
                    else
                    {
                        // we edited this value, it does not equal the database value, we can't merge, report a conflict...
                        throw new MergePropertyException("CreditCard", "ID", this.ID, dbVersion.ID);
                    }
                }
                else
                {
                    // not edited here, we can take the disk value...

                    // we set generated code, so we can be sure of how the 'set' occurred, thus we
                    // don't want to call the normal PrePropertySet methods to complicate things...
                    diskValue = dbVersion.ID;
                    this.ID = (Int32)(diskValue);
                }
            }

            // Name...
            origSet = base.GetOriginalFieldValue("Name", out originalValue);
            if (!origSet)
            {
                originalValue = this.Name;
            }
            if (!object.Equals(originalValue, dbVersion.Name))
            {
                if (origSet)
                {
                    if (object.Equals(this.Name, dbVersion.Name))
                    {
                        // leave this value alone, they are equal...
                    }
                    else
                    {
                        // we edited this value, it does not equal the database value, we can't merge, report a conflict...
                        throw new MergePropertyException("CreditCard", "Name", this.Name, dbVersion.Name);
                    }
                }
                else
                {
                    // not edited here, we can take the disk value...

                    // we set generated code, so we can be sure of how the 'set' occurred, thus we
                    // don't want to call the normal PrePropertySet methods to complicate things...
                    diskValue = dbVersion.Name;
                    this.Name = (String)(diskValue);
                }
            }

            // Used...
            origSet = base.GetOriginalFieldValue("Used", out originalValue);
            if (!origSet)
            {
                originalValue = this.Used;
            }
            if (!object.Equals(originalValue, dbVersion.Used))
            {
                if (origSet)
                {
                    if (object.Equals(this.Used, dbVersion.Used))
                    {
                        // leave this value alone, they are equal...
                    }
                    else
                    {
                        // we edited this value, it does not equal the database value, we can't merge, report a conflict...
                        throw new MergePropertyException("CreditCard", "Used", this.Used, dbVersion.Used);
                    }
                }
                else
                {
                    // not edited here, we can take the disk value...

                    // we set generated code, so we can be sure of how the 'set' occurred, thus we
                    // don't want to call the normal PrePropertySet methods to complicate things...
                    diskValue = dbVersion.Used;
                    this.Used = (Boolean)(diskValue);
                }
            }

            // The four generated fields are merged first; the account fields kept in the
            // hand-written partial are left to this call.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        /// <summary>
        /// <see cref="Entity.NewBasedOnCurrent()"/>.
        /// </summary>
        /// <returns>The new entity.</returns>
        protected override Entity NewBasedOnCurrent()
        {
            // defer to other method for easy resolution based on type.
            CreditCard newEntity = new CreditCard();
            // The copy is loaded from storage by key, so it carries the saved state rather than
            // this instance's unsaved edits.
            newEntity.LoadByKey(DHO.Key);
            return newEntity;
        }

        #endregion /* Entity overrides */
        
        #region Other...

        /// <summary>
        /// Loads this CreditCard by KeyInfoBase.
        /// </summary>
        /// <param name="keyInfo">The KeyInfoBase.</param>
        private void LoadByKey(KeyInfoBase keyInfo)
        {
            base.Load(keyInfo);
        }

        /// <summary>
        /// Deletes all <see cref="CreditCard"/>.
        /// </summary>
        /// <returns>The number of rows affected.</returns>
        public static int DeleteAll()
        {
            int result = 0;

            try
            {
                result = CreditCardDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                // Inside a transaction the exception is rethrown so the transaction can roll back;
                // outside one it is handled and 0 is returned.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(e);
            }

            return result;
        }

        /// <summary>
        /// Counts all <see cref="CreditCard"/>.
        /// </summary>
        /// <returns>The number counted.</returns>
        public static long CountAll()
        {
            long result = 0;

            try
            {
                result = CreditCardDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                // Rethrow inside a transaction; otherwise the handler runs and the count comes
                // back as 0.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(e);
            }

            return result;
        }

        /// <summary>
        /// Determines if any <see cref="CreditCard"/> exists.
        /// </summary>
        /// <returns><c>true</c> if any exist, <c>false</c> otherwise.</returns>
        public static bool DoesAnyExist()
        {
            bool result = false;

            try
            {
                result = CreditCardDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                // Rethrow inside a transaction; otherwise the handler runs and the result comes
                // back as false.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(e);
            }

            return result;
        }

        /// <summary>
        /// Deletes a <see cref="CreditCard"/> by ID.
        /// </summary>
        /// <param name="id">The ID.</param>
        public static void Delete(int id)
        {
            try
            {
                // A single ID is wrapped in a one-element key array because the data layer deletes
                // by a list of keys.
                CreditCardDLO.Instance.DeleteKeys(new KeyInfo<int>[] { new KeyInfo<int>(id) }, ConnectionManager.Instance.GlobalOperation);                                
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(e);
            }
        }
        
        /// <summary>
        /// Loads a <see cref="CreditCard"/> entity by ID.
        /// </summary>
        /// <param name="id">The ID.</param>
        /// <returns><c>true</c> if load was successful, <c>false</c> otherwise.</returns>
        public bool Load(int id)
        {
            // TryLoad reports a missing row as false, unlike LoadExists below, which goes through
            // base.Load.
            bool result = this.TryLoad(new KeyInfo<int>(id));
            if (result)
            {
                PostPropertySet("", null);
            }
            return result;
        }

        /// <summary>
        /// Loads a <see cref="CreditCard"/> by ID, ensuring that this entity exists.
        /// </summary>
        /// <param name="id">The ID.</param>
        public void LoadExists(int id)
        {
            // Notification is sent with no success check, so this is meant only for IDs the caller
            // knows exist.
            base.Load(new KeyInfo<int>(id));            
            PostPropertySet("", null);
        }

        /// <summary>
        /// Determines if a certain <see cref="CreditCard"/> exists by ID.
        /// </summary>
        /// <param name="id">The ID.</param>
        /// <returns><c>true</c> if the <see cref="CreditCard"/> exists, <c>false</c> otherwise.</returns>
        public static bool DoesExist(int id)
        {
            bool result = false;
            try
            {
                result = CreditCard.DoesEntityExist(new KeyInfo<int>(id), CreditCardDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                // A database error outside a transaction is handled here, and the method then
                // reports that the entity does not exist.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(e);
            }

            return result;
        }

        /// <summary>
        /// Deletes all instances based on an <see cref="EntityFilter"/>.
        /// </summary>
        /// <param name="filter">The <see cref="EntityFilter"/>.</param>
        public static void Delete(EntityFilter filter)
        {
            try
            {
                CreditCardDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(e);
            }
        }

        #endregion /* Other */
        
        #region Static saved and deleted events

        /// <summary>
        /// Event fired when <see cref="CreditCard"/> are saved.
        /// </summary>
        public static event SavedEventHandler CreditCardSaved
        {
            add
            {
                // Handlers are registered per type, so this event fires for any CreditCard saved,
                // not for one instance.
                AddStaticSavedEventHandler(value, typeof(CreditCard));
            }
            remove
            {
                RemoveStaticSavedEventHandler(value, typeof(CreditCard));
            }
        }

        /// <summary>
        /// Event fired when <see cref="CreditCard"/> are deleted.
        /// </summary>
        public static event DeletedEventHandler CreditCardDeleted
        {
            add
            {
                AddStaticDeletedEventHandler(value, typeof(CreditCard));
            }
            remove
            {
                RemoveStaticDeletedEventHandler(value, typeof(CreditCard));
            }
        }

        #endregion /* Static saved and deleted events */

        #region Required Generated Overridden Properties...

        /// <summary>
        /// Gets the concrete <c>EntityDLO</c> object for this 
        /// Simply Business Entity.
        /// </summary>
        protected override EntityDLO DLO
        {
            get 
            {                                        
                return CreditCardDLO.Instance;
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the FeePer.
        /// </summary>
        /// <value>
        /// The FeePer.
        /// </value>
        /// <date> 1/4/2007 3:12:30 PM </date>
        public virtual double FeePer
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.FeePer; }
            set
            {
                // Assigning an equal value is skipped and raises no notification.
                if (this.FeePer != value)
                {
                    PrePropertySet("FeePer", this.FeePer, value);
                    try
                    {
                        // The finally block means PostPropertySet always pairs with
                        // PrePropertySet, even when the assignment throws.
                        MyDHO.FeePer = value;
                    }
                    finally
                    {
                        PostPropertySet("FeePer", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        /// <value>
        /// The ID.
        /// </value>
        /// <date> 1/4/2007 3:12:30 PM </date>
        public virtual int ID
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.ID; }
            set
            {
                // Changing the ID through this property is tracked like any other field, which
                // Merge depends on.
                if (this.ID != value)
                {
                    PrePropertySet("ID", this.ID, value);
                    try
                    {
                        MyDHO.ID = value;
                    }
                    finally
                    {
                        PostPropertySet("ID", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        /// <value>
        /// The Name.
        /// </value>
        /// <date> 1/4/2007 3:12:30 PM </date>
        [ValidateStringLength(MaxLength = 13)]
        public virtual String Name
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Name; }
            set
            {
                // Uses string equality, so assigning a different instance with the same text is a
                // no-op.
                if (this.Name != value)
                {
                    PrePropertySet("Name", this.Name, value);
                    try
                    {
                        MyDHO.Name = value;
                    }
                    finally
                    {
                        PostPropertySet("Name", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the Used.
        /// </summary>
        /// <value>
        /// The Used.
        /// </value>
        /// <date> 1/4/2007 3:12:30 PM </date>
        public virtual bool Used
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Used; }
            set
            {
                if (this.Used != value)
                {
                    PrePropertySet("Used", this.Used, value);
                    try
                    {
                        MyDHO.Used = value;
                    }
                    finally
                    {
                        PostPropertySet("Used", value);
                    }
                }
            }
        }

        #endregion

        #region Misc Accessor Properties

        /// <summary>
        /// Get the associated Entity DHO of type <see cref="CreditCardDHO"/>.
        /// </summary>
        protected CreditCardDHO MyDHO
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // The cast fails when a DHO of another type was attached; CreateDHO and
                // TransformDHO only supply CreditCardDHO.
                return (CreditCardDHO)DHO;
            }
        }

        /// <summary>
        /// Gets the <see cref="KeyInfo(Of T)"/> for this CreditCard.
        /// </summary>
        /// <value>
        /// The <see cref="KeyInfo(Of T)"/> for this entity.
        /// </value>
        /// <date> 1/4/2007 3:12:30 PM </date>
        public KeyInfo<int> Key
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // The key is built from the single integer ID, which is what KeyInfo<int> lookups
                // elsewhere expect.
                return (KeyInfo<int>)MyDHO.Key;
            }
        }

        #endregion
    }
}
