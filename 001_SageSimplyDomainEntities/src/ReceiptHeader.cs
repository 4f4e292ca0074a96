using System;
using System.Diagnostics;
using System.Security.Permissions;
using Sage.Simply.Domain.Entities.Collections;
using Simply.Domain.Utility;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities;

namespace Sage.Simply.Domain.Entities
{       
    /// <summary>
    /// Represents the ReceiptHeader entity.
    /// </summary>
    /// <remarks>See table ReceiptHeader, stored procedure set ChequeHeader for more details.</remarks>
	public class ReceiptHeader : APARChequeHeader
	{
		#region Constants
		/// <summary>
		/// Length of the Source field.
		/// </summary>
		public const int LENGTH_SOURCE = 20;
		/// <summary>
		/// Length of the Name field.
		/// </summary>
		public const int LENGTH_NAME = 52;
		/// <summary>
		/// Length of the Address1 field.
		/// </summary>
		public const int LENGTH_ADDRESS1 = 75;
		/// <summary>
		/// Length of the Address2 field.
		/// </summary>
		public const int LENGTH_ADDRESS2 = 75;
		/// <summary>
		/// Length of the Address3 field.
		/// </summary>
		public const int LENGTH_ADDRESS3 = 75;
		/// <summary>
		/// Length of the Address4 field.
		/// </summary>
		public const int LENGTH_ADDRESS4 = 75;
		/// <summary>
		/// Length of the Address5 field.
		/// </summary>
		public const int LENGTH_ADDRESS5 = 75;
		/// <summary>
		/// Length of the Comment field.
		/// </summary>
		public const int LENGTH_COMMENT = 75;
		/// <summary>
		/// Length of the User field.
		/// </summary>
		public const int LENGTH_USER = 20;
		/// <summary>
		/// Length of the CreditCardName field.
		/// </summary>
		public const int LENGTH_CREDIT_CARD_NAME = 13;
		/// <summary>
		/// Length of the ChequeNumber field.
		/// </summary>
		public const int LENGTH_CHEQUE_NUMBER = 20;
		#endregion

		#region General
        /// <summary>
        /// Constructor.
        /// </summary>
		public ReceiptHeader()
		{
			// FavourDisk is set in every constructor so the merge rule is the same no matter how
			// the receipt was created; a new constructor that skips it would fall back to whatever
			// the base class chooses.
			MergeRule = TableMergeRule.FavourDisk;
		}

        /// <summary>
        /// Constructor. Allows this entity to load with a parent entity
        /// Used for Children.
        /// </summary>
        /// <param name="parent">Parent object.</param>
        /// <param name="parentPropertyName">Property Name.</param>
        public ReceiptHeader(ITracksChanges parent, string parentPropertyName)
            :base(parent, parentPropertyName)
        {			            
             MergeRule = TableMergeRule.FavourDisk;
        }

		/// <summary>
		/// Constructor.
		/// </summary>
		public ReceiptHeader(
			ITracksChanges parent, 
			string parentPropertyName, 
			ReceiptHeaderDHO dho)
			: base(parent, parentPropertyName)
		{			
			// The passed DHO is attached before the merge rule is set, so this instance works on
			// the caller's data holder rather than making a fresh one.
			SetDHO(dho);
			MergeRule = TableMergeRule.FavourDisk;
		}

        /// <summary>
        /// This constructor should be used for loading with related entities. It will
        /// load an objects with a DHO that has the Key filled out by the FK column
        /// names that cause this to be related/try loading.
        /// </summary>
        public ReceiptHeader(int chequeID)
        {
            // Only the key is filled in here; the other fields stay at their defaults until a load
            // runs against this ChequeID.
            MyDHO.ChequeID = chequeID;
            MergeRule = TableMergeRule.FavourDisk;
        }

		/// <summary>
		/// Returns the DHO.
		/// </summary>
		protected ReceiptHeaderDHO MyDHO
		{
			// DebuggerStepThrough keeps the debugger from stopping inside this simple cast when
			// stepping through code.
			[DebuggerStepThrough]
			get	{return (ReceiptHeaderDHO)base.DHO;}
		}

		/// <summary>
		/// Returns the Key
		/// </summary>
		public KeyInfo<int> Key
		{
			[DebuggerStepThrough]
			get {return (KeyInfo<int>)MyDHO.Key;}
		}
		#endregion

		#region Business Rules		
		#region General
		/// <summary>
		/// Returns the instance of ReceiptHeaderDLO.
		/// </summary>
		protected override EntityDLO DLO
		{
			// Every instance returns the same shared data layer object.
			get {return ReceiptHeaderDLO.Instance;}
		}
		#endregion

		#region Properties
		#region Source Property
		/// <summary>
		/// Source property. Maps to database Source.
		/// </summary>		
		[ValidateStringLength(MaxLength = LENGTH_SOURCE)]		
		public override string Source 
		{ 
			// Overriding only to add the length check keeps storage in the base class; Source is
			// limited to 20 characters.
			get {return base.Source;} 
			set {base.Source = value;} 
		}
		#endregion

		#region Name Property
		/// <summary>
		/// Name property. Maps to database Name.
		/// </summary>
		[ValidateStringLength(MaxLength = LENGTH_NAME)]		
		public override string Name 
		{ 
			// The name limit of 52 differs from the 75 used by the address and comment fields, so
			// it is kept as its own constant.
			get {return base.Name;} 
			set {base.Name = value;} 
		}
		#endregion

		#region Address1 Property
		/// <summary>
		/// Address1 property. Maps to database Address1.
		/// </summary>		
		[ValidateStringLength(MaxLength = LENGTH_ADDRESS1)]		
		public override string Address1 
		{ 
			get {return base.Address1;} 
			set {base.Address1 = value;} 
		}
		#endregion

		#region Address2 Property
		/// <summary>
		/// Address2 property. Maps to database Address2.
		/// </summary>		
		[ValidateStringLength(MaxLength = LENGTH_ADDRESS2)]		
		public override string Address2 
		{ 
			get {return base.Address2;} 
			set {base.Address2 = value;} 
		}
		#endregion

		#region Address3 Property
		/// <summary>
		/// Address3 property. Maps to database Address3.
		/// </summary>		
		[ValidateStringLength(MaxLength = LENGTH_ADDRESS3)]		
		public override string Address3 
		{ 
			get {return base.Address3;} 
			set {base.Address3 = value;} 
		}
		#endregion

		#region Address4 Property
		/// <summary>
		/// Address4 property. Maps to database Address4.
		/// </summary>		
		[ValidateStringLength(MaxLength = LENGTH_ADDRESS4)]		
		public override string Address4 
		{ 
			get {return base.Address4;} 
			set {base.Address4 = value;} 
		}
		#endregion

		#region Address5 Property
		/// <summary>
		/// Address5 property. Maps to database Address5.
		/// </summary>		
		[ValidateStringLength(MaxLength = LENGTH_ADDRESS5)]		
		public override string Address5 
		{ 
			get {return base.Address5;} 
			set {base.Address5 = value;} 
		}
		#endregion

		#region Comment Property
		/// <summary>
		/// Comment property. Maps to database Comment.
		/// </summary>		
		[ValidateStringLength(MaxLength = LENGTH_COMMENT)]		
		public override string Comment 
		{ 
			get {return base.Comment;} 
			set {base.Comment = value;} 
		}
		#endregion

		#region User Property
		/// <summary>
		/// User property. Maps to database User.
		/// </summary>		
		[ValidateStringLength(MaxLength = LENGTH_USER)]		
		public override string User 
		{ 
			get {return base.User;} 
			set {base.User = value;} 
		}
		#endregion

		#region CreditCardName Property
		/// <summary>
		/// CreditCardName property. Maps to database CreditCardName.
		/// </summary>		
		[ValidateStringLength(MaxLength = LENGTH_CREDIT_CARD_NAME)]		
		public override string CreditCardName 
		{ 
			// The credit card name is limited to 13 characters, far shorter than the other text
			// fields.
			get {return base.CreditCardName;} 
			set {base.CreditCardName = value;} 
		}
		#endregion

		#region ChequeNumber Property
		/// <summary>
		/// ChequeNumber property. Maps to database ChequeNumber.
		/// </summary>		
		[ValidateStringLength(MaxLength = LENGTH_CHEQUE_NUMBER)]		
		public override string ChequeNumber 
		{ 
			get {return base.ChequeNumber;} 
			set {base.ChequeNumber = value;} 
		}
		#endregion
		#endregion

		#region Methods
		/// <summary>
		/// Gets the next available PID and locks it.
		/// </summary>
		public override int LockNextPID()
		{
			// LockNextPID reserves the number so another operation cannot hand out the same
			// receipt number; GetNextPID only reads it.
			return (ReceiptHeaderDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation));
		}

		/// <summary>
		/// Reads the next receipt number through the global operation without reserving it, so two
		/// callers can be given the same value.
		/// </summary>
		public override int GetNextPID()
		{
			return (ReceiptHeaderDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation));
		}

		/// <summary>
		/// The status check is made through the data layer on the global operation, not from fields
		/// held in this instance.
		/// </summary>
		public override bool IsStatusChanged()
		{
			return (ReceiptHeaderDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation));
		}

		/// <summary>
		/// Creates a new instance of this same class.
		/// </summary>
		/// <returns>New instance of this same class.</returns>
		public override SimplyEntity CreateInstance()
		{
			// The new instance comes from the default constructor, so it uses FavourDisk and has a
			// fresh DHO with no key set.
			return new ReceiptHeader();
		}

        /// <summary>
        /// This method will create a new DHO that maps to the ReceiptHeader Data Table.
        /// </summary>
        protected override EntityDHO CreateDHO()
        {			
            // The DHO created here maps to the receipt header table, which is what the cast in
            // MyDHO relies on.
            return new ReceiptHeaderDHO();
        }
        
        /// <summary>
        /// Loads this instance with data from the data source.
        /// You can call this method to reload what may have been updated
        /// out of process with this instance. The class fires the
        /// LoadCompleted event once control returns from this method.
        /// </summary>
        /// <returns>True if load was successful, false otherwise.</returns>
        /// <exception caption="Invalid Operation">Thrown if the load fails because 
        /// the object was deleted or the RefreshSQL does not return a row.</exception>
        public override bool Load()
        {
            // The load uses the ChequeID already held in the DHO, so this reloads whatever receipt
            // the instance currently points at; with ChequeID 0 it looks up key 0.
            bool result = Load(MyDHO.ChequeID);
            if (result)
            {
                // The empty property name with a null value tells the post-set step that the whole
                // object changed after a reload, not one field. It runs only when the load found a
                // row.
                PostPropertySet(string.Empty, null);
            }
            return result;
        }

        /// <summary>
        /// The raw ChequeID is wrapped in a key so it can be passed to the key-based overload.
        /// </summary>
        public bool LoadWithChildren(int chequeID)
        {
            return LoadWithChildren(new KeyInfo<int>(chequeID));
        }

		/// <summary>
		/// Discards all pending updates to this business object and reverts it back to the 
		/// last-known saved point;
		/// </summary>
		public override void RejectChanges()
		{
			// Only passes through to the base class, which restores the saved values.
			base.RejectChanges();			
		}

        /// <summary>
        /// Re-initializes the passed object to be invalid and identical to a newly
        /// constructed instance of this class.
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();
            // Clearing ChequeID after the base reset makes the object look like a receipt that was
            // never saved, so a later save asks for a new number rather than reusing the old one.
            MyDHO.ChequeID = 0;
        }

		/// <summary>
		/// Merges the specified instance with this one, based on the merge rule.
		/// </summary>
		/// <param name="fromDisk">Instance of this class constructed and loaded from disk.</param>
		/// <param name="throwIfMergeRequired">if true and a merge is required, MergeRequiredException will be thrown.</param>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// Merge only works between two receipt headers; any other type, or null, stops the
			// merge at once before any field is touched.
			ReceiptHeader fromDB = fromDisk as ReceiptHeader;			
			if(fromDB == null)
			{
				throw new MergePropertyException("ReceiptHeader", "none", this, null);
			}

            object original;
            bool hasOriginal;

            // ChequeID - Store number as read at save time that identifies this cheque number in the receipt file.
			hasOriginal = base.GetOriginalFieldValue("ChequeID", out original);
			// With no stored original there is nothing to compare against, so the current value
			// stands in as the base; a disk value that differs is then copied in without a
			// conflict check, because hasOriginal is false.
			if(!hasOriginal) original = this.ChequeID;
			if(!Object.Equals(original, fromDB.ChequeID))
			{
                // Example: base 100, local 100, disk 200 gives 200 with no error. Base 100, local
                // 150, disk 200 throws. Base 100, local 200, disk 200 passes, because both sides
                // reached the same value.
                if (hasOriginal && !Object.Equals(this.ChequeID, fromDB.ChequeID))
                {
                    throw new MergePropertyException("ReceiptHeader", "ChequeID", this.ChequeID, fromDB.ChequeID);
                }
                // Assigning through the property rather than the DHO means the length checks and
                // change tracking on the property still run for values that come from disk.
                this.ChequeID = fromDB.ChequeID;
			}

            // LedgerID - "AR", "AP"
			hasOriginal = base.GetOriginalFieldValue("LedgerID", out original);
			if(!hasOriginal) original = this.LedgerID;
			if(!Object.Equals(original, fromDB.LedgerID))
			{
                if (hasOriginal && !Object.Equals(this.LedgerID, fromDB.LedgerID))
                {
                    throw new MergePropertyException("ReceiptHeader", "LedgerID", this.LedgerID, fromDB.LedgerID);
                }
                this.LedgerID = fromDB.LedgerID;
			}

            // PaymentType - Cheque type stored in receipt file. Might be "C", "A", "B", "L".
			hasOriginal = base.GetOriginalFieldValue("PaymentType", out original);
			if(!hasOriginal) original = this.PaymentType;
			if(!Object.Equals(original, fromDB.PaymentType))
			{
                if (hasOriginal && !Object.Equals(this.PaymentType, fromDB.PaymentType))
                {
                    throw new MergePropertyException("ReceiptHeader", "PaymentType", this.PaymentType, fromDB.PaymentType);
                }
                this.PaymentType = fromDB.PaymentType;
			}

            // Date - Date of the cheque.
			hasOriginal = base.GetOriginalFieldValue("Date", out original);
			if(!hasOriginal) original = this.Date;
			if(!Object.Equals(original, fromDB.Date))
			{
                if (hasOriginal && !Object.Equals(this.Date, fromDB.Date))
                {
                    throw new MergePropertyException("ReceiptHeader", "Date", this.Date, fromDB.Date);
                }
                this.Date = fromDB.Date;
			}

            // Source - Payee/suppliers id. Might be an AR customerid or an AP Supplier id or a number that is not a customer or supplier id.
			hasOriginal = base.GetOriginalFieldValue("Source", out original);
			if(!hasOriginal) original = this.Source;
			if(!Object.Equals(original, fromDB.Source))
			{
                if (hasOriginal && !Object.Equals(this.Source, fromDB.Source))
                {
                    throw new MergePropertyException("ReceiptHeader", "Source", this.Source, fromDB.Source);
                }
                this.Source = fromDB.Source;
			}

            // Name - Name of payee and often a copy of payee name.
			hasOriginal = base.GetOriginalFieldValue("Name", out original);
			if(!hasOriginal) original = this.Name;
			if(!Object.Equals(original, fromDB.Name))
			{
                if (hasOriginal && !Object.Equals(this.Name, fromDB.Name))
                {
                    throw new MergePropertyException("ReceiptHeader", "Name", this.Name, fromDB.Name);
                }
                this.Name = fromDB.Name;
			}

            // Address1 - Address of payee and often a copy of payee address.
			hasOriginal = base.GetOriginalFieldValue("Address1", out original);
			if(!hasOriginal) original = this.Address1;
			if(!Object.Equals(original, fromDB.Address1))
			{
                if (hasOriginal && !Object.Equals(this.Address1, fromDB.Address1))
                {
                    throw new MergePropertyException("ReceiptHeader", "Address1", this.Address1, fromDB.Address1);
                }
                this.Address1 = fromDB.Address1;
			}

            // Address2 - Second line of a payee's address.
			hasOriginal = base.GetOriginalFieldValue("Address2", out original);
			if(!hasOriginal) original = this.Address2;
			if(!Object.Equals(original, fromDB.Address2))
			{
                if (hasOriginal && !Object.Equals(this.Address2, fromDB.Address2))
                {
                    throw new MergePropertyException("ReceiptHeader", "Address2", this.Address2, fromDB.Address2);
                }
                this.Address2 = fromDB.Address2;
			}

            // Address3 - Third address line
			hasOriginal = base.GetOriginalFieldValue("Address3", out original);
			if(!hasOriginal) original = this.Address3;
			if(!Object.Equals(original, fromDB.Address3))
			{
                if (hasOriginal && !Object.Equals(this.Address3, fromDB.Address3))
                {
                    throw new MergePropertyException("ReceiptHeader", "Address3", this.Address3, fromDB.Address3);
                }
                this.Address3 = fromDB.Address3;
			}

            // Address4 - Fourth address line
			hasOriginal = base.GetOriginalFieldValue("Address4", out original);
			if(!hasOriginal) original = this.Address4;
			if(!Object.Equals(original, fromDB.Address4))
			{
                if (hasOriginal && !Object.Equals(this.Address4, fromDB.Address4))
                {
                    throw new MergePropertyException("ReceiptHeader", "Address4", this.Address4, fromDB.Address4);
                }
                this.Address4 = fromDB.Address4;
			}

            // Address5 - Fifth address line
			hasOriginal = base.GetOriginalFieldValue("Address5", out original);
			if(!hasOriginal) original = this.Address5;
			if(!Object.Equals(original, fromDB.Address5))
			{
                if (hasOriginal && !Object.Equals(this.Address5, fromDB.Address5))
                {
                    throw new MergePropertyException("ReceiptHeader", "Address5", this.Address5, fromDB.Address5);
                }
                this.Address5 = fromDB.Address5;
			}

            // Comment - comment about the cheque.
			hasOriginal = base.GetOriginalFieldValue("Comment", out original);
			if(!hasOriginal) original = this.Comment;
			if(!Object.Equals(original, fromDB.Comment))
			{
                if (hasOriginal && !Object.Equals(this.Comment, fromDB.Comment))
                {
                    throw new MergePropertyException("ReceiptHeader", "Comment", this.Comment, fromDB.Comment);
                }
                this.Comment = fromDB.Comment;
			}

            // BankAcct - Bank account for this cheque.
			hasOriginal = base.GetOriginalFieldValue("BankAcct", out original);
			if(!hasOriginal) original = this.BankAcct;
			if(!Object.Equals(original, fromDB.BankAcct))
			{
                if (hasOriginal && !Object.Equals(this.BankAcct, fromDB.BankAcct))
                {
                    throw new MergePropertyException("ReceiptHeader", "BankAcct", this.BankAcct, fromDB.BankAcct);
                }
                this.BankAcct = fromDB.BankAcct;
			}

            // CurrencyID - The currency for this cheque.
			hasOriginal = base.GetOriginalFieldValue("CurrencyID", out original);
			if(!hasOriginal) original = this.CurrencyID;
			if(!Object.Equals(original, fromDB.CurrencyID))
			{
                if (hasOriginal && !Object.Equals(this.CurrencyID, fromDB.CurrencyID))
                {
                    throw new MergePropertyException("ReceiptHeader", "CurrencyID", this.CurrencyID, fromDB.CurrencyID);
                }
                this.CurrencyID = fromDB.CurrencyID;
			}

            // Amount - Amount of the cheque/deposit in foreign currency - will be the equivalent of Amount Home if the currency is local.
			hasOriginal = base.GetOriginalFieldValue("Amount", out original);
			if(!hasOriginal) original = this.Amount;
			if(!Object.Equals(original, fromDB.Amount))
			{
                if (hasOriginal && !Object.Equals(this.Amount, fromDB.Amount))
                {
                    throw new MergePropertyException("ReceiptHeader", "Amount", this.Amount, fromDB.Amount);
                }
                this.Amount = fromDB.Amount;
			}

            // AmountHome - The amount of this cheque in the local currency.
			hasOriginal = base.GetOriginalFieldValue("AmountHome", out original);
			if(!hasOriginal) original = this.AmountHome;
			if(!Object.Equals(original, fromDB.AmountHome))
			{
                if (hasOriginal && !Object.Equals(this.AmountHome, fromDB.AmountHome))
                {
                    throw new MergePropertyException("ReceiptHeader", "AmountHome", this.AmountHome, fromDB.AmountHome);
                }
                this.AmountHome = fromDB.AmountHome;
			}

            // IsPrinted - Whether this cheque/deposit has been printed or not.
			hasOriginal = base.GetOriginalFieldValue("IsPrinted", out original);
			if(!hasOriginal) original = this.IsPrinted;
			if(!Object.Equals(original, fromDB.IsPrinted))
			{
                if (hasOriginal && !Object.Equals(this.IsPrinted, fromDB.IsPrinted))
                {
                    throw new MergePropertyException("ReceiptHeader", "IsPrinted", this.IsPrinted, fromDB.IsPrinted);
                }
                this.IsPrinted = fromDB.IsPrinted;
			}

            // IsEmailed - identifies whether the cheque is being emailed from either the cheque header file or the deposit header file.
			hasOriginal = base.GetOriginalFieldValue("IsEmailed", out original);
			if(!hasOriginal) original = this.IsEmailed;
			if(!Object.Equals(original, fromDB.IsEmailed))
			{
                if (hasOriginal && !Object.Equals(this.IsEmailed, fromDB.IsEmailed))
                {
                    throw new MergePropertyException("ReceiptHeader", "IsEmailed", this.IsEmailed, fromDB.IsEmailed);
                }
                this.IsEmailed = fromDB.IsEmailed;
			}

            // IsReversed - cheque has been reversed
			hasOriginal = base.GetOriginalFieldValue("IsReversed", out original);
			if(!hasOriginal) original = this.IsReversed;
			if(!Object.Equals(original, fromDB.IsReversed))
			{
                if (hasOriginal && !Object.Equals(this.IsReversed, fromDB.IsReversed))
                {
                    throw new MergePropertyException("ReceiptHeader", "IsReversed", this.IsReversed, fromDB.IsReversed);
                }
                this.IsReversed = fromDB.IsReversed;
			}

            // User - to whom the cheque was assigned
			hasOriginal = base.GetOriginalFieldValue("User", out original);
			if(!hasOriginal) original = this.User;
			if(!Object.Equals(original, fromDB.User))
			{
                if (hasOriginal && !Object.Equals(this.User, fromDB.User))
                {
                    throw new MergePropertyException("ReceiptHeader", "User", this.User, fromDB.User);
                }
                this.User = fromDB.User;
			}

            // Printed1 - Whether this cheque/deposit has been printed or not.
			hasOriginal = base.GetOriginalFieldValue("Printed1", out original);
			if(!hasOriginal) original = this.Printed1;
			if(!Object.Equals(original, fromDB.Printed1))
			{
                if (hasOriginal && !Object.Equals(this.Printed1, fromDB.Printed1))
                {
                    throw new MergePropertyException("ReceiptHeader", "Printed1", this.Printed1, fromDB.Printed1);
                }
                this.Printed1 = fromDB.Printed1;
			}

            // IsEntered - Whether this cheques has been entered into a journal.
			hasOriginal = base.GetOriginalFieldValue("IsEntered", out original);
			if(!hasOriginal) original = this.IsEntered;
			if(!Object.Equals(original, fromDB.IsEntered))
			{
                if (hasOriginal && !Object.Equals(this.IsEntered, fromDB.IsEntered))
                {
                    throw new MergePropertyException("ReceiptHeader", "IsEntered", this.IsEntered, fromDB.IsEntered);
                }
                this.IsEntered = fromDB.IsEntered;
			}

            // JourEntID - Identifyer of the journal entry associated with a cheque/deposit.  A right-justified version of CHQHEAD.CHEQUEID.
			hasOriginal = base.GetOriginalFieldValue("JourEntID", out original);
			if(!hasOriginal) original = this.JourEntID;
			if(!Object.Equals(original, fromDB.JourEntID))
			{
                if (hasOriginal && !Object.Equals(this.JourEntID, fromDB.JourEntID))
                {
                    throw new MergePropertyException("ReceiptHeader", "JourEntID", this.JourEntID, fromDB.JourEntID);
                }
                this.JourEntID = fromDB.JourEntID;
			}

            // BankDptID - Department for bank charges
			hasOriginal = base.GetOriginalFieldValue("BankDptID", out original);
			if(!hasOriginal) original = this.BankDptID;
			if(!Object.Equals(original, fromDB.BankDptID))
			{
                if (hasOriginal && !Object.Equals(this.BankDptID, fromDB.BankDptID))
                {
                    throw new MergePropertyException("ReceiptHeader", "BankDptID", this.BankDptID, fromDB.BankDptID);
                }
                this.BankDptID = fromDB.BankDptID;
			}

            // ExchRate - Exchange rate (FPHOME/FP)
			hasOriginal = base.GetOriginalFieldValue("ExchRate", out original);
			if(!hasOriginal) original = this.ExchRate;
			if(!Object.Equals(original, fromDB.ExchRate))
			{
                if (hasOriginal && !Object.Equals(this.ExchRate, fromDB.ExchRate))
                {
                    throw new MergePropertyException("ReceiptHeader", "ExchRate", this.ExchRate, fromDB.ExchRate);
                }
                this.ExchRate = fromDB.ExchRate;
			}

            // PaidType - PaidType type
			hasOriginal = base.GetOriginalFieldValue("PaidType", out original);
			if(!hasOriginal) original = this.PaidType;
			if(!Object.Equals(original, fromDB.PaidType))
			{
                if (hasOriginal && !Object.Equals(this.PaidType, fromDB.PaidType))
                {
                    throw new MergePropertyException("ReceiptHeader", "PaidType", this.PaidType, fromDB.PaidType);
                }
                this.PaidType = fromDB.PaidType;
			}

            // CreditCardName - CreditCardName
			hasOriginal = base.GetOriginalFieldValue("CreditCardName", out original);
			if(!hasOriginal) original = this.CreditCardName;
			if(!Object.Equals(original, fromDB.CreditCardName))
			{
                if (hasOriginal && !Object.Equals(this.CreditCardName, fromDB.CreditCardName))
                {
                    throw new MergePropertyException("ReceiptHeader", "CreditCardName", this.CreditCardName, fromDB.CreditCardName);
                }
                this.CreditCardName = fromDB.CreditCardName;
			}

            // IsForDeposit - Whether this cheque has been selected for deposit 
			hasOriginal = base.GetOriginalFieldValue("IsForDeposit", out original);
			if(!hasOriginal) original = this.IsForDeposit;
			if(!Object.Equals(original, fromDB.IsForDeposit))
			{
                if (hasOriginal && !Object.Equals(this.IsForDeposit, fromDB.IsForDeposit))
                {
                    throw new MergePropertyException("ReceiptHeader", "IsForDeposit", this.IsForDeposit, fromDB.IsForDeposit);
                }
                this.IsForDeposit = fromDB.IsForDeposit;
			}

            // Deposited - Whether the cheque/deposit has been deposited
			hasOriginal = base.GetOriginalFieldValue("Deposited", out original);
			if(!hasOriginal) original = this.Deposited;
			if(!Object.Equals(original, fromDB.Deposited))
			{
                if (hasOriginal && !Object.Equals(this.Deposited, fromDB.Deposited))
                {
                    throw new MergePropertyException("ReceiptHeader", "Deposited", this.Deposited, fromDB.Deposited);
                }
                this.Deposited = fromDB.Deposited;
			}

            // Version - Version
			hasOriginal = base.GetOriginalFieldValue("Version", out original);
			if(!hasOriginal) original = this.Version;
			if(!Object.Equals(original, fromDB.Version))
			{
                if (hasOriginal && !Object.Equals(this.Version, fromDB.Version))
                {
                    throw new MergePropertyException("ReceiptHeader", "Version", this.Version, fromDB.Version);
                }
                this.Version = fromDB.Version;
			}

            // IsReversal - cheques with negative amounts used for reversals - Y is yes and N is no
			hasOriginal = base.GetOriginalFieldValue("IsReversal", out original);
			if(!hasOriginal) original = this.IsReversal;
			if(!Object.Equals(original, fromDB.IsReversal))
			{
                if (hasOriginal && !Object.Equals(this.IsReversal, fromDB.IsReversal))
                {
                    throw new MergePropertyException("ReceiptHeader", "IsReversal", this.IsReversal, fromDB.IsReversal);
                }
                this.IsReversal = fromDB.IsReversal;
			}

            // JournalType - Journal type
			hasOriginal = base.GetOriginalFieldValue("JournalType", out original);
			if(!hasOriginal) original = this.JournalType;
			if(!Object.Equals(original, fromDB.JournalType))
			{
                if (hasOriginal && !Object.Equals(this.JournalType, fromDB.JournalType))
                {
                    throw new MergePropertyException("ReceiptHeader", "JournalType", this.JournalType, fromDB.JournalType);
                }
                this.JournalType = fromDB.JournalType;
			}

            // IsInvReversed - IsInvReversed
			hasOriginal = base.GetOriginalFieldValue("IsInvReversed", out original);
			if(!hasOriginal) original = this.IsInvReversed;
			if(!Object.Equals(original, fromDB.IsInvReversed))
			{
                if (hasOriginal && !Object.Equals(this.IsInvReversed, fromDB.IsInvReversed))
                {
                    throw new MergePropertyException("ReceiptHeader", "IsInvReversed", this.IsInvReversed, fromDB.IsInvReversed);
                }
                this.IsInvReversed = fromDB.IsInvReversed;
			}

            // ChequeNumber - ChequeNumber
			hasOriginal = base.GetOriginalFieldValue("ChequeNumber", out original);
			if(!hasOriginal) original = this.ChequeNumber;
			if(!Object.Equals(original, fromDB.ChequeNumber))
			{
                if (hasOriginal && !Object.Equals(this.ChequeNumber, fromDB.ChequeNumber))
                {
                    throw new MergePropertyException("ReceiptHeader", "ChequeNumber", this.ChequeNumber, fromDB.ChequeNumber);
                }
                this.ChequeNumber = fromDB.ChequeNumber;
			}

            // IsDSlipProcessed - Whether the Post office has picked up the Cheque batch for processing
			hasOriginal = base.GetOriginalFieldValue("IsDSlipProcessed", out original);
			if(!hasOriginal) original = this.IsDSlipProcessed;
			if(!Object.Equals(original, fromDB.IsDSlipProcessed))
			{
                if (hasOriginal && !Object.Equals(this.IsDSlipProcessed, fromDB.IsDSlipProcessed))
                {
                    throw new MergePropertyException("ReceiptHeader", "IsDSlipProcessed", this.IsDSlipProcessed, fromDB.IsDSlipProcessed);
                }
                this.IsDSlipProcessed = fromDB.IsDSlipProcessed;
			}

            // DSlipID - Identifyer of the DSlip associated with a cheque/deposit.  A right-justified version of DSLIP.DSLIPID.
			hasOriginal = base.GetOriginalFieldValue("DSlipID", out original);
			if(!hasOriginal) original = this.DSlipID;
			if(!Object.Equals(original, fromDB.DSlipID))
			{
                if (hasOriginal && !Object.Equals(this.DSlipID, fromDB.DSlipID))
                {
                    throw new MergePropertyException("ReceiptHeader", "DSlipID", this.DSlipID, fromDB.DSlipID);
                }
                this.DSlipID = fromDB.DSlipID;
			}

            // IsSalOrder - IsSalOrder
			hasOriginal = base.GetOriginalFieldValue("IsSalOrder", out original);
			if(!hasOriginal) original = this.IsSalOrder;
			if(!Object.Equals(original, fromDB.IsSalOrder))
			{
                if (hasOriginal && !Object.Equals(this.IsSalOrder, fromDB.IsSalOrder))
                {
                    throw new MergePropertyException("ReceiptHeader", "IsSalOrder", this.IsSalOrder, fromDB.IsSalOrder);
                }
                this.IsSalOrder = fromDB.IsSalOrder;
			}

            // UseClicRev - UseClicRev 
			hasOriginal = base.GetOriginalFieldValue("UseClicRev", out original);
			if(!hasOriginal) original = this.UseClicRev;
			if(!Object.Equals(original, fromDB.UseClicRev))
			{
                if (hasOriginal && !Object.Equals(this.UseClicRev, fromDB.UseClicRev))
                {
                    throw new MergePropertyException("ReceiptHeader", "UseClicRev", this.UseClicRev, fromDB.UseClicRev);
                }
                this.UseClicRev = fromDB.UseClicRev;
			}

            // RemovedFromBatchPrinting - RemovedFromBatchPrinting - Identifies if the cheque was removed from the batch printing process by the user
			hasOriginal = base.GetOriginalFieldValue("RemovedFromBatchPrinting", out original);
			if(!hasOriginal) original = this.RemovedFromBatchPrinting;
			if(!Object.Equals(original, fromDB.RemovedFromBatchPrinting))
			{
                if (hasOriginal && !Object.Equals(this.RemovedFromBatchPrinting, fromDB.RemovedFromBatchPrinting))
                {
                    throw new MergePropertyException("ReceiptHeader", "RemovedFromBatchPrinting", this.RemovedFromBatchPrinting, fromDB.RemovedFromBatchPrinting);
                }
                this.RemovedFromBatchPrinting = fromDB.RemovedFromBatchPrinting;
			}

            // IsInvAdjusted - IsInvAdjusted
			hasOriginal = base.GetOriginalFieldValue("IsInvAdjusted", out original);
			if(!hasOriginal) original = this.IsInvAdjusted;
			if(!Object.Equals(original, fromDB.IsInvAdjusted))
			{
                if (hasOriginal && !Object.Equals(this.IsInvAdjusted, fromDB.IsInvAdjusted))
                {
                    throw new MergePropertyException("ReceiptHeader", "IsInvAdjusted", this.IsInvAdjusted, fromDB.IsInvAdjusted);
                }
                this.IsInvAdjusted = fromDB.IsInvAdjusted;
			}

            // now call client code to perform special merging around any stream fields
            this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

        /// <summary>
        /// Gets a new instance of this class that is based on the values as last saved
        /// in the database. Returns null if this data is no longer in the database.
        /// </summary>
        /// <returns>New instance that is based on the values as last saved in the database.</returns>
        protected override Entity NewBasedOnCurrent()
        {
            ReceiptHeader reloadObject = new ReceiptHeader();
            // The fresh object loads by the current DHO key, giving the saved copy of this same
            // receipt that Merge then compares against.
            reloadObject.LoadByKey(DHO.Key);
            return reloadObject;
        }

        private void LoadByKey(KeyInfoBase keyInfo)
        {
            // This goes through the base load by key, skipping the post-set step that the public
            // Load overloads run.
            base.Load(keyInfo);
        }

		/// <summary>
		/// Deletes all records from the table(s) relating to this entity.
		/// </summary>
		/// <returns>Number of deleted records.</returns>
		public static int DeleteAll()
		{					
			int result = 0;	
			// All the static data calls share one error rule: inside a transaction the database
			// error is rethrown so the caller can roll the whole transaction back; outside one it
			// goes to the domain handler and the method returns its default.
			try
			{
				result = ReceiptHeaderDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);			
			}
			catch(DatabaseException dbEx)
			{
				if(SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(dbEx);				
				}
			}			
			// If the handler returns instead of throwing, the result stays 0, so a failed delete
			// looks the same as deleting nothing.
			return result;
		}
		
		/// <summary>
		/// Returns the total number of records in the Database.
		/// </summary>
		/// <returns></returns>
		public static long CountAll()
		{					
			long result = 0;	
			try
			{
				result = ReceiptHeaderDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);			
			}
			catch(DatabaseException dbEx)
			{
				if(SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(dbEx);				
				}
			}			
			// A handled failure returns 0, which looks the same as an empty table.
			return result;
		}

        /// <summary>
        /// Checks if any records exist.
        /// </summary>
        /// <returns></returns>
        public static bool DoesAnyExist()
        {
            bool result = false;
            try
            {
                result = ReceiptHeaderDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbEx)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(dbEx);
                }
            }
            // A handled failure returns false, the same as finding no rows.
            return result;
        }

        /// <summary>
        /// Deletes the entity with the specified key.
        /// </summary>
        /// <param name="chequeID">ChequeID.</param>
        public static void Delete(int chequeID)
        {
            try
            {
                // The single key is wrapped in a one-element array because the data layer deletes
                // by a list of keys.
                ReceiptHeaderDLO.Instance.DeleteKeys(new KeyInfoBase[1] { new KeyInfo<int>(chequeID) }, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbEx)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(dbEx);
                }
            }
        }

		/// <summary>
        /// Loads the entity corresponding to the specified key into this object.
        /// Automatically sets the entity to read-only if missing.  Returns false
        /// if the entity cannot be found.
        /// </summary>
        /// <param name="chequeID">ChequeID.</param>
        /// <returns>True if the entity was found, false otherwise.</returns>
        public bool Load(int chequeID)
        {
			// TryLoad reports a missing row as false instead of throwing; the post-set step runs
			// only when a row was found.
			bool result = TryLoad(new KeyInfo<int>(chequeID));
            if (result)
            {
                PostPropertySet(string.Empty, null);
            }
			return result;
       }

		/// <summary>
        /// Loads the entity corresponding to the specified key into this object.
        /// Automatically sets the entity to read-only if missing.  Throws an exception
        /// if the entity cannot be found.
        /// </summary>
        /// <param name="chequeID">ChequeID.</param>
		/// <exception cref="SageException" caption="Row Does Not Exist">Thrown when the requested entity does not exist.</exception>
        public void LoadExists(int chequeID)
        {
            // Unlike Load(int), this overload expects the row to exist; the post-set step runs
            // only if the load returns normally.
            Load(new KeyInfo<int>(chequeID));
            PostPropertySet(string.Empty, null);
        }

		/// <summary>
        /// Checks if an entity with the specified key exists.
        /// </summary>
        /// <param name="chequeID">ChequeID.</param>
		/// <returns>True if an entity exists with the specified key fields, otherwise false.</returns>
        public static bool DoesExist(int chequeID)
        {
            bool result = false;
            try
            {
				result = DoesEntityExist(new KeyInfo<int>(chequeID), ReceiptHeaderDLO.Instance, ConnectionManager.Instance.GlobalOperation);            
            }
            catch (DatabaseException dbEx)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(dbEx);
                }
            }
            // A handled failure returns false, so a caller cannot tell a missing row from a
            // database error outside a transaction.
            return result;
        }
        
		/// <summary>
        /// Deletes records satisfying the filter passed.
        /// </summary>
		/// <param name="filter">Filter to use for deleting records.</param>
        public static void Delete(EntityFilter filter)
        {
            try
            {
                // The filter decides which rows go; a filter that matches every row removes the
                // whole table, like DeleteAll.
                ReceiptHeaderDLO.Instance.Delete(
                    filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbEx)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(dbEx);
                }
            }
        }
 
        /// <summary>
        /// You can add a PropertyChanged event handler on this event to enable you to react to updates
        /// to any ReceiptHeader instance. In other words you can add a global PropertyChangedEventHandler to this
        /// class instead of for each individual instance. Ends with ReceiptHeaderSaved because "Saved" may
        /// be raised by other entities but it per instance basis only.
        /// </summary>
        public static event SavedEventHandler ReceiptHeaderSaved
        {
            add
            {
                // Handlers are stored against this type, so they fire for saves of any
                // ReceiptHeader and not for other entities that share the same base event store.
                AddStaticSavedEventHandler(value, typeof(ReceiptHeader));
            }
            remove
            {
                RemoveStaticSavedEventHandler(value, typeof(ReceiptHeader));
            }
        }

        /// <summary>
        /// You can add a Deleted event handler on this event to enable you to react to this event
        /// for any ReceiptHeader instance. In other words you can add a global DeletedEventHandler to this
        /// class instead of for each individual instance. Ends with ReceiptHeaderDeleted because "Deleted" may
        /// be raised by other entities but it per instance basis only.
        /// </summary>
        public static event DeletedEventHandler ReceiptHeaderDeleted
        {
            add
            {
                // As with the saved event, these handlers are keyed by this type and fire for
                // deletions of any ReceiptHeader.
                AddStaticDeletedEventHandler(value, typeof(ReceiptHeader));
            }
            remove
            {
                RemoveStaticDeletedEventHandler(value, typeof(ReceiptHeader));
            }
        }

        /// <summary>Make sure we match against the same ledger type passed in.</summary>
	 	protected override bool FindSameCheque(ChequeHeader chequeToFind)
		{			
			ReceiptHeaderList foundHeaders = new ReceiptHeaderList();
            // The match uses date, source, name, all five address lines, comment, ledger,
            // currency, both amounts, bank account and bank department together, so a change to
            // any one of them makes the cheque count as a different receipt.
            foundHeaders.Load(new SameAPARChequeHeaderFilter(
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

			// Only the first matching row is taken; any further receipts that match the same
			// fields are ignored, so which one wins depends on the order the list was loaded in.
			if(foundHeaders.Count > 0)
			{
				// The DHO is cloned rather than shared so that later edits to this receipt do not
				// write through into the list's copy, and the list's copy cannot alter this
				// instance.
				DHO = (EntityDHO)foundHeaders[0].DHO.Clone();
				return true;
			}

			return false;
		}
        #endregion
        #endregion
    }        
}
