/*
 * Holds one order or quote line as a set of typed properties over an OrderQuoteLineDHO data
 * holder, with TaxLines as a child list of OrderQuoteLineDetail rows. Every property setter reads
 * and writes through MyDHO and wraps a real change in PrePropertySet/PostPropertySet so the
 * SimplyEntity base can track it. Merge walks the same fields against an instance read from disk,
 * then hands off to PerformSpecialMerging. SaveTaxLines stamps every child tax line with the
 * caller's id and line number before saving the list. AccountNum rebuilds an account object from
 * AcctId and AcctDptId on each read, and ItemRecord creates an empty Invent the first time it is
 * read.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Base class for OrderQuoteLine entity.
    /// </summary>
    public abstract class OrderQuoteLine:SimplyEntity
    {


	#region Initializers
    
        /// <summary>
        /// Initializes a new instance of the <see cref="OrderQuoteLine"/> class.
        /// </summary>
        public OrderQuoteLine()
		{
			// Each of the three constructors sets MergeRule to TableMergeRule.None, so merging
			// behaves the same however the entity was built. This constructor never calls SetDHO,
			// so MyDHO holds whatever the base class gives DHO.
			MergeRule = TableMergeRule.None;
		}
        
        /// <summary>
        /// Initializes a new instance of the <see cref="OrderQuoteLine"/> class.
        /// </summary>
        /// <param name="parent">The parent instance for this entity.</param>
        /// <param name="parentPropertyName">The name of the property on the parent that this entity is to be associated as.</param>
        public OrderQuoteLine(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
			// Links the entity to its parent under parentPropertyName through the base
			// constructor, but attaches no data holder of its own.
			MergeRule = TableMergeRule.None;
		}
        
        /// <summary>
        /// Initializes a new instance of the <see cref="OrderQuoteLine"/> class.
        /// </summary>
        /// <param name="parent">The parent instance for this entity.</param>
        /// <param name="parentPropertyName">The name of the property on the parent that this entity is to be associated as.</param>
        /// <param name="dho">The data instance to be used to initialize this instance with.</param>
        public OrderQuoteLine(ITracksChanges parent, string parentPropertyName, OrderQuoteLineDHO dho)
            : base(parent, parentPropertyName)
        {
            // The data holder is attached before MergeRule is set. From this point on, every
            // property reads and writes the fields of this dho.
            SetDHO(dho);
			// MergeRule is set after SetDHO, so the value here wins over anything SetDHO might
			// assign to it.
			MergeRule = TableMergeRule.None;
		}
        #endregion
        
        #region Entity Properties
        /// <summary>
        /// Gets the internal data instance associated with this entity.
        /// </summary>
        /// <value>
        /// OrderQuoteLineDHO
        /// </value>
        protected OrderQuoteLineDHO MyDHO
        {
            // The cast throws InvalidCastException if DHO holds a different type. Every property
            // getter and setter in this class goes through it, so a wrong holder fails on first
            // access.
            [System.Diagnostics.DebuggerStepThrough]
            get { return (OrderQuoteLineDHO)DHO; }
        }

        #region Field Property Definitions
        #region InventId
        /// <summary>
        /// Gets or sets <c>InventId</c> of <c>OrderQuoteLine</c> for this row.
        /// </summary>
        public virtual int InventId
        {
            // The getter reads the holder field directly and has no cache. A change made to the
            // holder elsewhere shows up at once.
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.InventId; }
            set
            {
                // Setting the current value again is a no-op: neither PrePropertySet nor
                // PostPropertySet runs, so the entity is not marked changed. This check calls the
                // virtual getter, so a subclass that overrides the getter changes what counts as a
                // change.
                if (this.InventId != value)
                {
                    this.PrePropertySet("InventId", this.InventId, value);
                    // The try/finally makes PostPropertySet run even when the holder's setter
                    // throws, so the Pre/Post calls always come in pairs.
                    try
                    {
                        MyDHO.InventId = value;
                    }
                    finally
                    {
                        // PostPropertySet receives only the new value. It runs after the holder
                        // has been written.
                        this.PostPropertySet("InventId", value);
                   }
                }
            }
        }

        #endregion
        #region OrderId
        /// <summary>
        /// Gets or sets <c>OrderId</c> of <c>OrderQuoteLine</c> for this row.
        /// </summary>
        public virtual int OrderId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.OrderId; }
            set
            {
                // The same guard as InventId applies: writing the value the property already holds
                // skips change tracking completely.
                if (this.OrderId != value)
                {
                    this.PrePropertySet("OrderId", this.OrderId, value);
                    try
                    {
                        MyDHO.OrderId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("OrderId", value);
                   }
                }
            }
        }

        #endregion
        #region LineNum
        /// <summary>
        /// Gets or sets <c>LineNum</c> of <c>OrderQuoteLine</c> for this row.
        /// </summary>
        public virtual short LineNum
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.LineNum; }
            set
            {
                // SaveTaxLines takes its line number as a parameter rather than reading this
                // property. Changing LineNum therefore does not update existing tax lines until a
                // caller passes the new value.
                if (this.LineNum != value)
                {
                    this.PrePropertySet("LineNum", this.LineNum, value);
                    try
                    {
                        MyDHO.LineNum = value;
                    }
                    finally
                    {
                        this.PostPropertySet("LineNum", value);
                   }
                }
            }
        }

        #endregion
        #region PartCode
        /// <summary>
        /// Gets or sets <c>PartCode</c> of <c>OrderQuoteLine</c> for this row.
        /// </summary>
        public virtual String PartCode
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.PartCode; }
            set
            {
                // String != compares the contents ordinally. Changing only the letter case counts
                // as a change, and so does going from null to an empty string.
                if (this.PartCode != value)
                {
                    this.PrePropertySet("PartCode", this.PartCode, value);
                    try
                    {
                        MyDHO.PartCode = value;
                    }
                    finally
                    {
                        this.PostPropertySet("PartCode", value);
                   }
                }
            }
        }

        #endregion
        #region Quantity
        /// <summary>
        /// Gets or sets <c>Quantity</c> of <c>OrderQuoteLine</c> for this row.
        /// </summary>
        public virtual double Quantity
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Quantity; }
            set
            {
                // Double != compares exactly. For example, setting 0.30000000000000004 over a
                // stored 0.3 counts as a change. A NaN is never equal to itself, so writing NaN
                // over NaN still runs PrePropertySet and PostPropertySet.
                if (this.Quantity != value)
                {
                    this.PrePropertySet("Quantity", this.Quantity, value);
                    try
                    {
                        MyDHO.Quantity = value;
                    }
                    finally
                    {
                        this.PostPropertySet("Quantity", value);
                   }
                }
            }
        }

        #endregion
        #region Ordered
        /// <summary>
        /// Gets or sets <c>Ordered</c> of <c>OrderQuoteLine</c> for this row.
        /// </summary>
        public virtual double Ordered
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Ordered; }
            set
            {
                // No setter in this class works out Remaining from Quantity or Ordered. Each of
                // the three fields changes only its own holder value.
                if (this.Ordered != value)
                {
                    this.PrePropertySet("Ordered", this.Ordered, value);
                    try
                    {
                        MyDHO.Ordered = value;
                    }
                    finally
                    {
                        this.PostPropertySet("Ordered", value);
                   }
                }
            }
        }

        #endregion
        #region Remaining
        /// <summary>
        /// Gets or sets <c>Remaining</c> of <c>OrderQuoteLine</c> for this row.
        /// </summary>
        public virtual double Remaining
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Remaining; }
            set
            {
                // Remaining is stored exactly as given. Nothing here clamps it at zero or keeps it
                // below Ordered.
                if (this.Remaining != value)
                {
                    this.PrePropertySet("Remaining", this.Remaining, value);
                    try
                    {
                        MyDHO.Remaining = value;
                    }
                    finally
                    {
                        this.PostPropertySet("Remaining", value);
                   }
                }
            }
        }

        #endregion
        #region Units
        /// <summary>
        /// Gets or sets <c>Units</c> of <c>OrderQuoteLine</c> for this row.
        /// </summary>
        public virtual String Units
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Units; }
            set
            {
                // Like PartCode, this compares the string contents. Null and an empty string count
                // as different values.
                if (this.Units != value)
                {
                    this.PrePropertySet("Units", this.Units, value);
                    try
                    {
                        MyDHO.Units = value;
                    }
                    finally
                    {
                        this.PostPropertySet("Units", value);
                   }
                }
            }
        }

        #endregion
        #region UnitType
        /// <summary>
        /// Gets or sets <c>UnitType</c> of <c>OrderQuoteLine</c> for this row.
        /// </summary>
        public virtual short UnitType
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.UnitType; }
            set
            {
                // UnitType is stored as a short, independently of Units. Neither setter checks the
                // other field.
                if (this.UnitType != value)
                {
                    this.PrePropertySet("UnitType", this.UnitType, value);
                    try
                    {
                        MyDHO.UnitType = value;
                    }
                    finally
                    {
                        this.PostPropertySet("UnitType", value);
                   }
                }
            }
        }

        #endregion
        #region Desc
        /// <summary>
        /// Gets or sets <c>Desc</c> of <c>OrderQuoteLine</c> for this row.
        /// </summary>
        public virtual String Desc
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Desc; }
            set
            {
                // The description is stored as given. Nothing here enforces a length, trims
                // whitespace or rejects null.
                if (this.Desc != value)
                {
                    this.PrePropertySet("Desc", this.Desc, value);
                    try
                    {
                        MyDHO.Desc = value;
                    }
                    finally
                    {
                        this.PostPropertySet("Desc", value);
                   }
                }
            }
        }

        #endregion
        #region Price
        /// <summary>
        /// Gets or sets <c>Price</c> of <c>OrderQuoteLine</c> for this row.
        /// </summary>
        public virtual double Price
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Price; }
            set
            {
                // Changing Price here does not recalculate Amount. Both fields are separate holder
                // values, and each changes only through its own setter.
                if (this.Price != value)
                {
                    this.PrePropertySet("Price", this.Price, value);
                    try
                    {
                        MyDHO.Price = value;
                    }
                    finally
                    {
                        this.PostPropertySet("Price", value);
                   }
                }
            }
        }

        #endregion
        #region TaxCode
        /// <summary>
        /// Gets or sets <c>TaxCode</c> of <c>OrderQuoteLine</c> for this row.
        /// </summary>
        public virtual int TaxCode
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.TaxCode; }
            set
            {
                // TaxCode and TaxRev are set independently. Nothing here updates TaxRev when
                // TaxCode changes, and nothing touches the TaxLines list either.
                if (this.TaxCode != value)
                {
                    this.PrePropertySet("TaxCode", this.TaxCode, value);
                    try
                    {
                        MyDHO.TaxCode = value;
                    }
                    finally
                    {
                        this.PostPropertySet("TaxCode", value);
                   }
                }
            }
        }

        #endregion
        #region TaxRev
        /// <summary>
        /// Gets or sets <c>TaxRev</c> of <c>OrderQuoteLine</c> for this row.
        /// </summary>
        public virtual int TaxRev
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.TaxRev; }
            set
            {
                if (this.TaxRev != value)
                {
                    this.PrePropertySet("TaxRev", this.TaxRev, value);
                    try
                    {
                        MyDHO.TaxRev = value;
                    }
                    finally
                    {
                        this.PostPropertySet("TaxRev", value);
                   }
                }
            }
        }

        #endregion
        #region HaveFreight
        /// <summary>
        /// Gets or sets <c>HaveFreight</c> of <c>OrderQuoteLine</c> for this row.
        /// </summary>
        public virtual bool HaveFreight
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.HaveFreight; }
            set
            {
                // For bool flags such as this one, the equality guard means only a real flip
                // between true and false is tracked.
                if (this.HaveFreight != value)
                {
                    this.PrePropertySet("HaveFreight", this.HaveFreight, value);
                    try
                    {
                        MyDHO.HaveFreight = value;
                    }
                    finally
                    {
                        this.PostPropertySet("HaveFreight", value);
                   }
                }
            }
        }

        #endregion
        #region Amount
        /// <summary>
        /// Gets or sets <c>Amount</c> of <c>OrderQuoteLine</c> for this row.
        /// </summary>
        public virtual double Amount
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Amount; }
            set
            {
                // Amount is a stored value, not one derived from Quantity and Price in this class.
                // For example, 2 at a price of 5 does not make Amount 10 unless a caller sets it.
                if (this.Amount != value)
                {
                    this.PrePropertySet("Amount", this.Amount, value);
                    try
                    {
                        MyDHO.Amount = value;
                    }
                    finally
                    {
                        this.PostPropertySet("Amount", value);
                   }
                }
            }
        }

        #endregion
        #region AcctId
        /// <summary>
        /// Gets or sets <c>AcctId</c> of <c>OrderQuoteLine</c> for this row.
        /// </summary>
        public virtual int AcctId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.AcctId; }
            set
            {
                // The AccountNum setter also writes this field, so AcctId gets change-tracked
                // through that path as well.
                if (this.AcctId != value)
                {
                    this.PrePropertySet("AcctId", this.AcctId, value);
                    try
                    {
                        MyDHO.AcctId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("AcctId", value);
                   }
                }
            }
        }

        #endregion
        #region InvItem
        /// <summary>
        /// Gets or sets <c>InvItem</c> of <c>OrderQuoteLine</c> for this row.
        /// </summary>
        public virtual bool InvItem
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.InvItem; }
            set
            {
                // InvItem is a plain flag. Setting it does not create, load or clear ItemRecord.
                if (this.InvItem != value)
                {
                    this.PrePropertySet("InvItem", this.InvItem, value);
                    try
                    {
                        MyDHO.InvItem = value;
                    }
                    finally
                    {
                        this.PostPropertySet("InvItem", value);
                   }
                }
            }
        }

        #endregion
        #region AcctDptId
        /// <summary>
        /// Gets or sets <c>AcctDptId</c> of <c>OrderQuoteLine</c> for this row.
        /// </summary>
        public virtual int AcctDptId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.AcctDptId; }
            set
            {
                // AcctDptId is paired with AcctId when AccountNum builds or splits an account.
                // Changing it alone changes what the next AccountNum read returns.
                if (this.AcctDptId != value)
                {
                    this.PrePropertySet("AcctDptId", this.AcctDptId, value);
                    try
                    {
                        MyDHO.AcctDptId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("AcctDptId", value);
                   }
                }
            }
        }

        #endregion
        #region InvLocId
        /// <summary>
        /// Gets or sets <c>InvLocId</c> of <c>OrderQuoteLine</c> for this row.
        /// </summary>
        public virtual int InvLocId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.InvLocId; }
            set
            {
                // The location id is stored as given, and this class runs no lookup or validation
                // on it.
                if (this.InvLocId != value)
                {
                    this.PrePropertySet("InvLocId", this.InvLocId, value);
                    try
                    {
                        MyDHO.InvLocId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("InvLocId", value);
                   }
                }
            }
        }

        #endregion
        #region DefPrc
        /// <summary>
        /// Gets or sets <c>DefPrc</c> of <c>OrderQuoteLine</c> for this row.
        /// </summary>
        public virtual bool DefPrc
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.DefPrc; }
            set
            {
                // DefPrc is an independent flag. Writing it does not change Price.
                if (this.DefPrc != value)
                {
                    this.PrePropertySet("DefPrc", this.DefPrc, value);
                    try
                    {
                        MyDHO.DefPrc = value;
                    }
                    finally
                    {
                        this.PostPropertySet("DefPrc", value);
                   }
                }
            }
        }

        #endregion
        #endregion
        #endregion
		
#region Methods
#region Custom Methods
        /// <summary>
        /// Rejects changes to this entity.
        /// </summary>
        public override void RejectChanges()
        {
            // This only defers to the base class. The TaxLines child list is not rolled back here.
            base.RejectChanges();
        }

#endregion

#region Reset Method
        /// <summary>
        /// Resets an entity to the added state.
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            // This only defers to the base class. Child tax lines are reset separately, through
            // ResetOrderQuoteLineAsAdded.
            base.ResetAsAddedInternal();
        }
#endregion
        #region Merge

#region Method: Merge
        /// <summary>
        /// Merges the from disk.
        /// </summary>
        /// <param name="fromDisk">From disk.</param>
        /// <param name="throwIfMergeRequired">if set to <c>true</c> [throw if merge required].</param>
		/// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.MergePropertyException">
		/// A property could not be merged accordingly.
		/// </exception>
        public override void Merge(Object fromDisk, bool throwIfMergeRequired)
        {
            // The "as" cast yields null both for a null argument and for an object of another
            // type, and the next check treats both the same.
            OrderQuoteLine entity = fromDisk as OrderQuoteLine;
            if (entity == null)
            {
                // A missing or wrong-typed source is reported as a MergePropertyException with
                // "none" as the field name, before any field is touched.
                throw new MergePropertyException("OrderQuoteLine", "none", this, null);
            }
#region Merge InventId
            // _InventId becomes the recorded original when GetOriginalFieldValue returns true.
            // Otherwise it falls back to the current value. Each field block below follows this
            // same two-step pattern.
            if (GetOriginalFieldValue("InventId", out object _InventId) == false)
            {
                _InventId = InventId;
            }
            // Nothing happens when the baseline already equals the disk value. For example, with
            // original 5, current 7 and disk 5, the local 7 is kept.
            if (!object.Equals(_InventId, entity.InventId))
            {
                // Only the return value of this second GetOriginalFieldValue call matters; its out
                // value goes unused. The call throws when an original is recorded and the current
                // value differs from disk. For example, original 5, current 7 and disk 9 throws.
                if
                (
                    GetOriginalFieldValue("InventId", out object _originalInventId) == true &&
                    !object.Equals(InventId, entity.InventId)
                )
                {
                    // The exception carries the field name, the current value and the disk value.
                    // Fields merged before this one keep the disk values already assigned, because
                    // nothing is rolled back.
                    throw new MergePropertyException("OrderQuoteLine", "InventId", InventId, entity.InventId);
                }
                else
                {
                    // This is reached when no original is recorded, in which case disk always wins
                    // (current 7, disk 9 gives 9). It is also reached when current already equals
                    // disk, and then the setter's equality guard makes the assignment a no-op.
                    InventId = entity.InventId;
                }
            }
#endregion
#region Merge OrderId
            // OrderId repeats the InventId rules. The values compared are boxed ints, so
            // object.Equals compares the numbers, not the references.
            if (GetOriginalFieldValue("OrderId", out object _OrderId) == false)
            {
                _OrderId = OrderId;
            }
            if (!object.Equals(_OrderId, entity.OrderId))
            {
                if
                (
                    GetOriginalFieldValue("OrderId", out object _originalOrderId) == true &&
                    !object.Equals(OrderId, entity.OrderId)
                )
                {
                    throw new MergePropertyException("OrderQuoteLine", "OrderId", OrderId, entity.OrderId);
                }
                else
                {
                    OrderId = entity.OrderId;
                }
            }
#endregion
#region Merge LineNum
            // The throwIfMergeRequired flag is never checked in these field blocks. A conflict on
            // any field throws whatever the flag is set to.
            if (GetOriginalFieldValue("LineNum", out object _LineNum) == false)
            {
                _LineNum = LineNum;
            }
            if (!object.Equals(_LineNum, entity.LineNum))
            {
                if
                (
                    GetOriginalFieldValue("LineNum", out object _originalLineNum) == true &&
                    !object.Equals(LineNum, entity.LineNum)
                )
                {
                    throw new MergePropertyException("OrderQuoteLine", "LineNum", LineNum, entity.LineNum);
                }
                else
                {
                    LineNum = entity.LineNum;
                }
            }
#endregion
#region Merge PartCode
            if (GetOriginalFieldValue("PartCode", out object _PartCode) == false)
            {
                _PartCode = PartCode;
            }
            // object.Equals treats two nulls as equal. So a PartCode that is null both in the
            // baseline and on disk causes no assignment, while null against "A1" does.
            if (!object.Equals(_PartCode, entity.PartCode))
            {
                if
                (
                    GetOriginalFieldValue("PartCode", out object _originalPartCode) == true &&
                    !object.Equals(PartCode, entity.PartCode)
                )
                {
                    throw new MergePropertyException("OrderQuoteLine", "PartCode", PartCode, entity.PartCode);
                }
                else
                {
                    PartCode = entity.PartCode;
                }
            }
#endregion
#region Merge Quantity
            if (GetOriginalFieldValue("Quantity", out object _Quantity) == false)
            {
                _Quantity = Quantity;
            }
            // This is a worked case for a double. With no original, current 3 and disk 4, Quantity
            // becomes 4. With original 3, current 4 and disk 4, the assignment changes nothing.
            // With original 3, current 5 and disk 4, it throws.
            if (!object.Equals(_Quantity, entity.Quantity))
            {
                if
                (
                    GetOriginalFieldValue("Quantity", out object _originalQuantity) == true &&
                    !object.Equals(Quantity, entity.Quantity)
                )
                {
                    throw new MergePropertyException("OrderQuoteLine", "Quantity", Quantity, entity.Quantity);
                }
                else
                {
                    Quantity = entity.Quantity;
                }
            }
#endregion
#region Merge Ordered
            if (GetOriginalFieldValue("Ordered", out object _Ordered) == false)
            {
                _Ordered = Ordered;
            }
            // Ordered and Remaining are merged as separate fields. Taking one from disk does not
            // make the other agree with it.
            if (!object.Equals(_Ordered, entity.Ordered))
            {
                if
                (
                    GetOriginalFieldValue("Ordered", out object _originalOrdered) == true &&
                    !object.Equals(Ordered, entity.Ordered)
                )
                {
                    throw new MergePropertyException("OrderQuoteLine", "Ordered", Ordered, entity.Ordered);
                }
                else
                {
                    Ordered = entity.Ordered;
                }
            }
#endregion
#region Merge Remaining
            if (GetOriginalFieldValue("Remaining", out object _Remaining) == false)
            {
                _Remaining = Remaining;
            }
            if (!object.Equals(_Remaining, entity.Remaining))
            {
                if
                (
                    GetOriginalFieldValue("Remaining", out object _originalRemaining) == true &&
                    !object.Equals(Remaining, entity.Remaining)
                )
                {
                    throw new MergePropertyException("OrderQuoteLine", "Remaining", Remaining, entity.Remaining);
                }
                else
                {
                    Remaining = entity.Remaining;
                }
            }
#endregion
#region Merge Units
            if (GetOriginalFieldValue("Units", out object _Units) == false)
            {
                _Units = Units;
            }
            // The string comparison is ordinal through object.Equals, so "EA" and "ea" conflict
            // just as different codes would.
            if (!object.Equals(_Units, entity.Units))
            {
                if
                (
                    GetOriginalFieldValue("Units", out object _originalUnits) == true &&
                    !object.Equals(Units, entity.Units)
                )
                {
                    throw new MergePropertyException("OrderQuoteLine", "Units", Units, entity.Units);
                }
                else
                {
                    Units = entity.Units;
                }
            }
#endregion
#region Merge UnitType
            if (GetOriginalFieldValue("UnitType", out object _UnitType) == false)
            {
                _UnitType = UnitType;
            }
            if (!object.Equals(_UnitType, entity.UnitType))
            {
                if
                (
                    GetOriginalFieldValue("UnitType", out object _originalUnitType) == true &&
                    !object.Equals(UnitType, entity.UnitType)
                )
                {
                    throw new MergePropertyException("OrderQuoteLine", "UnitType", UnitType, entity.UnitType);
                }
                else
                {
                    UnitType = entity.UnitType;
                }
            }
#endregion
#region Merge Desc
            if (GetOriginalFieldValue("Desc", out object _Desc) == false)
            {
                _Desc = Desc;
            }
            // The description follows the same rule. A local edit survives only when the disk
            // value still matches the recorded original.
            if (!object.Equals(_Desc, entity.Desc))
            {
                if
                (
                    GetOriginalFieldValue("Desc", out object _originalDesc) == true &&
                    !object.Equals(Desc, entity.Desc)
                )
                {
                    throw new MergePropertyException("OrderQuoteLine", "Desc", Desc, entity.Desc);
                }
                else
                {
                    Desc = entity.Desc;
                }
            }
#endregion
#region Merge Price
            if (GetOriginalFieldValue("Price", out object _Price) == false)
            {
                _Price = Price;
            }
            // Price and Amount are merged independently. A merge can take Price from disk and keep
            // a local Amount, and nothing here recomputes Amount.
            if (!object.Equals(_Price, entity.Price))
            {
                if
                (
                    GetOriginalFieldValue("Price", out object _originalPrice) == true &&
                    !object.Equals(Price, entity.Price)
                )
                {
                    throw new MergePropertyException("OrderQuoteLine", "Price", Price, entity.Price);
                }
                else
                {
                    Price = entity.Price;
                }
            }
#endregion
#region Merge TaxCode
            if (GetOriginalFieldValue("TaxCode", out object _TaxCode) == false)
            {
                _TaxCode = TaxCode;
            }
            // TaxCode and TaxRev are checked one after the other. If TaxRev conflicts, the TaxCode
            // merged just before it stays applied.
            if (!object.Equals(_TaxCode, entity.TaxCode))
            {
                if
                (
                    GetOriginalFieldValue("TaxCode", out object _originalTaxCode) == true &&
                    !object.Equals(TaxCode, entity.TaxCode)
                )
                {
                    throw new MergePropertyException("OrderQuoteLine", "TaxCode", TaxCode, entity.TaxCode);
                }
                else
                {
                    TaxCode = entity.TaxCode;
                }
            }
#endregion
#region Merge TaxRev
            if (GetOriginalFieldValue("TaxRev", out object _TaxRev) == false)
            {
                _TaxRev = TaxRev;
            }
            if (!object.Equals(_TaxRev, entity.TaxRev))
            {
                if
                (
                    GetOriginalFieldValue("TaxRev", out object _originalTaxRev) == true &&
                    !object.Equals(TaxRev, entity.TaxRev)
                )
                {
                    throw new MergePropertyException("OrderQuoteLine", "TaxRev", TaxRev, entity.TaxRev);
                }
                else
                {
                    TaxRev = entity.TaxRev;
                }
            }
#endregion
#region Merge HaveFreight
            if (GetOriginalFieldValue("HaveFreight", out object _HaveFreight) == false)
            {
                _HaveFreight = HaveFreight;
            }
            // For bool fields, a conflict means the local value and the disk value point opposite
            // ways from a recorded original that also differs from disk.
            if (!object.Equals(_HaveFreight, entity.HaveFreight))
            {
                if
                (
                    GetOriginalFieldValue("HaveFreight", out object _originalHaveFreight) == true &&
                    !object.Equals(HaveFreight, entity.HaveFreight)
                )
                {
                    throw new MergePropertyException("OrderQuoteLine", "HaveFreight", HaveFreight, entity.HaveFreight);
                }
                else
                {
                    HaveFreight = entity.HaveFreight;
                }
            }
#endregion
#region Merge Amount
            if (GetOriginalFieldValue("Amount", out object _Amount) == false)
            {
                _Amount = Amount;
            }
            if (!object.Equals(_Amount, entity.Amount))
            {
                if
                (
                    GetOriginalFieldValue("Amount", out object _originalAmount) == true &&
                    !object.Equals(Amount, entity.Amount)
                )
                {
                    throw new MergePropertyException("OrderQuoteLine", "Amount", Amount, entity.Amount);
                }
                else
                {
                    Amount = entity.Amount;
                }
            }
#endregion
#region Merge AcctId
            if (GetOriginalFieldValue("AcctId", out object _AcctId) == false)
            {
                _AcctId = AcctId;
            }
            // Merging AcctId and AcctDptId as separate fields can take one from disk and keep the
            // other locally. AccountNum then reflects that mixed pair.
            if (!object.Equals(_AcctId, entity.AcctId))
            {
                if
                (
                    GetOriginalFieldValue("AcctId", out object _originalAcctId) == true &&
                    !object.Equals(AcctId, entity.AcctId)
                )
                {
                    throw new MergePropertyException("OrderQuoteLine", "AcctId", AcctId, entity.AcctId);
                }
                else
                {
                    AcctId = entity.AcctId;
                }
            }
#endregion
#region Merge InvItem
            if (GetOriginalFieldValue("InvItem", out object _InvItem) == false)
            {
                _InvItem = InvItem;
            }
            if (!object.Equals(_InvItem, entity.InvItem))
            {
                if
                (
                    GetOriginalFieldValue("InvItem", out object _originalInvItem) == true &&
                    !object.Equals(InvItem, entity.InvItem)
                )
                {
                    throw new MergePropertyException("OrderQuoteLine", "InvItem", InvItem, entity.InvItem);
                }
                else
                {
                    InvItem = entity.InvItem;
                }
            }
#endregion
#region Merge AcctDptId
            if (GetOriginalFieldValue("AcctDptId", out object _AcctDptId) == false)
            {
                _AcctDptId = AcctDptId;
            }
            if (!object.Equals(_AcctDptId, entity.AcctDptId))
            {
                if
                (
                    GetOriginalFieldValue("AcctDptId", out object _originalAcctDptId) == true &&
                    !object.Equals(AcctDptId, entity.AcctDptId)
                )
                {
                    throw new MergePropertyException("OrderQuoteLine", "AcctDptId", AcctDptId, entity.AcctDptId);
                }
                else
                {
                    AcctDptId = entity.AcctDptId;
                }
            }
#endregion
#region Merge InvLocId
            if (GetOriginalFieldValue("InvLocId", out object _InvLocId) == false)
            {
                _InvLocId = InvLocId;
            }
            if (!object.Equals(_InvLocId, entity.InvLocId))
            {
                if
                (
                    GetOriginalFieldValue("InvLocId", out object _originalInvLocId) == true &&
                    !object.Equals(InvLocId, entity.InvLocId)
                )
                {
                    throw new MergePropertyException("OrderQuoteLine", "InvLocId", InvLocId, entity.InvLocId);
                }
                else
                {
                    InvLocId = entity.InvLocId;
                }
            }
#endregion
#region Merge DefPrc
            if (GetOriginalFieldValue("DefPrc", out object _DefPrc) == false)
            {
                _DefPrc = DefPrc;
            }
            if (!object.Equals(_DefPrc, entity.DefPrc))
            {
                if
                (
                    GetOriginalFieldValue("DefPrc", out object _originalDefPrc) == true &&
                    !object.Equals(DefPrc, entity.DefPrc)
                )
                {
                    throw new MergePropertyException("OrderQuoteLine", "DefPrc", DefPrc, entity.DefPrc);
                }
                else
                {
                    DefPrc = entity.DefPrc;
                }
            }
#endregion

            // This runs only when every field above merged without throwing. It receives the
            // original object and the flag unchanged, and it is the only place here where
            // throwIfMergeRequired is passed on.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }
#endregion
#endregion

        #endregion
        #region Relationship - Children

        #region Method: AddToTaxLineLst
        /// <summary>
        /// Adds the given tax line to the TaxLines entity list.
        /// </summary>
        /// <param name="taxLine">The taxLine.</param>
        public abstract void AddToTaxLineLst(OrderQuoteLineDetail taxLine);
        #endregion
        #region Property: TaxLines
        /// <summary>
        /// A reference to a list of TaxLines.
        /// </summary>
        private SimplyEntityList m_taxLines;
        
        /// <summary>
        /// Gets or sets TaxLines.
        /// </summary>
		/// <remarks>This is a child list that supports the 1:N parent:child
		/// relationship.</remarks>
        public virtual SimplyEntityList TaxLines
        {
            // The list is not created on demand, so TaxLines stays null until something assigns
            // it. SaveTaxLines and ResetOrderQuoteLineAsAdded both dereference it.
            get { return m_taxLines; }
            set
			{ 
                // Replacing the list goes through no PrePropertySet/PostPropertySet call, so
                // swapping child lists is not tracked as a property change.
                m_taxLines = value; 
			}
		}
        #endregion
        #endregion

#region Methods
        #region Method: SaveTaxLines
        /// <summary>
        /// Saves the tax lines.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="lineNum">The line number.</param>
        public void SaveTaxLines(int id, short lineNum)
        {
            // The foreach casts each item to OrderQuoteLineDetail and throws InvalidCastException
            // on any other item type. Setting RecordId and LineNum to values a child already holds
            // is skipped by their setter guards.
            foreach (OrderQuoteLineDetail taxLine in TaxLines)
            {
                // Every child is stamped with the caller's id and line number before saving. For
                // example, id 42 and lineNum 3 give each tax line RecordId 42 and LineNum 3,
                // whatever it held before.
                taxLine.RecordId = id;
                taxLine.LineNum = lineNum;
            }

            // An empty list skips Save completely. The stamping loop above also does nothing on an
            // empty list.
            if (TaxLines.Count > 0)
            {
                // The save happens only after all children are stamped, so every child is stored
                // with the same RecordId and LineNum.
                TaxLines.Save();
            }
        }
        #endregion
        #region Method: ResetOrderQuoteLineAsAdded
        /// <summary>
        /// Only the child tax lines are reset to the added state. This entity's own state is left
        /// as it is.
        /// </summary>
        public void ResetOrderQuoteLineAsAdded()
        {
            // The Count check skips ResetAsAdded when there are no children. A null TaxLines
            // throws here.
            if (TaxLines.Count > 0) { TaxLines.ResetAsAdded(); }
        }
        #endregion
#endregion

        #region Relationship - Reference (source)
#region AccountNum
        /// <summary>
        /// Gets or sets the AccountNum.
        /// </summary>
        /// <value>The AccountNum.</value>
        public IAcctNum AccountNum
        {
            get
            {
                // A new account object is built from AcctId and AcctDptId on every read. Changing
                // the returned object does not write back to this entity.
                return VersionFactoryDomainData.Instance.CreateAccountNum(AcctId, AcctDptId);
            }
            set
            {
                // A null value throws here, before either field changes. AcctId is written before
                // AcctDptId, and each goes through its own change-tracking setter.
                AcctId = value.AcctNumAsID;
                // The department id comes from the assigned account through
                // AcctNum.GetDepartmentID. If that call throws, AcctId has already been updated.
                AcctDptId = AcctNum.GetDepartmentID(value);
            }
        }

#endregion

#region ItemRecord
        /// <summary>
        /// This field is reached only through ItemRecord. Nothing in this class fills it from
        /// InventId.
        /// </summary>
        private Entities.Invent m_inventory;

        /// <summary>
        /// ItemRecord
        /// </summary>
        public Entities.Invent ItemRecord
        {
            get
            {
                // On first read, an empty Invent is created and kept. Its contents are not loaded
                // from InventId here.
                if (m_inventory == null)
                {
                    m_inventory = new Entities.Invent();
                }
                // The getter never returns null. After the setter assigns null, the next read
                // creates a fresh empty Invent.
                return m_inventory;
            }
            // Assigning a record does not update InventId, and it goes through no change-tracking
            // call.
            set { m_inventory = value; }
        }

#endregion
        #endregion

    }
}
