/*
 * Holds one account range row: an account class, stored as a group number, and the first and last
 * account IDs of that class, all kept in an AccountRangeDHO. CheckAccountRange validates an edited
 * range in a fixed order: allowable endpoints, start before end, no overlap with other classes'
 * ranges, a minimum width, and no existing accounts left outside a narrowed range. It shows a stop
 * alert and returns false at the first failure. Loading, saving, deleting and counting go through
 * AccountRangeDLO with the connection manager's global operation. The public AcctNum properties
 * route changes through PrePropertySet and PostPropertySet, while the protected int properties
 * read and write the DHO directly.
 */
using System;
using System.Diagnostics;
using System.Text;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataTypes;

using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// This is the AccountRange entity class.  It inherits from the SimplyEntity class.  
    /// On top of this inheritance, this class overrides some methods to provide custom functionality.
    /// </summary>
    [Serializable]
    public class AccountRange : SimplyEntity
    {
        /// <summary>
        /// Maps the stored class number to an AccountGroup object through
        /// AccountGroup.CreateAccountGroupByID, so a stored value outside 1 to 5 makes the getter
        /// throw ArgumentOutOfRangeException; each read builds a new object from the version
        /// factory.
        /// </summary>
        public AccountGroup AccountGroup
        {
            get
            {
                return AccountGroup.CreateAccountGroupByID(this.AcctClass);
            }
            set
            {
                // Stores only the group number, and writes it through AcctClass, which skips the
                // property-change calls the public properties make.
                this.AcctClass = value.AccountGroupNum();
            }
        }

        /// <summary>
        /// Both endpoints are inclusive: with a range 10000000..19990000, an account whose ID is
        /// 19990000 is in range and 19990001 is not.
        /// </summary>
        public bool IsInRange(IAcctNum acctNum)
        {
            int num = acctNum.AcctNumAsID;
            return num >= StartAcct && num <= EndAcct;
        }
        #region CheckArguments

        /// <summary>
        /// Each test runs only if the previous one passed, so the first failure decides the result;
        /// no alert is shown here, unlike CheckAccountRange.
        /// </summary>
        public bool IsValidAccountRange()
        {
            bool retVal = true;

            retVal = AcctNum.IsValidAccountNumber(StartAcct) && AcctNum.IsValidAccountNumber(EndAcct);

            if (retVal)
            {
                // Requires the end to be at least four IDs above the start, so start 10000000
                // passes only with an end of 10000004 or more. This compares raw IDs, not the
                // values AcctNDigits produces that CheckAccountRange measures its gap in.
                retVal = StartAcct + 3 < EndAcct;
            }

            if (retVal)
            {
                retVal = AcctNum.IsAllowableNumber(StartAcct) && AcctNum.IsAllowableNumber(EndAcct);
            }

            return retVal;
        }

        #endregion

        /// <summary>
        /// Checks only that the start is allowable; the order, overlap and width tests need bAll,
        /// but the excluded-accounts test at the end of CheckAccountRange still runs. currCntLines
        /// is read only when bAll is true.
        /// </summary>
        public bool CheckStartAccount(IBasicList currCntLines)
        {
            return CheckAccountRange(true, false, false, currCntLines);
        }

        /// <summary>
        /// Same as CheckStartAccount, but tests the end account alone.
        /// </summary>
        public bool CheckEndAccount(IBasicList currCntLines)
        {
            return CheckAccountRange(false, true, false, currCntLines);
        }

        /// <summary>
        /// Compares the raw IDs of both endpoints; both must match for true.
        /// </summary>
        public bool IsRangeMatchesStartEndAccts(AcctNum start, AcctNum end)
        {
            return (start.AcctNumAsID == this.StartAcct && end.AcctNumAsID == this.EndAcct);
        }
        /// <summary>
        /// bStart - check just start, bEnd - check just end, bAll - check start, end and combination of all
        /// </summary>
        public bool CheckAccountRange(bool bStart, bool bEnd, bool bAll, IBasicList currCntLines)
        {
            long minGap = 0L;
            string format = "";

            // The allowability tests come first, so an endpoint outside the allowed numbers
            // produces the out-of-range reminder before any range-wide message.
            if (bStart && !AcctNum.IsAllowableNumber(StartAcct))
            {
                AlertNotAllowable();
                return false;
            }
            if (bEnd && !AcctNum.IsAllowableNumber(EndAcct))
            {
                AlertNotAllowable();
                return false;
            }

            // Equal start and end also fail here, since the test is >= rather than >.
            if (bAll && StartAcct >= EndAcct)
            {
                SimplyMessage greatAlert = new SimplyMessage(SimplyMessageId.MsgIdAlert, "Alert", "ALRT_STARTAFTEREND");
                SimplySystem.Instance.AlertInstance.StopAlert(greatAlert);
                return false;
            }

            // RangesOverlap casts every element of currCntLines to AccountRange, so an element of
            // any other type throws InvalidCastException instead of returning false.
            if (bAll && RangesOverlap(currCntLines))
            {
                SimplyMessage greatAlert = new SimplyMessage(SimplyMessageId.MsgIdAlert, "Alert", "ALRT_RANGESOVERLAP");
                SimplySystem.Instance.AlertInstance.StopAlert(greatAlert);
                return false;
            }

            if (bAll)
            {
                // The width is measured after AcctNDigits converts each ID using the length from
                // GetDigits, and the alert text receives minGap as its first format argument.
                minGap = 3;
                if (AcctNum.AcctNDigits(EndAcct, GetDigits())
                    - AcctNum.AcctNDigits(StartAcct, GetDigits()) < minGap)
                {
                    format = SimplyLanguage.Instance.GetString("Alert", "ALRT_RANGETOSMALL");
                    string message = string.Format(format, minGap);
                    SimplyMessage greatAlert = new SimplyMessage(SimplyMessageId.MsgIdAlert, message);
                    SimplySystem.Instance.AlertInstance.StopAlert(greatAlert);
                    return false;
                }
            }

            // Runs for every call that reaches it, whatever the flags, and compares against the
            // saved range of the same class in AccountRanges.Instance.Settings rather than against
            // this entity's earlier values.
            if (ExcludingAccounts(AcctClass, StartAcct, EndAcct))
            {
                SimplyMessage greatAlert = new SimplyMessage(SimplyMessageId.MsgIdAlert, "Alert", "ALRT_EXCLACCTS");
                SimplySystem.Instance.AlertInstance.StopAlert(greatAlert);
                return false;
            }

            return true;
        }

        #region GetDigits in accordance with CompOther

        /// <summary>
        /// Virtual, so a derived class can supply another length; the default reads
        /// CompOther.Instance.AcctNumLen.
        /// </summary>
        protected virtual short GetDigits()
        {
            return CompOther.Instance.AcctNumLen;
        }
        #endregion

        /// <summary>
        /// Builds the out-of-range message from the lowest and highest eight-digit IDs, 10000000
        /// and 99999999, each converted by AcctNDigits to the current length, and shows it through
        /// StopAlert with the reminder message ID.
        /// </summary>
        private void AlertNotAllowable()
        {
            long lowest = 0;
            long highest = 0;

            string format = SimplyLanguage.Instance.GetString("Alert", "ALRT_OUTOFRANGE");
            lowest = AcctNum.AcctNDigits(10000000, GetDigits());
            highest = AcctNum.AcctNDigits(99999999, GetDigits());

            string message = string.Format(format, lowest, highest);

            SimplyMessage greatAlert = new SimplyMessage(SimplyMessageId.MsgIdReminder, message);
            SimplySystem.Instance.AlertInstance.StopAlert(greatAlert);
        }
        

        /// <summary>
        /// Only ranges of other account classes are compared, so the entry for this range's own
        /// class in the list is skipped. Shared endpoints count as overlap. The test only asks
        /// whether this range's start or end falls inside another range, or whether this range
        /// fully contains another.
        /// </summary>
        private bool RangesOverlap(IBasicList currCntLines)
        {
            // A range of the same class is skipped even if it is a different entry, and the first
            // overlap found ends the loop. Example: this range 20000000..29990000 against another
            // class's 10000000..20000000 returns true at the first test, since this start equals
            // the other's end.
            foreach (AccountRange range in currCntLines)
                if (range.AcctClass != this.AcctClass)
                {
                    if (this.StartAcct == range.StartAcct || this.StartAcct == range.EndAcct)
                        return true;
                    else if (this.StartAcct > range.StartAcct && this.StartAcct < range.EndAcct)
                        return true;
                    else if (this.EndAcct == range.StartAcct || this.EndAcct == range.EndAcct)
                        return true;
                    else if (this.EndAcct > range.StartAcct && this.EndAcct < range.EndAcct)
                        return true;
                    else if (this.StartAcct < range.StartAcct && this.EndAcct > range.EndAcct)
                        return true;
                }

            return false;
        }

        /// <summary>
        /// Returns true when the database holds any account in the part of the saved range for
        /// nClass that lStart..lEnd no longer covers; CheckAccountRange treats true as a failure.
        /// </summary>
        private bool ExcludingAccounts(short nClass, long lStart, long lEnd)
        {
            long startRange = 0;
            long endRange = 0;
            bool retVal = false;

            // Takes the first saved setting with the same class; if none matches, startRange and
            // endRange stay 0.
            foreach (AccountRange range in AccountRanges.Instance.Settings)
                if (range.AcctClass == nClass)
                {
                    startRange = range.StartAcct;
                    endRange = range.EndAcct;
                    break;
                }

            // A new range wholly above or below the saved one leaves the entire saved range
            // uncovered. Otherwise the uncovered low part is tested first, and the high part
            // if the low part holds no accounts. For example, saved 10000000..19990000 and new
            // 10500000..19000000 tests 10000000..10499999 and then 19000001..19990000.
            if (lStart > endRange)
                retVal = AccountRangesDataService.AreAccountsInRange(startRange, endRange);
            else if (lEnd < startRange)
                retVal = AccountRangesDataService.AreAccountsInRange(startRange, endRange);
            else
            {
                if (lStart > startRange)
                    retVal = AccountRangesDataService.AreAccountsInRange(startRange, lStart - 1);
                // The high part is queried only when the low part held no accounts, so a single
                // query can decide the result.
                if (!retVal && lEnd < endRange)
                    retVal = AccountRangesDataService.AreAccountsInRange(lEnd + 1, endRange);
            }

            return retVal;
        }

        #region Properties

        /// <summary>
        /// Private and raw: reads and writes the class number on the DHO without any change
        /// notification.
        /// </summary>
        private short AcctClass
        {
            get { return this.MyDHO.AcctClass; }
            set { this.MyDHO.AcctClass = value; }
        }

        /// <summary>
        /// These expose the endpoints as raw int IDs for the validation methods; writes through
        /// them skip PrePropertySet and PostPropertySet.
        /// </summary>
        protected virtual int StartAcct
        {
            get { return this.MyDHO.StartAcctNum; }
            set { this.MyDHO.StartAcctNum = value; }
        }

        protected virtual int EndAcct
        {
            get { return this.MyDHO.EndAcctNum; }
            set { this.MyDHO.EndAcctNum = value; }
        }
        #endregion

        /// <summary>
        /// Each constructor sets MergeRule to MergeThirdWins after the base constructor has run.
        /// </summary>
        public AccountRange()
        {
            this.MergeRule = TableMergeRule.MergeThirdWins;
        }
        public AccountRange(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            this.MergeRule = TableMergeRule.MergeThirdWins;
        }
        public AccountRange(ITracksChanges parent, string parentPropertyName, AccountRangeDHO dho)
            : base(parent, parentPropertyName)
        {
            // The supplied DHO is attached before the merge rule is set, so this entity wraps that
            // existing row data rather than a new DHO.
            base.SetDHO(dho);
            this.MergeRule = TableMergeRule.MergeThirdWins;
        }
        public AccountRange(int id)
        {
            // Only sets the key on the DHO; nothing is read until Load() is called, and Load()
            // loads by MyDHO.Id.
            MyDHO.Id = id;
            this.MergeRule = TableMergeRule.MergeThirdWins;
        }

        #region Properties/Indexers

        /// <summary>
        /// Casts the base DHO, which CreateDHO creates as an AccountRangeDHO; a DHO of another type
        /// would throw InvalidCastException here.
        /// </summary>
        protected AccountRangeDHO MyDHO
        {
            [DebuggerStepThrough()]
            get { return (AccountRangeDHO)this.DHO; }
        }


		/// <exclude />
        public KeyInfo<int> Key
        {
            [DebuggerStepThrough()]
            get { return (KeyInfo<int>)MyDHO.Key; }
        }

        protected override EntityDLO DLO
        {
            get { return AccountRangeDLO.Instance; }
        }



        /// <summary>
        /// Gets or sets the value of <see cref="EndAcctNum" />.
        /// </summary>
        public virtual AcctNum EndAcctNum
        {
            // Each read wraps the stored int in a new AcctNum.
            get { return new AcctNum(this.MyDHO.EndAcctNum); }
            set
            {
                // Setting an equal value does nothing, so no property-change calls are made.
                if (!EndAcctNum.Equals(value))
                {
                    this.PrePropertySet("EndAcctNum", this.EndAcctNum, value.AcctNumAsID);
                    try
                    {
                        this.MyDHO.EndAcctNum = value.AcctNumAsID;
                    }
                    finally
                    {
                        // In a finally block so PostPropertySet follows PrePropertySet even when
                        // the DHO assignment throws.
                        this.PostPropertySet("EndAcctNum", value.AcctNumAsID);
                    }
                }
            }
        }


        /// <summary>
        /// Gets or sets the value of <see cref="Id" />.
        /// </summary>
        public virtual int Id
        {
            [DebuggerStepThrough()]
            get { return this.MyDHO.Id; }
            set
            {
                // Same guarded pattern as EndAcctNum: an unchanged value makes no change calls.
                if (this.Id != value)
                {
                    this.PrePropertySet("Id", this.Id, value);
                    try
                    {
                        this.MyDHO.Id = value;
                    }
                    finally
                    {
                        this.PostPropertySet("Id", value);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of <see cref="StartAcctNum" />.
        /// </summary>
        public virtual AcctNum StartAcctNum
        {
            get { return new AcctNum(this.MyDHO.StartAcctNum); }
            set
            {
                // Same guarded pattern as EndAcctNum, keyed on the start account.
                if (!StartAcctNum.Equals(value))
                {
                    this.PrePropertySet("StartAcctNum", this.StartAcctNum, value.AcctNumAsID);
                    try
                    {
                        this.MyDHO.StartAcctNum = value.AcctNumAsID;
                    }
                    finally
                    {
                        this.PostPropertySet("StartAcctNum", value.AcctNumAsID);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// The PID methods and IsStatusChanged pass straight to AccountRangeDLO on the global
        /// operation.
        /// </summary>
        public override int LockNextPID()
        {
            return AccountRangeDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override int GetNextPID()
        {
            return AccountRangeDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override bool IsStatusChanged()
        {
            return AccountRangeDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

        public override SimplyEntity CreateInstance()
        {
            return new AccountRange();
        }

        protected override EntityDHO CreateDHO()
        {
            return new AccountRangeDHO();
        }

        public override bool Load()
        {
            // Delegates to Load(int) with the Id already on the DHO, as set by the
            // AccountRange(int) constructor or the Id setter; on failure it returns false without
            // calling PostPropertySet.
            bool retval = Load(MyDHO.Id);
            if (retval)
                this.PostPropertySet(String.Empty, null);
            return retval;
        }

        public bool LoadWithChildren(int id)
        {
            // Wraps the id in a KeyInfo<int> for the base overload.
            return this.LoadWithChildren(new KeyInfo<int>(id));
        }




        public override void RejectChanges()
        {
            base.RejectChanges();
        }

        private void DetachFromWrappers()
        {
        }

        protected override void AttachToDataSource(EntityDHO dho)
        {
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
            base.ResetAsAddedInternal();
            // We have to do this because we removed the setting of the key to zero on save because
            // once saved it's no longer a dirty (encoded) value and we would lose the key!!
            MyDHO.Id = 0;
        }

        /// <summary>
        /// For each property, the value recorded before local edits is compared with the value on
        /// disk; if they differ, the disk value is taken unless the property was also edited
        /// locally to a third value, which throws MergePropertyException.
        /// </summary>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // Ensure that fromDisk is the correct type.
            AccountRange entity = fromDisk as AccountRange;
            if (entity == null)
            {
                // A null argument or one of another type fails before any property is touched.
                throw new MergePropertyException("AccountRange", "none", this, null);
            }


            // Merge the EndAcctNum property.
            object memberOriginalValue;
            bool memberOriginalValueExists;
            memberOriginalValueExists = GetOriginalFieldValue("EndAcctNum", out memberOriginalValue);

            // With no recorded original, the current value is used as the original, and since
            // memberOriginalValueExists is then false, a differing disk value is taken and the
            // conflict check cannot throw.
            if (!memberOriginalValueExists)
            {
                memberOriginalValue = this.EndAcctNum;
            }
            // Example: original 19990000, current 19990000, disk 18000000 takes 18000000; original
            // 19990000, current 19000000, disk 18000000 throws; current already equal to disk
            // leaves the value as it is.
            if (!object.Equals(memberOriginalValue, entity.EndAcctNum))
            {
                //This property may have changed in memory.
                if (memberOriginalValueExists && !object.Equals(this.EndAcctNum, entity.EndAcctNum))
                {
                    throw new MergePropertyException("AccountRange", "EndAcctNum", this.EndAcctNum, entity.EndAcctNum);
                }
                // Assigning through the public setter makes the disk value pass through
                // PrePropertySet and PostPropertySet like any other edit.
                EndAcctNum = entity.EndAcctNum;
            }

            // Merge the Id property.
            memberOriginalValueExists = GetOriginalFieldValue("Id", out memberOriginalValue);

            if (!memberOriginalValueExists)
            {
                memberOriginalValue = this.Id;
            }
            if (!object.Equals(memberOriginalValue, entity.Id))
            {
                //This property may have changed in memory.
                if (memberOriginalValueExists && !object.Equals(this.Id, entity.Id))
                {
                    throw new MergePropertyException("AccountRange", "Id", this.Id, entity.Id);
                }
                Id = entity.Id;
            }

            // Merge the StartAcctNum property.
            memberOriginalValueExists = GetOriginalFieldValue("StartAcctNum", out memberOriginalValue);

            if (!memberOriginalValueExists)
            {
                memberOriginalValue = this.StartAcctNum;
            }
            if (!object.Equals(memberOriginalValue, entity.StartAcctNum))
            {
                //This property may have changed in memory.
                if (memberOriginalValueExists && !object.Equals(this.StartAcctNum, entity.StartAcctNum))
                {
                    throw new MergePropertyException("AccountRange", "StartAcctNum", this.StartAcctNum, entity.StartAcctNum);
                }
                StartAcctNum = entity.StartAcctNum;
            }
            // Runs only after all three properties have been reconciled, with the same arguments.
            this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        protected override Entity NewBasedOnCurrent()
        {
            // Builds a separate entity and loads the stored row for this entity's key into it,
            // leaving this instance and its unsaved changes untouched.
            AccountRange retVal = new AccountRange();
            retVal.LoadByKey(this.DHO.Key);
            return retVal;
        }

		/// <exclude />
        private void LoadByKey(KeyInfoBase keyInfo)
        {
            base.Load(keyInfo);
        }
        #region Static Methods

        #region DeleteAll Static Method
        /// <summary>
        /// A DatabaseException is rethrown unchanged inside a transaction, so the caller running it
        /// receives the original error; outside one it goes to DomainExceptionHandler, and if that
        /// handler returns, the method returns its starting value, here 0.
        /// </summary>
        public static int DeleteAll()
        {
            int nDeleted = 0;
            try
            {
                nDeleted = AccountRangeDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                // If not in a transaction, we need to convert the exception to a DomainException.
                DomainExceptionHandler.HandleException(e);
            }
            return nDeleted;
        }
        #endregion

        #region CountAll Static Method
        public static long CountAll()
        {
            long nObjects = 0;
            try
            {
                // Follows the same error pattern as DeleteAll, returning 0 if a handled error
                // occurs outside a transaction.
                nObjects = AccountRangeDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                // If not in a transaction, we need to convert the exception to a DomainException.
                DomainExceptionHandler.HandleException(e);
            }
            return nObjects;
        }
        #endregion

        #region DoesAnyExist Static Method
        public static bool DoesAnyExist()
        {
            bool anyExists = false;
            try
            {
                // Returns false if a database error is handled outside a transaction, the same
                // result as when no range exists.
                anyExists = AccountRangeDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                // If not in a transaction, we need to convert the exception to a DomainException.
                DomainExceptionHandler.HandleException(e);
            }
            return anyExists;
        }
        #endregion


        #region Delete(id) Static Method
        /// <summary>
        /// Deletes the AccountRange with the specified id.
        /// </summary>
        public static void Delete(int id)
        {
            try
            {
                // Deletes by a one-element key array; errors follow the same transaction rule as
                // DeleteAll.
                AccountRangeDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<int>(id) }, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                // If not in a transaction, we need to convert the exception to a DomainException.
                DomainExceptionHandler.HandleException(e);
            }
        }

        #endregion

        #region Load(id) instance method
        /// <summary>
        /// Loads the AccountRange with the specified id and returns the boolean value that indicates if the load was successful or not.
        /// </summary>
        public bool Load(int id)
        {
            // Unlike LoadExists, a missing row gives false instead of an exception;
            // PostPropertySet with an empty name is called only on success.
            bool retval = TryLoad(new KeyInfo<int>(id));
            if (retval)
                this.PostPropertySet(String.Empty, null);
            return retval;
        }
        #endregion

        #region LoadExists(id) instance method
        /// <summary>
        /// Attempts to load the AccountRange with the specified id.  
        /// Throws an EntityNotFoundException if the AccountRange does not exist.
        /// </summary>
        public void LoadExists(int id)
        {
            // PostPropertySet is reached only if base.Load did not throw.
            base.Load(new KeyInfo<int>(id));
            this.PostPropertySet(String.Empty, null);
        }
        #endregion

        #region DoesExist(id) Static Method
        /// <summary>
        /// Returns true if the AccountRange with the specified id exists, otherwise false.
        /// </summary>
        public static bool DoesExist(int id)
        {
            bool retval = false;
            try
            {
                // Returns false both when the row is missing and when a database error is handled
                // outside a transaction.
                retval = DoesEntityExist(new KeyInfo<int>(id), AccountRangeDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                // If not in a transaction, we need to convert the exception to a DomainException.
                DomainExceptionHandler.HandleException(e);
            }
            return retval;
        }
        #endregion

        #region Delete(filter) Static Method
        /// <summary>
        /// Deletes all AccountRanges identified by the given filter.
        /// </summary>
        public static void Delete(EntityFilter filter)
        {
            try
            {
                // The filter is passed unchanged to the DLO, which decides which rows are deleted.
                AccountRangeDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                // If not in a transaction, we need to convert the exception to a DomainException.
                DomainExceptionHandler.HandleException(e);
            }
        }
        #endregion

        #endregion

        #region Static Event Handling

        #region Saved Event Registration Methods
		/// <exclude />
        public static event Sage.DALRONO.RALNONO.Framework.BusinessLogic.SavedEventHandler AccountRangeSaved
        {
            add
            {
                // The handler is registered against typeof(AccountRange) rather than against an
                // instance, since the event is static.
                AddStaticSavedEventHandler(value, typeof(AccountRange));
            }
            remove
            {
                RemoveStaticSavedEventHandler(value, typeof(AccountRange));
            }
        }
        #endregion

        #region Deleted Event Registration Methods
		/// <exclude />
        public static event Sage.DALRONO.RALNONO.Framework.BusinessLogic.DeletedEventHandler AccountRangeDeleted
        {
            add
            {
                // Registered the same way as AccountRangeSaved, keyed on typeof(AccountRange).
                AddStaticDeletedEventHandler(value, typeof(AccountRange));
            }
            remove
            {
                RemoveStaticDeletedEventHandler(value, typeof(AccountRange));
            }
        }
        #endregion
        #endregion
    }
}
