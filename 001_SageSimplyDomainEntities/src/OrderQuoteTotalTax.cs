/*
 * Abstract change-tracked entity exposing four values: RecordId and TaxAuth as ints, TaxAmt and
 * NonRef as doubles. Each is read from and written to the OrderQuoteTotalTaxDHO that the base
 * holds. Setters skip equal values and otherwise wrap the DHO write between PrePropertySet and
 * PostPropertySet. Merge reconciles this instance with a copy read from disk, field by field, and
 * uses any recorded original value to tell a local edit from an untouched field before handing
 * over to PerformSpecialMerging.
 */
using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
    public abstract class OrderQuoteTotalTax : SimplyEntity 
    {
        #region Constructors

        public OrderQuoteTotalTax() 
        {
            MergeRule = TableMergeRule.None; 
        }            
        
        public OrderQuoteTotalTax(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName) 
        {
            MergeRule = TableMergeRule.None; 
        }            

        public OrderQuoteTotalTax(ITracksChanges parent, string parentPropertyName, OrderQuoteTotalTaxDHO dho) : base(parent, parentPropertyName)
        {
            // Only this constructor attaches a DHO. With the other two, MyDHO returns whatever DHO
            // the base already holds, and reading a property fails if that is null.
            SetDHO(dho);
            MergeRule = TableMergeRule.None; 
        } 

        #endregion

        #region Fields

        protected OrderQuoteTotalTaxDHO MyDHO
        {
            [DebuggerStepThrough]
            get
            {
                // Explicit cast: a DHO of another type throws InvalidCastException on first use,
                // while a null DHO passes the cast and fails at the member access instead.
                return (OrderQuoteTotalTaxDHO)DHO;
            }
        }

        #endregion
        
        #region Properties

        public virtual int RecordId
        {
            [DebuggerStepThrough]
            get { return MyDHO.RecordId; }
            set
            {
                // Assigning the current value returns here, so neither hook runs and nothing is
                // recorded. This makes Merge's write-back of a value that already matches a no-op.
                if (RecordId != value)
                {
                    // The old value is read through the getter before the DHO is touched. The
                    // literal is also the key Merge passes to GetOriginalFieldValue for this
                    // field, so a rename must change both.
                    PrePropertySet("RecordId", RecordId, value);
                    try
                    {
                        MyDHO.RecordId = value;
                    }
                    finally
                    {
                        // Because this is in a finally block, PostPropertySet runs even when the
                        // DHO write throws, so every PrePropertySet call is paired.
                        PostPropertySet("RecordId", value);
                    }
                }
            }
        }

        public virtual int TaxAuth
        {
            [DebuggerStepThrough]
            get { return MyDHO.TaxAuth; }
            set
            {
                if (TaxAuth != value)
                {
                    PrePropertySet("TaxAuth", TaxAuth, value);
                    try
                    {
                        MyDHO.TaxAuth = value;
                    }
                    finally
                    {
                        PostPropertySet("TaxAuth", value);
                    }
                }
            }
        }

        public virtual double TaxAmt
        {
            [DebuggerStepThrough]
            get { return MyDHO.TaxAmt; }
            set
            {
                // Exact double comparison: storing 0.1 + 0.2 over 0.3 counts as a change, because
                // the two differ in the last bit.
                if (TaxAmt != value)
                {
                    PrePropertySet("TaxAmt", TaxAmt, value);
                    try
                    {
                        MyDHO.TaxAmt = value;
                    }
                    finally
                    {
                        PostPropertySet("TaxAmt", value);
                    }
                }
            }
        }

        public virtual double NonRef
        {
            [DebuggerStepThrough]
            get { return MyDHO.NonRef; }
            set
            {
                if (NonRef != value)
                {
                    PrePropertySet("NonRef", NonRef, value);
                    try
                    {
                        MyDHO.NonRef = value;
                    }
                    finally
                    {
                        PostPropertySet("NonRef", value);
                    }
                }
            }
        }

        #endregion
        
        #region Methods

        /// <summary>
        /// Delegates straight to the base; this type keeps no state of its own beyond the DHO.
        /// </summary>
        public override void RejectChanges()
        {
            base.RejectChanges();
           
        }                       

        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();
        }

        /// <summary>
        /// For each field with no original recorded, the disk value is taken. With an original
        /// recorded, a disk change is accepted only if the local value already equals it; otherwise
        /// a MergePropertyException is thrown.
        /// </summary>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // A null argument or an object of another type makes the as-cast yield null, which is
            // reported with the property name none.
            OrderQuoteTotalTax fd = fromDisk as OrderQuoteTotalTax;
            if (fd == null)
                throw new MergePropertyException("OrderQuoteTotalTax", "none", this, null);

            object origianlValue;
            bool foundOriginalValue = false;

            //RecordId          
            foundOriginalValue = GetOriginalFieldValue("RecordId", out origianlValue);
            if (!foundOriginalValue)
                origianlValue = this.RecordId;
            // Example with an original recorded: original 5, local 7, disk 5 keeps the local 7,
            // while original 5, local 7, disk 9 throws. With no original, local 5 and disk 9 sets
            // 9.
            if (!Object.Equals(origianlValue, fd.RecordId))
            {
                if (foundOriginalValue && !Object.Equals(this.RecordId, fd.RecordId))
                    throw new MergePropertyException("OrderQuoteTotalTax", "RecordId", this.RecordId, fd.RecordId);
                this.RecordId = fd.RecordId;
            }
            //TaxAuth          
            foundOriginalValue = GetOriginalFieldValue("TaxAuth", out origianlValue);
            if (!foundOriginalValue)
                origianlValue = this.TaxAuth;
            if (!Object.Equals(origianlValue, fd.TaxAuth))
            {
                // Fields are handled in a fixed order and nothing is rolled back, so a throw here
                // leaves RecordId already taken from disk.
                if (foundOriginalValue && !Object.Equals(this.TaxAuth, fd.TaxAuth))
                    throw new MergePropertyException("OrderQuoteTotalTax", "TaxAuth", this.TaxAuth, fd.TaxAuth);
                this.TaxAuth = fd.TaxAuth;
            }
            //TaxAmt          
            foundOriginalValue = GetOriginalFieldValue("TaxAmt", out origianlValue);
            if (!foundOriginalValue)
                origianlValue = this.TaxAmt;
            if (!Object.Equals(origianlValue, fd.TaxAmt))
            {
                if (foundOriginalValue && !Object.Equals(this.TaxAmt, fd.TaxAmt))
                    throw new MergePropertyException("OrderQuoteTotalTax", "TaxAmt", this.TaxAmt, fd.TaxAmt);
                this.TaxAmt = fd.TaxAmt;
            }
            //NonRef          
            foundOriginalValue = GetOriginalFieldValue("NonRef", out origianlValue);
            if (!foundOriginalValue)
                origianlValue = this.NonRef;
            if (!Object.Equals(origianlValue, fd.NonRef))
            {
                if (foundOriginalValue && !Object.Equals(this.NonRef, fd.NonRef))
                    throw new MergePropertyException("OrderQuoteTotalTax", "NonRef", this.NonRef, fd.NonRef);
                this.NonRef = fd.NonRef;
            }

            // Reached only when all four fields merged without conflict. throwIfMergeRequired
            // plays no part in the field checks above and is only passed on here.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }
      
        #endregion
    }
}
