/*
 * Models one stored tax detail row as a change-tracked entity, together with a typed list of time
 * slip line entities. The TaxDetail field values live in a TaxDetailDHO. Each property reads from
 * that object, and each setter wraps its write in PrePropertySet and PostPropertySet so the base
 * entity can record and announce the change. Merge reconciles this instance against a copy read
 * from storage, field by field, and throws on a conflicting edit. The static members act on the
 * table directly through the TaxDetailDLO singleton and the global operation of ConnectionManager,
 * without an instance. TimeSlipLineList turns each DHO its data source yields into a TimeSlipLine
 * and offers typed wrappers over the base list.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Diagnostics;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.InteropToLegacy;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    #region TaxDetail Class

    /// <summary>
    /// Entity for one tax detail record. It owns no field storage: every property goes through
    /// MyDHO, so swapping the DHO with SetDHO or AttachToDataSource changes every value at once.
    /// </summary>
    public class TaxDetail : SimplyEntity
    {
        /// <summary>
        /// The maximum length of the Comment property in characters.
        /// </summary>
        public const int LENGTH_COMMENT = (75);

        /// <summary>
        /// The maximum length of the Source property in characters.
        /// </summary>
        public const int LENGTH_SOURCE = (20);

        /// <summary>
        /// Creates a blank entity whose data holder is supplied by the base class.
        /// </summary>
        public TaxDetail()
            : base()
        {
            // Every constructor sets this same merge rule, so a new constructor must set it as
            // well to behave like the others.
            MergeRule = global::Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.Immediate;
        }

        public TaxDetail(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            MergeRule = global::Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.Immediate;
        }

        /// <summary>
        /// Wraps an existing DHO, typically one produced by a list, so the entity shows that row's
        /// values as they already are.
        /// </summary>
        public TaxDetail(ITracksChanges parent, string parentPropertyName, Sage.Simply.DataAccess.TaxDetailDHO dho)
            : base(parent, parentPropertyName)
        {
            // The DHO is attached before the merge rule is set, and the rule is then applied to
            // the entity that already holds the supplied data.
            SetDHO(dho);
            MergeRule = global::Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.Immediate;
        }

        /// <summary>
        /// Builds an entity that only knows its key. Call Load() afterwards to fill the other
        /// fields from storage.
        /// </summary>
        public TaxDetail(int id)
        {
            // The ID is written straight to the DHO instead of through the ID setter, so no change
            // is recorded and no property notification fires for it.
            MyDHO.ID = id;
            MergeRule = global::Sage.DALRONO.RALNONO.Framework.DataTypes.TableMergeRule.Immediate;
        }

        /// <summary> The DHO object which contains the actual data for this instance </summary>
        protected Sage.Simply.DataAccess.TaxDetailDHO MyDHO
        {
            [DebuggerStepThrough]
            get
            {
                // The cast assumes the base holds a TaxDetailDHO, which CreateDHO and the
                // DHO-taking constructor supply. Any other DHO type makes this getter throw
                // InvalidCastException.
                return (Sage.Simply.DataAccess.TaxDetailDHO)this.DHO;
            }
        }

        public KeyInfo<int> Key
        {
            [DebuggerStepThrough]
            get
            {
                // The key object comes from the DHO, so it follows whatever ID the DHO currently
                // holds.
                return (KeyInfo<int>)MyDHO.Key;
            }
        }
    
        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
        {
            get
            {
                // The same DLO singleton is used directly by the static methods below, so instance
                // and static operations reach the same table.
                return Sage.Simply.DataAccess.TaxDetailDLO.Instance;
            }
        }

        /// <summary>
        /// Primary key value. Changing it through this setter is tracked like any other field,
        /// which is why ResetAsAddedInternal writes to the DHO directly instead.
        /// </summary>
        public virtual int ID
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.ID;
            }

            set
            {
                // Assigning the current value is a no-op: nothing is recorded and no notification
                // fires. Every setter in this class uses the same guard.
                if (this.ID != value)
                {
                    // The old value is read before the write, so the change record holds both
                    // sides of the change.
                    PrePropertySet("ID", this.ID, value);
                    try
                    {
                        MyDHO.ID = value;
                    }
                    finally
                    {
                        // Placed in finally so the post-set step runs even if the DHO write
                        // throws, leaving the pre/post pair balanced.
                        PostPropertySet("ID", value);
                    }
                }
            }
        }

        /// <summary>
        /// AuthorityNo
        /// </summary>
        public virtual int TaxAuth
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.TaxAuth;
            }

            set
            {
                if (this.TaxAuth != value)
                {
                    PrePropertySet("TaxAuth", this.TaxAuth, value);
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

        /// <summary>
        /// A comment, typically the customer or vendor name
        /// </summary>
        [ValidateStringLength(MaxLength = LENGTH_COMMENT)]
        public virtual string Comment
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.Comment;
            }

            set
            {
                // String inequality compares by value, so a null Comment and an empty one count as
                // different and switching between them is tracked. The setter does not check
                // LENGTH_COMMENT; that limit is carried only by the attribute.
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

        /// <summary>
        /// PID of the record where the tax is entered
        /// </summary>
        public virtual int RecId
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.RecId;
            }

            set
            {
                if (this.RecId != value)
                {
                    PrePropertySet("RecId", this.RecId, value);
                    try
                    {
                        MyDHO.RecId = value;
                    }
                    finally
                    {
                        PostPropertySet("RecId", value);
                    }
                }
            }
        }

        public virtual MODULES Module
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.Module;
            }

            set
            {
                if (this.Module != value)
                {
                    PrePropertySet("Module", this.Module, value);
                    try
                    {
                        MyDHO.Module = value;
                    }
                    finally
                    {
                        PostPropertySet("Module", value);
                    }
                }
            }
        }

        /// <summary>
        /// The source, typically an invoice number
        /// </summary>
        [ValidateStringLength(MaxLength = LENGTH_SOURCE)]
        public virtual string Source
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.Source;
            }

            set
            {
                // Like Comment, the 20-character limit for Source sits on the attribute and not in
                // this setter.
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

        /// <summary>
        /// Status Change Date
        /// </summary>
        public virtual DateTime? Date
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.Date;
            }

            set
            {
                // Nullable comparison treats two nulls as equal and null against any date as a
                // change, so clearing a set date is recorded.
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

        /// <summary>
        /// Total The total amount of the transaction
        /// </summary>
        public virtual Money Total
        {
            get
            {
                // Each read builds a new Money from the raw amount stored in the DHO. The DHO
                // keeps only the amount, not the Money object.
                return new Money(MyDHO.Total);
            }

            set
            {
                if (this.Total != value)
                {
                    // The old value goes in as a Money, while the new value goes in as its raw
                    // Amount. The DHO write and the post-set call also use the raw Amount.
                    PrePropertySet("Total", this.Total, value.Amount);
                    try
                    {
                        MyDHO.Total = value.Amount;
                    }
                    finally
                    {
                        PostPropertySet("Total", value.Amount);
                    }
                }
            }
        }

        /// <summary>
        /// The taxable amount
        /// </summary>
        public virtual Money Taxable
        {
            get
            {
                // The Money properties that follow (Taxable, Tax, NonRef, TotalTax) use the same
                // pattern as Total: they wrap the raw amount on read and store value.Amount on
                // write.
                return new Money(MyDHO.Taxable);
            }

            set
            {
                if (this.Taxable != value)
                {
                    PrePropertySet("Taxable", this.Taxable, value.Amount);
                    try
                    {
                        MyDHO.Taxable = value.Amount;
                    }
                    finally
                    {
                        PostPropertySet("Taxable", value.Amount);
                    }
                }
            }
        }

        /// <summary>
        /// The tax amount
        /// </summary>
        public virtual Money Tax
        {
            get
            {
                return new Money(MyDHO.Tax);
            }

            set
            {
                if (this.Tax != value)
                {
                    PrePropertySet("Tax", this.Tax, value.Amount);
                    try
                    {
                        MyDHO.Tax = value.Amount;
                    }
                    finally
                    {
                        PostPropertySet("Tax", value.Amount);
                    }
                }
            }
        }

        public virtual Money NonRef
        {
            get
            {
                return new Money(MyDHO.NonRef);
            }

            set
            {
                if (this.NonRef != value)
                {
                    PrePropertySet("NonRef", this.NonRef, value.Amount);
                    try
                    {
                        MyDHO.NonRef = value.Amount;
                    }
                    finally
                    {
                        PostPropertySet("NonRef", value.Amount);
                    }
                }
            }
        }

        /// <summary>
        /// The total tax amount
        /// </summary>
        public virtual Money TotalTax
        {
            get
            {
                return new Money(MyDHO.TotalTax);
            }

            set
            {
                if (this.TotalTax != value)
                {
                    PrePropertySet("TotalTax", this.TotalTax, value.Amount);
                    try
                    {
                        MyDHO.TotalTax = value.Amount;
                    }
                    finally
                    {
                        PostPropertySet("TotalTax", value.Amount);
                    }
                }
            }
        }

        public virtual double Rate
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.Rate;
            }

            set
            {
                // Rate is a double compared exactly, so a value that differs only by rounding,
                // such as 0.1 + 0.2 against 0.3, still counts as a change and is recorded.
                if (this.Rate != value)
                {
                    PrePropertySet("Rate", this.Rate, value);
                    try
                    {
                        MyDHO.Rate = value;
                    }
                    finally
                    {
                        PostPropertySet("Rate", value);
                    }
                }
            }
        }

        /// <summary>
        /// FK relationship value
        /// </summary>
        public virtual int JourId
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.JourId;
            }

            set
            {
                if (this.JourId != value)
                {
                    PrePropertySet("JourId", this.JourId, value);
                    try
                    {
                        MyDHO.JourId = value;
                    }
                    finally
                    {
                        PostPropertySet("JourId", value);
                    }
                }
            }
        }

        public virtual int Version
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.Version;
            }

            set
            {
                if (this.Version != value)
                {
                    PrePropertySet("Version", this.Version, value);
                    try
                    {
                        MyDHO.Version = value;
                    }
                    finally
                    {
                        PostPropertySet("Version", value);
                    }
                }
            }
        }

        /// <summary>
        /// Set to 1(one) after the record is updated to report
        /// </summary>
        public virtual short Report
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.Report;
            }

            set
            {
                if (this.Report != value)
                {
                    PrePropertySet("Report", this.Report, value);
                    try
                    {
                        MyDHO.Report = value;
                    }
                    finally
                    {
                        PostPropertySet("Report", value);
                    }
                }
            }
        }

        public virtual TaxStatus Status
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.Status;
            }

            set
            {
                // Status is compared with the enum's own values, so only a different member of
                // TaxStatus causes a tracked change.
                if (this.Status != value)
                {
                    PrePropertySet("Status", this.Status, value);
                    try
                    {
                        MyDHO.Status = value;
                    }
                    finally
                    {
                        PostPropertySet("Status", value);
                    }
                }
            }
        }

        /// <summary>
        /// TaxCode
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
        /// TaxRevision index
        /// </summary>
        public virtual int TaxRevision
        {
            [DebuggerStepThrough]
            get
            {
                return MyDHO.TaxRevision;
            }

            set
            {
                if (this.TaxRevision != value)
                {
                    PrePropertySet("TaxRevision", this.TaxRevision, value);
                    try
                    {
                        MyDHO.TaxRevision = value;
                    }
                    finally
                    {
                        PostPropertySet("TaxRevision", value);
                    }
                }
            }
        }

        public override int LockNextPID()
        {
            // Delegates to the DLO with the shared global operation. This instance's field values
            // play no part in which PID is locked.
            return Sage.Simply.DataAccess.TaxDetailDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override int GetNextPID()
        {
            // Like LockNextPID, this asks the table-level DLO for the next PID without reading
            // anything from this instance.
            return Sage.Simply.DataAccess.TaxDetailDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override bool IsStatusChanged()
        {
            // Asks the DLO about the table as a whole. No key or field of this instance is passed.
            return Sage.Simply.DataAccess.TaxDetailDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

        public override SimplyEntity CreateInstance()
        {
            // Returns a new blank TaxDetail, not a copy. None of this instance's values or DHO
            // carry over.
            return new TaxDetail();
        }

        protected override EntityDHO CreateDHO()
        {
            // Supplies the concrete DHO type that the MyDHO cast depends on.
            return new Sage.Simply.DataAccess.TaxDetailDHO();
        }

        /// <summary>
        /// Loads the Entity from the current key value.
        /// </summary>
        /// <returns>True if the object was able to be loaded</returns>
        public override bool Load()
        {
            // Loads using the ID already held in the DHO. For example, after new TaxDetail(42),
            // Load() reads row 42.
            bool loaded = Load(MyDHO.ID);
            if (loaded)
            {
                // After a successful load, one post-set call with an empty property name is made
                // instead of one per field. Nothing is raised when the load fails.
                PostPropertySet("", null);
            }
            return loaded;
        }

        public bool LoadWithChildren(int id)
        {
            // Wraps the int in the KeyInfo<int> form that the base overload takes.
            return base.LoadWithChildren(new KeyInfo<int>(id));
        }

        /// <summary>
        /// Does a shallow revert, so you'll need to refresh any lists manually.
        /// </summary>
        public override void RejectChanges()
        {
            base.RejectChanges();
        }

        private void DetachFromWrappers()
        {
        }

    
        /// <summary>
        /// AttachToDataSource links this Entity to the given DHO.  The values in the DHO are
        /// treated as the current values for this object, until you overwrite them with new
        /// settings.
        /// </summary>
        /// <param name="dho">The DHO this object should use for its data.</param>
        protected override void AttachToDataSource(EntityDHO dho)
        {
            DetachFromWrappers();
            base.AttachToDataSource(dho);
        }

        /// <summary>
        /// DetachFromDataSource severs the  link this object has with
        /// its current DHO.  This leaves it pointing to newly created empty DHO.
        /// This method does not overwrite the current DHO's values, so you
        /// can continue to use them in your code.
        /// </summary>
        protected override void DetachFromDataSource()
        {
            DetachFromWrappers();
            base.DetachFromDataSource();
        }

        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();
            // Runs after the base reset. The ID is zeroed directly in the DHO so that the zeroing
            // itself is not recorded as a pending change.
            MyDHO.ID = 0;
        }

        /// <summary>
        /// This will merge properties changed to the specified fromDisk instance.
        /// </summary>
        /// <param name="fromDisk"></param>
        /// <param name="throwIfMergeRequired"></param>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // Three-way merge. For each field, the original value (or the current value when none
            // was recorded) is compared with the value on disk, and local edits win only when disk
            // did not move.
            TaxDetail doFromDisk = fromDisk as TaxDetail;
            // A null argument or a non-TaxDetail argument both end here. Because no single field
            // caused the failure, "none" is passed as the field name.
            if (doFromDisk == null) throw new MergePropertyException("TaxDetail", "none", this, null);

            object origValue;
            bool originalExists;
            // Only a field whose change was recorded has an original value. An untouched field
            // falls back to its current value below.
            originalExists = GetOriginalFieldValue("ID", out origValue);
            if (!originalExists)
            {
                origValue = this.ID;
            }
            // If disk still equals the original, the local value is kept as is. For example,
            // original 5, current 7 and disk 5 leaves 7 in place.
            if (!object.Equals(origValue, doFromDisk.ID))
            {
                // A conflict needs both a recorded original and a current value that differs from
                // disk. For example, original 5, current 7 and disk 9 throws. Original 5, current
                // 9 and disk 9 takes the else branch, and the equality guard in the setter makes
                // that assignment a no-op.
                if (originalExists && !object.Equals(this.ID, doFromDisk.ID))
                {
                    throw new MergePropertyException("TaxDetail", "ID", this.ID, doFromDisk.ID);
                }
                else
                {
                    // With no recorded original, disk wins. For example, current 5 (never edited)
                    // and disk 9 sets ID to 9 through the tracked setter. Every field below
                    // repeats this same check-throw-or-copy block.
                    this.ID = doFromDisk.ID;
                }
            }
            originalExists = GetOriginalFieldValue("TaxAuth", out origValue);
            if (!originalExists)
            {
                origValue = this.TaxAuth;
            }
            if (!object.Equals(origValue, doFromDisk.TaxAuth))
            {
                if (originalExists && !object.Equals(this.TaxAuth, doFromDisk.TaxAuth))
                {
                    // The exception carries the entity name, the field name, the local value and
                    // the disk value, so the caller can report which field clashed.
                    throw new MergePropertyException("TaxDetail", "TaxAuth", this.TaxAuth, doFromDisk.TaxAuth);
                }
                else
                {
                    this.TaxAuth = doFromDisk.TaxAuth;
                }
            }
            originalExists = GetOriginalFieldValue("Comment", out origValue);
            if (!originalExists)
            {
                origValue = this.Comment;
            }
            if (!object.Equals(origValue, doFromDisk.Comment))
            {
                if (originalExists && !object.Equals(this.Comment, doFromDisk.Comment))
                {
                    throw new MergePropertyException("TaxDetail", "Comment", this.Comment, doFromDisk.Comment);
                }
                else
                {
                    this.Comment = doFromDisk.Comment;
                }
            }
            originalExists = GetOriginalFieldValue("RecId", out origValue);
            if (!originalExists)
            {
                origValue = this.RecId;
            }
            if (!object.Equals(origValue, doFromDisk.RecId))
            {
                if (originalExists && !object.Equals(this.RecId, doFromDisk.RecId))
                {
                    throw new MergePropertyException("TaxDetail", "RecId", this.RecId, doFromDisk.RecId);
                }
                else
                {
                    this.RecId = doFromDisk.RecId;
                }
            }
            originalExists = GetOriginalFieldValue("Module", out origValue);
            if (!originalExists)
            {
                origValue = this.Module;
            }
            if (!object.Equals(origValue, doFromDisk.Module))
            {
                if (originalExists && !object.Equals(this.Module, doFromDisk.Module))
                {
                    throw new MergePropertyException("TaxDetail", "Module", this.Module, doFromDisk.Module);
                }
                else
                {
                    this.Module = doFromDisk.Module;
                }
            }
            originalExists = GetOriginalFieldValue("Source", out origValue);
            if (!originalExists)
            {
                origValue = this.Source;
            }
            if (!object.Equals(origValue, doFromDisk.Source))
            {
                if (originalExists && !object.Equals(this.Source, doFromDisk.Source))
                {
                    throw new MergePropertyException("TaxDetail", "Source", this.Source, doFromDisk.Source);
                }
                else
                {
                    this.Source = doFromDisk.Source;
                }
            }
            originalExists = GetOriginalFieldValue("Date", out origValue);
            if (!originalExists)
            {
                origValue = this.Date;
            }
            if (!object.Equals(origValue, doFromDisk.Date))
            {
                if (originalExists && !object.Equals(this.Date, doFromDisk.Date))
                {
                    throw new MergePropertyException("TaxDetail", "Date", this.Date, doFromDisk.Date);
                }
                else
                {
                    this.Date = doFromDisk.Date;
                }
            }
            originalExists = GetOriginalFieldValue("Total", out origValue);
            if (!originalExists)
            {
                origValue = this.Total;
            }
            // For the Money fields the comparison is done with object.Equals on whatever
            // GetOriginalFieldValue returned against a Money read from disk. The conflict test
            // itself still compares two Money values.
            if (!object.Equals(origValue, doFromDisk.Total))
            {
                if (originalExists && !object.Equals(this.Total, doFromDisk.Total))
                {
                    throw new MergePropertyException("TaxDetail", "Total", this.Total, doFromDisk.Total);
                }
                else
                {
                    this.Total = doFromDisk.Total;
                }
            }
            originalExists = GetOriginalFieldValue("Taxable", out origValue);
            if (!originalExists)
            {
                origValue = this.Taxable;
            }
            if (!object.Equals(origValue, doFromDisk.Taxable))
            {
                if (originalExists && !object.Equals(this.Taxable, doFromDisk.Taxable))
                {
                    throw new MergePropertyException("TaxDetail", "Taxable", this.Taxable, doFromDisk.Taxable);
                }
                else
                {
                    this.Taxable = doFromDisk.Taxable;
                }
            }
            originalExists = GetOriginalFieldValue("Tax", out origValue);
            if (!originalExists)
            {
                origValue = this.Tax;
            }
            if (!object.Equals(origValue, doFromDisk.Tax))
            {
                if (originalExists && !object.Equals(this.Tax, doFromDisk.Tax))
                {
                    throw new MergePropertyException("TaxDetail", "Tax", this.Tax, doFromDisk.Tax);
                }
                else
                {
                    this.Tax = doFromDisk.Tax;
                }
            }
            originalExists = GetOriginalFieldValue("NonRef", out origValue);
            if (!originalExists)
            {
                origValue = this.NonRef;
            }
            if (!object.Equals(origValue, doFromDisk.NonRef))
            {
                if (originalExists && !object.Equals(this.NonRef, doFromDisk.NonRef))
                {
                    throw new MergePropertyException("TaxDetail", "NonRef", this.NonRef, doFromDisk.NonRef);
                }
                else
                {
                    this.NonRef = doFromDisk.NonRef;
                }
            }
            originalExists = GetOriginalFieldValue("TotalTax", out origValue);
            if (!originalExists)
            {
                origValue = this.TotalTax;
            }
            if (!object.Equals(origValue, doFromDisk.TotalTax))
            {
                if (originalExists && !object.Equals(this.TotalTax, doFromDisk.TotalTax))
                {
                    throw new MergePropertyException("TaxDetail", "TotalTax", this.TotalTax, doFromDisk.TotalTax);
                }
                else
                {
                    this.TotalTax = doFromDisk.TotalTax;
                }
            }
            originalExists = GetOriginalFieldValue("Rate", out origValue);
            if (!originalExists)
            {
                origValue = this.Rate;
            }
            if (!object.Equals(origValue, doFromDisk.Rate))
            {
                if (originalExists && !object.Equals(this.Rate, doFromDisk.Rate))
                {
                    throw new MergePropertyException("TaxDetail", "Rate", this.Rate, doFromDisk.Rate);
                }
                else
                {
                    this.Rate = doFromDisk.Rate;
                }
            }
            originalExists = GetOriginalFieldValue("JourId", out origValue);
            if (!originalExists)
            {
                origValue = this.JourId;
            }
            if (!object.Equals(origValue, doFromDisk.JourId))
            {
                if (originalExists && !object.Equals(this.JourId, doFromDisk.JourId))
                {
                    throw new MergePropertyException("TaxDetail", "JourId", this.JourId, doFromDisk.JourId);
                }
                else
                {
                    this.JourId = doFromDisk.JourId;
                }
            }
            originalExists = GetOriginalFieldValue("Version", out origValue);
            if (!originalExists)
            {
                origValue = this.Version;
            }
            if (!object.Equals(origValue, doFromDisk.Version))
            {
                if (originalExists && !object.Equals(this.Version, doFromDisk.Version))
                {
                    throw new MergePropertyException("TaxDetail", "Version", this.Version, doFromDisk.Version);
                }
                else
                {
                    this.Version = doFromDisk.Version;
                }
            }
            originalExists = GetOriginalFieldValue("Report", out origValue);
            if (!originalExists)
            {
                origValue = this.Report;
            }
            if (!object.Equals(origValue, doFromDisk.Report))
            {
                if (originalExists && !object.Equals(this.Report, doFromDisk.Report))
                {
                    throw new MergePropertyException("TaxDetail", "Report", this.Report, doFromDisk.Report);
                }
                else
                {
                    this.Report = doFromDisk.Report;
                }
            }
            originalExists = GetOriginalFieldValue("Status", out origValue);
            if (!originalExists)
            {
                origValue = this.Status;
            }
            if (!object.Equals(origValue, doFromDisk.Status))
            {
                if (originalExists && !object.Equals(this.Status, doFromDisk.Status))
                {
                    throw new MergePropertyException("TaxDetail", "Status", this.Status, doFromDisk.Status);
                }
                else
                {
                    this.Status = doFromDisk.Status;
                }
            }
            originalExists = GetOriginalFieldValue("TaxCode", out origValue);
            if (!originalExists)
            {
                origValue = this.TaxCode;
            }
            if (!object.Equals(origValue, doFromDisk.TaxCode))
            {
                if (originalExists && !object.Equals(this.TaxCode, doFromDisk.TaxCode))
                {
                    throw new MergePropertyException("TaxDetail", "TaxCode", this.TaxCode, doFromDisk.TaxCode);
                }
                else
                {
                    this.TaxCode = doFromDisk.TaxCode;
                }
            }
            originalExists = GetOriginalFieldValue("TaxRevision", out origValue);
            if (!originalExists)
            {
                origValue = this.TaxRevision;
            }
            if (!object.Equals(origValue, doFromDisk.TaxRevision))
            {
                if (originalExists && !object.Equals(this.TaxRevision, doFromDisk.TaxRevision))
                {
                    throw new MergePropertyException("TaxDetail", "TaxRevision", this.TaxRevision, doFromDisk.TaxRevision);
                }
                else
                {
                    this.TaxRevision = doFromDisk.TaxRevision;
                }
            }

            // Runs after every per-field block has completed without a conflict. The per-field
            // checks throw regardless of throwIfMergeRequired; the flag is only handed on here.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        /// <summary>
        /// Retrieves the Entity that reflects the current values of the primary keys
        /// of this Entity from the database. The properties of the Entity are not 
        /// modified by this method. If not found an exception is thrown.
        /// </summary>
        /// <returns></returns>
        protected override Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity NewBasedOnCurrent()
        {
            // A separate entity is built, so this instance's pending edits and recorded originals
            // are left untouched.
            TaxDetail entity = new TaxDetail();
            // The key is taken from the current DHO, including any ID edited in memory. Per the
            // summary above, a missing row raises an exception rather than returning.
            entity.LoadByKey(this.DHO.Key);
            return entity;
        }

        //****************************************************
        // Static methods
        //****************************************************
        
        #region Static methods

        private void LoadByKey(KeyInfoBase keyInfo)
        {
            // Loads by a key of any form, calling the base load that throws when no row is found.
            base.Load(keyInfo);
        }

        public static int DeleteAll()
        {
            // The result stays 0 when the exception handler below returns instead of throwing.
            int rowsDeleted = 0;
            try
            {
                // Deletes every row through the DLO in the shared global operation and reports how
                // many rows went.
                rowsDeleted = Sage.Simply.DataAccess.TaxDetailDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (global::Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException ex)
            {
                // Inside an open transaction the database error is rethrown unchanged, so the code
                // that owns the transaction sees the failure. Every static data method in this
                // class follows this rule.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                // Outside a transaction the error goes to the domain handler. If that handler
                // returns, the method falls through with its default result.
                DomainExceptionHandler.HandleException(ex);
            }
            return rowsDeleted;
        }

        public static long CountAll()
        {
            // The count stays 0 when a handled error occurs outside a transaction, so 0 can mean
            // either an empty table or a handled failure.
            long numInstance = 0;
            try
            {
                numInstance = Sage.Simply.DataAccess.TaxDetailDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (global::Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(ex);
            }
            return numInstance;
        }

        public static bool DoesAnyExist()
        {
            // As with CountAll, false here can mean either that no row exists or that the database
            // error was handled.
            bool doesExist = false;
            try
            {
                doesExist = Sage.Simply.DataAccess.TaxDetailDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (global::Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(ex);
            }
            return doesExist;
        }

        public static void Delete(int id)
        {
            try
            {
            // The single id is wrapped in a one-element key array because DeleteKeys takes a batch
            // of keys.
            Sage.Simply.DataAccess.TaxDetailDLO.Instance.DeleteKeys(new KeyInfo<int>[] { new KeyInfo<int>(id) }, ConnectionManager.Instance.GlobalOperation);
            }
            catch (global::Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(ex);
            }            
        }

        /// <summary>
        /// Loads the Entity from the given key value.
        /// </summary>
        /// <returns>True if the object was able to be loaded</returns>
        public bool Load(int id)
        {
            // TryLoad reports a missing row as false instead of throwing. The empty-name post-set
            // call runs only when the row was found.
            bool loaded = TryLoad(new KeyInfo<int>(id));
            if (loaded)
            {
                PostPropertySet("", null);
            }
            return loaded;
        }

        /// <summary>
        /// Use this when the row must exist. The base Load it calls throws on a missing row, so the
        /// notification after it is reached only after a successful load.
        /// </summary>
        public void LoadExists(int id)
        {
            base.Load(new KeyInfo<int>(id));
            PostPropertySet("", null);
        }

        public static bool DoesExist(int id)
        {
            // This stays false when a handled database error occurs outside a transaction.
            bool doesExist = false;
            try
            {
                // Checks existence by key through the shared Entity helper instead of loading the
                // row, so no entity is filled.
                doesExist = Entity.DoesEntityExist(new KeyInfo<int>(id), global::Sage.Simply.DataAccess.TaxDetailDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (global::Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(ex);
            }
            return doesExist;
        }

        public static void Delete(EntityFilter filter)
        {
            try
            {
                // Deletes every row the filter matches. How the filter is turned into a query is
                // decided by the DLO.
                Sage.Simply.DataAccess.TaxDetailDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (global::Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(ex);
            }
        }
    
        #endregion
        
        #region Events

        /// <summary>
        /// A static event kept in the Entity registry under typeof(TaxDetail), not on any single
        /// instance. To unsubscribe, pass the same delegate that was added.
        /// </summary>
        public static event SavedEventHandler TaxDetailSaved
        {
            add
            {
                // The registry is keyed by type, so this handler is stored only under TaxDetail.
                Entity.AddStaticSavedEventHandler(value, typeof(TaxDetail));
            }

            remove
            {
                Entity.RemoveStaticSavedEventHandler(value, typeof(TaxDetail));
            }
        }

        /// <summary>
        /// Same registry pattern as TaxDetailSaved, but for delete notifications.
        /// </summary>
        public static event DeletedEventHandler TaxDetailDeleted
        {
            add
            {
                Entity.AddStaticDeletedEventHandler(value, typeof(TaxDetail));
            }

            remove
            {
                Entity.RemoveStaticDeletedEventHandler(value, typeof(TaxDetail));
            }
        }

        #endregion
    }
    #endregion
}
namespace Sage.Simply.Domain.Entities.Collections
{
    /// <summary>
    /// The attribute records TimeSlipLine as the element type for binding. Each element is built on
    /// demand from a DHO held by the underlying EntityDHOList.
    /// </summary>
    [global::Sage.DALRONO.RALNONO.Framework.Common.Collections.BindableEntityListAttribute(typeof(TimeSlipLine))]
    public class TimeSlipLineList : SimplyEntityList
    {
        #region Constructors

        /// <summary>
        /// Creates a list over a new default data source. Rows are fetched through that source
        /// rather than passed in.
        /// </summary>
        public TimeSlipLineList()
            : base(new EntityDHOList(new global::Sage.Simply.DataAccess.Collections.TimeSlipLineDHODataSource()))
        {        
        }

        /// <summary>
        /// Wraps an existing DHO list, so its rows are shown as they stand, without a new data
        /// source.
        /// </summary>
        public TimeSlipLineList(EntityDHOList dhos) : base(dhos)
        {        
        }

        /// <summary>
        /// Chains to the data-source constructor. The async flag goes to the source, and wantsPages
        /// goes to the base list.
        /// </summary>
        public TimeSlipLineList(bool wantsPages, bool async) :
            this(new Sage.Simply.DataAccess.Collections.TimeSlipLineDHODataSource(async), wantsPages)
        {
        }

        public TimeSlipLineList(Sage.Simply.DataAccess.Collections.TimeSlipLineDHODataSource dataSource, bool wantsPages) 
            : base(new EntityDHOList(dataSource), wantsPages)
        {
        }
        #endregion

        protected override Entity TransformDHO(EntityDHO dho)
        {
            // The cast throws if the data source yields any DHO other than a TimeSlipLineDHO.
            Sage.Simply.DataAccess.TimeSlipLineDHO myDhoType = (Sage.Simply.DataAccess.TimeSlipLineDHO)dho;
            // Each line is created with this list as its parent and "Data" as the parent property
            // name, so its changes report up through the list.
            return new TimeSlipLine(this, "Data", myDhoType);
        }

        /// <summary>
        /// Add Strong-Typed object to the Collection
        /// </summary>
        /// <param name="timeSlipLine"></param>
        /// <returns></returns>
        public int Add(TimeSlipLine timeSlipLine)
        {
            // Returns the index the base list assigns to the added line.
            return ListInterface.Add(timeSlipLine);
        }

        /// <summary>
        /// Remove a Strong-Typed object from the Collection
        /// </summary>
        /// <param name="timeSlipLine"></param>
        public void Remove(TimeSlipLine timeSlipLine)
        {
            ListInterface.Remove(timeSlipLine);
        }

        /// <summary>
        /// Insert a Strong-Typed object to the Collection
        /// </summary>
        /// <param name="index"></param>
        /// <param name="timeSlipLine"></param>
        public void Insert(int index, TimeSlipLine timeSlipLine)
        {
            ListInterface.Insert(index, timeSlipLine);
        }

        /// <summary>
        /// Return the zero-based index of a Strong-Typed object in the Collection
        /// </summary>
        /// <param name="timeSlipLine"></param>
        /// <returns></returns>
        public int IndexOf(TimeSlipLine timeSlipLine)
        {
            // The cast to Entity selects the base overload. Without it, the call would resolve to
            // this same method and recurse forever.
            return IndexOf((Entity)timeSlipLine);
        }

        /// <summary>
        /// Verifies that the specified Strong-Typed object exist in the Collection
        /// </summary>
        /// <param name="timeSlipLine"></param>
        /// <returns></returns>
        public bool Contains(TimeSlipLine timeSlipLine)
        {
            // Same cast as in IndexOf, and for the same reason: it stops the call from binding
            // back to this overload.
            return Contains((Entity)timeSlipLine);
        }

        /// <summary>
        /// Copies the entire Collection to a compatible one-dimensional array, starting at the specified index of the target array.
        /// </summary>
        /// <param name="array"></param>
        /// <param name="startIndex"></param>
        public void CopyTo(TimeSlipLine[] array, int startIndex)
        {
            // The copy goes through the untyped list interface, so the array must have room from
            // startIndex onward for every element.
            ListInterface.CopyTo(array, startIndex);
        }

        /// <summary>
        /// GetByKey
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public TimeSlipLine GetByKey(Sage.Simply.DataAccess.KeyInfoWrapper.TSLineKey key)
        {
            // The line key is wrapped in KeyInfo to match the keyed lookup. The cast throws if the
            // stored entity is not a TimeSlipLine.
            return (TimeSlipLine)KeyedDataListInterface[new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.TSLineKey>(key)];
        }

        /// <summary>
        /// Gets or sets the element at the specified index.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public TimeSlipLine this[int index]
        {
            get
            {
                // The cast throws if something other than a TimeSlipLine was stored through the
                // untyped interface.
                return (TimeSlipLine)ListInterface[index];
            }
            set
            {
                ListInterface[index] = value;
            }
        }

        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
        {
            get
            {
                // Points the list at the TimeSlipLine DLO singleton for its data access.
                return Sage.Simply.DataAccess.TimeSlipLineDLO.Instance;
            }
        }
    }

}
