using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataAccess;
using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    ///     Business object class providing the consumer facet for recurring purchase etnry line entity
    /// </summary>
    public class RcEntryPurLine : RcEntryBase
    {
        //============ INTERNAL FIELD LENGTH PROPERTIES ============
        public const int LENGTH_PART_CODE = 52;
        /// <summary>
        /// Must match the Units column width. The length attribute on Units validates against it.
        /// </summary>
        public const int LENGTH_UNITS = 15;
        /// <summary>
        /// Must match the Desc column width. The length attribute on Desc validates against it.
        /// </summary>
        public const int LENGTH_DESC = 255;
        #region Constructors

        /// <summary>
        ///     Data-centric constructor used by framework only to create new instances
        /// </summary>
        public RcEntryPurLine()
        {
            // Set this parent's child merge rule to fail merge if both sides containe child with same ids
            MergeRule = TableMergeRule.None;
        }

        /// <summary>
        ///     Data-centric constructor used by framework only to create new instances.
        /// </summary>
        /// <param name="parent">Parent object (ITracksChangesParent) to assign.</param>
        /// <param name="parentPropertyName">Parent's property name under/to which child is being added. This information is used to track changes to child objects.</param>
        public RcEntryPurLine(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            // Set this parent's child merge rule to fail merge if both sides containe child with same ids
            MergeRule = TableMergeRule.None;
        }

        /// <summary>
        ///     Data-centric constructor used by framework only to create new instances
        /// </summary>
        /// <param name="parent">Parent object (ITracksChangesParent) to assign</param>
        /// <param name="parentPropertyName">Parent's property name under/to which child is being added. This information is used to track changes to child objects.</param>
        /// <param name="dho">Data holder object, if we are creating this object out of an existing row in database</param>
        public RcEntryPurLine(ITracksChanges parent, string parentPropertyName, RcEntryPurLineDHO dho)
            : base(parent, parentPropertyName)
        {
            // The holder is attached before the merge rule is set, so the instance starts with the
            // row's values rather than defaults.
            SetDHO(dho);
            // Set this parent's child merge rule to fail merge if both sides containe child with same ids
            MergeRule = TableMergeRule.None;
        }

        /// <summary>
        ///     Business-centric constructor used by consumer developer to create new instance of this class and initialize key properties
        /// </summary>
        public RcEntryPurLine(int rCPurId, short lineNum)
        {
            // The keys are written directly to the holder, bypassing the setters. Constructing
            // with keys therefore records no property changes.
            MyDHO.RCPurId = rCPurId;
            MyDHO.LineNum = lineNum;
            // Set this parent's child merge rule to fail merge if both sides containe child with same ids
            MergeRule = TableMergeRule.None;
        }

        #endregion

        #region Internal Properties

        /// <summary>
        ///     Gets the data holder object for this class
        /// </summary>
        protected RcEntryPurLineDHO MyDHO
        {
            [DebuggerStepThrough]
            get
            {
                // Fails with InvalidCastException if the base holds a holder of another type.
                // CreateDHO and SetDHO supply only RcEntryPurLineDHO here.
                return (RcEntryPurLineDHO) DHO;
            }
        }

        /// <summary>
        ///     Expose the key info wrapper as a property
        /// </summary>
        public KeyInfo<KeyInfoWrapper.RCPurLKey> Key
        {
            [DebuggerStepThrough]
            get
            {
                // The holder's key is cast to the two-part key type. It reflects whatever the
                // holder tracks, which setting RCPurId or LineNum may change.
                return (KeyInfo<KeyInfoWrapper.RCPurLKey>) MyDHO.Key;
            }
        }


        /// <summary>
        /// All static and instance data access in this class uses the same singleton data layer
        /// object.
        /// </summary>
        protected override EntityDLO DLO
        {
            get
            {
                // Fetch the specific DLO used for code re-use       
                return RcEntryPurLineDLO.Instance;
            }
        }

        #endregion

        #region Public Properties

        /// <summary>			
        ///     Gets or sets the value for the RCPurId property.
        /// </summary>
        public virtual int RCPurId
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.RCPurId;
            }
            set
            {
                // The setter does nothing when the value is unchanged, so no change is recorded
                // and no notification fires. PostPropertySet sits in finally so the post
                // notification pairs with the pre one even if the assignment throws.
                if (RCPurId != value)
                {
                    // The old value is read before assignment so listeners receive both old and
                    // new.
                    PrePropertySet("RCPurId", RCPurId, value);
                    try
                    {
                        // Call the actual set method (can be virtual)
                        MyDHO.RCPurId = value;
                    }
                    finally
                    {
                        PostPropertySet("RCPurId", value);
                    }
                }
            }
        }

        /// <summary>			
        ///     Gets or sets the value for the LineNum property.
        /// </summary>
        public virtual short LineNum
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.LineNum;
            }
            set
            {
                // LineNum is part of the key. Changing it on a loaded instance alters which row a
                // later save or reload addresses.
                if (LineNum != value)
                {
                    PrePropertySet("LineNum", LineNum, value);
                    try
                    {
                        // Call the actual set method (can be virtual)
                        MyDHO.LineNum = value;
                    }
                    finally
                    {
                        PostPropertySet("LineNum", value);
                    }
                }
            }
        }

        /// <summary>			
        ///     Gets or sets the value for the InventId property.
        /// </summary>
        public virtual int InventId
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.InventId;
            }
            set
            {
                if (InventId != value)
                {
                    PrePropertySet("InventId", InventId, value);
                    try
                    {
                        // Call the actual set method (can be virtual)
                        MyDHO.InventId = value;
                    }
                    finally
                    {
                        PostPropertySet("InventId", value);
                    }
                }
            }
        }

        /// <summary>			
        ///     Gets or sets the value for the Quantity property.
        /// </summary>
        public virtual double Quantity
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.Quantity;
            }
            set
            {
                // For doubles the != test treats NaN as unequal to itself. Assigning NaN over NaN
                // therefore raises the notifications every time.
                if (Quantity != value)
                {
                    PrePropertySet("Quantity", Quantity, value);
                    try
                    {
                        // Call the actual set method (can be virtual)
                        MyDHO.Quantity = value;
                    }
                    finally
                    {
                        PostPropertySet("Quantity", value);
                    }
                }
            }
        }

        /// <summary>			
        ///     Gets or sets the value for the Ordered property.
        /// </summary>
        public virtual double Ordered
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.Ordered;
            }
            set
            {
                if (Ordered != value)
                {
                    PrePropertySet("Ordered", Ordered, value);
                    try
                    {
                        // Call the actual set method (can be virtual)
                        MyDHO.Ordered = value;
                    }
                    finally
                    {
                        PostPropertySet("Ordered", value);
                    }
                }
            }
        }

        /// <summary>			
        ///     Gets or sets the value for the Remaining property.
        /// </summary>
        public virtual double Remaining
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.Remaining;
            }
            set
            {
                if (Remaining != value)
                {
                    PrePropertySet("Remaining", Remaining, value);
                    try
                    {
                        // Call the actual set method (can be virtual)
                        MyDHO.Remaining = value;
                    }
                    finally
                    {
                        PostPropertySet("Remaining", value);
                    }
                }
            }
        }

        /// <summary>			
        ///     Gets or sets the value for the Price property.
        /// </summary>
        public virtual double Price
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.Price;
            }
            set
            {
                if (Price != value)
                {
                    PrePropertySet("Price", Price, value);
                    try
                    {
                        // Call the actual set method (can be virtual)
                        MyDHO.Price = value;
                    }
                    finally
                    {
                        PostPropertySet("Price", value);
                    }
                }
            }
        }

        /// <summary>			
        ///     Gets or sets the value for the Amount property.
        /// </summary>
        public virtual double Amount
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.Amount;
            }
            set
            {
                if (Amount != value)
                {
                    PrePropertySet("Amount", Amount, value);
                    try
                    {
                        // Call the actual set method (can be virtual)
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
        ///     Gets or sets the value for the AcctId property.
        /// </summary>
        public virtual int AcctId
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.AcctId;
            }
            set
            {
                if (AcctId != value)
                {
                    PrePropertySet("AcctId", AcctId, value);
                    try
                    {
                        // Call the actual set method (can be virtual)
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
        ///     Gets or sets the value for the InvItem property.
        /// </summary>
        public virtual bool InvItem
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.InvItem;
            }
            set
            {
                if (InvItem != value)
                {
                    PrePropertySet("InvItem", InvItem, value);
                    try
                    {
                        // Call the actual set method (can be virtual)
                        MyDHO.InvItem = value;
                    }
                    finally
                    {
                        PostPropertySet("InvItem", value);
                    }
                }
            }
        }

        /// <summary>			
        ///     Gets or sets the value for the PriceDef property.
        /// </summary>
        public virtual bool PriceDef
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.PriceDef;
            }
            set
            {
                if (PriceDef != value)
                {
                    PrePropertySet("PriceDef", PriceDef, value);
                    try
                    {
                        // Call the actual set method (can be virtual)
                        MyDHO.PriceDef = value;
                    }
                    finally
                    {
                        PostPropertySet("PriceDef", value);
                    }
                }
            }
        }

        /// <summary>			
        ///     Gets or sets the value for the UnitDef property.
        /// </summary>
        public virtual bool UnitDef
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.UnitDef;
            }
            set
            {
                if (UnitDef != value)
                {
                    PrePropertySet("UnitDef", UnitDef, value);
                    try
                    {
                        // Call the actual set method (can be virtual)
                        MyDHO.UnitDef = value;
                    }
                    finally
                    {
                        PostPropertySet("UnitDef", value);
                    }
                }
            }
        }

        /// <summary>			
        ///     Gets or sets the value for the DescDef property.
        /// </summary>
        public virtual bool DescDef
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.DescDef;
            }
            set
            {
                if (DescDef != value)
                {
                    PrePropertySet("DescDef", DescDef, value);
                    try
                    {
                        // Call the actual set method (can be virtual)
                        MyDHO.DescDef = value;
                    }
                    finally
                    {
                        PostPropertySet("DescDef", value);
                    }
                }
            }
        }

        /// <summary>			
        ///     Gets or sets the value for the Service property.
        /// </summary>
        public virtual bool Service
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.Service;
            }
            set
            {
                if (Service != value)
                {
                    PrePropertySet("Service", Service, value);
                    try
                    {
                        // Call the actual set method (can be virtual)
                        MyDHO.Service = value;
                    }
                    finally
                    {
                        PostPropertySet("Service", value);
                    }
                }
            }
        }

        /// <summary>			
        ///     Gets or sets the value for the PartCode property.
        /// </summary>
        [ValidateStringLength(MaxLength = LENGTH_PART_CODE)]
        public virtual string PartCode
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.PartCode;
            }
            set
            {
                // String comparison is ordinal, so a case-only change counts as a change. The
                // length limit is enforced by the attribute's validation, not here.
                if (PartCode != value)
                {
                    PrePropertySet("PartCode", PartCode, value);
                    try
                    {
                        // Call the actual set method (can be virtual)
                        MyDHO.PartCode = value;
                    }
                    finally
                    {
                        PostPropertySet("PartCode", value);
                    }
                }
            }
        }

        /// <summary>			
        ///     Gets or sets the value for the UnitType property.
        /// </summary>
        public virtual short UnitType
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.UnitType;
            }
            set
            {
                if (UnitType != value)
                {
                    PrePropertySet("UnitType", UnitType, value);
                    try
                    {
                        // Call the actual set method (can be virtual)
                        MyDHO.UnitType = value;
                    }
                    finally
                    {
                        PostPropertySet("UnitType", value);
                    }
                }
            }
        }

        /// <summary>			
        ///     Gets or sets the value for the UnitRel property.
        /// </summary>
        public virtual double UnitRel
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.UnitRel;
            }
            set
            {
                if (UnitRel != value)
                {
                    PrePropertySet("UnitRel", UnitRel, value);
                    try
                    {
                        // Call the actual set method (can be virtual)
                        MyDHO.UnitRel = value;
                    }
                    finally
                    {
                        PostPropertySet("UnitRel", value);
                    }
                }
            }
        }

        /// <summary>			
        ///     Gets or sets the value for the Units property.
        /// </summary>
        [ValidateStringLength(MaxLength = LENGTH_UNITS)]
        public virtual string Units
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.Units;
            }
            set
            {
                // Same rules as PartCode, with the limit LENGTH_UNITS.
                if (Units != value)
                {
                    PrePropertySet("Units", Units, value);
                    try
                    {
                        // Call the actual set method (can be virtual)
                        MyDHO.Units = value;
                    }
                    finally
                    {
                        PostPropertySet("Units", value);
                    }
                }
            }
        }

        /// <summary>			
        ///     Gets or sets the value for the Desc property.
        /// </summary>
        [ValidateStringLength(MaxLength = LENGTH_DESC)]
        public virtual string Desc
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.Desc;
            }
            set
            {
                // Same rules as PartCode, with the limit LENGTH_DESC.
                if (Desc != value)
                {
                    PrePropertySet("Desc", Desc, value);
                    try
                    {
                        // Call the actual set method (can be virtual)
                        MyDHO.Desc = value;
                    }
                    finally
                    {
                        PostPropertySet("Desc", value);
                    }
                }
            }
        }

        /// <summary>			
        ///     Gets or sets the value for the TaxAmt property.
        /// </summary>
        public virtual double TaxAmt
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.TaxAmt;
            }
            set
            {
                if (TaxAmt != value)
                {
                    PrePropertySet("TaxAmt", TaxAmt, value);
                    try
                    {
                        // Call the actual set method (can be virtual)
                        MyDHO.TaxAmt = value;
                    }
                    finally
                    {
                        PostPropertySet("TaxAmt", value);
                    }
                }
            }
        }

        /// <summary>			
        ///     Gets or sets the value for the TaxCode property.
        /// </summary>
        public virtual int TaxCode
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.TaxCode;
            }
            set
            {
                if (TaxCode != value)
                {
                    PrePropertySet("TaxCode", TaxCode, value);
                    try
                    {
                        // Call the actual set method (can be virtual)
                        MyDHO.TaxCode = value;
                    }
                    finally
                    {
                        PostPropertySet("TaxCode", value);
                    }
                }
            }
        }

        /// <summary>			
        ///     Gets or sets the value for the Freight property.
        /// </summary>
        public virtual bool Freight
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.Freight;
            }
            set
            {
                if (Freight != value)
                {
                    PrePropertySet("Freight", Freight, value);
                    try
                    {
                        // Call the actual set method (can be virtual)
                        MyDHO.Freight = value;
                    }
                    finally
                    {
                        PostPropertySet("Freight", value);
                    }
                }
            }
        }

        /// <summary>			
        ///     Gets or sets the value for the DutyPer property.
        /// </summary>
        public virtual double DutyPer
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.DutyPer;
            }
            set
            {
                if (DutyPer != value)
                {
                    PrePropertySet("DutyPer", DutyPer, value);
                    try
                    {
                        // Call the actual set method (can be virtual)
                        MyDHO.DutyPer = value;
                    }
                    finally
                    {
                        PostPropertySet("DutyPer", value);
                    }
                }
            }
        }

        /// <summary>			
        ///     Gets or sets the value for the DutyAmt property.
        /// </summary>
        public virtual double DutyAmt
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.DutyAmt;
            }
            set
            {
                if (DutyAmt != value)
                {
                    PrePropertySet("DutyAmt", DutyAmt, value);
                    try
                    {
                        // Call the actual set method (can be virtual)
                        MyDHO.DutyAmt = value;
                    }
                    finally
                    {
                        PostPropertySet("DutyAmt", value);
                    }
                }
            }
        }

        /// <summary>			
        ///     Gets or sets the value for the AcctDptId property.
        /// </summary>
        public virtual int AcctDptId
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.AcctDptId;
            }
            set
            {
                if (AcctDptId != value)
                {
                    PrePropertySet("AcctDptId", AcctDptId, value);
                    try
                    {
                        // Call the actual set method (can be virtual)
                        MyDHO.AcctDptId = value;
                    }
                    finally
                    {
                        PostPropertySet("AcctDptId", value);
                    }
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        ///     Lock the table and retrieve a new PID for this entity
        /// </summary>
        /// <returns></returns>
        public override int LockNextPID()
        {
            // Locking and allocation use the global operation, so the lock belongs to whatever
            // transaction that operation is in.
            return RcEntryPurLineDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        ///     Gets the next available PID for this entity
        /// </summary>
        /// <returns></returns>
        public override int GetNextPID()
        {
            // This reads the next id without the lock taken by LockNextPID. Two callers can get
            // the same value.
            return RcEntryPurLineDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override bool IsStatusChanged()
        {
            // The result comes from the table through the global operation, not from this
            // instance's own fields.
            return RcEntryPurLineDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        ///     Create a new, fully independent instance of this class
        /// </summary>
        /// <returns>newly created independent instance of this class</returns> 
        public override SimplyEntity CreateInstance()
        {
            // Returns a fresh, parentless instance with default key values. Nothing from this
            // instance is copied.
            return new RcEntryPurLine();
        }

        /// <summary>
        ///     Creates a new DHO and sets it up for use with this entity.
        /// </summary>
        /// <returns></returns>
        protected override EntityDHO CreateDHO()
        {
            // Each entity owns its own holder. Returning a shared holder would let two entities
            // overwrite each other's fields.
            return new RcEntryPurLineDHO();
        }

        /// <summary>
        ///     Instance method to load the current instance from database
        /// </summary>
        /// <returns>True or False based on whether load was successful or not.</returns> 
        /// <exception cref="InvalidKeyValuesException"> thrown if any of the key values specified are not valid</exception>
        public override bool Load()
        {
            // Reloads using the key values currently held, so changing RCPurId or LineNum before
            // calling this loads a different row.
            bool sucess = Load(MyDHO.RCPurId, MyDHO.LineNum);

            if (sucess)
            {
                // Refreshes listeners after a successful reload. This follows the one already
                // raised inside Load(int, short).
                PostPropertySet("", null);
            }

            return sucess;
        }

        /// <summary>
        ///     Load this instance identified by the specified keys and then automatically load all children recursively
        /// </summary>
        /// <param name="rCPurId">key represents PurID of recurring purchase entity</param>
        /// <param name="lineNum">key represents LineNum of recurring purchase entity</param>
        /// <returns>True or False based on whether load was successful or not.</returns> 
        public bool LoadWithChildren(int rCPurId, short lineNum)
        {
            // The key wrapper orders its parts as RCPurId then LineNum. Swapping them would
            // address a different row.
            return LoadWithChildren(new KeyInfo<KeyInfoWrapper.RCPurLKey>(new KeyInfoWrapper.RCPurLKey(rCPurId, lineNum)));
        }

        /// <summary>
        ///     Cancel all pending changes performed to properties
        /// </summary>
        public override void RejectChanges()
        {
            // Only forwards to the base. Every property's pending change is discarded there.
            base.RejectChanges();
        }

        /// <summary>
        ///		Reset primary keys to defaults for saving as a new row in database
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            // The base reset runs first so its state changes are in place before the keys are
            // cleared. The keys are written straight to the holder, so no property change is
            // tracked for them.
            base.ResetAsAddedInternal();

            // Zeroing both key parts makes the row look new. The caller must assign a fresh
            // RCPurId and LineNum before saving, or two rows may share key 0, 0.
            MyDHO.RCPurId = 0;

            MyDHO.LineNum = 0;
        }

        /// <summary>
        ///     Merges two instance of same class where fromDisk is newer save as the current instance
        /// </summary>
        /// <param name="fromDisk">Newer copy that you want to merge with current instance</param>
        /// <param name="throwIfMergeRequired">Pass true if you want to throw merge exception is a merge is needed, else pass false.</param>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // The as-cast yields null both for a null argument and for an object of another type.
            // Both cases end in a merge exception rather than a NullReferenceException further
            // down.
            RcEntryPurLine typedDisk = fromDisk as RcEntryPurLine;
            if (typedDisk == null)
            {
                // The property name "none" marks a whole-object failure. No single column is at
                // fault here.
                throw new MergePropertyException("RcEntryPurLine", "none", this, null);
            }
            object value;
            bool hasValue;

            // Three-way merge for each column. The base value is the field's original value if it
            // was edited since load, otherwise the current value. The disk value wins when it
            // differs from that base. It throws only when this copy also edited the field to a
            // different value. Example: original 5, local 6, disk 7 throws; original 5, local 5,
            // disk 7 takes 7; original 5, local 7, disk 7 assigns 7 again, which the setter
            // ignores.
            hasValue = GetOriginalFieldValue("RCPurId", out value);
            if (!hasValue)
            {
                value = RCPurId;
            }
            // Object.Equals boxes both sides. For double columns this is exact bitwise-value
            // equality, so 0.1 + 0.2 and 0.3 count as different and take the disk value.
            // Double.Equals treats NaN as equal to NaN, unlike the != test in the setters.
            if (!Object.Equals(value, typedDisk.RCPurId))
            {
                // With no original recorded, the local field was never edited, so a differing disk
                // value is always taken and never raises a conflict.
                if (hasValue && !Object.Equals(RCPurId, typedDisk.RCPurId))
                {
                    throw new MergePropertyException("RcEntryPurLine", "RCPurId", RCPurId, typedDisk.RCPurId);
                }
                // The assignment goes through the public setter. It therefore raises the usual pre
                // and post set notifications and is recorded as a change on this instance.
                RCPurId = typedDisk.RCPurId;
            }

            hasValue = GetOriginalFieldValue("LineNum", out value);
            if (!hasValue)
            {
                value = LineNum;
            }
            if (!Object.Equals(value, typedDisk.LineNum))
            {
                if (hasValue && !Object.Equals(LineNum, typedDisk.LineNum))
                {
                    throw new MergePropertyException("RcEntryPurLine", "LineNum", LineNum, typedDisk.LineNum);
                }
                LineNum = typedDisk.LineNum;
            }

            hasValue = GetOriginalFieldValue("InventId", out value);
            if (!hasValue)
            {
                value = InventId;
            }
            if (!Object.Equals(value, typedDisk.InventId))
            {
                if (hasValue && !Object.Equals(InventId, typedDisk.InventId))
                {
                    throw new MergePropertyException("RcEntryPurLine", "InventId", InventId, typedDisk.InventId);
                }
                InventId = typedDisk.InventId;
            }

            hasValue = GetOriginalFieldValue("Quantity", out value);
            if (!hasValue)
            {
                value = Quantity;
            }
            if (!Object.Equals(value, typedDisk.Quantity))
            {
                if (hasValue && !Object.Equals(Quantity, typedDisk.Quantity))
                {
                    throw new MergePropertyException("RcEntryPurLine", "Quantity", Quantity, typedDisk.Quantity);
                }
                Quantity = typedDisk.Quantity;
            }

            hasValue = GetOriginalFieldValue("Ordered", out value);
            if (!hasValue)
            {
                value = Ordered;
            }
            if (!Object.Equals(value, typedDisk.Ordered))
            {
                if (hasValue && !Object.Equals(Ordered, typedDisk.Ordered))
                {
                    throw new MergePropertyException("RcEntryPurLine", "Ordered", Ordered, typedDisk.Ordered);
                }
                Ordered = typedDisk.Ordered;
            }

            hasValue = GetOriginalFieldValue("Remaining", out value);
            if (!hasValue)
            {
                value = Remaining;
            }
            if (!Object.Equals(value, typedDisk.Remaining))
            {
                if (hasValue && !Object.Equals(Remaining, typedDisk.Remaining))
                {
                    throw new MergePropertyException("RcEntryPurLine", "Remaining", Remaining, typedDisk.Remaining);
                }
                Remaining = typedDisk.Remaining;
            }

            hasValue = GetOriginalFieldValue("Price", out value);
            if (!hasValue)
            {
                value = Price;
            }
            if (!Object.Equals(value, typedDisk.Price))
            {
                if (hasValue && !Object.Equals(Price, typedDisk.Price))
                {
                    throw new MergePropertyException("RcEntryPurLine", "Price", Price, typedDisk.Price);
                }
                Price = typedDisk.Price;
            }

            hasValue = GetOriginalFieldValue("Amount", out value);
            if (!hasValue)
            {
                value = Amount;
            }
            if (!Object.Equals(value, typedDisk.Amount))
            {
                if (hasValue && !Object.Equals(Amount, typedDisk.Amount))
                {
                    throw new MergePropertyException("RcEntryPurLine", "Amount", Amount, typedDisk.Amount);
                }
                Amount = typedDisk.Amount;
            }

            hasValue = GetOriginalFieldValue("AcctId", out value);
            if (!hasValue)
            {
                value = AcctId;
            }
            if (!Object.Equals(value, typedDisk.AcctId))
            {
                if (hasValue && !Object.Equals(AcctId, typedDisk.AcctId))
                {
                    throw new MergePropertyException("RcEntryPurLine", "AcctId", AcctId, typedDisk.AcctId);
                }
                AcctId = typedDisk.AcctId;
            }

            hasValue = GetOriginalFieldValue("InvItem", out value);
            if (!hasValue)
            {
                value = InvItem;
            }
            if (!Object.Equals(value, typedDisk.InvItem))
            {
                if (hasValue && !Object.Equals(InvItem, typedDisk.InvItem))
                {
                    throw new MergePropertyException("RcEntryPurLine", "InvItem", InvItem, typedDisk.InvItem);
                }
                InvItem = typedDisk.InvItem;
            }

            hasValue = GetOriginalFieldValue("PriceDef", out value);
            if (!hasValue)
            {
                value = PriceDef;
            }
            if (!Object.Equals(value, typedDisk.PriceDef))
            {
                if (hasValue && !Object.Equals(PriceDef, typedDisk.PriceDef))
                {
                    throw new MergePropertyException("RcEntryPurLine", "PriceDef", PriceDef, typedDisk.PriceDef);
                }
                PriceDef = typedDisk.PriceDef;
            }

            hasValue = GetOriginalFieldValue("UnitDef", out value);
            if (!hasValue)
            {
                value = UnitDef;
            }
            if (!Object.Equals(value, typedDisk.UnitDef))
            {
                if (hasValue && !Object.Equals(UnitDef, typedDisk.UnitDef))
                {
                    throw new MergePropertyException("RcEntryPurLine", "UnitDef", UnitDef, typedDisk.UnitDef);
                }
                UnitDef = typedDisk.UnitDef;
            }

            hasValue = GetOriginalFieldValue("DescDef", out value);
            if (!hasValue)
            {
                value = DescDef;
            }
            if (!Object.Equals(value, typedDisk.DescDef))
            {
                if (hasValue && !Object.Equals(DescDef, typedDisk.DescDef))
                {
                    throw new MergePropertyException("RcEntryPurLine", "DescDef", DescDef, typedDisk.DescDef);
                }
                DescDef = typedDisk.DescDef;
            }

            hasValue = GetOriginalFieldValue("Service", out value);
            if (!hasValue)
            {
                value = Service;
            }
            if (!Object.Equals(value, typedDisk.Service))
            {
                if (hasValue && !Object.Equals(Service, typedDisk.Service))
                {
                    throw new MergePropertyException("RcEntryPurLine", "Service", Service, typedDisk.Service);
                }
                Service = typedDisk.Service;
            }

            hasValue = GetOriginalFieldValue("PartCode", out value);
            if (!hasValue)
            {
                value = PartCode;
            }
            if (!Object.Equals(value, typedDisk.PartCode))
            {
                if (hasValue && !Object.Equals(PartCode, typedDisk.PartCode))
                {
                    throw new MergePropertyException("RcEntryPurLine", "PartCode", PartCode, typedDisk.PartCode);
                }
                PartCode = typedDisk.PartCode;
            }

            hasValue = GetOriginalFieldValue("UnitType", out value);
            if (!hasValue)
            {
                value = UnitType;
            }
            if (!Object.Equals(value, typedDisk.UnitType))
            {
                if (hasValue && !Object.Equals(UnitType, typedDisk.UnitType))
                {
                    throw new MergePropertyException("RcEntryPurLine", "UnitType", UnitType, typedDisk.UnitType);
                }
                UnitType = typedDisk.UnitType;
            }

            hasValue = GetOriginalFieldValue("UnitRel", out value);
            if (!hasValue)
            {
                value = UnitRel;
            }
            if (!Object.Equals(value, typedDisk.UnitRel))
            {
                if (hasValue && !Object.Equals(UnitRel, typedDisk.UnitRel))
                {
                    throw new MergePropertyException("RcEntryPurLine", "UnitRel", UnitRel, typedDisk.UnitRel);
                }
                UnitRel = typedDisk.UnitRel;
            }

            hasValue = GetOriginalFieldValue("Units", out value);
            if (!hasValue)
            {
                value = Units;
            }
            if (!Object.Equals(value, typedDisk.Units))
            {
                if (hasValue && !Object.Equals(Units, typedDisk.Units))
                {
                    throw new MergePropertyException("RcEntryPurLine", "Units", Units, typedDisk.Units);
                }
                Units = typedDisk.Units;
            }

            hasValue = GetOriginalFieldValue("Desc", out value);
            if (!hasValue)
            {
                value = Desc;
            }
            if (!Object.Equals(value, typedDisk.Desc))
            {
                if (hasValue && !Object.Equals(Desc, typedDisk.Desc))
                {
                    throw new MergePropertyException("RcEntryPurLine", "Desc", Desc, typedDisk.Desc);
                }
                Desc = typedDisk.Desc;
            }

            hasValue = GetOriginalFieldValue("TaxAmt", out value);
            if (!hasValue)
            {
                value = TaxAmt;
            }
            if (!Object.Equals(value, typedDisk.TaxAmt))
            {
                if (hasValue && !Object.Equals(TaxAmt, typedDisk.TaxAmt))
                {
                    throw new MergePropertyException("RcEntryPurLine", "TaxAmt", TaxAmt, typedDisk.TaxAmt);
                }
                TaxAmt = typedDisk.TaxAmt;
            }

            hasValue = GetOriginalFieldValue("TaxCode", out value);
            if (!hasValue)
            {
                value = TaxCode;
            }
            if (!Object.Equals(value, typedDisk.TaxCode))
            {
                if (hasValue && !Object.Equals(TaxCode, typedDisk.TaxCode))
                {
                    throw new MergePropertyException("RcEntryPurLine", "TaxCode", TaxCode, typedDisk.TaxCode);
                }
                TaxCode = typedDisk.TaxCode;
            }

            hasValue = GetOriginalFieldValue("Freight", out value);
            if (!hasValue)
            {
                value = Freight;
            }
            if (!Object.Equals(value, typedDisk.Freight))
            {
                if (hasValue && !Object.Equals(Freight, typedDisk.Freight))
                {
                    throw new MergePropertyException("RcEntryPurLine", "Freight", Freight, typedDisk.Freight);
                }
                Freight = typedDisk.Freight;
            }

            hasValue = GetOriginalFieldValue("DutyPer", out value);
            if (!hasValue)
            {
                value = DutyPer;
            }
            if (!Object.Equals(value, typedDisk.DutyPer))
            {
                if (hasValue && !Object.Equals(DutyPer, typedDisk.DutyPer))
                {
                    throw new MergePropertyException("RcEntryPurLine", "DutyPer", DutyPer, typedDisk.DutyPer);
                }
                DutyPer = typedDisk.DutyPer;
            }

            hasValue = GetOriginalFieldValue("DutyAmt", out value);
            if (!hasValue)
            {
                value = DutyAmt;
            }
            if (!Object.Equals(value, typedDisk.DutyAmt))
            {
                if (hasValue && !Object.Equals(DutyAmt, typedDisk.DutyAmt))
                {
                    throw new MergePropertyException("RcEntryPurLine", "DutyAmt", DutyAmt, typedDisk.DutyAmt);
                }
                DutyAmt = typedDisk.DutyAmt;
            }

            hasValue = GetOriginalFieldValue("AcctDptId", out value);
            if (!hasValue)
            {
                value = AcctDptId;
            }
            if (!Object.Equals(value, typedDisk.AcctDptId))
            {
                if (hasValue && !Object.Equals(AcctDptId, typedDisk.AcctDptId))
                {
                    throw new MergePropertyException("RcEntryPurLine", "AcctDptId", AcctDptId, typedDisk.AcctDptId);
                }
                AcctDptId = typedDisk.AcctDptId;
            }

            // Field-by-field merging runs first, so any conflict on a plain column throws before
            // the base class merges anything else. Anything PerformSpecialMerging relies on sees
            // this instance already updated with the newer values.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        /// <summary>
        /// Allocates a new instance and forces a load from disk using the current key combination as load criteria.
        /// </summary>
        /// <returns></returns>
        protected override Entity NewBasedOnCurrent()
        {
            RcEntryPurLine newPurchEntry = new RcEntryPurLine();
            // The new instance loads from the data holder's key, not from the current property
            // values. An unsaved edit to RCPurId or LineNum still shows here only if the key
            // reflects it.
            newPurchEntry.LoadByKey(DHO.Key);
            return newPurchEntry;
        }
        
        /// <summary>
        ///     Internal method to load that is called by framework
        /// </summary>
        /// <param name="keyInfo">represents the key to find/load</param>
        private void LoadByKey(KeyInfoBase keyInfo)
        {
            // Routes to the base loader that throws when the key is missing, so NewBasedOnCurrent
            // does not return a blank instance silently.
            base.Load(keyInfo);
        }

        /// <summary>
        ///     Delete all instances of this class in the table
        /// </summary>
        /// <returns>Number of rows deleted</returns> 
        public static int DeleteAll()
        {
            // Stays 0 when a handled error occurs outside a transaction.
            int rowsDeleted = 0;

            try
            {
                rowsDeleted = RcEntryPurLineDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                // Inside a transaction the database error is rethrown so the caller can roll back
                // the whole unit of work. Outside one it is passed to the shared handler. Any
                // value still returned after that is the initial default.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                
                // If the handler returns without throwing, the method returns 0. Callers cannot
                // tell "nothing deleted" from a handled failure.
                DomainExceptionHandler.HandleException(ex);
            }

            return rowsDeleted;
        }

        /// <summary>
        ///     Count all instances of this class in the table
        /// </summary>
        /// <returns>Number of rows counted</returns> 
        public static long CountAll()
        {
            // Stays 0 when a handled error occurs outside a transaction.
            long numberOfRows = 0;

            try
            {
                numberOfRows = RcEntryPurLineDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                
                // A handled failure outside a transaction returns 0. This looks the same as an
                // empty table.
                DomainExceptionHandler.HandleException(ex);
            }

            return numberOfRows;
        }

        /// <summary>
        ///     Determines whether table has any instances or not.
        /// </summary>
        /// <returns>True if table has any instance, false otherwise.</returns> 
        public static bool DoesAnyExist()
        {
            // Stays false when a handled error occurs outside a transaction.
            bool doesAnyExist = false;

            try
            {
                doesAnyExist = RcEntryPurLineDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                
                // A handled failure outside a transaction returns false. This looks the same as an
                // empty table.
                DomainExceptionHandler.HandleException(ex);
            }

            return doesAnyExist;
        }

        /// <summary>
        ///      Delete/Remove the row that is identified by the specified keys from database
        /// </summary>
        /// <param name="rCPurId">key represents PurID of recurring purchase entity</param>
        /// <param name="lineNum">key represents LineNum of recurring purchase entity</param>
        /// <exception cref="InvalidKeyValuesException">thrown if any of the key values specified are not valid</exception>
        public static void Delete(int rCPurId, short lineNum)
        {
            try
            {
                // The single key is wrapped in an array because the data layer deletes a batch of
                // keys. Deleting a key that does not exist is left to the data layer.
                RcEntryPurLineDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<KeyInfoWrapper.RCPurLKey>(new KeyInfoWrapper.RCPurLKey(rCPurId, lineNum)) }, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                
                // Outside a transaction a handled failure returns normally. The caller gets no
                // signal that the row may still exist.
                DomainExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        ///     Load this instance identified by the specified keys
        /// </summary>
        /// <param name="rCPurId">key represents PurID of recurring purchase entity</param>
        /// <param name="lineNum">key represents LineNum of recurring purchase entity</param>
        /// <returns>True or False based on whether load was successful or not.</returns> 
        /// <exception cref="InvalidKeyValuesException"> thrown if any of the key values specified are not valid</exception>
        public bool Load(int rCPurId, short lineNum)
        {
            // TryLoad reports a missing row through its return value. The post-set notification is
            // raised only when data actually arrived, so a failed load leaves listeners untouched.
            bool success = TryLoad(new KeyInfo<KeyInfoWrapper.RCPurLKey>(new KeyInfoWrapper.RCPurLKey(rCPurId, lineNum)));

            if (success)
            {
                // An empty property name with a null value signals that every property may have
                // changed after a load.
                PostPropertySet("", null);
            }

            return success;
        }

        /// <summary>
        ///     Load this instance identified by the specified keys and throw exception if key doesn't exist
        /// </summary>
        /// <param name="rCPurId">key represents PurID of recurring purchase entity</param>
        /// <param name="lineNum">key represents LineNum of recurring purchase entity</param>
        /// <exception cref="DataObjectNotFoundException"> thrown if the specified keys doesn't exist</exception>
        public void LoadExists(int rCPurId, short lineNum)
        {
            // Unlike Load, this goes through the base load that throws when the key is absent. The
            // notification below is reached only on success.
            base.Load(new KeyInfo<KeyInfoWrapper.RCPurLKey>(new KeyInfoWrapper.RCPurLKey(rCPurId, lineNum)));

            // Raised unconditionally because reaching this line implies the load succeeded.
            PostPropertySet("", null);
        }

        /// <summary>
        ///     Find out if a row exists that is identified by the specified keys
        /// </summary>
        /// <param name="rCPurId">key represents PurID of recurring purchase entity</param>
        /// <param name="lineNum">key represents LineNum of recurring purchase entity</param>
        /// <returns>True if the database contains a row represented by these keys, false otherwise</returns> 
        /// <exception cref="InvalidKeyValuesException">thrown if any of the key values specified are not valid</exception>
        public static bool DoesExist(int rCPurId, short lineNum)
        {
            // Stays false when a handled error occurs outside a transaction.
            bool doesExist = false;

            try
            {                         
                // Existence is checked through the shared entity helper with this table's data
                // layer and the global operation. A handled error outside a transaction reads as
                // "does not exist".
                doesExist = Entity.DoesEntityExist(new KeyInfo<KeyInfoWrapper.RCPurLKey>(new KeyInfoWrapper.RCPurLKey(rCPurId, lineNum)), RcEntryPurLineDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                
                // A handled failure outside a transaction returns false, the same as a missing
                // row.
                DomainExceptionHandler.HandleException(ex);
            }

            return doesExist; 
        }

         /// <summary>
        ///     Deletes the instances from the underlying table that matches the passed in filter. Any child items in
        ///     composite/parent-child relationship will also be deleted.
        /// </summary>
        /// <param name="filter">Filter to use in select/search clause</param>
        /// <exception cref="ArgumentNullException">thrown if the filter is null</exception>
        /// <exception cref="InvalidQueryFilterException">thrown if any of the fields specified in the filter don't exist on this table, or can't be used in search expressions, or if any of the sub filters is of not 'FieldFilter' type.</exception>
        public static void Delete(EntityFilter filter)
        {
            // The filter reaches the data layer unchanged. Null and invalid-field checks happen
            // there, so those exceptions are not DatabaseException and pass through this catch.
            try              
            {                
                RcEntryPurLineDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                
                // Outside a transaction a handled failure returns normally, with no count or flag
                // to show the filter delete did not happen.
                DomainExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        ///     Event that is fired when this entity is saved.
        /// </summary>
        /// <remarks>This is a static event that will fire regardless of the instance.</remarks>
        public static event SavedEventHandler RcEntryPurLineSaved
        {
            add
            {
                // Handlers are registered against the type, not the instance, so they fire for
                // every saved line of this type. They must be removed explicitly or the subscriber
                // stays reachable.
                AddStaticSavedEventHandler(value, typeof (RcEntryPurLine));
            }
            remove
            {
                RemoveStaticSavedEventHandler(value, typeof (RcEntryPurLine));
            }
        }

        /// <summary>
        ///     Event that is fired when this entity is deleted.
        /// </summary>
        /// <remarks>This is a static event that will fire regardless of the instance.</remarks>
        public static event DeletedEventHandler RcEntryPurLineDeleted
        {
            add
            {
                // Registered per type like the saved event. A subscriber that never unsubscribes
                // stays alive for the process.
                AddStaticDeletedEventHandler(value, typeof (RcEntryPurLine));
            }
            remove
            {
                RemoveStaticDeletedEventHandler(value, typeof (RcEntryPurLine));
            }
        }

        #endregion
    }
}
