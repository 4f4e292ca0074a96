using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;
using System.Reflection;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.DataTypes;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Celium. Generated on 04/01/09 08:54:13
    /// 
    /// Context:
    /// JournalEntryCash is a specialization of the Journal Entry that records cash disbursements.
    /// Celium Name: JEntCash
    /// </summary>
    public class JournalEntryCash : JournalEntry
    {
        /// <summary>
        /// Maximum length of Source.
        /// </summary>
        public const int LENGTH_SOURCE = 20;

        /// <summary>
        /// Maximum length of Comment.
        /// </summary>
        public const int LENGTH_COMMENT = 75;

        /// <summary>
        /// Maximum length of Comment2.
        /// </summary>
        public const int LENGTH_COMMENT2 = 75;

        /// <summary>
        /// Limit of the cash amounts.
        /// </summary>
        public const int CASHPCENT = 1000000000;

        #region Constructors

        /// <summary>
        /// Default constructor. Needed for some business logic.
        /// </summary>
        public JournalEntryCash()
        {
            // Cash entries merge disk changes only when this copy has no local edits; every
            // constructor sets the same rule, so a new constructor must set it too.
            MergeRule = TableMergeRule.MergeIfNoLocalChanges;
        }

        /// <summary>
        /// Creates an JournalEntryCash child of a parent entity and sets the parent property.
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="parentPropertyName"></param>
        public JournalEntryCash(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            MergeRule = TableMergeRule.MergeIfNoLocalChanges;
        }

        /// <summary>
        /// Creates a new JournalEntryCash based on information in a DHO that is passed in.
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="parentPropertyName"></param>
        /// <param name="dho">JournalEntryCashDHO - Map to Database columns.</param>
        public JournalEntryCash(ITracksChanges parent, string parentPropertyName, JournalEntryCashDHO dho)
            : base(parent, parentPropertyName)
        {
            // The DHO is attached before MergeRule is set, so the rule applies to the supplied
            // data and is not reset by attaching it.
            SetDHO(dho);
            MergeRule = TableMergeRule.MergeIfNoLocalChanges;
        }

        /// <summary>
        /// Non-load constructor. Initializes a ID & CompId of a JournalEntryCashthat will be an existing database object but is not loaded.
        /// </summary>
        /// <param name="id">ID of the primary key of JournalEntryCash.</param>
        /// <param name="compId">CompId of the primary key of JournalEntryCash.</param>
        public JournalEntryCash(int id, int compId)
        {
            // Only the key is filled in. Nothing is read from the database until Load is called,
            // so every other field keeps its default until then.
            MyDHO.ID = id;
            MyDHO.CompId = compId;
            MergeRule = TableMergeRule.MergeIfNoLocalChanges;
        }

        #endregion //Constructors

        /// <summary>
        /// Provides typed access to the DHO for this class and its subclasses.
        /// </summary>
        protected new JournalEntryCashDHO MyDHO
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                // The cast holds because CreateDHO always builds a JournalEntryCashDHO. A subclass
                // that overrides CreateDHO must return that type or a subclass of it.
                return (JournalEntryCashDHO)DHO;
            }
        }

        /// <summary>
        /// Returns the wrapped version of the key to this DHO.
        /// </summary>
        public new KeyInfo<KeyInfoWrapper.JEntCshKey> Key
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return (KeyInfo<KeyInfoWrapper.JEntCshKey>)MyDHO.Key;
            }
        }


        /// <summary>
        /// returns true if the instance has any children entities.
        /// </summary>
        protected override bool HasAChild
        {
            // This is always true because a cash entry owns its account lines, even when the list
            // is empty or has not been loaded.
            get { return true; }
        }

        /// <summary>
        /// Provides access to a typed DLO.
        /// </summary>
        protected override EntityDLO DLO
        {
            get { return JournalEntryCashDLO.Instance; }
        }
		
		/// <summary>
        /// Celium Name: Source
        ///  
        /// Description:
        /// Identifies the source document. It may be manually entered,
        /// 
        /// Related Business Logic:
        /// BR-BE-4466: Journal Entry Cash Source and Comment Editable When Status Open
        /// 
        /// Constraints:
        /// Source must not contain any characters from the following set: 
        ///    / \ : * ? " &lt; &gt; | [ ]
        /// 
        /// When editing an existing JournalEntryCash: In this scenario, Source is an editable field
        /// if current PID is null or the Status is Open.
        /// However, in all cases, it is required before the document can be posted.
        /// 
        /// When viewing an existing JournalEntryCash: read only
        /// 
        /// Related Screens:
        /// Cash Disbursements Journal (SD07) (Enter and Edit)
        /// View Cash Disbursement
        /// 
        /// Related Columns:
        /// JournalEntryCash.Source;JournalEntryRecurCash.Source
        /// </summary>
        [ValidateStringLength(MaxLength = JournalEntryCash.LENGTH_SOURCE)]
        public override string Source
        {
            get { return base.Source; }
            set { base.Source = value; }
        }
		
		/// <summary>
        /// Celium Name: Comment
        ///  
        /// Description:
        /// Comments applying to the entire transaction. 
        /// 
        /// Related Business Logic:
        /// BR-BE-4466: Journal Entry Cash Source and Comment Editable When Status Open
        /// 
        /// Constraints:
        /// When editing an existing JournalEntryCash: In this scenario, Comment is an editable field
        /// if current PID is null or the Status is Open.
        /// 
        /// When viewing an existing JournalEntryCash: read only
        /// 
        /// Related Screens:
        /// Cash Disbursements Journal (SD07) (Enter and Edit)
        /// Cash Disbursements (QA12) (View)
        /// 
        /// Related Columns:
        /// JournalEntryCash.Comment;JournalEntryRecurCash.Comment
        /// </summary>
        [ValidateStringLength(MaxLength = JournalEntryCash.LENGTH_COMMENT)]
        public override string Comment
        {
            get { return base.Comment; }
            set { base.Comment = value; }
        }

        /// <summary>
        /// Celium Name: Paid
        /// 
        /// Description:
        /// Amount paid, in transaction currency. The net (after discount) amount paid, for use in a negotiated
        /// settlement. Must be greater than or equal to zero. This is for information only. The actual settlement
        /// amounts are modified and recorded in JEntAcctLine.Amount
        /// 
        /// For placement in column D4 of the VAT return form.
        /// This value is included in the value box D5
        /// 
        /// Related Business Logic:
        /// None
        /// 
        /// Constraints:
        /// Must be between -1,000,000,000 and +1,000,000,000
        /// Cannot be changed after posting.
        /// Can also be M(99,999,999,999.00)
        /// Must not have more than 28 significant digits
        /// Must not have more than 2 decimal places
        /// Can also be M(99,999,999,999.00)
        /// Must be positive(including zero) if DiscRate is not zero
        /// 
        /// Related Screens:
        /// 
        /// Related Columns:
        /// JournalEntryCash.Paid;JournalEntryRecurCash.Paid
        /// </summary>
        public virtual double Paid
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.Paid; }

            set
            {
                // Assigning the same value is skipped, so no change tracking or notification
                // happens and the entity is not marked dirty.
                if(Paid != value)
                {
                    // PrePropertySet gets the old value before the DHO is overwritten; after the
                    // assignment the old value can no longer be read.
                    PrePropertySet("Paid", Paid, value);
                    try
                    {
                        MyDHO.Paid = value;
                    }
                    finally
                    {
                        // This is in finally, so the post-notification still runs if the DHO
                        // assignment throws, and every PrePropertySet has a matching
                        // PostPropertySet.
                        PostPropertySet("Paid", value);
                    }
                }
            }
        }
		
		/// <summary>
        /// Celium Name: Comment2
        ///  
        /// Description:
        /// 
        /// Related Business Logic:
        /// None
        /// 
        /// Constraints:
        /// When editing an existing JournalEntryCash: In this scenario, Comment2 is an editable field
        /// if current PID is null or the Status is Open.
        /// 
        /// When viewing an existing JournalEntryCash: read only
        /// 
        /// Related Screens:
        /// Cash Disbursements Journal (SD07) (Enter and Edit)
        /// Cash Disbursements Journal (QA12) (View)
        /// 
        /// Related Columns:
        /// JournalEntryCash.Comment2;JournalEntryRecurCash.Comment2
        /// </summary>
        [ValidateStringLength(MaxLength = JournalEntryCash.LENGTH_COMMENT2)]
        public override string Comment2
        {
            get { return base.Comment2; }
            set { base.Comment2 = value; }
        }

        /// <summary>
        /// Celium Name: BankActId
        ///  
        /// Description:
        /// Some accounts, such as expenses, income, liabilities, and certain asset accounts, are unique to a department.
        /// Each departmental account is a subaccount of a common account, distinguished solely by a department ID. This field
        /// describes the department ID for the bank account.
        /// 
        /// Related Business Logic:
        /// 
        /// Constraints:
        /// None
        /// 
        /// Related Screens:
        /// None
        /// 
        /// Related Columns:
        /// JournalEntryCash.BankActId
        /// </summary>
        protected virtual int BankActId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.BankActId; }
            set
            {
                // This follows the same rule as Paid: no notification unless the value really
                // changes.
                if(BankActId != value)
                {
                    PrePropertySet("BankActId", BankActId, value);
                    try
                    {
                        MyDHO.BankActId = value;
                    }
                    finally
                    {
                        PostPropertySet("BankActId",value);
                    }
                }
            }
        }

        /// <summary>
        /// Celium Name: Department
        ///  
        /// Description:
        /// Some accounts, such as expenses, income, liabilities, and certain asset accounts, are unique to a department.
        /// Each departmental account is a subaccount of a common account, distinguished solely by a department ID. This field
        /// describes the department ID for the bank account.
        /// 
        /// Related Business Logic:
        /// 
        /// Constraints:
        /// None
        /// 
        /// Related Screens:
        /// None
        /// 
        /// Related Columns:
        /// JournalEntryCash.BankDptId
        /// </summary>
        protected virtual int BankDptId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.BankDptId; }
            set
            {
                // This follows the same rule as Paid: no notification unless the value really
                // changes.
                if(BankDptId != value)
                {
                    PrePropertySet("BankDptId", BankDptId, value);
                    try
                    {
                        MyDHO.BankDptId = value;
                    }
                    finally
                    {
                        PostPropertySet("BankDptId",value);
                    }
                }
            }
        }

        /// <summary>
        /// Celium Name: JEntAcctLineCashs JEntAcctLineCashList JEntAcctLineCash
        /// 
        /// Description:
        /// Children of this journal entry cash.
        /// </summary>
        public virtual JEntAcctLineCashList AcctLinesCash
        {
            get
            {
                // The wrapper is built once and cached. It is cleared by DetachFromWrappers
                // whenever the DHO is attached or detached, so it never wraps a stale list.
                if (m_acctLinesCash == null)
                {
                    m_acctLinesCash = new JEntAcctLineCashList(MyDHO.AcctLinesCash);
                    // The parent link is set before loading, so loaded lines can find their owner.
                    m_acctLinesCash.SetParentInfo(this, "AcctLinesCash");

                    // A new entity has no stored lines, so only an existing entity reads them, and
                    // only if no line data is in the DHO yet. This avoids loading twice or
                    // overwriting lines already in memory.
                    if(!IsAdded && !MyDHO.AcctLinesCash.HasAnyDataBeenLoaded)
                    {
                        m_acctLinesCash.LoadAll();
                    }
                }

                return m_acctLinesCash;
            }
        }

        #region IJpeType Members
        /// <summary>
        /// This method is called to fetch the PID before this journal entry gets
        /// posted. Usually, the caller must be holding onto a transaction and the
        /// PID table specifically for this journal, must be locked. The transaction
        /// is not started inside this method, so its the responsibility of the caller
        /// to do this.
        /// </summary>
        public override int LockNextPID()
        {
            // This does not start a transaction. The caller must already hold one with the
            // journal's PID table locked, or two posts could get the same number.
            return JournalEntryCashDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// This method is called to get the PID before this journal entry gets
        /// stamped. Since this method relies on getting either the record level lock
        /// on the PID table, no transactions are applicable here.
        /// </summary>
        public override int GetNextPID()
        {
            // This runs outside any transaction and relies on the record-level lock on the PID
            // table.
            return JournalEntryCashDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Determines if the Status for this journal has been changed to the specified value.
        /// </summary>
        /// <returns>true or false</returns>
        public override bool IsStatusChanged()
        {
            return JournalEntryCashDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }
        #endregion

        /// <summary>
        /// Factory method to create copies of this object.
        /// </summary>
        public override SimplyEntity CreateInstance()
        {
            return new JournalEntryCash();
        }

        /// <summary>
        /// creates an instance of JournalEntryCashDHO.
        /// </summary>
        protected override EntityDHO CreateDHO()
        {
            return new JournalEntryCashDHO();
        }

        /// <summary>
        /// Loads this entity and posts a property set.
        /// </summary>
        public override bool Load()
        {
            // This reloads by the key already held in the DHO, for example one set by the (id,
            // compId) constructor.
            bool exists = Load(MyDHO.ID, MyDHO.CompId);
            if(exists)
            {
                // An empty property name with a null value tells listeners the whole entity
                // changed, not one field. It fires only if a row was found.
                PostPropertySet(string.Empty, null);
            }
            return exists;
        }


        /// <summary>
        /// Loads this entity and its children from the database.
        /// </summary>
        /// <param name="id">int value. ID of the primary key of this JournalEntryCash.</param>
        /// <param name="compId">int value. CompId of the primary key of this JournalEntryCash.</param>
        /// <returns>true or false</returns>
        public bool LoadWithChildren(int id, int compId)
        {
            return LoadWithChildren(new KeyInfo<KeyInfoWrapper.JEntCshKey>(
                new KeyInfoWrapper.JEntCshKey(id, compId)));
        }

        /// <summary>
        /// Resets all new objects to default values. Refreshes all existing objects with
        /// information from the database. This was essentially the same as calling
        /// Load for each one using the key information.
        /// </summary>
        public override void RejectChanges()
        {
            base.RejectChanges();

            // Only lines already in memory are reset. Touching AcctLinesCash otherwise would
            // create the list just to reset it.
            if (MyDHO.HasAcctLinesCashBeenLoaded) AcctLinesCash.RejectChanges();
        }

        /// <summary>
        /// Saves itself to the database as well as its children.
        /// </summary>
        protected override void SaveInternal(TableMergeRule mergeRule, DbOperationContext dbOperation)
        {
            base.SaveInternal(mergeRule, dbOperation);
            // The parent row is saved first, then the loaded lines in the same operation. Lines
            // never read into memory are left unchanged in the database.
            if (MyDHO.HasAcctLinesCashBeenLoaded) AcctLinesCash.SaveForParent(dbOperation);
        }

        /// <summary>
        /// Calls AcceptChanges for all DHO's associated with this BO.
        /// </summary>
        public override void AcceptChanges()
        {
            // PrepareToAcceptChanges runs before anything is accepted, while the pending changes
            // can still be seen.
            PrepareToAcceptChanges();
            if (MyDHO.HasAcctLinesCashBeenLoaded) AcctLinesCash.AcceptChanges();

            // The parent is accepted last, after its children, so the parent's pending state lasts
            // until its children are done.
            base.AcceptChanges();
        }

        /// <summary>
        /// Delete this entity and its children directly from the database.
        /// </summary>
        protected override void DeleteInternal(DbOperationContext dbOperation)
        {
            //Call delete on JEntAcctLineCash where JournalEntryCash.RecId = JEntAcctLineCash.JournalEntryCashRecId
            JEntAcctLineCashDLO.Instance.DeleteForParent(MyDHO, dbOperation);

            // The account lines are deleted first, keyed on this DHO, and the parent row last, so
            // no line is left behind for a deleted parent.
            base.DeleteInternal(dbOperation);
        }

        /// <summary>
        /// Casades MarkAsDeleted to all children.
        /// </summary>
        public override void MarkAsDeleted()
        {
            // Only lines in memory are marked. Stored lines that were never loaded are removed by
            // DeleteInternal when the delete is saved.
            if (MyDHO.HasAcctLinesCashBeenLoaded) AcctLinesCash.MarkAsDeleted();

            // The children are marked before the parent.
            base.MarkAsDeleted();
        }

        /// <summary>
        /// Loads all of the children 
        /// </summary>
        /// <returns></returns>
        public override bool LoadChildren()
        {
            // Reading AcctLinesCash here lazily loads the lines for an existing entity.
            foreach (JEntAcctLineCash child in AcctLinesCash)
            {
                // This stops at the first child that fails to load and returns false; lines after
                // it are not loaded.
                if (!child.LoadChildren()) return false;
            }

            return true;
        }

        /// <summary>
        /// Validates itself and all of its children and contained types.
        /// </summary>
        /// <param name="problemList"></param>
        /// <returns>bool value. true: validation runs,  false: validation fails.</returns>
        public override bool Validate(ValidationProblemList problemList)
        {
            // Both checks come first, so the log call costs nothing when sanity-check debugging is
            // off.
            if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.SanityCheck))
            {
                Log.Debug(LogCategory.SanityCheck, "Validating entire JournalEntryCash");
            }

            // Only lines in memory are validated; unloaded lines are not read just to check them.
            if (MyDHO.HasAcctLinesCashBeenLoaded) AcctLinesCash.Validate(problemList);

            // Child problems go into the same problemList, but only the base result is returned,
            // so failures in the lines show up in the list rather than in the return value.
            return base.Validate(problemList);
        }

        private void DetachFromWrappers()
        {
            // Dropping the cached wrapper makes the next AcctLinesCash read build a new one over
            // the current DHO's list.
            m_acctLinesCash = null;
        }
        protected override void AttachToDataSource(EntityDHO dho)
        {
            // The wrapper is cleared before the new DHO is attached, or it would keep serving the
            // old DHO's lines.
            DetachFromWrappers();
            base.AttachToDataSource(dho);
        }

        protected override void DetachFromDataSource()
        {
            DetachFromWrappers();
            base.DetachFromDataSource();
        }

        protected override void ResetAsAddedInternal()
        {
            // The base reset runs first; the key is cleared after it.
            base.ResetAsAddedInternal();

            // A zero ID and CompId mean the entity no longer points at its stored row, so the next
            // save creates a new one.
            MyDHO.ID = 0;
            MyDHO.CompId = 0;

            // The DHO is checked for null before the typed MyDHO cast is used to check the lines.
            if (this.DHO != null)
            {
                // Only lines in memory are reset to added; a copy would not include lines that
                // were never loaded.
                if (MyDHO.HasAcctLinesCashBeenLoaded) AcctLinesCash.ResetAsAdded();
            }
        }

        protected override void CopyNonDHOFieldsInChildrenTo(Object target)
        {
            JournalEntryCash targetSimplyEntity = target as JournalEntryCash;
            // The target's type is checked before anything is copied, so a wrong target is
            // rejected with nothing half-copied.
            if (targetSimplyEntity == null) throw new ArgumentException("Parameter Target is null", "target");

            base.CopyNonDHOFieldsInChildrenTo(target);

            if (this.DHO != null)
            {
                if (MyDHO.HasAcctLinesCashBeenLoaded)
                {
                    // Lines are paired by position. The target must hold the same lines in the
                    // same order and at least as many, or the indexer on the target list fails.
                    for (int i = 0; i < AcctLinesCash.Count; i++)
                    {
                        AcctLinesCash[i].CopyNonDHOFieldsTo(targetSimplyEntity.AcctLinesCash[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Merges the changes from the disk version of this entity into the current version of this entity.
        /// </summary>
        /// <remarks>Only fields that can be merged are compared, others are skipped if they differ.
        /// If a row has been edited since it was copied to the UI layer, an exception will be thrown.
        /// If any component fields in a merge component do not match, an exception will be thrown.
        /// </remarks>
        /// <exception cref="MergePropertyException">Disk and memory data do not match, merge cannot be done</exception>
        public override void Merge(Object fromDisk, bool throwIfMergeRequired)
        {
            // The disk copy must be a JournalEntryCash; anything else, including null, throws
            // right away.
            JournalEntryCash jEntCshDisk = fromDisk as JournalEntryCash;
            if (jEntCshDisk == null) throw new MergePropertyException("JournalEntryCash", "none", this, null);
            object originalValue;
            Boolean isChanged;

            // Each field is merged the same way. The original value is the one loaded before local
            // edits; if the field was never tracked it is null and the current value stands in for
            // it. If disk differs from the original, a local edit that also differs from disk is a
            // conflict and throws; otherwise the disk value is taken. Example: original Paid 100,
            // local 150, disk 120 throws. Local still 100, disk 120 sets Paid to 120. Local 150,
            // disk 150 does not throw and assigns 150.
            isChanged = base.GetOriginalFieldValue("ID", out originalValue);
            if (originalValue == null) originalValue = this.ID;
            // Object.Equals compares the boxed values, so int and double fields are compared by
            // value and not by reference.
            if (!Object.Equals(originalValue, jEntCshDisk.ID))
            {
                if (isChanged && !Object.Equals(this.ID, jEntCshDisk.ID))
                {
                    throw new MergePropertyException("JournalEntryCash", "ID", this.ID, jEntCshDisk.ID);
                }
                else { this.ID = jEntCshDisk.ID; }
            }

            isChanged = base.GetOriginalFieldValue("JourDate", out originalValue);
            if (originalValue == null) originalValue = this.JourDate;
            if (!Object.Equals(originalValue, jEntCshDisk.JourDate))
            {
                if (isChanged && !Object.Equals(this.JourDate, jEntCshDisk.JourDate))
                {
                    throw new MergePropertyException("JournalEntryCash", "JourDate", this.JourDate, jEntCshDisk.JourDate);
                }
                else { this.JourDate = jEntCshDisk.JourDate; }
            }

            isChanged = base.GetOriginalFieldValue("Module", out originalValue);
            if (originalValue == null) originalValue = this.Module;
            if (!Object.Equals(originalValue, jEntCshDisk.Module))
            {
                if (isChanged && !Object.Equals(this.Module, jEntCshDisk.Module))
                {
                    throw new MergePropertyException("JournalEntryCash", "Module", this.Module, jEntCshDisk.Module);
                }
                else { this.Module = jEntCshDisk.Module; }
            }

            isChanged = base.GetOriginalFieldValue("Type", out originalValue);
            if (originalValue == null) originalValue = this.Type;
            if (!Object.Equals(originalValue, jEntCshDisk.Type))
            {
                if (isChanged && !Object.Equals(this.Type, jEntCshDisk.Type))
                {
                    throw new MergePropertyException("JournalEntryCash", "Type", this.Type, jEntCshDisk.Type);
                }
                else { this.Type = jEntCshDisk.Type; }
            }

            isChanged = base.GetOriginalFieldValue("Source", out originalValue);
            if (originalValue == null) originalValue = this.Source;
            if (!Object.Equals(originalValue, jEntCshDisk.Source))
            {
                if (isChanged && !Object.Equals(this.Source, jEntCshDisk.Source))
                {
                    throw new MergePropertyException("JournalEntryCash", "Source", this.Source, jEntCshDisk.Source);
                }
                else { this.Source = jEntCshDisk.Source; }
            }

            isChanged = base.GetOriginalFieldValue("Comment", out originalValue);
            if (originalValue == null) originalValue = this.Comment;
            if (!Object.Equals(originalValue, jEntCshDisk.Comment))
            {
                if (isChanged && !Object.Equals(this.Comment, jEntCshDisk.Comment))
                {
                    throw new MergePropertyException("JournalEntryCash", "Comment", this.Comment, jEntCshDisk.Comment);
                }
                else { this.Comment = jEntCshDisk.Comment; }
            }

            isChanged = base.GetOriginalFieldValue("Paid", out originalValue);
            // Paid is a double, so the comparison is exact. A value that differs only in its last
            // bits still counts as a change.
            if (originalValue == null) originalValue = this.Paid;
            if (!Object.Equals(originalValue, jEntCshDisk.Paid))
            {
                if (isChanged && !Object.Equals(this.Paid, jEntCshDisk.Paid))
                {
                    throw new MergePropertyException("JournalEntryCash", "Paid", this.Paid, jEntCshDisk.Paid);
                }
                else { this.Paid = jEntCshDisk.Paid; }
            }

            isChanged = base.GetOriginalFieldValue("Currency", out originalValue);
            // Currency is compared by ID, since the original value is tracked as an ID.
            if (!isChanged) originalValue = this.Currency.ID;
            if (!Object.Equals(originalValue, jEntCshDisk.Currency.ID))
            {
                if (isChanged && !Object.Equals(this.Currency.ID, jEntCshDisk.Currency.ID))
                {
                    throw new MergePropertyException("JournalEntryCash", "Currency", this.Currency, jEntCshDisk.Currency);
                }
                else { this.Currency = jEntCshDisk.Currency; }
            }

            isChanged = base.GetOriginalFieldValue("ExchRate", out originalValue);
            if (originalValue == null) originalValue = this.ExchRate;
            if (!Object.Equals(originalValue, jEntCshDisk.ExchRate))
            {
                if (isChanged && !Object.Equals(this.ExchRate, jEntCshDisk.ExchRate))
                {
                    throw new MergePropertyException("JournalEntryCash", "ExchRate", this.ExchRate, jEntCshDisk.ExchRate);
                }
                else { this.ExchRate = jEntCshDisk.ExchRate; }
            }

            isChanged = base.GetOriginalFieldValue("RecId", out originalValue);
            if (originalValue == null) originalValue = this.RecId;
            if (!Object.Equals(originalValue, jEntCshDisk.RecId))
            {
                if (isChanged && !Object.Equals(this.RecId, jEntCshDisk.RecId))
                {
                    throw new MergePropertyException("JournalEntryCash", "RecId", this.RecId, jEntCshDisk.RecId);
                }
                else { this.RecId = jEntCshDisk.RecId; }
            }

            isChanged = base.GetOriginalFieldValue("PymtClass", out originalValue);
            if (originalValue == null) originalValue = this.PymtClass;
            if (!Object.Equals(originalValue, jEntCshDisk.PymtClass))
            {
                if (isChanged && !Object.Equals(this.PymtClass, jEntCshDisk.PymtClass))
                {
                    throw new MergePropertyException("JournalEntryCash", "PymtClass", this.PymtClass, jEntCshDisk.PymtClass);
                }
                else { this.PymtClass = jEntCshDisk.PymtClass; }
            }

            isChanged = base.GetOriginalFieldValue("Comment2", out originalValue);
            if (originalValue == null) originalValue = this.Comment2;
            if (!Object.Equals(originalValue, jEntCshDisk.Comment2))
            {
                if (isChanged && !Object.Equals(this.Comment2, jEntCshDisk.Comment2))
                {
                    throw new MergePropertyException("JournalEntryCash", "Comment2", this.Comment2, jEntCshDisk.Comment2);
                }
                else { this.Comment2 = jEntCshDisk.Comment2; }
            }

            isChanged = base.GetOriginalFieldValue("Cmt2Date", out originalValue);
            if (originalValue == null) originalValue = this.Cmt2Date;
            if (!Object.Equals(originalValue, jEntCshDisk.Cmt2Date))
            {
                if (isChanged && !Object.Equals(this.Cmt2Date, jEntCshDisk.Cmt2Date))
                {
                    throw new MergePropertyException("JournalEntryCash", "Cmt2Date", this.Cmt2Date, jEntCshDisk.Cmt2Date);
                }
                else { this.Cmt2Date = jEntCshDisk.Cmt2Date; }
            }

            isChanged = base.GetOriginalFieldValue("BankActId", out originalValue);
            // The protected bank account ID is merged like the public fields, so both halves of
            // BankAcctNum stay in step with disk.
            if (originalValue == null) originalValue = this.BankActId;
            if (!Object.Equals(originalValue, jEntCshDisk.BankActId))
            {
                if (isChanged && !Object.Equals(this.BankActId, jEntCshDisk.BankActId))
                {
                    throw new MergePropertyException("JournalEntryCash", "BankActId", this.BankActId, jEntCshDisk.BankActId);
                }
                else { this.BankActId = jEntCshDisk.BankActId; }
            }

            isChanged = base.GetOriginalFieldValue("BankDptId", out originalValue);
            if (originalValue == null) originalValue = this.BankDptId;
            if (!Object.Equals(originalValue, jEntCshDisk.BankDptId))
            {
                if (isChanged && !Object.Equals(this.BankDptId, jEntCshDisk.BankDptId))
                {
                    throw new MergePropertyException("JournalEntryCash", "BankDptId", this.BankDptId, jEntCshDisk.BankDptId);
                }
                else { this.BankDptId = jEntCshDisk.BankDptId; }
            }

            isChanged = base.GetOriginalFieldValue("CompId", out originalValue);
            if (originalValue == null) originalValue = this.CompId;
            if (!Object.Equals(originalValue, jEntCshDisk.CompId))
            {
                if (isChanged && !Object.Equals(this.CompId, jEntCshDisk.CompId))
                {
                    throw new MergePropertyException("JournalEntryCash", "CompId", this.CompId, jEntCshDisk.CompId);
                }
                else { this.CompId = jEntCshDisk.CompId; }
            }
            // Special merging runs after every simple field has been merged, so it sees the merged
            // values.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        #region Load / Create / Refresh related internal and protected methods and fields

        /// <summary>
        /// Gets a new instance based on the current DHO values.
        /// </summary>
        protected override Entity NewBasedOnCurrent()
        {
            JournalEntryCash oJournalEntryCash = new JournalEntryCash();
            // LoadByKey goes through base.Load, which expects the row to exist, unlike TryLoad.
            oJournalEntryCash.LoadByKey(this.DHO.Key);
            return oJournalEntryCash;
        }

        // *********  Local members
        private JEntAcctLineCashList m_acctLinesCash = null;

        // *********  Static Methods

        /// <summary>
        /// Loads this entity by its key.
        /// </summary>
        private void LoadByKey(KeyInfoBase keyInfo)
        {
            base.Load(keyInfo);
        }

        /// <summary>
        /// Delete all entities from the database.
        /// </summary>
        public static int DeleteAll()
        {
            int rowsAffected = 0;
            try
            {
                // The return value is the row count from the DLO.
                rowsAffected = JournalEntryCashDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                // Inside a transaction the error is rethrown so the caller can roll back the whole
                // unit. Outside one it is handled here and 0 is returned.
                if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
                DomainExceptionHandler.HandleException(ex);
            }

            return rowsAffected;
        }

        /// <summary>
        /// Counts the number of JournalEntryCash that currently exist.
        /// </summary>
        public static long CountAll()
        {
            long count = 0;
            try
            {
                count = JournalEntryCashDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                // This follows the same rule as DeleteAll; outside a transaction a failure returns
                // 0.
                if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
                DomainExceptionHandler.HandleException(ex);
            }

            return count;
        }

        /// <summary>
        /// Simple query to determine if an object of this type exists.
        /// </summary>
        public static bool DoesAnyExist()
        {
            bool result = false;
            try
            {
                result = JournalEntryCashDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                // Outside a transaction a database failure returns false, the same result as "none
                // exist".
                if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
                DomainExceptionHandler.HandleException(ex);
            }

            return result;
        }

        /// <summary>
        /// Deletes the specified if it exists.
        /// </summary>
        /// <param name="id">ID of the primary key of JournalEntryCash.</param>
        /// <param name="compId">CompId of the primary key of JournalEntryCash.</param>
        public static void Delete(int id, int compId)
        {
            try
            {
                // This deletes by key without loading the entity, so no child cascade is done here
                // and no instance events are raised.
                JournalEntryCashDLO.Instance.DeleteKeys(new KeyInfoBase[]{ new KeyInfo<KeyInfoWrapper.JEntCshKey>(
                    new KeyInfoWrapper.JEntCshKey(id, compId)) }, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                // Outside a transaction the error is handled here and the call returns normally.
                if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
                DomainExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Loads this entity by its key, if it exists.
        /// </summary>
        /// <param name="id">ID of the primary key of JournalEntryCash.</param>
        /// <param name="compId">CompId of the primary key of JournalEntryCash.</param>
        /// <returns>true if the entity was found.</returns>
        public bool Load(int id, int compId)
        {
            // TryLoad reports a missing row as false instead of failing, so a missing row leaves
            // nothing notified.
            bool exists = TryLoad(new KeyInfo<KeyInfoWrapper.JEntCshKey>(
                new KeyInfoWrapper.JEntCshKey(id, compId)));
            if (exists)
            {
                PostPropertySet(string.Empty, null);
            }
            return exists;
        }

        /// <summary>
        /// Loads this entity by its key. The entity is expected to exist.
        /// </summary>
        /// <param name="id">ID of the primary key of JournalEntryCash.</param>
        /// <param name="compId">CompId of the primary key of JournalEntryCash.</param>
        public void LoadExists(int id, int compId)
        {
            // This expects the row to exist and does not check for it first.
            base.Load(new KeyInfo<KeyInfoWrapper.JEntCshKey>(
                new KeyInfoWrapper.JEntCshKey(id, compId)));
            // Unlike Load, the notification here always fires because the row is assumed to exist.
            PostPropertySet(string.Empty, null);
        }

        /// <summary>
        /// Determines if the specified JournalEntryCash exists.
        /// </summary>
        /// <param name="id">ID of the primary key of JournalEntryCash.</param>
        /// <param name="compId">CompId of the primary key of JournalEntryCash.</param>
        public static bool DoesExist(int id, int compId)
        {
            bool result = false;
            try
            {
                result = Entity.DoesEntityExist(new KeyInfo<KeyInfoWrapper.JEntCshKey>(
                    new KeyInfoWrapper.JEntCshKey(id, compId)), JournalEntryCashDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                // Outside a transaction a database failure returns false, the same result as "does
                // not exist".
                if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
                DomainExceptionHandler.HandleException(ex);
            }

            return result;
        }

        /// <summary>
        /// Deletes all entities that match the filter.
        /// </summary>
        /// <param name="filter">Filter that selects the entities to delete.</param>
        public static void Delete(EntityFilter filter)
        {
            try
            {
                JournalEntryCashDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                // This follows the same rule as the other static helpers: rethrow inside a
                // transaction, handle outside one.
                if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
                DomainExceptionHandler.HandleException(ex);
            }
        }

        #endregion // Load / Create / Refresh related internal and protected methods and fields

        #region Save/Delete Event Handlers
        /// <summary>
        /// Event that gets fired whenever a Saved event occurs in any JournalEntryCash.
        /// For performance reasons, this is a static class event. If any action must
        /// happen for a specific instance, override the OnSaved protected method.
        /// </summary>
        public new static event SavedEventHandler JournalEntryCashSaved
        {
            // Handlers are registered per type, so one subscription hears saves from every
            // JournalEntryCash instance.
            add { AddStaticSavedEventHandler(value, typeof(JournalEntryCash)); }
            remove { RemoveStaticSavedEventHandler(value, typeof(JournalEntryCash)); }
        }

        /// <summary>
        /// Event that gets fired whenever a Deleted event occurs in any JournalEntryCash.
        /// For performance reasons, this is a static class event. If any action must
        /// happen for a specific instance, override the OnDeleted protected method.
        /// </summary>
        public new static event DeletedEventHandler JournalEntryCashDeleted
        {
            add { Entity.AddStaticDeletedEventHandler(value, typeof(JournalEntryCash)); }
            remove { Entity.RemoveStaticDeletedEventHandler(value, typeof(JournalEntryCash)); }
        }
        #endregion

        /// <summary>
        /// The account number for this bank.
        /// </summary>
        public IAcctNum BankAcctNum
        {
            // A new account number object is built from the two stored IDs on every read, so
            // changing the returned object does not change this entity.
            get {return VersionFactoryDomainData.Instance.CreateAccountNum(BankActId, BankDptId); }
            set
            {
                // The value must not be null. The account ID is set before the department ID, and
                // each fires its own change notification.
                BankActId = value.AcctNumAsID;
                BankDptId = AcctNum.GetDepartmentID(value);
            }
        }

        protected override JEntAcctLine CreateJEntAcctLine()
        {
            // Lines added through the base journal come out as cash lines, matching the type
            // AcctLinesCash holds.
            return new JEntAcctLineCash();
        }

        /// <summary>
        /// Converts the JournalAccounts collection to IBasicList.
        /// Utilized by the SDJournal base class.
        /// </summary>
        public override IBasicList JournalAccounts
        {
            get 
            {
                // This is the same list instance as AcctLinesCash, so reading it lazily loads the
                // lines for an existing entity.
                return this.AcctLinesCash;
            }
        }
    }
}
