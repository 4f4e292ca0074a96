/*
 * Represents one customer transaction as an APARTrans. Its field values live in a CustTransDHO,
 * and every database call goes through the CustTransDLO singleton using
 * ConnectionManager.Instance.GlobalOperation. Every constructor sets the CompareKey merge rule. An
 * id can be stored in the data holder first and loaded later through Load(). Merge reconciles this
 * instance with a copy read from disk, one field at a time, in a fixed order. The static helpers
 * share one error pattern: a DatabaseException is rethrown inside an active transaction, and
 * otherwise it goes to DomainExceptionHandler and a default value is returned.
 */
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Utility;
using System;

namespace Sage.Simply.Domain.Entities
{
    public class CustTrans : APARTrans
    {
        #region Data Member Length Constants
        /// <summary>
        /// These lengths repeat the MaxLength values in the ValidateStringLength attributes on
        /// Source, Reference and CreditCardName below. Change each pair together, or the constants
        /// and the validation will disagree.
        /// </summary>
        public const Int32 LENGTH_SOURCE = 20;
        public const Int32 LENGTH_REFERENCE = 20;
        public const Int32 LENGTH_CREDIT_CARD_NAME = 13;
        #endregion
        #region Constructors
        public CustTrans()
        {
            // Each of the four constructors sets MergeRule to CompareKey, so any new constructor
            // should set it too, or instances created that way would merge differently.
            MergeRule = TableMergeRule.CompareKey;
        }

        public CustTrans(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            MergeRule = TableMergeRule.CompareKey;
        }

        public CustTrans(ITracksChanges parent, string parentPropertyName, CustTransDHO dho)
            : base(parent, parentPropertyName)
        {
            // SetDHO runs before MergeRule so that the entity takes over the caller's existing
            // data holder rather than one it builds itself.
            SetDHO(dho);
            MergeRule = TableMergeRule.CompareKey;
        }

        public CustTrans(Int32 id)
        {
            // The id is written into the data holder. The parameterless Load() later reads
            // MyDHO.ID as its key, so new CustTrans(5).Load() loads the record with key 5.
            MyDHO.ID = id;
            MergeRule = TableMergeRule.CompareKey;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gives a typed view of the base DHO. The cast relies on CreateDHO and SetDHO always
        /// giving a CustTransDHO.
        /// </summary>
        protected CustTransDHO MyDHO => (CustTransDHO)DHO;

        /// <summary>
        /// The key is a single Int32, the same id that Load(int), DoesExist and Delete(int) wrap in
        /// KeyInfo&lt;Int32&gt;.
        /// </summary>
        public KeyInfo<Int32> Key => (KeyInfo<Int32>)MyDHO.Key;

        protected override EntityDLO DLO => CustTransDLO.Instance;

        #endregion

        #region Data Member Validation

        /// <summary>
        /// The override only passes the value through; it exists to attach the 20-character limit
        /// to the inherited property.
        /// </summary>
        [ValidateStringLength(MaxLength = 20)]
        public override string Source
        {
            get
            {
                return base.Source;
            }
            set
            {
                base.Source = value;
            }
        }

        [ValidateStringLength(MaxLength = 20)]
        public override string Reference
        {
            get
            {
                return base.Reference;
            }
            set
            {
                base.Reference = value;
            }
        }

        /// <summary>
        /// Limits the credit card name to 13 characters, the same as LENGTH_CREDIT_CARD_NAME.
        /// </summary>
        [ValidateStringLength(MaxLength = 13)]
        public override string CreditCardName
        {
            get
            {
                return base.CreditCardName;
            }
            set
            {
                base.CreditCardName = value;
            }
        }

        #endregion

        #region PID Methods
        /// <summary>
        /// The PID methods use no instance state; each one asks the DLO singleton directly under
        /// the global operation.
        /// </summary>
        public override int LockNextPID()
        {
            return CustTransDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override int GetNextPID()
        {
            return CustTransDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override bool IsStatusChanged()
        {
            return CustTransDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

        #endregion


        #region Public Methods
        public override SimplyEntity CreateInstance()
        {
            return new CustTrans();
        }

        protected override EntityDHO CreateDHO()
        {
            return new CustTransDHO();
        }

        /// <summary>
        /// Reloads using the id already held in the data holder, and reports whether the load found
        /// the record.
        /// </summary>
        public override bool Load()
        {
            Boolean bLoaded = Load(MyDHO.ID);
            if (bLoaded)
            {
                PostPropertySet(string.Empty, null);
            }
            return bLoaded;
        }

        public bool LoadWithChildren(Int32 id)
        {
            // Wraps the int id in KeyInfo<Int32>, the key type this entity uses everywhere, before
            // handing off to the base child-loading call.
            return LoadWithChildren(new KeyInfo<Int32>(id));
        }

        public override void RejectChanges()
        {
            base.RejectChanges();
        }

        protected override void ResetAsAddedInternal()
        {
            // After the base reset, the id is set to 0, so the entity no longer carries the key of
            // the record it was loaded from.
            base.ResetAsAddedInternal();

            MyDHO.ID = 0;
        }

        /// <summary>
        /// Merges each field by one rule. The original value is taken if one was recorded,
        /// otherwise the current value. If it equals the disk value, the field keeps its current
        /// value. If it differs, the method throws only when an original was recorded and the
        /// current value also differs from disk; otherwise it copies the disk value in. Example:
        /// original "A", current "B", disk "A" keeps "B". Disk "C" throws. Current "C" with disk
        /// "C" just sets "C" again.
        /// </summary>
        public override void Merge(object fromDisk, Boolean throwIfMergeRequired)
        {
            CustTrans fromDiskInstance = fromDisk as CustTrans;

            // Anything that is null or not a CustTrans stops the merge at once, with "none" as the
            // field name.
            if (fromDiskInstance == null)
            {
                throw new MergePropertyException("CustTrans", "none", this, null);
            }

            Boolean originalExists;
            object originalObject;

            // When no original is recorded, the current value stands in for it. A difference from
            // disk then means an unedited field, so the disk value is copied with no conflict.
            originalExists = GetOriginalFieldValue("ID", out originalObject);

            if (!originalExists)
            {
                originalObject = ID;
            }

            if (!Object.Equals(
                            originalObject,
                            fromDiskInstance.ID
                        )
                )
            {
                if (originalExists &&
                        !object.Equals(this.ID, fromDiskInstance.ID))
                {
                    // The exception carries the field name plus the local and disk values. Fields
                    // earlier in this sequence have already been overwritten by then, so a
                    // conflict leaves the entity partly merged.
                    throw new MergePropertyException("CustTrans", "ID",
                        this.ID, fromDiskInstance.ID);
                }
                // The ID is merged first, so every later field is compared after the key has
                // already been brought in line with disk.
                this.ID = fromDiskInstance.ID;
            }
            originalExists = GetOriginalFieldValue("APARLedgerID", out originalObject);

            if (!originalExists)
            {
                originalObject = APARLedgerID;
            }

            if (!Object.Equals(
                            originalObject,
                            fromDiskInstance.APARLedgerID
                        )
                )
            {
                if (originalExists &&
                        !object.Equals(this.APARLedgerID, fromDiskInstance.APARLedgerID))
                {
                    throw new MergePropertyException("CustTrans", "APARLedgerID",
                        this.APARLedgerID, fromDiskInstance.APARLedgerID);
                }
                this.APARLedgerID = fromDiskInstance.APARLedgerID;
            }
            originalExists = GetOriginalFieldValue("Date", out originalObject);

            if (!originalExists)
            {
                originalObject = Date;
            }

            if (!Object.Equals(
                            originalObject,
                            fromDiskInstance.Date
                        )
                )
            {
                if (originalExists &&
                        !object.Equals(this.Date, fromDiskInstance.Date))
                {
                    throw new MergePropertyException("CustTrans", "Date",
                        this.Date, fromDiskInstance.Date);
                }
                this.Date = fromDiskInstance.Date;
            }
            // Source goes through the overriding property, so the value copied from disk still
            // passes through the 20-character validation setter.
            originalExists = GetOriginalFieldValue("Source", out originalObject);

            if (!originalExists)
            {
                originalObject = Source;
            }

            if (!Object.Equals(
                            originalObject,
                            fromDiskInstance.Source
                        )
                )
            {
                if (originalExists &&
                        !object.Equals(this.Source, fromDiskInstance.Source))
                {
                    throw new MergePropertyException("CustTrans", "Source",
                        this.Source, fromDiskInstance.Source);
                }
                this.Source = fromDiskInstance.Source;
            }
            originalExists = GetOriginalFieldValue("TransType", out originalObject);

            if (!originalExists)
            {
                originalObject = TransType;
            }

            if (!Object.Equals(
                            originalObject,
                            fromDiskInstance.TransType
                        )
                )
            {
                if (originalExists &&
                        !object.Equals(this.TransType, fromDiskInstance.TransType))
                {
                    throw new MergePropertyException("CustTrans", "TransType",
                        this.TransType, fromDiskInstance.TransType);
                }
                this.TransType = fromDiskInstance.TransType;
            }
            originalExists = GetOriginalFieldValue("PreTaxAmt", out originalObject);

            if (!originalExists)
            {
                originalObject = PreTaxAmt;
            }

            if (!Object.Equals(
                            originalObject,
                            fromDiskInstance.PreTaxAmt
                        )
                )
            {
                if (originalExists &&
                        !object.Equals(this.PreTaxAmt, fromDiskInstance.PreTaxAmt))
                {
                    throw new MergePropertyException("CustTrans", "PreTaxAmt",
                        this.PreTaxAmt, fromDiskInstance.PreTaxAmt);
                }
                // Amounts and rates use object.Equals on boxed values, so the values must match
                // exactly in type and value to count as unchanged.
                this.PreTaxAmt = fromDiskInstance.PreTaxAmt;
            }
            originalExists = GetOriginalFieldValue("DiscPercent", out originalObject);

            if (!originalExists)
            {
                originalObject = DiscPercent;
            }

            if (!Object.Equals(
                            originalObject,
                            fromDiskInstance.DiscPercent
                        )
                )
            {
                if (originalExists &&
                        !object.Equals(this.DiscPercent, fromDiskInstance.DiscPercent))
                {
                    throw new MergePropertyException("CustTrans", "DiscPercent",
                        this.DiscPercent, fromDiskInstance.DiscPercent);
                }
                this.DiscPercent = fromDiskInstance.DiscPercent;
            }
            originalExists = GetOriginalFieldValue("DiscDay", out originalObject);

            if (!originalExists)
            {
                originalObject = DiscDay;
            }

            if (!Object.Equals(
                            originalObject,
                            fromDiskInstance.DiscDay
                        )
                )
            {
                if (originalExists &&
                        !object.Equals(this.DiscDay, fromDiskInstance.DiscDay))
                {
                    throw new MergePropertyException("CustTrans", "DiscDay",
                        this.DiscDay, fromDiskInstance.DiscDay);
                }
                this.DiscDay = fromDiskInstance.DiscDay;
            }
            originalExists = GetOriginalFieldValue("NetDay", out originalObject);

            if (!originalExists)
            {
                originalObject = NetDay;
            }

            if (!Object.Equals(
                            originalObject,
                            fromDiskInstance.NetDay
                        )
                )
            {
                if (originalExists &&
                        !object.Equals(this.NetDay, fromDiskInstance.NetDay))
                {
                    throw new MergePropertyException("CustTrans", "NetDay",
                        this.NetDay, fromDiskInstance.NetDay);
                }
                this.NetDay = fromDiskInstance.NetDay;
            }
            originalExists = GetOriginalFieldValue("HasDetail", out originalObject);

            if (!originalExists)
            {
                originalObject = HasDetail;
            }

            if (!Object.Equals(
                            originalObject,
                            fromDiskInstance.HasDetail
                        )
                )
            {
                if (originalExists &&
                        !object.Equals(this.HasDetail, fromDiskInstance.HasDetail))
                {
                    throw new MergePropertyException("CustTrans", "HasDetail",
                        this.HasDetail, fromDiskInstance.HasDetail);
                }
                this.HasDetail = fromDiskInstance.HasDetail;
            }
            originalExists = GetOriginalFieldValue("NotReceived", out originalObject);

            if (!originalExists)
            {
                originalObject = NotReceived;
            }

            if (!Object.Equals(
                            originalObject,
                            fromDiskInstance.NotReceived
                        )
                )
            {
                if (originalExists &&
                        !object.Equals(this.NotReceived, fromDiskInstance.NotReceived))
                {
                    throw new MergePropertyException("CustTrans", "NotReceived",
                        this.NotReceived, fromDiskInstance.NotReceived);
                }
                this.NotReceived = fromDiskInstance.NotReceived;
            }
            originalExists = GetOriginalFieldValue("DiscBeforeTax", out originalObject);

            if (!originalExists)
            {
                originalObject = DiscBeforeTax;
            }

            if (!Object.Equals(
                            originalObject,
                            fromDiskInstance.DiscBeforeTax
                        )
                )
            {
                if (originalExists &&
                        !object.Equals(this.DiscBeforeTax, fromDiskInstance.DiscBeforeTax))
                {
                    throw new MergePropertyException("CustTrans", "DiscBeforeTax",
                        this.DiscBeforeTax, fromDiskInstance.DiscBeforeTax);
                }
                this.DiscBeforeTax = fromDiskInstance.DiscBeforeTax;
            }
            originalExists = GetOriginalFieldValue("IsCash", out originalObject);

            if (!originalExists)
            {
                originalObject = IsCash;
            }

            if (!Object.Equals(
                            originalObject,
                            fromDiskInstance.IsCash
                        )
                )
            {
                if (originalExists &&
                        !object.Equals(this.IsCash, fromDiskInstance.IsCash))
                {
                    throw new MergePropertyException("CustTrans", "IsCash",
                        this.IsCash, fromDiskInstance.IsCash);
                }
                this.IsCash = fromDiskInstance.IsCash;
            }
            originalExists = GetOriginalFieldValue("IsForeign", out originalObject);

            if (!originalExists)
            {
                originalObject = IsForeign;
            }

            if (!Object.Equals(
                            originalObject,
                            fromDiskInstance.IsForeign
                        )
                )
            {
                if (originalExists &&
                        !object.Equals(this.IsForeign, fromDiskInstance.IsForeign))
                {
                    throw new MergePropertyException("CustTrans", "IsForeign",
                        this.IsForeign, fromDiskInstance.IsForeign);
                }
                this.IsForeign = fromDiskInstance.IsForeign;
            }
            originalExists = GetOriginalFieldValue("CurrencyID", out originalObject);

            if (!originalExists)
            {
                originalObject = CurrencyID;
            }

            if (!Object.Equals(
                            originalObject,
                            fromDiskInstance.CurrencyID
                        )
                )
            {
                if (originalExists &&
                        !object.Equals(this.CurrencyID, fromDiskInstance.CurrencyID))
                {
                    throw new MergePropertyException("CustTrans", "CurrencyID",
                        this.CurrencyID, fromDiskInstance.CurrencyID);
                }
                this.CurrencyID = fromDiskInstance.CurrencyID;
            }
            originalExists = GetOriginalFieldValue("ExchRate", out originalObject);

            if (!originalExists)
            {
                originalObject = ExchRate;
            }

            if (!Object.Equals(
                            originalObject,
                            fromDiskInstance.ExchRate
                        )
                )
            {
                if (originalExists &&
                        !object.Equals(this.ExchRate, fromDiskInstance.ExchRate))
                {
                    throw new MergePropertyException("CustTrans", "ExchRate",
                        this.ExchRate, fromDiskInstance.ExchRate);
                }
                this.ExchRate = fromDiskInstance.ExchRate;
            }
            originalExists = GetOriginalFieldValue("JECashID", out originalObject);

            if (!originalExists)
            {
                originalObject = JECashID;
            }

            if (!Object.Equals(
                            originalObject,
                            fromDiskInstance.JECashID
                        )
                )
            {
                if (originalExists &&
                        !object.Equals(this.JECashID, fromDiskInstance.JECashID))
                {
                    throw new MergePropertyException("CustTrans", "JECashID",
                        this.JECashID, fromDiskInstance.JECashID);
                }
                this.JECashID = fromDiskInstance.JECashID;
            }
            originalExists = GetOriginalFieldValue("Reference", out originalObject);

            if (!originalExists)
            {
                originalObject = Reference;
            }

            if (!Object.Equals(
                            originalObject,
                            fromDiskInstance.Reference
                        )
                )
            {
                if (originalExists &&
                        !object.Equals(this.Reference, fromDiskInstance.Reference))
                {
                    throw new MergePropertyException("CustTrans", "Reference",
                        this.Reference, fromDiskInstance.Reference);
                }
                // Reference is merged through its overriding setter, which has the same
                // 20-character limit as Source.
                this.Reference = fromDiskInstance.Reference;
            }
            originalExists = GetOriginalFieldValue("OrderID", out originalObject);

            if (!originalExists)
            {
                originalObject = OrderID;
            }

            if (!Object.Equals(
                            originalObject,
                            fromDiskInstance.OrderID
                        )
                )
            {
                if (originalExists &&
                        !object.Equals(this.OrderID, fromDiskInstance.OrderID))
                {
                    throw new MergePropertyException("CustTrans", "OrderID",
                        this.OrderID, fromDiskInstance.OrderID);
                }
                this.OrderID = fromDiskInstance.OrderID;
            }
            originalExists = GetOriginalFieldValue("PaidType", out originalObject);

            if (!originalExists)
            {
                originalObject = PaidType;
            }

            if (!Object.Equals(
                            originalObject,
                            fromDiskInstance.PaidType
                        )
                )
            {
                if (originalExists &&
                        !object.Equals(this.PaidType, fromDiskInstance.PaidType))
                {
                    throw new MergePropertyException("CustTrans", "PaidType",
                        this.PaidType, fromDiskInstance.PaidType);
                }
                this.PaidType = fromDiskInstance.PaidType;
            }
            originalExists = GetOriginalFieldValue("CreditCardName", out originalObject);

            if (!originalExists)
            {
                originalObject = CreditCardName;
            }

            if (!Object.Equals(
                            originalObject,
                            fromDiskInstance.CreditCardName
                        )
                )
            {
                if (originalExists &&
                        !object.Equals(this.CreditCardName, fromDiskInstance.CreditCardName))
                {
                    throw new MergePropertyException("CustTrans", "CreditCardName",
                        this.CreditCardName, fromDiskInstance.CreditCardName);
                }
                // CreditCardName is copied through its 13-character setter, the same limit as
                // LENGTH_CREDIT_CARD_NAME.
                this.CreditCardName = fromDiskInstance.CreditCardName;
            }
            originalExists = GetOriginalFieldValue("IsPrepaidOrderFilled", out originalObject);

            if (!originalExists)
            {
                originalObject = IsPrepaidOrderFilled;
            }

            if (!Object.Equals(
                            originalObject,
                            fromDiskInstance.IsPrepaidOrderFilled
                        )
                )
            {
                if (originalExists &&
                        !object.Equals(this.IsPrepaidOrderFilled, fromDiskInstance.IsPrepaidOrderFilled))
                {
                    throw new MergePropertyException("CustTrans", "IsPrepaidOrderFilled",
                        this.IsPrepaidOrderFilled, fromDiskInstance.IsPrepaidOrderFilled);
                }
                // IsPrepaidOrderFilled is the last field, and PerformSpecialMerging runs only
                // after every field above has merged without throwing.
                this.IsPrepaidOrderFilled = fromDiskInstance.IsPrepaidOrderFilled;
            }


            // Perform any Special Merging
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);

        }

        /// <summary>
        /// Builds the new entity by loading the current key from storage, not by copying in-memory
        /// values, so unsaved edits on this instance are not carried over.
        /// </summary>
        protected override Entity NewBasedOnCurrent()
        {
            CustTrans newEntity = new CustTrans();
            // Uses the private LoadByKey because the other Load overloads here are keyed by int,
            // while DHO.Key is a KeyInfoBase.
            newEntity.LoadByKey(DHO.Key);
            return newEntity;
        }
        #endregion
        #region Class Methods
        private void LoadByKey(KeyInfoBase keyInfo)
        {
            // Calls the base Load directly, bypassing this class's Load overloads and their
            // PostPropertySet step.
            base.Load(keyInfo);
        }

        /// <summary>
        /// Deletes all records for this class
        /// </summary>
        /// <returns>The number of records successfully deleted</returns>
        public static System.Int32 DeleteAll()
        {
            try
            {
                // Returns the DLO's count of deleted rows. If the error is handled outside a
                // transaction, the method falls through to return 0, so callers cannot tell a
                // failure from an empty table.
                return CustTransDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException de)
            {
                // Inside a transaction, the exception is rethrown so the transaction owner sees
                // the failure. Handling it here would hide it from the caller.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(de);
            }

            return 0;
        }


        /// <summary>
        /// Counts the number of records in this table
        /// </summary>
        /// <returns>The number of records counted</returns>
        public static System.Int64 CountAll()
        {
            try
            {
                // Returns a 64-bit count. The same handled-error path makes 0 stand for both an
                // empty table and a handled failure.
                return CustTransDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException de)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(de);
            }

            return 0;
        }

        /// <summary>
        /// Determines if at least one entity exists based on the filter parameter
        /// </summary>
        /// <returns>bool</returns>
        public static bool DoesAnyExist()
        {
            try
            {
                // A handled failure returns false, the same as finding no rows.
                return CustTransDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException de)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(de);
            }

            return false;
        }

        /// <summary>
        ///	Deletes items based on the impled contract
        /// </summary>
        /// <param name="id">Primary key</param>
        public static void Delete(System.Int32 id)
        {
            try
            {
                {
                    // There is no other unique field or Foreign Key, call with primary key
                    CustTransDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<Int32>(id) }, ConnectionManager.Instance.GlobalOperation);
                }
            }
            catch (DatabaseException de)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(de);
            }
        }


        /// <summary>
        /// Does Load a given CustTrans from the database. Will load all Fields.
        /// </summary> 
        /// <returns>Returns false during error, true otherwise</returns>
        public bool Load(System.Int32 id)
        {
            //we need to preprocess this load for events

            Boolean bLoaded = TryLoad(new KeyInfo<Int32>(id));
            // TryLoad returns false instead of throwing when the load fails. PostPropertySet, with
            // an empty property name and a null value, runs only on success.
            if (bLoaded)
            {

                PostPropertySet(string.Empty, null);
            }
            return bLoaded;
        }

        /// <summary>
        /// Does a load, but only brings back the ID which saves memory and bandwidth
        /// </summary> 
        public void LoadExists(Int32 id)
        {
            //we need to preprocess this load for events
            Load(new KeyInfo<Int32>(id));

            //No need to call LoadWithChildren because we are only loading the ID of this record
            PostPropertySet(string.Empty, null);
        }


        /// <summary>
        /// Does an exists check, but doesn't put the big row in memory
        /// </summary> 
        /// <returns>Returns false during error, true otherwise</returns>
        public static bool DoesExist(System.Int32 id)
        {
            try
            {
                // Checks by key through the shared DoesEntityExist helper instead of loading the
                // row. A handled failure returns false, the same as a missing record.
                return DoesEntityExist(new KeyInfo<Int32>(id), CustTransDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException de)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(de);
            }

            return false;
        }

        /// <summary>
        /// Allows for deletion with a filter
        /// </summary>
        /// <param name="filter">The filter supplying the implied contract</param>
        public static void Delete(EntityFilter filter)
        {
            try
            {
                // Deletes whatever rows the filter selects in one DLO call. The void return gives
                // no count, and a handled error is not reported to the caller.
                CustTransDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException de)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(de);
            }
        }
        #endregion

        #region Events
        public static event SavedEventHandler CustTransSaved
        {
            // Handlers are registered through the base static helpers under typeof(CustTrans). To
            // unsubscribe, pass the same delegate to remove.
            add { AddStaticSavedEventHandler(value, typeof(CustTrans)); }
            remove { RemoveStaticSavedEventHandler(value, typeof(CustTrans)); }
        }

        public static event DeletedEventHandler CustTransDeleted
        {
            // Deletion handlers follow the same pattern as CustTransSaved, keyed by
            // typeof(CustTrans).
            add { AddStaticDeletedEventHandler(value, typeof(CustTrans)); }
            remove { RemoveStaticDeletedEventHandler(value, typeof(CustTrans)); }
        }
        #endregion
    }
}
