namespace Sage.Simply.Domain.Entities
    {
    using System;
    using System.Diagnostics;
    using Sage.Simply.DataTypes;
    using Simply.InteropToLegacy;
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.Simply.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.Common.Collections;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;

    /// <summary>
    /// A general journal entry that is not a cash transaction. It owns a list of JEntTax lines and
    /// keeps their numbering and signs consistent.
    /// </summary>
    abstract public class JourEntryNonCash : Sage.Simply.Domain.Entities.JournalEntry
        {
        #region Constructors
        //--------------------------------------------------------------------------------
        public JourEntryNonCash()
            {
            base.MergeRule = TableMergeRule.None;
            }
        //--------------------------------------------------------------------------------
        public JourEntryNonCash(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
            {
            base.MergeRule = TableMergeRule.None;
            }
        //--------------------------------------------------------------------------------
        public JourEntryNonCash(ITracksChanges parent, string parentPropertyName, JourEntryNonCashDHO dho)
            : base(parent, parentPropertyName)
            {
            base.SetDHO(dho);
            base.MergeRule = TableMergeRule.None;
            }

        #endregion Constructors

        #region DataAccessObject 
        protected JourEntryNonCashDHO MyDHO
            {
            [DebuggerStepThrough]
            get { return (JourEntryNonCashDHO)this.DHO; }
            }
        #endregion DataAccessObject 

        #region Properties
        //--------------------------------------------------------------------------------
        public virtual bool Exported
            {
            [DebuggerStepThrough]
            get { return this.MyDHO.Exported; }
            set
            {
                if (this.Exported != value)
                    {
                    this.PrePropertySet("Exported", this.Exported, value);
                    try
                        {
                        this.MyDHO.Exported = value;
                        }
                    finally
                        {
                        this.PostPropertySet("Exported", value);
                        }
                    }
                }
            }

        //--------------------------------------------------------------------------------
        public virtual bool IsAccountantEntry
            {
            [DebuggerStepThrough]
            get { return this.MyDHO.IsAccountantEntry; }
            set
            {
                if (this.IsAccountantEntry != value)
                    {
                    this.PrePropertySet("IsAccountantEntry", this.IsAccountantEntry, value);
                    try
                        {
                        this.MyDHO.IsAccountantEntry = value;
                        }
                    finally
                        {
                        this.PostPropertySet("IsAccountantEntry", value);
                        }
                    }
                }
            }

        //--------------------------------------------------------------------------------
        public virtual bool EImport
            {
            [DebuggerStepThrough]
            get { return this.MyDHO.EImport; }
            set
            {
                if (this.EImport != value)
                    {
                    this.PrePropertySet("EImport", this.EImport, value);
                    try
                        {
                        this.MyDHO.EImport = value;
                        }
                    finally
                        {
                        this.PostPropertySet("EImport", value);
                        }
                    }
                }
            }

        //--------------------------------------------------------------------------------
        public virtual bool IsPostedAfterYrEnd
            {
            [DebuggerStepThrough]
            get { return this.MyDHO.IsPostedAfterYrEnd; }
            set
            {
                if (this.IsPostedAfterYrEnd != value)
                    {
                    this.PrePropertySet("IsPostedAfterYrEnd", this.IsPostedAfterYrEnd, value);
                    try
                        {
                        this.MyDHO.IsPostedAfterYrEnd = value;
                        }
                    finally
                        {
                        this.PostPropertySet("IsPostedAfterYrEnd", value);
                        }
                    }
                }
            }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Called by CreateNewJournalEntry after the base has prepared the entry.
        /// </summary>
        protected abstract void UpdateFirstJNum();
        protected abstract JEntTax CreateJEntTax();

        public abstract IBasicList JournalTaxes { get; }

        //--------------------------------------------------------------------------------
        /// <summary>
        /// Rejects all changes.
        /// </summary>
		public override void RejectChanges()
			{
            base.RejectChanges();
			}

		//--------------------------------------------------------------------------------

        //--------------------------------------------------------------------------------
        /// <summary>
        /// Provides object-specific undo operations when converting from Added
        /// back to New. 
        /// </summary>
        protected override void ResetAsAddedInternal()
			{
			base.ResetAsAddedInternal();
			}
		//--------------------------------------------------------------------------------
        /// <summary>
        /// Merges the state of another of the same object with values from the disk
        /// with the state of this one.
        /// </summary>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
            {

            //##START User_Code:MergeDeclaration
            //##END User_Code:MergeDeclaration

            JourEntryNonCash CastFromDisk = fromDisk as JourEntryNonCash;

            if (CastFromDisk == null)
                {
                throw new MergePropertyException("JourEntryNonCash", "none", this, null);
                }
            bool CanGetOriginalValue;
            object OriginalValue;
            CanGetOriginalValue = this.GetOriginalFieldValue("Exported", out OriginalValue);

            //##START User_Code:PreMerge_Exported
            //##END User_Code:PreMerge_Exported

            if (!CanGetOriginalValue)
                {
                OriginalValue = this.Exported;
                }
            // If the disk still equals the original, the local value is kept; if both the disk and
            // the local value changed to different values, merging throws.
            if (!object.Equals(OriginalValue, CastFromDisk.Exported))
                {
                //mine is unchanged from original, update it.
                if (CanGetOriginalValue &&
                    !object.Equals(this.Exported, CastFromDisk.Exported))
                    {
                    //og not the same as mine and my changed value is different
                    //then the disk, this is a problem we can't fix
                    throw new MergePropertyException("JourEntryNonCash",
                        "Exported", this.Exported, CastFromDisk.Exported);
                    }
                this.Exported = CastFromDisk.Exported;
                }

            //##START User_Code:PostMerge_Exported
            //##END User_Code:PostMerge_Exported			
            CanGetOriginalValue = this.GetOriginalFieldValue("IsAccountantEntry", out OriginalValue);

            //##START User_Code:PreMerge_IsAccountantEntry
            //##END User_Code:PreMerge_IsAccountantEntry

            if (!CanGetOriginalValue)
                {
                OriginalValue = this.IsAccountantEntry;
                }
            if (!object.Equals(OriginalValue, CastFromDisk.IsAccountantEntry))
                {
                //mine is unchanged from original, update it.
                if (CanGetOriginalValue &&
                    !object.Equals(this.IsAccountantEntry, CastFromDisk.IsAccountantEntry))
                    {
                    //og not the same as mine and my changed value is different
                    //then the disk, this is a problem we can't fix
                    throw new MergePropertyException("JourEntryNonCash",
                        "IsAccountantEntry", this.IsAccountantEntry, CastFromDisk.IsAccountantEntry);
                    }
                this.IsAccountantEntry = CastFromDisk.IsAccountantEntry;
                }

            //##START User_Code:PostMerge_IsAccountantEntry
            //##END User_Code:PostMerge_IsAccountantEntry			
            CanGetOriginalValue = this.GetOriginalFieldValue("EImport", out OriginalValue);

            //##START User_Code:PreMerge_EImport
            //##END User_Code:PreMerge_EImport

            if (!CanGetOriginalValue)
                {
                OriginalValue = this.EImport;
                }
            if (!object.Equals(OriginalValue, CastFromDisk.EImport))
                {
                //mine is unchanged from original, update it.
                if (CanGetOriginalValue &&
                    !object.Equals(this.EImport, CastFromDisk.EImport))
                    {
                    //og not the same as mine and my changed value is different
                    //then the disk, this is a problem we can't fix
                    throw new MergePropertyException("JourEntryNonCash",
                        "EImport", this.EImport, CastFromDisk.EImport);
                    }
                this.EImport = CastFromDisk.EImport;
                }

            //##START User_Code:PostMerge_EImport
            //##END User_Code:PostMerge_EImport			
            CanGetOriginalValue = this.GetOriginalFieldValue("IsPostedAfterYrEnd", out OriginalValue);

            //##START User_Code:PreMerge_IsPostedAfterYrEnd
            //##END User_Code:PreMerge_IsPostedAfterYrEnd

            if (!CanGetOriginalValue)
                {
                OriginalValue = this.IsPostedAfterYrEnd;
                }
            if (!object.Equals(OriginalValue, CastFromDisk.IsPostedAfterYrEnd))
                {
                //mine is unchanged from original, update it.
                if (CanGetOriginalValue &&
                    !object.Equals(this.IsPostedAfterYrEnd, CastFromDisk.IsPostedAfterYrEnd))
                    {
                    //og not the same as mine and my changed value is different
                    //then the disk, this is a problem we can't fix
                    throw new MergePropertyException("JourEntryNonCash",
                        "IsPostedAfterYrEnd", this.IsPostedAfterYrEnd, CastFromDisk.IsPostedAfterYrEnd);
                    }
                this.IsPostedAfterYrEnd = CastFromDisk.IsPostedAfterYrEnd;
                }

            //##START User_Code:PostMerge_IsPostedAfterYrEnd
            //##END User_Code:PostMerge_IsPostedAfterYrEnd

            this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);

            //##START User_Code:PostCopyProperties
            //##END User_Code:PostCopyProperties
            }

        /// <summary>
        /// Update line numbers of tax records
        /// </summary>
        protected override void SetTaxRecords()
            {
            // Numbering starts at 1 and follows list position; an empty list changes nothing. For
            // three lines the LineNum values become 1, 2, 3 whatever they were before.
            short lineNum = 0;
            for (int ix = 0; ix < JournalTaxes.Count; ++ix)
                {
                // Every item in JournalTaxes must be a JEntTax, or the cast throws.
                JEntTax tax = (JEntTax)JournalTaxes[ix];
                // Each assignment goes through the tracked setter, so only lines whose number
                // actually changes are marked as changed.
                tax.LineNum = ++lineNum;
                }
            }

        /// <summary>
        /// For using reversing entry for this jour enty, during save time, reversing sale tax amount from affected tax line
        /// </summary>
        public void ReverseTaxAmount()
            {
            // This flips signs on every call, so calling it twice restores the original amounts.
            // For example, Tax 13.0 and Taxable 100.0 become -13.0 and -100.0. Each flip is a
            // tracked change.
            foreach (JEntTax jEntTax in JournalTaxes)
                {
                jEntTax.OthTax *= -1;
                jEntTax.Tax *= -1;
                jEntTax.Taxable *= -1;
                }
            }

        /// <summary>
        /// Creates and prepares a new journal entry.
        /// </summary>
        public override void CreateNewJournalEntry()
            {
            // The base prepares the entry first, so UpdateFirstJNum works on the new entry's
            // state.
            base.CreateNewJournalEntry();
            this.UpdateFirstJNum();
            }

        #endregion Methods
        }
    }
