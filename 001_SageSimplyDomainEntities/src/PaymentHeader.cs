/*
 * Holds one payment cheque header as an entity: its column values live in a PaymentHeaderDHO, and
 * its own data-access calls go through the PaymentHeaderDLO singleton on
 * ConnectionManager.Instance.GlobalOperation. Instance members load a row by its integer ChequeID,
 * clear the key when the entity is re-added, merge with a copy re-read from disk after a version
 * conflict, and look for an existing identical cheque. Static members count rows, test whether
 * rows exist, delete rows, and register Saved and Deleted handlers for the type. The string
 * properties are overridden only to attach length limits from the LENGTH_ constants. Merge applies
 * one three-way rule to a fixed list of columns and then calls PerformSpecialMerging. Every static
 * database call rethrows a DatabaseException inside a transaction and otherwise passes it to
 * DomainExceptionHandler.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataAccess.EntityFilters;

using Sage.Simply.Domain.Entities.Collections;

using Simply.Domain.Utility;


namespace Sage.Simply.Domain.Entities
{
	///<summary>
	///The PaymentHeader entity.  
	///</summary>
    public class PaymentHeader : APARChequeHeader
	{
		#region Constants

		/// <summary>
		/// Each constant is the MaxLength of the ValidateStringLength attribute on the string
		/// property with the matching name further down. Changing a value changes the length that
		/// property accepts. For example, Name allows 52 characters and CreditCardName allows 13.
		/// </summary>
		public const int LENGTH_SOURCE = 20;
		public const int LENGTH_NAME = 52;
		public const int LENGTH_ADDRESS1 = 75;
		public const int LENGTH_ADDRESS2 = 75;
		public const int LENGTH_ADDRESS3 = 75;
		public const int LENGTH_ADDRESS4 = 75;
		public const int LENGTH_ADDRESS5 = 75;
		public const int LENGTH_COMMENT = 75;
		public const int LENGTH_USER = 20;
		public const int LENGTH_CREDIT_CARD_NAME = 13;
		public const int LENGTH_CHEQUE_NUMBER = 20;

		#endregion

		#region Constructors

		/// <summary>
		///The default constructor.
		/// </summary>
		public PaymentHeader()
		{
			// All four constructors set AllColumns, so the merge rule is the same whichever one
			// builds the entity. A new constructor should set it as well.
			this.MergeRule = TableMergeRule.AllColumns;
		}

		/// <summary>
		/// Constructor for internal use.
		/// </summary>
		public PaymentHeader(ITracksChanges parent, string parentPropertyName)
			:base(parent, parentPropertyName)
		{
			this.MergeRule = TableMergeRule.AllColumns;
		}

		/// <summary>
		/// Constructor for internal use.
		/// </summary>
        public PaymentHeader(ITracksChanges parent, string parentPropertyName, PaymentHeaderDHO dho)
			:base(parent, parentPropertyName)
		{
			// The entity takes the caller's DHO instead of creating its own. Because the parameter
			// is typed PaymentHeaderDHO, the cast in MyDHO holds for this instance.
			this.SetDHO(dho);  
			this.MergeRule = TableMergeRule.AllColumns;
		}

		/// <summary>
		///Convenience constructor that sets the ChequeID key of the entity.
		/// </summary>
		public PaymentHeader(int chequeID)
		{
            // MyDHO reads DHO, so DHO must already hold a PaymentHeaderDHO when this body runs, or
            // the cast or the member access throws. Only the key is set here; the other columns
            // keep the DHO's defaults until Load() reads the row.
            this.MyDHO.ChequeID = chequeID;
			this.MergeRule = TableMergeRule.AllColumns;
		}

		#endregion

		#region Standard Properties

        /// <summary>
        /// This hides the base MyDHO with a typed view of the same DHO. The cast throws
        /// InvalidCastException if DHO holds any other DHO type.
        /// </summary>
        protected new PaymentHeaderDHO MyDHO { get { return (PaymentHeaderDHO)DHO; } }

        /// <summary>
        /// The key is a single int, the ChequeID. That is the same KeyInfo&lt;int&gt; form that
        /// Load(int), Delete(int), DoesExist and LoadWithChildren build from a ChequeID.
        /// </summary>
        new public KeyInfo<int> Key { get { return (KeyInfo<int>)MyDHO.Key; } }

		#endregion

		#region Custom Properties

        /// <summary>
        /// This points inherited data access at the PaymentHeaderDLO singleton, the same instance
        /// the static members below call directly.
        /// </summary>
        protected override EntityDLO DLO
        { 
            get { return PaymentHeaderDLO.Instance; }      
        }


        /// <summary>
        /// These overrides only pass the value through to the base property; they exist to attach
        /// the validation attribute. For example, a Source of 21 characters is over the MaxLength
        /// of 20 declared here.
        /// </summary>
        [ValidateStringLength(MaxLength = PaymentHeader.LENGTH_SOURCE)]
        public override string Source
        {
            get { return base.Source; }
            set { base.Source = value; }
        }
        [ValidateStringLength(MaxLength = PaymentHeader.LENGTH_NAME)]
        public override string Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }
        [ValidateStringLength(MaxLength = PaymentHeader.LENGTH_ADDRESS1)]
        public override string Address1
        {
            get { return base.Address1; }
            set { base.Address1 = value; }
        }
        [ValidateStringLength(MaxLength = PaymentHeader.LENGTH_ADDRESS2)]
        public override string Address2
        {
            get { return base.Address2; }
            set { base.Address2 = value; }
        }
        [ValidateStringLength(MaxLength = PaymentHeader.LENGTH_ADDRESS3)]
        public override string Address3
        {
            get { return base.Address3; }
            set { base.Address3 = value; }
        }
        [ValidateStringLength(MaxLength = PaymentHeader.LENGTH_ADDRESS4)]
        public override string Address4
        {
            get { return base.Address4; }
            set { base.Address4 = value; }
        }
        [ValidateStringLength(MaxLength = PaymentHeader.LENGTH_ADDRESS5)]
        public override string Address5
        {
            get { return base.Address5; }
            set { base.Address5 = value; }
        }
        [ValidateStringLength(MaxLength = PaymentHeader.LENGTH_COMMENT)]
        public override string Comment
        {
            get { return base.Comment; }
            set { base.Comment = value; }
        }
        [ValidateStringLength(MaxLength = PaymentHeader.LENGTH_USER)]
        public override string User
        {
            get { return base.User; }
            set { base.User = value; }
        }
        [ValidateStringLength(MaxLength = PaymentHeader.LENGTH_CREDIT_CARD_NAME)]
        public override string CreditCardName
        {
            get { return base.CreditCardName; }
            set { base.CreditCardName = value; }
        }
        [ValidateStringLength(MaxLength = PaymentHeader.LENGTH_CHEQUE_NUMBER)]
        public override string ChequeNumber
        {
            get { return base.ChequeNumber; }
            set { base.ChequeNumber = value; }
        }
        #endregion
 

		#region Custom Methods

        /// <summary>
        /// The entity's own fields play no part in the result; the DLO supplies the number on the
        /// global operation. GetNextPID below follows the same pattern.
        /// </summary>
        public override int LockNextPID()
        {
            return PaymentHeaderDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override int GetNextPID()
        {
            return PaymentHeaderDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Only the global operation goes to the DLO, not this entity's ChequeID or any other
        /// field.
        /// </summary>
        public override bool IsStatusChanged()
        {
            return PaymentHeaderDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

		/// <summary>
		/// The result is a blank entity built by the default constructor, with the AllColumns merge
		/// rule and no row loaded.
		/// </summary>
		public override SimplyEntity CreateInstance()
		{
			return new PaymentHeader();
		}

        /// <summary>
        /// The base uses this to create the DHO when it needs one. Returning a PaymentHeaderDHO is
        /// what keeps the cast in MyDHO valid.
        /// </summary>
        protected override EntityDHO CreateDHO()
        {
            return new PaymentHeaderDHO();
        }

		///<summary>
		///Overwrites this entity with the data in the database that has the specified ChequeID
		///</summary>
        ///<returns>true if the object is successfully loaded</returns>
		public override bool Load()
		{
			// The ChequeID already in the DHO is used as the key. For example, new
			// PaymentHeader(42) followed by Load() reads row 42. The method returns false when
			// Load(int) finds no row.
			bool retval = this.Load(this.MyDHO.ChequeID);
            if (retval)
            {
                this.PostPropertySet(String.Empty, null);
            }
            return retval;
		}

        public bool LoadWithChildren(int chequeID)
        {
            // The int is wrapped in the same KeyInfo<int> form as Key and passed to the inherited
            // overload that takes a key.
            return this.LoadWithChildren(new KeyInfo<int>(chequeID));
        }
        
        ///<summary>
        ///Use this function to abandon the local changes to the entity
        ///</summary>
        public override void RejectChanges()
        {
            // Nothing is added to the base behaviour; the override only forwards the call.
            base.RejectChanges();
        }


        /// <summary>
        /// Sets the versioning and key columns for added entity only, does not SetAsAdded or isDirty.
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            // The base reset runs first, so the ChequeID of 0 set next is the final value. The
            // entity then no longer carries the key of the row it was loaded from.
            base.ResetAsAddedInternal();
            
			this.MyDHO.ChequeID = 0;
        }

        ///<summary>
        ///This function is called by the TransactionManager when it finds that a version conflict has occured while trying to apply
        ///the changes to the database.  In this function, the disk version and the changed memory version of the entity are passed.
        ///The MergeRule specified in the derived entity class will then determine how to merge the two objects.
        ///
        ///Any new code that is added in this function will be lost if the class is regenerated.
        ///</summary>
        ///<param name='fromDisk'>The entity currently on disk</param>
        ///<param name='throwIfMergeRequired'>If true, a MergeRequiredException will be thrown if any difference is found in the fromDisk
        ///and this entity.  The SimplyMerge static class MemoryWins() and DiskWins() methods use this.</param>

        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
        	// Both a null argument and an object of another type give null here. The exception
        	// that follows names the property "none" and passes this entity as the in-memory side.
        	PaymentHeader diskEntity = fromDisk as PaymentHeader;
        	if (diskEntity == null)
        	{
				throw new MergePropertyException(
					GetType().Name,
					"none",
					this,
					null);
        	}
        	
        	// For each column, myValue is the baseline: the value recorded before local edits, or
        	// the current value when no original was recorded. Every block below reuses myValue
        	// and isOriginalValueAvailable, so both must be reassigned at the top of each block.
        	object myValue = null;
        	Boolean isOriginalValueAvailable = GetOriginalFieldValue("ChequeID", out myValue);
            if (!isOriginalValueAvailable)
            {
                // When no original is recorded, the baseline is the current value. Any difference
                // from disk is then settled by taking the disk value and never throws. For
                // example, with no original, memory 7 and disk 9, the result is 9.
                myValue = ChequeID;
            }

            // When the baseline equals the disk value, the in-memory value is kept even if it was
            // edited. For example, with original 100, memory 150 and disk 100, 150 stays.
            if (!Object.Equals(myValue, diskEntity.ChequeID))
            {
                // A conflict is raised only when an original was recorded, the in-memory value was
                // changed from it, and it also differs from disk. Equal edits made on both sides therefore merge quietly.
                if (isOriginalValueAvailable && !Object.Equals(ChequeID, myValue) && !Object.Equals(ChequeID, diskEntity.ChequeID))
                {
					// For example, original 100, memory 150 and disk 120 throws with 150 and 120.
					// If memory were 120 instead, nothing would be thrown and the assignment below
					// would rewrite 120 unchanged.
					throw new MergePropertyException(
						GetType().Name,
						"ChequeID",
						ChequeID,
						diskEntity.ChequeID);
                }

				// take disk value
                ChequeID = diskEntity.ChequeID;
            }
        	// LedgerID and every later column use the identical rule. Each assignment goes through
        	// the same public property setter any caller would use, including the string overrides
        	// above.
        	isOriginalValueAvailable = GetOriginalFieldValue("LedgerID", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = LedgerID;
            }

            if (!Object.Equals(myValue, diskEntity.LedgerID))
            {
                if (isOriginalValueAvailable && !Object.Equals(LedgerID, myValue) && !Object.Equals(LedgerID, diskEntity.LedgerID))
                {
					throw new MergePropertyException(
						GetType().Name,
						"LedgerID",
						LedgerID,
						diskEntity.LedgerID);
                }

				// take disk value
                LedgerID = diskEntity.LedgerID;
            }
        	isOriginalValueAvailable = GetOriginalFieldValue("PaymentType", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = PaymentType;
            }

            if (!Object.Equals(myValue, diskEntity.PaymentType))
            {
                if (isOriginalValueAvailable && !Object.Equals(PaymentType, myValue) && !Object.Equals(PaymentType, diskEntity.PaymentType))
                {
					throw new MergePropertyException(
						GetType().Name,
						"PaymentType",
						PaymentType,
						diskEntity.PaymentType);
                }

				// take disk value
                PaymentType = diskEntity.PaymentType;
            }
        	// A Date changed only on disk is adopted. A Date changed only in memory survives,
        	// because the baseline still equals the disk value.
        	isOriginalValueAvailable = GetOriginalFieldValue("Date", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = Date;
            }

            if (!Object.Equals(myValue, diskEntity.Date))
            {
                if (isOriginalValueAvailable && !Object.Equals(Date, myValue) && !Object.Equals(Date, diskEntity.Date))
                {
					throw new MergePropertyException(
						GetType().Name,
						"Date",
						Date,
						diskEntity.Date);
                }

				// take disk value
                Date = diskEntity.Date;
            }
        	// For string columns the getter passes through to base.Source, so the comparison sees
        	// exactly what the base property holds. Setting a value from disk does not run a
        	// length check in this method.
        	isOriginalValueAvailable = GetOriginalFieldValue("Source", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = this.Source;
            }

            if (!Object.Equals(myValue, diskEntity.Source))
            {
                if (isOriginalValueAvailable && !Object.Equals(Source, myValue) && !Object.Equals(Source, diskEntity.Source))
                {
					throw new MergePropertyException(
						GetType().Name,
						"Source",
						Source,
						diskEntity.Source);
                }

				// take disk value
                Source = diskEntity.Source;
            }
        	isOriginalValueAvailable = GetOriginalFieldValue("Name", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = this.Name;
            }

            if (!Object.Equals(myValue, diskEntity.Name))
            {
                if (isOriginalValueAvailable && !Object.Equals(Name, myValue) && !Object.Equals(Name, diskEntity.Name))
                {
					throw new MergePropertyException(
						GetType().Name,
						"Name",
						Name,
						diskEntity.Name);
                }

				// take disk value
                Name = diskEntity.Name;
            }
        	isOriginalValueAvailable = GetOriginalFieldValue("Address1", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = this.Address1;
            }

            if (!Object.Equals(myValue, diskEntity.Address1))
            {
                if (isOriginalValueAvailable && !Object.Equals(Address1, myValue) && !Object.Equals(Address1, diskEntity.Address1))
                {
					throw new MergePropertyException(
						GetType().Name,
						"Address1",
						Address1,
						diskEntity.Address1);
                }

				// take disk value
                Address1 = diskEntity.Address1;
            }
        	isOriginalValueAvailable = GetOriginalFieldValue("Address2", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = this.Address2;
            }

            if (!Object.Equals(myValue, diskEntity.Address2))
            {
                if (isOriginalValueAvailable && !Object.Equals(Address2, myValue) && !Object.Equals(Address2, diskEntity.Address2))
                {
					throw new MergePropertyException(
						GetType().Name,
						"Address2",
						Address2,
						diskEntity.Address2);
                }

				// take disk value
                Address2 = diskEntity.Address2;
            }
        	isOriginalValueAvailable = GetOriginalFieldValue("Address3", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = this.Address3;
            }

            if (!Object.Equals(myValue, diskEntity.Address3))
            {
                if (isOriginalValueAvailable && !Object.Equals(Address3, myValue) && !Object.Equals(Address3, diskEntity.Address3))
                {
					throw new MergePropertyException(
						GetType().Name,
						"Address3",
						Address3,
						diskEntity.Address3);
                }

				// take disk value
                Address3 = diskEntity.Address3;
            }
        	isOriginalValueAvailable = GetOriginalFieldValue("Address4", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = this.Address4;
            }

            if (!Object.Equals(myValue, diskEntity.Address4))
            {
                if (isOriginalValueAvailable && !Object.Equals(Address4, myValue) && !Object.Equals(Address4, diskEntity.Address4))
                {
					throw new MergePropertyException(
						GetType().Name,
						"Address4",
						Address4,
						diskEntity.Address4);
                }

				// take disk value
                Address4 = diskEntity.Address4;
            }
        	isOriginalValueAvailable = GetOriginalFieldValue("Address5", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = this.Address5;
            }

            if (!Object.Equals(myValue, diskEntity.Address5))
            {
                if (isOriginalValueAvailable && !Object.Equals(Address5, myValue) && !Object.Equals(Address5, diskEntity.Address5))
                {
					throw new MergePropertyException(
						GetType().Name,
						"Address5",
						Address5,
						diskEntity.Address5);
                }

				// take disk value
                Address5 = diskEntity.Address5;
            }
        	isOriginalValueAvailable = GetOriginalFieldValue("Comment", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = this.Comment;
            }

            if (!Object.Equals(myValue, diskEntity.Comment))
            {
                if (isOriginalValueAvailable && !Object.Equals(Comment, myValue) && !Object.Equals(Comment, diskEntity.Comment))
                {
					throw new MergePropertyException(
						GetType().Name,
						"Comment",
						Comment,
						diskEntity.Comment);
                }

				// take disk value
                Comment = diskEntity.Comment;
            }
        	isOriginalValueAvailable = GetOriginalFieldValue("BankAcct", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = BankAcct;
            }

            if (!Object.Equals(myValue, diskEntity.BankAcct))
            {
                if (isOriginalValueAvailable && !Object.Equals(BankAcct, myValue) && !Object.Equals(BankAcct, diskEntity.BankAcct))
                {
					throw new MergePropertyException(
						GetType().Name,
						"BankAcct",
						BankAcct,
						diskEntity.BankAcct);
                }

				// take disk value
                BankAcct = diskEntity.BankAcct;
            }
        	isOriginalValueAvailable = GetOriginalFieldValue("CurrencyID", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = CurrencyID;
            }

            if (!Object.Equals(myValue, diskEntity.CurrencyID))
            {
                if (isOriginalValueAvailable && !Object.Equals(CurrencyID, myValue) && !Object.Equals(CurrencyID, diskEntity.CurrencyID))
                {
					throw new MergePropertyException(
						GetType().Name,
						"CurrencyID",
						CurrencyID,
						diskEntity.CurrencyID);
                }

				// take disk value
                CurrencyID = diskEntity.CurrencyID;
            }
        	// Amount and AmountHome are merged independently. For example, if disk changed only
        	// Amount and memory changed only AmountHome, the result keeps the disk Amount and the
        	// in-memory AmountHome, and nothing is checked for consistency between the two.
        	isOriginalValueAvailable = GetOriginalFieldValue("Amount", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = Amount;
            }

            if (!Object.Equals(myValue, diskEntity.Amount))
            {
                if (isOriginalValueAvailable && !Object.Equals(Amount, myValue) && !Object.Equals(Amount, diskEntity.Amount))
                {
					throw new MergePropertyException(
						GetType().Name,
						"Amount",
						Amount,
						diskEntity.Amount);
                }

				// take disk value
                Amount = diskEntity.Amount;
            }
        	isOriginalValueAvailable = GetOriginalFieldValue("AmountHome", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = AmountHome;
            }

            if (!Object.Equals(myValue, diskEntity.AmountHome))
            {
                if (isOriginalValueAvailable && !Object.Equals(AmountHome, myValue) && !Object.Equals(AmountHome, diskEntity.AmountHome))
                {
					throw new MergePropertyException(
						GetType().Name,
						"AmountHome",
						AmountHome,
						diskEntity.AmountHome);
                }

				// take disk value
                AmountHome = diskEntity.AmountHome;
            }
        	isOriginalValueAvailable = GetOriginalFieldValue("IsPrinted", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = IsPrinted;
            }

            if (!Object.Equals(myValue, diskEntity.IsPrinted))
            {
                if (isOriginalValueAvailable && !Object.Equals(IsPrinted, myValue) && !Object.Equals(IsPrinted, diskEntity.IsPrinted))
                {
					throw new MergePropertyException(
						GetType().Name,
						"IsPrinted",
						IsPrinted,
						diskEntity.IsPrinted);
                }

				// take disk value
                IsPrinted = diskEntity.IsPrinted;
            }
        	isOriginalValueAvailable = GetOriginalFieldValue("IsEmailed", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = IsEmailed;
            }

            if (!Object.Equals(myValue, diskEntity.IsEmailed))
            {
                if (isOriginalValueAvailable && !Object.Equals(IsEmailed, myValue) && !Object.Equals(IsEmailed, diskEntity.IsEmailed))
                {
					throw new MergePropertyException(
						GetType().Name,
						"IsEmailed",
						IsEmailed,
						diskEntity.IsEmailed);
                }

				// take disk value
                IsEmailed = diskEntity.IsEmailed;
            }
        	isOriginalValueAvailable = GetOriginalFieldValue("IsReversed", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = IsReversed;
            }

            if (!Object.Equals(myValue, diskEntity.IsReversed))
            {
                if (isOriginalValueAvailable && !Object.Equals(IsReversed, myValue) && !Object.Equals(IsReversed, diskEntity.IsReversed))
                {
					throw new MergePropertyException(
						GetType().Name,
						"IsReversed",
						IsReversed,
						diskEntity.IsReversed);
                }

				// take disk value
                IsReversed = diskEntity.IsReversed;
            }
        	// The User block reads this.User throughout; it behaves the same as the other string
        	// columns.
        	isOriginalValueAvailable = GetOriginalFieldValue("User", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = this.User;
            }

            if (!Object.Equals(myValue, diskEntity.User))
            {
                if (isOriginalValueAvailable && !Object.Equals(this.User, myValue) && !Object.Equals(this.User, diskEntity.User))
                {
					throw new MergePropertyException(
						GetType().Name,
						"User",
						this.User,
						diskEntity.User);
                }

				// take disk value
                this.User = diskEntity.User;
            }
        	isOriginalValueAvailable = GetOriginalFieldValue("Printed1", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = Printed1;
            }

            if (!Object.Equals(myValue, diskEntity.Printed1))
            {
                if (isOriginalValueAvailable && !Object.Equals(Printed1, myValue) && !Object.Equals(Printed1, diskEntity.Printed1))
                {
					throw new MergePropertyException(
						GetType().Name,
						"Printed1",
						Printed1,
						diskEntity.Printed1);
                }

				// take disk value
                Printed1 = diskEntity.Printed1;
            }
        	isOriginalValueAvailable = GetOriginalFieldValue("IsEntered", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = IsEntered;
            }

            if (!Object.Equals(myValue, diskEntity.IsEntered))
            {
                if (isOriginalValueAvailable && !Object.Equals(IsEntered, myValue) && !Object.Equals(IsEntered, diskEntity.IsEntered))
                {
					throw new MergePropertyException(
						GetType().Name,
						"IsEntered",
						IsEntered,
						diskEntity.IsEntered);
                }

				// take disk value
                IsEntered = diskEntity.IsEntered;
            }
        	isOriginalValueAvailable = GetOriginalFieldValue("JourEntID", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = JourEntID;
            }

            if (!Object.Equals(myValue, diskEntity.JourEntID))
            {
                if (isOriginalValueAvailable && !Object.Equals(JourEntID, myValue) && !Object.Equals(JourEntID, diskEntity.JourEntID))
                {
					throw new MergePropertyException(
						GetType().Name,
						"JourEntID",
						JourEntID,
						diskEntity.JourEntID);
                }

				// take disk value
                JourEntID = diskEntity.JourEntID;
            }
        	isOriginalValueAvailable = GetOriginalFieldValue("BankDptID", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = BankDptID;
            }

            if (!Object.Equals(myValue, diskEntity.BankDptID))
            {
                if (isOriginalValueAvailable && !Object.Equals(BankDptID, myValue) && !Object.Equals(BankDptID, diskEntity.BankDptID))
                {
					throw new MergePropertyException(
						GetType().Name,
						"BankDptID",
						BankDptID,
						diskEntity.BankDptID);
                }

				// take disk value
                BankDptID = diskEntity.BankDptID;
            }
        	// ExchRate is compared with Object.Equals like every other column, so any difference
        	// in the stored value counts as a change, however small.
        	isOriginalValueAvailable = GetOriginalFieldValue("ExchRate", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = ExchRate;
            }

            if (!Object.Equals(myValue, diskEntity.ExchRate))
            {
                if (isOriginalValueAvailable && !Object.Equals(ExchRate, myValue) && !Object.Equals(ExchRate, diskEntity.ExchRate))
                {
					throw new MergePropertyException(
						GetType().Name,
						"ExchRate",
						ExchRate,
						diskEntity.ExchRate);
                }

				// take disk value
                ExchRate = diskEntity.ExchRate;
            }
        	isOriginalValueAvailable = GetOriginalFieldValue("PaidType", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = PaidType;
            }

            if (!Object.Equals(myValue, diskEntity.PaidType))
            {
                if (isOriginalValueAvailable && !Object.Equals(PaidType, myValue) && !Object.Equals(PaidType, diskEntity.PaidType))
                {
					throw new MergePropertyException(
						GetType().Name,
						"PaidType",
						PaidType,
						diskEntity.PaidType);
                }

				// take disk value
                PaidType = diskEntity.PaidType;
            }
        	isOriginalValueAvailable = GetOriginalFieldValue("CreditCardName", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = this.CreditCardName;
            }

            if (!Object.Equals(myValue, diskEntity.CreditCardName))
            {
                if (isOriginalValueAvailable && !Object.Equals(CreditCardName, myValue) && !Object.Equals(CreditCardName, diskEntity.CreditCardName))
                {
					throw new MergePropertyException(
						GetType().Name,
						"CreditCardName",
						CreditCardName,
						diskEntity.CreditCardName);
                }

				// take disk value
                CreditCardName = diskEntity.CreditCardName;
            }
        	isOriginalValueAvailable = GetOriginalFieldValue("IsForDeposit", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = IsForDeposit;
            }

            if (!Object.Equals(myValue, diskEntity.IsForDeposit))
            {
                if (isOriginalValueAvailable && !Object.Equals(IsForDeposit, myValue) && !Object.Equals(IsForDeposit, diskEntity.IsForDeposit))
                {
					throw new MergePropertyException(
						GetType().Name,
						"IsForDeposit",
						IsForDeposit,
						diskEntity.IsForDeposit);
                }

				// take disk value
                IsForDeposit = diskEntity.IsForDeposit;
            }
        	isOriginalValueAvailable = GetOriginalFieldValue("Deposited", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = Deposited;
            }

            if (!Object.Equals(myValue, diskEntity.Deposited))
            {
                if (isOriginalValueAvailable && !Object.Equals(Deposited, myValue) && !Object.Equals(Deposited, diskEntity.Deposited))
                {
					throw new MergePropertyException(
						GetType().Name,
						"Deposited",
						Deposited,
						diskEntity.Deposited);
                }

				// take disk value
                Deposited = diskEntity.Deposited;
            }
        	// When only the disk side moved the Version, the disk Version is taken. This brings
        	// the in-memory Version up to the row that was just read, alongside the other adopted
        	// columns.
        	isOriginalValueAvailable = GetOriginalFieldValue("Version", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = Version;
            }

            if (!Object.Equals(myValue, diskEntity.Version))
            {
                if (isOriginalValueAvailable && !Object.Equals(Version, myValue) && !Object.Equals(Version, diskEntity.Version))
                {
					throw new MergePropertyException(
						GetType().Name,
						"Version",
						Version,
						diskEntity.Version);
                }

				// take disk value
                Version = diskEntity.Version;
            }
        	// IsReversal is a separate column from IsReversed above, and each is merged on its
        	// own; a conflict on one does not involve the other.
        	isOriginalValueAvailable = GetOriginalFieldValue("IsReversal", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = IsReversal;
            }

            if (!Object.Equals(myValue, diskEntity.IsReversal))
            {
                if (isOriginalValueAvailable && !Object.Equals(IsReversal, myValue) && !Object.Equals(IsReversal, diskEntity.IsReversal))
                {
					throw new MergePropertyException(
						GetType().Name,
						"IsReversal",
						IsReversal,
						diskEntity.IsReversal);
                }

				// take disk value
                IsReversal = diskEntity.IsReversal;
            }
        	isOriginalValueAvailable = GetOriginalFieldValue("JournalType", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = JournalType;
            }

            if (!Object.Equals(myValue, diskEntity.JournalType))
            {
                if (isOriginalValueAvailable && !Object.Equals(JournalType, myValue) && !Object.Equals(JournalType, diskEntity.JournalType))
                {
					throw new MergePropertyException(
						GetType().Name,
						"JournalType",
						JournalType,
						diskEntity.JournalType);
                }

				// take disk value
                JournalType = diskEntity.JournalType;
            }
        	isOriginalValueAvailable = GetOriginalFieldValue("IsInvReversed", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = IsInvReversed;
            }

            if (!Object.Equals(myValue, diskEntity.IsInvReversed))
            {
                if (isOriginalValueAvailable && !Object.Equals(IsInvReversed, myValue) && !Object.Equals(IsInvReversed, diskEntity.IsInvReversed))
                {
					throw new MergePropertyException(
						GetType().Name,
						"IsInvReversed",
						IsInvReversed,
						diskEntity.IsInvReversed);
                }

				// take disk value
                IsInvReversed = diskEntity.IsInvReversed;
            }
        	// ChequeNumber passes through the string override like the other text columns, so it
        	// merges under the same rule.
        	isOriginalValueAvailable = GetOriginalFieldValue("ChequeNumber", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = this.ChequeNumber;
            }

            if (!Object.Equals(myValue, diskEntity.ChequeNumber))
            {
                if (isOriginalValueAvailable && !Object.Equals(ChequeNumber, myValue) && !Object.Equals(ChequeNumber, diskEntity.ChequeNumber))
                {
					throw new MergePropertyException(
						GetType().Name,
						"ChequeNumber",
						ChequeNumber,
						diskEntity.ChequeNumber);
                }

				// take disk value
                ChequeNumber = diskEntity.ChequeNumber;
            }
        	isOriginalValueAvailable = GetOriginalFieldValue("IsDSlipProcessed", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = IsDSlipProcessed;
            }

            if (!Object.Equals(myValue, diskEntity.IsDSlipProcessed))
            {
                if (isOriginalValueAvailable && !Object.Equals(IsDSlipProcessed, myValue) && !Object.Equals(IsDSlipProcessed, diskEntity.IsDSlipProcessed))
                {
					throw new MergePropertyException(
						GetType().Name,
						"IsDSlipProcessed",
						IsDSlipProcessed,
						diskEntity.IsDSlipProcessed);
                }

				// take disk value
                IsDSlipProcessed = diskEntity.IsDSlipProcessed;
            }
        	isOriginalValueAvailable = GetOriginalFieldValue("DSlipID", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = DSlipID;
            }

            if (!Object.Equals(myValue, diskEntity.DSlipID))
            {
                if (isOriginalValueAvailable && !Object.Equals(DSlipID, myValue) && !Object.Equals(DSlipID, diskEntity.DSlipID))
                {
					throw new MergePropertyException(
						GetType().Name,
						"DSlipID",
						DSlipID,
						diskEntity.DSlipID);
                }

				// take disk value
                DSlipID = diskEntity.DSlipID;
            }
        	isOriginalValueAvailable = GetOriginalFieldValue("IsSalOrder", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = IsSalOrder;
            }

            if (!Object.Equals(myValue, diskEntity.IsSalOrder))
            {
                if (isOriginalValueAvailable && !Object.Equals(IsSalOrder, myValue) && !Object.Equals(IsSalOrder, diskEntity.IsSalOrder))
                {
					throw new MergePropertyException(
						GetType().Name,
						"IsSalOrder",
						IsSalOrder,
						diskEntity.IsSalOrder);
                }

				// take disk value
                IsSalOrder = diskEntity.IsSalOrder;
            }
        	isOriginalValueAvailable = GetOriginalFieldValue("UseClicRev", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = UseClicRev;
            }

            if (!Object.Equals(myValue, diskEntity.UseClicRev))
            {
                if (isOriginalValueAvailable && !Object.Equals(UseClicRev, myValue) && !Object.Equals(UseClicRev, diskEntity.UseClicRev))
                {
					throw new MergePropertyException(
						GetType().Name,
						"UseClicRev",
						UseClicRev,
						diskEntity.UseClicRev);
                }

				// take disk value
                UseClicRev = diskEntity.UseClicRev;
            }
        	isOriginalValueAvailable = GetOriginalFieldValue("RemovedFromBatchPrinting", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = RemovedFromBatchPrinting;
            }

            if (!Object.Equals(myValue, diskEntity.RemovedFromBatchPrinting))
            {
                if (isOriginalValueAvailable && !Object.Equals(RemovedFromBatchPrinting, myValue) && !Object.Equals(RemovedFromBatchPrinting, diskEntity.RemovedFromBatchPrinting))
                {
					throw new MergePropertyException(
						GetType().Name,
						"RemovedFromBatchPrinting",
						RemovedFromBatchPrinting,
						diskEntity.RemovedFromBatchPrinting);
                }

				// take disk value
                RemovedFromBatchPrinting = diskEntity.RemovedFromBatchPrinting;
            }
        	// IsInvAdjusted is the last column handled here. A column added later needs its own
        	// block, or disk changes to it are neither adopted nor checked for conflicts by this
        	// method.
        	isOriginalValueAvailable = GetOriginalFieldValue("IsInvAdjusted", out myValue);
            if (!isOriginalValueAvailable)
            {
                myValue = IsInvAdjusted;
            }

            if (!Object.Equals(myValue, diskEntity.IsInvAdjusted))
            {
                if (isOriginalValueAvailable && !Object.Equals(IsInvAdjusted, myValue) && !Object.Equals(IsInvAdjusted, diskEntity.IsInvAdjusted))
                {
					throw new MergePropertyException(
						GetType().Name,
						"IsInvAdjusted",
						IsInvAdjusted,
						diskEntity.IsInvAdjusted);
                }

				// take disk value
                IsInvAdjusted = diskEntity.IsInvAdjusted;
            }
            
            // PerformSpecialMerging runs after every column above has been merged, so it sees the
            // merged values. It also receives the original fromDisk object. The
            // throwIfMergeRequired flag is used only in this call, not in the column checks above.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        protected override Entity NewBasedOnCurrent()
        {
			// The copy is read from the database by this entity's key, so it reflects the stored
			// row and not this entity's unsaved edits.
			PaymentHeader newEntity = new PaymentHeader();
			// LoadByKey calls the base Load with the key directly. It does not go through
			// Load(int), so PostPropertySet is not run on the copy.
			newEntity.LoadByKey(this.DHO.Key);
            return newEntity;
		}

        void LoadByKey(KeyInfoBase keyInfo)
        {
            // This is the inherited Load overload that takes a KeyInfoBase. It is not this class's
            // Load(int) or Load().
            base.Load(keyInfo);
        }

		/// <summary>
		/// Delete all data in PaymentHeader table
		/// </summary>
		/// <returns>Number of rows affected</returns>
        public static int DeleteAll()
        {
            // rowsAff stays 0 if the delete throws and the exception is handled below.
            int rowsAff = 0;
            try
            {
                rowsAff = PaymentHeaderDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
                // The following is not comprehensive error handling! This code is auto-generated.
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    // don't hide errors while in a transaction. Also 3-tier does not support explicit transactions so these statements are not reached from PersistenceMediator
                    throw;
                }
                // Outside a transaction the error goes to the handler. If the handler returns, the
                // method returns the initial 0.
                DomainExceptionHandler.HandleException(e);
            }

            return rowsAff;
        }

        /// <summary>
        /// Returns the total number of rows in the PaymentHeaders table
        /// </summary>
        public static long CountAll()
        {
            // The count is a long. It stays 0 when a handled DatabaseException interrupts the
            // query.
            long rowCount = 0;
            try
            {
                rowCount = PaymentHeaderDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }

                // The following is not comprehensive error handling! This code is auto-generated.
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    // don't hide errors while in a transaction. Also 3-tier does not support explicit transactions so these statements are not reached from PersistenceMediator
                    throw;
                }
                // If the handler returns, CountAll returns 0, the same value as for an empty
                // table.
                DomainExceptionHandler.HandleException(e);
            }
            return rowCount;
        }

        /// <summary>
        /// Returns a true if any data exists in PaymentHeaders table
        /// </summary>
        public static bool DoesAnyExist()
        {
            // doesExist starts as false and is only changed by a successful DLO call.
            bool doesExist = false;
            try
            {
                doesExist = PaymentHeaderDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }

                // The following is not comprehensive error handling! This code is auto-generated.
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    // don't hide errors while in a transaction. Also 3-tier does not support explicit transactions so these statements are not reached from PersistenceMediator
                    throw;
                }
                // If the handler returns, DoesAnyExist returns false.
                DomainExceptionHandler.HandleException(e);
            }
           
            return doesExist;
        }

		/// <summary>
		/// Deletes a row in the PaymentHeaders table using primary key
		/// </summary>
        public static void Delete(int chequeID)
        {
            try
            {
                // The single key is wrapped in a one-element array for DeleteKeys. The method
                // returns nothing, so a ChequeID with no row cannot be told apart from a
                // successful delete here.
                PaymentHeaderDLO.Instance.DeleteKeys(new KeyInfoBase[] {
				new KeyInfo<int>(chequeID)}, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    // don't hide errors while in a transaction. Also 3-tier does not support explicit transactions so these statements are not reached from PersistenceMediator
                    throw;
                }
                // If the handler returns, the method ends quietly and the row may still be
                // present.
                DomainExceptionHandler.HandleException(e);
            }

        }

        /// <summary>
        /// Overwrites this entity with the data in the database that has the specified ChequeID
        /// </summary>
        /// <returns>True if load found and loaded a database row</returns>
        public bool Load(int chequeID)
        {
            // TryLoad reports whether a row was found and loaded. PostPropertySet runs only after
            // a successful load. On false, the method returns without calling it.
            bool isLoaded = base.TryLoad(new KeyInfo<int>(chequeID));
            if (isLoaded)
            {
                this.PostPropertySet(String.Empty, null);
            }

            return isLoaded;
        }

        /// <summary>
        /// Overwrites this entity with the data in the database that has the specified ChequeID
        /// </summary>
        public void LoadExists(int chequeID)
        {
            // Unlike Load(int), no result is checked; PostPropertySet runs right after base.Load.
            // This is meant for a ChequeID whose row is known to exist.
            base.Load(new KeyInfo<int>(chequeID));
            this.PostPropertySet(String.Empty, null);
        }

        /// <summary>
        /// Checks the PaymentHeaders database to see if a row exists for the specified key.
        /// </summary>
        public static bool DoesExist(int chequeID)
        {
            bool isLoaded = false;
            try
            {
                // Existence is checked through the shared Entity helper with this type's DLO,
                // without loading a row into any entity.
                isLoaded = Entity.DoesEntityExist(new KeyInfo<int>(chequeID), PaymentHeaderDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    // don't hide errors while in a transaction. Also 3-tier does not support explicit transactions so these statements are not reached from PersistenceMediator
                    throw;
                }
                DomainExceptionHandler.HandleException(e);
            }

            // isLoaded keeps its initial false when a handled DatabaseException interrupts the
            // check.
            return isLoaded;
        }
        
		public static void Delete(EntityFilter filter)
		{
			try
            { 
				// Every row the filter matches is deleted, and the number removed is not returned.
				PaymentHeaderDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    // don't hide errors while in a transaction. Also 3-tier does not support explicit transactions so these statements are not reached from PersistenceMediator
                    throw;
                }
                // As with the other static calls, the error is rethrown inside a transaction and
                // otherwise handed off, so the method ends without reporting it.
                DomainExceptionHandler.HandleException(e);
			}

		}

		public static event SavedEventHandler PaymentHeaderSaved
		{
		    // Subscribing is per type, not per instance: add and remove go to base helpers keyed
		    // by typeof(PaymentHeader). To unsubscribe, pass the same delegate to remove.
		    add { AddStaticSavedEventHandler(value, typeof(PaymentHeader)); }
			remove { RemoveStaticSavedEventHandler(value, typeof(PaymentHeader)); }
		}

		public static event DeletedEventHandler PaymentHeaderDeleted
		{
			// Deleted handlers are kept per type the same way as Saved handlers, keyed by
			// typeof(PaymentHeader).
			add { AddStaticDeletedEventHandler(value, typeof(PaymentHeader)); }
			remove { RemoveStaticDeletedEventHandler(value, typeof(PaymentHeader)); }
		}

		#endregion

        #region SimplyEntity Implementation

        protected override bool FindSameCheque(ChequeHeader chequeToFind)
        {
            // The search loads a PaymentHeaderList from the database instead of scanning entities
            // already in memory.
            PaymentHeaderList paymentHeaderList = new PaymentHeaderList();
            // A row matches on date, source, name, five address lines, comment, ledger, currency,
            // both amounts, bank account and bank department. The amounts are passed as their
            // Amount values, and the bank account as AcctNumAsID.
            paymentHeaderList.Load(new SameAPARChequeHeaderFilter(
                chequeToFind.Date,
                chequeToFind.Source,
                chequeToFind.Name,
                chequeToFind.Address1,
                chequeToFind.Address2,
                chequeToFind.Address3,
                chequeToFind.Address4,
                chequeToFind.Address5,
                chequeToFind.Comment,
                chequeToFind.LedgerID,
                chequeToFind.CurrencyID,
                chequeToFind.AmountUsed.Amount,
                chequeToFind.AmountHome.Amount,
                chequeToFind.BankAccountNumber.AcctNumAsID,
                chequeToFind.BankDepartmentID));

            // Only the first row in the list is used when several match.
            if (paymentHeaderList.Count > 0)
            {
                // The match's DHO is cloned so this entity does not share it with the list. It
                // replaces this entity's whole DHO, ChequeID included, so the entity now stands
                // for the found row. On false, the entity is left as it was.
                this.DHO = (PaymentHeaderDHO)paymentHeaderList[0].DHO.Clone();
                return true;
            }
            return false;
        }

        #endregion


	}
}
