/*
 * Wraps one deposit record, held in a DepositDHO, and exposes each column as a change-tracked
 * property. The DepositDLO singleton does the database work for this type. Every property setter
 * reads and writes the DHO through MyDHO and brackets the write with PrePropertySet and
 * PostPropertySet from the SimplyEntity base, so the base object sees each real change. Load
 * methods fill the DHO by a KeyInfo<int> built from the integer ID, and Merge reconciles this
 * instance with a copy read from disk, field by field. The static methods run set-wide queries and
 * deletes on ConnectionManager.Instance.GlobalOperation, rethrowing database errors inside a
 * transaction and otherwise passing them to DomainExceptionHandler.
 */
using System;
using Sage.Simply.DataAccess;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Holds no fields of its own; all state lives in the base entity's DHO, which CreateDHO
    /// supplies as a DepositDHO, and every constructor sets MergeRule to TableMergeRule.Client.
    /// </summary>
    public class Deposit : SimplyEntity
    {
        /// <summary>
        /// Builds an unattached, empty entity; CreateInstance and NewBasedOnCurrent both start from
        /// this constructor.
        /// </summary>
        public Deposit()
        {
            // Every constructor sets the client merge rule, so a new constructor needs the same
            // line to keep all Deposit instances merging the same way.
            this.MergeRule = TableMergeRule.Client;
        }
        
        /// <summary>
        /// Hands the parent and the name of the property it sits under to the base, so changes here
        /// can be tracked against that parent.
        /// </summary>
        public Deposit(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
        {
            this.MergeRule = TableMergeRule.Client;
        }
        
        /// <summary>
        /// Adopts the given DHO before setting the merge rule, so the properties read the supplied
        /// values from the start instead of an empty DepositDHO.
        /// </summary>
        public Deposit(ITracksChanges parent, string parentPropertyName, DepositDHO dho) : base(parent, parentPropertyName)
        {
            this.SetDHO(dho);
            this.MergeRule = TableMergeRule.Client;
        }
        
        public Deposit(int id)
        {
            // Writes the ID straight into the DHO rather than through the ID setter, so no
            // PrePropertySet or PostPropertySet call is made; nothing is loaded yet, and Load()
            // can then fetch the record by this ID.
            MyDHO.ID = id;
            this.MergeRule = TableMergeRule.Client;
        }
        
        /// <summary>
        /// Hides the base MyDHO with a typed view of this.DHO; the cast throws InvalidCastException
        /// if the DHO is anything other than a DepositDHO.
        /// </summary>
        protected new DepositDHO MyDHO
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (DepositDHO)this.DHO; }
        }
        
        /// <summary>
        /// Hides the base Key with the integer key type that Load(int), Delete(int) and
        /// DoesExist(int) build from an ID.
        /// </summary>
        public new KeyInfo<int> Key
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (KeyInfo<int>)this.DHO.Key; }
        }
        
        protected override EntityDLO DLO
        {
            // Returns the shared DepositDLO singleton, so every Deposit instance works through the
            // same data-layer object.
            get { return DepositDLO.Instance; }
        }
        
        public virtual int AcctId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.AcctId;
            }
            set
            {
                // Skips the whole notification sequence when the value is unchanged, so setting
                // AcctId to 7 when it already holds 7 records nothing.
                if (this.AcctId != value)
                {
                    // Passes the old and new values under the literal name "AcctId", the same name
                    // that Merge later hands to GetOriginalFieldValue for this field.
                    PrePropertySet("AcctId", this.AcctId, value);
                    
                    // The try/finally makes PostPropertySet run even when the DHO assignment
                    // throws, so each PrePropertySet is always followed by its PostPropertySet.
                    try 
                    {
                        MyDHO.AcctId = value;
                    }
                    finally
                    {
                        PostPropertySet("AcctId", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Declares a 35-character limit matching LENGTH_ACCT_NAME; the setter itself neither
        /// checks nor truncates the length.
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength=35)]
        public virtual string AcctName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.AcctName;
            }
            set
            {
                // String != compares contents, so an equal string from another source fires no
                // change, while null versus an empty string does count as a change.
                if (this.AcctName != value)
                {
                    PrePropertySet("AcctName", this.AcctName, value);
                    
                    try 
                    {
                        MyDHO.AcctName = value;
                    }
                    finally
                    {
                        PostPropertySet("AcctName", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// The 22-character limit here matches LENGTH_ACCT_NUM; as with the other strings, only the
        /// attribute carries it.
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength=22)]
        public virtual string AcctNum
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.AcctNum;
            }
            set
            {
                if (this.AcctNum != value)
                {
                    PrePropertySet("AcctNum", this.AcctNum, value);
                    
                    try 
                    {
                        MyDHO.AcctNum = value;
                    }
                    finally
                    {
                        PostPropertySet("AcctNum", value);
                    }
                }
            }
        }
        
        public virtual double Amount
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.Amount;
            }
            set
            {
                // Uses exact double comparison, so 10.0 and 10.000000001 count as different values
                // and fire a change.
                if (this.Amount != value)
                {
                    PrePropertySet("Amount", this.Amount, value);
                    
                    try 
                    {
                        MyDHO.Amount = value;
                    }
                    finally
                    {
                        PostPropertySet("Amount", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// The 35-character limit here matches LENGTH_BRCH_NAME.
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength=35)]
        public virtual string BrchName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.BrchName;
            }
            set
            {
                if (this.BrchName != value)
                {
                    PrePropertySet("BrchName", this.BrchName, value);
                    
                    try 
                    {
                        MyDHO.BrchName = value;
                    }
                    finally
                    {
                        PostPropertySet("BrchName", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Stored separately from Amount and ChqAmt; nothing in this class keeps Amount equal to
        /// CashAmt plus ChqAmt.
        /// </summary>
        public virtual double CashAmt
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.CashAmt;
            }
            set
            {
                if (this.CashAmt != value)
                {
                    PrePropertySet("CashAmt", this.CashAmt, value);
                    
                    try 
                    {
                        MyDHO.CashAmt = value;
                    }
                    finally
                    {
                        PostPropertySet("CashAmt", value);
                    }
                }
            }
        }
        
        public virtual double ChqAmt
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.ChqAmt;
            }
            set
            {
                if (this.ChqAmt != value)
                {
                    PrePropertySet("ChqAmt", this.ChqAmt, value);
                    
                    try 
                    {
                        MyDHO.ChqAmt = value;
                    }
                    finally
                    {
                        PostPropertySet("ChqAmt", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// The 255-character limit here matches LENGTH_COMMENT.
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength=255)]
        public virtual string Comment
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.Comment;
            }
            set
            {
                if (this.Comment != value)
                {
                    PrePropertySet("Comment", this.Comment, value);
                    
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
        
        public virtual int CurrId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.CurrId;
            }
            set
            {
                if (this.CurrId != value)
                {
                    PrePropertySet("CurrId", this.CurrId, value);
                    
                    try 
                    {
                        MyDHO.CurrId = value;
                    }
                    finally
                    {
                        PostPropertySet("CurrId", value);
                    }
                }
            }
        }
        
        public virtual DateTime? Date
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.Date;
            }
            set
            {
                // Lifted != on nullable dates treats null-to-date, date-to-null and two different
                // dates as changes, while null-to-null is not.
                if (this.Date != value)
                {
                    PrePropertySet("Date", this.Date, value);
                    
                    try 
                    {
                        MyDHO.Date = value;
                    }
                    finally
                    {
                        PostPropertySet("Date", value);
                    }
                }
            }
        }
        
        public virtual bool Dscnd
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.Dscnd;
            }
            set
            {
                if (this.Dscnd != value)
                {
                    PrePropertySet("Dscnd", this.Dscnd, value);
                    
                    try 
                    {
                        MyDHO.Dscnd = value;
                    }
                    finally
                    {
                        PostPropertySet("Dscnd", value);
                    }
                }
            }
        }
        
        public virtual int ID
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.ID;
            }
            set
            {
                // Changes to ID through this setter are tracked like any other field; the ID
                // constructor and ResetAsAddedInternal write MyDHO.ID directly instead and skip
                // the notifications.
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
        
        public virtual int JEntId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.JEntId;
            }
            set
            {
                if (this.JEntId != value)
                {
                    PrePropertySet("JEntId", this.JEntId, value);
                    
                    try 
                    {
                        MyDHO.JEntId = value;
                    }
                    finally
                    {
                        PostPropertySet("JEntId", value);
                    }
                }
            }
        }
        
        public virtual bool Posted
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.Posted;
            }
            set
            {
                if (this.Posted != value)
                {
                    PrePropertySet("Posted", this.Posted, value);
                    
                    try 
                    {
                        MyDHO.Posted = value;
                    }
                    finally
                    {
                        PostPropertySet("Posted", value);
                    }
                }
            }
        }
        
        public virtual bool Printed
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.Printed;
            }
            set
            {
                if (this.Printed != value)
                {
                    PrePropertySet("Printed", this.Printed, value);
                    
                    try 
                    {
                        MyDHO.Printed = value;
                    }
                    finally
                    {
                        PostPropertySet("Printed", value);
                    }
                }
            }
        }
        
        public virtual bool RmBPLst
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.RmBPLst;
            }
            set
            {
                if (this.RmBPLst != value)
                {
                    PrePropertySet("RmBPLst", this.RmBPLst, value);
                    
                    try 
                    {
                        MyDHO.RmBPLst = value;
                    }
                    finally
                    {
                        PostPropertySet("RmBPLst", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// The 20-character limit here matches LENGTH_SOURCE.
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength=20)]
        public virtual string Source
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.Source;
            }
            set
            {
                if (this.Source != value)
                {
                    PrePropertySet("Source", this.Source, value);
                    
                    try 
                    {
                        MyDHO.Source = value;
                    }
                    finally
                    {
                        PostPropertySet("Source", value);
                    }
                }
            }
        }
        
        public virtual short SrtBy
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.SrtBy;
            }
            set
            {
                if (this.SrtBy != value)
                {
                    PrePropertySet("SrtBy", this.SrtBy, value);
                    
                    try 
                    {
                        MyDHO.SrtBy = value;
                    }
                    finally
                    {
                        PostPropertySet("SrtBy", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// The 9-character limit here matches LENGTH_TRAN_NUM.
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength=9)]
        public virtual string TranNum
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.TranNum;
            }
            set
            {
                if (this.TranNum != value)
                {
                    PrePropertySet("TranNum", this.TranNum, value);
                    
                    try 
                    {
                        MyDHO.TranNum = value;
                    }
                    finally
                    {
                        PostPropertySet("TranNum", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// The 20-character limit here matches LENGTH_USER.
        /// </summary>
        [ValidateStringLengthAttribute(MaxLength=20)]
        public virtual string User
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return MyDHO.User;
            }
            set
            {
                if (this.User != value)
                {
                    PrePropertySet("User", this.User, value);
                    
                    try 
                    {
                        MyDHO.User = value;
                    }
                    finally
                    {
                        PostPropertySet("User", value);
                    }
                }
            }
        }
        /// <summary>
        /// Each constant hides a same-named base member and repeats the MaxLength of the matching
        /// attribute above, so changing one limit means changing both places by hand.
        /// </summary>
        public new const int LENGTH_ACCT_NAME = 35;
        public new const int LENGTH_ACCT_NUM = 22;
        public new const int LENGTH_BRCH_NAME = 35;
        public new const int LENGTH_COMMENT = 255;
        public new const int LENGTH_SOURCE = 20;
        public new const int LENGTH_TRAN_NUM = 9;
        public new const int LENGTH_USER = 20;

        #region Next PID Methods
        //******************************
        // Next PID Methods
        //******************************
        public override int LockNextPID()
        {
            // This method, GetNextPID and IsStatusChanged all pass
            // ConnectionManager.Instance.GlobalOperation, so they run on the same shared operation
            // as the static methods below.
            return DepositDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override int GetNextPID()
        {
            return DepositDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override bool IsStatusChanged()
        {
            return DepositDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }
        #endregion

        #region Create Methods
        //******************************
        // Create Methods
        //******************************
        /// <summary>
        /// Creates a new, empty instance of this entity.
        /// </summary>
        /// <returns>new instance of the BO</returns>
        public override SimplyEntity CreateInstance()
        {
            // Returns a fresh unattached Deposit with an empty DHO and the client merge rule;
            // nothing is copied from this instance.
            return new Deposit();
        }

        protected override EntityDHO CreateDHO()
        {
            // Supplies the DHO type that the MyDHO cast relies on.
            return new DepositDHO();
        }
        #endregion

        #region Subscription Events

        /// <summary>
        /// Subscribes to saves of any Deposit entity.
        /// </summary>
        public static event SavedEventHandler DepositSaved
        {
            add
            {
                // Registers the handler against typeof(Deposit) rather than this instance, so it
                // hears saves of every Deposit; removing it needs the same delegate.
                AddStaticSavedEventHandler(value, typeof(Deposit));
            }
            remove
            {
                RemoveStaticSavedEventHandler(value, typeof(Deposit));
            }
        }

        /// <summary>
        /// Subscribes to deletions of any Deposit entity.
        /// </summary>
        public static event DeletedEventHandler DepositDeleted
        {
            add
            {
                // Uses the same per-type registration as DepositSaved, so one subscription covers
                // deletions of all Deposit entities.
                AddStaticDeletedEventHandler(value, typeof(Deposit));
            }
            remove
            {
                RemoveStaticDeletedEventHandler(value, typeof(Deposit));
            }
        }

        #endregion

        #region Load Methods
        //******************************
        // Load Methods
        //******************************
        /// <summary>
        /// Loads an instance of this class.
        /// </summary>
        /// <returns>Returns true if the instance was successfully loaded; otherwise, false.</returns>
        public override bool Load()
        {
            // Reloads by whatever ID the DHO already holds, such as one given to the Deposit(int)
            // constructor; a new entity with ID 0 tries key 0.
            bool loaded = this.Load(MyDHO.ID);
            if (loaded)
            {
                // Load(int) has already made this same empty-name call on success, so a successful
                // Load() reports it twice; a failed load reports nothing.
                this.PostPropertySet("", null);
            }
            return loaded;

        }

        /// <summary>
        /// Loads a Deposit entity with all descendents
        /// </summary>
        public bool LoadWithChildren(int id)
        {
            // Wraps the ID in a KeyInfo<int> and defers to the inherited LoadWithChildren
            // overload; unlike Load(int), no PostPropertySet call follows.
            return LoadWithChildren(new KeyInfo<int>(id));
        }


        #endregion
        /// <summary>
        /// Rejects the changes that have been made to this instance since the last save or load.
        /// </summary>
        override public void RejectChanges()
        {
           // Adds nothing to the base behaviour and only passes the call through.
           base.RejectChanges ();
        }
        
        #region MakeAddedCopy methods
        //******************************
        // MakeAddedCopy Methods
        //******************************
        /// <summary>
        /// Resets this instance as newly added and clears its ID.
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            // Runs the base reset first and then zeroes the ID in the DHO directly, bypassing the
            // ID setter so the cleared ID is not reported as a property change.
            base.ResetAsAddedInternal();
            MyDHO.ID = 0;
        }
        #endregion
        
        #region Merge Methods
        //******************************
        // Merge Methods
        //******************************
        /// <summary>
        /// Merge changes from another instance of the same type into this one.
        /// </summary>
        /// <param name="fromDisk">The instance to get the data from.</param>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // A null or non-Deposit argument is rejected with MergePropertyException, using "none"
            // as the property name, before any field is touched.
            Deposit fromDiskObject = fromDisk as Deposit;
            if (fromDiskObject == null)
            {
                throw new MergePropertyException("Deposit","none",this,null);
            }
            
            // These two locals are reused for every field; each block resets both by calling
            // GetOriginalFieldValue first.
            bool hasValue;
            object propertyValue;

            // Each field runs the same check. A recorded original value is the baseline; without
            // one, the current value is. If the baseline equals the disk value, nothing happens.
            // If they differ and no original was recorded, the disk value is copied in. If one was
            // recorded, the merge throws unless the current value already equals the disk value.
            // For example, original 5, current 5, disk 9 throws; original 5, current 9, disk 9
            // copies 9, which the setter ignores; no original, current 5, disk 9 sets 9.
            hasValue = GetOriginalFieldValue("AcctId",out propertyValue);
            if (!hasValue)
            {
                propertyValue = this.AcctId;
            }
            // Equals(object, object) compares the boxed values by content, so two ints or two
            // strings with the same value count as equal.
            if (!Equals(propertyValue, fromDiskObject.AcctId))
            {
                if (hasValue && !Equals(this.AcctId, fromDiskObject.AcctId))
                {
                    // The conflict exception carries the current and disk values and is thrown
                    // whatever throwIfMergeRequired says; that flag only reaches
                    // PerformSpecialMerging.
                    throw new MergePropertyException("Deposit","AcctId",this.AcctId,fromDiskObject.AcctId);
                }
                // Assigns through the public setter, so the merged value passes through
                // PrePropertySet and PostPropertySet like a user edit.
                this.AcctId = fromDiskObject.AcctId;
            }


            // Fields are merged one after another, so a conflict thrown on a later field leaves
            // the earlier ones already overwritten from disk.
            hasValue = GetOriginalFieldValue("AcctName",out propertyValue);
            if (!hasValue)
            {
                propertyValue = this.AcctName;
            }
            if (!Equals(propertyValue, fromDiskObject.AcctName))
            {
                if (hasValue && !Equals(this.AcctName, fromDiskObject.AcctName))
                {
                    throw new MergePropertyException("Deposit","AcctName",this.AcctName,fromDiskObject.AcctName);
                }
                this.AcctName = fromDiskObject.AcctName;
            }


            hasValue = GetOriginalFieldValue("AcctNum",out propertyValue);
            if (!hasValue)
            {
                propertyValue = this.AcctNum;
            }
            if (!Equals(propertyValue, fromDiskObject.AcctNum))
            {
                if (hasValue && !Equals(this.AcctNum, fromDiskObject.AcctNum))
                {
                    throw new MergePropertyException("Deposit","AcctNum",this.AcctNum,fromDiskObject.AcctNum);
                }
                this.AcctNum = fromDiskObject.AcctNum;
            }


            // Boxed double Equals needs exact equality, so a disk amount that differs only by
            // rounding still counts as a change or a conflict.
            hasValue = GetOriginalFieldValue("Amount",out propertyValue);
            if (!hasValue)
            {
                propertyValue = this.Amount;
            }
            if (!Equals(propertyValue, fromDiskObject.Amount))
            {
                if (hasValue && !Equals(this.Amount, fromDiskObject.Amount))
                {
                    throw new MergePropertyException("Deposit","Amount",this.Amount,fromDiskObject.Amount);
                }
                this.Amount = fromDiskObject.Amount;
            }


            hasValue = GetOriginalFieldValue("BrchName",out propertyValue);
            if (!hasValue)
            {
                propertyValue = this.BrchName;
            }
            if (!Equals(propertyValue, fromDiskObject.BrchName))
            {
                if (hasValue && !Equals(this.BrchName, fromDiskObject.BrchName))
                {
                    throw new MergePropertyException("Deposit","BrchName",this.BrchName,fromDiskObject.BrchName);
                }
                this.BrchName = fromDiskObject.BrchName;
            }


            hasValue = GetOriginalFieldValue("CashAmt",out propertyValue);
            if (!hasValue)
            {
                propertyValue = this.CashAmt;
            }
            if (!Equals(propertyValue, fromDiskObject.CashAmt))
            {
                if (hasValue && !Equals(this.CashAmt, fromDiskObject.CashAmt))
                {
                    throw new MergePropertyException("Deposit","CashAmt",this.CashAmt,fromDiskObject.CashAmt);
                }
                this.CashAmt = fromDiskObject.CashAmt;
            }


            hasValue = GetOriginalFieldValue("ChqAmt",out propertyValue);
            if (!hasValue)
            {
                propertyValue = this.ChqAmt;
            }
            if (!Equals(propertyValue, fromDiskObject.ChqAmt))
            {
                if (hasValue && !Equals(this.ChqAmt, fromDiskObject.ChqAmt))
                {
                    throw new MergePropertyException("Deposit","ChqAmt",this.ChqAmt,fromDiskObject.ChqAmt);
                }
                this.ChqAmt = fromDiskObject.ChqAmt;
            }


            hasValue = GetOriginalFieldValue("Comment",out propertyValue);
            if (!hasValue)
            {
                propertyValue = this.Comment;
            }
            if (!Equals(propertyValue, fromDiskObject.Comment))
            {
                if (hasValue && !Equals(this.Comment, fromDiskObject.Comment))
                {
                    throw new MergePropertyException("Deposit","Comment",this.Comment,fromDiskObject.Comment);
                }
                this.Comment = fromDiskObject.Comment;
            }


            hasValue = GetOriginalFieldValue("CurrId",out propertyValue);
            if (!hasValue)
            {
                propertyValue = this.CurrId;
            }
            if (!Equals(propertyValue, fromDiskObject.CurrId))
            {
                if (hasValue && !Equals(this.CurrId, fromDiskObject.CurrId))
                {
                    throw new MergePropertyException("Deposit","CurrId",this.CurrId,fromDiskObject.CurrId);
                }
                this.CurrId = fromDiskObject.CurrId;
            }


            // Two null dates are Equal here, so two empty dates never conflict.
            hasValue = GetOriginalFieldValue("Date",out propertyValue);
            if (!hasValue)
            {
                propertyValue = this.Date;
            }
            if (!Equals(propertyValue, fromDiskObject.Date))
            {
                if (hasValue && !Equals(this.Date, fromDiskObject.Date))
                {
                    throw new MergePropertyException("Deposit","Date",this.Date,fromDiskObject.Date);
                }
                this.Date = fromDiskObject.Date;
            }


            hasValue = GetOriginalFieldValue("Dscnd",out propertyValue);
            if (!hasValue)
            {
                propertyValue = this.Dscnd;
            }
            if (!Equals(propertyValue, fromDiskObject.Dscnd))
            {
                if (hasValue && !Equals(this.Dscnd, fromDiskObject.Dscnd))
                {
                    throw new MergePropertyException("Deposit","Dscnd",this.Dscnd,fromDiskObject.Dscnd);
                }
                this.Dscnd = fromDiskObject.Dscnd;
            }


            // The ID is merged like an ordinary field, so a disk copy with a different ID either
            // overwrites this instance's ID or raises a conflict.
            hasValue = GetOriginalFieldValue("ID",out propertyValue);
            if (!hasValue)
            {
                propertyValue = this.ID;
            }
            if (!Equals(propertyValue, fromDiskObject.ID))
            {
                if (hasValue && !Equals(this.ID, fromDiskObject.ID))
                {
                    throw new MergePropertyException("Deposit","ID",this.ID,fromDiskObject.ID);
                }
                this.ID = fromDiskObject.ID;
            }


            hasValue = GetOriginalFieldValue("JEntId",out propertyValue);
            if (!hasValue)
            {
                propertyValue = this.JEntId;
            }
            if (!Equals(propertyValue, fromDiskObject.JEntId))
            {
                if (hasValue && !Equals(this.JEntId, fromDiskObject.JEntId))
                {
                    throw new MergePropertyException("Deposit","JEntId",this.JEntId,fromDiskObject.JEntId);
                }
                this.JEntId = fromDiskObject.JEntId;
            }


            hasValue = GetOriginalFieldValue("Posted",out propertyValue);
            if (!hasValue)
            {
                propertyValue = this.Posted;
            }
            if (!Equals(propertyValue, fromDiskObject.Posted))
            {
                if (hasValue && !Equals(this.Posted, fromDiskObject.Posted))
                {
                    throw new MergePropertyException("Deposit","Posted",this.Posted,fromDiskObject.Posted);
                }
                this.Posted = fromDiskObject.Posted;
            }


            hasValue = GetOriginalFieldValue("Printed",out propertyValue);
            if (!hasValue)
            {
                propertyValue = this.Printed;
            }
            if (!Equals(propertyValue, fromDiskObject.Printed))
            {
                if (hasValue && !Equals(this.Printed, fromDiskObject.Printed))
                {
                    throw new MergePropertyException("Deposit","Printed",this.Printed,fromDiskObject.Printed);
                }
                this.Printed = fromDiskObject.Printed;
            }


            hasValue = GetOriginalFieldValue("RmBPLst",out propertyValue);
            if (!hasValue)
            {
                propertyValue = this.RmBPLst;
            }
            if (!Equals(propertyValue, fromDiskObject.RmBPLst))
            {
                if (hasValue && !Equals(this.RmBPLst, fromDiskObject.RmBPLst))
                {
                    throw new MergePropertyException("Deposit","RmBPLst",this.RmBPLst,fromDiskObject.RmBPLst);
                }
                this.RmBPLst = fromDiskObject.RmBPLst;
            }


            hasValue = GetOriginalFieldValue("Source",out propertyValue);
            if (!hasValue)
            {
                propertyValue = this.Source;
            }
            if (!Equals(propertyValue, fromDiskObject.Source))
            {
                if (hasValue && !Equals(this.Source, fromDiskObject.Source))
                {
                    throw new MergePropertyException("Deposit","Source",this.Source,fromDiskObject.Source);
                }
                this.Source = fromDiskObject.Source;
            }


            hasValue = GetOriginalFieldValue("SrtBy",out propertyValue);
            if (!hasValue)
            {
                propertyValue = this.SrtBy;
            }
            if (!Equals(propertyValue, fromDiskObject.SrtBy))
            {
                if (hasValue && !Equals(this.SrtBy, fromDiskObject.SrtBy))
                {
                    throw new MergePropertyException("Deposit","SrtBy",this.SrtBy,fromDiskObject.SrtBy);
                }
                this.SrtBy = fromDiskObject.SrtBy;
            }


            hasValue = GetOriginalFieldValue("TranNum",out propertyValue);
            if (!hasValue)
            {
                propertyValue = this.TranNum;
            }
            if (!Equals(propertyValue, fromDiskObject.TranNum))
            {
                if (hasValue && !Equals(this.TranNum, fromDiskObject.TranNum))
                {
                    throw new MergePropertyException("Deposit","TranNum",this.TranNum,fromDiskObject.TranNum);
                }
                this.TranNum = fromDiskObject.TranNum;
            }


            hasValue = GetOriginalFieldValue("User",out propertyValue);
            if (!hasValue)
            {
                propertyValue = this.User;
            }
            if (!Equals(propertyValue, fromDiskObject.User))
            {
                if (hasValue && !Equals(this.User, fromDiskObject.User))
                {
                    throw new MergePropertyException("Deposit","User",this.User,fromDiskObject.User);
                }
                this.User = fromDiskObject.User;
            }


            // Runs only after every per-field check has passed, so any extra merging there sees
            // this instance with the disk values already applied.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }
        #endregion

        #region NewBasedOnCurrent methods
        //******************************
        // NewBasedOnCurrent Methods
        //******************************
        /// <summary>
        /// Create a new copy of this object, but reset it according to the current value of the data access layer.
        /// </summary>
        protected override Entity NewBasedOnCurrent()
        {
           // Builds a separate entity from what the data layer currently holds for this key,
           // leaving out unsaved edits made on this instance.
           Deposit entity = new Deposit();
           // Passes the existing key object as-is, so no new KeyInfo<int> is built and no
           // PostPropertySet follows the load.
           entity.LoadByKey (this.DHO.Key);
           return entity;
        }

        private void LoadByKey(KeyInfoBase keyInfo)
        {
            // Calls the base key-based load rather than this class's Load overloads, so their
            // empty-name notification is skipped.
            base.Load(keyInfo);
        }
        
        #endregion
        
        #region Static Methods
        //******************************
        // Static Methods
        //******************************

        /// <summary>
        /// Delete all entities.
        /// </summary>
        /// <returns>The number of rows affected.</returns>
        public static int DeleteAll()
        {
            // Starts at 0, so a handled error outside a transaction returns 0 rows affected.
            int total = 0;
            try
            {
                total = DepositDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                // Inside a transaction the error is rethrown with its stack intact, so the code
                // running the transaction sees the failure; outside one it goes to the central
                // handler.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    // If HandleException returns instead of throwing, execution falls through to
                    // return total, which is still 0.
                    DomainExceptionHandler.HandleException(e);
                }
            }
            return total;
        }
        
        /// <summary>
        /// Returns the count of all entities.
        /// </summary>
        public static long CountAll()
        {
            // A handled error returns 0, which a caller cannot tell apart from an empty table.
            long total = 0;
            try
            {
                total = DepositDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(e);
                }
            }
            return total;
        }

        /// <summary>
        /// Returns whether any instance exists.
        /// </summary>
        /// <returns>Returns true if there is at least one instance; otherwise, false.</returns>
        public static bool DoesAnyExist()
        {
            // A handled error leaves this false, so a failed query reads the same as no deposits
            // existing.
            bool inExistance = false;
            try
            {
                inExistance = DepositDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(e);
                }
            }
            return inExistance;
        }

        /// <summary>
        /// Delete the entity with the specified key.
        /// </summary>
        /// <param name="id">The primary key of the entity to delete.</param>
        public static void Delete(int id)
        {
            try
            {
               // Wraps the single ID in a one-element key array for the batch DeleteKeys call;
               // nothing is returned, so this method reports no count of deleted rows.
               DepositDLO.Instance.DeleteKeys(new KeyInfoBase[] {new KeyInfo<int>(id)}, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(e);
                }
            }
        }
        
        #endregion
        #region Instance Methods
        /// <summary>
        /// Load entity with the specified key
        /// </summary>
        public bool Load(int id)
        {
            // TryLoad's result becomes the return value, so a caller gets false, not a filled
            // entity, when the load does not succeed.
            bool loaded = TryLoad(new KeyInfo<int>(id));
            if (loaded)
            {
               // Only a successful load reports the empty-name property-set.
               this.PostPropertySet ("",null); 
            }
            
            return loaded;
        }

        /// <summary>
        /// Loads an entity and checks to make sure that it exists.
        /// </summary>
        public void LoadExists(int id)
        {
            // Calls base.Load instead of TryLoad and keeps no result, so any reaction to a missing
            // record comes from base.Load itself.
            base.Load(new KeyInfo<int>(id));

            // Runs whenever base.Load returns, unlike in Load(int), where it depends on success.
            this.PostPropertySet("", null);
        }

        /// <summary>
        /// Returns whether any instance exists with the key supplied.
        /// </summary>
        /// <returns>Returns true if there is at least one instance; otherwise, false.</returns>
        public static bool DoesExist(int id)
        {
            // Defaults to false, so a handled database error reports the ID as absent.
            bool exists = false;
            try
            {
                // Checks through the static DoesEntityExist helper with this type's DLO, so no
                // Deposit instance is created or loaded.
                exists = DoesEntityExist(new KeyInfo<int>(id), DepositDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(e);
                }
            }
            return exists;
        }
        #endregion
        #region Filter Delete Methods
        /// <summary>
        /// Delete entities with the specified filter.
        /// </summary>
        /// <param name="filter">EntityFilter that defines which entities we're trying to delete.</param>
        public static void Delete(EntityFilter filter)
        {
            try
            {
                // Passes the filter straight to the DLO, which decides which rows match; like
                // Delete(int) it returns no count, unlike DeleteAll.
                DepositDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                // Follows the same rethrow-or-handle rule as the other static methods, so callers
                // inside a transaction must catch DatabaseException themselves.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(e);
                }
            }
        }
        #endregion
    }
}
