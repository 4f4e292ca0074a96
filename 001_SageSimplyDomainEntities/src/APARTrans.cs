using System;
using System.Diagnostics;

using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Represents a APARTrans entity in Simply. 
    /// </summary>
    public abstract class APARTrans : SimplyEntity
    {
        #region Constructors
        
        /// <summary>
        /// Create a APARTrans with a default DHO 
        /// </summary>
        public APARTrans()
            : base()
        {
            // Every constructor sets NoRule, so no automatic merge rule is chosen for this type
            // unless a caller changes MergeRule.
            this.MergeRule = TableMergeRule.NoRule;
        }

        /// <summary>
        /// Create a APARTrans with a default DHO and set up its parent-child relationship.
        /// </summary>
        /// <remarks>
        /// This is provided to support the parent-child relationship which is used by the change tracking
        /// framework to track changes</remarks>
        /// <param name="parent">The parent for this child object.</param>
        /// <param name="parentPropertyName">the name of the property used to set this child in its parent.</param>
        public APARTrans(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            // The parent link made by the base constructor lets changes to this entity be tracked
            // through its parent.
            this.MergeRule = TableMergeRule.NoRule;
        }

        /// <summary>
        /// Create a APARTrans and set up its parent-child relationship.
        /// </summary>
        /// <param name="parent">The parent for this child object.</param>
        /// <param name="parentPropertyName">the name of the property used to set this child in its parent.</param>
        /// <param name="dho">the DHO to use for this entity</param>
        public APARTrans(ITracksChanges parent, string parentPropertyName, APARTransDHO dho)
            : base(parent, parentPropertyName)
        {
			// The supplied DHO is attached before MergeRule is set, so that everything after it
			// works on the supplied data object and not a default one.
			this.SetDHO(dho);
			this.MergeRule = TableMergeRule.NoRule;
        }
		#endregion
		
		#region Properties
        #pragma warning disable 0109

		/// <summary>
		/// This is the DHO held by the base class, cast to APARTransDHO. The cast throws if a DHO
		/// of another type was set, and every property below reads and writes through it.
		/// </summary>
		new protected APARTransDHO  MyDHO 
        {
			[DebuggerStepThrough]
			get
            {
			    // The cast runs on every access, so each property getter depends on the DHO being
			    // an APARTransDHO.
			    return (APARTransDHO)DHO;
			}
		}  
		
		/// <summary>The primary key for this record.</summary>
		public virtual Int32 ID 
        { 
			[DebuggerStepThrough]
			get	
            {
			    return MyDHO.ID;
			}
			set	
            {
				// Assigning the current value is a no-op, and no change is tracked.
				if (this.ID != value)
                {
                    // PrePropertySet gets the old and new values before the DHO is written. The
                    // change tracking that Merge and RejectChanges rely on depends on this order.
                    PrePropertySet("ID", ID, value);

                    // PostPropertySet runs in finally, so the change notification is closed out
                    // even if writing the DHO throws.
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

		/// <summary>This value is the ID of the APARLedger that this transaction belongs to.</summary>
		public virtual Int32 APARLedgerID 
        { 
			[DebuggerStepThrough]
			get	
            {
			    return MyDHO.APARLedgerID;
			}
			set	
            {
				// Changing the ledger ID is tracked like any other field. A merge may later
				// overwrite it from the stored record.
				if (this.APARLedgerID != value)
                {
                    PrePropertySet("APARLedgerID", APARLedgerID, value);

                    try
                    {
				        MyDHO.APARLedgerID = value;
				    }
				    finally
                    {
					    PostPropertySet("APARLedgerID", value);
				    }
				}
			}
		}

		/// <summary>The date associated with this transaction. Invoice date, Order date, Quote date, Payment date, etc.</summary>
		public virtual Nullable<DateTime> Date 
        { 
			[DebuggerStepThrough]
			get	
            {
			    return MyDHO.Date;
			}
			set	
            {
				// Both values may be null. The test is true when exactly one of them has a value,
				// or when both have values that differ. For example, null to null does nothing,
				// while null to a date records a change.
				if ((this.Date.HasValue != value.HasValue) || 
                        (this.Date.HasValue && (!this.Date.Value.Equals(value.Value))))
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

		/// <summary>Source / Reference</summary>
		public virtual String Source 
        { 
			[DebuggerStepThrough]
			get	
            {
			    return MyDHO.Source;
			}
			set	
            {
				// String inequality compares contents, so assigning an equal string built
				// elsewhere is not recorded as a change.
				if (this.Source != value)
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

		/// <summary>Type of Transaction. e.g. Invoice, Credit, Payment, Sales Order, Quote, etc.</summary>
		public virtual Int16 TransType 
        { 
			[DebuggerStepThrough]
			get	
            {
			    return MyDHO.TransType;
			}
			set	
            {
				// The type code is stored as given; this setter checks no range.
				if (this.TransType != value)
                {
                    PrePropertySet("TransType", TransType, value);

                    try
                    {
				        MyDHO.TransType = value;
				    }
				    finally
                    {
					    PostPropertySet("TransType", value);
				    }
				}
			}
		}

		/// <summary>The total amount of the transaction prior to applying tax or freight</summary>
		public virtual Double PreTaxAmt 
        { 
			[DebuggerStepThrough]
			get	
            {
			    return MyDHO.PreTaxAmt;
			}
			set	
            {
				// Double comparison here is exact, so any difference, however small, is tracked as
				// a change.
				if (this.PreTaxAmt != value)
                {
                    PrePropertySet("PreTaxAmt", PreTaxAmt, value);

                    try
                    {
				        MyDHO.PreTaxAmt = value;
				    }
				    finally
                    {
					    PostPropertySet("PreTaxAmt", value);
				    }
				}
			}
		}

		/// <summary>The percent discount the customer or vendor is to receive.</summary>
		public virtual Double DiscPercent 
        { 
			[DebuggerStepThrough]
			get	
            {
			    return MyDHO.DiscPercent;
			}
			set	
            {
				// No range is enforced on the discount percent; negative or large values are
				// stored as they are.
				if (this.DiscPercent != value)
                {
                    PrePropertySet("DiscPercent", DiscPercent, value);

                    try
                    {
				        MyDHO.DiscPercent = value;
				    }
				    finally
                    {
					    PostPropertySet("DiscPercent", value);
				    }
				}
			}
		}

		/// <summary>Due day for the Discount Percent mentioned above.</summary>
		public virtual Int16 DiscDay 
        { 
			[DebuggerStepThrough]
			get	
            {
			    return MyDHO.DiscDay;
			}
			set	
            {
				// Day counts are Int16 and are stored without bounds checks.
				if (this.DiscDay != value)
                {
                    PrePropertySet("DiscDay", DiscDay, value);

                    try
                    {
				        MyDHO.DiscDay = value;
				    }
				    finally
                    {
					    PostPropertySet("DiscDay", value);
				    }
				}
			}
		}

		/// <summary>Day the Net Amount is due.</summary>
		public virtual Int16 NetDay 
        { 
			[DebuggerStepThrough]
			get	
            {
			    return MyDHO.NetDay;
			}
			set	
            {
				if (this.NetDay != value)
                {
                    PrePropertySet("NetDay", NetDay, value);

                    try
                    {
				        MyDHO.NetDay = value;
				    }
				    finally
                    {
					    PostPropertySet("NetDay", value);
				    }
				}
			}
		}

		/// <summary>If True then this record has a corresponding detail lines in APARTransDetail table.</summary>
		public virtual Boolean HasDetail 
        { 
			[DebuggerStepThrough]
			get	
            {
			    return MyDHO.HasDetail;
			}
			set	
            {
				if (this.HasDetail != value)
                {
                    PrePropertySet("HasDetail", HasDetail, value);

                    try
                    {
				        MyDHO.HasDetail = value;
				    }
				    finally
                    {
					    PostPropertySet("HasDetail", value);
				    }
				}
			}
		}

		/// <summary>True if the sales order or the purchase order has not been received as yet.</summary>
		public virtual Boolean NotReceived 
        { 
			[DebuggerStepThrough]
			get	
            {
			    return MyDHO.NotReceived;
			}
			set	
            {
				if (this.NotReceived != value)
                {
                    PrePropertySet("NotReceived", NotReceived, value);

                    try
                    {
				        MyDHO.NotReceived = value;
				    }
				    finally
                    {
					    PostPropertySet("NotReceived", value);
				    }
				}
			}
		}

		/// <summary>True if the discount is applied before tax.</summary>
		public virtual Boolean DiscBeforeTax 
        { 
			[DebuggerStepThrough]
			get	
            {
			    return MyDHO.DiscBeforeTax;
			}
			set	
            {
				if (this.DiscBeforeTax != value)
                {
                    PrePropertySet("DiscBeforeTax", DiscBeforeTax, value);

                    try
                    {
				        MyDHO.DiscBeforeTax = value;
				    }
				    finally
                    {
					    PostPropertySet("DiscBeforeTax", value);
				    }
				}
			}
		}

		/// <summary>True if the invoice or order is paid in cash or the cash was refunded. False otherwise.</summary>
		public virtual Boolean IsCash 
        { 
			[DebuggerStepThrough]
			get	
            {
			    return MyDHO.IsCash;
			}
			set	
            {
				if (this.IsCash != value)
                {
                    PrePropertySet("IsCash", IsCash, value);

                    try
                    {
				        MyDHO.IsCash = value;
				    }
				    finally
                    {
					    PostPropertySet("IsCash", value);
				    }
				}
			}
		}

		/// <summary>True if the transaction is in a currency other than the home currency. False otherwise.</summary>
		public virtual Boolean IsForeign 
        { 
			[DebuggerStepThrough]
			get	
            {
			    return MyDHO.IsForeign;
			}
			set	
            {
				if (this.IsForeign != value)
                {
                    PrePropertySet("IsForeign", IsForeign, value);

                    try
                    {
				        MyDHO.IsForeign = value;
				    }
				    finally
                    {
					    PostPropertySet("IsForeign", value);
				    }
				}
			}
		}

		/// <summary>The ID of the Currency that this transaction is in.</summary>
		public virtual Int32 CurrencyID 
        { 
			[DebuggerStepThrough]
			get	
            {
			    return MyDHO.CurrencyID;
			}
			set	
            {
				if (this.CurrencyID != value)
                {
                    PrePropertySet("CurrencyID", CurrencyID, value);

                    try
                    {
				        MyDHO.CurrencyID = value;
				    }
				    finally
                    {
					    PostPropertySet("CurrencyID", value);
				    }
				}
			}
		}

		/// <summary>The exchange rate used for this transaction.</summary>
		public virtual Double ExchRate 
        { 
			[DebuggerStepThrough]
			get	
            {
			    return MyDHO.ExchRate;
			}
			set	
            {
				// Zero or negative rates are accepted here without any check.
				if (this.ExchRate != value)
                {
                    PrePropertySet("ExchRate", ExchRate, value);

                    try
                    {
				        MyDHO.ExchRate = value;
				    }
				    finally
                    {
					    PostPropertySet("ExchRate", value);
				    }
				}
			}
		}

		/// <summary>The ID of the Journal Entry which is the foreign Cash Journal Entry.</summary>
		public virtual Int32 JECashID 
        { 
			[DebuggerStepThrough]
			get	
            {
			    return MyDHO.JECashID;
			}
			set	
            {
				if (this.JECashID != value)
                {
                    PrePropertySet("JECashID", JECashID, value);

                    try
                    {
				        MyDHO.JECashID = value;
				    }
				    finally
                    {
					    PostPropertySet("JECashID", value);
				    }
				}
			}
		}

		/// <summary>An optional user defined reference field.</summary>
		public virtual String Reference 
        { 
			[DebuggerStepThrough]
			get	
            {
			    return MyDHO.Reference;
			}
			set	
            {
				if (this.Reference != value)
                {
                    PrePropertySet("Reference", Reference, value);

                    try
                    {
				        MyDHO.Reference = value;
				    }
				    finally
                    {
					    PostPropertySet("Reference", value);
				    }
				}
			}
		}

		/// <summary>The ID of the Sales Order that is created/modified when a layaway is created.</summary>
		public virtual Int32 OrderID 
        { 
			[DebuggerStepThrough]
			get	
            {
			    return MyDHO.OrderID;
			}
			set	
            {
				if (this.OrderID != value)
                {
                    PrePropertySet("OrderID", OrderID, value);

                    try
                    {
				        MyDHO.OrderID = value;
				    }
				    finally
                    {
					    PostPropertySet("OrderID", value);
				    }
				}
			}
		}

		/// <summary>Type of payment.</summary>
		public virtual Int16 PaidType 
        { 
			[DebuggerStepThrough]
			get	
            {
			    return MyDHO.PaidType;
			}
			set	
            {
				if (this.PaidType != value)
                {
                    PrePropertySet("PaidType", PaidType, value);

                    try
                    {
				        MyDHO.PaidType = value;
				    }
				    finally
                    {
					    PostPropertySet("PaidType", value);
				    }
				}
			}
		}

		/// <summary>The name of the Credit Card used to make the payment.</summary>
		public virtual String CreditCardName 
        { 
			[DebuggerStepThrough]
			get	
            {
			    return MyDHO.CreditCardName;
			}
			set	
            {
				// Null and empty names are distinct values, so changing from one to the other
				// counts as a change.
				if (this.CreditCardName != value)
                {
                    PrePropertySet("CreditCardName", CreditCardName, value);

                    try
                    {
				        MyDHO.CreditCardName = value;
				    }
				    finally
                    {
					    PostPropertySet("CreditCardName", value);
				    }
				}
			}
		}

		/// <summary>true - indicates the order having the Prepaid={ID} has been filled</summary>
		public virtual Boolean IsPrepaidOrderFilled 
        { 
			[DebuggerStepThrough]
			get	
            {
			    return MyDHO.IsPrepaidOrderFilled;
			}
			set	
            {
				if (this.IsPrepaidOrderFilled != value)
                {
                    PrePropertySet("IsPrepaidOrderFilled", IsPrepaidOrderFilled, value);

                    try
                    {
				        MyDHO.IsPrepaidOrderFilled = value;
				    }
				    finally
                    {
					    PostPropertySet("IsPrepaidOrderFilled", value);
				    }
				}
			}
		}
        #pragma warning restore 0109	
		#endregion
        
		#region Methods

        /// <summary>
        /// Cancels this entity's changes making it appear as it did when it was last 
        /// retrieved from the database.
        /// </summary>
		public override void RejectChanges()
        {
			// Only the base behaviour runs. Property values are restored through the DHO and not
			// through the setters here.
			base.RejectChanges();			
		}

		/// <summary>
		/// Reset the entity to its newly added state. This method is called by the transaction
		/// manager when a change is rejected due to a conflict, and the user opts to move the
		/// change to the entities being edited.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			// Only the base behaviour runs. No fields of this type are reset beyond what the base
			// class does.
			base.ResetAsAddedInternal();		
		}

		/// <summary>
		/// Merge the entity with one that came from disk. This merge form is used if the merge rule is:
		/// DomainMergeWithDefopsAssist, DomainMergeWithoutDefopsAssist, ServerMergeWithDefopsAssist
		/// ServerMergeWithoutDefopsAssist
		/// </summary>
		/// <param name="fromDisk">The object from the server that was returned with the conflict message.</param>
		/// <param name="throwIfMergeRequired">True if an exception is to be thrown in an incompatible conflict is to be thrown or false if the incompatible conflict is to be ignored.</param>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// The stored record must be an APARTrans; any other type, or null, ends the merge at
			// once with an exception naming no property, before any field is touched.
			APARTrans fromDiskEntity = fromDisk as APARTrans;
			if (fromDiskEntity == null)
			{
				throw new MergePropertyException("APARTrans", "none", this, null);
			}
			
			bool untouched;
			object originalFieldValue = null;

			// Each field below is merged the same way. When GetOriginalFieldValue returns false,
			// the current value stands in as the baseline, so the field is replaced only if the
			// stored record holds a different value. When it returns true, the value it reports is
			// compared with the stored one.
			untouched = GetOriginalFieldValue("ID", out originalFieldValue);
			if (untouched == false) { originalFieldValue = this.ID; } 

			// Merge the ID					  	
			if(!object.Equals(originalFieldValue,fromDiskEntity.ID))				
			{			
				// When GetOriginalFieldValue returned true, the baseline differs from the stored
				// value and the current value also differs from it, neither side can be kept
				// without losing the other, so the merge throws. Fields earlier in the sequence
				// have already been assigned by then.
				if (untouched == true && !object.Equals(this.ID, fromDiskEntity.ID))
				{
					throw new MergePropertyException("APARTrans", "ID", this.ID, fromDiskEntity.ID);
				}
				// Assigning through the property runs the setter, so the merge is recorded by
				// PrePropertySet and PostPropertySet like any user edit.
				this.ID = fromDiskEntity.ID; 						
			}									

			untouched = GetOriginalFieldValue("APARLedgerID", out originalFieldValue);
			// A false result means the current value is used as the baseline, the same as for
			// every field.
			if (untouched == false) { originalFieldValue = this.APARLedgerID; } 

			// Merge the APARLedgerID					  	
			if(!object.Equals(originalFieldValue,fromDiskEntity.APARLedgerID))				
			{			
				if (untouched == true && !object.Equals(this.APARLedgerID, fromDiskEntity.APARLedgerID))
				{
					throw new MergePropertyException("APARTrans", "APARLedgerID", this.APARLedgerID, fromDiskEntity.APARLedgerID);
				}
				this.APARLedgerID = fromDiskEntity.APARLedgerID; 						
			}									

			untouched = GetOriginalFieldValue("Date", out originalFieldValue);
			// Date is boxed as a Nullable, so null stays a null reference for the comparisons
			// below.
			if (untouched == false) { originalFieldValue = this.Date; } 

			// Merge the Date					  	
			if(!object.Equals(originalFieldValue,fromDiskEntity.Date))				
			{			
				if (untouched == true && !object.Equals(this.Date, fromDiskEntity.Date))
				{
					throw new MergePropertyException("APARTrans", "Date", this.Date, fromDiskEntity.Date);
				}
				this.Date = fromDiskEntity.Date; 						
			}									

			untouched = GetOriginalFieldValue("Source", out originalFieldValue);
			// A null Source is a valid baseline and compares equal only to a null stored value.
			if (untouched == false) { originalFieldValue = this.Source; } 

			// Merge the Source					  	
			if(!object.Equals(originalFieldValue,fromDiskEntity.Source))				
			{			
				if (untouched == true && !object.Equals(this.Source, fromDiskEntity.Source))
				{
					throw new MergePropertyException("APARTrans", "Source", this.Source, fromDiskEntity.Source);
				}
				this.Source = fromDiskEntity.Source; 						
			}									

			untouched = GetOriginalFieldValue("TransType", out originalFieldValue);
			if (untouched == false) { originalFieldValue = this.TransType; } 

			// Merge the TransType					  	
			if(!object.Equals(originalFieldValue,fromDiskEntity.TransType))				
			{			
				if (untouched == true && !object.Equals(this.TransType, fromDiskEntity.TransType))
				{
					throw new MergePropertyException("APARTrans", "TransType", this.TransType, fromDiskEntity.TransType);
				}
				this.TransType = fromDiskEntity.TransType; 						
			}									

			untouched = GetOriginalFieldValue("PreTaxAmt", out originalFieldValue);
			// The boxed Double is compared with Double.Equals, which treats two NaN values as
			// equal.
			if (untouched == false) { originalFieldValue = this.PreTaxAmt; } 

			// Merge the PreTaxAmt					  	
			if(!object.Equals(originalFieldValue,fromDiskEntity.PreTaxAmt))				
			{			
				if (untouched == true && !object.Equals(this.PreTaxAmt, fromDiskEntity.PreTaxAmt))
				{
					throw new MergePropertyException("APARTrans", "PreTaxAmt", this.PreTaxAmt, fromDiskEntity.PreTaxAmt);
				}
				this.PreTaxAmt = fromDiskEntity.PreTaxAmt; 						
			}									

			untouched = GetOriginalFieldValue("DiscPercent", out originalFieldValue);
			if (untouched == false) { originalFieldValue = this.DiscPercent; } 

			// Merge the DiscPercent					  	
			if(!object.Equals(originalFieldValue,fromDiskEntity.DiscPercent))				
			{			
				if (untouched == true && !object.Equals(this.DiscPercent, fromDiskEntity.DiscPercent))
				{
					throw new MergePropertyException("APARTrans", "DiscPercent", this.DiscPercent, fromDiskEntity.DiscPercent);
				}
				this.DiscPercent = fromDiskEntity.DiscPercent; 						
			}									

			untouched = GetOriginalFieldValue("DiscDay", out originalFieldValue);
			if (untouched == false) { originalFieldValue = this.DiscDay; } 

			// Merge the DiscDay					  	
			if(!object.Equals(originalFieldValue,fromDiskEntity.DiscDay))				
			{			
				if (untouched == true && !object.Equals(this.DiscDay, fromDiskEntity.DiscDay))
				{
					throw new MergePropertyException("APARTrans", "DiscDay", this.DiscDay, fromDiskEntity.DiscDay);
				}
				this.DiscDay = fromDiskEntity.DiscDay; 						
			}									

			untouched = GetOriginalFieldValue("NetDay", out originalFieldValue);
			if (untouched == false) { originalFieldValue = this.NetDay; } 

			// Merge the NetDay					  	
			if(!object.Equals(originalFieldValue,fromDiskEntity.NetDay))				
			{			
				if (untouched == true && !object.Equals(this.NetDay, fromDiskEntity.NetDay))
				{
					throw new MergePropertyException("APARTrans", "NetDay", this.NetDay, fromDiskEntity.NetDay);
				}
				this.NetDay = fromDiskEntity.NetDay; 						
			}									

			untouched = GetOriginalFieldValue("HasDetail", out originalFieldValue);
			if (untouched == false) { originalFieldValue = this.HasDetail; } 

			// Merge the HasDetail					  	
			if(!object.Equals(originalFieldValue,fromDiskEntity.HasDetail))				
			{			
				if (untouched == true && !object.Equals(this.HasDetail, fromDiskEntity.HasDetail))
				{
					throw new MergePropertyException("APARTrans", "HasDetail", this.HasDetail, fromDiskEntity.HasDetail);
				}
				this.HasDetail = fromDiskEntity.HasDetail; 						
			}									

			untouched = GetOriginalFieldValue("NotReceived", out originalFieldValue);
			if (untouched == false) { originalFieldValue = this.NotReceived; } 

			// Merge the NotReceived					  	
			if(!object.Equals(originalFieldValue,fromDiskEntity.NotReceived))				
			{			
				if (untouched == true && !object.Equals(this.NotReceived, fromDiskEntity.NotReceived))
				{
					throw new MergePropertyException("APARTrans", "NotReceived", this.NotReceived, fromDiskEntity.NotReceived);
				}
				this.NotReceived = fromDiskEntity.NotReceived; 						
			}									

			untouched = GetOriginalFieldValue("DiscBeforeTax", out originalFieldValue);
			if (untouched == false) { originalFieldValue = this.DiscBeforeTax; } 

			// Merge the DiscBeforeTax					  	
			if(!object.Equals(originalFieldValue,fromDiskEntity.DiscBeforeTax))				
			{			
				if (untouched == true && !object.Equals(this.DiscBeforeTax, fromDiskEntity.DiscBeforeTax))
				{
					throw new MergePropertyException("APARTrans", "DiscBeforeTax", this.DiscBeforeTax, fromDiskEntity.DiscBeforeTax);
				}
				this.DiscBeforeTax = fromDiskEntity.DiscBeforeTax; 						
			}									

			untouched = GetOriginalFieldValue("IsCash", out originalFieldValue);
			if (untouched == false) { originalFieldValue = this.IsCash; } 

			// Merge the IsCash					  	
			if(!object.Equals(originalFieldValue,fromDiskEntity.IsCash))				
			{			
				if (untouched == true && !object.Equals(this.IsCash, fromDiskEntity.IsCash))
				{
					throw new MergePropertyException("APARTrans", "IsCash", this.IsCash, fromDiskEntity.IsCash);
				}
				this.IsCash = fromDiskEntity.IsCash; 						
			}									

			untouched = GetOriginalFieldValue("IsForeign", out originalFieldValue);
			if (untouched == false) { originalFieldValue = this.IsForeign; } 

			// Merge the IsForeign					  	
			if(!object.Equals(originalFieldValue,fromDiskEntity.IsForeign))				
			{			
				if (untouched == true && !object.Equals(this.IsForeign, fromDiskEntity.IsForeign))
				{
					throw new MergePropertyException("APARTrans", "IsForeign", this.IsForeign, fromDiskEntity.IsForeign);
				}
				this.IsForeign = fromDiskEntity.IsForeign; 						
			}									

			untouched = GetOriginalFieldValue("CurrencyID", out originalFieldValue);
			// CurrencyID and ExchRate are merged separately, so a merge can take one from the
			// stored record and keep the current value of the other.
			if (untouched == false) { originalFieldValue = this.CurrencyID; } 

			// Merge the CurrencyID					  	
			if(!object.Equals(originalFieldValue,fromDiskEntity.CurrencyID))				
			{			
				if (untouched == true && !object.Equals(this.CurrencyID, fromDiskEntity.CurrencyID))
				{
					throw new MergePropertyException("APARTrans", "CurrencyID", this.CurrencyID, fromDiskEntity.CurrencyID);
				}
				this.CurrencyID = fromDiskEntity.CurrencyID; 						
			}									

			untouched = GetOriginalFieldValue("ExchRate", out originalFieldValue);
			// ExchRate takes the stored value whenever the baseline differs from it, with no check
			// against CurrencyID.
			if (untouched == false) { originalFieldValue = this.ExchRate; } 

			// Merge the ExchRate					  	
			if(!object.Equals(originalFieldValue,fromDiskEntity.ExchRate))				
			{			
				if (untouched == true && !object.Equals(this.ExchRate, fromDiskEntity.ExchRate))
				{
					throw new MergePropertyException("APARTrans", "ExchRate", this.ExchRate, fromDiskEntity.ExchRate);
				}
				this.ExchRate = fromDiskEntity.ExchRate; 						
			}									

			untouched = GetOriginalFieldValue("JECashID", out originalFieldValue);
			if (untouched == false) { originalFieldValue = this.JECashID; } 

			// Merge the JECashID					  	
			if(!object.Equals(originalFieldValue,fromDiskEntity.JECashID))				
			{			
				if (untouched == true && !object.Equals(this.JECashID, fromDiskEntity.JECashID))
				{
					throw new MergePropertyException("APARTrans", "JECashID", this.JECashID, fromDiskEntity.JECashID);
				}
				this.JECashID = fromDiskEntity.JECashID; 						
			}									

			untouched = GetOriginalFieldValue("Reference", out originalFieldValue);
			if (untouched == false) { originalFieldValue = this.Reference; } 

			// Merge the Reference					  	
			if(!object.Equals(originalFieldValue,fromDiskEntity.Reference))				
			{			
				if (untouched == true && !object.Equals(this.Reference, fromDiskEntity.Reference))
				{
					throw new MergePropertyException("APARTrans", "Reference", this.Reference, fromDiskEntity.Reference);
				}
				this.Reference = fromDiskEntity.Reference; 						
			}									

			untouched = GetOriginalFieldValue("OrderID", out originalFieldValue);
			if (untouched == false) { originalFieldValue = this.OrderID; } 

			// Merge the OrderID					  	
			if(!object.Equals(originalFieldValue,fromDiskEntity.OrderID))				
			{			
				if (untouched == true && !object.Equals(this.OrderID, fromDiskEntity.OrderID))
				{
					throw new MergePropertyException("APARTrans", "OrderID", this.OrderID, fromDiskEntity.OrderID);
				}
				this.OrderID = fromDiskEntity.OrderID; 						
			}									

			untouched = GetOriginalFieldValue("PaidType", out originalFieldValue);
			if (untouched == false) { originalFieldValue = this.PaidType; } 

			// Merge the PaidType					  	
			if(!object.Equals(originalFieldValue,fromDiskEntity.PaidType))				
			{			
				if (untouched == true && !object.Equals(this.PaidType, fromDiskEntity.PaidType))
				{
					throw new MergePropertyException("APARTrans", "PaidType", this.PaidType, fromDiskEntity.PaidType);
				}
				this.PaidType = fromDiskEntity.PaidType; 						
			}									

			untouched = GetOriginalFieldValue("CreditCardName", out originalFieldValue);
			if (untouched == false) { originalFieldValue = this.CreditCardName; } 

			// Merge the CreditCardName					  	
			if(!object.Equals(originalFieldValue,fromDiskEntity.CreditCardName))				
			{			
				if (untouched == true && !object.Equals(this.CreditCardName, fromDiskEntity.CreditCardName))
				{
					throw new MergePropertyException("APARTrans", "CreditCardName", this.CreditCardName, fromDiskEntity.CreditCardName);
				}
				this.CreditCardName = fromDiskEntity.CreditCardName; 						
			}									

			untouched = GetOriginalFieldValue("IsPrepaidOrderFilled", out originalFieldValue);
			// This is the last generated field. Anything else this type adds is handled in
			// PerformSpecialMerging.
			if (untouched == false) { originalFieldValue = this.IsPrepaidOrderFilled; } 

			// Merge the IsPrepaidOrderFilled					  	
			if(!object.Equals(originalFieldValue,fromDiskEntity.IsPrepaidOrderFilled))				
			{			
				if (untouched == true && !object.Equals(this.IsPrepaidOrderFilled, fromDiskEntity.IsPrepaidOrderFilled))
				{
					throw new MergePropertyException("APARTrans", "IsPrepaidOrderFilled", this.IsPrepaidOrderFilled, fromDiskEntity.IsPrepaidOrderFilled);
				}
				this.IsPrepaidOrderFilled = fromDiskEntity.IsPrepaidOrderFilled; 						
			}								
			// Type-specific merging runs last, after every field above has been reconciled, and
			// gets the same throwIfMergeRequired flag.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}
		#endregion


    } // APARTrans
} // Sage.Simply.Domain.Entities
