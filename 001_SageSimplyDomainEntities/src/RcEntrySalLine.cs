/*
 * Holds one line of a record identified by the pair (RCSalId, LineNum), with its item, unit,
 * quantity, price, tax and account fields kept in a typed DHO that every property reads and
 * writes. Each setter acts only on a real change and wraps the DHO write in a
 * PrePropertySet/PostPropertySet pair, so change tracking sees every edit made through a property.
 * All database work goes through the RcEntrySalLineDLO singleton and the shared
 * ConnectionManager.Instance.GlobalOperation; the static helpers rethrow a DatabaseException
 * inside a transaction and otherwise pass it to DomainExceptionHandler. Merge reconciles this
 * in-memory line with a copy read from disk one field at a time, in declaration order, and then
 * hands over to PerformSpecialMerging. The load paths call PostPropertySet with an empty name
 * after success so tracked children refresh their labels.
 */
using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
namespace Sage.Simply.Domain.Entities
{
    using System;

    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;

    using Sage.Simply.DataAccess;
    using global::Simply.Domain.Utility;

    /// <summary>
    /// Entity for a single line keyed by RCSalId plus LineNum; it stores no fields of its own, and
    /// all row state lives in the DHO that the base class creates through CreateDHO, so every
    /// property is a pass-through to RcEntrySalLineDHO.
    /// </summary>
    public class RcEntrySalLine : RcEntryBase
    {
        #region Constants

        /// <summary>
        /// Maximum length declared for Desc through its ValidateStringLength attribute; the Desc
        /// setter itself never checks length, so a longer string is stored until a validator reads
        /// the attribute.
        /// </summary>
        public const int LENGTH_DESC = 255;
        /// <summary>
        /// Maximum length declared for PartCode through its ValidateStringLength attribute; like
        /// LENGTH_DESC it is only a declared limit and the setter accepts longer values.
        /// </summary>
        public const int LENGTH_PART_CODE = 52;
        /// <summary>
        /// Maximum length declared for Units through its ValidateStringLength attribute; the setter
        /// does not truncate or reject a longer string.
        /// </summary>
        public const int LENGTH_UNITS = 15;

        #endregion

        #region Constructors

        /// <summary>
        /// Every constructor ends by setting MergeRule to TableMergeRule.Client, so whichever path
        /// builds the object, the base sees the same merge rule; a new constructor should keep that
        /// assignment.
        /// </summary>
        public RcEntrySalLine()
            : base()
        {
            MergeRule = TableMergeRule.Client;
        }
        /// <summary>
        /// Attaches the line to a change-tracking parent under the given property name, leaving the
        /// DHO as the base created it.
        /// </summary>
        public RcEntrySalLine(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            MergeRule = TableMergeRule.Client;
        }
        /// <summary>
        /// Installs a DHO supplied by the caller before the merge rule is set, so the new entity
        /// shares that DHO's field values and key instead of starting empty.
        /// </summary>
        public RcEntrySalLine(ITracksChanges parent, string parentPropertyName, RcEntrySalLineDHO dho)
            : base(parent, parentPropertyName)
        {
            SetDHO(dho);
            MergeRule = TableMergeRule.Client;
        }
        /// <summary>
        /// Writes the two key parts straight into the DHO rather than through the RCSalId and
        /// LineNum setters, so no PrePropertySet/PostPropertySet pair fires and the key is not
        /// recorded as an edit; there is no parent here, unlike the constructors above.
        /// </summary>
        public RcEntrySalLine(int rCSalId, short lineNum)
        {
            MyDHO.RCSalId = rCSalId;
            MyDHO.LineNum = lineNum;

            MergeRule = TableMergeRule.Client;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the properly typed DHO for this object
        /// </summary>
        protected RcEntrySalLineDHO MyDHO
        {
            // Casts the base DHO on every access; if the base ever held a DHO of another type this
            // cast would throw InvalidCastException, which is why CreateDHO and the DHO
            // constructor both supply RcEntrySalLineDHO.
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return (RcEntrySalLineDHO)DHO;
            }
        }
      
        /// <summary>
        /// Gets the object key
        /// </summary>
        public KeyInfo<KeyInfoWrapper.RCSalLKey> Key
        {
            // Returns the DHO's key cast to the composite RCSalLKey form, the same key type that
            // Load, LoadWithChildren, Delete and DoesExist build from an (RCSalId, LineNum) pair.
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return (KeyInfo<KeyInfoWrapper.RCSalLKey>)MyDHO.Key;
            }
        }

        /// <summary>
        /// Returns the class used for data access
        /// </summary>
        protected override EntityDLO DLO
        {
            // Every instance returns the same DLO singleton, so the base class and the static
            // helpers below all reach the table through one data-access object.
            get { return RcEntrySalLineDLO.Instance; }
        }
		
        /// <summary>
        /// Gets or sets the RC Id of the record
        /// </summary>
        public virtual int RCSalId
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return MyDHO.RCSalId;
            }
            // Pattern shared by every setter in this class: compare with the current value, and
            // only on a difference call PrePropertySet with the old and new values, write the DHO,
            // then call PostPropertySet; assigning an equal value does nothing at all.
            set
            {
                // For example, setting RCSalId to 12 when it is already 12 skips both
                // notifications, so repeated assignment of the same key does not mark the entity
                // changed.
                if (this.RCSalId != value)
                {
                    // PrePropertySet receives the old value read before the write, which is the
                    // only point at which that value is still available through the property.
                    PrePropertySet("RCSalId", this.RCSalId, value);
                    try
                    {
                        MyDHO.RCSalId = value;
                    }
                    finally
                    {
                        // Inside finally, so PostPropertySet runs even if the DHO write throws; a
                        // Pre call is therefore always matched by a Post call once the value
                        // differs.
                        PostPropertySet("RCSalId", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the line Number of the record
        /// </summary>
        public virtual short LineNum
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return MyDHO.LineNum;
            }
            // LineNum is the second key part; changing it through this setter is tracked like any
            // data field, unlike the (int, short) constructor and ResetAsAddedInternal, which
            // write the key into the DHO directly.
            set
            {
                if (this.LineNum != value)
                {
                    PrePropertySet("LineNum", this.LineNum, value);
                    try
                    {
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
        /// Gets or sets the id of the installed product of the record
        /// </summary>
        public virtual int InventId
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return MyDHO.InventId;
            }
            // Stores only the id number; nothing in this class loads or checks the referenced
            // record when InventId changes.
            set
            {
                if (this.InventId != value)
                {
                    PrePropertySet("InventId", this.InventId, value);
                    try
                    {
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
        /// Gets or sets the description of the record
        /// </summary>
        [ValidateStringLength(MaxLength = LENGTH_DESC)]
        public virtual string Desc
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return MyDHO.Desc;
            }
            // Uses string inequality, which compares by value and accepts null on either side, so
            // null to "" counts as a change and fires the notification pair.
            set
            {
                if (this.Desc != value)
                {
                    PrePropertySet("Desc", this.Desc, value);
                    try
                    {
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
        /// Gets or sets the stock item indicator of the record
        /// </summary>
        public virtual bool InvItem
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return MyDHO.InvItem;
            }
            // Plain bool flag; whether InvItem and Service may both be true is not checked
            // anywhere in this class, so each flag is written independently.
            set
            {
                if (this.InvItem != value)
                {
                    PrePropertySet("InvItem", this.InvItem, value);
                    try
                    {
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
        /// Gets or sets the Unit override indicator of the record
        /// </summary>
        public virtual bool UnitDef
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return MyDHO.UnitDef;
            }
            // The override flags UnitDef, DescDef, PriceDef and AcctDef are stored beside the
            // values they describe, but setting one does not alter Units, Desc, Price or AcctId
            // here.
            set
            {
                if (this.UnitDef != value)
                {
                    PrePropertySet("UnitDef", this.UnitDef, value);
                    try
                    {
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
        /// Gets or sets the Desc override indicator of the record
        /// </summary>
        public virtual bool DescDef
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return MyDHO.DescDef;
            }
            set
            {
                if (this.DescDef != value)
                {
                    PrePropertySet("DescDef", this.DescDef, value);
                    try
                    {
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
        /// Gets or sets the unit price override indicator of the record
        /// </summary>
        public virtual bool PriceDef
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return MyDHO.PriceDef;
            }
            // Changing PriceDef leaves Price, BasePrice and LineDisc as they are; any coupling
            // between these fields has to be done by the caller.
            set
            {
                if (this.PriceDef != value)
                {
                    PrePropertySet("PriceDef", this.PriceDef, value);
                    try
                    {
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
        /// Gets or sets the account id override indicator of the record
        /// </summary>
        public virtual bool AcctDef
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return MyDHO.AcctDef;
            }
            set
            {
                if (this.AcctDef != value)
                {
                    PrePropertySet("AcctDef", this.AcctDef, value);
                    try
                    {
                        MyDHO.AcctDef = value;
                    }
                    finally
                    {
                        PostPropertySet("AcctDef", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the non-stock item indicator of the record
        /// </summary>
        public virtual bool Service
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return MyDHO.Service;
            }
            // Independent of InvItem; the setter neither clears nor sets the other flag.
            set
            {
                if (this.Service != value)
                {
                    PrePropertySet("Service", this.Service, value);
                    try
                    {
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
        /// Gets or sets the catalog reference of the record
        /// </summary>
        [ValidateStringLength(MaxLength = LENGTH_PART_CODE)]
        public virtual string PartCode
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return MyDHO.PartCode;
            }
            // Like Desc and Units, the length limit from the attribute is not applied here, so a
            // 60-character PartCode is stored as given.
            set
            {
                if (this.PartCode != value)
                {
                    PrePropertySet("PartCode", this.PartCode, value);
                    try
                    {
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
        /// Gets or sets the type of unit of the record
        /// </summary>
        public virtual short UnitType
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return MyDHO.UnitType;
            }
            // Held as a short code; no range or lookup check is made on the value before it
            // reaches the DHO.
            set
            {
                if (this.UnitType != value)
                {
                    PrePropertySet("UnitType", this.UnitType, value);
                    try
                    {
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
        /// Gets or sets the unit relations of the record
        /// </summary>
        public virtual double UnitRel
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return MyDHO.UnitRel;
            }
            // Double comparison with != means NaN always counts as different from the stored
            // value, so assigning NaN fires the notification pair on every assignment.
            set
            {
                if (this.UnitRel != value)
                {
                    PrePropertySet("UnitRel", this.UnitRel, value);
                    try
                    {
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
        /// Gets or sets the units description of the record
        /// </summary>
        [ValidateStringLength(MaxLength = LENGTH_UNITS)]
        public virtual string Units
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return MyDHO.Units;
            }
            // Same value-equality rule as Desc: replacing null with an empty string is treated as
            // a change.
            set
            {
                if (this.Units != value)
                {
                    PrePropertySet("Units", this.Units, value);
                    try
                    {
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
        /// Gets or sets the Quantity of the record
        /// </summary>
        public virtual double Quantity
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return MyDHO.Quantity;
            }
            // Quantity is written on its own; Amount, Ordered and Remaining are not recalculated
            // when it changes.
            set
            {
                if (this.Quantity != value)
                {
                    PrePropertySet("Quantity", this.Quantity, value);
                    try
                    {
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
        /// Gets or sets the Tax code of the record
        /// </summary>
        public virtual int TaxCode
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return MyDHO.TaxCode;
            }
            // Stores the code number only; tax is not computed in this class.
            set
            {
                if (this.TaxCode != value)
                {
                    PrePropertySet("TaxCode", this.TaxCode, value);
                    try
                    {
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
        /// Gets or sets the freight charge indicator of the record
        /// </summary>
        public virtual bool Freight
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return MyDHO.Freight;
            }
            set
            {
                if (this.Freight != value)
                {
                    PrePropertySet("Freight", this.Freight, value);
                    try
                    {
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
        /// Gets or sets the unit price of the record
        /// </summary>
        public virtual double Price
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return MyDHO.Price;
            }
            // Setting Price leaves Amount unchanged; for instance Quantity 3 and Price 10 do not
            // make Amount 30 unless a caller assigns it.
            set
            {
                if (this.Price != value)
                {
                    PrePropertySet("Price", this.Price, value);
                    try
                    {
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
        /// Gets or sets the Amount of the record
        /// </summary>
        public virtual double Amount
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return MyDHO.Amount;
            }
            // Amount is a stored value, not derived from Quantity, Price or LineDisc here, so the
            // DHO can hold any combination of the three.
            set
            {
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
        /// Gets or sets the account id overridden or not
        /// </summary>
        public virtual int AcctId
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return MyDHO.AcctId;
            }
            // AcctId is written whether or not AcctDef is set; the flag does not guard this
            // setter.
            set
            {
                if (this.AcctId != value)
                {
                    PrePropertySet("AcctId", this.AcctId, value);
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
        /// Gets or sets the Ordered quantity of the record
        /// </summary>
        public virtual double Ordered
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return MyDHO.Ordered;
            }
            // Ordered and Remaining are separate doubles with no enforced relation, so Remaining
            // may exceed Ordered as far as this class is concerned.
            set
            {
                if (this.Ordered != value)
                {
                    PrePropertySet("Ordered", this.Ordered, value);
                    try
                    {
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
        /// Gets or sets the Remaining quantity of the record
        /// </summary>
        public virtual double Remaining
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return MyDHO.Remaining;
            }
            // No lower bound is checked, so a negative Remaining passes straight to the DHO.
            set
            {
                if (this.Remaining != value)
                {
                    PrePropertySet("Remaining", this.Remaining, value);
                    try
                    {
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
        /// Gets or sets the sales department id of the record
        /// </summary>
        public virtual int AcctDptId
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return MyDHO.AcctDptId;
            }
            set
            {
                if (this.AcctDptId != value)
                {
                    PrePropertySet("AcctDptId", this.AcctDptId, value);
                    try
                    {
                        MyDHO.AcctDptId = value;
                    }
                    finally
                    {
                        PostPropertySet("AcctDptId", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the price list id of the record
        /// </summary>
        public virtual int PrcListId
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return MyDHO.PrcListId;
            }
            // Only the list id is stored; prices are not looked up from it when it changes.
            set
            {
                if (this.PrcListId != value)
                {
                    PrePropertySet("PrcListId", this.PrcListId, value);
                    try
                    {
                        MyDHO.PrcListId = value;
                    }
                    finally
                    {
                        PostPropertySet("PrcListId", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the unit Base Price of the record
        /// </summary>
        public virtual double BasePrice
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return MyDHO.BasePrice;
            }
            // BasePrice, LineDisc and Price are kept independently, and none is derived from the
            // others in this class.
            set
            {
                if (this.BasePrice != value)
                {
                    PrePropertySet("BasePrice", this.BasePrice, value);
                    try
                    {
                        MyDHO.BasePrice = value;
                    }
                    finally
                    {
                        PostPropertySet("BasePrice", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the Line Discount Percentage of the record
        /// </summary>
        public virtual double LineDisc
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return MyDHO.LineDisc;
            }
            // LineDisc accepts any double; nothing here limits it to a percentage range such as 0
            // to 100.
            set
            {
                if (this.LineDisc != value)
                {
                    PrePropertySet("LineDisc", this.LineDisc, value);
                    try
                    {
                        MyDHO.LineDisc = value;
                    }
                    finally
                    {
                        PostPropertySet("LineDisc", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the base price override used when the price list was used indicator of the record
        /// </summary>
        public virtual double BsPricDef
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get
            {
                return MyDHO.BsPricDef;
            }
            // Declared as double and compared with != like the other numeric fields, so the NaN
            // note on UnitRel applies here too.
            set
            {
                if (this.BsPricDef != value)
                {
                    PrePropertySet("BsPricDef", this.BsPricDef, value);
                    try
                    {
                        MyDHO.BsPricDef = value;
                    }
                    finally
                    {
                        PostPropertySet("BsPricDef", value);
                    }
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the next persistence ID that will be used on an INSERT
        /// and locks the PID_CONTROL table to avoid multi-user conflicts.
        /// </summary>
        public override int LockNextPID()
        {
            // Both PID methods pass ConnectionManager.Instance.GlobalOperation, the same operation
            // object every data-access call in this class uses, and take no data from this
            // instance.
            return RcEntrySalLineDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Gets the next persistence ID that will be used on an INSERT
        /// Does not perform a table lock so this PID is not guaranteed
        /// for the next INSERT
        /// </summary>
        public override int GetNextPID()
        {
            // Same target as LockNextPID but without the lock, so two callers can receive the same
            // number; use LockNextPID when the value must be the one the INSERT gets.
            return RcEntrySalLineDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }
		
        /// <summary>
        /// Indicates whether the record is managed by an external status flag
        /// </summary>
        public override bool IsStatusChanged()
        {
            // Passes no field of this record to the DLO, so the answer depends on the table and
            // the global operation rather than on this line's values.
            return RcEntrySalLineDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Creates a new instance of the entity
        /// </summary>
        public override SimplyEntity CreateInstance()
        {
            // Factory override that lets the base build a blank RcEntrySalLine; the result goes
            // through the default constructor and so has MergeRule set to Client.
            return new RcEntrySalLine();
        }
		
        /// <summary>
        /// Creates a new DHO
        /// </summary>
        protected override EntityDHO CreateDHO()
        {
            // Supplies the concrete DHO type that MyDHO casts to; returning any other type would
            // break every property.
            return new RcEntrySalLineDHO();
        }

        /// <summary>
        /// Reinitalize the object with data from the database.
        /// This method is useful if you have obtained a database lock and want to make sure that the record has not changed
        /// since it was first read.
        /// </summary>
        public override bool Load()
        {
            // Reloads using the key currently held in the DHO, so if RCSalId or LineNum were
            // edited in memory, the row read is the one for the edited key.
            bool loaded = Load(MyDHO.RCSalId, MyDHO.LineNum);

            //This object is not an event broker, calling load to refresh the object from
            //the database only causes the labels of its childern that track changes
            //to become stale so the child entities need to have their labels refreshesed.
            if (loaded)
            {
                // An empty property name with a null value is sent only after a successful load; a
                // failed load leaves the object and its children's labels untouched.
                PostPropertySet("", null);
            }

            return loaded;
        }

        /// <summary>
        /// Fills out the class DHO with the correct keys
        /// Loads the record from the database and all associated child entities
        /// </summary>
        public bool LoadWithChildren(int rCSalId, short lineNum)
        {
            // Wraps the two key parts in the composite key type and defers to the base
            // LoadWithChildren; unlike Load(int, short), no PostPropertySet call follows here.
            return LoadWithChildren(new KeyInfo<KeyInfoWrapper.RCSalLKey>(new KeyInfoWrapper.RCSalLKey(
                        rCSalId, lineNum
                        )));
        }

        /// <summary>
        /// Called after a failed Save to discard all changes and update the object with the database changes after a Save if there is a merge failure
        /// </summary>
        public override void RejectChanges()
        {
            // Adds nothing to the base behaviour; it is a point where type-specific rollback steps
            // could sit after the base has run.
            base.RejectChanges();
        }

        /// <summary>
        /// Sets all keys to null to avoid duplicates
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            // The base reset runs first and the key is cleared afterwards, so the zeroed key is
            // what remains on the DHO once the reset is complete.
            base.ResetAsAddedInternal();

            // set all keys to null.
            MyDHO.RCSalId = 0;
            // Both key parts are written straight into the DHO as 0 without notifications, so a
            // copied entity does not reuse the (RCSalId, LineNum) of the record it came from.
            MyDHO.LineNum = 0;
        }

        /// <summary>
        /// Merges a disk and a memory version of a record.
        /// </summary>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // The cast yields null both for a null argument and for an object of another type, and
            // both reach the exception below; throwIfMergeRequired is not read by any field block
            // here and is only handed on to PerformSpecialMerging after the last field.
            RcEntrySalLine fromDiskRecord = fromDisk as RcEntrySalLine;
            if (fromDiskRecord == null)
            {
                // Field name "none" marks a type mismatch rather than a field conflict; the disk
                // value passed is the null result of the cast.
                throw new MergePropertyException(this.GetType().Name, "none", this, fromDiskRecord);
            }

            // One variable reused by every field block; each GetOriginalFieldValue call overwrites
            // it through its out parameter before it is read.
            object originalValue = null;

            // the RCSalId property
            {
                // Asks the base whether an original value was recorded for this column; the column
                // name comes from the RECENTRYSALLINE descriptor, so the lookup must use the same
                // name under which the value was stored.
                bool hasOriginal = GetOriginalFieldValue(RECENTRYSALLINE.RCSALID.Name, out originalValue);
                if (!hasOriginal)
                {
                    // With no recorded original, the current value stands in for it, so the block
                    // reduces to taking the disk value whenever it differs from memory.
                    originalValue = this.RCSalId;
                }

                // Object.Equals compares boxed values by type and value, so a recorded original of
                // a different numeric type than the property would never match the disk value.
                if (!Object.Equals(originalValue, fromDiskRecord.RCSalId))
                {
                    // A conflict is raised only when an original exists, the disk value moved away
                    // from it, and memory does not already equal disk. Example: original 5, memory
                    // 7, disk 9 throws; original 5, memory 9, disk 9 assigns 9.
                    if (hasOriginal && !object.Equals(this.RCSalId, fromDiskRecord.RCSalId))
                    {
                        throw new MergePropertyException(this.GetType().Name, RECENTRYSALLINE.RCSALID.Name, this.RCSalId, fromDiskRecord.RCSalId);
                    }
                    // The disk value is applied through the property setter, so the usual
                    // notification pair fires; when memory already equals disk the setter does
                    // nothing.
                    this.RCSalId = fromDiskRecord.RCSalId;
                }
            }

            // the LineNum property
            {
                // Key parts are merged by the same rule as data fields, so a disk row whose
                // LineNum differs from a recorded original can throw here.
                bool hasOriginal = GetOriginalFieldValue(RECENTRYSALLINE.LINENUM.Name, out originalValue);
                if (!hasOriginal)
                {
                    originalValue = this.LineNum;
                }

                if (!Object.Equals(originalValue, fromDiskRecord.LineNum))
                {
                    if (hasOriginal && !object.Equals(this.LineNum, fromDiskRecord.LineNum))
                    {
                        throw new MergePropertyException(this.GetType().Name, RECENTRYSALLINE.LINENUM.Name, this.LineNum, fromDiskRecord.LineNum);
                    }
                    this.LineNum = fromDiskRecord.LineNum;
                }
            }

            // the InventId property
            {
                bool hasOriginal = GetOriginalFieldValue(RECENTRYSALLINE.INVENTID.Name, out originalValue);
                if (!hasOriginal)
                {
                    originalValue = this.InventId;
                }

                if (!Object.Equals(originalValue, fromDiskRecord.InventId))
                {
                    if (hasOriginal && !object.Equals(this.InventId, fromDiskRecord.InventId))
                    {
                        throw new MergePropertyException(this.GetType().Name, RECENTRYSALLINE.INVENTID.Name, this.InventId, fromDiskRecord.InventId);
                    }
                    this.InventId = fromDiskRecord.InventId;
                }
            }

            // the Desc property
            {
                bool hasOriginal = GetOriginalFieldValue(RECENTRYSALLINE.DESC.Name, out originalValue);
                if (!hasOriginal)
                {
                    originalValue = this.Desc;
                }

                // Object.Equals accepts null on either side, so a null Desc in memory or on disk
                // is compared without a NullReferenceException; null against "" counts as a
                // difference.
                if (!Object.Equals(originalValue, fromDiskRecord.Desc))
                {
                    if (hasOriginal && !object.Equals(this.Desc, fromDiskRecord.Desc))
                    {
                        throw new MergePropertyException(this.GetType().Name, RECENTRYSALLINE.DESC.Name, this.Desc, fromDiskRecord.Desc);
                    }
                    this.Desc = fromDiskRecord.Desc;
                }
            }

            // the InvItem property
            {
                bool hasOriginal = GetOriginalFieldValue(RECENTRYSALLINE.INVITEM.Name, out originalValue);
                if (!hasOriginal)
                {
                    originalValue = this.InvItem;
                }

                // With bools the rule is strict: original false, memory false, disk true has a
                // recorded original that disk left and memory does not match, so it throws rather
                // than taking true.
                if (!Object.Equals(originalValue, fromDiskRecord.InvItem))
                {
                    if (hasOriginal && !object.Equals(this.InvItem, fromDiskRecord.InvItem))
                    {
                        throw new MergePropertyException(this.GetType().Name, RECENTRYSALLINE.INVITEM.Name, this.InvItem, fromDiskRecord.InvItem);
                    }
                    this.InvItem = fromDiskRecord.InvItem;
                }
            }

            // the UnitDef property
            {
                bool hasOriginal = GetOriginalFieldValue(RECENTRYSALLINE.UNITDEF.Name, out originalValue);
                if (!hasOriginal)
                {
                    originalValue = this.UnitDef;
                }

                if (!Object.Equals(originalValue, fromDiskRecord.UnitDef))
                {
                    if (hasOriginal && !object.Equals(this.UnitDef, fromDiskRecord.UnitDef))
                    {
                        throw new MergePropertyException(this.GetType().Name, RECENTRYSALLINE.UNITDEF.Name, this.UnitDef, fromDiskRecord.UnitDef);
                    }
                    this.UnitDef = fromDiskRecord.UnitDef;
                }
            }

            // the DescDef property
            {
                bool hasOriginal = GetOriginalFieldValue(RECENTRYSALLINE.DESCDEF.Name, out originalValue);
                if (!hasOriginal)
                {
                    originalValue = this.DescDef;
                }

                if (!Object.Equals(originalValue, fromDiskRecord.DescDef))
                {
                    if (hasOriginal && !object.Equals(this.DescDef, fromDiskRecord.DescDef))
                    {
                        throw new MergePropertyException(this.GetType().Name, RECENTRYSALLINE.DESCDEF.Name, this.DescDef, fromDiskRecord.DescDef);
                    }
                    this.DescDef = fromDiskRecord.DescDef;
                }
            }

            // the PriceDef property
            {
                bool hasOriginal = GetOriginalFieldValue(RECENTRYSALLINE.PRICEDEF.Name, out originalValue);
                if (!hasOriginal)
                {
                    originalValue = this.PriceDef;
                }

                if (!Object.Equals(originalValue, fromDiskRecord.PriceDef))
                {
                    if (hasOriginal && !object.Equals(this.PriceDef, fromDiskRecord.PriceDef))
                    {
                        throw new MergePropertyException(this.GetType().Name, RECENTRYSALLINE.PRICEDEF.Name, this.PriceDef, fromDiskRecord.PriceDef);
                    }
                    this.PriceDef = fromDiskRecord.PriceDef;
                }
            }

            // the AcctDef property
            {
                bool hasOriginal = GetOriginalFieldValue(RECENTRYSALLINE.ACCTDEF.Name, out originalValue);
                if (!hasOriginal)
                {
                    originalValue = this.AcctDef;
                }

                if (!Object.Equals(originalValue, fromDiskRecord.AcctDef))
                {
                    if (hasOriginal && !object.Equals(this.AcctDef, fromDiskRecord.AcctDef))
                    {
                        throw new MergePropertyException(this.GetType().Name, RECENTRYSALLINE.ACCTDEF.Name, this.AcctDef, fromDiskRecord.AcctDef);
                    }
                    this.AcctDef = fromDiskRecord.AcctDef;
                }
            }

            // the Service property
            {
                bool hasOriginal = GetOriginalFieldValue(RECENTRYSALLINE.SERVICE.Name, out originalValue);
                if (!hasOriginal)
                {
                    originalValue = this.Service;
                }

                // Blocks run in declaration order with no rollback, so if this block throws, the
                // disk values already taken for the earlier fields stay applied to this object.
                if (!Object.Equals(originalValue, fromDiskRecord.Service))
                {
                    if (hasOriginal && !object.Equals(this.Service, fromDiskRecord.Service))
                    {
                        throw new MergePropertyException(this.GetType().Name, RECENTRYSALLINE.SERVICE.Name, this.Service, fromDiskRecord.Service);
                    }
                    this.Service = fromDiskRecord.Service;
                }
            }

            // the PartCode property
            {
                bool hasOriginal = GetOriginalFieldValue(RECENTRYSALLINE.PARTCODE.Name, out originalValue);
                if (!hasOriginal)
                {
                    originalValue = this.PartCode;
                }

                if (!Object.Equals(originalValue, fromDiskRecord.PartCode))
                {
                    if (hasOriginal && !object.Equals(this.PartCode, fromDiskRecord.PartCode))
                    {
                        throw new MergePropertyException(this.GetType().Name, RECENTRYSALLINE.PARTCODE.Name, this.PartCode, fromDiskRecord.PartCode);
                    }
                    this.PartCode = fromDiskRecord.PartCode;
                }
            }

            // the UnitType property
            {
                bool hasOriginal = GetOriginalFieldValue(RECENTRYSALLINE.UNITTYPE.Name, out originalValue);
                if (!hasOriginal)
                {
                    originalValue = this.UnitType;
                }

                if (!Object.Equals(originalValue, fromDiskRecord.UnitType))
                {
                    if (hasOriginal && !object.Equals(this.UnitType, fromDiskRecord.UnitType))
                    {
                        throw new MergePropertyException(this.GetType().Name, RECENTRYSALLINE.UNITTYPE.Name, this.UnitType, fromDiskRecord.UnitType);
                    }
                    this.UnitType = fromDiskRecord.UnitType;
                }
            }

            // the UnitRel property
            {
                bool hasOriginal = GetOriginalFieldValue(RECENTRYSALLINE.UNITREL.Name, out originalValue);
                if (!hasOriginal)
                {
                    originalValue = this.UnitRel;
                }

                // Double comparison through Object.Equals uses Double.Equals, which treats two NaN
                // values as equal, unlike the != check in the UnitRel setter.
                if (!Object.Equals(originalValue, fromDiskRecord.UnitRel))
                {
                    if (hasOriginal && !object.Equals(this.UnitRel, fromDiskRecord.UnitRel))
                    {
                        throw new MergePropertyException(this.GetType().Name, RECENTRYSALLINE.UNITREL.Name, this.UnitRel, fromDiskRecord.UnitRel);
                    }
                    this.UnitRel = fromDiskRecord.UnitRel;
                }
            }

            // the Units property
            {
                bool hasOriginal = GetOriginalFieldValue(RECENTRYSALLINE.UNITS.Name, out originalValue);
                if (!hasOriginal)
                {
                    originalValue = this.Units;
                }

                if (!Object.Equals(originalValue, fromDiskRecord.Units))
                {
                    if (hasOriginal && !object.Equals(this.Units, fromDiskRecord.Units))
                    {
                        throw new MergePropertyException(this.GetType().Name, RECENTRYSALLINE.UNITS.Name, this.Units, fromDiskRecord.Units);
                    }
                    this.Units = fromDiskRecord.Units;
                }
            }

            // the Quantity property
            {
                bool hasOriginal = GetOriginalFieldValue(RECENTRYSALLINE.QUANTITY.Name, out originalValue);
                if (!hasOriginal)
                {
                    originalValue = this.Quantity;
                }

                // Example: original 4, memory 6, disk 4 leaves 6 in memory because disk did not
                // move; original 4, memory 6, disk 5 throws with 6 and 5 in the exception.
                if (!Object.Equals(originalValue, fromDiskRecord.Quantity))
                {
                    if (hasOriginal && !object.Equals(this.Quantity, fromDiskRecord.Quantity))
                    {
                        throw new MergePropertyException(this.GetType().Name, RECENTRYSALLINE.QUANTITY.Name, this.Quantity, fromDiskRecord.Quantity);
                    }
                    this.Quantity = fromDiskRecord.Quantity;
                }
            }

            // the TaxCode property
            {
                bool hasOriginal = GetOriginalFieldValue(RECENTRYSALLINE.TAXCODE.Name, out originalValue);
                if (!hasOriginal)
                {
                    originalValue = this.TaxCode;
                }

                if (!Object.Equals(originalValue, fromDiskRecord.TaxCode))
                {
                    if (hasOriginal && !object.Equals(this.TaxCode, fromDiskRecord.TaxCode))
                    {
                        throw new MergePropertyException(this.GetType().Name, RECENTRYSALLINE.TAXCODE.Name, this.TaxCode, fromDiskRecord.TaxCode);
                    }
                    this.TaxCode = fromDiskRecord.TaxCode;
                }
            }

            // the Freight property
            {
                bool hasOriginal = GetOriginalFieldValue(RECENTRYSALLINE.FREIGHT.Name, out originalValue);
                if (!hasOriginal)
                {
                    originalValue = this.Freight;
                }

                if (!Object.Equals(originalValue, fromDiskRecord.Freight))
                {
                    if (hasOriginal && !object.Equals(this.Freight, fromDiskRecord.Freight))
                    {
                        throw new MergePropertyException(this.GetType().Name, RECENTRYSALLINE.FREIGHT.Name, this.Freight, fromDiskRecord.Freight);
                    }
                    this.Freight = fromDiskRecord.Freight;
                }
            }

            // the Price property
            {
                bool hasOriginal = GetOriginalFieldValue(RECENTRYSALLINE.PRICE.Name, out originalValue);
                if (!hasOriginal)
                {
                    originalValue = this.Price;
                }

                // Price is merged on its own, so disk may supply a new Price while a conflict on
                // Amount later in the sequence still throws, leaving Price already updated.
                if (!Object.Equals(originalValue, fromDiskRecord.Price))
                {
                    if (hasOriginal && !object.Equals(this.Price, fromDiskRecord.Price))
                    {
                        throw new MergePropertyException(this.GetType().Name, RECENTRYSALLINE.PRICE.Name, this.Price, fromDiskRecord.Price);
                    }
                    this.Price = fromDiskRecord.Price;
                }
            }

            // the Amount property
            {
                bool hasOriginal = GetOriginalFieldValue(RECENTRYSALLINE.AMOUNT.Name, out originalValue);
                if (!hasOriginal)
                {
                    originalValue = this.Amount;
                }

                // Amount is reconciled independently of Quantity and Price; no recalculation
                // follows a merge of any of these fields.
                if (!Object.Equals(originalValue, fromDiskRecord.Amount))
                {
                    if (hasOriginal && !object.Equals(this.Amount, fromDiskRecord.Amount))
                    {
                        throw new MergePropertyException(this.GetType().Name, RECENTRYSALLINE.AMOUNT.Name, this.Amount, fromDiskRecord.Amount);
                    }
                    this.Amount = fromDiskRecord.Amount;
                }
            }

            // the AcctId property
            {
                bool hasOriginal = GetOriginalFieldValue(RECENTRYSALLINE.ACCTID.Name, out originalValue);
                if (!hasOriginal)
                {
                    originalValue = this.AcctId;
                }

                if (!Object.Equals(originalValue, fromDiskRecord.AcctId))
                {
                    if (hasOriginal && !object.Equals(this.AcctId, fromDiskRecord.AcctId))
                    {
                        throw new MergePropertyException(this.GetType().Name, RECENTRYSALLINE.ACCTID.Name, this.AcctId, fromDiskRecord.AcctId);
                    }
                    this.AcctId = fromDiskRecord.AcctId;
                }
            }

            // the Ordered property
            {
                bool hasOriginal = GetOriginalFieldValue(RECENTRYSALLINE.ORDERED.Name, out originalValue);
                if (!hasOriginal)
                {
                    originalValue = this.Ordered;
                }

                if (!Object.Equals(originalValue, fromDiskRecord.Ordered))
                {
                    if (hasOriginal && !object.Equals(this.Ordered, fromDiskRecord.Ordered))
                    {
                        throw new MergePropertyException(this.GetType().Name, RECENTRYSALLINE.ORDERED.Name, this.Ordered, fromDiskRecord.Ordered);
                    }
                    this.Ordered = fromDiskRecord.Ordered;
                }
            }

            // the Remaining property
            {
                bool hasOriginal = GetOriginalFieldValue(RECENTRYSALLINE.REMAINING.Name, out originalValue);
                if (!hasOriginal)
                {
                    originalValue = this.Remaining;
                }

                if (!Object.Equals(originalValue, fromDiskRecord.Remaining))
                {
                    if (hasOriginal && !object.Equals(this.Remaining, fromDiskRecord.Remaining))
                    {
                        throw new MergePropertyException(this.GetType().Name, RECENTRYSALLINE.REMAINING.Name, this.Remaining, fromDiskRecord.Remaining);
                    }
                    this.Remaining = fromDiskRecord.Remaining;
                }
            }

            // the AcctDptId property
            {
                bool hasOriginal = GetOriginalFieldValue(RECENTRYSALLINE.ACCTDPTID.Name, out originalValue);
                if (!hasOriginal)
                {
                    originalValue = this.AcctDptId;
                }

                if (!Object.Equals(originalValue, fromDiskRecord.AcctDptId))
                {
                    if (hasOriginal && !object.Equals(this.AcctDptId, fromDiskRecord.AcctDptId))
                    {
                        throw new MergePropertyException(this.GetType().Name, RECENTRYSALLINE.ACCTDPTID.Name, this.AcctDptId, fromDiskRecord.AcctDptId);
                    }
                    this.AcctDptId = fromDiskRecord.AcctDptId;
                }
            }

            // the PrcListId property
            {
                bool hasOriginal = GetOriginalFieldValue(RECENTRYSALLINE.PRCLISTID.Name, out originalValue);
                if (!hasOriginal)
                {
                    originalValue = this.PrcListId;
                }

                if (!Object.Equals(originalValue, fromDiskRecord.PrcListId))
                {
                    if (hasOriginal && !object.Equals(this.PrcListId, fromDiskRecord.PrcListId))
                    {
                        throw new MergePropertyException(this.GetType().Name, RECENTRYSALLINE.PRCLISTID.Name, this.PrcListId, fromDiskRecord.PrcListId);
                    }
                    this.PrcListId = fromDiskRecord.PrcListId;
                }
            }

            // the BasePrice property
            {
                bool hasOriginal = GetOriginalFieldValue(RECENTRYSALLINE.BASEPRICE.Name, out originalValue);
                if (!hasOriginal)
                {
                    originalValue = this.BasePrice;
                }

                if (!Object.Equals(originalValue, fromDiskRecord.BasePrice))
                {
                    if (hasOriginal && !object.Equals(this.BasePrice, fromDiskRecord.BasePrice))
                    {
                        throw new MergePropertyException(this.GetType().Name, RECENTRYSALLINE.BASEPRICE.Name, this.BasePrice, fromDiskRecord.BasePrice);
                    }
                    this.BasePrice = fromDiskRecord.BasePrice;
                }
            }

            // the LineDisc property
            {
                bool hasOriginal = GetOriginalFieldValue(RECENTRYSALLINE.LINEDISC.Name, out originalValue);
                if (!hasOriginal)
                {
                    originalValue = this.LineDisc;
                }

                if (!Object.Equals(originalValue, fromDiskRecord.LineDisc))
                {
                    if (hasOriginal && !object.Equals(this.LineDisc, fromDiskRecord.LineDisc))
                    {
                        throw new MergePropertyException(this.GetType().Name, RECENTRYSALLINE.LINEDISC.Name, this.LineDisc, fromDiskRecord.LineDisc);
                    }
                    this.LineDisc = fromDiskRecord.LineDisc;
                }
            }

            // the BsPricDef property
            {
                bool hasOriginal = GetOriginalFieldValue(RECENTRYSALLINE.BSPRICDEF.Name, out originalValue);
                if (!hasOriginal)
                {
                    originalValue = this.BsPricDef;
                }

                // Last field block; after it the method passes both arguments on to
                // PerformSpecialMerging for any merging beyond these per-field rules.
                if (!Object.Equals(originalValue, fromDiskRecord.BsPricDef))
                {
                    if (hasOriginal && !object.Equals(this.BsPricDef, fromDiskRecord.BsPricDef))
                    {
                        throw new MergePropertyException(this.GetType().Name, RECENTRYSALLINE.BSPRICDEF.Name, this.BsPricDef, fromDiskRecord.BsPricDef);
                    }
                    this.BsPricDef = fromDiskRecord.BsPricDef;
                }
            }

            // Give derived table classes the opportunity to do their own special merging
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }
		
        /// <summary>
        /// Creates a new but identical instance but loads it from the database.
        /// </summary>
        protected override Entity NewBasedOnCurrent()
        {
            // The copy goes through the default constructor and then loads by this object's key,
            // so it reflects the database row, not the unsaved edits held here.
            RcEntrySalLine newCurrent = new RcEntrySalLine();
            // Uses the key from the base DHO; if that key was zeroed by ResetAsAddedInternal, the
            // load is attempted with (0, 0).
            newCurrent.LoadByKey(this.DHO.Key);
            return newCurrent;
        }

        /// <summary>
        /// Private wrapper so NewBasedOnCurrent can call the base Load(KeyInfoBase) on another
        /// instance of this class.
        /// </summary>
        private void LoadByKey(KeyInfoBase keyInfo)
        {
            this.Load(keyInfo);
        }

        /// <summary>
        /// Deletes all records in the table and all dependendant records in the table heirarchy
        /// </summary>
        public static int DeleteAll()
        {
            // Starts at 0, which is the value returned when a DatabaseException is handled outside
            // a transaction and the handler returns.
            int rowsDeleted = 0;

            try
            {
                // Deletes through the DLO in one call; no entity instances are built, so
                // per-entity handlers are not involved.
                rowsDeleted = RcEntrySalLineDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException databaseEx)
            {
                // Inside a transaction the exception is rethrown unchanged so the caller running
                // the transaction receives it; outside one, it goes to DomainExceptionHandler
                // instead.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }

                // If the handler returns rather than throwing, execution falls through to return
                // the initial value, so 0 can mean either an empty table or a handled failure.
                DomainExceptionHandler.HandleException(databaseEx);
            }

            return rowsDeleted;
        }

        /// <summary>
        /// Returns the number of records in the table
        /// </summary>
        public static long CountAll()
        {
            // Same error path as DeleteAll; a handled failure outside a transaction returns 0,
            // indistinguishable from an empty table.
            long count = 0;

            try
            {
                count = RcEntrySalLineDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException databaseEx)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }

                DomainExceptionHandler.HandleException(databaseEx);
            }

            return count;
        }

        /// <summary>
        /// Returns true if at least one record exists in the table
        /// </summary>
        public static bool DoesAnyExist()
        {
            // Starts false, so a handled database failure outside a transaction reports that no
            // record exists.
            bool exists = false;

            try
            {
                exists = RcEntrySalLineDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException databaseEx)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }

                DomainExceptionHandler.HandleException(databaseEx);
            }

            return exists;
        }

        /// <summary>
        /// Deletes records from the table with the specified keys if they exist. No entities are instantiated
        /// during this operation so it does not activate entity event handlers
        /// </summary>
        public static void Delete(int rCSalId, short lineNum)
        {
            // Deleting a key that has no row is not an error here; the DLO is asked to delete
            // whatever matches the single key.
            try
            {
                // The single composite key is wrapped in a one-element array because DeleteKeys
                // takes a list of keys.
                RcEntrySalLineDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<KeyInfoWrapper.RCSalLKey>(new KeyInfoWrapper.RCSalLKey(rCSalId, lineNum)) }, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException databaseEx)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }

                DomainExceptionHandler.HandleException(databaseEx);
            }
        }

        /// <summary>
        /// Populates the record with values from the table if the record exists
        /// </summary>
        public bool Load(int rCSalId, short lineNum)
        {
            // TryLoad reports a missing row through its result rather than an exception, and that
            // result is returned to the caller.
            bool loaded = TryLoad(new KeyInfo<KeyInfoWrapper.RCSalLKey>(new KeyInfoWrapper.RCSalLKey(rCSalId, lineNum)));

            //This object is not an event broker, calling load to refresh the object from
            //the database only causes the labels of its childern that track changes
            //to become stale so the child entities need to have their labels refreshesed.
            if (loaded)
            {
                // Notifies only on success, matching the parameterless Load.
                PostPropertySet("", null);
            }

            return loaded;
        }

        /// <summary>
        /// Populates the record with values from the table if the record exists
        /// and throws an exception if it does not
        /// </summary>
        public void LoadExists(int rCSalId, short lineNum)
        {
            // Loads through the base Load(KeyInfoBase), whose result, if any, is not examined;
            // PostPropertySet then runs every time control returns here.
            this.Load(new KeyInfo<KeyInfoWrapper.RCSalLKey>(new KeyInfoWrapper.RCSalLKey(rCSalId, lineNum)));

            //This object is not an event broker, calling load to refresh the object from
            //the database only causes the labels of its childern that track changes
            //to become stale so the child entities need to have their labels refreshesed.
            PostPropertySet("", null);
        }

        /// <summary>
        /// Returns true of the class DHO exists on the database
        /// </summary>
        public static bool DoesExist(int rCSalId, short lineNum)
        {
            // Starts false, which is also the answer after a handled failure outside a
            // transaction.
            bool exists = false;

            try
            {
                // Existence is checked through the static Entity.DoesEntityExist with this type's
                // DLO, so no RcEntrySalLine instance is created.
                exists = Entity.DoesEntityExist(new KeyInfo<KeyInfoWrapper.RCSalLKey>(new KeyInfoWrapper.RCSalLKey(rCSalId, lineNum)), RcEntrySalLineDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException databaseEx)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }

                DomainExceptionHandler.HandleException(databaseEx);
            }

            return exists;
        }

        /// <summary>
        /// Deletes records from the table that match the specified entity filter
        /// </summary>
        public static void Delete(EntityFilter filter)
        {
            try
            {
                // Passes the filter straight to the DLO; which rows match is decided entirely by
                // the filter and the DLO.
                RcEntrySalLineDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException databaseEx)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }

                DomainExceptionHandler.HandleException(databaseEx);
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// A static change event handler.  You can use this event handler to listen for all changes to
        /// all objects of this data type.
        /// </summary>
        public static event SavedEventHandler RcEntrySalLineSaved
        {
            // The add accessor stores the handler in the base's static registry under
            // typeof(RcEntrySalLine), so it is keyed by this exact type and not by the type of any
            // derived instance.
            add
            {
                AddStaticSavedEventHandler(value, typeof(RcEntrySalLine));
            }
            remove
            {
                // Removal uses the same type key as add; a handler added through this event must
                // be removed through it to leave the registry.
                RemoveStaticSavedEventHandler(value, typeof(RcEntrySalLine));
            }
        }

        /// <summary>
        /// A static deleted event handler.  You can use this event handler to listen for all deletes from
        /// all objects of this data type.
        /// </summary>
        public static event DeletedEventHandler RcEntrySalLineDeleted
        {
            add
            {
                // Same registry pattern as the saved event, using the base's deleted-handler store
                // and the same fixed type key.
                AddStaticDeletedEventHandler(value, typeof(RcEntrySalLine));
            }
            remove
            {
                RemoveStaticDeletedEventHandler(value, typeof(RcEntrySalLine));
            }
        }

        #endregion
    }
}
