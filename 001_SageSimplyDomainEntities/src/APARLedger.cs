using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;

using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;


using Sage.Simply.Domain.Entities.Support;



namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Base for supplier and customer account records. Every property reads and writes its stored
    /// DHO, reporting changes through PrePropertySet and PostPropertySet. Merge reconciles the
    /// in-memory values with a freshly read record.
    /// </summary>
    public abstract class APARLedger :Ledger, IAddress
    {
        #region Constructors
        /// <summary>
        /// Required default constructor for persistence.
        ///
        /// This constructor is needed for deserialization from the database.  This constructor should
        /// not be needed for any other use.
        /// </summary>
        public APARLedger() : base()
        {
            // Every constructor sets the same merge rule, so a record built in any way follows
            // NoMergeWithWarning.
            this.MergeRule = TableMergeRule.NoMergeWithWarning;
        }


        /// <summary>
        /// Constructor to use for new objects
        /// </summary>
        /// <param name="parent"> The parent entity this object is being created within. </param>
        /// <param name="parentPropertyName"> The property this object is represented by in the parent entity. </param>
        public APARLedger(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            this.MergeRule = TableMergeRule.NoMergeWithWarning;
        }

        /// <summary>
        /// Constructor to use when deserializing an object from the database.
        /// </summary>
        /// <param name="parent"> The parent entity this object is being created within. </param>
        /// <param name="parentPropertyName"> The property this object is represented by in the parent entity. </param>
        /// <param name="dho"> The database representation of which this object is populated. </param>
        public APARLedger(ITracksChanges parent, string parentPropertyName, APARLedgerDHO dho)
            : base(parent, parentPropertyName)
        {
            // The DHO is attached before anything else, because every property getter casts and
            // reads it. A getter called before the DHO is attached has no stored record to read.
            this.SetDHO(dho);
            // The merge rule is set after the DHO so that attaching the DHO cannot leave a
            // different rule in place.
            this.MergeRule = TableMergeRule.NoMergeWithWarning;
        }

        #endregion

        #region CustomProperties
        #endregion

        #region Properties

        /// <summary>
        /// Get the Database Access Object
        /// </summary>
        protected new APARLedgerDHO MyDHO
        {
            get
            {
                // The cast assumes the attached DHO is an APARLedgerDHO. Any other type throws an
                // InvalidCastException on the first property access.
                return (APARLedgerDHO)DHO;
            }
        }

        public virtual string Contact
        {
            get
            { return this.MyDHO.Contact; }

            set
            {
                // Setting a property to its current value does nothing: no change is recorded and
                // no notification is raised. The string comparison is by value, so null and empty
                // count as different.
                if (Contact != value)
                {
                    // The old value is read before the DHO is written, so the change record holds
                    // the value from before this assignment.
                    this.PrePropertySet("Contact", Contact, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.Contact = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("Contact", value);
                    }
                }
            }
        }

        public virtual string Street1
        {
            get
            { return this.MyDHO.Street1; }

            set
            {
                if (Street1 != value)
                {
                    this.PrePropertySet("Street1", Street1, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.Street1 = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("Street1", value);
                    }
                }
            }
        }

        public virtual string Street2
        {
            get
            { return this.MyDHO.Street2; }

            set
            {
                if (Street2 != value)
                {
                    this.PrePropertySet("Street2", Street2, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.Street2 = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("Street2", value);
                    }
                }
            }
        }

        public virtual string City
        {
            get
            { return this.MyDHO.City; }

            set
            {
                if (City != value)
                {
                    this.PrePropertySet("City", City, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.City = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("City", value);
                    }
                }
            }
        }

        public virtual string ProvState
        {
            get
            { return this.MyDHO.ProvState; }

            set
            {
                if (ProvState != value)
                {
                    this.PrePropertySet("ProvState", ProvState, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.ProvState = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("ProvState", value);
                    }
                }
            }
        }

        public virtual string Country
        {
            get
            { return this.MyDHO.Country; }

            set
            {
                if (Country != value)
                {
                    this.PrePropertySet("Country", Country, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.Country = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("Country", value);
                    }
                }
            }
        }

        public virtual string PostalZip
        {
            get
            { return this.MyDHO.PostalZip; }

            set
            {
                if (PostalZip != value)
                {
                    this.PrePropertySet("PostalZip", PostalZip, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.PostalZip = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("PostalZip", value);
                    }
                }
            }
        }

        public virtual string Phone1
        {
            get
            { return this.MyDHO.Phone1; }

            set
            {
                if (Phone1 != value)
                {
                    this.PrePropertySet("Phone1", Phone1, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.Phone1 = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("Phone1", value);
                    }
                }
            }
        }

        public virtual string Phone2
        {
            get
            { return this.MyDHO.Phone2; }

            set
            {
                if (Phone2 != value)
                {
                    this.PrePropertySet("Phone2", Phone2, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.Phone2 = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("Phone2", value);
                    }
                }
            }
        }

        public virtual string Fax
        {
            get
            { return this.MyDHO.Fax; }

            set
            {
                if (Fax != value)
                {
                    this.PrePropertySet("Fax", Fax, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.Fax = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("Fax", value);
                    }
                }
            }
        }

        public virtual double AmountYtd
        {
            get
            { return this.MyDHO.AmountYtd; }

            set
            {
                // Double comparison with != is exact. NaN never equals itself, so assigning NaN
                // records a change every time.
                if (AmountYtd != value)
                {
                    this.PrePropertySet("AmountYtd", AmountYtd, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.AmountYtd = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("AmountYtd", value);
                    }
                }
            }
        }

        public virtual double LastYrAmt
        {
            get
            { return this.MyDHO.LastYrAmt; }

            set
            {
                if (LastYrAmt != value)
                {
                    this.PrePropertySet("LastYrAmt", LastYrAmt, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.LastYrAmt = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("LastYrAmt", value);
                    }
                }
            }
        }

        public virtual double DiscPercent
        {
            get
            { return this.MyDHO.DiscPercent; }

            set
            {
                if (DiscPercent != value)
                {
                    this.PrePropertySet("DiscPercent", DiscPercent, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.DiscPercent = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("DiscPercent", value);
                    }
                }
            }
        }

        public virtual short DiscountDay
        {
            get
            { return this.MyDHO.DiscountDay; }

            set
            {
                if (DiscountDay != value)
                {
                    this.PrePropertySet("DiscountDay", DiscountDay, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.DiscountDay = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("DiscountDay", value);
                    }
                }
            }
        }

        public virtual short NetDay
        {
            get
            { return this.MyDHO.NetDay; }

            set
            {
                if (NetDay != value)
                {
                    this.PrePropertySet("NetDay", NetDay, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.NetDay = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("NetDay", value);
                    }
                }
            }
        }

        public virtual bool Statement
        {
            get
            { return this.MyDHO.Statement; }

            set
            {
                if (Statement != value)
                {
                    this.PrePropertySet("Statement", Statement, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.Statement = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("Statement", value);
                    }
                }
            }
        }

        public virtual bool ContactOnCheck
        {
            get
            { return this.MyDHO.ContactOnCheck; }

            set
            {
                if (ContactOnCheck != value)
                {
                    this.PrePropertySet("ContactOnCheck", ContactOnCheck, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.ContactOnCheck = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("ContactOnCheck", value);
                    }
                }
            }
        }

        public virtual double AmountYtdHome
        {
            get
            { return this.MyDHO.AmountYtdHome; }

            set
            {
                if (AmountYtdHome != value)
                {
                    this.PrePropertySet("AmountYtdHome", AmountYtdHome, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.AmountYtdHome = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("AmountYtdHome", value);
                    }
                }
            }
        }

        public virtual double AmountLYHome
        {
            get
            { return this.MyDHO.AmountLYHome; }

            set
            {
                if (AmountLYHome != value)
                {
                    this.PrePropertySet("AmountLYHome", AmountLYHome, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.AmountLYHome = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("AmountLYHome", value);
                    }
                }
            }
        }

        public virtual bool Used
        {
            get
            { return this.MyDHO.Used; }

            set
            {
                if (Used != value)
                {
                    this.PrePropertySet("Used", Used, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.Used = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("Used", value);
                    }
                }
            }
        }

        public virtual int CurrencyID
        {
            get
            { return this.MyDHO.CurrencyID; }

            set
            {
                if (CurrencyID != value)
                {
                    this.PrePropertySet("CurrencyID", CurrencyID, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.CurrencyID = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("CurrencyID", value);
                    }
                }
            }
        }

        public virtual bool MemoInToDo
        {
            get
            { return this.MyDHO.MemoInToDo; }

            set
            {
                if (MemoInToDo != value)
                {
                    this.PrePropertySet("MemoInToDo", MemoInToDo, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.MemoInToDo = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("MemoInToDo", value);
                    }
                }
            }
        }

        /// <summary>
        /// This property is protected, so outside code changes the default account only through
        /// DefaultAccount, which writes the account number and department together.
        /// </summary>
        protected virtual int DefaultAcctNum
        {
            get
            { return this.MyDHO.DefaultAcctNum; }

            set
            {
                if (DefaultAcctNum != value)
                {
                    this.PrePropertySet("DefaultAcctNum", DefaultAcctNum, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.DefaultAcctNum = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("DefaultAcctNum", value);
                    }
                }
            }
        }

        protected virtual int DefaultAcctDeptID
        {
            get
            { return this.MyDHO.DefaultAcctDeptID; }

            set
            {
                if (DefaultAcctDeptID != value)
                {
                    this.PrePropertySet("DefaultAcctDeptID", DefaultAcctDeptID, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.DefaultAcctDeptID = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("DefaultAcctDeptID", value);
                    }
                }
            }
        }

        public virtual int DefaultDeptID
        {
            get
            { return this.MyDHO.DefaultDeptID; }

            set
            {
                if (DefaultDeptID != value)
                {
                    this.PrePropertySet("DefaultDeptID", DefaultDeptID, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.DefaultDeptID = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("DefaultDeptID", value);
                    }
                }
            }
        }

        public virtual int InvtLocationID
        {
            get
            { return this.MyDHO.InvtLocationID; }

            set
            {
                if (InvtLocationID != value)
                {
                    this.PrePropertySet("InvtLocationID", InvtLocationID, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.InvtLocationID = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("InvtLocationID", value);
                    }
                }
            }
        }

        public virtual DateTime? Since
        {
            get
            { return this.MyDHO.Since; }

            set
            {
                // Lifted nullable comparison: null against null counts as equal, and null against
                // a date counts as a change.
                if (Since != value )
                {
                    this.PrePropertySet("Since", Since, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.Since = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("Since", value);
                    }
                }
            }
        }

        public virtual DateTime? LastInvoice
        {
            get
            { return this.MyDHO.LastInvoice; }

            set
            {
                if (LastInvoice != value )
                {
                    this.PrePropertySet("LastInvoice", LastInvoice, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.LastInvoice = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("LastInvoice", value);
                    }
                }
            }
        }

        public virtual bool SyncOutLook
        {
            get
            { return this.MyDHO.SyncOutLook; }

            set
            {
                if (SyncOutLook != value)
                {
                    this.PrePropertySet("SyncOutLook", SyncOutLook, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.SyncOutLook = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("SyncOutLook", value);
                    }
                }
            }
        }

        public virtual int CompID
        {
            get
            { return this.MyDHO.CompID; }

            set
            {
                if (CompID != value)
                {
                    this.PrePropertySet("CompID", CompID, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.CompID = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("CompID", value);
                    }
                }
            }
        }

        public virtual short LanguagePref
        {
            get
            { return this.MyDHO.LanguagePref; }

            set
            {
                if (LanguagePref != value)
                {
                    this.PrePropertySet("LanguagePref", LanguagePref, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.LanguagePref = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("LanguagePref", value);
                    }
                }
            }
        }

        public virtual bool EmailForms
        {
            get
            { return this.MyDHO.EmailForms; }

            set
            {
                if (EmailForms != value)
                {
                    this.PrePropertySet("EmailForms", EmailForms, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.EmailForms = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("EmailForms", value);
                    }
                }
            }
        }

        public virtual bool EmailConfirm
        {
            get
            { return this.MyDHO.EmailConfirm; }

            set
            {
                if (EmailConfirm != value)
                {
                    this.PrePropertySet("EmailConfirm", EmailConfirm, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.EmailConfirm = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("EmailConfirm", value);
                    }
                }
            }
        }

        public virtual bool UseSimply
        {
            get
            { return this.MyDHO.UseSimply; }

            set
            {
                if (UseSimply != value)
                {
                    this.PrePropertySet("UseSimply", UseSimply, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.UseSimply = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("UseSimply", value);
                    }
                }
            }
        }

        public virtual bool UseMyItemNumber
        {
            get
            { return this.MyDHO.UseMyItemNumber; }

            set
            {
                if (UseMyItemNumber != value)
                {
                    this.PrePropertySet("UseMyItemNumber", UseMyItemNumber, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.UseMyItemNumber = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("UseMyItemNumber", value);
                    }
                }
            }
        }

        public virtual string WebSite
        {
            get
            { return this.MyDHO.WebSite; }

            set
            {
                if (WebSite != value)
                {
                    this.PrePropertySet("WebSite", WebSite, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.WebSite = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("WebSite", value);
                    }
                }
            }
        }

        public virtual string Email
        {
            get
            { return this.MyDHO.Email; }

            set
            {
                if (Email != value)
                {
                    this.PrePropertySet("Email", Email, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.Email = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("Email", value);
                    }
                }
            }
        }

        public virtual int TaxCodeID
        {
            get
            { return this.MyDHO.TaxCodeID; }

            set
            {
                if (TaxCodeID != value)
                {
                    this.PrePropertySet("TaxCodeID", TaxCodeID, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.TaxCodeID = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("TaxCodeID", value);
                    }
                }
            }
        }

        public virtual int PDAModVer
        {
            get
            { return this.MyDHO.PDAModVer; }

            set
            {
                if (PDAModVer != value)
                {
                    this.PrePropertySet("PDAModVer", PDAModVer, value);
                    try
                    {
                        // This calls FieldLength and type check on setting the DHO value
                        this.MyDHO.PDAModVer = value;
                    }
                    finally
                    {
                        // Using this pattern, the property set always happen even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("PDAModVer", value);
                    }
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Only delegates to the base implementation; it adds no behaviour for the fields declared
        /// here.
        /// </summary>
        public override void RejectChanges()
        {
            base.RejectChanges();
        }


        /// <summary>
        /// This method allows you to see the state of the object as if it was just added.  It is a
        /// helper method and should not be called directly.
        ///
        /// This method/tool is primarily provided to ensure that Actors/Decorators/etc. returned from
        /// Get(s) are "CanDelete" and Managers have completely set the state.  Additionally it is used
        /// when getting back "added" objects from the "Changes" call.
        /// </summary>
        protected override void ResetAsAddedInternal()
        {
            // Only delegates to the base implementation; the fields declared here need no extra
            // reset.
            base.ResetAsAddedInternal();
        }

        /// <summary>
        /// This is a function that is called from the Merge function to allow callers to merge two entities.
        /// </summary>
        /// <param name="fromDisk"> The current record from disk.  So the value that was read from the database.</param>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // Merge is a three-way compare per field: the original value recorded by change
            // tracking, the current in-memory value, and the value just read from disk. A field
            // takes the disk value when disk differs from the original. It throws when this object
            // has also changed that field to something other than the disk value. Fields are
            // visited in a fixed order, so an exception leaves every earlier field already updated
            // from disk.
            APARLedger fromDbEntity = fromDisk as APARLedger;

            // A null argument or an object that is not an APARLedger cannot be merged, so the
            // merge stops before any field is touched.
            if (fromDbEntity == null)
                throw new MergePropertyException("APARLedger", "none", this, null);

            // This is the merge of a base table, just in case it has not been set via decl,
            // We set it here.
            bool wasSet;
            object original;
            // GetOriginalFieldValue returns false when the field has no recorded original, meaning
            // it was never changed here. The current value then serves as the original, so a
            // difference from disk is taken as an edit made elsewhere and is adopted without
            // raising a conflict.
            wasSet = GetOriginalFieldValue("ID", out original);
            if (!wasSet)
            { original = this.ID; }

            // Equal original and disk values mean nothing changed on disk, and any local edit to
            // the field is kept for saving.
            if (!object.Equals(original, fromDbEntity.ID))
            {
                // A conflict needs two things: a recorded original, showing the field was edited
                // here, and a current value that still differs from disk. If both sides made the
                // same edit, there is no conflict. Example: original "A", local "B", disk "B"
                // adopts "B"; original "A", local "B", disk "C" throws.
                if (wasSet && !object.Equals(this.ID, fromDbEntity.ID))
                {
                    throw new MergePropertyException("APARLedger", "ID", this.ID, fromDbEntity.ID);
                }
                // Assigning through the property rather than the DHO runs PrePropertySet and
                // PostPropertySet, so the adopted disk value is tracked as a change like any user
                // edit.
                this.ID = fromDbEntity.ID;
            }

            // Inactive and Name come from the base ledger but are reconciled here, so a base-table
            // merge does not depend on the parent class doing it.
            wasSet = GetOriginalFieldValue("Inactive", out original);
            if (!wasSet)
            { original = this.Inactive; }

            if (!object.Equals(original, fromDbEntity.Inactive))
            {
                if (wasSet && !object.Equals(this.Inactive, fromDbEntity.Inactive))
                {
                    throw new MergePropertyException("APARLedger", "Inactive", this.Inactive, fromDbEntity.Inactive);
                }
                this.Inactive = fromDbEntity.Inactive;
            }

            // This is the merge of a base table, just in case it has not been set via decl,
            // We set it here.
            wasSet = GetOriginalFieldValue("Name", out original);
            if (!wasSet)
            { original = this.Name; }

            if (!object.Equals(original, fromDbEntity.Name))
            {
                if (wasSet && !object.Equals(this.Name, fromDbEntity.Name))
                {
                    throw new MergePropertyException("APARLedger", "Name", this.Name, fromDbEntity.Name);
                }
                this.Name = fromDbEntity.Name;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("Contact", out original);
            if (!wasSet)
            {
                original = this.Contact;
            }

            if (!object.Equals(original, fromDbEntity.Contact))
            {
                if (wasSet && !object.Equals(this.Contact, fromDbEntity.Contact))
                {
                    throw new MergePropertyException("APARLedger", "Contact", this.Contact, fromDbEntity.Contact);
                }
                this.Contact = fromDbEntity.Contact;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("Street1", out original);
            if (!wasSet)
            {
                original = this.Street1;
            }

            if (!object.Equals(original, fromDbEntity.Street1))
            {
                if (wasSet && !object.Equals(this.Street1, fromDbEntity.Street1))
                {
                    throw new MergePropertyException("APARLedger", "Street1", this.Street1, fromDbEntity.Street1);
                }
                this.Street1 = fromDbEntity.Street1;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("Street2", out original);
            if (!wasSet)
            {
                original = this.Street2;
            }

            if (!object.Equals(original, fromDbEntity.Street2))
            {
                if (wasSet && !object.Equals(this.Street2, fromDbEntity.Street2))
                {
                    throw new MergePropertyException("APARLedger", "Street2", this.Street2, fromDbEntity.Street2);
                }
                this.Street2 = fromDbEntity.Street2;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("City", out original);
            if (!wasSet)
            {
                original = this.City;
            }

            if (!object.Equals(original, fromDbEntity.City))
            {
                if (wasSet && !object.Equals(this.City, fromDbEntity.City))
                {
                    throw new MergePropertyException("APARLedger", "City", this.City, fromDbEntity.City);
                }
                this.City = fromDbEntity.City;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("ProvState", out original);
            if (!wasSet)
            {
                original = this.ProvState;
            }

            if (!object.Equals(original, fromDbEntity.ProvState))
            {
                if (wasSet && !object.Equals(this.ProvState, fromDbEntity.ProvState))
                {
                    throw new MergePropertyException("APARLedger", "ProvState", this.ProvState, fromDbEntity.ProvState);
                }
                this.ProvState = fromDbEntity.ProvState;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("Country", out original);
            if (!wasSet)
            {
                original = this.Country;
            }

            if (!object.Equals(original, fromDbEntity.Country))
            {
                if (wasSet && !object.Equals(this.Country, fromDbEntity.Country))
                {
                    throw new MergePropertyException("APARLedger", "Country", this.Country, fromDbEntity.Country);
                }
                this.Country = fromDbEntity.Country;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("PostalZip", out original);
            if (!wasSet)
            {
                original = this.PostalZip;
            }

            if (!object.Equals(original, fromDbEntity.PostalZip))
            {
                if (wasSet && !object.Equals(this.PostalZip, fromDbEntity.PostalZip))
                {
                    throw new MergePropertyException("APARLedger", "PostalZip", this.PostalZip, fromDbEntity.PostalZip);
                }
                this.PostalZip = fromDbEntity.PostalZip;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("Phone1", out original);
            if (!wasSet)
            {
                original = this.Phone1;
            }

            if (!object.Equals(original, fromDbEntity.Phone1))
            {
                if (wasSet && !object.Equals(this.Phone1, fromDbEntity.Phone1))
                {
                    throw new MergePropertyException("APARLedger", "Phone1", this.Phone1, fromDbEntity.Phone1);
                }
                this.Phone1 = fromDbEntity.Phone1;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("Phone2", out original);
            if (!wasSet)
            {
                original = this.Phone2;
            }

            if (!object.Equals(original, fromDbEntity.Phone2))
            {
                if (wasSet && !object.Equals(this.Phone2, fromDbEntity.Phone2))
                {
                    throw new MergePropertyException("APARLedger", "Phone2", this.Phone2, fromDbEntity.Phone2);
                }
                this.Phone2 = fromDbEntity.Phone2;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("Fax", out original);
            if (!wasSet)
            {
                original = this.Fax;
            }

            if (!object.Equals(original, fromDbEntity.Fax))
            {
                if (wasSet && !object.Equals(this.Fax, fromDbEntity.Fax))
                {
                    throw new MergePropertyException("APARLedger", "Fax", this.Fax, fromDbEntity.Fax);
                }
                this.Fax = fromDbEntity.Fax;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("AmountYtd", out original);
            if (!wasSet)
            {
                original = this.AmountYtd;
            }

            // The amounts are doubles compared with object.Equals, which is exact. A value that
            // differs from disk only by rounding still counts as a difference.
            if (!object.Equals(original, fromDbEntity.AmountYtd))
            {
                if (wasSet && !object.Equals(this.AmountYtd, fromDbEntity.AmountYtd))
                {
                    throw new MergePropertyException("APARLedger", "AmountYtd", this.AmountYtd, fromDbEntity.AmountYtd);
                }
                this.AmountYtd = fromDbEntity.AmountYtd;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("LastYrAmt", out original);
            if (!wasSet)
            {
                original = this.LastYrAmt;
            }

            if (!object.Equals(original, fromDbEntity.LastYrAmt))
            {
                if (wasSet && !object.Equals(this.LastYrAmt, fromDbEntity.LastYrAmt))
                {
                    throw new MergePropertyException("APARLedger", "LastYrAmt", this.LastYrAmt, fromDbEntity.LastYrAmt);
                }
                this.LastYrAmt = fromDbEntity.LastYrAmt;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("DiscPercent", out original);
            if (!wasSet)
            {
                original = this.DiscPercent;
            }

            if (!object.Equals(original, fromDbEntity.DiscPercent))
            {
                if (wasSet && !object.Equals(this.DiscPercent, fromDbEntity.DiscPercent))
                {
                    throw new MergePropertyException("APARLedger", "DiscPercent", this.DiscPercent, fromDbEntity.DiscPercent);
                }
                this.DiscPercent = fromDbEntity.DiscPercent;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("DiscountDay", out original);
            if (!wasSet)
            {
                original = this.DiscountDay;
            }

            if (!object.Equals(original, fromDbEntity.DiscountDay))
            {
                if (wasSet && !object.Equals(this.DiscountDay, fromDbEntity.DiscountDay))
                {
                    throw new MergePropertyException("APARLedger", "DiscountDay", this.DiscountDay, fromDbEntity.DiscountDay);
                }
                this.DiscountDay = fromDbEntity.DiscountDay;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("NetDay", out original);
            if (!wasSet)
            {
                original = this.NetDay;
            }

            if (!object.Equals(original, fromDbEntity.NetDay))
            {
                if (wasSet && !object.Equals(this.NetDay, fromDbEntity.NetDay))
                {
                    throw new MergePropertyException("APARLedger", "NetDay", this.NetDay, fromDbEntity.NetDay);
                }
                this.NetDay = fromDbEntity.NetDay;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("Statement", out original);
            if (!wasSet)
            {
                original = this.Statement;
            }

            if (!object.Equals(original, fromDbEntity.Statement))
            {
                if (wasSet && !object.Equals(this.Statement, fromDbEntity.Statement))
                {
                    throw new MergePropertyException("APARLedger", "Statement", this.Statement, fromDbEntity.Statement);
                }
                this.Statement = fromDbEntity.Statement;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("ContactOnCheck", out original);
            if (!wasSet)
            {
                original = this.ContactOnCheck;
            }

            if (!object.Equals(original, fromDbEntity.ContactOnCheck))
            {
                if (wasSet && !object.Equals(this.ContactOnCheck, fromDbEntity.ContactOnCheck))
                {
                    throw new MergePropertyException("APARLedger", "ContactOnCheck", this.ContactOnCheck, fromDbEntity.ContactOnCheck);
                }
                this.ContactOnCheck = fromDbEntity.ContactOnCheck;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("AmountYtdHome", out original);
            if (!wasSet)
            {
                original = this.AmountYtdHome;
            }

            if (!object.Equals(original, fromDbEntity.AmountYtdHome))
            {
                if (wasSet && !object.Equals(this.AmountYtdHome, fromDbEntity.AmountYtdHome))
                {
                    throw new MergePropertyException("APARLedger", "AmountYtdHome", this.AmountYtdHome, fromDbEntity.AmountYtdHome);
                }
                this.AmountYtdHome = fromDbEntity.AmountYtdHome;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("AmountLYHome", out original);
            if (!wasSet)
            {
                original = this.AmountLYHome;
            }

            if (!object.Equals(original, fromDbEntity.AmountLYHome))
            {
                if (wasSet && !object.Equals(this.AmountLYHome, fromDbEntity.AmountLYHome))
                {
                    throw new MergePropertyException("APARLedger", "AmountLYHome", this.AmountLYHome, fromDbEntity.AmountLYHome);
                }
                this.AmountLYHome = fromDbEntity.AmountLYHome;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("Used", out original);
            if (!wasSet)
            {
                original = this.Used;
            }

            if (!object.Equals(original, fromDbEntity.Used))
            {
                if (wasSet && !object.Equals(this.Used, fromDbEntity.Used))
                {
                    throw new MergePropertyException("APARLedger", "Used", this.Used, fromDbEntity.Used);
                }
                this.Used = fromDbEntity.Used;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("CurrencyID", out original);
            if (!wasSet)
            {
                original = this.CurrencyID;
            }

            if (!object.Equals(original, fromDbEntity.CurrencyID))
            {
                if (wasSet && !object.Equals(this.CurrencyID, fromDbEntity.CurrencyID))
                {
                    throw new MergePropertyException("APARLedger", "CurrencyID", this.CurrencyID, fromDbEntity.CurrencyID);
                }
                this.CurrencyID = fromDbEntity.CurrencyID;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("MemoInToDo", out original);
            if (!wasSet)
            {
                original = this.MemoInToDo;
            }

            if (!object.Equals(original, fromDbEntity.MemoInToDo))
            {
                if (wasSet && !object.Equals(this.MemoInToDo, fromDbEntity.MemoInToDo))
                {
                    throw new MergePropertyException("APARLedger", "MemoInToDo", this.MemoInToDo, fromDbEntity.MemoInToDo);
                }
                this.MemoInToDo = fromDbEntity.MemoInToDo;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("DefaultAcctNum", out original);
            if (!wasSet)
            {
                original = this.DefaultAcctNum;
            }

            // DefaultAcctNum and DefaultAcctDeptID are merged as separate fields. A disk change to
            // only one of them is adopted, and that alters the account that DefaultAccount builds
            // from the pair.
            if (!object.Equals(original, fromDbEntity.DefaultAcctNum))
            {
                if (wasSet && !object.Equals(this.DefaultAcctNum, fromDbEntity.DefaultAcctNum))
                {
                    throw new MergePropertyException("APARLedger", "DefaultAcctNum", this.DefaultAcctNum, fromDbEntity.DefaultAcctNum);
                }
                this.DefaultAcctNum = fromDbEntity.DefaultAcctNum;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("DefaultAcctDeptID", out original);
            if (!wasSet)
            {
                original = this.DefaultAcctDeptID;
            }

            if (!object.Equals(original, fromDbEntity.DefaultAcctDeptID))
            {
                if (wasSet && !object.Equals(this.DefaultAcctDeptID, fromDbEntity.DefaultAcctDeptID))
                {
                    throw new MergePropertyException("APARLedger", "DefaultAcctDeptID", this.DefaultAcctDeptID, fromDbEntity.DefaultAcctDeptID);
                }
                this.DefaultAcctDeptID = fromDbEntity.DefaultAcctDeptID;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("DefaultDeptID", out original);
            if (!wasSet)
            {
                original = this.DefaultDeptID;
            }

            if (!object.Equals(original, fromDbEntity.DefaultDeptID))
            {
                if (wasSet && !object.Equals(this.DefaultDeptID, fromDbEntity.DefaultDeptID))
                {
                    throw new MergePropertyException("APARLedger", "DefaultDeptID", this.DefaultDeptID, fromDbEntity.DefaultDeptID);
                }
                this.DefaultDeptID = fromDbEntity.DefaultDeptID;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("InvtLocationID", out original);
            if (!wasSet)
            {
                original = this.InvtLocationID;
            }

            if (!object.Equals(original, fromDbEntity.InvtLocationID))
            {
                if (wasSet && !object.Equals(this.InvtLocationID, fromDbEntity.InvtLocationID))
                {
                    throw new MergePropertyException("APARLedger", "InvtLocationID", this.InvtLocationID, fromDbEntity.InvtLocationID);
                }
                this.InvtLocationID = fromDbEntity.InvtLocationID;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("Since", out original);
            if (!wasSet)
            {
                original = this.Since;
            }

            // Since is a nullable DateTime. object.Equals treats two nulls as equal, and it treats
            // null and a set date as different, so clearing the date on disk is adopted or
            // conflicts like any other change.
            if (!object.Equals(original, fromDbEntity.Since))
            {
                if (wasSet && !object.Equals(this.Since, fromDbEntity.Since))
                {
                    throw new MergePropertyException("APARLedger", "Since", this.Since, fromDbEntity.Since);
                }
                this.Since = fromDbEntity.Since;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("LastInvoice", out original);
            if (!wasSet)
            {
                original = this.LastInvoice;
            }

            if (!object.Equals(original, fromDbEntity.LastInvoice))
            {
                if (wasSet && !object.Equals(this.LastInvoice, fromDbEntity.LastInvoice))
                {
                    throw new MergePropertyException("APARLedger", "LastInvoice", this.LastInvoice, fromDbEntity.LastInvoice);
                }
                this.LastInvoice = fromDbEntity.LastInvoice;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("SyncOutLook", out original);
            if (!wasSet)
            {
                original = this.SyncOutLook;
            }

            if (!object.Equals(original, fromDbEntity.SyncOutLook))
            {
                if (wasSet && !object.Equals(this.SyncOutLook, fromDbEntity.SyncOutLook))
                {
                    throw new MergePropertyException("APARLedger", "SyncOutLook", this.SyncOutLook, fromDbEntity.SyncOutLook);
                }
                this.SyncOutLook = fromDbEntity.SyncOutLook;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("CompID", out original);
            if (!wasSet)
            {
                original = this.CompID;
            }

            if (!object.Equals(original, fromDbEntity.CompID))
            {
                if (wasSet && !object.Equals(this.CompID, fromDbEntity.CompID))
                {
                    throw new MergePropertyException("APARLedger", "CompID", this.CompID, fromDbEntity.CompID);
                }
                this.CompID = fromDbEntity.CompID;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("LanguagePref", out original);
            if (!wasSet)
            {
                original = this.LanguagePref;
            }

            if (!object.Equals(original, fromDbEntity.LanguagePref))
            {
                if (wasSet && !object.Equals(this.LanguagePref, fromDbEntity.LanguagePref))
                {
                    throw new MergePropertyException("APARLedger", "LanguagePref", this.LanguagePref, fromDbEntity.LanguagePref);
                }
                this.LanguagePref = fromDbEntity.LanguagePref;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("EmailForms", out original);
            if (!wasSet)
            {
                original = this.EmailForms;
            }

            if (!object.Equals(original, fromDbEntity.EmailForms))
            {
                if (wasSet && !object.Equals(this.EmailForms, fromDbEntity.EmailForms))
                {
                    throw new MergePropertyException("APARLedger", "EmailForms", this.EmailForms, fromDbEntity.EmailForms);
                }
                this.EmailForms = fromDbEntity.EmailForms;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("EmailConfirm", out original);
            if (!wasSet)
            {
                original = this.EmailConfirm;
            }

            if (!object.Equals(original, fromDbEntity.EmailConfirm))
            {
                if (wasSet && !object.Equals(this.EmailConfirm, fromDbEntity.EmailConfirm))
                {
                    throw new MergePropertyException("APARLedger", "EmailConfirm", this.EmailConfirm, fromDbEntity.EmailConfirm);
                }
                this.EmailConfirm = fromDbEntity.EmailConfirm;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("UseSimply", out original);
            if (!wasSet)
            {
                original = this.UseSimply;
            }

            if (!object.Equals(original, fromDbEntity.UseSimply))
            {
                if (wasSet && !object.Equals(this.UseSimply, fromDbEntity.UseSimply))
                {
                    throw new MergePropertyException("APARLedger", "UseSimply", this.UseSimply, fromDbEntity.UseSimply);
                }
                this.UseSimply = fromDbEntity.UseSimply;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("UseMyItemNumber", out original);
            if (!wasSet)
            {
                original = this.UseMyItemNumber;
            }

            if (!object.Equals(original, fromDbEntity.UseMyItemNumber))
            {
                if (wasSet && !object.Equals(this.UseMyItemNumber, fromDbEntity.UseMyItemNumber))
                {
                    throw new MergePropertyException("APARLedger", "UseMyItemNumber", this.UseMyItemNumber, fromDbEntity.UseMyItemNumber);
                }
                this.UseMyItemNumber = fromDbEntity.UseMyItemNumber;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("WebSite", out original);
            if (!wasSet)
            {
                original = this.WebSite;
            }

            if (!object.Equals(original, fromDbEntity.WebSite))
            {
                if (wasSet && !object.Equals(this.WebSite, fromDbEntity.WebSite))
                {
                    throw new MergePropertyException("APARLedger", "WebSite", this.WebSite, fromDbEntity.WebSite);
                }
                this.WebSite = fromDbEntity.WebSite;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("Email", out original);
            if (!wasSet)
            {
                original = this.Email;
            }

            if (!object.Equals(original, fromDbEntity.Email))
            {
                if (wasSet && !object.Equals(this.Email, fromDbEntity.Email))
                {
                    throw new MergePropertyException("APARLedger", "Email", this.Email, fromDbEntity.Email);
                }
                this.Email = fromDbEntity.Email;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("TaxCodeID", out original);
            if (!wasSet)
            {
                original = this.TaxCodeID;
            }

            if (!object.Equals(original, fromDbEntity.TaxCodeID))
            {
                if (wasSet && !object.Equals(this.TaxCodeID, fromDbEntity.TaxCodeID))
                {
                    throw new MergePropertyException("APARLedger", "TaxCodeID", this.TaxCodeID, fromDbEntity.TaxCodeID);
                }
                this.TaxCodeID = fromDbEntity.TaxCodeID;
            }

            // Merge from fromDisk values for the properties of this class.
            wasSet = GetOriginalFieldValue("PDAModVer", out original);
            if (!wasSet)
            {
                original = this.PDAModVer;
            }

            if (!object.Equals(original, fromDbEntity.PDAModVer))
            {
                if (wasSet && !object.Equals(this.PDAModVer, fromDbEntity.PDAModVer))
                {
                    throw new MergePropertyException("APARLedger", "PDAModVer", this.PDAModVer, fromDbEntity.PDAModVer);
                }
                this.PDAModVer = fromDbEntity.PDAModVer;
            }

            // Perform Special merging requirements
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        #endregion

        #region SpecialCodeHere

        public CurrencyInfo Currency
        {
            get
            {
                // A CurrencyID of 0 selects the home currency. Any other value is looked up as a
                // specific currency.
                if (CurrencyID == 0)
                    return Currencies.Instance.GetHomeCurrency();
                return Currencies.Instance.GetCurrency(CurrencyID);
            }
        }
        #endregion

        #region IAddress Members

        public virtual string[] CreateAddressLines()
        {
            // The address lines are formatted from this object's own address properties, with the
            // formatter's default flag passed as true.
            return SimplyFormat.FormatAddresslines(this, true /*default*/);
        }

        #endregion

        /// <summary>
        /// Interface for Default Account
        /// </summary>
        public IAcctNum DefaultAccount
        {
            // This value is built fresh from the two stored fields on every read. Changes made to
            // the returned object do not reach the DHO; only the setter writes the fields back.
            get { return VersionFactoryDomainData.Instance.CreateAccountNum(this.MyDHO.DefaultAcctNum, this.MyDHO.DefaultAcctDeptID); }

            set
            {
                // The comparison runs on the currently built account, which is never null. A null
                // value is therefore compared rather than dereferenced here, but it fails in the
                // try block below.
                if (!this.DefaultAccount.Equals(value))
                {
                    this.PrePropertySet("DefaultAccount", this.DefaultAccount, value);
                    try
                    {
                        // Both fields are written directly to the DHO. Change notification is
                        // raised once, under the name "DefaultAccount", not for DefaultAcctNum or
                        // DefaultAcctDeptID.
                        this.MyDHO.DefaultAcctNum = value.AcctNumAsID;
                        // If the first assignment succeeds and this one throws, the account number
                        // is already updated, and PostPropertySet still runs with the requested
                        // value.
                        this.MyDHO.DefaultAcctDeptID = AcctNum.GetDepartmentID(value);
                    }
                    finally
                    {
                        // Using this pattern, the property set always happens even if there are exceptions
                        // due to data conversion.
                        this.PostPropertySet("DefaultAccount", value);
                    }
                }
            }
        }
    }
}
