using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.InteropToLegacy;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>Represents the database table &quot;CompShared&quot;.</summary>
	public partial class CompShared : CompanySetting
	{
		#region Constructors
		
		/// <summary>
		/// Default constructor
		/// </summary>
		public CompShared()
		{
            // Every constructor sets the merge rule to Forceable. A new constructor must do the
            // same, or this table will merge differently.
            this.MergeRule = TableMergeRule.Forceable;
		}
		
		/// <summary>
		/// Constructor that takes parent information
		/// </summary>
		/// <param name="parent">The parent object that owns this object</param>
		/// <param name="parentPropertyName">The property on the parent that created this object</param>
		public CompShared(ITracksChanges parent, string parentPropertyName)
			: base(parent, parentPropertyName)
		{
            this.MergeRule = TableMergeRule.Forceable;
		}
		
		/// <summary>
		/// Constructor that takes parent information and a DHO
		/// </summary>
		/// <param name="parent">The parent object that owns this object</param>
		/// <param name="parentPropertyName">The property on the parent that created this object</param>
		/// <param name="dho">The DHO that stores the information</param>
		public CompShared(ITracksChanges parent, string parentPropertyName, CompSharedDHO dho)
		    : base(parent, parentPropertyName)
		{
			// The DHO is attached before the merge rule is set, so every later property read goes
			// to the supplied storage object.
			SetDHO(dho);
            this.MergeRule = TableMergeRule.Forceable;
		}

		/// <summary>
		/// Constructor that takes a value for the CompId
		/// </summary>
		/// <param name="compId">Initial value</param>
		public CompShared(int compId)
		{
            // remember to update CompanySettingsManager.cs load for OnDataBegin 
			// - it uses this constructor - if this is changed from 1 then it must change in the instance loader
            this.MyDHO.CompId = compId;
            // The singleton passes 1 here. CompanySettingsManager relies on that same key, so both
            // places must change together.
            this.MergeRule = TableMergeRule.Forceable;
		}
		#endregion // Constructors
		
		#region DHO (SimPlyEntity interface)

        /// <summary>
        /// Gets the DHO for this object cast to the actual type, rather than as an EntityDHO
        /// </summary>
        protected CompSharedDHO MyDHO
        {
			// This cast assumes CreateDHO always produced a CompSharedDHO. Any other DHO type
			// would throw here.
			[DebuggerStepThrough]
            get { return (CompSharedDHO)this.DHO; }
        }

        /// <summary>
        /// Gets the key for this object (the primary key fields).
        /// </summary>
        public Sage.DALRONO.RALNONO.Framework.DataAccess.KeyInfo<int> Key
        {
			// The key is a single int, CompId. KeyInfo<int> must match the type used by Load,
			// Delete and DoesExist.
			[DebuggerStepThrough]
            get { return (KeyInfo<int>) MyDHO.Key; }
        }
        /// <summary>
        /// Gets the DLO associated with this type of Entity
        /// </summary>
        protected override EntityDLO DLO
        {
            // Every instance shares one DLO singleton for data access.
            get { return CompSharedDLO.Instance; }
        }
		#endregion DHO

        #region Properties

        /// <summary>
        /// Gets or sets the CompId for this CompShared. 
        /// </summary>
        public virtual int CompId
        {
			[DebuggerStepThrough]
            get { return MyDHO.CompId; }
            set
            {
                // Setting the same value again raises no change tracking. Every property below
                // follows this pattern.
                if (this.CompId != value)
                {
                    // The old value is recorded before the write, so that RejectChanges and Merge
                    // can see the original value.
                    base.PrePropertySet("CompId", this.CompId, value);
                    try
                    {
                        MyDHO.CompId = value;
                    }
                    finally
                    {
                        // This runs in finally, so change notification is completed even if the
                        // storage assignment throws.
                        base.PostPropertySet("CompId", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the FirstJNum for this CompShared. 
        /// </summary>
        public virtual int FirstJNum
        {
			[DebuggerStepThrough]
            get { return MyDHO.FirstJNum; }
            set
            {
                if (this.FirstJNum != value)
                {
                    base.PrePropertySet("FirstJNum", this.FirstJNum, value);
                    try
                    {
                        MyDHO.FirstJNum = value;
                    }
                    finally
                    {
                        base.PostPropertySet("FirstJNum", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the InvNum for this CompShared. 
        /// </summary>
        public virtual int InvNum
        {
			[DebuggerStepThrough]
            get { return MyDHO.InvNum; }
            set
            {
                if (this.InvNum != value)
                {
                    base.PrePropertySet("InvNum", this.InvNum, value);
                    try
                    {
                        MyDHO.InvNum = value;
                    }
                    finally
                    {
                        base.PostPropertySet("InvNum", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the FirstJNumLY for this CompShared. 
        /// </summary>
        public virtual int FirstJNumLY
        {
			[DebuggerStepThrough]
            get { return MyDHO.FirstJNumLY; }
            set
            {
                if (this.FirstJNumLY != value)
                {
                    base.PrePropertySet("FirstJNumLY", this.FirstJNumLY, value);
                    try
                    {
                        MyDHO.FirstJNumLY = value;
                    }
                    finally
                    {
                        base.PostPropertySet("FirstJNumLY", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the LtstPay for this CompShared. 
        /// </summary>
        public virtual DateTime? LtstPay
        {
			[DebuggerStepThrough]
            get { return MyDHO.LtstPay; }
            set
            {
                if (this.LtstPay != value)
                {
                    base.PrePropertySet("LtstPay", this.LtstPay, value);
                    try
                    {
                        MyDHO.LtstPay = value;
                    }
                    finally
                    {
                        base.PostPropertySet("LtstPay", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the DateLatestTrans for this CompShared. 
        /// </summary>
        public virtual DateTime? DateLatestTrans
        {
			[DebuggerStepThrough]
            get { return MyDHO.DateLatestTrans; }
            set
            {
                if (this.DateLatestTrans != value)
                {
                    base.PrePropertySet("DateLatestTrans", this.DateLatestTrans, value);
                    try
                    {
                        MyDHO.DateLatestTrans = value;
                    }
                    finally
                    {
                        base.PostPropertySet("DateLatestTrans", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the NxtDDStub for this CompShared. 
        /// </summary>
        public virtual int NxtDDStub
        {
			[DebuggerStepThrough]
            get { return MyDHO.NxtDDStub; }
            set
            {
                if (this.NxtDDStub != value)
                {
                    base.PrePropertySet("NxtDDStub", this.NxtDDStub, value);
                    try
                    {
                        MyDHO.NxtDDStub = value;
                    }
                    finally
                    {
                        base.PostPropertySet("NxtDDStub", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the NxtDpNum for this CompShared. 
        /// </summary>
        public virtual int NxtDpNum
        {
			[DebuggerStepThrough]
            get { return MyDHO.NxtDpNum; }
            set
            {
                if (this.NxtDpNum != value)
                {
                    base.PrePropertySet("NxtDpNum", this.NxtDpNum, value);
                    try
                    {
                        MyDHO.NxtDpNum = value;
                    }
                    finally
                    {
                        base.PostPropertySet("NxtDpNum", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the NxtER1No for this CompShared. 
        /// </summary>
        public virtual int NxtER1No
        {
			[DebuggerStepThrough]
            get { return MyDHO.NxtER1No; }
            set
            {
                if (this.NxtER1No != value)
                {
                    base.PrePropertySet("NxtER1No", this.NxtER1No, value);
                    try
                    {
                        MyDHO.NxtER1No = value;
                    }
                    finally
                    {
                        base.PostPropertySet("NxtER1No", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the NxtMBNum for this CompShared. 
        /// </summary>
        public virtual int NxtMBNum
        {
			[DebuggerStepThrough]
            get { return MyDHO.NxtMBNum; }
            set
            {
                if (this.NxtMBNum != value)
                {
                    base.PrePropertySet("NxtMBNum", this.NxtMBNum, value);
                    try
                    {
                        MyDHO.NxtMBNum = value;
                    }
                    finally
                    {
                        base.PostPropertySet("NxtMBNum", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the NxtPONum for this CompShared. 
        /// </summary>
        public virtual int NxtPONum
        {
			[DebuggerStepThrough]
            get { return MyDHO.NxtPONum; }
            set
            {
                if (this.NxtPONum != value)
                {
                    base.PrePropertySet("NxtPONum", this.NxtPONum, value);
                    try
                    {
                        MyDHO.NxtPONum = value;
                    }
                    finally
                    {
                        base.PostPropertySet("NxtPONum", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the NxtR1Num for this CompShared. 
        /// </summary>
        public virtual int NxtR1Num
        {
			[DebuggerStepThrough]
            get { return MyDHO.NxtR1Num; }
            set
            {
                if (this.NxtR1Num != value)
                {
                    base.PrePropertySet("NxtR1Num", this.NxtR1Num, value);
                    try
                    {
                        MyDHO.NxtR1Num = value;
                    }
                    finally
                    {
                        base.PostPropertySet("NxtR1Num", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the NxtRcNum for this CompShared. 
        /// </summary>
        public virtual int NxtRcNum
        {
			[DebuggerStepThrough]
            get { return MyDHO.NxtRcNum; }
            set
            {
                if (this.NxtRcNum != value)
                {
                    base.PrePropertySet("NxtRcNum", this.NxtRcNum, value);
                    try
                    {
                        MyDHO.NxtRcNum = value;
                    }
                    finally
                    {
                        base.PostPropertySet("NxtRcNum", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the NxtSONum for this CompShared. 
        /// </summary>
        public virtual int NxtSONum
        {
			[DebuggerStepThrough]
            get { return MyDHO.NxtSONum; }
            set
            {
                if (this.NxtSONum != value)
                {
                    base.PrePropertySet("NxtSONum", this.NxtSONum, value);
                    try
                    {
                        MyDHO.NxtSONum = value;
                    }
                    finally
                    {
                        base.PostPropertySet("NxtSONum", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the NxtTSNum for this CompShared. 
        /// </summary>
        public virtual int NxtTSNum
        {
			[DebuggerStepThrough]
            get { return MyDHO.NxtTSNum; }
            set
            {
                if (this.NxtTSNum != value)
                {
                    base.PrePropertySet("NxtTSNum", this.NxtTSNum, value);
                    try
                    {
                        MyDHO.NxtTSNum = value;
                    }
                    finally
                    {
                        base.PostPropertySet("NxtTSNum", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the PstedToLY for this CompShared. 
        /// </summary>
        public virtual bool PstedToLY
        {
			[DebuggerStepThrough]
            get { return MyDHO.PstedToLY; }
            set
            {
                if (this.PstedToLY != value)
                {
                    base.PrePropertySet("PstedToLY", this.PstedToLY, value);
                    try
                    {
                        MyDHO.PstedToLY = value;
                    }
                    finally
                    {
                        base.PostPropertySet("PstedToLY", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the PstedToTY for this CompShared. 
        /// </summary>
        public virtual bool PstedToTY
        {
			[DebuggerStepThrough]
            get { return MyDHO.PstedToTY; }
            set
            {
                if (this.PstedToTY != value)
                {
                    base.PrePropertySet("PstedToTY", this.PstedToTY, value);
                    try
                    {
                        MyDHO.PstedToTY = value;
                    }
                    finally
                    {
                        base.PostPropertySet("PstedToTY", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the T4RefId for this CompShared. 
        /// </summary>
		[ValidateStringLength(MaxLength = 8)]
        public virtual string T4RefId
        {
			[DebuggerStepThrough]
            get { return MyDHO.T4RefId; }
            set
            {
                // Strings are compared by value here, so assigning an equal string is not recorded
                // as a change. The 8-character limit from the attribute is not checked in this
                // setter.
                if (this.T4RefId != value)
                {
                    base.PrePropertySet("T4RefId", this.T4RefId, value);
                    try
                    {
                        MyDHO.T4RefId = value;
                    }
                    finally
                    {
                        base.PostPropertySet("T4RefId", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the SessionDate for this CompShared. 
        /// </summary>
        public virtual DateTime? SessionDate
        {
			[DebuggerStepThrough]
            get { return MyDHO.SessionDate; }
            set
            {
                if (this.SessionDate != value)
                {
                    base.PrePropertySet("SessionDate", this.SessionDate, value);
                    try
                    {
                        MyDHO.SessionDate = value;
                    }
                    finally
                    {
                        base.PostPropertySet("SessionDate", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the UDateLY for this CompShared. 
        /// </summary>
        public virtual DateTime? UDateLY
        {
			[DebuggerStepThrough]
            get { return MyDHO.UDateLY; }
            set
            {
                if (this.UDateLY != value)
                {
                    base.PrePropertySet("UDateLY", this.UDateLY, value);
                    try
                    {
                        MyDHO.UDateLY = value;
                    }
                    finally
                    {
                        base.PostPropertySet("UDateLY", value);
                    }
                }
            }
        }
        #endregion // Properties

        #region Methods
        
        /// <summary>
        /// Gets the next available pid (globally unique ID), and increments the
        /// counter in the database by 1. Since the pid is obtained through a
        /// stored procedure, the value for the counter is locked in the database
        /// until the call is complete (everyone is guaranteed to get a unique
        /// PID).
        /// </summary>
        public override int LockNextPID()
        {
            // The DLO takes and increments the counter in one database call, so concurrent callers
            // get distinct PIDs.
            return CompSharedDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation); 
        }
        
        /// <summary>
        /// Gets the next available pid (globally unique ID) - there is an issue here in that another user
        /// could grab the next pid before this user saves their data.
        /// </summary>
        public override int GetNextPID()
        {
            // This only reads the counter, so another user can take the same PID before this one
            // is saved. Use LockNextPID when the value must be unique.
            return CompSharedDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation); 
        }
            
        /// <summary>
        /// Gets whether the status of the CompShared table has been changed by another user, and if so,
        /// it returns true and updates its status. This information is stored in a separate table named
        /// MetaData. When a transaction is performed, it updates this value, and then when another user
        /// tries to do a transaction, it is checked against this value. If there has been a change, the
        /// status is updated and true is returned.
        /// </summary>
        /// <returns>Whether the status has changed based on another user doing a transaction</returns>
        public override bool IsStatusChanged()
        {
            // The DLO reads and also updates the stored status, so a second call with no new
            // changes returns false.
            return CompSharedDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }
        
        /// <summary>
        /// Creates an instance of CompShared using the default constructor
        /// </summary>
        /// <returns>An instance of CompShared</returns>
        public override SimplyEntity CreateInstance()
        {
            return new CompShared();
        }
        
        /// <summary>
        /// Creates an instance of the DHO
        /// </summary>
        /// <returns>An instance of CompSharedDHO</returns>
        protected override EntityDHO CreateDHO()
        {
            return new CompSharedDHO();
        }
        
        /// <summary>
        /// Loads information into the Entity based on its key (defined by its primary key fields)
        /// </summary>
        /// <returns>Whether the entity was successfully loaded</returns>
        public override bool Load()
        {
            // A missing record returns false rather than throwing. The change notification is only
            // raised after a successful load.
            bool found = Load(MyDHO.CompId);
            if (found)
            {
                // An empty property name with a null value signals that the whole entity changed,
                // not one field.
                base.PostPropertySet("", null);
            }
            return found;
        }
        
        /// <summary>
        /// Reloads the current object from the database based on a supplied key.
        /// Causes all the current data to be lost.
        /// </summary>
        /// <param name="compId">The CompId to load with</param>
        /// <returns>Whether the Entity was loaded</returns>
        public new bool LoadWithChildren(int compId)
        {
            return LoadWithChildren(new KeyInfo<int>(compId));
        }

        /// <summary>
        /// Rollback changes and revert to original values
        /// </summary>
        public override void RejectChanges()
        {
            base.RejectChanges();
        }

        /// <summary>
        /// Resets the values associated with the database to their new state
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();

            // Zero is used as the key of a record not yet added. Note that the singleton expects
            // key 1.
            this.MyDHO.CompId = 0;
        }

		/// <summary>
		/// Merges the supplied fromDisk version of the entity into this Entity
		/// </summary>
		/// <param name="fromDisk">The entity read from disk that contains the changes</param>
		/// <param name="throwIfMergeRequired">Throw an exception for duplicate values</param>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// Anything other than a CompShared, including null, is rejected before any field is
			// touched.
			CompShared dataFromDisk = fromDisk as CompShared;
			if (dataFromDisk == null)
				throw new MergePropertyException("CompShared", "none", this, null);
			bool hasOriginal;


            #region Merge CompId
            {
                object originalValue;
				// The original value is the one recorded before the first local edit. Without a
				// local edit, the current value counts as the original.
				hasOriginal = base.GetOriginalFieldValue("CompId", out originalValue);
				if (!hasOriginal)
				    originalValue = this.CompId;
				// A field is only taken from disk when the disk copy changed since this copy was
				// loaded or edited.
				if (!Object.Equals(originalValue, dataFromDisk.CompId))
				{
				    // The merge throws only when the field was edited locally, changed on disk,
				    // and the two values differ. If both sides made the same edit, there is no
				    // conflict.
				    if (hasOriginal && !Object.Equals(this.CompId, dataFromDisk.CompId))
				        throw new MergePropertyException("CompShared", "CompId", this.CompId, dataFromDisk.CompId);
				    // Assigning through the property records this as a local change, so it is
				    // written on the next save. Every block below follows the same pattern.
				    this.CompId = dataFromDisk.CompId;
				}
            }
			#endregion

            #region Merge FirstJNum
            {
                object originalValue;
				hasOriginal = base.GetOriginalFieldValue("FirstJNum", out originalValue);
				if (!hasOriginal)
				    originalValue = this.FirstJNum;
				if (!Object.Equals(originalValue, dataFromDisk.FirstJNum))
				{
				    if (hasOriginal && !Object.Equals(this.FirstJNum, dataFromDisk.FirstJNum))
				        throw new MergePropertyException("CompShared", "FirstJNum", this.FirstJNum, dataFromDisk.FirstJNum);
				    this.FirstJNum = dataFromDisk.FirstJNum;
				}
            }
			#endregion

            #region Merge InvNum
            {
                object originalValue;
				hasOriginal = base.GetOriginalFieldValue("InvNum", out originalValue);
				if (!hasOriginal)
				    originalValue = this.InvNum;
				if (!Object.Equals(originalValue, dataFromDisk.InvNum))
				{
				    if (hasOriginal && !Object.Equals(this.InvNum, dataFromDisk.InvNum))
				        throw new MergePropertyException("CompShared", "InvNum", this.InvNum, dataFromDisk.InvNum);
				    this.InvNum = dataFromDisk.InvNum;
				}
            }
			#endregion

            #region Merge FirstJNumLY
            {
                object originalValue;
				hasOriginal = base.GetOriginalFieldValue("FirstJNumLY", out originalValue);
				if (!hasOriginal)
				    originalValue = this.FirstJNumLY;
				if (!Object.Equals(originalValue, dataFromDisk.FirstJNumLY))
				{
				    if (hasOriginal && !Object.Equals(this.FirstJNumLY, dataFromDisk.FirstJNumLY))
				        throw new MergePropertyException("CompShared", "FirstJNumLY", this.FirstJNumLY, dataFromDisk.FirstJNumLY);
				    this.FirstJNumLY = dataFromDisk.FirstJNumLY;
				}
            }
			#endregion

            #region Merge LtstPay
            {
                object originalValue;
				hasOriginal = base.GetOriginalFieldValue("LtstPay", out originalValue);
				if (!hasOriginal)
				    originalValue = this.LtstPay;
				if (!Object.Equals(originalValue, dataFromDisk.LtstPay))
				{
				    if (hasOriginal && !Object.Equals(this.LtstPay, dataFromDisk.LtstPay))
				        throw new MergePropertyException("CompShared", "LtstPay", this.LtstPay, dataFromDisk.LtstPay);
				    this.LtstPay = dataFromDisk.LtstPay;
				}
            }
			#endregion

            #region Merge DateLatestTrans
            {
                object originalValue;
				hasOriginal = base.GetOriginalFieldValue("DateLatestTrans", out originalValue);
				if (!hasOriginal)
				    originalValue = this.DateLatestTrans;
				if (!Object.Equals(originalValue, dataFromDisk.DateLatestTrans))
				{
				    if (hasOriginal && !Object.Equals(this.DateLatestTrans, dataFromDisk.DateLatestTrans))
				        throw new MergePropertyException("CompShared", "DateLatestTrans", this.DateLatestTrans, dataFromDisk.DateLatestTrans);
				    this.DateLatestTrans = dataFromDisk.DateLatestTrans;
				}
            }
			#endregion

            #region Merge NxtDDStub
            {
                object originalValue;
				hasOriginal = base.GetOriginalFieldValue("NxtDDStub", out originalValue);
				if (!hasOriginal)
				    originalValue = this.NxtDDStub;
				if (!Object.Equals(originalValue, dataFromDisk.NxtDDStub))
				{
				    if (hasOriginal && !Object.Equals(this.NxtDDStub, dataFromDisk.NxtDDStub))
				        throw new MergePropertyException("CompShared", "NxtDDStub", this.NxtDDStub, dataFromDisk.NxtDDStub);
				    this.NxtDDStub = dataFromDisk.NxtDDStub;
				}
            }
			#endregion

            #region Merge NxtDpNum
            {
                object originalValue;
				hasOriginal = base.GetOriginalFieldValue("NxtDpNum", out originalValue);
				if (!hasOriginal)
				    originalValue = this.NxtDpNum;
				if (!Object.Equals(originalValue, dataFromDisk.NxtDpNum))
				{
				    if (hasOriginal && !Object.Equals(this.NxtDpNum, dataFromDisk.NxtDpNum))
				        throw new MergePropertyException("CompShared", "NxtDpNum", this.NxtDpNum, dataFromDisk.NxtDpNum);
				    this.NxtDpNum = dataFromDisk.NxtDpNum;
				}
            }
			#endregion

            #region Merge NxtER1No
            {
                object originalValue;
				hasOriginal = base.GetOriginalFieldValue("NxtER1No", out originalValue);
				if (!hasOriginal)
				    originalValue = this.NxtER1No;
				if (!Object.Equals(originalValue, dataFromDisk.NxtER1No))
				{
				    if (hasOriginal && !Object.Equals(this.NxtER1No, dataFromDisk.NxtER1No))
				        throw new MergePropertyException("CompShared", "NxtER1No", this.NxtER1No, dataFromDisk.NxtER1No);
				    this.NxtER1No = dataFromDisk.NxtER1No;
				}
            }
			#endregion

            #region Merge NxtMBNum
            {
                object originalValue;
				hasOriginal = base.GetOriginalFieldValue("NxtMBNum", out originalValue);
				if (!hasOriginal)
				    originalValue = this.NxtMBNum;
				if (!Object.Equals(originalValue, dataFromDisk.NxtMBNum))
				{
				    if (hasOriginal && !Object.Equals(this.NxtMBNum, dataFromDisk.NxtMBNum))
				        throw new MergePropertyException("CompShared", "NxtMBNum", this.NxtMBNum, dataFromDisk.NxtMBNum);
				    this.NxtMBNum = dataFromDisk.NxtMBNum;
				}
            }
			#endregion

            #region Merge NxtPONum
            {
                object originalValue;
				hasOriginal = base.GetOriginalFieldValue("NxtPONum", out originalValue);
				if (!hasOriginal)
				    originalValue = this.NxtPONum;
				if (!Object.Equals(originalValue, dataFromDisk.NxtPONum))
				{
				    if (hasOriginal && !Object.Equals(this.NxtPONum, dataFromDisk.NxtPONum))
				        throw new MergePropertyException("CompShared", "NxtPONum", this.NxtPONum, dataFromDisk.NxtPONum);
				    this.NxtPONum = dataFromDisk.NxtPONum;
				}
            }
			#endregion

            #region Merge NxtR1Num
            {
                object originalValue;
				hasOriginal = base.GetOriginalFieldValue("NxtR1Num", out originalValue);
				if (!hasOriginal)
				    originalValue = this.NxtR1Num;
				if (!Object.Equals(originalValue, dataFromDisk.NxtR1Num))
				{
				    if (hasOriginal && !Object.Equals(this.NxtR1Num, dataFromDisk.NxtR1Num))
				        throw new MergePropertyException("CompShared", "NxtR1Num", this.NxtR1Num, dataFromDisk.NxtR1Num);
				    this.NxtR1Num = dataFromDisk.NxtR1Num;
				}
            }
			#endregion

            #region Merge NxtRcNum
            {
                object originalValue;
				hasOriginal = base.GetOriginalFieldValue("NxtRcNum", out originalValue);
				if (!hasOriginal)
				    originalValue = this.NxtRcNum;
				if (!Object.Equals(originalValue, dataFromDisk.NxtRcNum))
				{
				    if (hasOriginal && !Object.Equals(this.NxtRcNum, dataFromDisk.NxtRcNum))
				        throw new MergePropertyException("CompShared", "NxtRcNum", this.NxtRcNum, dataFromDisk.NxtRcNum);
				    this.NxtRcNum = dataFromDisk.NxtRcNum;
				}
            }
			#endregion

            #region Merge NxtSONum
            {
                object originalValue;
				hasOriginal = base.GetOriginalFieldValue("NxtSONum", out originalValue);
				if (!hasOriginal)
				    originalValue = this.NxtSONum;
				if (!Object.Equals(originalValue, dataFromDisk.NxtSONum))
				{
				    if (hasOriginal && !Object.Equals(this.NxtSONum, dataFromDisk.NxtSONum))
				        throw new MergePropertyException("CompShared", "NxtSONum", this.NxtSONum, dataFromDisk.NxtSONum);
				    this.NxtSONum = dataFromDisk.NxtSONum;
				}
            }
			#endregion

            #region Merge NxtTSNum
            {
                object originalValue;
				hasOriginal = base.GetOriginalFieldValue("NxtTSNum", out originalValue);
				if (!hasOriginal)
				    originalValue = this.NxtTSNum;
				if (!Object.Equals(originalValue, dataFromDisk.NxtTSNum))
				{
				    if (hasOriginal && !Object.Equals(this.NxtTSNum, dataFromDisk.NxtTSNum))
				        throw new MergePropertyException("CompShared", "NxtTSNum", this.NxtTSNum, dataFromDisk.NxtTSNum);
				    this.NxtTSNum = dataFromDisk.NxtTSNum;
				}
            }
			#endregion

            #region Merge PstedToLY
            {
                object originalValue;
				hasOriginal = base.GetOriginalFieldValue("PstedToLY", out originalValue);
				if (!hasOriginal)
				    originalValue = this.PstedToLY;
				if (!Object.Equals(originalValue, dataFromDisk.PstedToLY))
				{
				    if (hasOriginal && !Object.Equals(this.PstedToLY, dataFromDisk.PstedToLY))
				        throw new MergePropertyException("CompShared", "PstedToLY", this.PstedToLY, dataFromDisk.PstedToLY);
				    this.PstedToLY = dataFromDisk.PstedToLY;
				}
            }
			#endregion

            #region Merge PstedToTY
            {
                object originalValue;
				hasOriginal = base.GetOriginalFieldValue("PstedToTY", out originalValue);
				if (!hasOriginal)
				    originalValue = this.PstedToTY;
				if (!Object.Equals(originalValue, dataFromDisk.PstedToTY))
				{
				    if (hasOriginal && !Object.Equals(this.PstedToTY, dataFromDisk.PstedToTY))
				        throw new MergePropertyException("CompShared", "PstedToTY", this.PstedToTY, dataFromDisk.PstedToTY);
				    this.PstedToTY = dataFromDisk.PstedToTY;
				}
            }
			#endregion

            #region Merge T4RefId
            {
                object originalValue;
				hasOriginal = base.GetOriginalFieldValue("T4RefId", out originalValue);
				if (!hasOriginal)
				    originalValue = this.T4RefId;
				// Object.Equals compares strings by value, and two nulls count as equal.
				if (!Object.Equals(originalValue, dataFromDisk.T4RefId))
				{
				    if (hasOriginal && !Object.Equals(this.T4RefId, dataFromDisk.T4RefId))
				        throw new MergePropertyException("CompShared", "T4RefId", this.T4RefId, dataFromDisk.T4RefId);
				    this.T4RefId = dataFromDisk.T4RefId;
				}
            }
			#endregion

            #region Merge SessionDate
            {
                object originalValue;
				hasOriginal = base.GetOriginalFieldValue("SessionDate", out originalValue);
				if (!hasOriginal)
				    originalValue = this.SessionDate;
				if (!Object.Equals(originalValue, dataFromDisk.SessionDate))
				{
				    if (hasOriginal && !Object.Equals(this.SessionDate, dataFromDisk.SessionDate))
				        throw new MergePropertyException("CompShared", "SessionDate", this.SessionDate, dataFromDisk.SessionDate);
				    this.SessionDate = dataFromDisk.SessionDate;
				}
            }
			#endregion

            #region Merge UDateLY
            {
                object originalValue;
				hasOriginal = base.GetOriginalFieldValue("UDateLY", out originalValue);
				if (!hasOriginal)
				    originalValue = this.UDateLY;
				if (!Object.Equals(originalValue, dataFromDisk.UDateLY))
				{
				    if (hasOriginal && !Object.Equals(this.UDateLY, dataFromDisk.UDateLY))
				        throw new MergePropertyException("CompShared", "UDateLY", this.UDateLY, dataFromDisk.UDateLY);
				    this.UDateLY = dataFromDisk.UDateLY;
				}
            }
			#endregion

			// This runs after all the column merges, so it sees the merged values.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}
        
        /// <summary>
        /// Creates an instance of CompShared, loads it from disk, and returns it as an Entity
        /// </summary>
        /// <returns>An Entity that represents the state currently on disk</returns>
        protected override Entity NewBasedOnCurrent()
        {
			CompShared entity = new CompShared();
            // This reloads the current key from the database, giving the stored state that is
            // compared against during merging.
            entity.LoadByKey(this.DHO.Key);
            return entity;
        }

        /// <summary>
        /// Loads an entity based on the specified keyInfo. Use the static Load
        /// instead if you don't already have an Entity
        /// </summary>
        /// <param name="keyInfo">The primary key fields to lookup</param>
        private new void LoadByKey(KeyInfoBase keyInfo)
        {
            base.Load(keyInfo);
        }
        #endregion // Methods

        #region Static Methods
        
        /// <summary>
        /// Deletes all the objects of CompShared in the database
        /// </summary>
        /// <returns>The number of objects deleted</returns>
        public static int DeleteAll()
        {
            int count = 0;
            try
            {
                count = CompSharedDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                // Inside a transaction the error is rethrown so the caller can roll back. Outside
                // one, it is handled here and 0 is returned.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(e);
            }
            return count;
        }

        /// <summary>
        /// Counts all the objects of CompShared in the database
        /// </summary>
        /// <returns>The number objects counted</returns>
        public static long CountAll()
        {
            long count = 0;
            try
            {
                count =  CompSharedDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                // Outside a transaction a database error is reported and the count returned is 0.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(e);
            }
            return count;
        }
        
        /// <summary>
        /// Gets whether any entities exist
        /// </summary>
        /// <returns>Whether anything is there</returns>
        public static bool DoesAnyExist()
        {
            bool doesAnyExist = false;
            try
            {
                doesAnyExist = CompSharedDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                // Outside a transaction a failure reads as false, meaning no rows exist.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(e);
            }
            return doesAnyExist;
        }

        /// <summary>
        /// Deletes the row in the database based on a key
        /// </summary>
        /// <param name="compId">The CompId to delete</param>
        public static void Delete(int compId)
        {
            try
            {
                CompSharedDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<int>(compId) }, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                // Outside a transaction a failed delete is reported and processing carries on; the
                // caller is not told.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(e);
            }
        }

        /// <summary>
        /// Loads an instance of CompShared from the database
        /// </summary>
        /// <param name="compId">Key for retrieval</param>
        /// <returns>Whether the Entity was loaded</returns>
        public bool Load(int compId)
        {
            // TryLoad does not throw when the key is missing; the method returns false instead.
            bool found = TryLoad(new KeyInfo<int>(compId));
            if (found)
            {
                PostPropertySet("", null);
            }
            return found;
        }

        /// <summary>
        /// Loads an entity based on the specified key, and throws exception
        /// if no entity is found
        /// </summary>
        /// <param name="compId">The key to find by</param> 
        public void LoadExists(int compId)
        {
            // Unlike Load, this throws when there is no row with the key.
            base.Load(new KeyInfo<int>(compId));
            PostPropertySet("", null);
        }
        
        /// <summary>
        /// Checks if an entity exists on disk in the database
        /// </summary>
        /// <param name="compId">The key to find the entity by</param> 
        /// <returns>True if the entity exists on disk</returns>
        public static bool DoesExist(int compId)
        {
            bool doesExist = false;
            try 
            {
                doesExist = CompShared.DoesEntityExist(new KeyInfo<int>(compId), CompSharedDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                // Outside a transaction a database failure returns false, the same answer as a
                // missing row.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(e);
            }
            return doesExist;
        }

        /// <summary>
        /// Deletes the entities that match the specified filter.
        /// </summary>
        /// <param name="filter">An EntityFilter object</param>
        public static void Delete(EntityFilter filter)
        {
            try
            {
                CompSharedDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                // Outside a transaction a failed filtered delete is reported, not rethrown.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(e);
            }
        }
        #endregion // Static Methods
        
        #region Entity Events
        
        /// <summary>
        /// This event will fire after any instance of CompShared has been saved
        /// </summary>
        public static event SavedEventHandler CompSharedSaved
        {
            // Handlers are stored per type, not per instance, so they fire for every CompShared
            // that is saved.
            add { AddStaticSavedEventHandler(value, typeof(CompShared)); }
            remove { RemoveStaticSavedEventHandler(value, typeof(CompShared)); }
        }
        
        /// <summary>
        /// This event will fire after any instance of CompShared has been deleted
        /// </summary>
        public static event DeletedEventHandler CompSharedDeleted
        {
            add { AddStaticDeletedEventHandler(value, typeof(CompShared)); }
            remove { RemoveStaticDeletedEventHandler(value, typeof(CompShared)); }
        }
        #endregion // Entity Events
    }
}
