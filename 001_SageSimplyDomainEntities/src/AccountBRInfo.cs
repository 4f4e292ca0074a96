using System;
using System.Diagnostics;
using Sage.Simply.DataAccess;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

using Sage.Simply.InteropToLegacy;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    #region AccountBRInfo
    /// <summary>
    /// Class representing the information required to manage the account reconciliation
    /// settings, as well as the properties like Account numbers and Names used in the reconciliation.  
    /// </summary>
    public class AccountBRInfo : SimplyEntity
    {
        #region constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public AccountBRInfo()
        {
            // Every constructor sets KeepChanges as the merge rule; the conflict handling used by
            // Merge assumes this.
            MergeRule = TableMergeRule.KeepChanges;
        }

        /// <summary>
        /// Constructor that accepts the parent and parent property name in
        /// which this object is being created
        /// </summary>
        public AccountBRInfo(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            MergeRule = TableMergeRule.KeepChanges;
            
        }

        /// <summary>
        /// Constructor used internally for cloning and existing objects
        /// </summary>
        public AccountBRInfo(ITracksChanges parent, string parentPropertyName, AccountBRInfoDHO dho)
            : base(parent, parentPropertyName)
        {
            // The DHO must be attached before the merge rule is set, so this entity works on the
            // supplied data instead of a newly created DHO.
            SetDHO(dho);
            MergeRule = TableMergeRule.KeepChanges;
            
        }
        /// <summary>
        /// Constructor to create an object based on the accountnum
        /// </summary>
        public AccountBRInfo(AcctNum acctNumber)
        {
            // Sets the key straight on the DHO, bypassing the AcctNumber setter, so this
            // assignment does not go through PrePropertySet/PostPropertySet.
            MyDHO.AcctNumber = acctNumber.AcctNumAsID;

            MergeRule = TableMergeRule.KeepChanges;

        }
        #endregion
        #region base properties overrides

        /// <summary>
        /// Convenience property to return the pointer typed to a DHO specific for this object.
        /// </summary>
        protected AccountBRInfoDHO MyDHO
        {
            [DebuggerStepThrough()]
            get { return (AccountBRInfoDHO)DHO; }
        }

        /// <summary>
        /// Accessor for the primary key of this entity
        /// </summary>
        public KeyInfo<int> Key
        {
            [DebuggerStepThrough()]
            get { return (KeyInfo<int>)MyDHO.Key; }
        }

        /// <summary>
        /// Accessor for the DLO for this entity
        /// </summary>
        protected override EntityDLO DLO
        {
            get { return AccountBRInfoDLO.Instance; }
        }

        #endregion
        #region properties
        /// <summary>
        /// Get / set accountNumber.
        /// </summary>										
        public virtual AcctNum AcctNumber
        {
            // Each get wraps the stored integer id in a new AcctNum, so compare with Equals rather
            // than by reference.
            get { return new AcctNum(MyDHO.AcctNumber); }
            set
            {
                // Uses Equals on AcctNum because != on two new wrappers would compare references;
                // equal values skip the set and raise no change notification.
                if (AcctNumber.Equals(value) == false)
                {
                    // The old value is given as an AcctNum but the new one as its integer id, so
                    // change listeners see two different types for this property.
                    PrePropertySet("AcctNumber", AcctNumber, value.AcctNumAsID);
                    // The finally block makes sure PostPropertySet runs even if the DHO assignment
                    // throws, keeping the Pre/Post pair balanced.
                    try { MyDHO.AcctNumber = value.AcctNumAsID; }
                    finally { PostPropertySet("AcctNumber", value.AcctNumAsID); }
                }
            }
        }
        /// <summary>
        /// Get / set actAdjId.
        /// </summary>										
        public virtual int ActAdjId
        {
            [DebuggerStepThrough()]
            get { return MyDHO.ActAdjId; }
            set
            {
                // Setting the same value does nothing, so no change is recorded and the entity is
                // not marked modified. Every setter below follows the same pattern.
                if (ActAdjId != value)
                {
                    PrePropertySet("ActAdjId", ActAdjId, value);
                    try { MyDHO.ActAdjId = value; }
                    finally { PostPropertySet("ActAdjId", value); }
                }
            }
        }
        /// <summary>
        /// Get / set actExp1Id.
        /// </summary>										
        public virtual int ActExp1Id
        {
            [DebuggerStepThrough()]
            get { return MyDHO.ActExp1Id; }
            set
            {
                if (ActExp1Id != value)
                {
                    PrePropertySet("ActExp1Id", ActExp1Id, value);
                    try { MyDHO.ActExp1Id = value; }
                    finally { PostPropertySet("ActExp1Id", value); }
                }
            }
        }
        /// <summary>
        /// Get / set actExp2Id.
        /// </summary>										
        public virtual int ActExp2Id
        {
            [DebuggerStepThrough()]
            get { return MyDHO.ActExp2Id; }
            set
            {
                if (ActExp2Id != value)
                {
                    PrePropertySet("ActExp2Id", ActExp2Id, value);
                    try { MyDHO.ActExp2Id = value; }
                    finally { PostPropertySet("ActExp2Id", value); }
                }
            }
        }
        /// <summary>
        /// Get / set actExp3Id.
        /// </summary>										
        public virtual int ActExp3Id
        {
            [DebuggerStepThrough()]
            get { return MyDHO.ActExp3Id; }
            set
            {
                if (ActExp3Id != value)
                {
                    PrePropertySet("ActExp3Id", ActExp3Id, value);
                    try { MyDHO.ActExp3Id = value; }
                    finally { PostPropertySet("ActExp3Id", value); }
                }
            }
        }
        /// <summary>
        /// Get / set actInc1Id.
        /// </summary>										
        public virtual int ActInc1Id
        {
            [DebuggerStepThrough()]
            get { return MyDHO.ActInc1Id; }
            set
            {
                if (ActInc1Id != value)
                {
                    PrePropertySet("ActInc1Id", ActInc1Id, value);
                    try { MyDHO.ActInc1Id = value; }
                    finally { PostPropertySet("ActInc1Id", value); }
                }
            }
        }
        /// <summary>
        /// Get / set actInc2Id.
        /// </summary>										
        public virtual int ActInc2Id
        {
            [DebuggerStepThrough()]
            get { return MyDHO.ActInc2Id; }
            set
            {
                if (ActInc2Id != value)
                {
                    PrePropertySet("ActInc2Id", ActInc2Id, value);
                    try { MyDHO.ActInc2Id = value; }
                    finally { PostPropertySet("ActInc2Id", value); }
                }
            }
        }
        /// <summary>
        /// Get / set actInc3Id.
        /// </summary>										
        public virtual int ActInc3Id
        {
            [DebuggerStepThrough()]
            get { return MyDHO.ActInc3Id; }
            set
            {
                if (ActInc3Id != value)
                {
                    PrePropertySet("ActInc3Id", ActInc3Id, value);
                    try { MyDHO.ActInc3Id = value; }
                    finally { PostPropertySet("ActInc3Id", value); }
                }
            }
        }
        /// <summary>
        /// Every name field is limited to 25 characters, the same value as BR_INTEG_NAME_MAXLENGTH;
        /// the ValidateStringLength attribute checks the limit, the setter itself does not.
        /// </summary>
        public const int LENGTH_ADJ_NAME = 25;
        /// <summary>
        /// Get / set adjName.
        /// </summary>										
        [ValidateStringLength(MaxLength = AccountBRInfo.LENGTH_ADJ_NAME)]
        public virtual string AdjName
        {
            [DebuggerStepThrough()]
            get { return MyDHO.AdjName; }
            set
            {
                // Uses string !=, which compares by value, so assigning an equal string records no
                // change.
                if (AdjName != value)
                {
                    PrePropertySet("AdjName", AdjName, value);
                    try { MyDHO.AdjName = value; }
                    finally { PostPropertySet("AdjName", value); }
                }
            }
        }
        /// <summary>
        /// Get / set bRDscnd.
        /// </summary>										
        public virtual bool BRDscnd
        {
            [DebuggerStepThrough()]
            get { return MyDHO.BRDscnd; }
            set
            {
                if (BRDscnd != value)
                {
                    PrePropertySet("BRDscnd", BRDscnd, value);
                    try { MyDHO.BRDscnd = value; }
                    finally { PostPropertySet("BRDscnd", value); }
                }
            }
        }
        /// <summary>
        /// Get / set bRSrtBy.
        /// </summary>										
        public virtual short BRSrtBy
        {
            [DebuggerStepThrough()]
            get { return MyDHO.BRSrtBy; }
            set
            {
                if (BRSrtBy != value)
                {
                    PrePropertySet("BRSrtBy", BRSrtBy, value);
                    try { MyDHO.BRSrtBy = value; }
                    finally { PostPropertySet("BRSrtBy", value); }
                }
            }
        }
        /// <summary>
        /// Get / set dptAdjId.
        /// </summary>										
        public virtual int DptAdjId
        {
            [DebuggerStepThrough()]
            get { return MyDHO.DptAdjId; }
            set
            {
                if (DptAdjId != value)
                {
                    PrePropertySet("DptAdjId", DptAdjId, value);
                    try { MyDHO.DptAdjId = value; }
                    finally { PostPropertySet("DptAdjId", value); }
                }
            }
        }
        /// <summary>
        /// Get / set dptExp1Id.
        /// </summary>										
        public virtual int DptExp1Id
        {
            [DebuggerStepThrough()]
            get { return MyDHO.DptExp1Id; }
            set
            {
                if (DptExp1Id != value)
                {
                    PrePropertySet("DptExp1Id", DptExp1Id, value);
                    try { MyDHO.DptExp1Id = value; }
                    finally { PostPropertySet("DptExp1Id", value); }
                }
            }
        }
        /// <summary>
        /// Get / set dptExp2Id.
        /// </summary>										
        public virtual int DptExp2Id
        {
            [DebuggerStepThrough()]
            get { return MyDHO.DptExp2Id; }
            set
            {
                if (DptExp2Id != value)
                {
                    PrePropertySet("DptExp2Id", DptExp2Id, value);
                    try { MyDHO.DptExp2Id = value; }
                    finally { PostPropertySet("DptExp2Id", value); }
                }
            }
        }
        /// <summary>
        /// Get / set dptExp3Id.
        /// </summary>										
        public virtual int DptExp3Id
        {
            [DebuggerStepThrough()]
            get { return MyDHO.DptExp3Id; }
            set
            {
                if (DptExp3Id != value)
                {
                    PrePropertySet("DptExp3Id", DptExp3Id, value);
                    try { MyDHO.DptExp3Id = value; }
                    finally { PostPropertySet("DptExp3Id", value); }
                }
            }
        }
        /// <summary>
        /// Get / set dptInc1Id.
        /// </summary>										
        public virtual int DptInc1Id
        {
            [DebuggerStepThrough()]
            get { return MyDHO.DptInc1Id; }
            set
            {
                if (DptInc1Id != value)
                {
                    PrePropertySet("DptInc1Id", DptInc1Id, value);
                    try { MyDHO.DptInc1Id = value; }
                    finally { PostPropertySet("DptInc1Id", value); }
                }
            }
        }
        /// <summary>
        /// Get / set dptInc2Id.
        /// </summary>										
        public virtual int DptInc2Id
        {
            [DebuggerStepThrough()]
            get { return MyDHO.DptInc2Id; }
            set
            {
                if (DptInc2Id != value)
                {
                    PrePropertySet("DptInc2Id", DptInc2Id, value);
                    try { MyDHO.DptInc2Id = value; }
                    finally { PostPropertySet("DptInc2Id", value); }
                }
            }
        }
        /// <summary>
        /// Get / set dptInc3Id.
        /// </summary>										
        public virtual int DptInc3Id
        {
            [DebuggerStepThrough()]
            get { return MyDHO.DptInc3Id; }
            set
            {
                if (DptInc3Id != value)
                {
                    PrePropertySet("DptInc3Id", DptInc3Id, value);
                    try { MyDHO.DptInc3Id = value; }
                    finally { PostPropertySet("DptInc3Id", value); }
                }
            }
        }
        public const int LENGTH_EXP1_NAME = 25;
        /// <summary>
        /// Get / set exp1Name.
        /// </summary>										
        [ValidateStringLength(MaxLength = AccountBRInfo.LENGTH_EXP1_NAME)]
        public virtual string Exp1Name
        {
            [DebuggerStepThrough()]
            get { return MyDHO.Exp1Name; }
            set
            {
                if (Exp1Name != value)
                {
                    PrePropertySet("Exp1Name", Exp1Name, value);
                    try { MyDHO.Exp1Name = value; }
                    finally { PostPropertySet("Exp1Name", value); }
                }
            }
        }
        public const int LENGTH_EXP2_NAME = 25;
        /// <summary>
        /// Get / set exp2Name.
        /// </summary>										
        [ValidateStringLength(MaxLength = AccountBRInfo.LENGTH_EXP2_NAME)]
        public virtual string Exp2Name
        {
            [DebuggerStepThrough()]
            get { return MyDHO.Exp2Name; }
            set
            {
                if (Exp2Name != value)
                {
                    PrePropertySet("Exp2Name", Exp2Name, value);
                    try { MyDHO.Exp2Name = value; }
                    finally { PostPropertySet("Exp2Name", value); }
                }
            }
        }
        public const int LENGTH_EXP3_NAME = 25;
        /// <summary>
        /// Get / set exp3Name.
        /// </summary>										
        [ValidateStringLength(MaxLength = AccountBRInfo.LENGTH_EXP3_NAME)]
        public virtual string Exp3Name
        {
            [DebuggerStepThrough()]
            get { return MyDHO.Exp3Name; }
            set
            {
                if (Exp3Name != value)
                {
                    PrePropertySet("Exp3Name", Exp3Name, value);
                    try { MyDHO.Exp3Name = value; }
                    finally { PostPropertySet("Exp3Name", value); }
                }
            }
        }
        public const int LENGTH_INC1_NAME = 25;
        /// <summary>
        /// Get / set inc1Name.
        /// </summary>										
        [ValidateStringLength(MaxLength = AccountBRInfo.LENGTH_INC1_NAME)]
        public virtual string Inc1Name
        {
            [DebuggerStepThrough()]
            get { return MyDHO.Inc1Name; }
            set
            {
                if (Inc1Name != value)
                {
                    PrePropertySet("Inc1Name", Inc1Name, value);
                    try { MyDHO.Inc1Name = value; }
                    finally { PostPropertySet("Inc1Name", value); }
                }
            }
        }
        public const int LENGTH_INC2_NAME = 25;
        /// <summary>
        /// Get / set inc2Name.
        /// </summary>										
        [ValidateStringLength(MaxLength = AccountBRInfo.LENGTH_INC2_NAME)]
        public virtual string Inc2Name
        {
            [DebuggerStepThrough()]
            get { return MyDHO.Inc2Name; }
            set
            {
                if (Inc2Name != value)
                {
                    PrePropertySet("Inc2Name", Inc2Name, value);
                    try { MyDHO.Inc2Name = value; }
                    finally { PostPropertySet("Inc2Name", value); }
                }
            }
        }
        public const int LENGTH_INC3_NAME = 25;
        /// <summary>
        /// Get / set inc3Name.
        /// </summary>										
        [ValidateStringLength(MaxLength = AccountBRInfo.LENGTH_INC3_NAME)]
        public virtual string Inc3Name
        {
            [DebuggerStepThrough()]
            get { return MyDHO.Inc3Name; }
            set
            {
                if (Inc3Name != value)
                {
                    PrePropertySet("Inc3Name", Inc3Name, value);
                    try { MyDHO.Inc3Name = value; }
                    finally { PostPropertySet("Inc3Name", value); }
                }
            }
        }
        /// <summary>
        /// Get / set oStdDsc.
        /// </summary>										
        public virtual bool OStdDsc
        {
            [DebuggerStepThrough()]
            get { return MyDHO.OStdDsc; }
            set
            {
                if (OStdDsc != value)
                {
                    PrePropertySet("OStdDsc", OStdDsc, value);
                    try { MyDHO.OStdDsc = value; }
                    finally { PostPropertySet("OStdDsc", value); }
                }
            }
        }


        /// <summary>
        /// Get / set oStdSrt.
        /// </summary>										
        public virtual short OStdSrt
        {
            [DebuggerStepThrough()]
            get { return MyDHO.OStdSrt; }
            set
            {
                if (OStdSrt != value)
                {
                    PrePropertySet("OStdSrt", OStdSrt, value);
                    try { MyDHO.OStdSrt = value; }
                    finally { PostPropertySet("OStdSrt", value); }
                }
            }
        }
        #endregion
        #region Overrides
        /// <summary>
        /// Override for <see cref="Sage.DALRONO.ACS.Framework.BusinessLogic.Entity.LockNextPID">ACS Framework method</see>
        /// </summary>
        public override int LockNextPID()
        {
            // This and the next two overrides call the shared DLO singleton on the global
            // operation, so they do not depend on this instance's data.
            return AccountBRInfoDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Override for <see cref="Sage.DALRONO.ACS.Framework.BusinessLogic.Entity.GetNextPID">ACS Framework method</see>
        /// </summary>
        public override int GetNextPID()
        {
            return AccountBRInfoDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Override for <see cref="Sage.DALRONO.ACS.Framework.BusinessLogic.Entity.IsStatusChanged">ACS Framework method</see>
        /// </summary>
        public override bool IsStatusChanged()
        {
            return AccountBRInfoDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Implementation for <see cref="Sage.DALRONO.ACS.Framework.BusinessLogic.Entity.CreateInstance">ACS Framework method</see>
        /// </summary>
        public override SimplyEntity CreateInstance()
        {
            // Returns a blank instance with the default merge rule and no data loaded.
            return new AccountBRInfo();
        }

        /// <summary>
        /// Implementation for <see cref="Sage.DALRONO.ACS.Framework.BusinessLogic.Entity.CreateDHO">ACS Framework method</see>
        /// </summary>
        protected override EntityDHO CreateDHO()
        {
            return new AccountBRInfoDHO();
        }
        /// <summary>
        /// Loads data through the dho matching what's currently specified in all key properties.
        /// </summary>
        public override bool Load()
        {
            // Reloads using the key already held in AcctNumber, so AcctNumber must be set before
            // calling this.
            bool ret = Load(AcctNumber);
            if (ret == true)
            {
                // The overload called above already raised this notification on success, so a
                // successful Load raises it twice.
                PostPropertySet("", null);
            }
            return ret;
        }

        /// <summary>
        /// Loads the entity together with its children by account number.
        /// </summary>
        public bool LoadWithChildren(AcctNum acctNumber)
        {
            // The key is the integer form of the account number, the same key Load(AcctNum) and
            // Delete use.
            return LoadWithChildren(new KeyInfo<int>(acctNumber.AcctNumAsID));
        }

        /// <summary>
        /// Rejects changes to the entity and reverts it to its original state.
        /// Properties are all set to the same value as they were when it was
        /// last saved to the database
        /// </summary>
        public override void RejectChanges()
        {
            base.RejectChanges();
        }

        private void DetachFromWrappers()
        {
        }

        /// <summary>
        /// Attaches this entity to the given DataHandler Object (dho) to be
        /// used as the new data source.
        /// </summary>
        /// <param name="dho">
        /// The DataHandler Object (dho) to use as the new data source for this business object.
        /// </param>
        protected override void AttachToDataSource(EntityDHO dho)
        {
            // Wrappers are released before the base call switches data source, so nothing still
            // refers to the old DHO once the new one is attached.
            DetachFromWrappers();

            base.AttachToDataSource(dho);
        }

        /// <summary>
        /// Detaches this entity from its current DataHandler Object (dho)
        /// </summary>
        protected override void DetachFromDataSource()
        {
            // Same order as in AttachToDataSource: release wrappers, then detach from the base.
            DetachFromWrappers();

            base.DetachFromDataSource();
        }

        /// <summary>
        /// Resets this business instance as if it were new and does NOT delete
        /// it from disk, but does cause it to be INSERTed in on run and pick up new values.
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();

            // Clearing the key to its default 0 makes the reset entity be inserted as a new row
            // instead of overwriting the original.
            MyDHO.AcctNumber = 0;    // defaultValue=0

        }

        /// <summary>
        /// Merges the given business object data into this object as a result of some sort of conflict.
        /// Contains generated logic to merge each property.
        /// No need for custom code.
        /// </summary>
        /// <param name="fromDisk">
        /// If an AlreadyExistsException or RecordModifiedException is thrown, this property
        /// specifies the conflicting data used to merge into this object.  If null, there is
        /// insufficient information to resolve the conflict and the exception should be rethrown.
        /// </param>
        /// <param name="throwIfMergeRequired">
        /// If true, throw if values for properties would be changed from their current value.  If false,
        /// assume that values should be merged into existing data and overwrite any conflicting properties
        /// given the conflict resolution specified.
        /// </param>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // Anything that is not an AccountBRInfo, including null, cannot be merged field by
            // field and raises a MergePropertyException naming no property.
            AccountBRInfo fromDiskBusObj = fromDisk as AccountBRInfo;
            if (fromDiskBusObj == null)
            {
                throw new MergePropertyException("AccountBRInfo", "none", this, null);
            }
        
            /////////////////////////////////////////////////////////
            // Merge all public properties from disk or 'fromDisk' //
            /////////////////////////////////////////////////////////
            bool modifiedCurrValSet;
            object modifiedCurrVal;
            //Merge property AcctNumber

            modifiedCurrValSet = GetOriginalFieldValue("AcctNumber", out modifiedCurrVal);
            if (modifiedCurrValSet == false)
            {
                modifiedCurrVal = AcctNumber;
            }
            // The comparison baseline is the value as originally loaded if the property was edited
            // since, otherwise the current value. If it still equals the disk value, neither side
            // changed this field relative to the other and nothing is done.
            if (object.Equals(modifiedCurrVal, fromDiskBusObj.AcctNumber) == false)
            {
                // values on disk don't match property value anymore
                if ((modifiedCurrValSet == true) &&
                    (object.Equals(AcctNumber, fromDiskBusObj.AcctNumber) == false))
                {
                    throw new MergePropertyException("AccountBRInfo", "AcctNumber", AcctNumber, fromDiskBusObj.AcctNumber);
                }
                else
                {
                    // Reached when this object did not touch the field (or already matches disk),
                    // so the disk value wins. Assigning through the property, not the DHO, goes
                    // through PrePropertySet/PostPropertySet so change tracking records it.
                    AcctNumber = fromDiskBusObj.AcctNumber;
                }
            }
            //Merge property ActAdjId

            modifiedCurrValSet = GetOriginalFieldValue("ActAdjId", out modifiedCurrVal);
            if (modifiedCurrValSet == false)
            {
                modifiedCurrVal = ActAdjId;
            }
            if (object.Equals(modifiedCurrVal, fromDiskBusObj.ActAdjId) == false)
            {
                // values on disk don't match property value anymore
                if ((modifiedCurrValSet == true) &&
                    (object.Equals(ActAdjId, fromDiskBusObj.ActAdjId) == false))
                {
                    throw new MergePropertyException("AccountBRInfo", "ActAdjId", ActAdjId, fromDiskBusObj.ActAdjId);
                }
                else
                {
                    ActAdjId = fromDiskBusObj.ActAdjId;
                }
            }
            //Merge property ActExp1Id

            modifiedCurrValSet = GetOriginalFieldValue("ActExp1Id", out modifiedCurrVal);
            if (modifiedCurrValSet == false)
            {
                modifiedCurrVal = ActExp1Id;
            }
            if (object.Equals(modifiedCurrVal, fromDiskBusObj.ActExp1Id) == false)
            {
                // values on disk don't match property value anymore
                if ((modifiedCurrValSet == true) &&
                    (object.Equals(ActExp1Id, fromDiskBusObj.ActExp1Id) == false))
                {
                    throw new MergePropertyException("AccountBRInfo", "ActExp1Id", ActExp1Id, fromDiskBusObj.ActExp1Id);
                }
                else
                {
                    ActExp1Id = fromDiskBusObj.ActExp1Id;
                }
            }
            //Merge property ActExp2Id

            modifiedCurrValSet = GetOriginalFieldValue("ActExp2Id", out modifiedCurrVal);
            if (modifiedCurrValSet == false)
            {
                modifiedCurrVal = ActExp2Id;
            }
            if (object.Equals(modifiedCurrVal, fromDiskBusObj.ActExp2Id) == false)
            {
                // values on disk don't match property value anymore
                if ((modifiedCurrValSet == true) &&
                    (object.Equals(ActExp2Id, fromDiskBusObj.ActExp2Id) == false))
                {
                    throw new MergePropertyException("AccountBRInfo", "ActExp2Id", ActExp2Id, fromDiskBusObj.ActExp2Id);
                }
                else
                {
                    ActExp2Id = fromDiskBusObj.ActExp2Id;
                }
            }
            //Merge property ActExp3Id

            modifiedCurrValSet = GetOriginalFieldValue("ActExp3Id", out modifiedCurrVal);
            if (modifiedCurrValSet == false)
            {
                modifiedCurrVal = ActExp3Id;
            }
            if (object.Equals(modifiedCurrVal, fromDiskBusObj.ActExp3Id) == false)
            {
                // values on disk don't match property value anymore
                if ((modifiedCurrValSet == true) &&
                    (object.Equals(ActExp3Id, fromDiskBusObj.ActExp3Id) == false))
                {
                    throw new MergePropertyException("AccountBRInfo", "ActExp3Id", ActExp3Id, fromDiskBusObj.ActExp3Id);
                }
                else
                {
                    ActExp3Id = fromDiskBusObj.ActExp3Id;
                }
            }
            //Merge property ActInc1Id

            modifiedCurrValSet = GetOriginalFieldValue("ActInc1Id", out modifiedCurrVal);
            if (modifiedCurrValSet == false)
            {
                modifiedCurrVal = ActInc1Id;
            }
            if (object.Equals(modifiedCurrVal, fromDiskBusObj.ActInc1Id) == false)
            {
                // values on disk don't match property value anymore
                if ((modifiedCurrValSet == true) &&
                    (object.Equals(ActInc1Id, fromDiskBusObj.ActInc1Id) == false))
                {
                    throw new MergePropertyException("AccountBRInfo", "ActInc1Id", ActInc1Id, fromDiskBusObj.ActInc1Id);
                }
                else
                {
                    ActInc1Id = fromDiskBusObj.ActInc1Id;
                }
            }
            //Merge property ActInc2Id

            modifiedCurrValSet = GetOriginalFieldValue("ActInc2Id", out modifiedCurrVal);
            if (modifiedCurrValSet == false)
            {
                modifiedCurrVal = ActInc2Id;
            }
            if (object.Equals(modifiedCurrVal, fromDiskBusObj.ActInc2Id) == false)
            {
                // values on disk don't match property value anymore
                if ((modifiedCurrValSet == true) &&
                    (object.Equals(ActInc2Id, fromDiskBusObj.ActInc2Id) == false))
                {
                    throw new MergePropertyException("AccountBRInfo", "ActInc2Id", ActInc2Id, fromDiskBusObj.ActInc2Id);
                }
                else
                {
                    ActInc2Id = fromDiskBusObj.ActInc2Id;
                }
            }
            //Merge property ActInc3Id

            modifiedCurrValSet = GetOriginalFieldValue("ActInc3Id", out modifiedCurrVal);
            if (modifiedCurrValSet == false)
            {
                modifiedCurrVal = ActInc3Id;
            }
            if (object.Equals(modifiedCurrVal, fromDiskBusObj.ActInc3Id) == false)
            {
                // values on disk don't match property value anymore
                if ((modifiedCurrValSet == true) &&
                    (object.Equals(ActInc3Id, fromDiskBusObj.ActInc3Id) == false))
                {
                    throw new MergePropertyException("AccountBRInfo", "ActInc3Id", ActInc3Id, fromDiskBusObj.ActInc3Id);
                }
                else
                {
                    ActInc3Id = fromDiskBusObj.ActInc3Id;
                }
            }
            //Merge property AdjName

            modifiedCurrValSet = GetOriginalFieldValue("AdjName", out modifiedCurrVal);
            if (modifiedCurrValSet == false)
            {
                modifiedCurrVal = AdjName;
            }
            if (object.Equals(modifiedCurrVal, fromDiskBusObj.AdjName) == false)
            {
                // values on disk don't match property value anymore
                if ((modifiedCurrValSet == true) &&
                    (object.Equals(AdjName, fromDiskBusObj.AdjName) == false))
                {
                    throw new MergePropertyException("AccountBRInfo", "AdjName", AdjName, fromDiskBusObj.AdjName);
                }
                else
                {
                    AdjName = fromDiskBusObj.AdjName;
                }
            }
            //Merge property BRDscnd

            modifiedCurrValSet = GetOriginalFieldValue("BRDscnd", out modifiedCurrVal);
            if (modifiedCurrValSet == false)
            {
                modifiedCurrVal = BRDscnd;
            }
            if (object.Equals(modifiedCurrVal, fromDiskBusObj.BRDscnd) == false)
            {
                // values on disk don't match property value anymore
                if ((modifiedCurrValSet == true) &&
                    (object.Equals(BRDscnd, fromDiskBusObj.BRDscnd) == false))
                {
                    throw new MergePropertyException("AccountBRInfo", "BRDscnd", BRDscnd, fromDiskBusObj.BRDscnd);
                }
                else
                {
                    BRDscnd = fromDiskBusObj.BRDscnd;
                }
            }
            //Merge property BRSrtBy

            modifiedCurrValSet = GetOriginalFieldValue("BRSrtBy", out modifiedCurrVal);
            if (modifiedCurrValSet == false)
            {
                modifiedCurrVal = BRSrtBy;
            }
            if (object.Equals(modifiedCurrVal, fromDiskBusObj.BRSrtBy) == false)
            {
                // values on disk don't match property value anymore
                if ((modifiedCurrValSet == true) &&
                    (object.Equals(BRSrtBy, fromDiskBusObj.BRSrtBy) == false))
                {
                    throw new MergePropertyException("AccountBRInfo", "BRSrtBy", BRSrtBy, fromDiskBusObj.BRSrtBy);
                }
                else
                {
                    BRSrtBy = fromDiskBusObj.BRSrtBy;
                }
            }
            //Merge property DptAdjId

            modifiedCurrValSet = GetOriginalFieldValue("DptAdjId", out modifiedCurrVal);
            if (modifiedCurrValSet == false)
            {
                modifiedCurrVal = DptAdjId;
            }
            if (object.Equals(modifiedCurrVal, fromDiskBusObj.DptAdjId) == false)
            {
                // values on disk don't match property value anymore
                if ((modifiedCurrValSet == true) &&
                    (object.Equals(DptAdjId, fromDiskBusObj.DptAdjId) == false))
                {
                    throw new MergePropertyException("AccountBRInfo", "DptAdjId", DptAdjId, fromDiskBusObj.DptAdjId);
                }
                else
                {
                    DptAdjId = fromDiskBusObj.DptAdjId;
                }
            }
            //Merge property DptExp1Id

            modifiedCurrValSet = GetOriginalFieldValue("DptExp1Id", out modifiedCurrVal);
            if (modifiedCurrValSet == false)
            {
                modifiedCurrVal = DptExp1Id;
            }
            if (object.Equals(modifiedCurrVal, fromDiskBusObj.DptExp1Id) == false)
            {
                // values on disk don't match property value anymore
                if ((modifiedCurrValSet == true) &&
                    (object.Equals(DptExp1Id, fromDiskBusObj.DptExp1Id) == false))
                {
                    throw new MergePropertyException("AccountBRInfo", "DptExp1Id", DptExp1Id, fromDiskBusObj.DptExp1Id);
                }
                else
                {
                    DptExp1Id = fromDiskBusObj.DptExp1Id;
                }
            }
            //Merge property DptExp2Id

            modifiedCurrValSet = GetOriginalFieldValue("DptExp2Id", out modifiedCurrVal);
            if (modifiedCurrValSet == false)
            {
                modifiedCurrVal = DptExp2Id;
            }
            if (object.Equals(modifiedCurrVal, fromDiskBusObj.DptExp2Id) == false)
            {
                // values on disk don't match property value anymore
                if ((modifiedCurrValSet == true) &&
                    (object.Equals(DptExp2Id, fromDiskBusObj.DptExp2Id) == false))
                {
                    throw new MergePropertyException("AccountBRInfo", "DptExp2Id", DptExp2Id, fromDiskBusObj.DptExp2Id);
                }
                else
                {
                    DptExp2Id = fromDiskBusObj.DptExp2Id;
                }
            }
            //Merge property DptExp3Id

            modifiedCurrValSet = GetOriginalFieldValue("DptExp3Id", out modifiedCurrVal);
            if (modifiedCurrValSet == false)
            {
                modifiedCurrVal = DptExp3Id;
            }
            if (object.Equals(modifiedCurrVal, fromDiskBusObj.DptExp3Id) == false)
            {
                // values on disk don't match property value anymore
                if ((modifiedCurrValSet == true) &&
                    (object.Equals(DptExp3Id, fromDiskBusObj.DptExp3Id) == false))
                {
                    throw new MergePropertyException("AccountBRInfo", "DptExp3Id", DptExp3Id, fromDiskBusObj.DptExp3Id);
                }
                else
                {
                    DptExp3Id = fromDiskBusObj.DptExp3Id;
                }
            }
            //Merge property DptInc1Id

            modifiedCurrValSet = GetOriginalFieldValue("DptInc1Id", out modifiedCurrVal);
            if (modifiedCurrValSet == false)
            {
                modifiedCurrVal = DptInc1Id;
            }
            if (object.Equals(modifiedCurrVal, fromDiskBusObj.DptInc1Id) == false)
            {
                // values on disk don't match property value anymore
                if ((modifiedCurrValSet == true) &&
                    (object.Equals(DptInc1Id, fromDiskBusObj.DptInc1Id) == false))
                {
                    throw new MergePropertyException("AccountBRInfo", "DptInc1Id", DptInc1Id, fromDiskBusObj.DptInc1Id);
                }
                else
                {
                    DptInc1Id = fromDiskBusObj.DptInc1Id;
                }
            }
            //Merge property DptInc2Id

            modifiedCurrValSet = GetOriginalFieldValue("DptInc2Id", out modifiedCurrVal);
            if (modifiedCurrValSet == false)
            {
                modifiedCurrVal = DptInc2Id;
            }
            if (object.Equals(modifiedCurrVal, fromDiskBusObj.DptInc2Id) == false)
            {
                // values on disk don't match property value anymore
                if ((modifiedCurrValSet == true) &&
                    (object.Equals(DptInc2Id, fromDiskBusObj.DptInc2Id) == false))
                {
                    throw new MergePropertyException("AccountBRInfo", "DptInc2Id", DptInc2Id, fromDiskBusObj.DptInc2Id);
                }
                else
                {
                    DptInc2Id = fromDiskBusObj.DptInc2Id;
                }
            }
            //Merge property DptInc3Id

            modifiedCurrValSet = GetOriginalFieldValue("DptInc3Id", out modifiedCurrVal);
            if (modifiedCurrValSet == false)
            {
                modifiedCurrVal = DptInc3Id;
            }
            if (object.Equals(modifiedCurrVal, fromDiskBusObj.DptInc3Id) == false)
            {
                // values on disk don't match property value anymore
                if ((modifiedCurrValSet == true) &&
                    (object.Equals(DptInc3Id, fromDiskBusObj.DptInc3Id) == false))
                {
                    throw new MergePropertyException("AccountBRInfo", "DptInc3Id", DptInc3Id, fromDiskBusObj.DptInc3Id);
                }
                else
                {
                    DptInc3Id = fromDiskBusObj.DptInc3Id;
                }
            }
            //Merge property Exp1Name

            modifiedCurrValSet = GetOriginalFieldValue("Exp1Name", out modifiedCurrVal);
            if (modifiedCurrValSet == false)
            {
                modifiedCurrVal = Exp1Name;
            }
            if (object.Equals(modifiedCurrVal, fromDiskBusObj.Exp1Name) == false)
            {
                // values on disk don't match property value anymore
                if ((modifiedCurrValSet == true) &&
                    (object.Equals(Exp1Name, fromDiskBusObj.Exp1Name) == false))
                {
                    throw new MergePropertyException("AccountBRInfo", "Exp1Name", Exp1Name, fromDiskBusObj.Exp1Name);
                }
                else
                {
                    Exp1Name = fromDiskBusObj.Exp1Name;
                }
            }
            //Merge property Exp2Name

            modifiedCurrValSet = GetOriginalFieldValue("Exp2Name", out modifiedCurrVal);
            if (modifiedCurrValSet == false)
            {
                modifiedCurrVal = Exp2Name;
            }
            if (object.Equals(modifiedCurrVal, fromDiskBusObj.Exp2Name) == false)
            {
                // values on disk don't match property value anymore
                if ((modifiedCurrValSet == true) &&
                    (object.Equals(Exp2Name, fromDiskBusObj.Exp2Name) == false))
                {
                    throw new MergePropertyException("AccountBRInfo", "Exp2Name", Exp2Name, fromDiskBusObj.Exp2Name);
                }
                else
                {
                    Exp2Name = fromDiskBusObj.Exp2Name;
                }
            }
            //Merge property Exp3Name

            modifiedCurrValSet = GetOriginalFieldValue("Exp3Name", out modifiedCurrVal);
            if (modifiedCurrValSet == false)
            {
                modifiedCurrVal = Exp3Name;
            }
            if (object.Equals(modifiedCurrVal, fromDiskBusObj.Exp3Name) == false)
            {
                // values on disk don't match property value anymore
                if ((modifiedCurrValSet == true) &&
                    (object.Equals(Exp3Name, fromDiskBusObj.Exp3Name) == false))
                {
                    throw new MergePropertyException("AccountBRInfo", "Exp3Name", Exp3Name, fromDiskBusObj.Exp3Name);
                }
                else
                {
                    Exp3Name = fromDiskBusObj.Exp3Name;
                }
            }
            //Merge property Inc1Name

            modifiedCurrValSet = GetOriginalFieldValue("Inc1Name", out modifiedCurrVal);
            if (modifiedCurrValSet == false)
            {
                modifiedCurrVal = Inc1Name;
            }
            if (object.Equals(modifiedCurrVal, fromDiskBusObj.Inc1Name) == false)
            {
                // values on disk don't match property value anymore
                if ((modifiedCurrValSet == true) &&
                    (object.Equals(Inc1Name, fromDiskBusObj.Inc1Name) == false))
                {
                    throw new MergePropertyException("AccountBRInfo", "Inc1Name", Inc1Name, fromDiskBusObj.Inc1Name);
                }
                else
                {
                    Inc1Name = fromDiskBusObj.Inc1Name;
                }
            }
            //Merge property Inc2Name

            modifiedCurrValSet = GetOriginalFieldValue("Inc2Name", out modifiedCurrVal);
            if (modifiedCurrValSet == false)
            {
                modifiedCurrVal = Inc2Name;
            }
            if (object.Equals(modifiedCurrVal, fromDiskBusObj.Inc2Name) == false)
            {
                // values on disk don't match property value anymore
                if ((modifiedCurrValSet == true) &&
                    (object.Equals(Inc2Name, fromDiskBusObj.Inc2Name) == false))
                {
                    throw new MergePropertyException("AccountBRInfo", "Inc2Name", Inc2Name, fromDiskBusObj.Inc2Name);
                }
                else
                {
                    Inc2Name = fromDiskBusObj.Inc2Name;
                }
            }
            //Merge property Inc3Name

            modifiedCurrValSet = GetOriginalFieldValue("Inc3Name", out modifiedCurrVal);
            if (modifiedCurrValSet == false)
            {
                modifiedCurrVal = Inc3Name;
            }
            if (object.Equals(modifiedCurrVal, fromDiskBusObj.Inc3Name) == false)
            {
                // values on disk don't match property value anymore
                if ((modifiedCurrValSet == true) &&
                    (object.Equals(Inc3Name, fromDiskBusObj.Inc3Name) == false))
                {
                    throw new MergePropertyException("AccountBRInfo", "Inc3Name", Inc3Name, fromDiskBusObj.Inc3Name);
                }
                else
                {
                    Inc3Name = fromDiskBusObj.Inc3Name;
                }
            }
            //Merge property OStdDsc

            modifiedCurrValSet = GetOriginalFieldValue("OStdDsc", out modifiedCurrVal);
            if (modifiedCurrValSet == false)
            {
                modifiedCurrVal = OStdDsc;
            }
            if (object.Equals(modifiedCurrVal, fromDiskBusObj.OStdDsc) == false)
            {
                // values on disk don't match property value anymore
                if ((modifiedCurrValSet == true) &&
                    (object.Equals(OStdDsc, fromDiskBusObj.OStdDsc) == false))
                {
                    throw new MergePropertyException("AccountBRInfo", "OStdDsc", OStdDsc, fromDiskBusObj.OStdDsc);
                }
                else
                {
                    OStdDsc = fromDiskBusObj.OStdDsc;
                }
            }
            //Merge property OStdSrt

            modifiedCurrValSet = GetOriginalFieldValue("OStdSrt", out modifiedCurrVal);
            if (modifiedCurrValSet == false)
            {
                modifiedCurrVal = OStdSrt;
            }
            if (object.Equals(modifiedCurrVal, fromDiskBusObj.OStdSrt) == false)
            {
                // values on disk don't match property value anymore
                if ((modifiedCurrValSet == true) &&
                    (object.Equals(OStdSrt, fromDiskBusObj.OStdSrt) == false))
                {
                    throw new MergePropertyException("AccountBRInfo", "OStdSrt", OStdSrt, fromDiskBusObj.OStdSrt);
                }
                else
                {
                    OStdSrt = fromDiskBusObj.OStdSrt;
                }
            }


            // Runs after every generated property merge so any extra merging sees the already
            // merged values; a MergePropertyException above skips it.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        /// <summary>
        /// Creates a new instance of the entity based on the configuration of the current entity
        /// </summary>
        protected override Entity NewBasedOnCurrent()
        {
            // Builds a fresh entity and reloads it from the database under this entity's key, so
            // unsaved edits on this instance are not carried over.
            AccountBRInfo newEntity = new AccountBRInfo();
            // LoadByKey is private, but the call is allowed because newEntity is of the same
            // class.
            newEntity.LoadByKey(DHO.Key);
            return newEntity;
        }
        #endregion
        #region Load, Delete, Save methods

        /// <summary>
        /// Loads the object instance by key provided.
        /// </summary>
        /// <param name="keyInfo">The key to use to load.</param> 
        private void LoadByKey(KeyInfoBase keyInfo)
        {
            Load(keyInfo);
        }

        #region Delete methods


        #region DeleteAll

        /// <summary>
        /// Implements a better DeleteAll that performs the deletion in-line without
        /// having to load each instance.
        /// </summary>
        /// <returns>The number of items deleted</returns>
        public static int DeleteAll()
        {
            int numDeleted = 0;
            try
            {
                numDeleted = AccountBRInfoDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbx)
            {
                // Inside a transaction the database error is rethrown so the caller's transaction
                // can roll back; outside one it is handed to the domain handler and the default 0
                // is returned.
                if (SimplySystem.Instance.TransactionManager.InTransaction == true)
                    throw;
                global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbx);
            }
            return numDeleted;
        }
        #endregion

        #region Count

        /// <summary>
        /// Implements a better count that performs the count in-line without
        /// having to make a large collection to do the counting
        /// </summary>
        /// <returns>The Count of items</returns>
        public static long CountAll()
        {
            long numCount = 0;
            try
            {
                numCount = AccountBRInfoDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbx)
            {
                // Same rule as DeleteAll: rethrow inside a transaction, otherwise report and
                // return 0.
                if (SimplySystem.Instance.TransactionManager.InTransaction == true)
                    throw;
                global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbx);
            }
            return numCount;
        }
        #endregion

        #region DoesAnyExist

        /// <summary>
        /// Implements is any exists by performing the check in-line without
        /// having to make a large collection to do the counting
        /// </summary>
        /// <returns>True if any record exists</returns>
        public static bool DoesAnyExist()
        {
            bool recordsExist = false;
            try
            {
                recordsExist = AccountBRInfoDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbx)
            {
                // Same rule as DeleteAll: rethrow inside a transaction, otherwise report and
                // return false, so a false result can also mean the check failed.
                if (SimplySystem.Instance.TransactionManager.InTransaction == true)
                    throw;
                global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbx);
            }
            return recordsExist;
        }
        #endregion

        /// <summary>
        /// Deletes the object instance from the database where the key provided matches
        /// </summary>
        /// <param name="acctNumber">The field to delete 'where'.</param> 
        public static void Delete(AcctNum acctNumber)
        {
            try
            {
                // Deletes by key without loading the entity first; the key is the integer account
                // id, the same one Load uses.
                AccountBRInfoDLO.Instance.DeleteKeys(new KeyInfoBase[1] { new KeyInfo<int>(acctNumber.AcctNumAsID) }, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbx)
            {
                // Same rule as DeleteAll: rethrow inside a transaction, otherwise report and
                // swallow the error.
                if (SimplySystem.Instance.TransactionManager.InTransaction == true)
                    throw;
                global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbx);
            }
        }
        #endregion
        #region Load methods

        /// <summary>
        /// Loads the object instance by key provided. Returns false if it is not found.
        /// </summary>
        /// <param name="acctNumber">The key to use to load.</param> 
        public bool Load(AcctNum acctNumber)
        {
            // TryLoad reports a missing record as false rather than throwing. PostPropertySet with
            // an empty name is called only after a successful load, to signal a change across all
            // properties.
            bool ret = TryLoad(new KeyInfo<int>(acctNumber.AcctNumAsID));
            if (ret == true)
            {
                PostPropertySet("", null);
            }
            return ret;
        }

        /// <summary>
        /// Only used in special cases for advanced customer filters to load an existance entity
        /// </summary>
        public void LoadExists(AcctNum acctNumber)
        {
            // Uses the base Load by key, unlike Load(AcctNum) which goes through TryLoad, and
            // raises the all-properties notification whether or not a record was found.
            Load(new KeyInfo<int>(acctNumber.AcctNumAsID));
            //Load its the same, for now, but just makes it "better defined"
            PostPropertySet("", null);
        }
        /// <summary>
        /// Determines if a particular entity exists or not, without loading it up
        /// </summary>
        /// <param name="acctNumber">The key to pass. </param >
        public static bool DoesExist(AcctNum acctNumber)
        {
            bool doesExist = false;
            try
            {
                doesExist = Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.DoesEntityExist(new KeyInfo<int>(acctNumber.AcctNumAsID), AccountBRInfoDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbx)
            {
                // Same rule as DeleteAll: rethrow inside a transaction, otherwise report and
                // return false, which is indistinguishable from "does not exist".
                if (SimplySystem.Instance.TransactionManager.InTransaction == true)
                    throw;
                global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbx);
            }
            return doesExist;
        }
        /// <summary>
        /// Deletes the object instance from the database where the key provided matches
        /// </summary>
        /// <param name="filter">The field(s) to delete 'where'.</param> 
        public static void Delete(EntityFilter filter)
        {
            try
            {
                AccountBRInfoDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbx)
            {
                // Same rule as DeleteAll: rethrow inside a transaction, otherwise report and
                // swallow the error.
                if (SimplySystem.Instance.TransactionManager.InTransaction == true)
                    throw;
                global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(dbx);
            }
        }
        #endregion
        #region event handler support

        /// <summary>
        /// Event raised after entity is saved
        /// </summary>
        public static event SavedEventHandler AccountBRInfoSaved
        {
            // The handler is registered against the type, not an instance, so it fires for saves
            // of every AccountBRInfo until it is removed.
            add { AddStaticSavedEventHandler(value, typeof(AccountBRInfo)); }
            remove { RemoveStaticSavedEventHandler(value, typeof(AccountBRInfo)); }
        }
        /// <summary>
        /// Event raised after an entity is deleted
        /// </summary>
        public static event DeletedEventHandler AccountBRInfoDeleted
        {
            // As with AccountBRInfoSaved, this is a type-wide handler that must be removed
            // explicitly.
            add { AddStaticDeletedEventHandler(value, typeof(AccountBRInfo)); }
            remove { RemoveStaticDeletedEventHandler(value, typeof(AccountBRInfo)); }
        }

        #endregion
        #endregion

        /// <summary>
        /// Method to get the IAcctNum for this class based no the BR ID
        /// </summary>
        public IAcctNum GetAccountNumByBRID(short id)
        {
            // Each id pairs an account id with its department id; the pairs must stay the same as
            // in SetAccountNumByBRID so a value read back matches the value written.
            switch (id)
            {
                case BR_INTEG_INC1:
                    return VersionFactoryDomainData.Instance.CreateAccountNum(ActInc1Id, DptInc1Id);
                case BR_INTEG_INC2:
                    return VersionFactoryDomainData.Instance.CreateAccountNum(ActInc2Id, DptInc2Id);
                case BR_INTEG_INC3:
                    return VersionFactoryDomainData.Instance.CreateAccountNum(ActInc3Id, DptInc3Id);
                case BR_INTEG_EXP1:
                    return VersionFactoryDomainData.Instance.CreateAccountNum(ActExp1Id, DptExp1Id);
                case BR_INTEG_EXP2:
                    return VersionFactoryDomainData.Instance.CreateAccountNum(ActExp2Id, DptExp2Id);
                case BR_INTEG_EXP3:
                    return VersionFactoryDomainData.Instance.CreateAccountNum(ActExp3Id, DptExp3Id);
                case BR_INTEG_ADJUST:
                    return VersionFactoryDomainData.Instance.CreateAccountNum(ActAdjId, DptAdjId);
            }
            // Any id outside 0 to 6 throws; valid ids are 0 to TOTALBR-1.
            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Method to set the AccountNumber value if's selected as per BR id
        /// </summary>
        public void SetSelectedAccountByBRID(IListItem selected, short id)
        {
            // A null selection clears the slot by storing an empty AcctNum instead of leaving the
            // previous account in place.
            if (selected != null)
            {
                // The cast throws InvalidCastException if the list item does not implement
                // IAcctListItem.
                SetAccountNumByBRID(((IAcctListItem)selected).IAcctNum, id);
                return;
            }
            // The cast with as never yields null here only if AcctNum implements IAcctNum;
            // otherwise SetAccountNumByBRID would receive null.
            SetAccountNumByBRID(new AcctNum(), id);
        }

        /// <summary>
        /// Method to set the AccountNumber value if's selected as per BR id
        /// </summary>
        public void SetAccountNumByBRID(IAcctNum acctNum, short id)
        {
            switch (id)
            {
                case BR_INTEG_INC1:
                    // Writes the account and the department as two separate tracked property
                    // changes, so listeners can see the account changed while the department is
                    // still the old one.
                    ActInc1Id = acctNum.AcctNumAsID;
                    DptInc1Id = AcctNum.GetDepartmentID(acctNum);
                    return;
                case BR_INTEG_INC2:
                    ActInc2Id = acctNum.AcctNumAsID;
                    DptInc2Id = AcctNum.GetDepartmentID(acctNum);
                    return;
                case BR_INTEG_INC3:
                    ActInc3Id = acctNum.AcctNumAsID;
                    DptInc3Id = AcctNum.GetDepartmentID(acctNum);
                    return;
                case BR_INTEG_EXP1:
                    ActExp1Id = acctNum.AcctNumAsID;
                    DptExp1Id = AcctNum.GetDepartmentID(acctNum);
                    return;
                case BR_INTEG_EXP2:
                    ActExp2Id = acctNum.AcctNumAsID;
                    DptExp2Id = AcctNum.GetDepartmentID(acctNum);
                    return;
                case BR_INTEG_EXP3:
                    ActExp3Id = acctNum.AcctNumAsID;
                    DptExp3Id = AcctNum.GetDepartmentID(acctNum);
                    return;
                case BR_INTEG_ADJUST:
                    ActAdjId = acctNum.AcctNumAsID;
                    DptAdjId = AcctNum.GetDepartmentID(acctNum);
                    return;
            }
            // An unknown id throws after nothing has been assigned, so the entity is left
            // unchanged.
            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Method to retrieve the Account Name selected based on the BR ID
        /// </summary>
        public string GetNameByBRID(short id)
        {
            switch (id)
            {
                case BR_INTEG_INC1:
                    return Inc1Name;
                case BR_INTEG_INC2:
                    return Inc2Name;
                case BR_INTEG_INC3:
                    return Inc3Name;
                case BR_INTEG_EXP1:
                    return Exp1Name;
                case BR_INTEG_EXP2:
                    return Exp2Name;
                case BR_INTEG_EXP3:
                    return Exp3Name;
                case BR_INTEG_ADJUST:
                    return AdjName;
            }
            // Valid ids are 0 to TOTALBR-1; anything else throws.
            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Method to Set the Account Name string based on the BR ID
        /// </summary>
        public void SetNameByBRID(string name, short id)
        {
            switch (id)
            {
                case BR_INTEG_INC1:
                    Inc1Name = name;
                    return;
                case BR_INTEG_INC2:
                    Inc2Name = name;
                    return;
                case BR_INTEG_INC3:
                    Inc3Name = name;
                    return;
                case BR_INTEG_EXP1:
                    Exp1Name = name;
                    return;
                case BR_INTEG_EXP2:
                    Exp2Name = name;
                    return;
                case BR_INTEG_EXP3:
                    Exp3Name = name;
                    return;
                case BR_INTEG_ADJUST:
                    AdjName = name;
                    return;
            }
            // An unknown id throws without changing any name; the length limit is not checked
            // here.
            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Method called only to read initial names from the language file
        /// </summary>
        public void Initialize()
        {
            // Seven codes, one per BR id, in the same order as the BR_INTEG_* constants; the count
            // must equal TOTALBR or the loop below will index past the end.
            string[] textCodes = { "BRDEFINCOME1", "BRDEFINCOME2", "BRDEFINCOME3", "BRDEFEXPENSE1", "BRDEFEXPENSE2", "BRDEFEXPENSE3", "BRADJUST" };
            // Loops ids 0 to TOTALBR-1 and uses each id as an index into textCodes, so the array
            // order must match the BR_INTEG_* values (income 1-3 = 0-2, expense 1-3 = 3-5, adjust
            // = 6). Adding an id means raising TOTALBR and appending a text code in the same
            // position, or SetNameByBRID will throw or names will land on the wrong slot.
            for (short i = 0; i < TOTALBR; i++) SetNameByBRID(SimplyLanguage.Instance.GetString("Brec", textCodes[i]), i);
        }

        #region constants
        /// <summary>
        /// Max Length of the names
        /// </summary>
        public const short BR_INTEG_NAME_MAXLENGTH = 25;

        /// <summary>
        /// constant to index the BR Name to be retrieved
        /// </summary>
        public const short BR_INTEG_INC1 = 0;
        /// <summary>
        /// constant to index the BR Name to be retrieved
        /// </summary>
        public const short BR_INTEG_INC2 = 1;
        /// <summary>
        /// constant to index the BR Name to be retrieved
        /// </summary>
        public const short BR_INTEG_INC3 = 2;
        /// <summary>
        /// constant to index the BR Name to be retrieved
        /// </summary>
        public const short BR_INTEG_EXP1 = 3;
        /// <summary>
        /// constant to index the BR Name to be retrieved
        /// </summary>
        public const short BR_INTEG_EXP2 = 4;
        /// <summary>
        /// constant to index the BR Name to be retrieved
        /// </summary>
        public const short BR_INTEG_EXP3 = 5;
        /// <summary>
        /// constant to index the BR Name to be retrieved
        /// </summary>
        public const short BR_INTEG_ADJUST = 6;
        /// <summary>
        /// constant number of total accounts that can be set by BR id
        /// </summary>
        public const short TOTALBR = 7;
        #endregion
    }
    #endregion
}
