using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Utility;
using System;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// The RcEntryPay describes the RcEntryPay class information
    /// </summary>
    public class RcEntryPay : RcEntryHeader
    {
        #region Constants

        /// <summary>
        /// Length of RcEntryName field cannot be greater then 40
        /// </summary> 
        public const int LENGTH_RC_ENTRY_NAME = 40;

        /// <summary>
        /// Max length of Name attribute
        /// </summary>
        public const int LENGTH_NAME = 52;

        /// <summary>
        /// Max length of Contact attribute
        /// </summary>
        public const int LENGTH_CONTACT = 75;

        /// <summary>
        /// Max length of Address1 attribute
        /// </summary>
        public const int LENGTH_ADDRESS1 = 75;

        /// <summary>
        /// Max length of Address2 attribute
        /// </summary>
        public const int LENGTH_ADDRESS2 = 75;

        /// <summary>
        /// Max length of Address3 attribute
        /// </summary>
        public const int LENGTH_ADDRESS3 = 75;

        /// <summary>
        /// Max length of Address4 attribute
        /// </summary>
        public const int LENGTH_ADDRESS4 = 75;

        /// <summary>
        /// Max length of Comment attribute
        /// </summary>
        public const int LENGTH_COMMENT = 75;

        /// <summary>
        /// Max length of CCName attribute
        /// </summary>
        public const int LENGTH_CC_NAME = 13;
        #endregion

        #region PayAccountLines Collection
        private RcEntryPayLineList m_payAccountLines;
        #endregion

        #region Constructors

        /// <summary>Initializes a new instance of the <see cref="RcEntryPay"/> class.</summary>
        public RcEntryPay() : base()
        {
            // Every constructor sets the same merge rule, so an entity built any of these ways
            // saves and merges under the same rule.
            base.MergeRule = TableMergeRule.TodaysDateRule;
        }

        /// <summary>Initializes a new instance of the <see cref="RcEntryPay"/> class.</summary>
        /// <param name="parent">Parent of this entity</param>
        /// <param name="parentPropertyName">Name of parent's property on this entity</param>
        public RcEntryPay(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            base.MergeRule = TableMergeRule.TodaysDateRule;
        }

        /// <summary>Initializes a new instance of the <see cref="RcEntryPay"/> class.</summary>
        /// <param name="parent">Parent of this entity</param>
        /// <param name="parentPropertyName">Name of parent's property on this entity</param>
        /// <param name="dho">DTO to base this object on</param>
        public RcEntryPay(ITracksChanges parent, string parentPropertyName, RcEntryPayDHO dho)
            : base(parent, parentPropertyName)
        {
            // The DHO is attached before the merge rule is set. This leaves the rule as the last
            // value written, whatever SetDHO does.
            SetDHO(dho);
            base.MergeRule = TableMergeRule.TodaysDateRule;
        }

        /// <summary>Initializes a new instance of the <see cref="RcEntryPay"/> class.</summary>
        /// <param name="id">Value to set key to</param>
        public RcEntryPay(int id)
        {
            // This constructor only sets the key. Nothing is read from storage until Load is
            // called, and Load passes this ID to Load(int).
            MyDHO.ID = id;
            base.MergeRule = TableMergeRule.TodaysDateRule;
        }

        #endregion

        #region Properties

        #region DHO
        /// <summary>
        /// Gets the DHO cast to a RcEntryPayDHO
        /// </summary>
        protected RcEntryPayDHO MyDHO
        {
            // This is an unchecked cast. It throws if DHO is ever attached with an object that is
            // not a RcEntryPayDHO; CreateDHO always supplies that type.
            [System.Diagnostics.DebuggerStepThrough]
            get { return (RcEntryPayDHO)DHO; }
        }
        #endregion

        /// <summary>
        /// Gets the KeyInfo for this object.
        /// </summary>
        public Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int> Key
        {
            // This cast assumes the key is always an int key. Load(int), Delete(int) and
            // DoesExist(int) all build KeyInfo<int>, so a different key type would break them
            // together.
            [System.Diagnostics.DebuggerStepThrough]
            get { return (Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>)MyDHO.Key; }
        }

        /// <summary>
        /// Gets whether this entity has any children.
        /// </summary>
        protected override bool HasAChild { get { return true; } }

        #region DLO
        /// <summary>
        /// Gets the Data Logic Object associated with this Entity.
        /// </summary>
        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
        {
            // The instance comes from the shared RcEntryPayDLO.Instance, not from a per-entity
            // copy.
            get { return RcEntryPayDLO.Instance; }
        }
        #endregion

        /// <summary>
        /// Gets or sets the RcEntryName property.
        /// </summary>
        [ValidateStringLength(MaxLength = RcEntryPay.LENGTH_RC_ENTRY_NAME)]
        public override string RcEntryName
        {
            // This override exists only to apply the 40-character length limit to a base property.
            // Reads and writes still go through the base.
            get { return base.RcEntryName; }
            set { base.RcEntryName = value; }
        }

        /// <summary>
        /// Gets or sets the VenId property.
        /// </summary>
        /// <value>The value for the VenId property.</value>
        public virtual int VenId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.VenId; }
            set
            {
                // The setter exits early when the value is unchanged. Re-setting the same VenId
                // then fires no change notification and does not mark the entity dirty.
                if (VenId != value)
                {
                    // PrePropertySet gets the old value before the DHO is written. The change
                    // tracker can then record what the field held before the edit.
                    PrePropertySet("VenId", VenId, value);
                    try
                    {
                        MyDHO.VenId = value;
                    }
                    finally
                    {
                        // PostPropertySet sits in finally, so it runs even if the DHO write
                        // throws. Every PrePropertySet is therefore matched by a PostPropertySet.
                        PostPropertySet("VenId", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the Name property.
        /// </summary>
        /// <value>The value for the Name property.</value>
        [ValidateStringLength(MaxLength = LENGTH_NAME)]
        public virtual string Name
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Name; }
            set
            {
                // Strings are compared with !=, which is an ordinal value comparison. Null and the
                // empty string count as different, so switching between them raises a change.
                if (Name != value)
                {
                    PrePropertySet("Name", Name, value);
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
        /// Gets or sets the Contact property.
        /// </summary>
        /// <value>The value for the Contact property.</value>
        [ValidateStringLength(MaxLength = LENGTH_CONTACT)]
        public virtual string Contact
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Contact; }
            set
            {
                if (Contact != value)
                {
                    PrePropertySet("Contact", Contact, value);
                    try
                    {
                        MyDHO.Contact = value;
                    }
                    finally
                    {
                        PostPropertySet("Contact", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the Address1 property.
        /// </summary>
        /// <value>The value for the Address1 property.</value>
        [ValidateStringLength(MaxLength = LENGTH_ADDRESS1)]
        public virtual string Address1
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Address1; }
            set
            {
                if (Address1 != value)
                {
                    PrePropertySet("Address1", Address1, value);
                    try
                    {
                        MyDHO.Address1 = value;
                    }
                    finally
                    {
                        PostPropertySet("Address1", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the Address2 property.
        /// </summary>
        /// <value>The value for the Address2 property.</value>
        [ValidateStringLength(MaxLength = LENGTH_ADDRESS2)]
        public virtual string Address2
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Address2; }
            set
            {
                if (Address2 != value)
                {
                    PrePropertySet("Address2", Address2, value);
                    try
                    {
                        MyDHO.Address2 = value;
                    }
                    finally
                    {
                        PostPropertySet("Address2", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the Address3 property.
        /// </summary>
        /// <value>The value for the Address3 property.</value>
        [ValidateStringLength(MaxLength = LENGTH_ADDRESS3)]
        public virtual string Address3
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Address3; }
            set
            {
                if (Address3 != value)
                {
                    PrePropertySet("Address3", Address3, value);
                    try
                    {
                        MyDHO.Address3 = value;
                    }
                    finally
                    {
                        PostPropertySet("Address3", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the Address4 property.
        /// </summary>
        /// <value>The value for the Address4 property.</value>
        [ValidateStringLength(MaxLength = LENGTH_ADDRESS4)]
        public virtual string Address4
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Address4; }
            set
            {
                if (Address4 != value)
                {
                    PrePropertySet("Address4", Address4, value);
                    try
                    {
                        MyDHO.Address4 = value;
                    }
                    finally
                    {
                        PostPropertySet("Address4", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the Comment property.
        /// </summary>
        /// <value>The value for the Comment property.</value>
        [ValidateStringLength(MaxLength = LENGTH_COMMENT)]
        public virtual string Comment
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Comment; }
            set
            {
                if (Comment != value)
                {
                    PrePropertySet("Comment", Comment, value);
                    try
                    {
                        MyDHO.Comment = value;
                    }
                    finally
                    {
                        PostPropertySet("Comment", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the CCName property.
        /// </summary>
        /// <value>The value for the CCName property.</value>
        [ValidateStringLength(MaxLength = RcEntryPay.LENGTH_CC_NAME)]
        public virtual string CCName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.CCName; }
            set
            {
                if (CCName != value)
                {
                    PrePropertySet("CCName", CCName, value);
                    try
                    {
                        MyDHO.CCName = value;
                    }
                    finally
                    {
                        PostPropertySet("CCName", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the CashPay property.
        /// </summary>
        /// <value>The value for the CashPay property.</value>
        public virtual bool CashPay
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.CashPay; }
            set
            {
                if (CashPay != value)
                {
                    PrePropertySet("CashPay", CashPay, value);
                    try
                    {
                        MyDHO.CashPay = value;
                    }
                    finally
                    {
                        PostPropertySet("CashPay", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the OneTime property.
        /// </summary>
        /// <value>The value for the OneTime property.</value>
        public virtual bool OneTime
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.OneTime; }
            set
            {
                if (OneTime != value)
                {
                    PrePropertySet("OneTime", OneTime, value);
                    try
                    {
                        MyDHO.OneTime = value;
                    }
                    finally
                    {
                        PostPropertySet("OneTime", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets Payment Method.
        /// </summary>
        /// <value>The value for the Payment Method.</value>
        public virtual bool PdByCash
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.PdByCash; }
            set
            {
                if (PdByCash != value)
                {
                    PrePropertySet("PdByCash", PdByCash, value);
                    try
                    {
                        MyDHO.PdByCash = value;
                    }
                    finally
                    {
                        PostPropertySet("PdByCash", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the PdByCC Payment Method.
        /// </summary>
        /// <value>The value for thePdByCC Payment Method.</value>
        public virtual bool PdByCC
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.PdByCC; }
            set
            {
                if (PdByCC != value)
                {
                    PrePropertySet("PdByCC", PdByCC, value);
                    try
                    {
                        MyDHO.PdByCC = value;
                    }
                    finally
                    {
                        PostPropertySet("PdByCC", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the UseFCurr property.
        /// </summary>
        /// <value>The value for the UseFCurr property.</value>
        public virtual bool UseFCurr
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.UseFCurr; }
            set
            {
                if (UseFCurr != value)
                {
                    PrePropertySet("UseFCurr", UseFCurr, value);
                    try
                    {
                        MyDHO.UseFCurr = value;
                    }
                    finally
                    {
                        PostPropertySet("UseFCurr", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the CurrncyId property.
        /// </summary>
        /// <value>The value for the CurrncyId property.</value>
        public virtual int CurrncyId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.CurrncyId; }
            set
            {
                if (CurrncyId != value)
                {
                    PrePropertySet("CurrncyId", CurrncyId, value);
                    try
                    {
                        MyDHO.CurrncyId = value;
                    }
                    finally
                    {
                        PostPropertySet("CurrncyId", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the ExchRate property.
        /// </summary>
        /// <value>The value for the ExchRate property.</value>
        public virtual double ExchRate
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.ExchRate; }
            set
            {
                // The rate is a double compared exactly. Any bit-level difference, such as 1.1
                // against 1.1000000000000001, counts as a change and marks the entity dirty.
                if (ExchRate != value)
                {
                    PrePropertySet("ExchRate", ExchRate, value);
                    try
                    {
                        MyDHO.ExchRate = value;
                    }
                    finally
                    {
                        PostPropertySet("ExchRate", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the BankId property.
        /// </summary>
        /// <value>The value for the BankId property.</value>
        public virtual int BankId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.BankId; }
            set
            {
                if (BankId != value)
                {
                    PrePropertySet("BankId", BankId, value);
                    try
                    {
                        MyDHO.BankId = value;
                    }
                    finally
                    {
                        PostPropertySet("BankId", value);
                    }
                }
            }
        }
        /// <summary>
        /// Gets or sets the BankDptId property.
        /// </summary>
        /// <value>The value for the BankDptId property.</value>
        public virtual int BankDptId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.BankDptId; }
            set
            {
                if (BankDptId != value)
                {
                    PrePropertySet("BankDptId", BankDptId, value);
                    try
                    {
                        MyDHO.BankDptId = value;
                    }
                    finally
                    {
                        PostPropertySet("BankDptId", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the AlocToAll property.
        /// </summary>
        /// <value>The value for the AlocToAll property.</value>
        public virtual bool AlocToAll
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.AlocToAll; }
            set
            {
                if (AlocToAll != value)
                {
                    PrePropertySet("AlocToAll", AlocToAll, value);
                    try
                    {
                        MyDHO.AlocToAll = value;
                    }
                    finally
                    {
                        PostPropertySet("AlocToAll", value);
                    }
                }
            }
        }

        #region PayAccountLines
        /// <summary>
        /// Gets the PayAccountLines property.
        /// lazyloaded - Loads when accessed.
        /// </summary>
        /// <value>The value for the PayAccountLines property. </value>
        public virtual RcEntryPayLineList PayAccountLines
        {
            get
            {
                if (m_payAccountLines == null)
                {
                    // The list wraps the DHO's own child collection. Edits made through this
                    // property are therefore stored in the DHO, which SaveInternal and the other
                    // gated methods check.
                    m_payAccountLines = new RcEntryPayLineList(MyDHO.PayAccountLines);
                    // The parent link is set before any load. Changes made to the lines, including
                    // those made during LoadAll, then report back to this entity under the name
                    // PayAccountLines.
                    m_payAccountLines.SetParentInfo(this, "PayAccountLines");
                    // Lines are fetched from storage only for an entity that already exists and
                    // whose lines the DHO has not yet filled. A new (added) entity gets an empty
                    // list, and nothing is fetched twice.
                    if (!IsAdded && !(MyDHO.PayAccountLines.HasAnyDataBeenLoaded))
                    {
                        m_payAccountLines.LoadAll();
                    }
                }
                // Once created, this same list instance is returned until DetachFromWrappers
                // clears the cache.
                return m_payAccountLines;
            }
        }
        #endregion

        #endregion

        #region Public Methods
        /// <summary>
        /// Gets the next unused ID, locking the value.
        /// </summary>
        /// <returns>The next available ID</returns>
        public override int LockNextPID()
        {
            // The ID is locked through the global operation, so it does not join whatever
            // dbOperation a later save passes in.
            return RcEntryPayDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Unlike LockNextPID, this reads the next ID without locking it, so two callers can
        /// receive the same value.
        /// </summary>
        public override int GetNextPID()
        {
            return RcEntryPayDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }


        /// <summary>
        /// Returns whether systems status has changed.
        /// </summary>
        /// <returns>True if the status has changed</returns>
        public override bool IsStatusChanged()
        {
            return RcEntryPayDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Creates a new instance of this object and returns it as a SimplyEntity.
        /// </summary>
        public override SimplyEntity CreateInstance()
        {
            return new RcEntryPay();
        }

        /// <summary>
        /// Creates a new instance of the appropriate data object.
        /// </summary>
        /// <returns>A new instance of the data object.</returns>
        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO CreateDHO()
        {
            return new RcEntryPayDHO();
        }

        /// <summary>
        /// Loads the object from the data source.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if object was found in database, otherwise <c>false</c>.
        /// </returns>
        public override bool Load()
        {
            // Loading reuses the ID already in the DHO, which is 0 after ResetAsAddedInternal. The
            // empty property name in the notification stands for every property, not a single
            // field.
            bool loaded = Load(MyDHO.ID);
            if (loaded)
            {
                PostPropertySet(string.Empty, null);
            }
            return loaded;
        }

        /// <summary>
        /// Loads the object from the data source.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if object was found in database, otherwise <c>false</c>.
        /// </returns>
        public bool LoadWithChildren(int id)
        {
            // This overload wraps the id in the same int key type that the Key property casts to.
            return LoadWithChildren(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(id));
        }

        /// <summary>
        /// Clears all of the changes and sets the object to persisted.
        /// </summary>
        public override void RejectChanges()
        {
            base.RejectChanges();

            // Child lines are rolled back whether the entity is added or persisted, as long as a
            // data source is attached.
            if (DHO != null)
            {
                // The check uses the DHO flag rather than the PayAccountLines property. Reading
                // the property would create the list and could trigger a load just to roll it
                // back.
                if (MyDHO.HasPayAccountLinesBeenLoaded)
                {
                    PayAccountLines.RejectChanges();
                }
            }
        }

        /// <summary>
        /// Save Internal virtual method.
        /// </summary>
        /// <param name="mergeRule">Merge Rule to use</param>
        /// <param name="dbOperation">Database operation context to use.</param>
        protected override void SaveInternal(TableMergeRule mergeRule, Sage.DALRONO.RALNONO.Framework.DataAccess.DbOperationContext dbOperation)
        {
            // The header is saved first and the lines afterwards, inside the same dbOperation. The
            // lines are written only after their parent row.
            base.SaveInternal(mergeRule, dbOperation);

            // Lines that were never read are not saved. Nothing is loaded just to write it back
            // unchanged.
            if (MyDHO.HasPayAccountLinesBeenLoaded)
            {
                PayAccountLines.SaveForParent(dbOperation);
            }
        }

        /// <summary>
        /// Accepts the current changes (Reset clean).
        /// </summary>
        public override void AcceptChanges()
        {
            // Do any pre-accept processing first.
            base.PrepareToAcceptChanges();

            // Children accept their changes before the base does. PrepareToAcceptChanges still
            // runs first, ahead of both.
            if (MyDHO.HasPayAccountLinesBeenLoaded)
            {
                PayAccountLines.AcceptChanges();
            }
            base.AcceptChanges();
        }

        /// <summary>
        /// Delete Child Entities Internal.
        /// </summary>
        /// <param name="dbOperation">Database Operation.</param>
        protected override void DeleteInternal(Sage.DALRONO.RALNONO.Framework.DataAccess.DbOperationContext dbOperation)
        {
            // The payment lines are deleted in the database, keyed by this DHO, before the header
            // row. They are removed whether or not they were loaded into memory.
            RcEntryPayLineDLO.Instance.DeleteForParent(this.MyDHO, dbOperation); 
            // Call base to do the real work.
            base.DeleteInternal(dbOperation);
        }

        /// <summary>
        /// Marks the entity and its children as deleted
        /// </summary>
        public override void MarkAsDeleted()
        {
            // Only lines already in memory are marked. Lines never loaded are handled in the
            // database by DeleteInternal instead.
            if (MyDHO.HasPayAccountLinesBeenLoaded)
            {
                PayAccountLines.MarkAsDeleted();
            }

            // The children are marked before the entity itself.
            base.MarkAsDeleted();
        }

        /// <summary>
        /// Loads all children of a certain activity.
        /// If the entity does not have any children of that activity, or children were already loaded, return true.
        /// </summary>
        /// <returns> Success of loading children. </returns>
        public override bool LoadChildren()
        {
            // Reading PayAccountLines here forces the lazy load of the lines. Unlike the save and
            // validate paths, this method always touches the database for a persisted entity.
            foreach (RcEntryPayLine item in PayAccountLines)
            {
                if (!item.LoadChildren())
                {
                    // The loop stops at the first line that fails to load its own children. The
                    // lines after it are left as they are, and false is returned.
                    return false;
                }
            }

            // With no lines, the loop does not run and the result is true.
            return true;
        }

        /// <summary>
        /// Validates all children of the entity against the actual values of each entity.
        /// This should be done prior to any save since the save might fail due to the
        /// validation having failed.
        /// Override this method to perform your own additional validation.
        /// </summary>
        /// <param name="problemList">The problem list to add detected problems onto.</param>
        public override bool Validate(ValidationProblemList problemList)
        {
            // Both the level and the category are checked before building the message, so nothing
            // is logged in normal runs.
            if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.EntityValidation))
            {
                Log.Debug(LogCategory.EntityValidation, "Validating entire RcEntryPay");
            }

            // Validate all existing PayAccountLines being saved.
            if (MyDHO.HasPayAccountLinesBeenLoaded)
            {
                // The lines add their problems to the same list before the header is validated.
                // Only lines already in memory are checked.
                PayAccountLines.Validate(problemList);
            }

            // The result comes from the base call alone. Problems found in the lines show up only
            // through problemList, not through the return value.
            return base.Validate(problemList);
        }
        #endregion

        #region Protected/Internal Methods

        #region DetachFromWrappers
        /// <summary>
        /// Detaches from wrappers of DHO properties.
        /// </summary>
        private void DetachFromWrappers()
        {
            // Clearing the cached list makes the next read of PayAccountLines build a new wrapper
            // around the current DHO's collection.
            m_payAccountLines = null;
        }
        #endregion
        #region AttachToDataSource
        /// <summary>
        /// Attaches to an underlying datasource (the dho).
        /// </summary>
        /// <param name="dho">The dho to attach to.</param>
        protected override void AttachToDataSource(Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO dho)
        {
            // The cached list is dropped before the new DHO is attached. Without this,
            // PayAccountLines would keep returning lines that belong to the previous DHO.
            DetachFromWrappers();
            base.AttachToDataSource(dho);
        }
        #endregion
        #region DetachFromDataSource
        /// <summary>
        /// Detaches from an underlying datasource.
        /// </summary>
        protected override void DetachFromDataSource()
        {
            // The cached list is dropped together with the data source, so no stale list can
            // outlive it.
            DetachFromWrappers();
            base.DetachFromDataSource();
        }
        #endregion
        #region ResetAsNew

        /// <summary>
        /// Resets the object back to a state as though it had just been created, but
        /// retains the structure of the WriteParent.
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();

            // Setting ID to 0 makes the entity save as a new row instead of overwriting the row it
            // was copied from.
            MyDHO.ID = 0;
            // This null check comes after MyDHO.ID has already been written on the line above, so
            // it does not guard that write.
            if (DHO != null)
            {
                if (MyDHO.HasPayAccountLinesBeenLoaded)
                {
                    // Only lines already in memory are reset to the added state with their parent.
                    // Lines never loaded are not brought along as new rows.
                    PayAccountLines.ResetAsAdded();

                }

            }
        }
        #endregion

        #region CopyNonDHOFieldsInChildrenTo
        /// <summary>
        /// Copies the non dho fields in children to.
        /// </summary>
        /// <param name="target">The target.</param>
        protected override void CopyNonDHOFieldsInChildrenTo(object target)
        {
            // The type is checked before calling the base, so no partial copy happens when the
            // target is the wrong type. A null target and a target of another type raise the same
            // error.
            RcEntryPay targetEntity = target as RcEntryPay;
            if (targetEntity == null)
            {
                throw new ArgumentException("Parameter Target is null", "target");
            }
            base.CopyNonDHOFieldsInChildrenTo(target);

            if (DHO != null)
            {
                if (MyDHO.HasPayAccountLinesBeenLoaded)
                {
                    RcEntryPayLine srcChildEntity;
                    RcEntryPayLine dstChildEntity;
                    // Lines are matched by index, so the target must hold at least as many lines
                    // in the same order. Reading targetEntity.PayAccountLines can itself trigger a
                    // load on the target.
                    for (int i = 0; i < PayAccountLines.Count; i++)
                    {
                        srcChildEntity = PayAccountLines[i];
                        dstChildEntity = targetEntity.PayAccountLines[i];
                        srcChildEntity.CopyNonDHOFieldsTo(dstChildEntity);
                    }
                }
            }
        }
        #endregion
        #region Merge

        /// <summary>
        /// Merges the properties, indicating if a conflict occurred 
        /// </summary>
        /// <param name="fromDisk">The object to update from</param>
        /// <param name="throwIfMergeRequired">raise exception if Merge is required</param>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // The merge source must be a RcEntryPay. Null or any other type raises a
            // MergePropertyException before any field is touched.
            RcEntryPay fromDiskEntity = fromDisk as RcEntryPay;
            if (fromDiskEntity == null)
            {
                throw new MergePropertyException("RcEntryPay", "none", this, null);
            }
            // Original Value
            bool isOriginalValueFound;
            object originalValue = null;

            // originalValue is reused for every field. Each GetOriginalFieldValue call is expected
            // to overwrite it, or the fallback below sets it, so a value never carries over from
            // the previous field.
            isOriginalValueFound = GetOriginalFieldValue("ID", ref originalValue);
            if (!isOriginalValueFound)
            {
                // When no original is recorded, the current value stands in as the original. A
                // difference from the disk value is then taken from disk without any conflict
                // check.
                originalValue = ID;
            }
            // Each field follows the same rule. When the original differs from the disk value and
            // an original was recorded, the merge throws if the current value also differs from
            // disk, and otherwise takes the disk value. For example, original 5, current 7 and
            // disk 9 throws, while original 5, current 9 and disk 9 keeps 9.
            if (!object.Equals(originalValue, fromDiskEntity.ID))
            {
                if (isOriginalValueFound)
                {
                    if (!object.Equals(ID, fromDiskEntity.ID))
                    {
                        throw new MergePropertyException("RcEntryPay", "ID", ID, fromDiskEntity.ID);
                    }
                }
                //Merge the value
                ID = fromDiskEntity.ID;
            }
            // The header fields, NextDue through Frequency, are checked with the same pattern as
            // this type's own fields.
            isOriginalValueFound = GetOriginalFieldValue("NextDue", ref originalValue);
            if (!isOriginalValueFound)
            {
                originalValue = NextDue;
            }
            if (!object.Equals(originalValue, fromDiskEntity.NextDue))
            {
                if (isOriginalValueFound)
                {
                    if (!object.Equals(NextDue, fromDiskEntity.NextDue))
                    {
                        throw new MergePropertyException("RcEntryPay", "NextDue", NextDue, fromDiskEntity.NextDue);
                    }
                }
                //Merge the value
                NextDue = fromDiskEntity.NextDue;
            }
            isOriginalValueFound = GetOriginalFieldValue("RcEntryName", ref originalValue);
            if (!isOriginalValueFound)
            {
                originalValue = RcEntryName;
            }
            if (!object.Equals(originalValue, fromDiskEntity.RcEntryName))
            {
                if (isOriginalValueFound)
                {
                    if (!object.Equals(RcEntryName, fromDiskEntity.RcEntryName))
                    {
                        throw new MergePropertyException("RcEntryPay", "RcEntryName", RcEntryName, fromDiskEntity.RcEntryName);
                    }
                }
                //Merge the value
                RcEntryName = fromDiskEntity.RcEntryName;
            }
            isOriginalValueFound = GetOriginalFieldValue("LastPosted", ref originalValue);
            if (!isOriginalValueFound)
            {
                originalValue = LastPosted;
            }
            if (!object.Equals(originalValue, fromDiskEntity.LastPosted))
            {
                if (isOriginalValueFound)
                {
                    if (!object.Equals(LastPosted, fromDiskEntity.LastPosted))
                    {
                        throw new MergePropertyException("RcEntryPay", "LastPosted", LastPosted, fromDiskEntity.LastPosted);
                    }
                }
                //Merge the value
                LastPosted = fromDiskEntity.LastPosted;
            }
            isOriginalValueFound = GetOriginalFieldValue("EndOfMonth", ref originalValue);
            if (!isOriginalValueFound)
            {
                originalValue = EndOfMonth;
            }
            if (!object.Equals(originalValue, fromDiskEntity.EndOfMonth))
            {
                if (isOriginalValueFound)
                {
                    if (!object.Equals(EndOfMonth, fromDiskEntity.EndOfMonth))
                    {
                        throw new MergePropertyException("RcEntryPay", "EndOfMonth", EndOfMonth, fromDiskEntity.EndOfMonth);
                    }
                }
                //Merge the value
                EndOfMonth = fromDiskEntity.EndOfMonth;
            }
            isOriginalValueFound = GetOriginalFieldValue("Frequency", ref originalValue);
            if (!isOriginalValueFound)
            {
                originalValue = Frequency;
            }
            if (!object.Equals(originalValue, fromDiskEntity.Frequency))
            {
                if (isOriginalValueFound)
                {
                    if (!object.Equals(Frequency, fromDiskEntity.Frequency))
                    {
                        throw new MergePropertyException("RcEntryPay", "Frequency", Frequency, fromDiskEntity.Frequency);
                    }
                }
                //Merge the value
                Frequency = fromDiskEntity.Frequency;
            }
            isOriginalValueFound = GetOriginalFieldValue("VenId", ref originalValue);
            if (!isOriginalValueFound)
            {
                originalValue = VenId;
            }
            if (!object.Equals(originalValue, fromDiskEntity.VenId))
            {
                if (isOriginalValueFound)
                {
                    if (!object.Equals(VenId, fromDiskEntity.VenId))
                    {
                        throw new MergePropertyException("RcEntryPay", "VenId", VenId, fromDiskEntity.VenId);
                    }
                }
                //Merge the value
                VenId = fromDiskEntity.VenId;
            }
            isOriginalValueFound = GetOriginalFieldValue("Name", ref originalValue);
            if (!isOriginalValueFound)
            {
                originalValue = Name;
            }
            if (!object.Equals(originalValue, fromDiskEntity.Name))
            {
                if (isOriginalValueFound)
                {
                    if (!object.Equals(Name, fromDiskEntity.Name))
                    {
                        throw new MergePropertyException("RcEntryPay", "Name", Name, fromDiskEntity.Name);
                    }
                }
                //Merge the value
                Name = fromDiskEntity.Name;
            }
            isOriginalValueFound = GetOriginalFieldValue("Contact", ref originalValue);
            if (!isOriginalValueFound)
            {
                originalValue = Contact;
            }
            if (!object.Equals(originalValue, fromDiskEntity.Contact))
            {
                if (isOriginalValueFound)
                {
                    if (!object.Equals(Contact, fromDiskEntity.Contact))
                    {
                        throw new MergePropertyException("RcEntryPay", "Contact", Contact, fromDiskEntity.Contact);
                    }
                }
                //Merge the value
                Contact = fromDiskEntity.Contact;
            }
            isOriginalValueFound = GetOriginalFieldValue("Address1", ref originalValue);
            if (!isOriginalValueFound)
            {
                originalValue = Address1;
            }
            if (!object.Equals(originalValue, fromDiskEntity.Address1))
            {
                if (isOriginalValueFound)
                {
                    if (!object.Equals(Address1, fromDiskEntity.Address1))
                    {
                        throw new MergePropertyException("RcEntryPay", "Address1", Address1, fromDiskEntity.Address1);
                    }
                }
                //Merge the value
                Address1 = fromDiskEntity.Address1;
            }
            isOriginalValueFound = GetOriginalFieldValue("Address2", ref originalValue);
            if (!isOriginalValueFound)
            {
                originalValue = Address2;
            }
            if (!object.Equals(originalValue, fromDiskEntity.Address2))
            {
                if (isOriginalValueFound)
                {
                    if (!object.Equals(Address2, fromDiskEntity.Address2))
                    {
                        throw new MergePropertyException("RcEntryPay", "Address2", Address2, fromDiskEntity.Address2);
                    }
                }
                //Merge the value
                Address2 = fromDiskEntity.Address2;
            }
            isOriginalValueFound = GetOriginalFieldValue("Address3", ref originalValue);
            if (!isOriginalValueFound)
            {
                originalValue = Address3;
            }
            if (!object.Equals(originalValue, fromDiskEntity.Address3))
            {
                if (isOriginalValueFound)
                {
                    if (!object.Equals(Address3, fromDiskEntity.Address3))
                    {
                        throw new MergePropertyException("RcEntryPay", "Address3", Address3, fromDiskEntity.Address3);
                    }
                }
                //Merge the value
                Address3 = fromDiskEntity.Address3;
            }
            isOriginalValueFound = GetOriginalFieldValue("Address4", ref originalValue);
            if (!isOriginalValueFound)
            {
                originalValue = Address4;
            }
            if (!object.Equals(originalValue, fromDiskEntity.Address4))
            {
                if (isOriginalValueFound)
                {
                    if (!object.Equals(Address4, fromDiskEntity.Address4))
                    {
                        throw new MergePropertyException("RcEntryPay", "Address4", Address4, fromDiskEntity.Address4);
                    }
                }
                //Merge the value
                Address4 = fromDiskEntity.Address4;
            }
            isOriginalValueFound = GetOriginalFieldValue("Comment", ref originalValue);
            if (!isOriginalValueFound)
            {
                originalValue = Comment;
            }
            if (!object.Equals(originalValue, fromDiskEntity.Comment))
            {
                if (isOriginalValueFound)
                {
                    if (!object.Equals(Comment, fromDiskEntity.Comment))
                    {
                        throw new MergePropertyException("RcEntryPay", "Comment", Comment, fromDiskEntity.Comment);
                    }
                }
                //Merge the value
                Comment = fromDiskEntity.Comment;
            }
            isOriginalValueFound = GetOriginalFieldValue("CCName", ref originalValue);
            if (!isOriginalValueFound)
            {
                originalValue = CCName;
            }
            if (!object.Equals(originalValue, fromDiskEntity.CCName))
            {
                if (isOriginalValueFound)
                {
                    if (!object.Equals(CCName, fromDiskEntity.CCName))
                    {
                        throw new MergePropertyException("RcEntryPay", "CCName", CCName, fromDiskEntity.CCName);
                    }
                }
                //Merge the value
                CCName = fromDiskEntity.CCName;
            }
            isOriginalValueFound = GetOriginalFieldValue("CashPay", ref originalValue);
            if (!isOriginalValueFound)
            {
                originalValue = CashPay;
            }
            if (!object.Equals(originalValue, fromDiskEntity.CashPay))
            {
                if (isOriginalValueFound)
                {
                    if (!object.Equals(CashPay, fromDiskEntity.CashPay))
                    {
                        throw new MergePropertyException("RcEntryPay", "CashPay", CashPay, fromDiskEntity.CashPay);
                    }
                }
                //Merge the value
                CashPay = fromDiskEntity.CashPay;
            }
            isOriginalValueFound = GetOriginalFieldValue("OneTime", ref originalValue);
            if (!isOriginalValueFound)
            {
                originalValue = OneTime;
            }
            if (!object.Equals(originalValue, fromDiskEntity.OneTime))
            {
                if (isOriginalValueFound)
                {
                    if (!object.Equals(OneTime, fromDiskEntity.OneTime))
                    {
                        throw new MergePropertyException("RcEntryPay", "OneTime", OneTime, fromDiskEntity.OneTime);
                    }
                }
                //Merge the value
                OneTime = fromDiskEntity.OneTime;
            }
            isOriginalValueFound = GetOriginalFieldValue("PdByCash", ref originalValue);
            if (!isOriginalValueFound)
            {
                originalValue = PdByCash;
            }
            if (!object.Equals(originalValue, fromDiskEntity.PdByCash))
            {
                if (isOriginalValueFound)
                {
                    if (!object.Equals(PdByCash, fromDiskEntity.PdByCash))
                    {
                        throw new MergePropertyException("RcEntryPay", "PdByCash", PdByCash, fromDiskEntity.PdByCash);
                    }
                }
                //Merge the value
                PdByCash = fromDiskEntity.PdByCash;
            }
            isOriginalValueFound = GetOriginalFieldValue("PdByCC", ref originalValue);
            if (!isOriginalValueFound)
            {
                originalValue = PdByCC;
            }
            if (!object.Equals(originalValue, fromDiskEntity.PdByCC))
            {
                if (isOriginalValueFound)
                {
                    if (!object.Equals(PdByCC, fromDiskEntity.PdByCC))
                    {
                        throw new MergePropertyException("RcEntryPay", "PdByCC", PdByCC, fromDiskEntity.PdByCC);
                    }
                }
                //Merge the value
                PdByCC = fromDiskEntity.PdByCC;
            }
            isOriginalValueFound = GetOriginalFieldValue("UseFCurr", ref originalValue);
            if (!isOriginalValueFound)
            {
                originalValue = UseFCurr;
            }
            if (!object.Equals(originalValue, fromDiskEntity.UseFCurr))
            {
                if (isOriginalValueFound)
                {
                    if (!object.Equals(UseFCurr, fromDiskEntity.UseFCurr))
                    {
                        throw new MergePropertyException("RcEntryPay", "UseFCurr", UseFCurr, fromDiskEntity.UseFCurr);
                    }
                }
                //Merge the value
                UseFCurr = fromDiskEntity.UseFCurr;
            }
            isOriginalValueFound = GetOriginalFieldValue("CurrncyId", ref originalValue);
            if (!isOriginalValueFound)
            {
                originalValue = CurrncyId;
            }
            if (!object.Equals(originalValue, fromDiskEntity.CurrncyId))
            {
                if (isOriginalValueFound)
                {
                    if (!object.Equals(CurrncyId, fromDiskEntity.CurrncyId))
                    {
                        throw new MergePropertyException("RcEntryPay", "CurrncyId", CurrncyId, fromDiskEntity.CurrncyId);
                    }
                }
                //Merge the value
                CurrncyId = fromDiskEntity.CurrncyId;
            }
            // Exchange rates are compared by boxed double equality, so only an exact match avoids
            // a merge or conflict.
            isOriginalValueFound = GetOriginalFieldValue("ExchRate", ref originalValue);
            if (!isOriginalValueFound)
            {
                originalValue = ExchRate;
            }
            if (!object.Equals(originalValue, fromDiskEntity.ExchRate))
            {
                if (isOriginalValueFound)
                {
                    if (!object.Equals(ExchRate, fromDiskEntity.ExchRate))
                    {
                        throw new MergePropertyException("RcEntryPay", "ExchRate", ExchRate, fromDiskEntity.ExchRate);
                    }
                }
                //Merge the value
                ExchRate = fromDiskEntity.ExchRate;
            }
            isOriginalValueFound = GetOriginalFieldValue("BankId", ref originalValue);
            if (!isOriginalValueFound)
            {
                originalValue = BankId;
            }
            if (!object.Equals(originalValue, fromDiskEntity.BankId))
            {
                if (isOriginalValueFound)
                {
                    if (!object.Equals(BankId, fromDiskEntity.BankId))
                    {
                        throw new MergePropertyException("RcEntryPay", "BankId", BankId, fromDiskEntity.BankId);
                    }
                }
                //Merge the value
                BankId = fromDiskEntity.BankId;
            }
            isOriginalValueFound = GetOriginalFieldValue("BankDptId", ref originalValue);
            if (!isOriginalValueFound)
            {
                originalValue = BankDptId;
            }
            if (!object.Equals(originalValue, fromDiskEntity.BankDptId))
            {
                if (isOriginalValueFound)
                {
                    if (!object.Equals(BankDptId, fromDiskEntity.BankDptId))
                    {
                        throw new MergePropertyException("RcEntryPay", "BankDptId", BankDptId, fromDiskEntity.BankDptId);
                    }
                }
                //Merge the value
                BankDptId = fromDiskEntity.BankDptId;
            }
            isOriginalValueFound = GetOriginalFieldValue("AlocToAll", ref originalValue);
            if (!isOriginalValueFound)
            {
                originalValue = AlocToAll;
            }
            if (!object.Equals(originalValue, fromDiskEntity.AlocToAll))
            {
                if (isOriginalValueFound)
                {
                    if (!object.Equals(AlocToAll, fromDiskEntity.AlocToAll))
                    {
                        throw new MergePropertyException("RcEntryPay", "AlocToAll", AlocToAll, fromDiskEntity.AlocToAll);
                    }
                }
                //Merge the value
                AlocToAll = fromDiskEntity.AlocToAll;
            }
            // The fields above are merged one by one, and a throw partway through leaves the
            // earlier fields already merged. The special merging runs only after every field has
            // passed.
            this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }
        #endregion
        #region NewBasedOnCurrentValues
        /// <summary>
        /// Get an Entity Based on Current Values
        /// </summary>
        protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity NewBasedOnCurrent()
        {
            // The copy is a fresh entity loaded from storage by this entity's key. Unsaved edits
            // on this instance are not carried into it.
            RcEntryPay retVal = new RcEntryPay();
            retVal.LoadByKey(DHO.Key);
            return retVal;
        }

        /// <summary>
        /// Load an element by its key.
        /// </summary>
        ///<param name="keyInfo">The key for the element to load.</param>
        private void LoadByKey(Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase keyInfo)
        {
            this.Load(keyInfo);
        }
        #endregion
        #endregion

        #region Static Methods

        /// <summary>
        /// Deletes all instances of RcEntryPay
        /// </summary>
        /// <returns>The number of rows deleted.</returns>
        public static int DeleteAll()
        {
            // retVal stays 0 when a database error is handled outside a transaction. A return of 0
            // therefore does not tell an empty table apart from a failed delete.
            int retVal = 0;
            try
            {
                retVal = RcEntryPayDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                // Leave blocks if any exception is thrown up the stack.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    // Inside a transaction the error is rethrown unchanged, so the caller that
                    // owns the transaction can roll it back.
                    throw;
                }
                // Outside a transaction the error is passed to the handler and not rethrown. The
                // method then returns its default value.
                DomainExceptionHandler.HandleException(ex);
            }
            return retVal;
        }

        /// <summary>
        /// Counts all instances of RcEntryPay
        /// </summary>
        /// <returns>The number of entries.</returns>
        public static long CountAll()
        {
            // This returns 0 both for an empty table and for a database error handled outside a
            // transaction.
            long retVal = 0;
            try
            {
                retVal = RcEntryPayDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                // Leave blocks if any exception is thrown up the stack.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(ex);
            }
            return retVal;
        }

        /// <summary>
        /// Returns true if any instances of RcEntryPay exist.
        /// </summary>
        public static bool DoesAnyExist()
        {
            // This returns false both when no rows exist and when a database error is handled
            // outside a transaction.
            bool retVal = false;
            try
            {
                retVal = RcEntryPayDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                // Leave blocks if any exception is thrown up the stack.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(ex);
            }
            return retVal;
        }


        /// <summary>
        /// Deletes the RcEntryPay record matching the specified id.
        /// </summary>
        /// <param name="id">Id to use for delete</param>
        public static void Delete(int id)
        {
            try
            {
                // The id is wrapped in a one-element key array, so this delete goes through the
                // same bulk key delete as a multi-key delete.
                RcEntryPayDLO.Instance.DeleteKeys(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfoBase[]{new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(id)},
		    ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                // Leave blocks if any exception is thrown up the stack.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Loads the object from the data source.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if object was found in database, otherwise <c>false</c>.
        /// </returns>
        public bool Load(int id)
        {
            // TryLoad reports a missing row as false. The change notification is raised only when
            // a row was actually loaded.
            bool loaded = TryLoad(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(id));
            if (loaded)
            {
                PostPropertySet(string.Empty, null);
            }
            return loaded;
        }

        /// <summary>
        /// Loads the specified id.
        /// </summary>
        /// <param name="id">The id.</param>
        public void LoadExists(int id)
        {
            this.Load(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(id));
            // The notification is raised unconditionally after the base Load, with no found-or-not
            // check at this level.
            PostPropertySet(string.Empty, null);
        }

        /// <summary>
        /// Whether an instance with the specified ID exists.
        /// </summary>
        /// <param name="id">Id to use.</param>
        /// <returns>True if an instance exists, otherwise false.</returns>
        public static bool DoesExist(int id)
        {
            bool retVal = false;
            try
            {
                // This returns false both when no row matches and when a database error is handled
                // outside a transaction.
                retVal =
                    DoesEntityExist(new Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int>(id),
                    			RcEntryPayDLO.Instance,
		    ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                // Leave blocks if any exception is thrown up the stack.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(ex);
            }
            return retVal;
        }

        /// <summary>
        /// Deletes all instances of RcEntryPay that match the filter.
        /// </summary>
        /// <param name="filter">An filter that determines which rows to delete</param>
        public static void Delete(Sage.DALRONO.RALNONO.Framework.Common.EntityFilter filter)
        {
            try
            {
                // The filter alone decides which rows are deleted.
                RcEntryPayDLO.Instance.
		            Delete(filter,  
		              ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                // Leave blocks if any exception is thrown up the stack.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                DomainExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Subscribe to this event to be notified when any Entity has been saved.  
        /// </summary>
        public static event SavedEventHandler RcEntryPaySaved
        {
            add
            {
                // Handlers are registered against the RcEntryPay type, so subscribers are notified
                // for saves of any instance of this type, not just one entity.
                AddStaticSavedEventHandler(value, typeof(RcEntryPay));
            }
            remove
            {

                // Removal uses the same type key as registration, so a handler must be removed
                // through this event to be detached.
                RemoveStaticSavedEventHandler(value, typeof(RcEntryPay));
            }
        }

        /// <summary>
        /// Subscribe to this event to be notified when any Entity has been deleted.  
        /// </summary>
        public static event DeletedEventHandler RcEntryPayDeleted
        {
            add
            {
                // Deleted handlers are also keyed by type and fire for any RcEntryPay instance
                // that is deleted.
                AddStaticDeletedEventHandler(value, typeof(RcEntryPay));
            }
            remove
            {
                RemoveStaticDeletedEventHandler(value, typeof(RcEntryPay));
            }
        }

        #endregion
    }
}
