/*
 * Keeps an order or quote header as a change-tracked entity whose field values live in an
 * OrderQuotesDHO, with lists of detail lines and tax totals attached through settable properties
 * that must be assigned before the record methods run. Each property setter notifies the base
 * class around a real change, and Merge reconciles this instance field by field against a copy
 * read from storage, throwing when a local edit and a stored change disagree. Reading goes header,
 * then detail lines, then each line's tax lines, then tax totals; saving a new record takes the
 * next primary id, writes the header, advances the id counter and then writes renumbered lines and
 * totals. ReplaceUpdateOrder rewrites an existing order and then adjusts stock per location, first
 * backing out the stored lines and then applying the current ones. Subclasses supply the table
 * name, the filters, record loading, the id counter update and the quantity arithmetic.
 */
#region Using directives

using System;
using System.Diagnostics;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess.Custom;
using Simply.Domain.Utility;

#endregion

namespace Sage.Simply.Domain.Entities
{
    public abstract class OrderQuotes : SimplyEntity
	{
		/// <summary>
		/// Used here only to label the RecordNotFoundException and DuplicateKeyException messages
		/// raised by SaveOrderQuoteRecord, so each subclass's errors name its own header table.
		/// </summary>
		protected abstract string OrderHeaderTableName {get;}

        /// <summary>
        /// Backing store for DetailLines; it stays null until a caller assigns it, and the record
        /// methods below enumerate it without a null check, casting each item to OrderQuoteLine.
        /// </summary>
        private SimplyEntityList m_detailLines;
        /// <summary>
        /// Backing store for TaxTotals; as with the detail lines it must be assigned before
        /// reading, saving or resetting, and its items are cast to OrderQuoteTotalTax when
        /// enumerated.
        /// </summary>
        private SimplyEntityList m_taxTotals;
        /// <summary>
        /// Backing store for DataService, which the record methods use to find an order id by
        /// number, delete an order's lines by id and, in shared mode, count headers carrying the
        /// same order number.
        /// </summary>
        private OrderQuoteDataService m_dataService;

		#region Constructors
        public OrderQuotes()
            : base()
		{
            // Each constructor sets the same rule, so merging is allowed whichever constructor
            // built the instance.
            MergeRule = TableMergeRule.MergeAllowed;
		}

        /// <summary>
        /// Creates the specialized entity and assigns the parent.
        /// </summary>
        /// <param name="parent">The parent of this new Entity.</param>
        /// <param name="parentPropertyName">The parent's property name.</param>
        public OrderQuotes(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
        {
            // Mirrors the parameterless constructor, adding only the parent link that the base
            // class receives.
            MergeRule = TableMergeRule.MergeAllowed;
        }

        /// <summary>
        /// Creates the specialized entity and assigns the parent and DHO.
        /// </summary>
        /// <param name="parent">The parent of this new Entity.</param>
        /// <param name="parentPropertyName">The parent's property name.</param>
        /// <param name="dho">The DHO for this new Entity.</param>
        public OrderQuotes(ITracksChanges parent, string parentPropertyName, OrderQuotesDHO dho)
            : base(parent, parentPropertyName)
        {
            // Installs the supplied holder before anything reads a property, because MyDHO and
            // every property accessor go through the stored DHO.
            SetDHO(dho);
            MergeRule = TableMergeRule.MergeAllowed;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the data holder for this entity.
        /// </summary>
        protected OrderQuotesDHO MyDHO
        {
            // Every property reads and writes through this cast; if DHO holds another type the
            // first property access raises InvalidCastException, and if it is null a
            // NullReferenceException follows.
            [DebuggerStepThrough]
            get { return (OrderQuotesDHO)DHO; }
        }
        /// <summary>
		/// Gets or sets the value of the id field.
		/// </summary>
		public virtual int ID
		{
            [DebuggerStepThrough]
            get { return MyDHO.ID; }
			set 
			{
                // Comparing first means assigning the current value raises no PrePropertySet or
                // PostPropertySet call, so change tracking only sees real edits; every setter in
                // this region follows the same pattern.
                if (ID != value)
				{
					// The old value is taken from the getter before the holder is written, so
					// PrePropertySet receives the value as it stood before this change; Merge
					// later looks up original values with the same literal names used here.
					PrePropertySet("ID", ID, value);
					try
					{
                        MyDHO.ID = value;
					}
					finally
					{
						// Running PostPropertySet in finally keeps it paired with PrePropertySet
						// even when the store into the holder throws.
						PostPropertySet("ID", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the ledger_id field.
		/// </summary>
		public virtual int LedgerId
		{
            [DebuggerStepThrough]
            get { return MyDHO.LedgerId; }
			set 
			{
                // Same compare-then-notify pattern as ID; an int comparison, so 0 and any other
                // value are distinct changes.
                if (LedgerId != value)
				{
					PrePropertySet("LedgerId", LedgerId, value);
					try
					{
                        MyDHO.LedgerId = value;
					}
					finally
					{
						PostPropertySet("LedgerId", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the order_num field.
		/// </summary>
		public virtual string OrderNumber
		{
            [DebuggerStepThrough]
            get { return MyDHO.OrderNumber; }
			set 
			{
                // String comparison is by value, so assigning an equal but separate string is not
                // a change, while null and an empty string count as different values.
                if (OrderNumber != value)
				{
					PrePropertySet("OrderNumber", OrderNumber, value);
					try
					{
                        MyDHO.OrderNumber = value;
					}
					finally
					{
						PostPropertySet("OrderNumber", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the name field.
		/// </summary>
		public virtual string Name
		{
            [DebuggerStepThrough]
            get { return MyDHO.Name; }
			set 
			{
                if (Name != value)
				{
					PrePropertySet("Name", Name, value);
					try
					{
                        MyDHO.Name = value;
					}
					finally
					{
						PostPropertySet("Name", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the user field.
		/// </summary>
		public virtual string User
		{
            [DebuggerStepThrough]
            get { return MyDHO.User; }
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
		/// <summary>
		/// Gets or sets the value of the address2 field.
		/// </summary>
		public virtual string Address2
		{
            [DebuggerStepThrough]
            get { return MyDHO.Address2; }
			set 
			{
                if (Address2 != value)
				{
					PrePropertySet("Address2", Address2, value);
					try
					{
                        MyDHO.Address2 = value;
					}
					finally
					{
						PostPropertySet("Address2", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the address3 field.
		/// </summary>
		public virtual string Address3
		{
            [DebuggerStepThrough]
            get { return MyDHO.Address3; }
			set 
			{
                if (Address3 != value)
				{
					PrePropertySet("Address3", Address3, value);
					try
					{
                        MyDHO.Address3 = value;
					}
					finally
					{
						PostPropertySet("Address3", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the address4 field.
		/// </summary>
		public virtual string Address4
		{
            [DebuggerStepThrough]
            get { return MyDHO.Address4; }
			set 
			{
                if (Address4 != value)
				{
					PrePropertySet("Address4", Address4, value);
					try
					{
                        MyDHO.Address4 = value;
					}
					finally
					{
						PostPropertySet("Address4", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the address5 field.
		/// </summary>
		public virtual string Address5
		{
            [DebuggerStepThrough]
            get { return MyDHO.Address5; }
			set 
			{
                if (Address5 != value)
				{
					PrePropertySet("Address5", Address5, value);
					try
					{
                        MyDHO.Address5 = value;
					}
					finally
					{
						PostPropertySet("Address5", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the shipto_address1 field.
		/// </summary>
		public virtual string ShipToAddress1
		{
            [DebuggerStepThrough]
            get { return MyDHO.ShipToAddress1; }
			set 
			{
                if (ShipToAddress1 != value)
				{
					PrePropertySet("ShipToAddress1", ShipToAddress1, value);
					try
					{
                        MyDHO.ShipToAddress1 = value;
					}
					finally
					{
						PostPropertySet("ShipToAddress1", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the shipto_address2 field.
		/// </summary>
		public virtual string ShipToAddress2
		{
            [DebuggerStepThrough]
            get { return MyDHO.ShipToAddress2; }
			set 
			{
                if (ShipToAddress2 != value)
				{
					PrePropertySet("ShipToAddress2", ShipToAddress2, value);
					try
					{
                        MyDHO.ShipToAddress2 = value;
					}
					finally
					{
						PostPropertySet("ShipToAddress2", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the shipto_address3 field.
		/// </summary>
		public virtual string ShipToAddress3
		{
            [DebuggerStepThrough]
            get { return MyDHO.ShipToAddress3; }
			set 
			{
                if (ShipToAddress3 != value)
				{
					PrePropertySet("ShipToAddress3", ShipToAddress3, value);
					try
					{
                        MyDHO.ShipToAddress3 = value;
					}
					finally
					{
						PostPropertySet("ShipToAddress3", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the shipto_address4 field.
		/// </summary>
		public virtual string ShipToAddress4
		{
            [DebuggerStepThrough]
            get { return MyDHO.ShipToAddress4; }
			set 
			{
                if (ShipToAddress4 != value)
				{
					PrePropertySet("ShipToAddress4", ShipToAddress4, value);
					try
					{
                        MyDHO.ShipToAddress4 = value;
					}
					finally
					{
						PostPropertySet("ShipToAddress4", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the shipto_address5 field.
		/// </summary>
		public virtual string ShipToAddress5
		{
            [DebuggerStepThrough]
            get { return MyDHO.ShipToAddress5; }
			set 
			{
                if (ShipToAddress5 != value)
				{
					PrePropertySet("ShipToAddress5", ShipToAddress5, value);
					try
					{
                        MyDHO.ShipToAddress5 = value;
					}
					finally
					{
						PostPropertySet("ShipToAddress5", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the shipto_address6 field.
		/// </summary>
		public virtual string ShipToAddress6
		{
            [DebuggerStepThrough]
            get { return MyDHO.ShipToAddress6; }
			set 
			{
                if (ShipToAddress6 != value)
				{
					PrePropertySet("ShipToAddress6", ShipToAddress6, value);
					try
					{
                        MyDHO.ShipToAddress6 = value;
					}
					finally
					{
						PostPropertySet("ShipToAddress6", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the ship_date field.
		/// </summary>
		public virtual DateTime? ShipDate
		{
            [DebuggerStepThrough]
            get { return MyDHO.ShipDate; }
			set 
			{
                // The nullable comparison is lifted: null against null is no change, while null
                // against a date, or a date against null, is a change and is notified.
                if (ShipDate != value)
				{
					PrePropertySet("ShipDate", ShipDate, value);
					try
					{
                        MyDHO.ShipDate = value;
					}
					finally
					{
						PostPropertySet("ShipDate", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the order_date field.
		/// </summary>
		public virtual DateTime? OrderDate
		{
            [DebuggerStepThrough]
            get { return MyDHO.OrderDate; }
			set 
			{
                // Same lifted comparison as ShipDate, so clearing the date to null is tracked as
                // an edit.
                if (OrderDate != value)
				{
					PrePropertySet("OrderDate", OrderDate, value);
					try
					{
                        MyDHO.OrderDate = value;
					}
					finally
					{
						PostPropertySet("OrderDate", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the emailed field.
		/// </summary>
		public virtual bool Emailed
		{
            [DebuggerStepThrough]
            get { return MyDHO.Emailed; }
			set 
			{
                if (Emailed != value)
				{
					PrePropertySet("Emailed", Emailed, value);
					try
					{
                        MyDHO.Emailed = value;
					}
					finally
					{
						PostPropertySet("Emailed", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the discount_percent field.
		/// </summary>
		public virtual double DiscountPercent
		{
            [DebuggerStepThrough]
            get { return MyDHO.DiscountPercent; }
			set 
			{
                // A double compared with !=; NaN never equals itself, so assigning NaN counts as a
                // change every time, even when NaN is already stored.
                if (DiscountPercent != value)
				{
					PrePropertySet("DiscountPercent", DiscountPercent, value);
					try
					{
                        MyDHO.DiscountPercent = value;
					}
					finally
					{
						PostPropertySet("DiscountPercent", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the net_day field.
		/// </summary>
		public virtual short NetDay
		{
            [DebuggerStepThrough]
            get { return MyDHO.NetDay; }
			set 
			{
                if (NetDay != value)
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
		/// <summary>
		/// Gets or sets the value of the discount_day field.
		/// </summary>
		public virtual short DiscountDay
		{
            [DebuggerStepThrough]
            get { return MyDHO.DiscountDay; }
			set 
			{
                if (DiscountDay != value)
				{
					PrePropertySet("DiscountDay", DiscountDay, value);
					try
					{
                        MyDHO.DiscountDay = value;
					}
					finally
					{
						PostPropertySet("DiscountDay", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the total field.
		/// </summary>
		public virtual double Total
		{
            [DebuggerStepThrough]
            get { return MyDHO.Total; }
			set 
			{
                // Values are compared exactly, so a total recomputed as 10.000000001 instead of 10
                // still counts as a change and is notified.
                if (Total != value)
				{
					PrePropertySet("Total", Total, value);
					try
					{
                        MyDHO.Total = value;
					}
					finally
					{
						PostPropertySet("Total", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the journal_id field.
		/// </summary>
		public virtual int JournalID
		{
            [DebuggerStepThrough]
            get { return MyDHO.JournalID; }
			set 
			{
				if (JournalID != value)
				{
					PrePropertySet("JournalID", JournalID, value);
					try
					{
                        MyDHO.JournalID = value;
					}
					finally
					{
						PostPropertySet("JournalID", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the shipper field.
		/// </summary>
		public virtual string Shipper
		{
            [DebuggerStepThrough]
            get { return MyDHO.Shipper; }
			set 
			{
                if (Shipper != value)
				{
					PrePropertySet("Shipper", Shipper, value);
					try
					{
                        MyDHO.Shipper = value;
					}
					finally
					{
						PostPropertySet("Shipper", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the is_quote field.
		/// </summary>
		public virtual bool IsQuote
		{
            [DebuggerStepThrough]
            get { return MyDHO.IsQuote; }
			set 
			{
                if (IsQuote != value)
				{
					PrePropertySet("IsQuote", IsQuote, value);
					try
					{
                        MyDHO.IsQuote = value;
					}
					finally
					{
						PostPropertySet("IsQuote", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the is_import field.
		/// </summary>
		public virtual bool IsImport
		{
            [DebuggerStepThrough]
            get { return MyDHO.IsImport; }
			set 
			{
                if (IsImport != value)
				{
					PrePropertySet("IsImport", IsImport, value);
					try
					{
                        MyDHO.IsImport = value;
					}
					finally
					{
						PostPropertySet("IsImport", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the currency_id field.
		/// </summary>
		public virtual int CurrencyId
		{
            [DebuggerStepThrough]
            get { return MyDHO.CurrencyId; }
			set 
			{
                if (CurrencyId != value)
				{
					PrePropertySet("CurrencyId", CurrencyId, value);
					try
					{
                        MyDHO.CurrencyId = value;
					}
					finally
					{
						PostPropertySet("CurrencyId", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the exchange_rate field.
		/// </summary>
		public virtual double ExchangeRate
		{
            [DebuggerStepThrough]
            get { return MyDHO.ExchangeRate; }
			set 
			{
                // Exact double comparison as with Total and DiscountPercent; any different bit
                // pattern is treated as a new rate.
                if (ExchangeRate != value)
				{
					PrePropertySet("ExchangeRate", ExchangeRate, value);
					try
					{
                        MyDHO.ExchangeRate = value;
					}
					finally
					{
						PostPropertySet("ExchangeRate", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the is_prepaid field.
		/// </summary>
		public virtual bool IsPrepaid
		{
            [DebuggerStepThrough]
            get { return MyDHO.IsPrepaid; }
			set 
			{
                if (IsPrepaid != value)
				{
					PrePropertySet("IsPrepaid", IsPrepaid, value);
					try
					{
                        MyDHO.IsPrepaid = value;
					}
					finally
					{
						PostPropertySet("IsPrepaid", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the paid_jor field.
		/// </summary>
		public virtual int PaidJor
		{
            [DebuggerStepThrough]
            get { return MyDHO.PaidJor; }
			set 
			{
                if (PaidJor != value)
				{
					PrePropertySet("PaidJor", PaidJor, value);
					try
					{
                        MyDHO.PaidJor = value;
					}
					finally
					{
						PostPropertySet("PaidJor", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the payment_type field.
		/// </summary>
		public virtual short PaymentType
		{
            [DebuggerStepThrough]
            get { return MyDHO.PaymentType; }
			set 
			{
                if (PaymentType != value)
				{
					PrePropertySet("PaymentType", PaymentType, value);
					try
					{
                        MyDHO.PaymentType = value;
					}
					finally
					{
						PostPropertySet("PaymentType", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the card_name field.
		/// </summary>
		public virtual string CardName
		{
            [DebuggerStepThrough]
            get { return MyDHO.CardName; }
			set 
			{
                if (CardName != value)
				{
					PrePropertySet("CardName", CardName, value);
					try
					{
                        MyDHO.CardName = value;
					}
					finally
					{
						PostPropertySet("CardName", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the account_num field.
		/// </summary>
		public virtual int AccountNum
		{
            [DebuggerStepThrough]
            get { return MyDHO.AccountNum; }
			set 
			{
                if (AccountNum != value)
				{
					PrePropertySet("AccountNum", AccountNum, value);
					try
					{
                        MyDHO.AccountNum = value;
					}
					finally
					{
						PostPropertySet("AccountNum", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the department_id field.
		/// </summary>
		public virtual int DepartmentID
		{
            [DebuggerStepThrough]
            get { return MyDHO.DepartmentID; }
			set 
			{
                if (DepartmentID != value)
				{
					PrePropertySet("DepartmentID", DepartmentID, value);
					try
					{
                        MyDHO.DepartmentID = value;
					}
					finally
					{
						PostPropertySet("DepartmentID", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the cleared field.
		/// </summary>
		public virtual bool Cleared
		{
            [DebuggerStepThrough]
            get { return MyDHO.Cleared; }
			set 
			{
                if (Cleared != value)
				{
					PrePropertySet("Cleared", Cleared, value);
					try
					{
                        MyDHO.Cleared = value;
					}
					finally
					{
						PostPropertySet("Cleared", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the cheque_id field.
		/// </summary>
		public virtual int ChequeID
		{
            [DebuggerStepThrough]
            get { return MyDHO.ChequeID; }
			set 
			{
                if (ChequeID != value)
				{
					PrePropertySet("ChequeID", ChequeID, value);
					try
					{
                        MyDHO.ChequeID = value;
					}
					finally
					{
						PostPropertySet("ChequeID", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the inv_location_id field.
		/// </summary>
		public virtual int InvLocationID
		{
            [DebuggerStepThrough]
            get { return MyDHO.InvLocationID; }
			set 
			{
                if (InvLocationID != value)
				{
					PrePropertySet("InvLocationID", InvLocationID, value);
					try
					{
                        MyDHO.InvLocationID = value;
					}
					finally
					{
						PostPropertySet("InvLocationID", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the is_rm_bp_lst field.
		/// </summary>
		public virtual bool IsRmBPLst
		{
            [DebuggerStepThrough]
            get { return MyDHO.IsRmBPLst; }
			set 
			{
                if (IsRmBPLst != value)
				{
					PrePropertySet("IsRmBPLst", IsRmBPLst, value);
					try
					{
                        MyDHO.IsRmBPLst = value;
					}
					finally
					{
						PostPropertySet("IsRmBPLst", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the language_pref field.
		/// </summary>
		public virtual short LanguagePref
		{
            [DebuggerStepThrough]
            get { return MyDHO.LanguagePref; }
			set 
			{
                if (LanguagePref != value)
				{
					PrePropertySet("LanguagePref", LanguagePref, value);
					try
					{
                        MyDHO.LanguagePref = value;
					}
					finally
					{
						PostPropertySet("LanguagePref", value);
					}
				}
			}
		}
		/// <summary>
		/// Gets or sets the value of the printed field.
		/// </summary>
		public virtual bool Printed
		{
            [DebuggerStepThrough]
            get { return MyDHO.Printed; }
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
		/// <summary>
		/// Gets or sets the value of the address1 field.
		/// </summary>
		public virtual string Address1
		{
            [DebuggerStepThrough]
            get { return MyDHO.Address1; }
			set 
			{
                // Address1 is declared after the other address fields, and Merge processes it
                // last, after Printed.
                if (Address1 != value)
				{
					PrePropertySet("Address1", Address1, value);
					try
					{
                        MyDHO.Address1 = value;
					}
					finally
					{
						PostPropertySet("Address1", value);
					}
				}
			}
		}
        #endregion

        #region Special Entity Methods

        /// <summary>
        /// Rejects any changes made to this entity, and those of any child entities.
        /// </summary>
        public override void RejectChanges()
        {
            // Adds nothing to the base behaviour; child lists held in DetailLines and TaxTotals
            // are affected only as far as the base class reaches them.
            base.RejectChanges();
        }

        /// <summary>
        /// Resets the Entity as a new Added record.
        /// </summary>
        protected  override void ResetAsAddedInternal()
        {
            // Adds nothing to the base behaviour; ResetOrderQuoteRecordAsAdded resets the attached
            // lists separately.
            base.ResetAsAddedInternal();
        }

        #endregion

        #region Merge

        /// <summary>
        /// Merges the specified Entity with this one.
        /// </summary>
        /// <param name="fromDisk">The Entity to merge with this one.</param>
        /// <param name="throwIfMergeRequired">
        /// Throws a MergeRequiredException if additional merging by the user is required.
        /// </param>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// The as cast yields null both for a null argument and for an object of another type;
			// either way the merge stops here before any field is touched.
			OrderQuotes theData = fromDisk as OrderQuotes;
			if(theData == null)
			{
                throw new MergePropertyException("OrderQuotes", "none", this, null);
			} 
			object originalValue;
			// GetOriginalFieldValue reports whether a pre-edit value was recorded for the field;
			// when none was, the current value serves as the baseline, so any difference on disk
			// is simply taken over.
			bool hasOriginalValue = GetOriginalFieldValue("ID", out originalValue);
			if(!hasOriginalValue)
				originalValue = ID;
			// Three-way rule, for example with original 5: current 7 and disk 9 throws; current 5
			// and disk 9 takes 9; current 9 and disk 9 assigns 9, which the setter ignores as no
			// change. When disk equals the original nothing happens and a local edit survives.
			if(!object.Equals(originalValue, theData.ID))
			{
				// A conflict needs both a recorded original and a local value that differs from
				// the disk value; without a recorded original the disk value always wins.
				if(hasOriginalValue && !object.Equals(ID, theData.ID))
				{
					throw new MergePropertyException("OrderQuotes", "ID", ID, theData.ID);
				}
				else
				{
					// Assigning through the property rather than the holder runs PrePropertySet
					// and PostPropertySet, so a merged value is tracked like any other edit.
					ID = theData.ID;
				}
			}
			// Fields are merged in a fixed order, ID first and Address1 last; when a conflict
			// throws partway through, the fields before it have already taken their disk values
			// and are not rolled back here.
			hasOriginalValue = GetOriginalFieldValue("LedgerId", out originalValue);
			if(!hasOriginalValue)
				originalValue = LedgerId;
			if(!object.Equals(originalValue, theData.LedgerId))
			{
				if(hasOriginalValue && !object.Equals(LedgerId, theData.LedgerId))
				{
					throw new MergePropertyException("OrderQuotes", "LedgerId", LedgerId, theData.LedgerId);
				}
				else
				{
					LedgerId = theData.LedgerId;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("OrderNumber", out originalValue);
			if(!hasOriginalValue)
				originalValue = OrderNumber;
			if(!object.Equals(originalValue, theData.OrderNumber))
			{
				if(hasOriginalValue && !object.Equals(OrderNumber, theData.OrderNumber))
				{
					throw new MergePropertyException("OrderQuotes", "OrderNumber", OrderNumber, theData.OrderNumber);
				}
				else
				{
					OrderNumber = theData.OrderNumber;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("Name", out originalValue);
			if(!hasOriginalValue)
				originalValue = Name;
			if(!object.Equals(originalValue, theData.Name))
			{
				if(hasOriginalValue && !object.Equals(Name, theData.Name))
				{
					throw new MergePropertyException("OrderQuotes", "Name", Name, theData.Name);
				}
				else
				{
					Name = theData.Name;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("User", out originalValue);
			if(!hasOriginalValue)
				originalValue = User;
			if(!object.Equals(originalValue, theData.User))
			{
				if(hasOriginalValue && !object.Equals(User, theData.User))
				{
					throw new MergePropertyException("OrderQuotes", "User", User, theData.User);
				}
				else
				{
					User = theData.User;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("Address2", out originalValue);
			if(!hasOriginalValue)
				originalValue = Address2;
			if(!object.Equals(originalValue, theData.Address2))
			{
				if(hasOriginalValue && !object.Equals(Address2, theData.Address2))
				{
					throw new MergePropertyException("OrderQuotes", "Address2", Address2, theData.Address2);
				}
				else
				{
					Address2 = theData.Address2;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("Address3", out originalValue);
			if(!hasOriginalValue)
				originalValue = Address3;
			if(!object.Equals(originalValue, theData.Address3))
			{
				if(hasOriginalValue && !object.Equals(Address3, theData.Address3))
				{
					throw new MergePropertyException("OrderQuotes", "Address3", Address3, theData.Address3);
				}
				else
				{
					Address3 = theData.Address3;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("Address4", out originalValue);
			if(!hasOriginalValue)
				originalValue = Address4;
			if(!object.Equals(originalValue, theData.Address4))
			{
				if(hasOriginalValue && !object.Equals(Address4, theData.Address4))
				{
					throw new MergePropertyException("OrderQuotes", "Address4", Address4, theData.Address4);
				}
				else
				{
					Address4 = theData.Address4;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("Address5", out originalValue);
			if(!hasOriginalValue)
				originalValue = Address5;
			if(!object.Equals(originalValue, theData.Address5))
			{
				if(hasOriginalValue && !object.Equals(Address5, theData.Address5))
				{
					throw new MergePropertyException("OrderQuotes", "Address5", Address5, theData.Address5);
				}
				else
				{
					Address5 = theData.Address5;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("ShipToAddress1", out originalValue);
			if(!hasOriginalValue)
				originalValue = ShipToAddress1;
			if(!object.Equals(originalValue, theData.ShipToAddress1))
			{
				if(hasOriginalValue && !object.Equals(ShipToAddress1, theData.ShipToAddress1))
				{
					throw new MergePropertyException("OrderQuotes", "ShipToAddress1", ShipToAddress1, theData.ShipToAddress1);
				}
				else
				{
					ShipToAddress1 = theData.ShipToAddress1;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("ShipToAddress2", out originalValue);
			if(!hasOriginalValue)
				originalValue = ShipToAddress2;
			if(!object.Equals(originalValue, theData.ShipToAddress2))
			{
				if(hasOriginalValue && !object.Equals(ShipToAddress2, theData.ShipToAddress2))
				{
					throw new MergePropertyException("OrderQuotes", "ShipToAddress2", ShipToAddress2, theData.ShipToAddress2);
				}
				else
				{
					ShipToAddress2 = theData.ShipToAddress2;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("ShipToAddress3", out originalValue);
			if(!hasOriginalValue)
				originalValue = ShipToAddress3;
			if(!object.Equals(originalValue, theData.ShipToAddress3))
			{
				if(hasOriginalValue && !object.Equals(ShipToAddress3, theData.ShipToAddress3))
				{
					throw new MergePropertyException("OrderQuotes", "ShipToAddress3", ShipToAddress3, theData.ShipToAddress3);
				}
				else
				{
					ShipToAddress3 = theData.ShipToAddress3;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("ShipToAddress4", out originalValue);
			if(!hasOriginalValue)
				originalValue = ShipToAddress4;
			if(!object.Equals(originalValue, theData.ShipToAddress4))
			{
				if(hasOriginalValue && !object.Equals(ShipToAddress4, theData.ShipToAddress4))
				{
					throw new MergePropertyException("OrderQuotes", "ShipToAddress4", ShipToAddress4, theData.ShipToAddress4);
				}
				else
				{
					ShipToAddress4 = theData.ShipToAddress4;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("ShipToAddress5", out originalValue);
			if(!hasOriginalValue)
				originalValue = ShipToAddress5;
			if(!object.Equals(originalValue, theData.ShipToAddress5))
			{
				if(hasOriginalValue && !object.Equals(ShipToAddress5, theData.ShipToAddress5))
				{
					throw new MergePropertyException("OrderQuotes", "ShipToAddress5", ShipToAddress5, theData.ShipToAddress5);
				}
				else
				{
					ShipToAddress5 = theData.ShipToAddress5;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("ShipToAddress6", out originalValue);
			if(!hasOriginalValue)
				originalValue = ShipToAddress6;
			if(!object.Equals(originalValue, theData.ShipToAddress6))
			{
				if(hasOriginalValue && !object.Equals(ShipToAddress6, theData.ShipToAddress6))
				{
					throw new MergePropertyException("OrderQuotes", "ShipToAddress6", ShipToAddress6, theData.ShipToAddress6);
				}
				else
				{
					ShipToAddress6 = theData.ShipToAddress6;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("ShipDate", out originalValue);
			if(!hasOriginalValue)
				originalValue = ShipDate;
			// The nullable value boxes to null when empty, and object.Equals treats two nulls as
			// equal, so an empty date on both sides is not a difference.
			if(!object.Equals(originalValue, theData.ShipDate))
			{
				if(hasOriginalValue && !object.Equals(ShipDate, theData.ShipDate))
				{
					throw new MergePropertyException("OrderQuotes", "ShipDate", ShipDate, theData.ShipDate);
				}
				else
				{
					ShipDate = theData.ShipDate;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("OrderDate", out originalValue);
			if(!hasOriginalValue)
				originalValue = OrderDate;
			if(!object.Equals(originalValue, theData.OrderDate))
			{
				if(hasOriginalValue && !object.Equals(OrderDate, theData.OrderDate))
				{
					throw new MergePropertyException("OrderQuotes", "OrderDate", OrderDate, theData.OrderDate);
				}
				else
				{
					OrderDate = theData.OrderDate;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("Emailed", out originalValue);
			if(!hasOriginalValue)
				originalValue = Emailed;
			if(!object.Equals(originalValue, theData.Emailed))
			{
				if(hasOriginalValue && !object.Equals(Emailed, theData.Emailed))
				{
					throw new MergePropertyException("OrderQuotes", "Emailed", Emailed, theData.Emailed);
				}
				else
				{
					Emailed = theData.Emailed;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("DiscountPercent", out originalValue);
			if(!hasOriginalValue)
				originalValue = DiscountPercent;
			// object.Equals on boxed doubles uses Double.Equals, which treats NaN as equal to NaN,
			// unlike the != test in the setter; other values must match exactly.
			if(!object.Equals(originalValue, theData.DiscountPercent))
			{
				if(hasOriginalValue && !object.Equals(DiscountPercent, theData.DiscountPercent))
				{
					throw new MergePropertyException("OrderQuotes", "DiscountPercent", DiscountPercent, theData.DiscountPercent);
				}
				else
				{
					DiscountPercent = theData.DiscountPercent;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("NetDay", out originalValue);
			if(!hasOriginalValue)
				originalValue = NetDay;
			if(!object.Equals(originalValue, theData.NetDay))
			{
				if(hasOriginalValue && !object.Equals(NetDay, theData.NetDay))
				{
					throw new MergePropertyException("OrderQuotes", "NetDay", NetDay, theData.NetDay);
				}
				else
				{
					NetDay = theData.NetDay;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("DiscountDay", out originalValue);
			if(!hasOriginalValue)
				originalValue = DiscountDay;
			if(!object.Equals(originalValue, theData.DiscountDay))
			{
				if(hasOriginalValue && !object.Equals(DiscountDay, theData.DiscountDay))
				{
					throw new MergePropertyException("OrderQuotes", "DiscountDay", DiscountDay, theData.DiscountDay);
				}
				else
				{
					DiscountDay = theData.DiscountDay;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("Total", out originalValue);
			if(!hasOriginalValue)
				originalValue = Total;
			// Totals are compared exactly, so stored and local totals that differ only by rounding
			// still count as different values in this rule.
			if(!object.Equals(originalValue, theData.Total))
			{
				if(hasOriginalValue && !object.Equals(Total, theData.Total))
				{
					throw new MergePropertyException("OrderQuotes", "Total", Total, theData.Total);
				}
				else
				{
					Total = theData.Total;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("JournalID", out originalValue);
			if(!hasOriginalValue)
				originalValue = JournalID;
			if(!object.Equals(originalValue, theData.JournalID))
			{
				if(hasOriginalValue && !object.Equals(JournalID, theData.JournalID))
				{
					throw new MergePropertyException("OrderQuotes", "JournalID", JournalID, theData.JournalID);
				}
				else
				{
					JournalID = theData.JournalID;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("Shipper", out originalValue);
			if(!hasOriginalValue)
				originalValue = Shipper;
			if(!object.Equals(originalValue, theData.Shipper))
			{
				if(hasOriginalValue && !object.Equals(Shipper, theData.Shipper))
				{
					throw new MergePropertyException("OrderQuotes", "Shipper", Shipper, theData.Shipper);
				}
				else
				{
					Shipper = theData.Shipper;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("IsQuote", out originalValue);
			if(!hasOriginalValue)
				originalValue = IsQuote;
			if(!object.Equals(originalValue, theData.IsQuote))
			{
				if(hasOriginalValue && !object.Equals(IsQuote, theData.IsQuote))
				{
					throw new MergePropertyException("OrderQuotes", "IsQuote", IsQuote, theData.IsQuote);
				}
				else
				{
					IsQuote = theData.IsQuote;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("IsImport", out originalValue);
			if(!hasOriginalValue)
				originalValue = IsImport;
			if(!object.Equals(originalValue, theData.IsImport))
			{
				if(hasOriginalValue && !object.Equals(IsImport, theData.IsImport))
				{
					throw new MergePropertyException("OrderQuotes", "IsImport", IsImport, theData.IsImport);
				}
				else
				{
					IsImport = theData.IsImport;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("CurrencyId", out originalValue);
			if(!hasOriginalValue)
				originalValue = CurrencyId;
			if(!object.Equals(originalValue, theData.CurrencyId))
			{
				if(hasOriginalValue && !object.Equals(CurrencyId, theData.CurrencyId))
				{
					throw new MergePropertyException("OrderQuotes", "CurrencyId", CurrencyId, theData.CurrencyId);
				}
				else
				{
					CurrencyId = theData.CurrencyId;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("ExchangeRate", out originalValue);
			if(!hasOriginalValue)
				originalValue = ExchangeRate;
			if(!object.Equals(originalValue, theData.ExchangeRate))
			{
				if(hasOriginalValue && !object.Equals(ExchangeRate, theData.ExchangeRate))
				{
					throw new MergePropertyException("OrderQuotes", "ExchangeRate", ExchangeRate, theData.ExchangeRate);
				}
				else
				{
					ExchangeRate = theData.ExchangeRate;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("IsPrepaid", out originalValue);
			if(!hasOriginalValue)
				originalValue = IsPrepaid;
			if(!object.Equals(originalValue, theData.IsPrepaid))
			{
				if(hasOriginalValue && !object.Equals(IsPrepaid, theData.IsPrepaid))
				{
					throw new MergePropertyException("OrderQuotes", "IsPrepaid", IsPrepaid, theData.IsPrepaid);
				}
				else
				{
					IsPrepaid = theData.IsPrepaid;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("PaidJor", out originalValue);
			if(!hasOriginalValue)
				originalValue = PaidJor;
			if(!object.Equals(originalValue, theData.PaidJor))
			{
				if(hasOriginalValue && !object.Equals(PaidJor, theData.PaidJor))
				{
					throw new MergePropertyException("OrderQuotes", "PaidJor", PaidJor, theData.PaidJor);
				}
				else
				{
					PaidJor = theData.PaidJor;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("PaymentType", out originalValue);
			if(!hasOriginalValue)
				originalValue = PaymentType;
			if(!object.Equals(originalValue, theData.PaymentType))
			{
				if(hasOriginalValue && !object.Equals(PaymentType, theData.PaymentType))
				{
					throw new MergePropertyException("OrderQuotes", "PaymentType", PaymentType, theData.PaymentType);
				}
				else
				{
					PaymentType = theData.PaymentType;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("CardName", out originalValue);
			if(!hasOriginalValue)
				originalValue = CardName;
			if(!object.Equals(originalValue, theData.CardName))
			{
				if(hasOriginalValue && !object.Equals(CardName, theData.CardName))
				{
					throw new MergePropertyException("OrderQuotes", "CardName", CardName, theData.CardName);
				}
				else
				{
					CardName = theData.CardName;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("AccountNum", out originalValue);
			if(!hasOriginalValue)
				originalValue = AccountNum;
			if(!object.Equals(originalValue, theData.AccountNum))
			{
				if(hasOriginalValue && !object.Equals(AccountNum, theData.AccountNum))
				{
					throw new MergePropertyException("OrderQuotes", "AccountNum", AccountNum, theData.AccountNum);
				}
				else
				{
					AccountNum = theData.AccountNum;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("DepartmentID", out originalValue);
			if(!hasOriginalValue)
				originalValue = DepartmentID;
			if(!object.Equals(originalValue, theData.DepartmentID))
			{
				if(hasOriginalValue && !object.Equals(DepartmentID, theData.DepartmentID))
				{
					throw new MergePropertyException("OrderQuotes", "DepartmentID", DepartmentID, theData.DepartmentID);
				}
				else
				{
					DepartmentID = theData.DepartmentID;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("Cleared", out originalValue);
			if(!hasOriginalValue)
				originalValue = Cleared;
			if(!object.Equals(originalValue, theData.Cleared))
			{
				if(hasOriginalValue && !object.Equals(Cleared, theData.Cleared))
				{
					throw new MergePropertyException("OrderQuotes", "Cleared", Cleared, theData.Cleared);
				}
				else
				{
					Cleared = theData.Cleared;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("ChequeID", out originalValue);
			if(!hasOriginalValue)
				originalValue = ChequeID;
			if(!object.Equals(originalValue, theData.ChequeID))
			{
				if(hasOriginalValue && !object.Equals(ChequeID, theData.ChequeID))
				{
					throw new MergePropertyException("OrderQuotes", "ChequeID", ChequeID, theData.ChequeID);
				}
				else
				{
					ChequeID = theData.ChequeID;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("InvLocationID", out originalValue);
			if(!hasOriginalValue)
				originalValue = InvLocationID;
			if(!object.Equals(originalValue, theData.InvLocationID))
			{
				if(hasOriginalValue && !object.Equals(InvLocationID, theData.InvLocationID))
				{
					throw new MergePropertyException("OrderQuotes", "InvLocationID", InvLocationID, theData.InvLocationID);
				}
				else
				{
					InvLocationID = theData.InvLocationID;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("IsRmBPLst", out originalValue);
			if(!hasOriginalValue)
				originalValue = IsRmBPLst;
			if(!object.Equals(originalValue, theData.IsRmBPLst))
			{
				if(hasOriginalValue && !object.Equals(IsRmBPLst, theData.IsRmBPLst))
				{
					throw new MergePropertyException("OrderQuotes", "IsRmBPLst", IsRmBPLst, theData.IsRmBPLst);
				}
				else
				{
					IsRmBPLst = theData.IsRmBPLst;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("LanguagePref", out originalValue);
			if(!hasOriginalValue)
				originalValue = LanguagePref;
			if(!object.Equals(originalValue, theData.LanguagePref))
			{
				if(hasOriginalValue && !object.Equals(LanguagePref, theData.LanguagePref))
				{
					throw new MergePropertyException("OrderQuotes", "LanguagePref", LanguagePref, theData.LanguagePref);
				}
				else
				{
					LanguagePref = theData.LanguagePref;
				}
			}
			hasOriginalValue = GetOriginalFieldValue("Printed", out originalValue);
			if(!hasOriginalValue)
				originalValue = Printed;
			if(!object.Equals(originalValue, theData.Printed))
			{
				if(hasOriginalValue && !object.Equals(Printed, theData.Printed))
				{
					throw new MergePropertyException("OrderQuotes", "Printed", Printed, theData.Printed);
				}
				else
				{
					Printed = theData.Printed;
				}
			}
			// Address1 is the last field checked, so a conflict here comes after every other
			// header field has been merged.
			hasOriginalValue = GetOriginalFieldValue("Address1", out originalValue);
			if(!hasOriginalValue)
				originalValue = Address1;
			if(!object.Equals(originalValue, theData.Address1))
			{
				if(hasOriginalValue && !object.Equals(Address1, theData.Address1))
				{
					throw new MergePropertyException("OrderQuotes", "Address1", Address1, theData.Address1);
				}
				else
				{
					Address1 = theData.Address1;
				}
			}

            // The throwIfMergeRequired flag is passed only to this call; the field checks above
            // throw on a conflict whatever its value, and this call runs only when no field
            // conflicted.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        #endregion


        /// <summary>
        /// Holds OrderQuoteLine items; ReadOrderQuoteRecord fills it through a filter,
        /// AddOrderLines renumbers and saves it, and GetDetailLine searches it.
        /// </summary>
        public virtual SimplyEntityList DetailLines 
        {
            get { return m_detailLines;}
            set {m_detailLines = value;}
        }

        /// <summary>
        /// Holds OrderQuoteTotalTax items, filled by ReadOrderQuoteRecord and stamped with the
        /// header id before saving in AddOrderLines.
        /// </summary>
        public virtual SimplyEntityList TaxTotals 
        {
            get { return m_taxTotals;}
            set {m_taxTotals = value;}
        }

        /// <summary>
        /// Must be set before LoadCompleteOrderRecord, UpdateOrder or a shared-mode
        /// SaveOrderQuoteRecord, each of which calls it without a null check.
        /// </summary>
        public virtual OrderQuoteDataService DataService
        {
            get { return m_dataService; }
            set { m_dataService = value; }
        }

        /// <summary>
        /// Builds the filter that selects the detail lines of the header with this id;
        /// ReadOrderQuoteRecord applies it to DetailLines.
        /// </summary>
        public abstract SimplyEntityFilter CreateOrderQuoteLineFilter(int id);
        /// <summary>
        /// Selects the tax lines of one detail line, identified by the header id and that line's
        /// number.
        /// </summary>
        public abstract SimplyEntityFilter CreateOrderQuoteTaxLineFilter(int id, short lineNum);
        /// <summary>
        /// Selects the tax total rows of the header with this id.
        /// </summary>
        public abstract SimplyEntityFilter CreateOrderQuoteTaxTotalFilter(int id);
        /// <summary>
        /// Loads the header with the given id; ReadOrderQuoteRecord calls it before filtering the
        /// child lists.
        /// </summary>
        public abstract void LoadExistingRec(int id);
        /// <summary>
        /// Called by SaveOrderQuoteRecord with one more than the id it just used, so the next
        /// insert gets a fresh id.
        /// </summary>
        public abstract void SetNextPID(int nextID);
        /// <summary>
        /// Implemented by subclasses; the methods shown here fill DetailLines through filtering
        /// instead.
        /// </summary>
        public abstract void AddToDetailLineLst(OrderQuoteLine line);
        public abstract void AddToTaxTotalLst(OrderQuoteTotalTax taxTot);
        public abstract OrderQuoteTotalTax GetTaxTotalByIndex(int idx);
        /// <summary>
        /// Applies one line's remaining quantity to a locked location record; removed is true when
        /// the stored lines are being backed out and false when current lines are applied.
        /// </summary>
        protected abstract void UpdateItemQty(InventByLocation invByLocation, Double qty, bool removed);

        public OrderQuoteLine GetDetailLine(short lineNum)
        {
            // Linear scan that returns the first line with the number, so with duplicate numbers
            // the earlier one wins; an empty list or no match returns null.
            foreach( OrderQuoteLine line in DetailLines)
            {
                if(line.LineNum == lineNum)
                    return line;
            }

            return null;
        }

        public void ReadOrderQuoteRecord(int id)
        {
            // The header loads first, then each child list is narrowed with filters built from the
            // same id.
            LoadExistingRec(id);

            // Detail lines must be filtered before the loop below, because each line's own LineNum
            // picks its tax lines.
            DetailLines.SortAndFilter(CreateOrderQuoteLineFilter(id));
            ////Now load each detail line's tax lines  
            foreach(OrderQuoteLine line in DetailLines)
            {
                line.TaxLines.SortAndFilter(CreateOrderQuoteTaxLineFilter(id, line.LineNum));
            }
        
            ////Now read in all the Tax Totals
            TaxTotals.SortAndFilter(CreateOrderQuoteTaxTotalFilter(id));
        }

        public bool ReplaceUpdateOrder(bool isInvoice)
        {
            // The clone is reloaded from storage by OrderNumber, so it holds the lines as stored,
            // which are later backed out of stock, while this instance keeps the edited lines.
            OrderQuotes copyOrder = (OrderQuotes)Clone();

            // Fails when the number is empty or not found; nothing has been written at this point.
            if(!copyOrder.LoadCompleteOrderRecord(OrderNumber))
                return false;

            // Writes the header and replaces the stored lines with this instance's lines; a lock
            // failure returns false before any write.
            if(!UpdateOrder())
            {
                return false;
            }
            //Update inventory availability
            if(!copyOrder.UpdateOrderModule(true, isInvoice))
            {
                // Each failure returns false at once; writes already done by earlier steps are not
                // undone by this method.
                return false;
            }
            // The second pass works on this instance's DetailLines with removed false.
            if(!UpdateOrderModule(false, isInvoice))
            {
                return false;
            }
            return true; 
        }

        public bool UpdateOrderModule(bool removed, bool isInvoice)
        {
            //update inventory items of this order
            Invent inventRec = new Invent();
            // Both records are created before the quote check and reused for every line, with the
            // item id reassigned each pass; a quote returns true without touching stock.
            InventByLocation inventByLocationRec = new InventByLocation();

            ////No inventory items in a Quote
            if(IsQuote)
                return true;

            ////Update inventory availability
            foreach(OrderQuoteLine line in DetailLines)
            {
                // Only stocked lines with a nonzero item id change stock; other lines are skipped
                // without failing.
                if(line.InvItem && line.InventId != 0)
                {
                    inventRec.ID = line.InventId;
                    // A failed lock stops the loop with false, leaving quantities already saved
                    // for earlier lines in place.
                    if(!inventRec.Lock())
                        return false;
        
                    ////Lock 'invent_by_location' record 
                    if(!inventByLocationRec.GetAndLockQtyCostOneLoc(line.InventId, line.InvLocId))
                        return false;

                    // The consistency check between the line's item record and the freshly locked
                    // one runs only in shared mode, and only when applying quantities for
                    // something other than an invoice; a mismatch returns false before this line's
                    // quantity changes.
                    if(SimplySystem.Instance.SharedMode
                        && !removed
                        && !isInvoice
                        && !line.ItemRecord.IsInvRelSame(inventRec))
                        return false;
        
                    // The line's remaining quantity is what moves; how removed changes the
                    // arithmetic is left to the subclass.
                    UpdateItemQty(inventByLocationRec, line.Remaining, removed); 

                    // Each line's location record is saved before the next line is processed, so
                    // an earlier line's update persists even if a later line fails.
                    inventByLocationRec.Save();

                    ////Mark the used locations as used
                    LocationDataService.MarkLocatedAsUsed(line.InvLocId, true);
                }
            }
            // Reached when every stocked line was updated or there were none.
            return true;
        }

        ////save order header (Orders)
        public void SaveOrderQuoteRecord()
        {
            ////insert a new record
            int nextID = GetNextPID();
            // A zero id aborts before anything is written, so no header, line or counter change is
            // made.
            if ( nextID == 0 )
                throw new RecordNotFoundException(this.OrderHeaderTableName + ": The next primary id is not found for the specified database table.");

            // For example, with next id 57 the header gets ID 57, the counter is set to 58 and
            // every line and tax total gets 57 as its order id.
            ID = nextID;

            // The header is written before the counter is advanced and before any lines, so the
            // lines refer to a header that already exists.
            Save();

            SetNextPID(nextID + 1);
            // Lines are renumbered from 1 and saved with their tax lines and totals under the new
            // header id.
            AddOrderLines(nextID);

            //Check for duplicate key error
            if(SimplySystem.Instance.SharedMode && DataService.CountOrderRecord(OrderNumber) > 1)
                    throw new DuplicateKeyException(this.OrderHeaderTableName);
        }

        public void InitOrderQuoteData()
        {
            // Each line's tax lines are cleared while the lines are still reachable, before the
            // list that holds them is emptied.
            foreach(OrderQuoteLine line in DetailLines)
            {
                line.TaxLines.Clear();
            }    
            DetailLines.Clear();

            // After this the header keeps its field values but has no lines or totals.
            TaxTotals.Clear();

            //reset for 'Save As'
            ResetOrderQuoteRecordAsAdded();
        }

        public bool LoadCompleteOrderRecord(string orderQuoteNum)
        {
            // An empty number returns false without a lookup; a null number throws
            // NullReferenceException on Length.
            if(orderQuoteNum.Length == 0)
                return false;

            int result = 0;
            // FindOrderNumber writes the matching header id into result; only when it returns true
            // is that id loaded.
            if(DataService.FindOrderNumber(orderQuoteNum, ref result))
            {   
                LoadExistingRec(result);
                // ReadOrderQuoteRecord loads the header again and then fills the detail lines,
                // their tax lines and the tax totals for the same id.
                ReadOrderQuoteRecord(result);
                return true;
            }
            return false;
        }


        //////PRIVATE AREA
        private bool UpdateOrder()
        {
            // The lock is taken on a clone rather than on this instance; if it fails, false is
            // returned before the header is saved.
            OrderQuotes theOrder = (OrderQuotes)Clone();

            // After the lock the header is saved, every stored line for ID is deleted, and the
            // current lines are written again, so lines removed from the order do not remain in
            // storage.
            if(!theOrder.Lock())
                return false;

            //update 'Order Header' record
            Save();

            //delete old order lines, otherwise the new order will col with old one
            DataService.DeleteOrderLinesByID(ID);   

            ////Flush the updated order. Orders
            AddOrderLines(ID);

            //previous order is unlocked at upper level
           return true;
        }

        private void AddOrderLines(int id)
        {
            // Numbering starts at 1 and the post-increment gives the next line the following
            // number; lines stored as 4, 7 and 9 become 1, 2 and 3.
            short lineCnt = 1;
            foreach(OrderQuoteLine line in DetailLines)
            {
                // Every line is stamped with the header id, so a new order's lines point at the id
                // just assigned.
                line.OrderId = id;
                line.LineNum = lineCnt++;
                // Tax lines are saved under the new line number before the detail list itself is
                // saved.
                line.SaveTaxLines(id, line.LineNum);
            }   
            // An empty list is not saved, so an order with no lines writes no detail rows.
            if(DetailLines.Count > 0)
                DetailLines.Save();

            foreach(OrderQuoteTotalTax tax in TaxTotals)
            {
                // Each tax total gets the header id before the list is saved.
                tax.RecordId = id;
            }
            // Skipped when there are no tax totals, as with the detail lines.
            if(TaxTotals.Count > 0)
                TaxTotals.Save();

            //also update the order status in shared mode
            if(SimplySystem.Instance.SharedMode)
                UpdateStatus();
        }
        ////when save as the order, reset Entry Object as well
        private void ResetOrderQuoteRecordAsAdded()
        {
            // The header is reset first; the list resets and the per-line reset run only for lines
            // and totals still present, so after InitOrderQuoteData has cleared them only the
            // header reset takes effect.
            ResetAsAdded();
                
            // The list-level reset runs only when there are lines, then each line resets its own
            // state below.
            if(DetailLines.Count > 0)
                DetailLines.ResetAsAdded();
            foreach(OrderQuoteLine line in DetailLines)
            {
                line.ResetOrderQuoteLineAsAdded();
            }
            // Tax totals are reset as a list only, without a per-item call.
            if(TaxTotals.Count > 0)
                TaxTotals.ResetAsAdded();

        }

        /// <summary>
        /// An order-quote record is an order when it is not a quote.
        /// </summary>
        public bool IsOrder
        {
            // Derived from IsQuote rather than stored, so it flips whenever IsQuote changes and it
            // is not merged on its own.
            get { return !IsQuote; }
        }
    }
}
