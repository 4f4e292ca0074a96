using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities.Collections;

namespace Sage.Simply.Domain.Entities
{
    #region User Definition

    /// <summary>
    /// Represents a user of the company data together with the user's access rights
    /// to the individual ledgers and journals.
    /// </summary>
    public class User : SimplyEntity
    {
        /// <summary>
        /// Usernames longer than this fail the ValidateStringLength check placed on the Username
        /// property.
        /// </summary>
        public const int LENGTH_USERNAME = 255;
        public const int LENGTH_PASSWORD = 255;

        /// <summary>
        /// Syntax Example: User.UserSaved().
        /// Allows for C# syntax that uses a static Entity class name to create this instance of the class.
        /// </summary>
        private static User m_user;

        // ********************************************************************************
        #region User Constructors
        /// <summary>
        /// Default constructor for the entity class. If you use this constructor it is the same as a new.
        /// All object references will be null. All properties will be reset to their new values.
        /// </summary>
        public User()
        {
            this.MergeRule = TableMergeRule.Default;
        }

        /// <summary>
        /// This constructor is used when creating an entity whose parent registers for properties changed events.
        /// </summary>
        /// <param name="parent">
        /// The instanace of the tracking object that should be used when creating the Changed event
        /// </param>
        /// <param name="parentPropertyName">
        /// Name of the property, in the parrent, this object refers to. This is used in the Changed event as part of
        /// the PropertyName pair.
        /// </param>
        public User(ITracksChanges parent, string parentPropertyName) :
            base(parent, parentPropertyName)
        {
            this.MergeRule = TableMergeRule.Default;
        }

        /// <summary>
        /// This constructor is used when creating an entity whose parent registers for properties changed events.
        /// Initializes a new instance of the <see cref="User"/> class.
        /// </summary>
        /// <param name="parent">
        /// The instanace of the tracking object that should be used when creating the Changed event.
        /// Null can be used to indicate there is no parent.
        /// </param>
        /// <param name="parentPropertyName">
        /// Name of the property, in the parrent, this object refers to. This is used in the Changed event as part of
        /// the PropertyName pair.
        /// </param>
        /// <param name="dho">The DataHolderObject for this entity.</param>
        public User(ITracksChanges parent, string parentPropertyName, UserDHO dho) :
            base(parent, parentPropertyName)
        {
            // The supplied DHO must be set before MergeRule, so the rule is applied to this entity
            // with its real data holder.
            this.SetDHO(dho);
            this.MergeRule = TableMergeRule.Default;
        }

        /// <summary>Creates an entity that represents a new row, and sets the primary key property
        /// values to the specified values.
        /// Initializes a new instance of the <see cref="User"/> class.
        ///</summary>
        public User(int id)
        {
            // Setting the key directly on the DHO bypasses change events; the entity is treated as
            // a new row with this key.
            MyDHO.ID = id;
            this.MergeRule = TableMergeRule.Default;
        }
        #endregion
        // ********************************************************************************
        //Provide type-specific access to the DHO
        #region User Retrieval Methods

        /// <summary>
        /// Gets the dho with the proper type.
        /// </summary>
        protected UserDHO MyDHO
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (UserDHO)DHO; }
        }

        public KeyInfo<int> Key
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (KeyInfo<int>)MyDHO.Key; }
        }

        protected override EntityDLO DLO
        {
            get { return UserDLO.Instance; }
        }

        public virtual int ID
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.ID; }

            set
            {
                // Setters fire change events only when the value actually changes. PostPropertySet
                // runs in finally so change tracking is closed even if the DHO write throws.
                if (ID != value)
                {
                    PrePropertySet("ID", ID, value);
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

        [ValidateStringLength(MaxLength = User.LENGTH_USERNAME)]
        public virtual string Username
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Username; }

            set
            {
                if (Username != value)
                {
                    PrePropertySet("Username", Username, value);
                    try
                    {
                        MyDHO.Username = value;
                    }
                    finally
                    {
                        PostPropertySet("Username", value);
                    }
                }
            }
        }

        public virtual short GLAccess
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.GLAccess; }

            set
            {
                if (GLAccess != value)
                {
                    PrePropertySet("GLAccess", GLAccess, value);
                    try
                    {
                        MyDHO.GLAccess = value;
                    }
                    finally
                    {
                        PostPropertySet("GLAccess", value);
                    }
                }
            }
        }

        public virtual short PAAccess
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.PAAccess; }

            set
            {
                if (PAAccess != value)
                {
                    PrePropertySet("PAAccess", PAAccess, value);
                    try
                    {
                        MyDHO.PAAccess = value;
                    }
                    finally
                    {
                        PostPropertySet("PAAccess", value);
                    }
                }
            }
        }

        public virtual short REAccess
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.REAccess; }

            set
            {
                if (REAccess != value)
                {
                    PrePropertySet("REAccess", REAccess, value);
                    try
                    {
                        MyDHO.REAccess = value;
                    }
                    finally
                    {
                        PostPropertySet("REAccess", value);
                    }
                }
            }
        }

        public virtual short PRAccess
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.PRAccess; }

            set
            {
                if (PRAccess != value)
                {
                    PrePropertySet("PRAccess", PRAccess, value);
                    try
                    {
                        MyDHO.PRAccess = value;
                    }
                    finally
                    {
                        PostPropertySet("PRAccess", value);
                    }
                }
            }
        }

        public virtual short INAccess
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.INAccess; }

            set
            {
                if (INAccess != value)
                {
                    PrePropertySet("INAccess", INAccess, value);
                    try
                    {
                        MyDHO.INAccess = value;
                    }
                    finally
                    {
                        PostPropertySet("INAccess", value);
                    }
                }
            }
        }

        public virtual short PJAccess
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.PJAccess; }

            set
            {
                if (PJAccess != value)
                {
                    PrePropertySet("PJAccess", PJAccess, value);
                    try
                    {
                        MyDHO.PJAccess = value;
                    }
                    finally
                    {
                        PostPropertySet("PJAccess", value);
                    }
                }
            }
        }

        public virtual short ThirdParty
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.ThirdParty; }

            set
            {
                if (ThirdParty != value)
                {
                    PrePropertySet("ThirdParty", ThirdParty, value);
                    try
                    {
                        MyDHO.ThirdParty = value;
                    }
                    finally
                    {
                        PostPropertySet("ThirdParty", value);
                    }
                }
            }
        }

        public virtual bool Admin
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Admin; }

            set
            {
                if (Admin != value)
                {
                    PrePropertySet("Admin", Admin, value);
                    try
                    {
                        MyDHO.Admin = value;
                    }
                    finally
                    {
                        PostPropertySet("Admin", value);
                    }
                }
            }
        }

        public virtual short TBAccess
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.TBAccess; }

            set
            {
                if (TBAccess != value)
                {
                    PrePropertySet("TBAccess", TBAccess, value);
                    try
                    {
                        MyDHO.TBAccess = value;
                    }
                    finally
                    {
                        PostPropertySet("TBAccess", value);
                    }
                }
            }
        }

        public virtual short GJAccess
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.GJAccess; }

            set
            {
                if (GJAccess != value)
                {
                    PrePropertySet("GJAccess", GJAccess, value);
                    try
                    {
                        MyDHO.GJAccess = value;
                    }
                    finally
                    {
                        PostPropertySet("GJAccess", value);
                    }
                }
            }
        }

        public virtual short PUJAccess
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.PUJAccess; }

            set
            {
                if (PUJAccess != value)
                {
                    PrePropertySet("PUJAccess", PUJAccess, value);
                    try
                    {
                        MyDHO.PUJAccess = value;
                    }
                    finally
                    {
                        PostPropertySet("PUJAccess", value);
                    }
                }
            }
        }

        public virtual short PYJAccess
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.PYJAccess; }

            set
            {
                if (PYJAccess != value)
                {
                    PrePropertySet("PYJAccess", PYJAccess, value);
                    try
                    {
                        MyDHO.PYJAccess = value;
                    }
                    finally
                    {
                        PostPropertySet("PYJAccess", value);
                    }
                }
            }
        }

        public virtual short SJAccess
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.SJAccess; }

            set
            {
                if (SJAccess != value)
                {
                    PrePropertySet("SJAccess", SJAccess, value);
                    try
                    {
                        MyDHO.SJAccess = value;
                    }
                    finally
                    {
                        PostPropertySet("SJAccess", value);
                    }
                }
            }
        }

        public virtual short RJAccess
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.RJAccess; }

            set
            {
                if (RJAccess != value)
                {
                    PrePropertySet("RJAccess", RJAccess, value);
                    try
                    {
                        MyDHO.RJAccess = value;
                    }
                    finally
                    {
                        PostPropertySet("RJAccess", value);
                    }
                }
            }
        }

        public virtual short PRJAccess
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.PRJAccess; }

            set
            {
                if (PRJAccess != value)
                {
                    PrePropertySet("PRJAccess", PRJAccess, value);
                    try
                    {
                        MyDHO.PRJAccess = value;
                    }
                    finally
                    {
                        PostPropertySet("PRJAccess", value);
                    }
                }
            }
        }

        public virtual short IJAccess
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.IJAccess; }

            set
            {
                if (IJAccess != value)
                {
                    PrePropertySet("IJAccess", IJAccess, value);
                    try
                    {
                        MyDHO.IJAccess = value;
                    }
                    finally
                    {
                        PostPropertySet("IJAccess", value);
                    }
                }
            }
        }

        public virtual bool FullAccess
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.FullAccess; }

            set
            {
                if (FullAccess != value)
                {
                    PrePropertySet("FullAccess", FullAccess, value);
                    try
                    {
                        MyDHO.FullAccess = value;
                    }
                    finally
                    {
                        PostPropertySet("FullAccess", value);
                    }
                }
            }
        }

        public virtual short LangPref
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.LangPref; }

            set
            {
                if (LangPref != value)
                {
                    PrePropertySet("LangPref", LangPref, value);
                    try
                    {
                        MyDHO.LangPref = value;
                    }
                    finally
                    {
                        PostPropertySet("LangPref", value);
                    }
                }
            }
        }

        /// <summary>
        /// Passwords longer than LENGTH_PASSWORD fail validation. The value is held and compared
        /// exactly as stored in the DHO, so Merge compares it by plain equality.
        /// </summary>
        [ValidateStringLength(MaxLength = User.LENGTH_PASSWORD)]
        public virtual string Password
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Password; }

            set
            {
                if (Password != value)
                {
                    PrePropertySet("Password", Password, value);
                    try
                    {
                        MyDHO.Password = value;
                    }
                    finally
                    {
                        PostPropertySet("Password", value);
                    }
                }
            }
        }

        public virtual bool IsExpired
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.IsExpired; }

            set
            {
                if (IsExpired != value)
                {
                    PrePropertySet("IsExpired", IsExpired, value);
                    try
                    {
                        MyDHO.IsExpired = value;
                    }
                    finally
                    {
                        PostPropertySet("IsExpired", value);
                    }
                }
            }
        }

        public virtual int Role
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Role; }

            set
            {
                if (Role != value)
                {
                    PrePropertySet("Role", Role, value);
                    try
                    {
                        MyDHO.Role = value;
                    }
                    finally
                    {
                        PostPropertySet("Role", value);
                    }
                }
            }
        }

        public virtual short BRAccess
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.BRAccess; }

            set
            {
                if (BRAccess != value)
                {
                    PrePropertySet("BRAccess", BRAccess, value);
                    try
                    {
                        MyDHO.BRAccess = value;
                    }
                    finally
                    {
                        PostPropertySet("BRAccess", value);
                    }
                }
            }
        }

        public virtual short DSAccess
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.DSAccess; }

            set
            {
                if (DSAccess != value)
                {
                    PrePropertySet("DSAccess", DSAccess, value);
                    try
                    {
                        MyDHO.DSAccess = value;
                    }
                    finally
                    {
                        PostPropertySet("DSAccess", value);
                    }
                }
            }
        }

        #endregion
        // *********************************************************************************
        #region User Key Persistence Methods

        /// <summary>
        /// Locks the next primary key value for use by this entity.
        /// </summary>
        /// <returns>A row identifier that has been locked.</returns>
        public override int LockNextPID()
        {
            // Reserves the next ID through the global operation so concurrent saves cannot take
            // the same key.
            return UserDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Returns the next primary key value to be used without locking it.
        /// </summary>
        /// <returns>The next primary key value.</returns>
        public override int GetNextPID()
        {
            // Reads without reserving, so the value may be taken by another save before it is
            // used.
            return UserDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Indicates whether to incrememnt a status counter.
        /// </summary>
        /// <returns><c>true</c> if a status counter should be incremented; <c>false</c> otherwise.</returns>
        public override bool IsStatusChanged()
        {
            return UserDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }
        #endregion
        // ********************************************************************************
        #region User Entity DHO Method Overrides
        /// <summary>Creates a new instance of the <see cref="Entity"/> class.</summary>
        /// <returns>An empty <see cref="Entity"/>.</returns>
        public override SimplyEntity CreateInstance()
        {
            return new User();
        }

        /// <summary>Creates a DHO for this <see cref="Entity"/> class.</summary>
        /// <returns>An empty <see cref="EntityDHO"/> for this entity.</returns>
        protected override EntityDHO CreateDHO()
        {
            return new UserDHO();
        }

        /// <summary>
        /// Makes this instance of the <see cref="User"/> class reflect the
        /// same state as the object in the database. The current DHO will be discarded and replaced
        /// with a new one.
        /// </summary>
        /// <returns>True if the object was loaded; otherwise, false.</returns>
        public override bool Load()
        {
            // Reloads by the ID currently held in the DHO, so a new entity with ID 0 loads only if
            // a row with key 0 exists.
            bool result = Load(MyDHO.ID);
            if (result)
            {
                PostPropertySet("", null);
            }
            return result;
        }

        /// <summary>
        /// Loads the entity together with its children from the data store
        /// </summary>
        /// <param name="id">Primary key for the user to load</param>
        /// <returns><c>true</c> if the <paramref name="id"/> exists;
        /// otherwise, <c>false</c>.</returns>        
        public bool LoadWithChildren(int id)
        {
            return LoadWithChildren(new KeyInfo<int>(id));
        }

        /// <summary>Refreshes the original data with the current DHO values.
        /// The entity is put back into an unsaved state as if it were just read from disk.
        /// Use this function when saving to disk in cases where the entity should still be
        /// considered a new or updated row, e.g. when a calling program wants to save a new
        /// row, then make modifications to that row followed by another save, you would make
        /// a call to this function between your two save calls. Calling SaveChanges without calling this function will result
        /// in no changes being saved to disk on the second save.
        /// </summary>
        public override void RejectChanges()
        {
            base.RejectChanges();
        }

        /// <summary>
        /// For use in the domain object only. Marks the entity as being
        /// new and treated as if it has not been saved yet. This method
        /// is used primarily after a save to discard the current key and
        /// generate a new one for the row.
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();
            // Clears the key so the next save obtains a new primary key rather than reusing the
            // old one.
            MyDHO.ID = 0;
        }
        #endregion
        // ********************************************************************************
        #region User Unsaved Changes Methods

        #region User Entity Merge Method
        /// <summary>Combines the current changes of the entity with changes that may have
        /// been made on the database without overwriting the critical parts of those
        /// changes.</summary>
        /// <param name="fromDisk">A <see cref="User"/> that
        /// reflects a more recent version of this entity to merge with any changes that
        /// may have been made by this entity.</param>
        /// <param name="throwIfMergeRequired">Throws an exception if data needs to be
        /// merged from the database.  Be aware of potential unmerged data in child objects
        /// when calling this functions with this parameter set to <see langword="false"/>.</param>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            User diskEntity = fromDisk as User;
            // Merge accepts only a User. Any other type, or null, throws before any field is
            // touched.
            if (diskEntity == null)
                throw new MergePropertyException("User", "none", this, null);

            //get the current value if the DHO because we don't know the original
            //value if this is a new and unsaved Entity.
            bool hasOriginalValue = false;
            // For a new, unsaved entity there is no original value, so the current value stands in
            // as the original. Any disk difference is then copied in, never treated as a conflict.
            object original;

            hasOriginalValue = GetOriginalFieldValue("ID", out original);
            if (!hasOriginalValue)
                original = this.ID;

            // The merge rule for each field: if the disk value equals the original, the local edit
            // wins and nothing changes. If only the disk moved, the disk value is taken. If both
            // moved to different values, MergePropertyException is thrown. Example: original 3,
            // local 7, disk 5 throws; original 3, local 3, disk 5 sets 5.
            if (!Object.Equals(original, diskEntity.ID))
            {
                // The conflict is raised only when a real original exists and the local value also
                // differs from disk. If local already equals disk, the assignment below is a no-op
                // because the setter skips equal values.
                if (hasOriginalValue && !Object.Equals(this.ID, original) && !Object.Equals(this.ID, diskEntity.ID))
                {
                    throw new MergePropertyException("User", "ID", this.ID, diskEntity.ID);
                }
                else
                {
                    this.ID = diskEntity.ID;
                }
            }

            //get the current value if the DHO because we don't know the original
            //value if this is a new and unsaved Entity.
            hasOriginalValue = GetOriginalFieldValue("Username", out original);
            if (!hasOriginalValue)
                original = this.Username;

            if (!Object.Equals(original, diskEntity.Username))
            {
                if (hasOriginalValue && !Object.Equals(this.Username, original) && !Object.Equals(this.Username, diskEntity.Username))
                {
                    throw new MergePropertyException("User", "Username", this.Username, diskEntity.Username);
                }
                else
                {
                    this.Username = diskEntity.Username;
                }
            }

            //get the current value if the DHO because we don't know the original
            //value if this is a new and unsaved Entity.
            hasOriginalValue = GetOriginalFieldValue("GLAccess", out original);
            if (!hasOriginalValue)
                original = this.GLAccess;

            if (!Object.Equals(original, diskEntity.GLAccess))
            {
                if (hasOriginalValue && !Object.Equals(this.GLAccess, original) && !Object.Equals(this.GLAccess, diskEntity.GLAccess))
                {
                    throw new MergePropertyException("User", "GLAccess", this.GLAccess, diskEntity.GLAccess);
                }
                else
                {
                    this.GLAccess = diskEntity.GLAccess;
                }
            }

            //get the current value if the DHO because we don't know the original
            //value if this is a new and unsaved Entity.
            hasOriginalValue = GetOriginalFieldValue("PAAccess", out original);
            if (!hasOriginalValue)
                original = this.PAAccess;

            if (!Object.Equals(original, diskEntity.PAAccess))
            {
                if (hasOriginalValue && !Object.Equals(this.PAAccess, original) && !Object.Equals(this.PAAccess, diskEntity.PAAccess))
                {
                    throw new MergePropertyException("User", "PAAccess", this.PAAccess, diskEntity.PAAccess);
                }
                else
                {
                    this.PAAccess = diskEntity.PAAccess;
                }
            }

            //get the current value if the DHO because we don't know the original
            //value if this is a new and unsaved Entity.
            hasOriginalValue = GetOriginalFieldValue("REAccess", out original);
            if (!hasOriginalValue)
                original = this.REAccess;

            if (!Object.Equals(original, diskEntity.REAccess))
            {
                if (hasOriginalValue && !Object.Equals(this.REAccess, original) && !Object.Equals(this.REAccess, diskEntity.REAccess))
                {
                    throw new MergePropertyException("User", "REAccess", this.REAccess, diskEntity.REAccess);
                }
                else
                {
                    this.REAccess = diskEntity.REAccess;
                }
            }

            //get the current value if the DHO because we don't know the original
            //value if this is a new and unsaved Entity.
            hasOriginalValue = GetOriginalFieldValue("PRAccess", out original);
            if (!hasOriginalValue)
                original = this.PRAccess;

            if (!Object.Equals(original, diskEntity.PRAccess))
            {
                if (hasOriginalValue && !Object.Equals(this.PRAccess, original) && !Object.Equals(this.PRAccess, diskEntity.PRAccess))
                {
                    throw new MergePropertyException("User", "PRAccess", this.PRAccess, diskEntity.PRAccess);
                }
                else
                {
                    this.PRAccess = diskEntity.PRAccess;
                }
            }

            //get the current value if the DHO because we don't know the original
            //value if this is a new and unsaved Entity.
            hasOriginalValue = GetOriginalFieldValue("INAccess", out original);
            if (!hasOriginalValue)
                original = this.INAccess;

            if (!Object.Equals(original, diskEntity.INAccess))
            {
                if (hasOriginalValue && !Object.Equals(this.INAccess, original) && !Object.Equals(this.INAccess, diskEntity.INAccess))
                {
                    throw new MergePropertyException("User", "INAccess", this.INAccess, diskEntity.INAccess);
                }
                else
                {
                    this.INAccess = diskEntity.INAccess;
                }
            }

            //get the current value if the DHO because we don't know the original
            //value if this is a new and unsaved Entity.
            hasOriginalValue = GetOriginalFieldValue("PJAccess", out original);
            if (!hasOriginalValue)
                original = this.PJAccess;

            if (!Object.Equals(original, diskEntity.PJAccess))
            {
                if (hasOriginalValue && !Object.Equals(this.PJAccess, original) && !Object.Equals(this.PJAccess, diskEntity.PJAccess))
                {
                    throw new MergePropertyException("User", "PJAccess", this.PJAccess, diskEntity.PJAccess);
                }
                else
                {
                    this.PJAccess = diskEntity.PJAccess;
                }
            }

            //get the current value if the DHO because we don't know the original
            //value if this is a new and unsaved Entity.
            hasOriginalValue = GetOriginalFieldValue("ThirdParty", out original);
            if (!hasOriginalValue)
                original = this.ThirdParty;

            if (!Object.Equals(original, diskEntity.ThirdParty))
            {
                if (hasOriginalValue && !Object.Equals(this.ThirdParty, original) && !Object.Equals(this.ThirdParty, diskEntity.ThirdParty))
                {
                    throw new MergePropertyException("User", "ThirdParty", this.ThirdParty, diskEntity.ThirdParty);
                }
                else
                {
                    this.ThirdParty = diskEntity.ThirdParty;
                }
            }

            //get the current value if the DHO because we don't know the original
            //value if this is a new and unsaved Entity.
            hasOriginalValue = GetOriginalFieldValue("Admin", out original);
            if (!hasOriginalValue)
                original = this.Admin;

            if (!Object.Equals(original, diskEntity.Admin))
            {
                if (hasOriginalValue && !Object.Equals(this.Admin, original) && !Object.Equals(this.Admin, diskEntity.Admin))
                {
                    throw new MergePropertyException("User", "Admin", this.Admin, diskEntity.Admin);
                }
                else
                {
                    this.Admin = diskEntity.Admin;
                }
            }

            //get the current value if the DHO because we don't know the original
            //value if this is a new and unsaved Entity.
            hasOriginalValue = GetOriginalFieldValue("TBAccess", out original);
            if (!hasOriginalValue)
                original = this.TBAccess;

            if (!Object.Equals(original, diskEntity.TBAccess))
            {
                if (hasOriginalValue && !Object.Equals(this.TBAccess, original) && !Object.Equals(this.TBAccess, diskEntity.TBAccess))
                {
                    throw new MergePropertyException("User", "TBAccess", this.TBAccess, diskEntity.TBAccess);
                }
                else
                {
                    this.TBAccess = diskEntity.TBAccess;
                }
            }

            //get the current value if the DHO because we don't know the original
            //value if this is a new and unsaved Entity.
            hasOriginalValue = GetOriginalFieldValue("GJAccess", out original);
            if (!hasOriginalValue)
                original = this.GJAccess;

            if (!Object.Equals(original, diskEntity.GJAccess))
            {
                if (hasOriginalValue && !Object.Equals(this.GJAccess, original) && !Object.Equals(this.GJAccess, diskEntity.GJAccess))
                {
                    throw new MergePropertyException("User", "GJAccess", this.GJAccess, diskEntity.GJAccess);
                }
                else
                {
                    this.GJAccess = diskEntity.GJAccess;
                }
            }

            //get the current value if the DHO because we don't know the original
            //value if this is a new and unsaved Entity.
            hasOriginalValue = GetOriginalFieldValue("PUJAccess", out original);
            if (!hasOriginalValue)
                original = this.PUJAccess;

            if (!Object.Equals(original, diskEntity.PUJAccess))
            {
                if (hasOriginalValue && !Object.Equals(this.PUJAccess, original) && !Object.Equals(this.PUJAccess, diskEntity.PUJAccess))
                {
                    throw new MergePropertyException("User", "PUJAccess", this.PUJAccess, diskEntity.PUJAccess);
                }
                else
                {
                    this.PUJAccess = diskEntity.PUJAccess;
                }
            }

            //get the current value if the DHO because we don't know the original
            //value if this is a new and unsaved Entity.
            hasOriginalValue = GetOriginalFieldValue("PYJAccess", out original);
            if (!hasOriginalValue)
                original = this.PYJAccess;

            if (!Object.Equals(original, diskEntity.PYJAccess))
            {
                if (hasOriginalValue && !Object.Equals(this.PYJAccess, original) && !Object.Equals(this.PYJAccess, diskEntity.PYJAccess))
                {
                    throw new MergePropertyException("User", "PYJAccess", this.PYJAccess, diskEntity.PYJAccess);
                }
                else
                {
                    this.PYJAccess = diskEntity.PYJAccess;
                }
            }

            //get the current value if the DHO because we don't know the original
            //value if this is a new and unsaved Entity.
            hasOriginalValue = GetOriginalFieldValue("SJAccess", out original);
            if (!hasOriginalValue)
                original = this.SJAccess;

            if (!Object.Equals(original, diskEntity.SJAccess))
            {
                if (hasOriginalValue && !Object.Equals(this.SJAccess, original) && !Object.Equals(this.SJAccess, diskEntity.SJAccess))
                {
                    throw new MergePropertyException("User", "SJAccess", this.SJAccess, diskEntity.SJAccess);
                }
                else
                {
                    this.SJAccess = diskEntity.SJAccess;
                }
            }

            //get the current value if the DHO because we don't know the original
            //value if this is a new and unsaved Entity.
            hasOriginalValue = GetOriginalFieldValue("RJAccess", out original);
            if (!hasOriginalValue)
                original = this.RJAccess;

            if (!Object.Equals(original, diskEntity.RJAccess))
            {
                if (hasOriginalValue && !Object.Equals(this.RJAccess, original) && !Object.Equals(this.RJAccess, diskEntity.RJAccess))
                {
                    throw new MergePropertyException("User", "RJAccess", this.RJAccess, diskEntity.RJAccess);
                }
                else
                {
                    this.RJAccess = diskEntity.RJAccess;
                }
            }

            //get the current value if the DHO because we don't know the original
            //value if this is a new and unsaved Entity.
            hasOriginalValue = GetOriginalFieldValue("PRJAccess", out original);
            if (!hasOriginalValue)
                original = this.PRJAccess;

            if (!Object.Equals(original, diskEntity.PRJAccess))
            {
                if (hasOriginalValue && !Object.Equals(this.PRJAccess, original) && !Object.Equals(this.PRJAccess, diskEntity.PRJAccess))
                {
                    throw new MergePropertyException("User", "PRJAccess", this.PRJAccess, diskEntity.PRJAccess);
                }
                else
                {
                    this.PRJAccess = diskEntity.PRJAccess;
                }
            }

            //get the current value if the DHO because we don't know the original
            //value if this is a new and unsaved Entity.
            hasOriginalValue = GetOriginalFieldValue("IJAccess", out original);
            if (!hasOriginalValue)
                original = this.IJAccess;

            if (!Object.Equals(original, diskEntity.IJAccess))
            {
                if (hasOriginalValue && !Object.Equals(this.IJAccess, original) && !Object.Equals(this.IJAccess, diskEntity.IJAccess))
                {
                    throw new MergePropertyException("User", "IJAccess", this.IJAccess, diskEntity.IJAccess);
                }
                else
                {
                    this.IJAccess = diskEntity.IJAccess;
                }
            }

            //get the current value if the DHO because we don't know the original
            //value if this is a new and unsaved Entity.
            hasOriginalValue = GetOriginalFieldValue("FullAccess", out original);
            if (!hasOriginalValue)
                original = this.FullAccess;

            if (!Object.Equals(original, diskEntity.FullAccess))
            {
                if (hasOriginalValue && !Object.Equals(this.FullAccess, original) && !Object.Equals(this.FullAccess, diskEntity.FullAccess))
                {
                    throw new MergePropertyException("User", "FullAccess", this.FullAccess, diskEntity.FullAccess);
                }
                else
                {
                    this.FullAccess = diskEntity.FullAccess;
                }
            }

            //get the current value if the DHO because we don't know the original
            //value if this is a new and unsaved Entity.
            hasOriginalValue = GetOriginalFieldValue("LangPref", out original);
            if (!hasOriginalValue)
                original = this.LangPref;

            if (!Object.Equals(original, diskEntity.LangPref))
            {
                if (hasOriginalValue && !Object.Equals(this.LangPref, original) && !Object.Equals(this.LangPref, diskEntity.LangPref))
                {
                    throw new MergePropertyException("User", "LangPref", this.LangPref, diskEntity.LangPref);
                }
                else
                {
                    this.LangPref = diskEntity.LangPref;
                }
            }

            //get the current value if the DHO because we don't know the original
            //value if this is a new and unsaved Entity.
            hasOriginalValue = GetOriginalFieldValue("Password", out original);
            if (!hasOriginalValue)
                original = this.Password;

            if (!Object.Equals(original, diskEntity.Password))
            {
                if (hasOriginalValue && !Object.Equals(this.Password, original) && !Object.Equals(this.Password, diskEntity.Password))
                {
                    throw new MergePropertyException("User", "Password", this.Password, diskEntity.Password);
                }
                else
                {
                    this.Password = diskEntity.Password;
                }
            }

            //get the current value if the DHO because we don't know the original
            //value if this is a new and unsaved Entity.
            hasOriginalValue = GetOriginalFieldValue("IsExpired", out original);
            if (!hasOriginalValue)
                original = this.IsExpired;

            if (!Object.Equals(original, diskEntity.IsExpired))
            {
                if (hasOriginalValue && !Object.Equals(this.IsExpired, original) && !Object.Equals(this.IsExpired, diskEntity.IsExpired))
                {
                    throw new MergePropertyException("User", "IsExpired", this.IsExpired, diskEntity.IsExpired);
                }
                else
                {
                    this.IsExpired = diskEntity.IsExpired;
                }
            }

            //get the current value if the DHO because we don't know the original
            //value if this is a new and unsaved Entity.
            hasOriginalValue = GetOriginalFieldValue("Role", out original);
            if (!hasOriginalValue)
                original = this.Role;

            if (!Object.Equals(original, diskEntity.Role))
            {
                if (hasOriginalValue && !Object.Equals(this.Role, original) && !Object.Equals(this.Role, diskEntity.Role))
                {
                    throw new MergePropertyException("User", "Role", this.Role, diskEntity.Role);
                }
                else
                {
                    this.Role = diskEntity.Role;
                }
            }

            //get the current value if the DHO because we don't know the original
            //value if this is a new and unsaved Entity.
            hasOriginalValue = GetOriginalFieldValue("BRAccess", out original);
            if (!hasOriginalValue)
                original = this.BRAccess;

            if (!Object.Equals(original, diskEntity.BRAccess))
            {
                if (hasOriginalValue && !Object.Equals(this.BRAccess, original) && !Object.Equals(this.BRAccess, diskEntity.BRAccess))
                {
                    throw new MergePropertyException("User", "BRAccess", this.BRAccess, diskEntity.BRAccess);
                }
                else
                {
                    this.BRAccess = diskEntity.BRAccess;
                }
            }

            //get the current value if the DHO because we don't know the original
            //value if this is a new and unsaved Entity.
            hasOriginalValue = GetOriginalFieldValue("DSAccess", out original);
            if (!hasOriginalValue)
                original = this.DSAccess;

            if (!Object.Equals(original, diskEntity.DSAccess))
            {
                if (hasOriginalValue && !Object.Equals(this.DSAccess, original) && !Object.Equals(this.DSAccess, diskEntity.DSAccess))
                {
                    throw new MergePropertyException("User", "DSAccess", this.DSAccess, diskEntity.DSAccess);
                }
                else
                {
                    this.DSAccess = diskEntity.DSAccess;
                }
            }

            // Runs after every scalar field has been merged, so any special merging sees the
            // values already reconciled with the disk copy.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }
        #endregion
        // ********************************************************************************
        #region User History Methods
        /// <summary>
        /// Constructs a new entity that reflects a reloaded version of this entity.
        /// This method is used when saving entities, to allow for the original entity
        /// to be altered without affecting the value stored in the current transaction.
        /// </summary>
        /// <returns>An entity that reflects the state of the database at the time of the call.</returns>
        protected override Entity NewBasedOnCurrent()
        {
            // A separate User is loaded by the same key, so changes to this instance after the
            // save do not alter the copy held in the transaction.
            User prev = new User();
            // The full DHO key is passed through unchanged to the base loader.
            prev.LoadByKey(this.DHO.Key);
            return prev;
        }
        #endregion
        // ********************************************************************************
        /// <summary>
        /// Conditionally Loads based on a keyInfo object for a key that is shorter
        /// than the full primary key
        /// </summary>
        /// <param name="keyInfo">A temporary Key object that links to the UserDHO.ID List</param>
        private void LoadByKey(KeyInfoBase keyInfo)
        {
            base.Load(keyInfo);
        }
        // ********************************************************************************
        /// <summary>
        /// This method permanently removes all persisted disk images that are based on
        /// the <see cref="User"/> instance.
        /// </summary>
        /// <returns>The number of rows affected</returns>
        public static int DeleteAll()
        {
            int result = 0;
            try
            {
                result = UserDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbe)
            {
                // Inside a transaction the database error is rethrown so the caller can roll back.
                // Outside one it is handled here and the method returns its default value.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                // After handling, result keeps its initial 0, so a failed delete reports no rows
                // affected.
                DomainExceptionHandler.HandleException(dbe);
            }
            return result;
        }

        /// <summary>
        /// Returns the number of rows that this entity represents.
        /// </summary>
        /// <returns>The number of rows.</returns>
        public static long CountAll()
        {
            long result = 0;
            try
            {
                result = UserDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbe)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                // A failed count returns 0, the same as an empty table.
                DomainExceptionHandler.HandleException(dbe);
            }
            return result;
        }

        /// <summary>
        /// Checks whether the specified User row exists.
        /// </summary>
        /// <returns><b>true</b> the instance exists, <b>false</b> otherwise.</returns>
        public static bool DoesAnyExist()
        {
            bool result = false;
            try
            {
                result = UserDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbe)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                // A failed check returns false, the same as no rows existing.
                DomainExceptionHandler.HandleException(dbe);
            }
            return result;
        }

        /// <summary>
        /// This method permanently removes an associated disk image.
        /// </summary>
        /// <param name="id">Primary key of the database record to delete.</param>
        public static void Delete(int id)
        {
            try
            {
                // The single id is wrapped in a key array because the data layer deletes by a list
                // of keys.
                UserDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<int>(id) }, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbe)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(dbe);
            }
        }

        /// <summary>Conditionally loads the entity from the data store.</summary>
        /// <param name="id">Primary key of the specific entity.</param>
        /// <returns><c>true</c>, if the <paramref name="id"/> exists; otherwise <c>false</c>.</returns>
        public bool Load(int id)
        {
            // TryLoad returns false for a missing id instead of throwing. The change notification
            // fires only on success.
            bool result = TryLoad(new KeyInfo<int>(id));
            if (result)
            {
                // The empty property name signals that every property may have changed after the
                // reload.
                PostPropertySet("", null);
            }
            return result;
        }

        /// <summary>Loads the entity from the data store that represents the specific entity identified by the parameter <paramref name="id"/>.</summary>
        /// <param name="id">Primary key for the specific entity.</param>
        public void LoadExists(int id)
        {
            // Unlike Load(int), a missing id is not reported by a false result; this relies on
            // base.Load, so call it only when the row is known to exist.
            base.Load(new KeyInfo<int>(id));
            PostPropertySet("", null);
        }

        /// <summary>
        /// Checks whether the row identified by the parameter <paramref name="id"/> exists.
        /// </summary>
        /// <param name="id">Primary key for the row. Parameter to be used within the row exists check.</param>
        /// <returns><b>true</b> if the row exists to load; <b>false</b> otherwise.</returns>
        public static bool DoesExist(int id)
        {
            bool result = false;
            try
            {
                result = Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.DoesEntityExist(new KeyInfo<int>(id),
                    UserDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbe)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                // A failed lookup returns false, the same as the row not existing.
                DomainExceptionHandler.HandleException(dbe);
            }
            return result;
        }

        /// <summary>
        /// This method permanently removes all persisted disk images that are based on
        /// the <see cref="User"/> instance.
        /// </summary>
        /// <param name="filter">An object that represents all, or a subset, of the
        /// entity's table to be deleted.</param>
        public static void Delete(EntityFilter filter)
        {
            try
            {
                // The filter selects the rows to remove, and a filter covering the whole table
                // removes every user.
                UserDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbe)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(dbe);
            }
        }
        // ********************************************************************************
        #region User Entity DataAccess Events
        /// <summary>
        /// Handles the <see cref="Entity.Saved"/> event that is raised when an instance
        /// of the <see cref="User"/> is saved to the data store.
        /// </summary>
        public static event SavedEventHandler UserSaved
        {
            // Handlers are registered per type on the base Entity, so they fire for saves of any
            // User instance, not one object.
            add { Entity.AddStaticSavedEventHandler(value, typeof(User)); }
            remove { Entity.RemoveStaticSavedEventHandler(value, typeof(User)); }
        }

        /// <summary>
        /// Handles the <see cref="DeletedEventHandler"/> event that is raised when an
        /// instance of the <see cref="User"/> is deleted from the data store.
        /// </summary>
        public static event DeletedEventHandler UserDeleted
        {
            add { Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.AddStaticDeletedEventHandler(value, typeof(User)); }
            remove { Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.RemoveStaticDeletedEventHandler(value, typeof(User)); }
        }
        #endregion

        #endregion
        // ********************************************************************************
        #region User Syntax Helpers
        public static User Instance
        {
            // Lazily creates one shared instance. It lives only until the connection disconnects,
            // after which the next access builds a fresh one.
            get
            {
                // Syntax Example: User.UserSaved()
                if (m_user == null)
                {
                    m_user = new User();
                    // The Disconnected handler is added each time the instance is rebuilt, so
                    // after several reconnects several handlers call PurgeInstance.
                    ConnectionManager.Instance.Disconnected += new SimplyEventHandler(PurgeInstance);
                }
                return m_user;
            }
        }
        private static void PurgeInstance()
        {
            // Clearing the field lets the next Instance access rebuild the instance under the new
            // connection.
            m_user = null;
        }

        /// <summary>
        /// Checks to see if the given username has already been used by another user.
        /// </summary>
        /// <param name="name">The name of the user.</param>
        /// <returns>True if there is another user already using the given username, false otherwise.</returns>
        public static bool UserNameExists(String name)
        {
            UserList userList = new UserList();
            // The match is done by UserNameFilter. Any row found counts, including the current
            // user's own row when it has already been saved.
            userList.SortAndFilter(new Sage.Simply.DataAccess.EntityFilters.UserNameFilter(name));
            return (userList.Count > 0);
        }

        public bool CanPostToControlAccount
        {
            // Derived from Admin and FullAccess. The setter below discards the value, so assigning
            // it has no effect.
            get { return Admin || FullAccess; }
            // The empty setter stays so that code assigning the property still compiles; the value
            // is ignored.
            set { } // The real value is derived from this.Admin and this.FullAccess
        }

        public bool IsAdmin
        {
            // The raw Admin flag is passed through the security factory, so IsAdmin can differ
            // from Admin. The setter writes the raw flag.
            get { return SecurityFactoryDomainData.Instance.IsAdmin(Admin); }
            set { Admin = value; }
        }

        public bool IsFullAccess
        {
            // FullAccess is interpreted through the security factory in the same way. The setter
            // writes the raw flag.
            get { return SecurityFactoryDomainData.Instance.IsFullAccess(FullAccess); }
            set { FullAccess = value; }
        }

        public UserType UserType
        {
            get 
            {
                // A new UserType wrapper is built on every read from the stored number, so
                // changing the returned object does not change this entity.
                return new UserType(MyDHO.UserType); 
            }
            set
            {
                // Compares by the stored number, so assigning an equal type raises no change
                // events. A null value throws here.
                if (MyDHO.UserType != value.TypeAsNumber)
                {
                    // Unlike the other setters this is not wrapped in try/finally. If the DHO
                    // write throws, PostPropertySet is skipped after PrePropertySet has already
                    // run.
                    PrePropertySet("UserType", this.UserType, value);
                    MyDHO.UserType = value.TypeAsNumber;
                    PostPropertySet("UserType", value);
                }
            }
        }
        
        public void SetDefaultSecurity()
        {
            // Sets both credentials to the values from SimplyDALInfo through the normal setters,
            // so change tracking and length validation still apply.
            Username = SimplyDALInfo.DefaultUserName;
            Password = SimplyDALInfo.DefaultPassword;
        }

        public bool IsFullAccessAndExclusive()
        {
            // True only when the company file is not in shared mode, and the user is also admin or
            // full access.
            return !SimplySystem.Instance.SharedMode &&
                   (IsAdmin || IsFullAccess);
        }

        public bool IsSysadminAndExclusive()
        {
            // As IsFullAccessAndExclusive, but full access alone is not enough; the user must be
            // admin.
            return !SimplySystem.Instance.SharedMode &&
                   IsAdmin;
        }

        /// <summary>Checks if User can Edit the Gen Module Account Ledgers</summary>
        public bool CanEditAccountLedger()
        {
            return PassHasEdit(GLAccess);
        }

        /// <summary>Checks if User can Edit GeneralJournals</summary>
        public bool CanEditGeneralJournals()
        {
            // Unlike its siblings this tests bit value 2 directly and does not go through
            // PassHasEdit. Any change to how edit rights are encoded must update this line
            // separately. Example: GJAccess 3 gives true, GJAccess 1 gives false.
            return (GJAccess & 2) > 0;
        }

        /// <summary>Checks if User can Edit BankReconciliation</summary>
        public bool CanEditBankRec()
        {
            // Bank reconciliation rights come from BRAccess combined with GJAccess. The version
            // factory decides how the two are combined, so the result may depend on the product
            // version rather than BRAccess alone.
            bool can = VersionFactoryDomainData.Instance.HasAccessToBankRec(
                PassHasEdit(BRAccess),
                PassHasEdit(GJAccess));
            
            return can;
        }

        /// <summary>Checks if User can Edit DepositSlip</summary>
        public bool CanEditDepositSlip()
        {
            // Deposit slip rights combine DSAccess with GJAccess in the same way, through the
            // version factory.
            bool can = VersionFactoryDomainData.Instance.HasAccessToDepositSlip(
                PassHasEdit(DSAccess),
                PassHasEdit(GJAccess));

            return can;
        }

        /// <summary>Checks if User can Edit VendorLedger</summary>
        public bool CanEditVendorLedger()
        {
            return PassHasEdit(PAAccess);
        }

        /// <summary>Checks if User can Edit PurchaseJournal</summary>
        public bool CanEditPurchaseJournal()
        {
            return PassHasEdit(PUJAccess);
        }

        /// <summary>Checks if User can Edit PaymentJournal</summary>
        public bool CanEditPaymentJournal()
        {
            return PassHasEdit(PYJAccess);
        }

        /// <summary>Checks if User can Edit CustomerLedger</summary>
        public bool CanEditCustomerLedger()
        {
            return PassHasEdit(REAccess);
        }

        /// <summary>
        /// Checks if User can Edit SalesJournal
        /// </summary>
        public bool CanEditSalesJournal()
        {
            return PassHasEdit(SJAccess);
        }

        /// <summary>Checks if User can Edit ReceiptsJournal</summary>
        public bool CanEditReceiptsJournal()
        {
            return PassHasEdit(RJAccess);
        }

        /// <summary>Checks if User can Edit EmployeeLedger</summary>
        public bool CanEditEmployeeLedger()
        {
            return PassHasEdit(PRAccess);
        }

        /// <summary>Checks if User can Edit PayrollJournals</summary>
        public bool CanEditPayrollJournals()
        {
            return PassHasEdit(PRJAccess);
        }

        /// <summary>Checks if User can Edit InventoryLedger</summary>
        public bool CanEditInventoryLedger()
        {
            return PassHasEdit(INAccess);
        }

        /// <summary>Checks if User can Edit InventoryJournals</summary>
        public bool CanEditInventoryJournals()
        {
            return PassHasEdit(IJAccess);
        }

        /// <summary>Checks if User can Edit ProjectLedger</summary>
        public bool CanEditProjectLedger()
        {
            return PassHasEdit(PJAccess);
        }

        /// <summary>Checks if User can Edit TimeBillingJournal</summary>
        public bool CanEditTimeBillingJournal()
        {
            // A timeslip user type can edit time billing even when TBAccess grants nothing.
            return PassHasEdit(TBAccess) || UserType.IsTimeslipUser();
        }

        /// <summary>Checks if User can View GeneralLedger</summary>
        public bool CanViewAccountLedger()
        {
            return PassHasView(GLAccess);
        }

        /// <summary>Checks if User can View GeneralJournals</summary>
        public bool CanViewGeneralJournals()
        {
            return PassHasView(GJAccess);
        }

        /// <summary>Checks if User can View DepositSlip</summary>
        public bool CanViewDepositSlip()
        {
            bool can = VersionFactoryDomainData.Instance.HasAccessToDepositSlip(
                PassHasView(DSAccess),
                PassHasView(GJAccess));

            return can;
        }

        /// <summary>Checks if User can View VendorLedgers</summary>
        public bool CanViewVendorLedger()
        {
            return PassHasView(PAAccess);
        }

        /// <summary>Checks if User can View PurchaseJournal</summary>
        public bool CanViewPurchaseJournal()
        {
            return PassHasView(PUJAccess);
        }

        /// <summary>Checks if User can View PaymentJournal</summary>
        public bool CanViewPaymentJournal()
        {
            return PassHasView(PYJAccess);
        }

        /// <summary>Checks if User can View CustomerLedgers</summary>
        public bool CanViewCustomerLedger()
        {
            return PassHasView(REAccess);
        }

        /// <summary>Checks if User can View SalesJournal</summary>
        public bool CanViewSalesJournal()
        {
            return PassHasView(SJAccess);
        }

        /// <summary>Checks if User can View ReceiptsJournal</summary>
        public bool CanViewReceiptsJournal()
        {
            return PassHasView(RJAccess);
        }

        /// <summary>Checks if User can View EmployeeLedgers</summary>
        public bool CanViewEmployeeLedger()
        {
            return PassHasView(PRAccess);
        }

        /// <summary>Checks if User can View PayrollJournals</summary>
        public bool CanViewPayrollJournals()
        {
            return PassHasView(PRJAccess);
        }

        /// <summary>Checks if User can View InventoryLedger</summary>
        public bool CanViewInventoryLedger()
        {
            return PassHasView(INAccess);
        }

        /// <summary>Checks if User can View InventoryJournals</summary>
        public bool CanViewInventoryJournals()
        {
            return PassHasView(IJAccess);
        }

        /// <summary>Checks if User can View ProjectLedger</summary>
        public bool CanViewProjectLedger()
        {
            return PassHasView(PJAccess);
        }

        /// <summary>Checks if User can View TimeBillingJournal</summary>
        public bool CanViewTimeBillingJournal()
        {
            // The timeslip override applies to view and edit, but CanReportTimeBillingJournal
            // checks only TBAccess.
            return PassHasView(TBAccess) || UserType.IsTimeslipUser();
        }

        /// <summary>Checks if User can Report GeneralLedger</summary>
        public bool CanReportAccountLedger()
        {
            return PassHasReport(GLAccess);
        }

        /// <summary>Checks if User can Report GeneralJournals</summary>
        public bool CanReportGeneralJournals()
        {
            return PassHasReport(GJAccess);
        }

        /// <summary>Checks if User can Report BankReconciliation</summary>
        public bool CanReportBankRec()
        {
            bool can = VersionFactoryDomainData.Instance.HasAccessToBankRec(
                PassHasReport(BRAccess),
                PassHasReport(GJAccess));

            return can;
        }

        /// <summary>Checks if User can Report DepositSlip</summary>
        public bool CanReportDepositSlip()
        {
            bool can = VersionFactoryDomainData.Instance.HasAccessToDepositSlip(
                PassHasReport(DSAccess),
                PassHasReport(GJAccess));

            return can;
        }

        /// <summary>Checks if User can Report VendorLedger</summary>
        public bool CanReportVendorLedger()
        {
            return PassHasReport(PAAccess);
        }

        /// <summary>Checks if User can Report PurchaseJournal</summary>
        public bool CanReportPurchaseJournal()
        {
            return PassHasReport(PUJAccess);
        }

        /// <summary>Checks if User can Report PaymentJournal</summary>
        public bool CanReportPaymentJournal()
        {
            return PassHasReport(PYJAccess);
        }

        /// <summary>Checks if User can Report CustomerLedgers</summary>
        public bool CanReportCustomerLedger()
        {
            return PassHasReport(REAccess);
        }

        /// <summary>Checks if User can Report SalesJournal</summary>
        public bool CanReportSalesJournal()
        {
            return PassHasReport(SJAccess);
        }

        /// <summary>Checks if User can Report ReceiptsJournal</summary>
        public bool CanReportReceiptsJournal()
        {
            return PassHasReport(RJAccess);
        }

        /// <summary>Checks if User can Report EmployeeLedgers</summary>
        public bool CanReportEmployeeLedger()
        {
            return PassHasReport(PRAccess);
        }

        /// <summary>Checks if User can Report PayrollJournals</summary>
        public bool CanReportPayrollJournals()
        {
            return PassHasReport(PRJAccess);
        }

        /// <summary>Checks if User can Report InventoryLedger</summary>
        public bool CanReportInventoryLedger()
        {
            return PassHasReport(INAccess);
        }

        /// <summary>Checks if User can Report InventoryJournals</summary>
        public bool CanReportInventoryJournals()
        {
            return PassHasReport(IJAccess);
        }

        /// <summary>Checks if User can Report ProjectLedger</summary>
        public bool CanReportProjectLedger()
        {
            return PassHasReport(PJAccess);
        }

        /// <summary>Checks if User can Report TimeBillingJournal</summary>
        public bool CanReportTimeBillingJournal()
        {
            return PassHasReport(TBAccess);
        }

        /// <summary>Handles whether a module is included in the Left Navigation tree or Purchase Advisor for this user.</summary>
        public bool IncludeModule(MODULES module)
        {
            // Asserts the module number is within -1 to 6. Any value the switch does not list
            // still falls to the default and returns false.
            SimplyAssert.IsTrue((int)module >= -1 && (int)module <= 6, "Invalide module");

            switch (module)
            {
                case MODULES.MYBUS: return IncludeMyBusinessTab();
                // A module appears when at least one of its ledgers or journals would be included.
                // Each of those also checks its own hide preference.
                case MODULES.GEN: return (IncludeAccountLedger() || IncludeGeneralJournals() || IncludeBankRec() || IncludeDepositSlip());
                case MODULES.VEN: return (IncludeVendorLedger() || IncludePurchaseJournal() || IncludePaymentJournal());
                case MODULES.CEN: return (IncludeCustomerLedger() || IncludeSalesJournal() || IncludeReceiptsJournal());
                case MODULES.MEN: return (IncludeEmployeeLedger() || IncludePayrollJournals());
                case MODULES.INVENT: return (IncludeInventoryLedger() || IncludeInventoryJournals());
                case MODULES.JEN: return IncludeProjectLedger();
                case MODULES.TIM: return IncludeTimeBillingJournal();
                default: return false;
            }
        }

        /// <summary>Handles whether the My Business module is included in the Left Navigation tree or Purchase Advisor for this user.</summary>
        public bool IncludeMyBusinessTab()
        {
            // My Business has no hide preference and no access level, so it is always included.
            return true; //there are no hide for my business modules
        }

        /// <summary>Handles whether the Account Ledger is included in the Left Navigation tree or Purchase Advisor for this user.</summary>
        public bool IncludeAccountLedger()
        {
            return (!UserPreference.Instance.HideGEN && PassHasAccess(GLAccess));
        }

        /// <summary>Handles whether the General Journal is included in the Left Navigation tree or Purchase Advisor for this user.</summary>
        public bool IncludeGeneralJournals()
        {
            return (!UserPreference.Instance.HideGEN && PassHasAccess(GJAccess));
        }

        /// <summary>Handles whether the Bank Reconciliation is included in the Left Navigation tree or Purchase Advisor for this user.</summary>
        public bool IncludeBankRec()
        {
            bool can = VersionFactoryDomainData.Instance.HasAccessToBankRec(
                PassHasAccess(BRAccess),
                PassHasAccess(GJAccess));

            // The hide preference is applied after the version-dependent rights check. HideGEN
            // therefore hides bank reconciliation whatever BRAccess holds.
            return !UserPreference.Instance.HideGEN && can;
        }

        /// <summary>Handles whether the Deposit Slip is included in the Left Navigation tree or Purchase Advisor for this user.</summary>
        public bool IncludeDepositSlip()
        {
            bool can = VersionFactoryDomainData.Instance.HasAccessToDepositSlip(
                (PassHasAccess(DSAccess)),
                (PassHasAccess(GJAccess)));

            return !UserPreference.Instance.HideGEN && can;
        }

        /// <summary>Handles whether the Vendor Ledger is included in the Left Navigation tree or Purchase Advisor for this user.</summary>
        public bool IncludeVendorLedger()
        {
            return (!UserPreference.Instance.HideVEN && PassHasAccess(PAAccess));
        }

        /// <summary>Handles whether the Purchase Journal is included in the Left Navigation tree or Purchase Advisor for this user.</summary>
        public bool IncludePurchaseJournal()
        {
            return (!UserPreference.Instance.HideVEN && PassHasAccess(PUJAccess));
        }

        /// <summary>Handles whether the Payment Journal is included in the Left Navigation tree or Purchase Advisor for this user.</summary>
        public bool IncludePaymentJournal()
        {
            return (!UserPreference.Instance.HideVEN && PassHasAccess(PYJAccess));
        }

        /// <summary>Handles whether the Customer Ledger is included in the Left Navigation tree or Purchase Advisor for this user.</summary>
        public bool IncludeCustomerLedger()
        {
            return (!UserPreference.Instance.HideCEN && PassHasAccess(REAccess));
        }

        /// <summary>Handles whether the Sales Journal is included in the Left Navigation tree or Purchase Advisor for this user.</summary>
        public bool IncludeSalesJournal()
        {
            return (!UserPreference.Instance.HideCEN && PassHasAccess(SJAccess));
        }

        /// <summary>Handles whether the Receipts Journal is included in the Left Navigation tree or Purchase Advisor for this user.</summary>
        public bool IncludeReceiptsJournal()
        {
            return (!UserPreference.Instance.HideCEN && PassHasAccess(RJAccess));
        }

        /// <summary>Handles whether the Employee Ledger is included in the Left Navigation tree or Purchase Advisor for this user.</summary>
        public bool IncludeEmployeeLedger()
        {
            return (!UserPreference.Instance.HideMEN && PassHasAccess(PRAccess));
        }

        /// <summary>Handles whether the Payroll Journal is included in the Left Navigation tree or Purchase Advisor for this user.</summary>
        public bool IncludePayrollJournals()
        {
            return (!UserPreference.Instance.HideMEN && PassHasAccess(PRJAccess));
        }

        /// <summary> Handles whether the Inventory Ledger is included in the Left Navigation tree or Purchase Advisor for this user.</summary>
        public bool IncludeInventoryLedger()
        {
            return (!UserPreference.Instance.HideINV && PassHasAccess(INAccess));
        }

        /// <summary>Handles whether the Inventory Journal is included in the Left Navigation tree or Purchase Advisor for this user.</summary>
        public bool IncludeInventoryJournals()
        {
            return (!UserPreference.Instance.HideINV && PassHasAccess(IJAccess));
        }

        /// <summary>Handles whether the Project Ledger is included in the Left Navigation tree or Purchase Advisor for this user.</summary>
        public bool IncludeProjectLedger()
        {
            // The project ledger needs both the user preference and the company setting to leave
            // it shown, as well as a nonzero PJAccess.
            return (!UserPreference.Instance.HideJEN && !CompOther.Instance.HideProject && PassHasAccess(PJAccess));
        }

        /// <summary>Handles whether the Time Billing Journal is included in the Left Navigation tree or Purchase Advisor for this user.</summary>
        public bool IncludeTimeBillingJournal()
        {
            return (!UserPreference.Instance.HideTIM && PassHasAccess(TBAccess));
        }

        /// <summary>Determines whether the user has access to any of the Database Modules</summary>
        /// <returns>True if the user has access to any of the Database Modules; otherwise, false.</returns>
        public bool HasAnyDBMAccess()
        {
            // The project, inventory, bank reconciliation and deposit slip items are not part of
            // this test. Edit rights are not tested either, so an edit-only access value counts
            // only if the View or Report bits are also set.
            return CanViewAccountLedger() || CanReportAccountLedger() ||
                   CanViewCustomerLedger() || CanReportCustomerLedger() ||
                   CanViewVendorLedger() || CanReportVendorLedger() ||
                   CanViewEmployeeLedger() || CanReportEmployeeLedger() ||
                   CanViewGeneralJournals() || CanReportGeneralJournals() ||
                   CanViewPurchaseJournal() || CanReportPurchaseJournal() ||
                   CanViewPaymentJournal() ||  CanReportPaymentJournal() ||
                   CanViewSalesJournal() ||    CanReportSalesJournal() ||
                   CanViewReceiptsJournal() || CanReportReceiptsJournal() ||
                   CanViewPayrollJournals() || CanReportPayrollJournals() ||
                   CanViewInventoryJournals() || CanReportInventoryJournals() ||
                   CanViewTimeBillingJournal() || CanReportTimeBillingJournal();
        }

        internal bool PassHasView(int theAccess)
        {
            // View is a bit flag. Any access value whose View bit is set passes, whatever other
            // bits are set.
            return ((theAccess & (int)AccessRights.VACCESS) > 0);
        }

        internal bool PassHasEdit(int theAccess)
        {
            // Edit rights are decided by the security factory, not by a local bit test, so the
            // meaning of an edit bit can differ from the View and Report masks.
            return SecurityFactoryDomainData.Instance.PassHasEdit(theAccess);
        }

        internal static bool PassHasReport(int theAccess)
        {
            // Report is a bit flag tested the same way as View. It is static because it reads no
            // instance state.
            return ((theAccess & (int)AccessRights.RACCESS) > 0);
        }

        internal bool PassHasAccess(int theAccess)
        {
            // Navigation inclusion needs only a nonzero access value. Any single right, even one
            // this class does not name, makes the item appear; 0 hides it.
            return (theAccess != 0);
        }

        #endregion 
        // ********************************************************************************
    }
    #endregion
}
