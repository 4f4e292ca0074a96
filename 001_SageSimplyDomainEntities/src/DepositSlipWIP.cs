/*
 * DepositSlipWIP is a change-tracked entity for one row of a deposit-slip work-in-progress table,
 * with its column values held in a DepositSlipWIPDHO. Each column property reads straight from
 * that DHO. Each setter brackets the DHO write with PrePropertySet and PostPropertySet so the base
 * class can record the change. Loading, key allocation and deletion go through the
 * DepositSlipWIPDLO singleton with ConnectionManager's global operation. Merge reconciles this
 * copy with a freshly read one column by column and throws on a conflicting edit. The static
 * helpers rethrow database errors inside a transaction and otherwise hand them to
 * DomainExceptionHandler and return a default value.
 */
using System;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataTypes;

using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    public class DepositSlipWIP : SimplyEntity
    {
        #region Constructors
        /// <summary>
        /// Blank instance, also returned by CreateInstance. Every constructor sets MergeRule to
        /// TableMergeRule.Fail, so the rule is the same however the entity was built.
        /// </summary>
        public DepositSlipWIP()
            :
            base()
        {
            MergeRule = TableMergeRule.Fail;
        }

        /// <summary>
        /// Attaches the entity to a parent that tracks changes, under the given property name.
        /// EmployeeList's TransformDHO does the same for its rows with the name "Data".
        /// </summary>
        public DepositSlipWIP(ITracksChanges parent, string parentPropertyName)
            :
            base(parent, parentPropertyName)
        {
            MergeRule = TableMergeRule.Fail;
        }

        public DepositSlipWIP(ITracksChanges parent, string parentPropertyName, DepositSlipWIPDHO dho)
            :
            base(parent, parentPropertyName)
        {
            // Adopts the supplied row as backing data, so the column getters return the values
            // already in it. SetDHO runs before MergeRule is assigned, the same order the other
            // constructors follow.
            SetDHO(dho);
            MergeRule = TableMergeRule.Fail;
        }

        /// <summary>
        /// Only the key is primed here, and no row is read. A later parameterless Load() reads
        /// MyDHO.ID, so new DepositSlipWIP(5).Load() fetches record 5.
        /// </summary>
        public DepositSlipWIP(int id)
            :
            base()
        {
            //
            // Prime the DHO with the primary key.
            //
            this.MyDHO.ID = id;
            MergeRule = TableMergeRule.Fail;
        }
        #endregion

        #region Constants
        /// <summary>
        /// Maximum string lengths per column: AcctName 35, AcctNum 22, BrchName 35, Comment 255,
        /// Source 20, TranNum 9 and User 20. The ValidateStringLength attributes below repeat these
        /// numbers as literals, so a length change has to be made in both places.
        /// </summary>
        public const int LENGTH_ACCT_NAME = 35;
        public const int LENGTH_ACCT_NUM = 22;
        public const int LENGTH_BRCH_NAME = 35;
        public const int LENGTH_COMMENT = 255;
        public const int LENGTH_SOURCE = 20;
        public const int LENGTH_TRAN_NUM = 9;
        public const int LENGTH_USER = 20;

        #endregion

        #region Properties

        /// <summary>
        /// Typed view of the base DHO. The cast throws InvalidCastException if the base holds a DHO
        /// of another type, so every column getter and setter depends on CreateDHO and SetDHO
        /// supplying a DepositSlipWIPDHO.
        /// </summary>
        protected DepositSlipWIPDHO MyDHO
        {
            [DebuggerStepThrough()]
            get { return (DepositSlipWIPDHO)DHO; }
        }

        /// <summary>
        /// The DHO key cast to an integer key, matching the KeyInfo&lt;int&gt; values that Load,
        /// Delete and DoesExist build from an id.
        /// </summary>
        public KeyInfo<int> Key
        {
            [DebuggerStepThrough()]
            get { return (KeyInfo<int>)MyDHO.Key; }
        }

        /// <summary>
        /// Every data-access call made by the base class for this entity goes to this single DLO
        /// instance.
        /// </summary>
        protected override EntityDLO DLO
        {
            get { return DepositSlipWIPDLO.Instance; }
        }

        #region Properties as Columns
        #region AcctId
        ///<summary>
        /// A property providing access to the AcctId column.
        ///</summary>
        virtual public int AcctId
        {
            [DebuggerStepThrough()]
            get { return MyDHO.AcctId; }

            // Every column setter follows this pattern. An equal value returns early, so no change
            // is recorded. PrePropertySet receives the old and new value before the DHO write, and
            // PostPropertySet sits in finally so it still runs if the assignment throws.
            set
            {
                if (AcctId != value)
                {
                    PrePropertySet("AcctId", AcctId, value);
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
        #endregion

        #region AcctName
        ///<summary>
        /// A property providing access to the AcctName column.
        ///</summary>
        [ValidateStringLength(MaxLength = 35)]
        virtual public string AcctName
        {
            [DebuggerStepThrough()]
            get { return MyDHO.AcctName; }

            // String != compares contents, so assigning an equal string is ignored. Null and ""
            // count as different, so replacing null with "" records a change.
            set
            {
                if (AcctName != value)
                {
                    PrePropertySet("AcctName", AcctName, value);
                    try
                    {
                        MyDHO.AcctName = value;
                    }
                    finally
                    {
                        PostPropertySet("AcctName", value);
                    }
                }
            }
        }
        #endregion

        #region AcctNum
        ///<summary>
        /// A property providing access to the AcctNum column.
        ///</summary>
        [ValidateStringLength(MaxLength = 22)]
        virtual public string AcctNum
        {
            [DebuggerStepThrough()]
            get { return MyDHO.AcctNum; }

            // The 22-character limit comes from the attribute on the property. The setter itself
            // stores whatever length it is given.
            set
            {
                if (AcctNum != value)
                {
                    PrePropertySet("AcctNum", AcctNum, value);
                    try
                    {
                        MyDHO.AcctNum = value;
                    }
                    finally
                    {
                        PostPropertySet("AcctNum", value);
                    }
                }
            }
        }
        #endregion

        #region Amount
        ///<summary>
        /// A property providing access to the Amount column.
        ///</summary>
        virtual public double Amount
        {
            [DebuggerStepThrough()]
            get { return MyDHO.Amount; }

            // Doubles are compared exactly. 0.1 + 0.2 differs from 0.3, so a value that only looks
            // the same still records a change.
            set
            {
                if (Amount != value)
                {
                    PrePropertySet("Amount", Amount, value);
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
        #endregion

        #region BrchName
        ///<summary>
        /// A property providing access to the BrchName column.
        ///</summary>
        [ValidateStringLength(MaxLength = 35)]
        virtual public string BrchName
        {
            [DebuggerStepThrough()]
            get { return MyDHO.BrchName; }

            // Same pattern as AcctName, with a 35-character limit from the attribute.
            set
            {
                if (BrchName != value)
                {
                    PrePropertySet("BrchName", BrchName, value);
                    try
                    {
                        MyDHO.BrchName = value;
                    }
                    finally
                    {
                        PostPropertySet("BrchName", value);
                    }
                }
            }
        }
        #endregion

        #region CashAmt
        ///<summary>
        /// A property providing access to the CashAmt column.
        ///</summary>
        virtual public double CashAmt
        {
            [DebuggerStepThrough()]
            get { return MyDHO.CashAmt; }

            // CashAmt and ChqAmt are stored independently. Nothing here keeps Amount in step with
            // them.
            set
            {
                if (CashAmt != value)
                {
                    PrePropertySet("CashAmt", CashAmt, value);
                    try
                    {
                        MyDHO.CashAmt = value;
                    }
                    finally
                    {
                        PostPropertySet("CashAmt", value);
                    }
                }
            }
        }
        #endregion

        #region ChqAmt
        ///<summary>
        /// A property providing access to the ChqAmt column.
        ///</summary>
        virtual public double ChqAmt
        {
            [DebuggerStepThrough()]
            get { return MyDHO.ChqAmt; }

            // Exact double comparison, as for Amount.
            set
            {
                if (ChqAmt != value)
                {
                    PrePropertySet("ChqAmt", ChqAmt, value);
                    try
                    {
                        MyDHO.ChqAmt = value;
                    }
                    finally
                    {
                        PostPropertySet("ChqAmt", value);
                    }
                }
            }
        }
        #endregion

        #region Comment
        ///<summary>
        /// A property providing access to the Comment column.
        ///</summary>
        [ValidateStringLength(MaxLength = 255)]
        virtual public string Comment
        {
            [DebuggerStepThrough()]
            get { return MyDHO.Comment; }

            // This is the widest string column, limited to 255 characters by the attribute.
            set
            {
                if (Comment != value)
                {
                    PrePropertySet("Comment", Comment, value);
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
        #endregion

        #region CurrId
        ///<summary>
        /// A property providing access to the CurrId column.
        ///</summary>
        virtual public int CurrId
        {
            [DebuggerStepThrough()]
            get { return MyDHO.CurrId; }

            // Integer identifier column. Any different value is accepted here without a range
            // check.
            set
            {
                if (CurrId != value)
                {
                    PrePropertySet("CurrId", CurrId, value);
                    try
                    {
                        MyDHO.CurrId = value;
                    }
                    finally
                    {
                        PostPropertySet("CurrId", value);
                    }
                }
            }
        }
        #endregion

        #region Date
        ///<summary>
        /// A property providing access to the Date column.
        ///</summary>
        virtual public Nullable<DateTime> Date
        {
            [DebuggerStepThrough()]
            get { return MyDHO.Date; }

            set
            {
                // Nullable comparison: null equals null, and null against a date is a change, so
                // clearing a set date goes through the tracking calls.
                if (Date != value)
                {
                    PrePropertySet("Date", Date, value);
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
        #endregion

        #region Dscnd
        ///<summary>
        /// A property providing access to the Dscnd column.
        ///</summary>
        virtual public bool Dscnd
        {
            [DebuggerStepThrough()]
            get { return MyDHO.Dscnd; }

            // For the bool columns the setter only fires on a flip between true and false.
            set
            {
                if (Dscnd != value)
                {
                    PrePropertySet("Dscnd", Dscnd, value);
                    try
                    {
                        MyDHO.Dscnd = value;
                    }
                    finally
                    {
                        PostPropertySet("Dscnd", value);
                    }
                }
            }
        }
        #endregion

        #region ID
        ///<summary>
        /// A property providing access to the ID column.
        ///</summary>
		virtual public int ID
        {
            [DebuggerStepThrough()]
            get { return MyDHO.ID; }

            // The key column. Merge assigns it through this setter, while ResetAsAddedInternal
            // writes the DHO directly instead.
            set
            {
                if (ID != value)
                {
                    PrePropertySet("ID", ID, value);
                    try
                    {
                        MyDHO.ID = value;
                    }
                    finally
                    {
                        PostPropertySet("ID", value);
                    }
                }
            }
        }
        #endregion

        #region JEntId
        ///<summary>
        /// A property providing access to the JEntId column.
        ///</summary>
        virtual public int JEntId
        {
            [DebuggerStepThrough()]
            get { return MyDHO.JEntId; }

            // Integer column with no validation in the setter.
            set
            {
                if (JEntId != value)
                {
                    PrePropertySet("JEntId", JEntId, value);
                    try
                    {
                        MyDHO.JEntId = value;
                    }
                    finally
                    {
                        PostPropertySet("JEntId", value);
                    }
                }
            }
        }
        #endregion

        #region Posted
        ///<summary>
        /// A property providing access to the Posted column.
        ///</summary>
        virtual public bool Posted
        {
            [DebuggerStepThrough()]
            get { return MyDHO.Posted; }

            // A flag like Printed and Dscnd. Setting it to its current value records nothing.
            set
            {
                if (Posted != value)
                {
                    PrePropertySet("Posted", Posted, value);
                    try
                    {
                        MyDHO.Posted = value;
                    }
                    finally
                    {
                        PostPropertySet("Posted", value);
                    }
                }
            }
        }
        #endregion

        #region Printed
        ///<summary>
        /// A property providing access to the Printed column.
        ///</summary>
        virtual public bool Printed
        {
            [DebuggerStepThrough()]
            get { return MyDHO.Printed; }

            // Same bool pattern as Posted.
            set
            {
                if (Printed != value)
                {
                    PrePropertySet("Printed", Printed, value);
                    try
                    {
                        MyDHO.Printed = value;
                    }
                    finally
                    {
                        PostPropertySet("Printed", value);
                    }
                }
            }
        }
        #endregion

        #region Source
        ///<summary>
        /// A property providing access to the Source column.
        ///</summary>
        [ValidateStringLength(MaxLength = 20)]
        virtual public string Source
        {
            [DebuggerStepThrough()]
            get { return MyDHO.Source; }

            // Limited to 20 characters by the attribute.
            set
            {
                if (Source != value)
                {
                    PrePropertySet("Source", Source, value);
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
        #endregion

        #region SrtBy
        ///<summary>
        /// A property providing access to the SrtBy column.
        ///</summary>
        virtual public short SrtBy
        {
            [DebuggerStepThrough()]
            get { return MyDHO.SrtBy; }

            // Typed as short, so values are confined to -32768..32767 before they reach the DHO.
            set
            {
                if (SrtBy != value)
                {
                    PrePropertySet("SrtBy", SrtBy, value);
                    try
                    {
                        MyDHO.SrtBy = value;
                    }
                    finally
                    {
                        PostPropertySet("SrtBy", value);
                    }
                }
            }
        }
        #endregion

        #region TranNum
        ///<summary>
        /// A property providing access to the TranNum column.
        ///</summary>
        [ValidateStringLength(MaxLength = 9)]
        virtual public string TranNum
        {
            [DebuggerStepThrough()]
            get { return MyDHO.TranNum; }

            // The shortest string column, with a 9-character limit from the attribute.
            set
            {
                if (TranNum != value)
                {
                    PrePropertySet("TranNum", TranNum, value);
                    try
                    {
                        MyDHO.TranNum = value;
                    }
                    finally
                    {
                        PostPropertySet("TranNum", value);
                    }
                }
            }
        }
        #endregion

        #region User
        ///<summary>
        /// A property providing access to the User column.
        ///</summary>
        [ValidateStringLength(MaxLength = 20)]
        virtual public string User
        {
            [DebuggerStepThrough()]
            get { return MyDHO.User; }

            // Limited to 20 characters, like Source.
            set
            {
                if (User != value)
                {
                    PrePropertySet("User", User, value);
                    try
                    {
                        MyDHO.User = value;
                    }
                    finally
                    {
                        PostPropertySet("User", value);
                    }
                }
            }
        }
        #endregion

        #endregion

        #endregion


        #region Methods of This Type


        /// <summary>
        /// Locks and returns the next value for the NextPID in the PKey table.
        /// </summary>
        public override int LockNextPID()
        {
            // Key allocation is delegated entirely to the DLO within the global operation, so it
            // takes part in whatever transaction that operation carries.
            return DepositSlipWIPDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Returns the next value for the NextPID in the PKey table.
        /// </summary>
        public override int GetNextPID()
        {
            // Same DLO and operation as LockNextPID.
            return DepositSlipWIPDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Determines if the someone has changed the NextPID for this TableDefinition record
        /// since we began the current transaction.
        /// </summary>
        public override bool IsStatusChanged()
        {
            // Answered by the DLO against the global operation, which the summary ties to the
            // current transaction.
            return DepositSlipWIPDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Returns a new blank entity, not a copy of this one. NewBasedOnCurrent is the method that
        /// loads from the stored row.
        /// </summary>
        public override SimplyEntity CreateInstance()
        {
            return new DepositSlipWIP();
        }

        

        /// <summary>
        /// Supplies the DHO type that MyDHO casts to.
        /// </summary>
        protected override EntityDHO CreateDHO()
        {
            return new DepositSlipWIPDHO();
        }

        #endregion

        #region Standard EntityBase Overloads

        /// <summary>
        /// Loads by whatever MyDHO.ID holds: the id given to the constructor, a value set through
        /// ID, or 0 after ResetAsAddedInternal. The result is false when no row is found.
        /// </summary>
        public override bool Load()
        {
            bool retVal = Load(MyDHO.ID);

            if (retVal)
                PostPropertySet("", null);

            return retVal;
        }

        /// <summary>
        /// Wraps the id in an integer key and lets the base class load the row together with its
        /// children.
        /// </summary>
        public bool LoadWithChildren(int id)
        {
            return base.LoadWithChildren
                        (
                            new KeyInfo<int>(id)
                        );
        }

        public override void RejectChanges()
        {
            base.RejectChanges();
        }

        /// <summary>
        /// The base reset runs first, then the ID is cleared. Writing MyDHO.ID directly bypasses
        /// the ID setter, so no PrePropertySet/PostPropertySet pair is raised for this change.
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();
            MyDHO.ID = 0;
        }

        /// <summary>
        /// Each column takes its baseline from the recorded original value when one exists,
        /// otherwise from the current value. If the disk value differs from the baseline, it is
        /// copied in, unless an original exists and the current value also differs from disk.
        /// Example: Amount loaded as 10 and edited to 12, with 15 on disk, throws; had it been
        /// edited to 15, 15 is assigned with no change recorded.
        /// </summary>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            DepositSlipWIP asDisk = fromDisk as DepositSlipWIP;
            object originalValue;

            // A null argument or an object of another type fails the merge at once, reported with
            // the column name "none".
            if (asDisk == null)
                throw new MergePropertyException("DepositSlipWIP", "none", this);

            bool hasOriginalValue;

            hasOriginalValue = this.GetOriginalFieldValue("AcctId", out originalValue);
            if (!hasOriginalValue)
                originalValue = this.AcctId;
            // Columns are processed in a fixed order and the first conflict throws. Columns before
            // it have already taken the disk values by then.
            if (!object.Equals(originalValue, asDisk.AcctId))
            {
                if (hasOriginalValue && !object.Equals(this.AcctId, asDisk.AcctId))
                    throw new MergePropertyException("DepositSlipWIP", "AcctId", this.AcctId, asDisk.AcctId);

                this.AcctId = asDisk.AcctId;
            }

            hasOriginalValue = this.GetOriginalFieldValue("AcctName", out originalValue);
            if (!hasOriginalValue)
                originalValue = this.AcctName;
            if (!object.Equals(originalValue, asDisk.AcctName))
            {
                if (hasOriginalValue && !object.Equals(this.AcctName, asDisk.AcctName))
                    throw new MergePropertyException("DepositSlipWIP", "AcctName", this.AcctName, asDisk.AcctName);

                this.AcctName = asDisk.AcctName;
            }

            hasOriginalValue = this.GetOriginalFieldValue("AcctNum", out originalValue);
            if (!hasOriginalValue)
                originalValue = this.AcctNum;
            if (!object.Equals(originalValue, asDisk.AcctNum))
            {
                if (hasOriginalValue && !object.Equals(this.AcctNum, asDisk.AcctNum))
                    throw new MergePropertyException("DepositSlipWIP", "AcctNum", this.AcctNum, asDisk.AcctNum);

                this.AcctNum = asDisk.AcctNum;
            }

            hasOriginalValue = this.GetOriginalFieldValue("Amount", out originalValue);
            if (!hasOriginalValue)
                originalValue = this.Amount;
            // Both sides are boxed, so object.Equals compares the doubles exactly.
            if (!object.Equals(originalValue, asDisk.Amount))
            {
                if (hasOriginalValue && !object.Equals(this.Amount, asDisk.Amount))
                    throw new MergePropertyException("DepositSlipWIP", "Amount", this.Amount, asDisk.Amount);

                this.Amount = asDisk.Amount;
            }

            hasOriginalValue = this.GetOriginalFieldValue("BrchName", out originalValue);
            if (!hasOriginalValue)
                originalValue = this.BrchName;
            if (!object.Equals(originalValue, asDisk.BrchName))
            {
                if (hasOriginalValue && !object.Equals(this.BrchName, asDisk.BrchName))
                    throw new MergePropertyException("DepositSlipWIP", "BrchName", this.BrchName, asDisk.BrchName);

                this.BrchName = asDisk.BrchName;
            }

            hasOriginalValue = this.GetOriginalFieldValue("CashAmt", out originalValue);
            if (!hasOriginalValue)
                originalValue = this.CashAmt;
            if (!object.Equals(originalValue, asDisk.CashAmt))
            {
                if (hasOriginalValue && !object.Equals(this.CashAmt, asDisk.CashAmt))
                    throw new MergePropertyException("DepositSlipWIP", "CashAmt", this.CashAmt, asDisk.CashAmt);

                this.CashAmt = asDisk.CashAmt;
            }

            hasOriginalValue = this.GetOriginalFieldValue("ChqAmt", out originalValue);
            if (!hasOriginalValue)
                originalValue = this.ChqAmt;
            if (!object.Equals(originalValue, asDisk.ChqAmt))
            {
                if (hasOriginalValue && !object.Equals(this.ChqAmt, asDisk.ChqAmt))
                    throw new MergePropertyException("DepositSlipWIP", "ChqAmt", this.ChqAmt, asDisk.ChqAmt);

                this.ChqAmt = asDisk.ChqAmt;
            }

            hasOriginalValue = this.GetOriginalFieldValue("Comment", out originalValue);
            if (!hasOriginalValue)
                originalValue = this.Comment;
            if (!object.Equals(originalValue, asDisk.Comment))
            {
                if (hasOriginalValue && !object.Equals(this.Comment, asDisk.Comment))
                    throw new MergePropertyException("DepositSlipWIP", "Comment", this.Comment, asDisk.Comment);

                this.Comment = asDisk.Comment;
            }

            hasOriginalValue = this.GetOriginalFieldValue("CurrId", out originalValue);
            if (!hasOriginalValue)
                originalValue = this.CurrId;
            if (!object.Equals(originalValue, asDisk.CurrId))
            {
                if (hasOriginalValue && !object.Equals(this.CurrId, asDisk.CurrId))
                    throw new MergePropertyException("DepositSlipWIP", "CurrId", this.CurrId, asDisk.CurrId);

                this.CurrId = asDisk.CurrId;
            }

            hasOriginalValue = this.GetOriginalFieldValue("Date", out originalValue);
            if (!hasOriginalValue)
                originalValue = this.Date;
            // object.Equals on boxed nullable dates treats two nulls as equal and null against a
            // date as unequal.
            if (!object.Equals(originalValue, asDisk.Date))
            {
                if (hasOriginalValue && !object.Equals(this.Date, asDisk.Date))
                    throw new MergePropertyException("DepositSlipWIP", "Date", this.Date, asDisk.Date);

                this.Date = asDisk.Date;
            }

            hasOriginalValue = this.GetOriginalFieldValue("Dscnd", out originalValue);
            if (!hasOriginalValue)
                originalValue = this.Dscnd;
            if (!object.Equals(originalValue, asDisk.Dscnd))
            {
                if (hasOriginalValue && !object.Equals(this.Dscnd, asDisk.Dscnd))
                    throw new MergePropertyException("DepositSlipWIP", "Dscnd", this.Dscnd, asDisk.Dscnd);

                this.Dscnd = asDisk.Dscnd;
            }

            hasOriginalValue = this.GetOriginalFieldValue("ID", out originalValue);
            if (!hasOriginalValue)
                originalValue = this.ID;
            // The key column is merged like any other, so a different disk ID replaces this
            // entity's ID when there is no conflict.
            if (!object.Equals(originalValue, asDisk.ID))
            {
                if (hasOriginalValue && !object.Equals(this.ID, asDisk.ID))
                    throw new MergePropertyException("DepositSlipWIP", "ID", this.ID, asDisk.ID);

                this.ID = asDisk.ID;
            }

            hasOriginalValue = this.GetOriginalFieldValue("JEntId", out originalValue);
            if (!hasOriginalValue)
                originalValue = this.JEntId;
            if (!object.Equals(originalValue, asDisk.JEntId))
            {
                if (hasOriginalValue && !object.Equals(this.JEntId, asDisk.JEntId))
                    throw new MergePropertyException("DepositSlipWIP", "JEntId", this.JEntId, asDisk.JEntId);

                this.JEntId = asDisk.JEntId;
            }

            hasOriginalValue = this.GetOriginalFieldValue("Posted", out originalValue);
            if (!hasOriginalValue)
                originalValue = this.Posted;
            if (!object.Equals(originalValue, asDisk.Posted))
            {
                if (hasOriginalValue && !object.Equals(this.Posted, asDisk.Posted))
                    throw new MergePropertyException("DepositSlipWIP", "Posted", this.Posted, asDisk.Posted);

                this.Posted = asDisk.Posted;
            }

            hasOriginalValue = this.GetOriginalFieldValue("Printed", out originalValue);
            if (!hasOriginalValue)
                originalValue = this.Printed;
            if (!object.Equals(originalValue, asDisk.Printed))
            {
                if (hasOriginalValue && !object.Equals(this.Printed, asDisk.Printed))
                    throw new MergePropertyException("DepositSlipWIP", "Printed", this.Printed, asDisk.Printed);

                this.Printed = asDisk.Printed;
            }

            hasOriginalValue = this.GetOriginalFieldValue("Source", out originalValue);
            if (!hasOriginalValue)
                originalValue = this.Source;
            if (!object.Equals(originalValue, asDisk.Source))
            {
                if (hasOriginalValue && !object.Equals(this.Source, asDisk.Source))
                    throw new MergePropertyException("DepositSlipWIP", "Source", this.Source, asDisk.Source);

                this.Source = asDisk.Source;
            }

            hasOriginalValue = this.GetOriginalFieldValue("SrtBy", out originalValue);
            if (!hasOriginalValue)
                originalValue = this.SrtBy;
            if (!object.Equals(originalValue, asDisk.SrtBy))
            {
                if (hasOriginalValue && !object.Equals(this.SrtBy, asDisk.SrtBy))
                    throw new MergePropertyException("DepositSlipWIP", "SrtBy", this.SrtBy, asDisk.SrtBy);

                this.SrtBy = asDisk.SrtBy;
            }

            hasOriginalValue = this.GetOriginalFieldValue("TranNum", out originalValue);
            if (!hasOriginalValue)
                originalValue = this.TranNum;
            if (!object.Equals(originalValue, asDisk.TranNum))
            {
                if (hasOriginalValue && !object.Equals(this.TranNum, asDisk.TranNum))
                    throw new MergePropertyException("DepositSlipWIP", "TranNum", this.TranNum, asDisk.TranNum);

                this.TranNum = asDisk.TranNum;
            }

            hasOriginalValue = this.GetOriginalFieldValue("User", out originalValue);
            if (!hasOriginalValue)
                originalValue = this.User;
            if (!object.Equals(originalValue, asDisk.User))
            {
                if (hasOriginalValue && !object.Equals(this.User, asDisk.User))
                    throw new MergePropertyException("DepositSlipWIP", "User", this.User, asDisk.User);

                this.User = asDisk.User;
            }


            // Runs only after every column has passed. throwIfMergeRequired is not used by the
            // column checks above and is only passed on here.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        /// <summary>
        /// Produces a fresh entity read from storage by this entity's key, so unsaved edits on this
        /// instance are not carried over.
        /// </summary>
        protected override Entity NewBasedOnCurrent()
        {
            DepositSlipWIP retVal    = new DepositSlipWIP();
            retVal.LoadByKey(this.DHO.Key);

            return retVal;
        }

        /// <summary>
        /// Thin wrapper over the base Load that takes a key.
        /// </summary>
        private void LoadByKey(KeyInfoBase keyInfo)
        {
            Load(keyInfo);
        }

        #endregion

        #region Collection Management Methods

        /// <summary>
        /// Deletes all DepositSlipWIP records.
        /// </summary>
        /// <returns>The number of records deleted.</returns>
        static public int DeleteAll()
        {
            // Inside a transaction the DatabaseException is rethrown with its stack intact, so the
            // surrounding transaction sees the failure. Outside one it goes to
            // DomainExceptionHandler, and if that returns, the method returns 0.
            try
            {
                return DepositSlipWIPDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
                DomainExceptionHandler.HandleException(ex);
            }

            return 0;
        }

        /// <summary>
        /// Counts all DepositSlipWIP records in the database.
        /// </summary>
        /// <returns>The number of DepositSlipWIP records in the database.</returns>
        static public long CountAll()
        {
            // Same error rule as DeleteAll. A 0 result can mean an empty table or a handled
            // failure.
            try
            {
                return DepositSlipWIPDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
                DomainExceptionHandler.HandleException(ex);
            }

            return 0;
        }

        /// <summary>
        /// Determines if any DepositSlipWIP records exist in the database.
        /// </summary>
        /// <returns>True if DepositSlipWIP records exist in the database; otherwise, false.</returns>
        static public bool DoesAnyExist()
        {
            // Same error rule. false can also follow a handled failure outside a transaction.
            try
            {
                return DepositSlipWIPDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
                DomainExceptionHandler.HandleException(ex);
            }

            return false;
        }

        #region DepositSlipWIP
        /// <summary>
        /// Deletes a specific DepositSlipWIP record.
        /// </summary>
        /// <param name="id">The Id of DepositSlipWIP record to delete.</param>
        static public void Delete(int id)
        {
            try
            {
                // Deletes by key through a one-element key array, without loading the entity
                // first.
                DepositSlipWIPDLO.Instance.DeleteKeys(new KeyInfo<int> [ 1 ] { new KeyInfo<int>(id) }, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
                DomainExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Loads a specific DepositSlipWIP record.
        /// </summary>
        /// <param name="id">The Id of the DepositSlipWIP record to load.</param>
        public bool Load(int id)
        {
            // TryLoad returns false instead of throwing when the id is missing. PostPropertySet is
            // called only after a successful load.
            bool retVal = TryLoad(new KeyInfo<int> (id));

            if (retVal)
                PostPropertySet("", null);

            return retVal;
        }

        /// <summary>
        /// Loads a specific DepositSlipWIP record.
        /// </summary>
        /// <param name="id">The Id of the DepositSlipWIP record to load.</param>
        /// <remarks>This method throws an exception if the record does not exist.</remarks>
        public void LoadExists(int id)
        {
            // Per the remarks, a missing record throws here, so PostPropertySet is reached only
            // when the load succeeded.
            base.Load(new KeyInfo<int>(id));
                 
            PostPropertySet("", null);
        }

        /// <summary>
        /// Determines if a specific DepositSlipWIP record exists in the database.
        /// </summary>
        /// <param name="id">An Id to check.</param>
        /// <returns>True if a DepositSlipWIP record with the specified Id exists; otherwise, false.</returns>
        static public bool DoesExist(int id)
        {
            try
            {
                // Checks existence through Entity.DoesEntityExist with this type's DLO. Database
                // errors follow the same rethrow-or-handle rule as DeleteAll.
                return Entity.DoesEntityExist(new KeyInfo<int>(id), DepositSlipWIPDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
                DomainExceptionHandler.HandleException(ex);
            }

            return false;
        }

        /// <summary>
        /// Deletes every row matching the filter in one DLO call, under the same error rule as the
        /// other static helpers.
        /// </summary>
        static public void Delete(EntityFilter filter)
        {
            try
            {
                DepositSlipWIPDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
                DomainExceptionHandler.HandleException(ex);
            }
        }

        #endregion

        #endregion

        #region Event Handling

        /// <summary>
        /// Handlers are registered with the base class under typeof(DepositSlipWIP), so a
        /// subscriber hears saves for this entity type rather than for one instance.
        /// </summary>
        static public event SavedEventHandler DepositSlipWIPSaved
        {
            add { AddStaticSavedEventHandler(value, typeof(DepositSlipWIP)); }
            remove { RemoveStaticSavedEventHandler(value, typeof(DepositSlipWIP)); }
        }

        /// <summary>
        /// Same per-type registration as DepositSlipWIPSaved, but for deletions.
        /// </summary>
        static public event DeletedEventHandler DepositSlipWIPDeleted
        {
            add { AddStaticDeletedEventHandler(value, typeof(DepositSlipWIP)); }
            remove { RemoveStaticDeletedEventHandler(value, typeof(DepositSlipWIP)); }
        }
        #endregion

    }
}
