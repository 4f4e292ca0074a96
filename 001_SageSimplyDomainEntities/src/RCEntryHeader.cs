/*
 * Serves as the base for recurring-entry headers. The scheduling fields (ID, name, next due date,
 * last posted date, end-of-month flag and frequency) are kept in a RcEntryHeaderDHO and exposed
 * through change-tracked properties. Each setter brackets the data-holder write with
 * PrePropertySet and PostPropertySet. Merge compares recorded original values with the disk copy
 * to either take the disk value or raise a conflict. FillDates and UpdateDates move NextDue and
 * LastPosted forward with RcFrequency, and one-time entries get SimplyBaseDate.EDATE as their next
 * due date. Deleting and saving are left to derived types, because the base versions throw.
 */
namespace Sage.Simply.Domain.Entities {
    using System;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.Simply.Domain.Entities.Support;
    using Sage.Simply.DataAccess;
    using Sage.Simply.DataTypes;

    public abstract class RcEntryHeader : Sage.Simply.Domain.Entities.RcEntryBase 
    {
        #region Construction
        public RcEntryHeader () : base()
        { 
            // Each constructor sets MergeRule to TableMergeRule.None.
            this.MergeRule = TableMergeRule.None;
        }

        public RcEntryHeader ( ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName) 
        {
            this.MergeRule = TableMergeRule.None;
        }

        public RcEntryHeader ( ITracksChanges parent, string parentPropertyName, Sage.Simply.DataAccess.RcEntryHeaderDHO dho) : base(parent, parentPropertyName) 
        {
            // The data holder is attached before MergeRule is set, so the entity starts out
            // reading the given DHO's values.
            this.SetDHO (dho);
            this.MergeRule = TableMergeRule.None;
        }
        #endregion

        #region Data Access
        /// <summary>
        /// Casts the base DHO on every read; an entity holding another DHO type throws
        /// InvalidCastException here.
        /// </summary>
        protected new Sage.Simply.DataAccess.RcEntryHeaderDHO MyDHO 
        {
            [System.Diagnostics.DebuggerStepThrough]
            get {return ( Sage.Simply.DataAccess.RcEntryHeaderDHO )this.DHO;}
        }
        /// <summary>
        /// This class does not enforce the constant; RcEntryName accepts a string of any length.
        /// </summary>
        public const int RCName_MaxLength = 40 ; //lenRCEntryName

        public virtual int ID
        {
            [System.Diagnostics.DebuggerStepThrough]
            get {return this.MyDHO.ID;}
            // Setting an equal value does nothing. Otherwise PrePropertySet receives the old and
            // new values. PostPropertySet runs in finally, so it still fires if the DHO write
            // throws. The other properties repeat this pattern.
            set 
            {
                if ( !object.Equals(this.ID, value) )
                {
                    this.PrePropertySet ("ID", this.ID, value);
                    try 
                    {
                        this.MyDHO.ID = value;
                    }finally 
                    {                    
                        this.PostPropertySet ("ID", value);
                    }
                }
            }
        }

        public virtual System.Nullable<DateTime> NextDue
        {
            [System.Diagnostics.DebuggerStepThrough]
            get {return this.MyDHO.NextDue;}
            set 
            {
                if ( !object.Equals(this.NextDue, value) )
                {
                    this.PrePropertySet ("NextDue", this.NextDue, value);
                    try 
                    {
                        this.MyDHO.NextDue = value;
                    }finally 
                    {                    
                        this.PostPropertySet ("NextDue", value);
                    }
                }
            }
        }

        public virtual string RcEntryName
        {
            [System.Diagnostics.DebuggerStepThrough]
            get {return this.MyDHO.RcEntryName;}
            set 
            {
                if ( !object.Equals(this.RcEntryName, value) )
                {
                    this.PrePropertySet ("RcEntryName", this.RcEntryName, value);
                    try 
                    {
                        this.MyDHO.RcEntryName = value;
                    }finally 
                    {                    
                        this.PostPropertySet ("RcEntryName", value);
                    }
                }
            }
        }

        public virtual System.Nullable<DateTime> LastPosted
        {
            [System.Diagnostics.DebuggerStepThrough]
            get {return this.MyDHO.LastPosted;}
            set 
            {
                if ( !object.Equals(this.LastPosted, value) )
                {
                    this.PrePropertySet ("LastPosted", this.LastPosted, value);
                    try 
                    {
                        this.MyDHO.LastPosted = value;
                    }finally 
                    {                    
                        this.PostPropertySet ("LastPosted", value);
                    }
                }
            }
        }

        public virtual bool EndOfMonth
        {
            [System.Diagnostics.DebuggerStepThrough]
            get {return this.MyDHO.EndOfMonth;}
            set 
            {
                if ( !object.Equals(this.EndOfMonth, value) )
                {
                    this.PrePropertySet ("EndOfMonth", this.EndOfMonth, value);
                    try 
                    {
                        this.MyDHO.EndOfMonth = value;
                    }finally 
                    {                    
                        this.PostPropertySet ("EndOfMonth", value);
                    }
                }
            }
        }

        public virtual RC_FREQUENCY_TYPES Frequency
        {
            [System.Diagnostics.DebuggerStepThrough]
            get {return this.MyDHO.Frequency;}
            set 
            {
                if ( !object.Equals(this.Frequency, value) )
                {
                    this.PrePropertySet ("Frequency", this.Frequency, value);
                    try 
                    {
                        this.MyDHO.Frequency = value;
                    }finally 
                    {                    
                        this.PostPropertySet ("Frequency", value);
                    }
                }
            }
        }
        #endregion

        #region Transaction Support
        public override void RejectChanges()
        {
            // Adds nothing to the base behaviour.
            base.RejectChanges ();
        }

        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal ();
        }
        #endregion

        #region Merge Support

        /// <summary>
        /// A null or non-header argument throws before any field is touched. The six fields are
        /// then checked in a fixed order. A conflict on a later field throws after the earlier
        /// fields have already taken their disk values.
        /// </summary>
        public override void Merge (Object fromDisk, bool throwIfMergeRequired)
        {
            object original;
            bool hasOriginal;
            RcEntryHeader other = fromDisk as RcEntryHeader;
            if ( other == null )
            {
                throw new MergePropertyException ("RcEntryHeader", "none", this, null);
            }
            // If no original value was recorded, the current value is used as the original. A
            // differing disk value is then copied without a conflict check.
            hasOriginal = this.GetOriginalFieldValue("ID", out original);
            if (!hasOriginal)
            {
                original = this.ID;
            }
            if( !object.Equals(original, other.ID) )
            {
                // A conflict needs three things: a recorded original, a disk value that differs
                // from it, and a local value that also differs from disk. Original 5, local 6 and
                // disk 7 throws. Local 7 and disk 7 only reassigns an equal value, which the
                // setter ignores.
                if( hasOriginal && !object.Equals(this.ID, other.ID) )
                {
                    throw new MergePropertyException ("RcEntryHeader", "ID", this.ID, other.ID);
                }
                this.ID = other.ID;
            }
            hasOriginal = this.GetOriginalFieldValue("NextDue", out original);
            if (!hasOriginal)
            {
                original = this.NextDue;
            }
            if( !object.Equals(original, other.NextDue) )
            {
                if( hasOriginal && !object.Equals(this.NextDue, other.NextDue) )
                {
                    throw new MergePropertyException ("RcEntryHeader", "NextDue", this.NextDue, other.NextDue);
                }
                this.NextDue = other.NextDue;
            }
            hasOriginal = this.GetOriginalFieldValue("RcEntryName", out original);
            if (!hasOriginal)
            {
                original = this.RcEntryName;
            }
            if( !object.Equals(original, other.RcEntryName) )
            {
                if( hasOriginal && !object.Equals(this.RcEntryName, other.RcEntryName) )
                {
                    throw new MergePropertyException ("RcEntryHeader", "RcEntryName", this.RcEntryName, other.RcEntryName);
                }
                this.RcEntryName = other.RcEntryName;
            }
            hasOriginal = this.GetOriginalFieldValue("LastPosted", out original);
            if (!hasOriginal)
            {
                original = this.LastPosted;
            }
            if( !object.Equals(original, other.LastPosted) )
            {
                if( hasOriginal && !object.Equals(this.LastPosted, other.LastPosted) )
                {
                    throw new MergePropertyException ("RcEntryHeader", "LastPosted", this.LastPosted, other.LastPosted);
                }
                this.LastPosted = other.LastPosted;
            }
            hasOriginal = this.GetOriginalFieldValue("EndOfMonth", out original);
            if (!hasOriginal)
            {
                original = this.EndOfMonth;
            }
            if( !object.Equals(original, other.EndOfMonth) )
            {
                if( hasOriginal && !object.Equals(this.EndOfMonth, other.EndOfMonth) )
                {
                    throw new MergePropertyException ("RcEntryHeader", "EndOfMonth", this.EndOfMonth, other.EndOfMonth);
                }
                this.EndOfMonth = other.EndOfMonth;
            }
            hasOriginal = this.GetOriginalFieldValue("Frequency", out original);
            if (!hasOriginal)
            {
                original = this.Frequency;
            }
            if( !object.Equals(original, other.Frequency) )
            {
                if( hasOriginal && !object.Equals(this.Frequency, other.Frequency) )
                {
                    throw new MergePropertyException ("RcEntryHeader", "Frequency", this.Frequency, other.Frequency);
                }
                this.Frequency = other.Frequency;
            }
            // throwIfMergeRequired is used only from this call onward; the field checks above
            // throw regardless of it.
            this.PerformSpecialMerging (fromDisk, throwIfMergeRequired);
        }
        #endregion

        #region RCEntry specific

        public string FrequencyString
        {
            get
            {
                // Creates a fresh RcFrequency from the current Frequency on each read.
                RcFrequency frequency = RcFrequency.Create(this.Frequency);
                return frequency.GetFrequencyString();
            }
        }

        public string LastPostDateString
        {
            get
            {
                // Gives an empty string when LastPosted is null or at a SimplyBaseDate limit.
                return this.FormatRCDate( this.LastPosted );
            }
        }

        public string NextDueDateString
        {
            get
            {
                return this.FormatRCDate( this.NextDue );
            }
        }

        /// <summary>
        /// One-time entries post on the current session date, and recurring ones on their scheduled
        /// NextDue, which may be null.
        /// </summary>
        public DateTime? GetDateForPosting()
        {
            if(this.Frequency == RC_FREQUENCY_TYPES.RC_ONE_TIME)
                return CompShared.Instance.SessionDate;
            else
                return this.NextDue;
        }

        public void CopyHeaderInfoFrom(RcEntryHeader header)
        {
            // Replaces the whole data holder with a clone of the other header's. The property
            // setters are bypassed, so no PrePropertySet or PostPropertySet calls are made. The as
            // cast yields null if the clone is not an EntityDHO.
            this.m_dho = header.m_dho.Clone() as EntityDHO;
        }

        public void FillDates( bool sameRec , bool jourInvLookup )
        {
            // Keeps the NextDue from before this call, because the branches below overwrite
            // NextDue but still need the old value.
            DateTime? actualDate = this.NextDue;

            // When sameRec is true, LastPosted is left unchanged.
            if ( !sameRec )
            {
                if ( jourInvLookup )
                    this.LastPosted = actualDate;
                else
                    this.LastPosted = SimplyBaseDate.EDATE;
            }

            if ( this.Frequency == RC_FREQUENCY_TYPES.RC_ONE_TIME )
            {
                this.NextDue = SimplyBaseDate.EDATE;
                this.EndOfMonth = false;
            }
            else 
                if ( jourInvLookup )
            {
                // When sameRec is false, LastPosted was just set to actualDate. The end-of-month
                // flag therefore follows the old due date, and NextDue advances one period from
                // it.
                this.EndOfMonth = RcFrequency.Create(this.Frequency).RCIsEndOfMonth( this.LastPosted);
                this.NextDue = RcFrequency.Create(this.Frequency).RCNextPeriod( actualDate, true, this.EndOfMonth);
            }
                else
            {
                // A null or EDATE due date falls back to the session date. EndOfMonth is then
                // derived from whichever NextDue was chosen.
                if ( actualDate == null || actualDate == SimplyBaseDate.EDATE )
                    this.NextDue = CompShared.Instance.SessionDate;
                else
                    this.NextDue = actualDate;

                this.EndOfMonth = RcFrequency.Create(this.Frequency).RCIsEndOfMonth( this.NextDue );
            }
        }

        public void UpdateDates(DateTime? justPosted)
        {
            // Works on a copy so that NextDue is written only once, after the period search.
            DateTime? nextDueDateWork = this.NextDue;

            RcFrequency rcFrequency = RcFrequency.Create(this.Frequency);

            if (this.Frequency == RC_FREQUENCY_TYPES.RC_ONE_TIME)
                this.NextDue = SimplyBaseDate.EDATE;
            else
            {
                // A posting after the due date steps forward to or past it and, if past, takes one
                // step back, landing on the last period boundary not later than justPosted.
                if (justPosted > nextDueDateWork)
                {
                    // Lifted comparisons are false when either side is null, so a null justPosted
                    // or NextDue skips both loops. A step that returns null also ends a loop.
                    while (justPosted > nextDueDateWork)
                        nextDueDateWork = rcFrequency.RCNextPeriod(nextDueDateWork, true, this.EndOfMonth);
                    if (nextDueDateWork > justPosted)
                        nextDueDateWork = rcFrequency.RCNextPeriod(nextDueDateWork, false, this.EndOfMonth);
                }
                else if (justPosted < nextDueDateWork)
                {
                    // Steps back until the working date is on or before justPosted.
                    while (justPosted < nextDueDateWork)
                        nextDueDateWork = rcFrequency.RCNextPeriod(nextDueDateWork, false, this.EndOfMonth);
                }

                // With a one-month step, NextDue Jan 10 and justPosted Mar 15 move to Feb 10, Mar
                // 10, Apr 10, then back to Mar 10. candidateDue is then Apr 10.
                DateTime? candidateDue = rcFrequency.RCNextPeriod(nextDueDateWork, true, this.EndOfMonth);   // DynamicsTR50547 (RecurringEntry dates are wrong)
                // Continuing the example, a previous LastPosted of Mar 12 is on or after Mar 10,
                // and Apr 10 is later than it. NextDue therefore skips one further period to May
                // 10.
                if( this.LastPosted >= nextDueDateWork && SimplyBaseDate.IsGreaterThan(candidateDue, this.LastPosted))
                    this.NextDue = rcFrequency.RCNextPeriod(candidateDue, true, this.EndOfMonth);
                else
                    this.NextDue = candidateDue;
            }

            // Set last, so the check above compares against the previous posting date rather than
            // justPosted.
            this.LastPosted = justPosted;
        }
        #endregion
        #region Delete and Save Methods (Base Classes Throw)
        /// <summary>
        /// The base versions throw NotImplementedException, so derived headers that support
        /// deleting or saving must override them.
        /// </summary>
        virtual public void DeleteRcEntry()
        {
            throw new System.NotImplementedException();
        }

        virtual public void SaveRcEntry()
        {
            throw new System.NotImplementedException();
        }
        #endregion
        #region Private
        /// <summary>
        /// Returns an empty string for null and for SimplyBaseDate.MinimumDate or MaximumDate. Any
        /// other date is formatted by a new DateFormatScreen on each call.
        /// </summary>
        string FormatRCDate(DateTime? date)
        {
            if (date != null &&
                date != SimplyBaseDate.MinimumDate &&
                date != SimplyBaseDate.MaximumDate)
            {
                return new Sage.Simply.Domain.Entities.Support.DateFormatScreen().FormatDate(date);
            }
            else
            {
                return "";
            }
        }
        #endregion
    }
}
