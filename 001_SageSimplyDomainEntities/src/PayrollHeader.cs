using System;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataAccess.EntityFilters;

using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Payroll flavour of ChequeHeader: narrows string properties to this table's column widths,
	/// binds to PayrollHeaderDLO and supplies the merge, load and lookup logic the base class
	/// expects from each concrete cheque type.
	/// </summary>
	public class PayrollHeader : ChequeHeader
    {
        #region Constants
        /// <summary>
        /// This constant represents the maximum length for field Source.
        /// </summary>
        public const int LENGTH_SOURCE = 20;
        /// <summary>
        /// This constant represents the maximum length for field Name.
        /// </summary>
        public const int LENGTH_NAME = 52;
        /// <summary>
        /// This constant represents the maximum length for field Address1.
        /// </summary>
        public const int LENGTH_ADDRESS1 = 75;
        /// <summary>
        /// This constant represents the maximum length for field Address2.
        /// </summary>
        public const int LENGTH_ADDRESS2 = 75;
        /// <summary>
        /// This constant represents the maximum length for field Address3.
        /// </summary>
        public const int LENGTH_ADDRESS3 = 75;
        /// <summary>
        /// This constant represents the maximum length for field Address4.
        /// </summary>
        public const int LENGTH_ADDRESS4 = 75;
        /// <summary>
        /// This constant represents the maximum length for field Address5.
        /// </summary>
        public const int LENGTH_ADDRESS5 = 75;
        /// <summary>
        /// This constant represents the maximum length for field Comment.
        /// </summary>
        public const int LENGTH_COMMENT = 75;
        /// <summary>
        /// This constant represents the maximum length for field User.
        /// </summary>
        public const int LENGTH_USER = 20;
        /// <summary>
        /// This constant represents the maximum length for field CreditCardName.
        /// </summary>
        public const int LENGTH_CREDIT_CARD_NAME = 13;
        /// <summary>
        /// This constant represents the maximum length for field ChequeNumber.
        /// </summary>
        public const int LENGTH_CHEQUE_NUMBER = 20;
        #endregion

        #region Constructor(s)
        /// <summary>
        /// Default constructor that takes no parameters.
        /// </summary>
        public PayrollHeader() : base()
        {
            // Every constructor sets the same merge rule, so a save reconciles uncommitted local
            // edits against the stored record through Merge.
            MergeRule = TableMergeRule.UncommittedChanges;
        }

        /// <summary>
        /// Used by the framework while trying to create an entity based
        /// on a prototype. Parameters required:
        /// 
        /// Parent - the parent of the entity to create
        /// parentPropertyName - the property name of the prototype.
        /// </summary>
        public PayrollHeader(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            MergeRule = TableMergeRule.UncommittedChanges;
        }

        /// <summary>
        /// Used by the framework while trying to create an entity based
        /// on a prototype. Parameters required:
        /// 
        /// Parent - the parent of the entity to create
        /// parentPropertyName - the property name of the prototype.
        /// dho - a properly set up dho.
        /// </summary>
        public PayrollHeader(ITracksChanges parent, string parentPropertyName, PayrollHeaderDHO dho)
            : base(parent, parentPropertyName)
        {
            // The DHO is installed before the merge rule is set so later setup works on the
            // supplied data holder rather than a freshly created one.
            SetDHO(dho);
            MergeRule = TableMergeRule.UncommittedChanges;
        }

        /// <summary>
        /// Initialize to the key values given.
        /// </summary>
        /// <param name="chequeID"> ChequeID </param>
        public PayrollHeader(int chequeID)
            : base()
        {
			// Only the key is set here; nothing is read from the database until Load is called.
			MyDHO.ChequeID = chequeID;
            MergeRule = TableMergeRule.UncommittedChanges;
        }

        #endregion

        #region Protected properties
        /// <summary>
        /// Property that is typed to the dho
        /// </summary>
        protected PayrollHeaderDHO MyDHO
        {
            [DebuggerStepThrough()]
            get { return (PayrollHeaderDHO)DHO; }
        }
        #endregion

        #region Public properties
        /// <summary>
        /// KeyInfo<T> property that returns the values for all key fields in
        /// this header table as a single object.
        /// </summary>
        public new KeyInfo<int> Key
        {
            // Hides the base Key with a typed one; the cast assumes this table's key is a single
            // int, ChequeID.
            [DebuggerStepThrough()]
            get { return (KeyInfo<int>)MyDHO.Key; }
        }
        #endregion

        #region Overrides
        protected override EntityDLO DLO
        {
            get { return PayrollHeaderDLO.Instance; }
        }

        /// <summary>
        /// Validates that Source does not exceed the max
        /// length of 20 characters.
        /// </summary>
        [ValidateStringLength(MaxLength=20)]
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

        /// <summary>
        /// Validates that Name does not exceed the max
        /// length of 52 characters.
        /// </summary>
        [ValidateStringLength(MaxLength=52)]
        public override string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
            }
        }

        /// <summary>
        /// Validates that Address1 does not exceed the max
        /// length of 75 characters.
        /// </summary>
        [ValidateStringLength(MaxLength=75)]
        public override string Address1
        {
            get
            {
                return base.Address1;
            }
            set
            {
                base.Address1 = value;
            }
        }

        /// <summary>
        /// Validates that Address2 does not exceed the max
        /// length of 75 characters.
        /// </summary>
        [ValidateStringLength(MaxLength=75)]
        public override string Address2
        {
            get
            {
                return base.Address2;
            }
            set
            {
                base.Address2 = value;
            }
        }

        /// <summary>
        /// Validates that Address3 does not exceed the max
        /// length of 75 characters.
        /// </summary>
        [ValidateStringLength(MaxLength=75)]
        public override string Address3
        {
            get
            {
                return base.Address3;
            }
            set
            {
                base.Address3 = value;
            }
        }

        /// <summary>
        /// Validates that Address4 does not exceed the max
        /// length of 75 characters.
        /// </summary>
        [ValidateStringLength(MaxLength=75)]
        public override string Address4
        {
            get
            {
                return base.Address4;
            }
            set
            {
                base.Address4 = value;
            }
        }

        /// <summary>
        /// Validates that Address5 does not exceed the max
        /// length of 75 characters.
        /// </summary>
        [ValidateStringLength(MaxLength=75)]
        public override string Address5
        {
            get
            {
                return base.Address5;
            }
            set
            {
                base.Address5 = value;
            }
        }

        /// <summary>
        /// Validates that Comment does not exceed the max
        /// length of 75 characters.
        /// </summary>
        [ValidateStringLength(MaxLength=75)]
        public override string Comment
        {
            get
            {
                return base.Comment;
            }
            set
            {
                base.Comment = value;
            }
        }

        /// <summary>
        /// Validates that User does not exceed the max
        /// length of 20 characters.
        /// </summary>
        [ValidateStringLength(MaxLength=20)]
        public override string User
        {
            get
            {
                return base.User;
            }
            set
            {
                base.User = value;
            }
        }

        /// <summary>
        /// Validates that CreditCardName does not exceed the max
        /// length of 13 characters.
        /// </summary>
        [ValidateStringLength(MaxLength=13)]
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

        /// <summary>
        /// Validates that ChequeNumber does not exceed the max
        /// length of 20 characters.
        /// </summary>
        [ValidateStringLength(MaxLength=20)]
        public override string ChequeNumber
        {
            get
            {
                return base.ChequeNumber;
            }
            set
            {
                base.ChequeNumber = value;
            }
        }

        /// <summary>
        /// Number allocation goes through the payroll DLO on the shared global operation, so it
        /// takes part in any transaction that is open.
        /// </summary>
        public override int LockNextPID()
        {
            return PayrollHeaderDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Unlike LockNextPID, this only reads the next number without reserving it.
        /// </summary>
        public override int GetNextPID()
        {
            return PayrollHeaderDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override bool IsStatusChanged()
        {
            return PayrollHeaderDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }
        #endregion

        #region Must implement for concrete DEs
        /// <summary>
        /// Used by the framework - do not call
        /// </summary>
        public override SimplyEntity CreateInstance()
        {
            return new PayrollHeader();
        }

        /// <summary>
        /// Factory method to create DHO
        /// </summary>
        protected override EntityDHO CreateDHO()
        {
            return new PayrollHeaderDHO();
        }

        /// <summary>
        /// Loads the data entity from the current connection into memory.
        /// Uses the primary key value as the basis for the load, populating the
        /// Key property of the current MainDHO
        /// Returns: true if successful and false if no records were found
        /// Pre:
        /// Post:
        /// Parameters: None
        /// Return value: bool
        /// Exceptions: Throws Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException 
        /// if the operation fails.
        /// 
        /// </summary>
        public override bool Load()
        {
            // Loads by the ChequeID already set on the DHO, for instance through the int
            // constructor.
            bool returnVal = Load(MyDHO.ChequeID);
            // Property-set notifications run only after a successful load, so a miss leaves
            // listeners untouched.
            if(returnVal) PostPropertySet("",null);
            return returnVal;
        }

        /// <summary>
        /// Loads this entity and all it's children.  The return value represents
        /// if the entity was loaded.  True if it was loaded, false if not.  This method
        /// will set ModifiedState to Unchanged, regardless of what it was set to before
        /// this method was called.
        /// </summary>
        /// <param name="chequeID">ChequeID</param>
        public bool LoadWithChildren(int chequeID)
        {
            return LoadWithChildren(new KeyInfo<int>(chequeID));
        }

        /// <summary>
        /// Reject changes on a concrete entity
        /// </summary>
        public override void RejectChanges()
        {
            base.RejectChanges();
        }

        /// <summary>
        /// Reset the entity to look unsaved.
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();
            // Clearing the key makes the next save insert a new record rather than update the old
            // one.
            MyDHO.ChequeID = 0;
        }

        /// <summary>
        /// Merge PayrollHeader with data on disk.  Throws MergePropertyException
        /// if the data entity can't be merged because of incompatible changes.
        /// </summary>
        /// <param name="fromDisk">Data object that we are merging with.</param>
        /// <param name="throwIfMergeRequired">Throw an exception if merging is required.</param>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // Merge only accepts another PayrollHeader; any other type, including null, fails at
            // once with a MergePropertyException naming no field.
            PayrollHeader entityFromDisk = fromDisk as PayrollHeader;
            if(entityFromDisk == null)
                throw new MergePropertyException("PayrollHeader", "none", this, null);

            bool hasOriginal;
            object original;

            // Each field below uses the same three-way rule. The original value is what this
            // entity last read, or the current value when no original was recorded. If disk still
            // matches that original, local edits win and nothing is copied. If disk differs and
            // the field was edited locally to something other than the disk value, the change
            // conflicts and an exception is thrown. Otherwise the disk value is taken.
            hasOriginal = GetOriginalFieldValue("ChequeID", out original);
            if(!hasOriginal)
                original = ChequeID;
            // Comparison goes through object.Equals on boxed values, so value types such as ids,
            // flags and amounts compare by value rather than by reference.
            if(!object.Equals(original, entityFromDisk.ChequeID))
            {
                // Example: original Name "A", local edit "B", disk "C" throws; local "A"
                // (unedited), disk "C" copies "C"; local "C", disk "C" copies without conflict.
                if(hasOriginal && !object.Equals(ChequeID, entityFromDisk.ChequeID))
                    throw new MergePropertyException("PayrollHeader", "ChequeID", ChequeID, entityFromDisk.ChequeID);
                ChequeID = entityFromDisk.ChequeID;
            }


            hasOriginal = GetOriginalFieldValue("LedgerID", out original);
            if(!hasOriginal)
                original = LedgerID;
            if(!object.Equals(original, entityFromDisk.LedgerID))
            {
                if(hasOriginal && !object.Equals(LedgerID, entityFromDisk.LedgerID))
                    throw new MergePropertyException("PayrollHeader", "LedgerID", LedgerID, entityFromDisk.LedgerID);
                LedgerID = entityFromDisk.LedgerID;
            }


            hasOriginal = GetOriginalFieldValue("PaymentType", out original);
            if(!hasOriginal)
                original = PaymentType;
            if(!object.Equals(original, entityFromDisk.PaymentType))
            {
                if(hasOriginal && !object.Equals(PaymentType, entityFromDisk.PaymentType))
                    throw new MergePropertyException("PayrollHeader", "PaymentType", PaymentType, entityFromDisk.PaymentType);
                PaymentType = entityFromDisk.PaymentType;
            }


            hasOriginal = GetOriginalFieldValue("Date", out original);
            if(!hasOriginal)
                original = Date;
            if(!object.Equals(original, entityFromDisk.Date))
            {
                if(hasOriginal && !object.Equals(Date, entityFromDisk.Date))
                    throw new MergePropertyException("PayrollHeader", "Date", Date, entityFromDisk.Date);
                Date = entityFromDisk.Date;
            }


            hasOriginal = GetOriginalFieldValue("Source", out original);
            if(!hasOriginal)
                original = Source;
            if(!object.Equals(original, entityFromDisk.Source))
            {
                if(hasOriginal && !object.Equals(Source, entityFromDisk.Source))
                    throw new MergePropertyException("PayrollHeader", "Source", Source, entityFromDisk.Source);
                Source = entityFromDisk.Source;
            }


            hasOriginal = GetOriginalFieldValue("Name", out original);
            if(!hasOriginal)
                original = Name;
            if(!object.Equals(original, entityFromDisk.Name))
            {
                if(hasOriginal && !object.Equals(Name, entityFromDisk.Name))
                    throw new MergePropertyException("PayrollHeader", "Name", Name, entityFromDisk.Name);
                Name = entityFromDisk.Name;
            }


            hasOriginal = GetOriginalFieldValue("Address1", out original);
            if(!hasOriginal)
                original = Address1;
            if(!object.Equals(original, entityFromDisk.Address1))
            {
                if(hasOriginal && !object.Equals(Address1, entityFromDisk.Address1))
                    throw new MergePropertyException("PayrollHeader", "Address1", Address1, entityFromDisk.Address1);
                Address1 = entityFromDisk.Address1;
            }


            hasOriginal = GetOriginalFieldValue("Address2", out original);
            if(!hasOriginal)
                original = Address2;
            if(!object.Equals(original, entityFromDisk.Address2))
            {
                if(hasOriginal && !object.Equals(Address2, entityFromDisk.Address2))
                    throw new MergePropertyException("PayrollHeader", "Address2", Address2, entityFromDisk.Address2);
                Address2 = entityFromDisk.Address2;
            }


            hasOriginal = GetOriginalFieldValue("Address3", out original);
            if(!hasOriginal)
                original = Address3;
            if(!object.Equals(original, entityFromDisk.Address3))
            {
                if(hasOriginal && !object.Equals(Address3, entityFromDisk.Address3))
                    throw new MergePropertyException("PayrollHeader", "Address3", Address3, entityFromDisk.Address3);
                Address3 = entityFromDisk.Address3;
            }


            hasOriginal = GetOriginalFieldValue("Address4", out original);
            if(!hasOriginal)
                original = Address4;
            if(!object.Equals(original, entityFromDisk.Address4))
            {
                if(hasOriginal && !object.Equals(Address4, entityFromDisk.Address4))
                    throw new MergePropertyException("PayrollHeader", "Address4", Address4, entityFromDisk.Address4);
                Address4 = entityFromDisk.Address4;
            }


            hasOriginal = GetOriginalFieldValue("Address5", out original);
            if(!hasOriginal)
                original = Address5;
            if(!object.Equals(original, entityFromDisk.Address5))
            {
                if(hasOriginal && !object.Equals(Address5, entityFromDisk.Address5))
                    throw new MergePropertyException("PayrollHeader", "Address5", Address5, entityFromDisk.Address5);
                Address5 = entityFromDisk.Address5;
            }


            hasOriginal = GetOriginalFieldValue("Comment", out original);
            if(!hasOriginal)
                original = Comment;
            if(!object.Equals(original, entityFromDisk.Comment))
            {
                if(hasOriginal && !object.Equals(Comment, entityFromDisk.Comment))
                    throw new MergePropertyException("PayrollHeader", "Comment", Comment, entityFromDisk.Comment);
                Comment = entityFromDisk.Comment;
            }


            hasOriginal = GetOriginalFieldValue("BankAcct", out original);
            if(!hasOriginal)
                original = BankAcct;
            if(!object.Equals(original, entityFromDisk.BankAcct))
            {
                if(hasOriginal && !object.Equals(BankAcct, entityFromDisk.BankAcct))
                    throw new MergePropertyException("PayrollHeader", "BankAcct", BankAcct, entityFromDisk.BankAcct);
                BankAcct = entityFromDisk.BankAcct;
            }


            hasOriginal = GetOriginalFieldValue("CurrencyID", out original);
            if(!hasOriginal)
                original = CurrencyID;
            if(!object.Equals(original, entityFromDisk.CurrencyID))
            {
                if(hasOriginal && !object.Equals(CurrencyID, entityFromDisk.CurrencyID))
                    throw new MergePropertyException("PayrollHeader", "CurrencyID", CurrencyID, entityFromDisk.CurrencyID);
                CurrencyID = entityFromDisk.CurrencyID;
            }


            hasOriginal = GetOriginalFieldValue("Amount", out original);
            if(!hasOriginal)
                original = Amount;
            if(!object.Equals(original, entityFromDisk.Amount))
            {
                if(hasOriginal && !object.Equals(Amount, entityFromDisk.Amount))
                    throw new MergePropertyException("PayrollHeader", "Amount", Amount, entityFromDisk.Amount);
                Amount = entityFromDisk.Amount;
            }


            hasOriginal = GetOriginalFieldValue("AmountHome", out original);
            if(!hasOriginal)
                original = AmountHome;
            if(!object.Equals(original, entityFromDisk.AmountHome))
            {
                if(hasOriginal && !object.Equals(AmountHome, entityFromDisk.AmountHome))
                    throw new MergePropertyException("PayrollHeader", "AmountHome", AmountHome, entityFromDisk.AmountHome);
                AmountHome = entityFromDisk.AmountHome;
            }


            hasOriginal = GetOriginalFieldValue("IsPrinted", out original);
            if(!hasOriginal)
                original = IsPrinted;
            if(!object.Equals(original, entityFromDisk.IsPrinted))
            {
                if(hasOriginal && !object.Equals(IsPrinted, entityFromDisk.IsPrinted))
                    throw new MergePropertyException("PayrollHeader", "IsPrinted", IsPrinted, entityFromDisk.IsPrinted);
                IsPrinted = entityFromDisk.IsPrinted;
            }


            hasOriginal = GetOriginalFieldValue("IsEmailed", out original);
            if(!hasOriginal)
                original = IsEmailed;
            if(!object.Equals(original, entityFromDisk.IsEmailed))
            {
                if(hasOriginal && !object.Equals(IsEmailed, entityFromDisk.IsEmailed))
                    throw new MergePropertyException("PayrollHeader", "IsEmailed", IsEmailed, entityFromDisk.IsEmailed);
                IsEmailed = entityFromDisk.IsEmailed;
            }


            hasOriginal = GetOriginalFieldValue("IsReversed", out original);
            if(!hasOriginal)
                original = IsReversed;
            if(!object.Equals(original, entityFromDisk.IsReversed))
            {
                if(hasOriginal && !object.Equals(IsReversed, entityFromDisk.IsReversed))
                    throw new MergePropertyException("PayrollHeader", "IsReversed", IsReversed, entityFromDisk.IsReversed);
                IsReversed = entityFromDisk.IsReversed;
            }


            hasOriginal = GetOriginalFieldValue("User", out original);
            if(!hasOriginal)
                original = User;
            if(!object.Equals(original, entityFromDisk.User))
            {
                if(hasOriginal && !object.Equals(User, entityFromDisk.User))
                    throw new MergePropertyException("PayrollHeader", "User", User, entityFromDisk.User);
                User = entityFromDisk.User;
            }


            hasOriginal = GetOriginalFieldValue("Printed1", out original);
            if(!hasOriginal)
                original = Printed1;
            if(!object.Equals(original, entityFromDisk.Printed1))
            {
                if(hasOriginal && !object.Equals(Printed1, entityFromDisk.Printed1))
                    throw new MergePropertyException("PayrollHeader", "Printed1", Printed1, entityFromDisk.Printed1);
                Printed1 = entityFromDisk.Printed1;
            }


            hasOriginal = GetOriginalFieldValue("IsEntered", out original);
            if(!hasOriginal)
                original = IsEntered;
            if(!object.Equals(original, entityFromDisk.IsEntered))
            {
                if(hasOriginal && !object.Equals(IsEntered, entityFromDisk.IsEntered))
                    throw new MergePropertyException("PayrollHeader", "IsEntered", IsEntered, entityFromDisk.IsEntered);
                IsEntered = entityFromDisk.IsEntered;
            }


            hasOriginal = GetOriginalFieldValue("JourEntID", out original);
            if(!hasOriginal)
                original = JourEntID;
            if(!object.Equals(original, entityFromDisk.JourEntID))
            {
                if(hasOriginal && !object.Equals(JourEntID, entityFromDisk.JourEntID))
                    throw new MergePropertyException("PayrollHeader", "JourEntID", JourEntID, entityFromDisk.JourEntID);
                JourEntID = entityFromDisk.JourEntID;
            }


            hasOriginal = GetOriginalFieldValue("BankDptID", out original);
            if(!hasOriginal)
                original = BankDptID;
            if(!object.Equals(original, entityFromDisk.BankDptID))
            {
                if(hasOriginal && !object.Equals(BankDptID, entityFromDisk.BankDptID))
                    throw new MergePropertyException("PayrollHeader", "BankDptID", BankDptID, entityFromDisk.BankDptID);
                BankDptID = entityFromDisk.BankDptID;
            }


            hasOriginal = GetOriginalFieldValue("ExchRate", out original);
            if(!hasOriginal)
                original = ExchRate;
            if(!object.Equals(original, entityFromDisk.ExchRate))
            {
                if(hasOriginal && !object.Equals(ExchRate, entityFromDisk.ExchRate))
                    throw new MergePropertyException("PayrollHeader", "ExchRate", ExchRate, entityFromDisk.ExchRate);
                ExchRate = entityFromDisk.ExchRate;
            }


            hasOriginal = GetOriginalFieldValue("PaidType", out original);
            if(!hasOriginal)
                original = PaidType;
            if(!object.Equals(original, entityFromDisk.PaidType))
            {
                if(hasOriginal && !object.Equals(PaidType, entityFromDisk.PaidType))
                    throw new MergePropertyException("PayrollHeader", "PaidType", PaidType, entityFromDisk.PaidType);
                PaidType = entityFromDisk.PaidType;
            }


            hasOriginal = GetOriginalFieldValue("CreditCardName", out original);
            if(!hasOriginal)
                original = CreditCardName;
            if(!object.Equals(original, entityFromDisk.CreditCardName))
            {
                if(hasOriginal && !object.Equals(CreditCardName, entityFromDisk.CreditCardName))
                    throw new MergePropertyException("PayrollHeader", "CreditCardName", CreditCardName, entityFromDisk.CreditCardName);
                CreditCardName = entityFromDisk.CreditCardName;
            }


            hasOriginal = GetOriginalFieldValue("IsForDeposit", out original);
            if(!hasOriginal)
                original = IsForDeposit;
            if(!object.Equals(original, entityFromDisk.IsForDeposit))
            {
                if(hasOriginal && !object.Equals(IsForDeposit, entityFromDisk.IsForDeposit))
                    throw new MergePropertyException("PayrollHeader", "IsForDeposit", IsForDeposit, entityFromDisk.IsForDeposit);
                IsForDeposit = entityFromDisk.IsForDeposit;
            }


            hasOriginal = GetOriginalFieldValue("Deposited", out original);
            if(!hasOriginal)
                original = Deposited;
            if(!object.Equals(original, entityFromDisk.Deposited))
            {
                if(hasOriginal && !object.Equals(Deposited, entityFromDisk.Deposited))
                    throw new MergePropertyException("PayrollHeader", "Deposited", Deposited, entityFromDisk.Deposited);
                Deposited = entityFromDisk.Deposited;
            }


            // Version is merged like any other field, so a disk-side version bump is adopted
            // whenever the local copy has not edited Version itself.
            hasOriginal = GetOriginalFieldValue("Version", out original);
            if(!hasOriginal)
                original = Version;
            if(!object.Equals(original, entityFromDisk.Version))
            {
                if(hasOriginal && !object.Equals(Version, entityFromDisk.Version))
                    throw new MergePropertyException("PayrollHeader", "Version", Version, entityFromDisk.Version);
                Version = entityFromDisk.Version;
            }


            hasOriginal = GetOriginalFieldValue("IsReversal", out original);
            if(!hasOriginal)
                original = IsReversal;
            if(!object.Equals(original, entityFromDisk.IsReversal))
            {
                if(hasOriginal && !object.Equals(IsReversal, entityFromDisk.IsReversal))
                    throw new MergePropertyException("PayrollHeader", "IsReversal", IsReversal, entityFromDisk.IsReversal);
                IsReversal = entityFromDisk.IsReversal;
            }


            hasOriginal = GetOriginalFieldValue("JournalType", out original);
            if(!hasOriginal)
                original = JournalType;
            if(!object.Equals(original, entityFromDisk.JournalType))
            {
                if(hasOriginal && !object.Equals(JournalType, entityFromDisk.JournalType))
                    throw new MergePropertyException("PayrollHeader", "JournalType", JournalType, entityFromDisk.JournalType);
                JournalType = entityFromDisk.JournalType;
            }


            hasOriginal = GetOriginalFieldValue("IsInvReversed", out original);
            if(!hasOriginal)
                original = IsInvReversed;
            if(!object.Equals(original, entityFromDisk.IsInvReversed))
            {
                if(hasOriginal && !object.Equals(IsInvReversed, entityFromDisk.IsInvReversed))
                    throw new MergePropertyException("PayrollHeader", "IsInvReversed", IsInvReversed, entityFromDisk.IsInvReversed);
                IsInvReversed = entityFromDisk.IsInvReversed;
            }


            hasOriginal = GetOriginalFieldValue("ChequeNumber", out original);
            if(!hasOriginal)
                original = ChequeNumber;
            if(!object.Equals(original, entityFromDisk.ChequeNumber))
            {
                if(hasOriginal && !object.Equals(ChequeNumber, entityFromDisk.ChequeNumber))
                    throw new MergePropertyException("PayrollHeader", "ChequeNumber", ChequeNumber, entityFromDisk.ChequeNumber);
                ChequeNumber = entityFromDisk.ChequeNumber;
            }


            hasOriginal = GetOriginalFieldValue("IsDSlipProcessed", out original);
            if(!hasOriginal)
                original = IsDSlipProcessed;
            if(!object.Equals(original, entityFromDisk.IsDSlipProcessed))
            {
                if(hasOriginal && !object.Equals(IsDSlipProcessed, entityFromDisk.IsDSlipProcessed))
                    throw new MergePropertyException("PayrollHeader", "IsDSlipProcessed", IsDSlipProcessed, entityFromDisk.IsDSlipProcessed);
                IsDSlipProcessed = entityFromDisk.IsDSlipProcessed;
            }


            hasOriginal = GetOriginalFieldValue("DSlipID", out original);
            if(!hasOriginal)
                original = DSlipID;
            if(!object.Equals(original, entityFromDisk.DSlipID))
            {
                if(hasOriginal && !object.Equals(DSlipID, entityFromDisk.DSlipID))
                    throw new MergePropertyException("PayrollHeader", "DSlipID", DSlipID, entityFromDisk.DSlipID);
                DSlipID = entityFromDisk.DSlipID;
            }


            hasOriginal = GetOriginalFieldValue("IsSalOrder", out original);
            if(!hasOriginal)
                original = IsSalOrder;
            if(!object.Equals(original, entityFromDisk.IsSalOrder))
            {
                if(hasOriginal && !object.Equals(IsSalOrder, entityFromDisk.IsSalOrder))
                    throw new MergePropertyException("PayrollHeader", "IsSalOrder", IsSalOrder, entityFromDisk.IsSalOrder);
                IsSalOrder = entityFromDisk.IsSalOrder;
            }


            hasOriginal = GetOriginalFieldValue("UseClicRev", out original);
            if(!hasOriginal)
                original = UseClicRev;
            if(!object.Equals(original, entityFromDisk.UseClicRev))
            {
                if(hasOriginal && !object.Equals(UseClicRev, entityFromDisk.UseClicRev))
                    throw new MergePropertyException("PayrollHeader", "UseClicRev", UseClicRev, entityFromDisk.UseClicRev);
                UseClicRev = entityFromDisk.UseClicRev;
            }


            hasOriginal = GetOriginalFieldValue("RemovedFromBatchPrinting", out original);
            if(!hasOriginal)
                original = RemovedFromBatchPrinting;
            if(!object.Equals(original, entityFromDisk.RemovedFromBatchPrinting))
            {
                if(hasOriginal && !object.Equals(RemovedFromBatchPrinting, entityFromDisk.RemovedFromBatchPrinting))
                    throw new MergePropertyException("PayrollHeader", "RemovedFromBatchPrinting", RemovedFromBatchPrinting, entityFromDisk.RemovedFromBatchPrinting);
                RemovedFromBatchPrinting = entityFromDisk.RemovedFromBatchPrinting;
            }


            // Runs after every column has been reconciled so the base class sees the merged
            // values; the throwIfMergeRequired flag is only passed on here and is not consulted by
            // the per-field checks above.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        protected override Entity NewBasedOnCurrent()
        {
            PayrollHeader entity = new PayrollHeader();
            // Builds a fresh instance from the stored record with the same key, ignoring any
            // unsaved edits on this one.
            entity.LoadByKey(DHO.Key);
            return entity; 
        }

        private void LoadByKey(KeyInfoBase keyInfo)
        {
            Load(keyInfo);
        }
        #endregion


        #region DLO convenience methods
        /// <summary>
        /// Deletes all records in the database for the data entity.
        /// </summary>
        /// <returns> The number of deleted records </returns>
        /// <pre> </pre>
        /// <post> </post>
        /// <parameters> </parameters>
        /// <return_value> int  </return_value>
        /// <exceptions> DatabaseException 
        /// if the operation fails.  </exceptions>
        public static int DeleteAll()
        {
            int intretval = 0;
            try 
            {
                intretval = PayrollHeaderDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            } 
            catch(DatabaseException dex)
            {
                // Inside a transaction the database error is rethrown so the caller can roll back;
                // outside one it goes to the domain handler and the method returns its default
                // result.
                if(SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(dex);
            }
            // Returns 0 when the error was handled rather than rethrown.
            return intretval;
        }

        /// <summary>
        /// Constant-time version of Count, using the smallest number of
        /// fields and filters, that is guaranteed to count all records in
        /// the database for the data entity.  Used to make sure the database
        /// is empty.
        /// </summary>
        /// <returns> The number of records </returns>
        /// <pre> </pre>
        /// <post> </post>
        /// <parameters> </parameters>
        /// <return_value> int  </return_value>
        /// <exceptions> DatabaseException 
        /// if the operation fails.  </exceptions>
        public static long CountAll()
        {
            long longretval = 0;
            try 
            {
                // Returns long because a table may hold more rows than int allows.
                longretval = PayrollHeaderDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            } 
            catch(DatabaseException dex)
            {
                if(SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(dex);
            }
            return longretval;
        }
        #endregion // DLO convenience methods
        #region DLO convenience methods
        /// <summary>
        /// Represents whether this data entity has any instances in the database.
        /// </summary>
        /// <returns> true or false</returns>
        /// <pre> </pre>
        /// <post> </post>
        /// <parameters> </parameters>
        /// <return_value> bool  </return_value>
        /// <exceptions> DatabaseException 
        /// if the operation fails.</exceptions>
        public static bool DoesAnyExist()
        {
            bool retVal = false;
            try 
            {
                retVal = PayrollHeaderDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            } 
            catch(DatabaseException dex)
            {
                if(SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(dex);
            }
            // False is returned both when no rows exist and when a database error was handled
            // outside a transaction.
            return retVal;
        }

        /// <summary>
        /// Delete this data entity.
        /// </summary>
        /// <returns> None </returns>
        /// <pre> </pre>
        /// <post> </post>
        /// <parameters> chequeID</parameters>
        /// <return_value> void  </return_value>
        /// <exceptions> DatabaseException 
        /// if the operation fails.</exceptions>
        public static void Delete(int chequeID)
        {
            try 
            {
                // Deleting a ChequeID that does not exist is passed to the DLO as is; this method
                // adds no check.
                PayrollHeaderDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<int>(chequeID)}, ConnectionManager.Instance.GlobalOperation);
            } 
            catch(DatabaseException dex)
            {
                if(SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(dex);
            }
        }

        #endregion // DLO convenience methods

        #region LoadExists convenience methods
        /// <summary>
        /// Loads the data entity from the current connection into memory.
        /// Uses the primary key value as the basis for the load.
        /// True if data object is loaded, false otherwise.
        /// Pre: The Key property of the dho must be set up and the dho
        /// must not have any changes.
        /// Post: This instance of the dho will be loaded with the record from
        /// disk that matches the values of the key.
        /// Parameters: chequeID
        /// Return value: bool
        /// Exceptions: Throws Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException 
        /// if the operation fails.
        /// </summary>
        public bool Load(int chequeID) 
        {
            // Unlike LoadExists, TryLoad reports a missing record by returning false.
            bool toRet = TryLoad(new KeyInfo<int>(chequeID));
            if(toRet) PostPropertySet("",null);
            return toRet;
        }
        #endregion // LoadExists convenience methods
        #region LoadExists convenience methods
        /// <summary>
        /// Loads the data entity from the current connection into memory.
        /// Uses the primary key value as the basis for the load.
        /// Pre: The Key property of the dho must be set up and the dho
        /// must not have any changes.
        /// Post: This instance of the dho will be loaded with the record from
        /// disk that matches the values of the key.
        /// Parameters: chequeID
        /// Return value: None
        /// Exceptions: Throws Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException 
        /// if the operation fails.
        /// </summary>
        public void LoadExists(int chequeID) 
        {
            // Expects the record to exist; a missing key is left to the base Load to report.
            base.Load(new KeyInfo<int>(chequeID));
            // Notifications are raised unconditionally because this path returns only after the
            // base Load.
            PostPropertySet("",null);
        }
        #endregion // LoadExists convenience methods
        #region Existence convenience method
        /// <summary>
        /// Check to see if a cotnained data entity exists in the database, by
        /// key (using the same connection the data entity used to try to
        /// load itself).
        /// Pre: All necessary fields in the key are set.
        /// Post: true returned if exists; false returned if not.
        /// Parameters: chequeID
        /// Return value: bool
        /// Exceptions: Throws Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException 
        /// if the operation fails.
        /// </summary>
        public static bool DoesExist(int chequeID)
        {
            bool boolretval = false;
            try 
            {
                // Uses the global operation connection, so uncommitted rows in the current
                // transaction are visible to the check.
                boolretval = (Entity.DoesEntityExist(new KeyInfo<int>(chequeID), PayrollHeaderDLO.Instance, ConnectionManager.Instance.GlobalOperation));
            } 
            catch(DatabaseException dex)
            {
                if(SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(dex);
            }
            return boolretval;
        }


        /// <summary>
        /// Deletes the records in the database that match the filter
        /// </summary>
        /// <param name="filter">The filter defining further criteria</param>
        public static void Delete(EntityFilter filter)
        {
            try 
            {
                // The filter decides which rows go; a filter that matches everything deletes the
                // whole table.
                PayrollHeaderDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            } 
            catch(DatabaseException dex)
            {
                if(SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(dex);
            }
        }
        #endregion // Existence convenience method    
        #region Static event handlers
        public static event SavedEventHandler PayrollHeaderSaved
        {
            add
            {
                // Handlers are held statically per type, so they fire for every PayrollHeader
                // saved and stay registered until removed.
                Entity.AddStaticSavedEventHandler(value, typeof(PayrollHeader));
            }
            remove
            {
                Entity.RemoveStaticSavedEventHandler(value, typeof(PayrollHeader));
            }
        }
        public static event DeletedEventHandler PayrollHeaderDeleted
        {
            add
            {
                Entity.AddStaticDeletedEventHandler(value, typeof(PayrollHeader));
            }
            remove
            {
                Entity.RemoveStaticDeletedEventHandler(value, typeof(PayrollHeader));
            }
        }
        #endregion

        #region Housekeeping Methods
		/// <summary>
		/// Looks for an existing payroll cheque whose date, source, payee, address lines, comment,
		/// ledger, currency, amounts, bank account and department all match the given cheque.
		/// </summary>
		protected override bool FindSameCheque(ChequeHeader chequeToFind)
        {
            // setup main filter
            PayrollHeaderList payrollHeaders = new PayrollHeaderList();
            // Amounts and the bank account are passed as their raw values (Amount, AcctNumAsID)
            // because the filter compares primitive columns.
            payrollHeaders.Load(new SamePayrollChequeHeaderFilter(chequeToFind.Date, chequeToFind.Source, chequeToFind.Name, chequeToFind.Address1, chequeToFind.Address2, chequeToFind.Address3, chequeToFind.Address4, chequeToFind.Address5, chequeToFind.Comment, chequeToFind.LedgerID, chequeToFind.CurrencyID, chequeToFind.AmountUsed.Amount, chequeToFind.AmountHome.Amount, chequeToFind.BankAccountNumber.AcctNumAsID, chequeToFind.BankDepartmentID));

            // if there are any in disk, copy to this cheque into this change.
            if(payrollHeaders.Count > 0)
            {
                // The DHO is cloned so this entity does not share state with the list's record;
                // afterwards this entity carries the found record's data and key.
                DHO = (PayrollHeaderDHO)payrollHeaders[0].DHO.Clone();
                // True tells the caller this entity now represents a cheque already on disk.
                return true;
            }
            // No cheques found
            return false;
        }
		#endregion
    }
}
