using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
  /// <summary>
  /// Domain entity for Vendor.
  /// </summary>
  public partial class Vendor : APARLedger
  {
    /// <summary>
    /// The maximum length of Name.
    /// </summary>
    public const int LENGTH_NAME = 52;

    /// <summary>
    /// The maximum length of Contact.
    /// </summary>
    public const int LENGTH_CONTACT = 30;

    /// <summary>
    /// The maximum length of Street1.
    /// </summary>
    public const int LENGTH_STREET1 = 50;

    /// <summary>
    /// The maximum length of Street2.
    /// </summary>
    public const int LENGTH_STREET2 = 50;

    /// <summary>
    /// The maximum length of City.
    /// </summary>
    public const int LENGTH_CITY = 35;

    /// <summary>
    /// The maximum length of ProvState.
    /// </summary>
    public const int LENGTH_PROV_STATE = 20;

    /// <summary>
    /// The maximum length of Country.
    /// </summary>
    public const int LENGTH_COUNTRY = 30;

    /// <summary>
    /// The maximum length of PostalZip.
    /// </summary>
    public const int LENGTH_POSTAL_ZIP = 9;

    /// <summary>
    /// The maximum length of Phone1.
    /// </summary>
    public const int LENGTH_PHONE1 = 25;

    /// <summary>
    /// The maximum length of Phone2.
    /// </summary>
    public const int LENGTH_PHONE2 = 25;

    /// <summary>
    /// The maximum length of Fax.
    /// </summary>
    public const int LENGTH_FAX = 25;

    /// <summary>
    /// The maximum length of TaxId.
    /// </summary>
    public const int LENGTH_TAX_ID = 20;

    /// <summary>
    /// The maximum length of Email.
    /// </summary>
    public const int LENGTH_EMAIL = 50;

    /// <summary>
    /// The maximum length of WebSite.
    /// </summary>
    public const int LENGTH_WEB_SITE = 50;

    /// <summary>
    /// Initializes the new <see cref="Vendor"/> instance.
    /// </summary>
    public Vendor()
    {
      // Every constructor sets KeepLatest, so a Vendor built by any path uses the same merge rule.
      this.MergeRule = TableMergeRule.KeepLatest;
    }


    /// <summary>
    /// Creates a new instance of the <see cref="Vendor"/> class using the parent 
    ///  and parent property name
    /// </summary> 
    /// <param name="parent">The object that is this entity's parent.</param>
    /// <param name="parentPropertyName">The name of the property that holds this entity.</param>
    public Vendor(ITracksChanges parent, string parentPropertyName) : 
      base(parent, parentPropertyName)
    {
      this.MergeRule = TableMergeRule.KeepLatest;
    }


    /// <summary>
    /// Creates a new instance of the <see cref="Vendor"/> class using the parent, property name and dho
    /// </summary> 
    /// <param name="parent">The object that is this entity's parent.</param>
    /// <param name="parentPropertyName">The name of the property that holds this entity.</param>
    /// <param name="dho">The entity DHO holding the data of this instance</param>
    public Vendor(ITracksChanges parent, string parentPropertyName, VendorDHO dho) : 
      base(parent, parentPropertyName)
    {
      // The supplied DHO is installed before the merge rule is set, so the rule applies to this
      // instance with the given data.
      this.SetDHO(dho);
      this.MergeRule = TableMergeRule.KeepLatest;
    }

    /// <summary>
    /// Creates a new instance of the <see cref="Vendor"/> class.
    /// </summary>
    /// <param name="id">The ID for this entity.</param>
    public Vendor(int id)
    {
      // MyDHO casts the DHO made by CreateDHO. The ID can be written here only because a VendorDHO
      // already exists when this constructor body runs.
      this.MyDHO.ID = id;
      this.MergeRule = TableMergeRule.KeepLatest;
    }
    /// <summary>
    /// The DHO for this instance.
    /// </summary>
    protected VendorDHO MyDHO
    {
      [System.Diagnostics.DebuggerStepThrough()]get
      {
        // This is a direct cast, so an installed DHO that is not a VendorDHO causes an
        // InvalidCastException on any property access.
        return ((VendorDHO)(this.DHO));
      }
    }

    /// <summary>
    /// Returns the KeyInfo for this entity.
    /// </summary>
    public KeyInfo<int> Key
    {
      [System.Diagnostics.DebuggerStepThrough()]get
      {
        return (KeyInfo<int>)this.MyDHO.Key;
      }
    }

    #region Properties

    /// <summary>
    /// An object that manages the data access for the entity.
    /// </summary>
    protected override EntityDLO DLO
    {
      get
      {
        // All instances share the single VendorDLO, so data access does not depend on per-instance
        // state.
        return (VendorDLO.Instance);
      }
    }

    /// <summary>
    /// The name of the vendor.
    /// </summary>
    [ValidateStringLength(MaxLength=Vendor.LENGTH_NAME)]
    public override string Name
    {
      [System.Diagnostics.DebuggerStepThrough()]get
      {
        return base.Name;
      }
      set
      {
        // Stored and tracked by the base ledger. This override exists to attach the Vendor length
        // limit of 52 characters.
        base.Name = value;
      }
    }

    /// <summary>
    /// The name of the contact person from the vendor.
    /// </summary>
    [ValidateStringLength(MaxLength=Vendor.LENGTH_CONTACT)]
    public override string Contact
    {
      [System.Diagnostics.DebuggerStepThrough()]get
      {
        return base.Contact;
      }
      set
      {
        base.Contact = value;
      }
    }

    /// <summary>
    /// Address line 1 for the vendor.
    /// </summary>
    [ValidateStringLength(MaxLength=Vendor.LENGTH_STREET1)]
    public override string Street1
    {
      [System.Diagnostics.DebuggerStepThrough()]get
      {
        return base.Street1;
      }
      set
      {
        base.Street1 = value;
      }
    }

    /// <summary>
    /// Address line 2 for the vendor.
    /// </summary>
    [ValidateStringLength(MaxLength=Vendor.LENGTH_STREET2)]
    public override string Street2
    {
      [System.Diagnostics.DebuggerStepThrough()]get
      {
        return base.Street2;
      }
      set
      {
        base.Street2 = value;
      }
    }

    /// <summary>
    /// The City for the Vendor.
    /// </summary>
    [ValidateStringLength(MaxLength=Vendor.LENGTH_CITY)]
    public override string City
    {
      [System.Diagnostics.DebuggerStepThrough()]get
      {
        return base.City;
      }
      set
      {
        base.City = value;
      }
    }

    /// <summary>
    /// The Province or State for the Vendor.
    /// </summary>
    [ValidateStringLength(MaxLength=Vendor.LENGTH_PROV_STATE)]
    public override string ProvState
    {
      [System.Diagnostics.DebuggerStepThrough()]get
      {
        return base.ProvState;
      }
      set
      {
        base.ProvState = value;
      }
    }

    /// <summary>
    /// The country code or name for the vendor.
    /// </summary>
    [ValidateStringLength(MaxLength=Vendor.LENGTH_COUNTRY)]
    public override string Country
    {
      [System.Diagnostics.DebuggerStepThrough()]get
      {
        return base.Country;
      }
      set
      {
        base.Country = value;
      }
    }

    /// <summary>
    /// The Postal or ZIP code for the Vendor.
    /// </summary>
    [ValidateStringLength(MaxLength=Vendor.LENGTH_POSTAL_ZIP)]
    public override string PostalZip
    {
      [System.Diagnostics.DebuggerStepThrough()]get
      {
        return base.PostalZip;
      }
      set
      {
        base.PostalZip = value;
      }
    }

    /// <summary>
    /// The first phone number for the Vendor.
    /// </summary>
    [ValidateStringLength(MaxLength=Vendor.LENGTH_PHONE1)]
    public override string Phone1
    {
      [System.Diagnostics.DebuggerStepThrough()]get
      {
        return base.Phone1;
      }
      set
      {
        base.Phone1 = value;
      }
    }

    /// <summary>
    /// The second phone number for the Vendor.
    /// </summary>
    [ValidateStringLength(MaxLength=Vendor.LENGTH_PHONE2)]
    public override string Phone2
    {
      [System.Diagnostics.DebuggerStepThrough()]get
      {
        return base.Phone2;
      }
      set
      {
        base.Phone2 = value;
      }
    }

    /// <summary>
    /// The fax number for the Vendor.
    /// </summary>
    [ValidateStringLength(MaxLength=Vendor.LENGTH_FAX)]
    public override string Fax
    {
      [System.Diagnostics.DebuggerStepThrough()]get
      {
        return base.Fax;
      }
      set
      {
        base.Fax = value;
      }
    }

    /// <summary>
    /// For all but Quebec, this is the vendor’s business registration or licence number. For Quebec this is the vendor’s PST.
    /// </summary>
    [ValidateStringLength(MaxLength=Vendor.LENGTH_TAX_ID)]
    public virtual string TaxId
    {
      // TaxId lives in the VendorDHO, unlike the address fields kept by the base ledger, so it is
      // read from MyDHO directly.
      [System.Diagnostics.DebuggerStepThrough()]get
      {
        return this.MyDHO.TaxId;
      }
      set
      {
        // When the value is unchanged, nothing happens. No change notification is raised and the
        // property is not marked as edited, which the merge relies on when it re-assigns equal
        // values.
        if (TaxId != value)
        {
          // The old and new values are passed before the DHO is written, so change tracking can
          // record the original.
          this.PrePropertySet("TaxId", this.TaxId, value);
          try
          {
            this.MyDHO.TaxId = value;
          }
          finally
          {
            this.PostPropertySet("TaxId", value);
          }
        }
      }

    }

    /// <summary>
    /// YTD adjustments in LCY for purchases and payments (for previous year).
    /// </summary>
    public virtual double LCYrAdjPy
    {
      [System.Diagnostics.DebuggerStepThrough()]get
      {
        return this.MyDHO.LCYrAdjPy;
      }
      set
      {
        // Doubles are compared with !=, so only an exact difference counts as a change. Assigning
        // NaN when the stored value is NaN still raises notifications, because NaN != NaN is true.
        if (LCYrAdjPy != value)
        {
          this.PrePropertySet("LCYrAdjPy", this.LCYrAdjPy, value);
          try
          {
            this.MyDHO.LCYrAdjPy = value;
          }
          finally
          {
            this.PostPropertySet("LCYrAdjPy", value);
          }
        }
      }

    }

    /// <summary>
    /// YTD adjustments in CCY for purchases and payments (for previous year).
    /// </summary>
    public virtual double CCYrAdjPy
    {
      [System.Diagnostics.DebuggerStepThrough()]get
      {
        return this.MyDHO.CCYrAdjPy;
      }
      set
      {
        if (CCYrAdjPy != value)
        {
          this.PrePropertySet("CCYrAdjPy", this.CCYrAdjPy, value);
          try
          {
            this.MyDHO.CCYrAdjPy = value;
          }
          finally
          {
            this.PostPropertySet("CCYrAdjPy", value);
          }
        }
      }

    }

    /// <summary>
    /// YTD settlements in LCY made only with one-to-one deductions in Purchases and Payments Journals. Includes balances written off.
    /// </summary>
    public virtual double LCYrClrPy
    {
      [System.Diagnostics.DebuggerStepThrough()]get
      {
        return this.MyDHO.LCYrClrPy;
      }
      set
      {
        if (LCYrClrPy != value)
        {
          this.PrePropertySet("LCYrClrPy", this.LCYrClrPy, value);
          try
          {
            this.MyDHO.LCYrClrPy = value;
          }
          finally
          {
            this.PostPropertySet("LCYrClrPy", value);
          }
        }
      }

    }

    /// <summary>
    /// YTD settlements in CCY made only with one-to-one deductions in Purchases and Payments journals. Includes balances written off.
    /// </summary>
    public virtual double CCYrClrPy
    {
      [System.Diagnostics.DebuggerStepThrough()]get
      {
        return this.MyDHO.CCYrClrPy;
      }
      set
      {
        if (CCYrClrPy != value)
        {
          this.PrePropertySet("CCYrClrPy", this.CCYrClrPy, value);
          try
          {
            this.MyDHO.CCYrClrPy = value;
          }
          finally
          {
            this.PostPropertySet("CCYrClrPy", value);
          }
        }
      }

    }

    /// <summary>
    /// Indicates the pretax status of a discount. Only applies when tax code rate has a 100% factor calculation.
    /// </summary>
    public virtual Boolean DiscBfrTx
    {
      [System.Diagnostics.DebuggerStepThrough()]get
      {
        return this.MyDHO.DiscBfrTx;
      }
      set
      {
        if (DiscBfrTx != value)
        {
          this.PrePropertySet("DiscBfrTx", this.DiscBfrTx, value);
          try
          {
            this.MyDHO.DiscBfrTx = value;
          }
          finally
          {
            this.PostPropertySet("DiscBfrTx", value);
          }
        }
      }

    }

    /// <summary>
    /// Vendor is a supplier for the purposes of 1099 reporting.
    /// </summary>
    public virtual Boolean Misc1099
    {
      [System.Diagnostics.DebuggerStepThrough()]get
      {
        return this.MyDHO.Misc1099;
      }
      set
      {
        // Bool properties follow the same pattern: only a real change raises the pre-set and
        // post-set notifications.
        if (Misc1099 != value)
        {
          this.PrePropertySet("Misc1099", this.Misc1099, value);
          try
          {
            this.MyDHO.Misc1099 = value;
          }
          finally
          {
            this.PostPropertySet("Misc1099", value);
          }
        }
      }

    }

    /// <summary>
    /// For Misc vendors, this is the 1099 tax box # to use.
    /// </summary>
    public virtual Int16 Misc1099B
    {
      [System.Diagnostics.DebuggerStepThrough()]get
      {
        return this.MyDHO.Misc1099B;
      }
      set
      {
        // Int16 holds the box number. Merge compares it with object.Equals, so a boxed Int16 never
        // equals a boxed int of the same value, and both sides must stay Int16.
        if (Misc1099B != value)
        {
          this.PrePropertySet("Misc1099B", this.Misc1099B, value);
          try
          {
            this.MyDHO.Misc1099B = value;
          }
          finally
          {
            this.PostPropertySet("Misc1099B", value);
          }
        }
      }

    }

    /// <summary>
    /// YTD purchases amount in LCY for home currency.
    /// </summary>
    public virtual double LCYrAPyHm
    {
      [System.Diagnostics.DebuggerStepThrough()]get
      {
        return this.MyDHO.LCYrAPyHm;
      }
      set
      {
        if (LCYrAPyHm != value)
        {
          this.PrePropertySet("LCYrAPyHm", this.LCYrAPyHm, value);
          try
          {
            this.MyDHO.LCYrAPyHm = value;
          }
          finally
          {
            this.PostPropertySet("LCYrAPyHm", value);
          }
        }
      }

    }

    /// <summary>
    /// YTD purchases amount in CCY for home currency.
    /// </summary>
    public virtual double CCYrAPyHm
    {
      [System.Diagnostics.DebuggerStepThrough()]get
      {
        return this.MyDHO.CCYrAPyHm;
      }
      set
      {
        if (CCYrAPyHm != value)
        {
          this.PrePropertySet("CCYrAPyHm", this.CCYrAPyHm, value);
          try
          {
            this.MyDHO.CCYrAPyHm = value;
          }
          finally
          {
            this.PostPropertySet("CCYrAPyHm", value);
          }
        }
      }

    }

    /// <summary>
    /// YTD payments amount in LCY for home currency.
    /// </summary>
    public virtual double LCYrCPyHm
    {
      [System.Diagnostics.DebuggerStepThrough()]get
      {
        return this.MyDHO.LCYrCPyHm;
      }
      set
      {
        if (LCYrCPyHm != value)
        {
          this.PrePropertySet("LCYrCPyHm", this.LCYrCPyHm, value);
          try
          {
            this.MyDHO.LCYrCPyHm = value;
          }
          finally
          {
            this.PostPropertySet("LCYrCPyHm", value);
          }
        }
      }

    }

    /// <summary>
    /// YTD payments amount in CCY for home currency.
    /// </summary>
    public virtual double CCYrCPyHm
    {
      [System.Diagnostics.DebuggerStepThrough()]get
      {
        return this.MyDHO.CCYrCPyHm;
      }
      set
      {
        if (CCYrCPyHm != value)
        {
          this.PrePropertySet("CCYrCPyHm", this.CCYrCPyHm, value);
          try
          {
            this.MyDHO.CCYrCPyHm = value;
          }
          finally
          {
            this.PostPropertySet("CCYrCPyHm", value);
          }
        }
      }

    }

    /// <summary>
    /// Email address for the Vendor.
    /// </summary>
    [ValidateStringLength(MaxLength=Vendor.LENGTH_EMAIL)]
    public override string Email
    {
      [System.Diagnostics.DebuggerStepThrough()]get
      {
        return base.Email;
      }
      set
      {
        base.Email = value;
      }
    }

    /// <summary>
    /// Web site for the Vendor.
    /// </summary>
    [ValidateStringLength(MaxLength=Vendor.LENGTH_WEB_SITE)]
    public override string WebSite
    {
      [System.Diagnostics.DebuggerStepThrough()]get
      {
        return base.WebSite;
      }
      set
      {
        base.WebSite = value;
      }
    }

    /// <summary>
    /// Indicates whether or not the Vendor is charged custom duties.
    /// <br/>
    /// This property is represented by the ChrgeDuty database field.
    /// </summary>
    public virtual Boolean ChrgeDuty
    {
      [System.Diagnostics.DebuggerStepThrough()]get
      {
        return this.MyDHO.ChrgeDuty;
      }
      set
      {
        if (ChrgeDuty != value)
        {
          this.PrePropertySet("ChrgeDuty", this.ChrgeDuty, value);
          try
          {
            this.MyDHO.ChrgeDuty = value;
          }
          finally
          {
            this.PostPropertySet("ChrgeDuty", value);
          }
        }
      }

    }

    /// <summary>
    /// True if the PE is an authority to pay (for EFTs).
    /// </summary>
    public virtual bool PayAuth
    {
      [System.Diagnostics.DebuggerStepThrough()]get
      {
        return this.MyDHO.PayAuth;
      }
      set
      {
        if (PayAuth != value)
        {
          this.PrePropertySet("PayAuth", this.PayAuth, value);
          try
          {
            this.MyDHO.PayAuth = value;
          }
          finally
          {
            this.PostPropertySet("PayAuth", value);
          }
        }
      }

    }

    #endregion Properties

    /// <summary>
    /// Locks the next available PE ID in the database for updates.
    /// </summary>
    /// <returns>PE ID</returns>
    public override int LockNextPID()
    {
      // Locks the next ID inside the global operation, so two callers sharing that operation do
      // not get the same ID. GetNextPID below only reads the next ID and takes no lock.
      return VendorDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
    }

    /// <summary>
    /// Gets the next available PE ID in the database.
    /// </summary>
    /// <returns>PE ID</returns>
    public override int GetNextPID()
    {
      // Reads the next ID without locking. Another caller can take the same value before this one
      // saves.
      return VendorDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
    }

    /// <summary>
    /// Returns flag to determine if the Inactive status has changed
    /// </summary>
    /// <returns>Boolean</returns>
    public override bool IsStatusChanged()
    {
      // The question goes to the data layer through the global operation; no field of this
      // instance is passed in.
      return VendorDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
    }

    /// <summary>
    /// Create a new instance of the Vendor entity
    /// </summary>
    /// <returns>SimplyEntity</returns>
    public override SimplyEntity CreateInstance()
    {
      // Returns a plain Vendor built with the default constructor: no parent, no ID, and the
      // KeepLatest merge rule.
      return new Vendor();
    }

    protected override EntityDHO CreateDHO()
    {
      // Supplies the VendorDHO that MyDHO casts to. Returning any other DHO type breaks every
      // property on this class.
      return new VendorDHO();
    }

    #region Loading

    /// <summary>
    /// Load the business object using the current primary key data.
    /// </summary>
    /// <returns><see langword="true"/> if the business object could be loaded; otherwise <see langword="false"/>.</returns>
    public override bool Load()
    {
      // Loads by whatever ID is currently in the DHO. If the ID is 0, as after
      // ResetAsAddedInternal, this is a load of ID 0.
      bool loadResult = this.Load(this.MyDHO.ID);
      if (loadResult == true)
      {
        // The empty property name and null value are passed after a successful load only. A failed
        // load leaves the instance without this notification.
        this.PostPropertySet("", null);
      }
      return loadResult;
    }

    /// <summary>
    /// Load the business object using the given ID.
    /// </summary>
    /// <param name="id">The ID.</param>
    /// <returns><see langword="true"/> if the business object could be loaded; otherwise <see langword="false"/>.</returns>
    public bool LoadWithChildren(int id)
    {
      // Loads the vendor together with its child records through the base method, using the ID as
      // an integer key.
      return base.LoadWithChildren(new KeyInfo<int>(id));
    }

    #endregion Loading

    #region Accessors

    #endregion Accessors

    /// <summary>
    /// Rejects changes made to the object since it was last saved.
    /// </summary>
    public override void RejectChanges()
    {
      // Only the base behaviour applies; no Vendor field needs extra handling when changes are
      // undone.
      base.RejectChanges();
    }

    /// <summary>
    /// Resets the object to default values for adding.
    /// </summary>
    protected override void ResetAsAddedInternal()
    {
      // The base reset runs first, and the ID and name are cleared afterwards so the base cannot
      // overwrite them. The copy then reads as a new vendor with ID 0 and an empty name.
      base.ResetAsAddedInternal();

      // ID and Name are written on the DHO directly, not through the setters, so no change
      // notifications are raised for this reset.
      this.MyDHO.ID = 0;
      this.MyDHO.Name = string.Empty;
    }

    /// <summary>
    /// Merges the POD with another POD.
    /// </summary>
    /// <param name="fromDisk">The POD to merge with.</param>
    /// <param name="throwIfMergeRequired">If <see langword="true"/> an exception will be thown if merge conflicts are 
    /// detected; otherwise both values will be merged.</param>
    public override void Merge(object fromDisk, bool throwIfMergeRequired)
    {
      // Merges the record read from the database into this instance, field by field. For each
      // field the base value is the recorded original when one exists, otherwise the current
      // value. If the database value equals the base, the field is left alone. If it differs and
      // the field has a recorded original whose current value also differs from the database, both
      // sides changed it and a MergePropertyException is thrown. Otherwise the database value is
      // copied in. For example, with an original of 100, a local value of 120 and a database value
      // of 150, the call throws. With no recorded original and a local value of 100 against 150,
      // the local value becomes 150.
      Vendor vendorFromDisk = fromDisk as Vendor;
      Object item, fieldValue;
      bool hasOriginal;

      // A null argument or one that is not a Vendor cannot be merged, so the call throws before
      // any field is touched and this instance stays unchanged.
      if (vendorFromDisk == null)
      {
        throw new MergePropertyException("Vendor", "none", this, null);
      }

      // The ID is merged first, under the same rule as every other field. A conflicting ID stops
      // the merge before any other field is copied.
      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.ID, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.ID;
      if (!object.Equals(item, vendorFromDisk.ID))
      {
        // The exception is only thrown when a recorded original exists and the current value also
        // differs from the database. If the local value already equals the database value, the
        // else branch assigns that same value again. The setter's equality check then turns that
        // assignment into a no-op, with no change notification.
        if (hasOriginal && !object.Equals(this.ID, vendorFromDisk.ID))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.ID, this.ID, vendorFromDisk.ID);
        }
        else
        {
          // Copying goes through the public setters, so each field taken from the database raises
          // the same PrePropertySet and PostPropertySet calls as a user edit.
          this.ID = vendorFromDisk.ID;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.NAME, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.Name;
      if (!object.Equals(item, vendorFromDisk.Name))
      {
        if (hasOriginal && !object.Equals(this.Name, vendorFromDisk.Name))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.NAME, this.Name, vendorFromDisk.Name);
        }
        else
        {
          this.Name = vendorFromDisk.Name;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.CONTACT, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.Contact;
      if (!object.Equals(item, vendorFromDisk.Contact))
      {
        if (hasOriginal && !object.Equals(this.Contact, vendorFromDisk.Contact))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.CONTACT, this.Contact, vendorFromDisk.Contact);
        }
        else
        {
          this.Contact = vendorFromDisk.Contact;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.STREET1, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.Street1;
      if (!object.Equals(item, vendorFromDisk.Street1))
      {
        if (hasOriginal && !object.Equals(this.Street1, vendorFromDisk.Street1))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.STREET1, this.Street1, vendorFromDisk.Street1);
        }
        else
        {
          this.Street1 = vendorFromDisk.Street1;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.STREET2, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.Street2;
      if (!object.Equals(item, vendorFromDisk.Street2))
      {
        if (hasOriginal && !object.Equals(this.Street2, vendorFromDisk.Street2))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.STREET2, this.Street2, vendorFromDisk.Street2);
        }
        else
        {
          this.Street2 = vendorFromDisk.Street2;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.CITY, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.City;
      if (!object.Equals(item, vendorFromDisk.City))
      {
        if (hasOriginal && !object.Equals(this.City, vendorFromDisk.City))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.CITY, this.City, vendorFromDisk.City);
        }
        else
        {
          this.City = vendorFromDisk.City;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.PROV_STATE, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.ProvState;
      if (!object.Equals(item, vendorFromDisk.ProvState))
      {
        if (hasOriginal && !object.Equals(this.ProvState, vendorFromDisk.ProvState))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.PROV_STATE, this.ProvState, vendorFromDisk.ProvState);
        }
        else
        {
          this.ProvState = vendorFromDisk.ProvState;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.COUNTRY, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.Country;
      if (!object.Equals(item, vendorFromDisk.Country))
      {
        if (hasOriginal && !object.Equals(this.Country, vendorFromDisk.Country))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.COUNTRY, this.Country, vendorFromDisk.Country);
        }
        else
        {
          this.Country = vendorFromDisk.Country;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.POSTAL_ZIP, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.PostalZip;
      if (!object.Equals(item, vendorFromDisk.PostalZip))
      {
        if (hasOriginal && !object.Equals(this.PostalZip, vendorFromDisk.PostalZip))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.POSTAL_ZIP, this.PostalZip, vendorFromDisk.PostalZip);
        }
        else
        {
          this.PostalZip = vendorFromDisk.PostalZip;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.PHONE1, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.Phone1;
      if (!object.Equals(item, vendorFromDisk.Phone1))
      {
        if (hasOriginal && !object.Equals(this.Phone1, vendorFromDisk.Phone1))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.PHONE1, this.Phone1, vendorFromDisk.Phone1);
        }
        else
        {
          this.Phone1 = vendorFromDisk.Phone1;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.PHONE2, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.Phone2;
      if (!object.Equals(item, vendorFromDisk.Phone2))
      {
        if (hasOriginal && !object.Equals(this.Phone2, vendorFromDisk.Phone2))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.PHONE2, this.Phone2, vendorFromDisk.Phone2);
        }
        else
        {
          this.Phone2 = vendorFromDisk.Phone2;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.FAX, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.Fax;
      if (!object.Equals(item, vendorFromDisk.Fax))
      {
        if (hasOriginal && !object.Equals(this.Fax, vendorFromDisk.Fax))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.FAX, this.Fax, vendorFromDisk.Fax);
        }
        else
        {
          this.Fax = vendorFromDisk.Fax;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.TAX_ID, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.TaxId;
      if (!object.Equals(item, vendorFromDisk.TaxId))
      {
        if (hasOriginal && !object.Equals(this.TaxId, vendorFromDisk.TaxId))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.TAX_ID, this.TaxId, vendorFromDisk.TaxId);
        }
        else
        {
          this.TaxId = vendorFromDisk.TaxId;
        }
      }

      // AmountYtd, LastYrAmt and the other totals are doubles. object.Equals compares the boxed
      // values exactly, so any difference at all, however tiny, counts as a change.
      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.AMOUNT_YTD, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.AmountYtd;
      if (!object.Equals(item, vendorFromDisk.AmountYtd))
      {
        if (hasOriginal && !object.Equals(this.AmountYtd, vendorFromDisk.AmountYtd))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.AMOUNT_YTD, this.AmountYtd, vendorFromDisk.AmountYtd);
        }
        else
        {
          this.AmountYtd = vendorFromDisk.AmountYtd;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.LAST_YR_AMT, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.LastYrAmt;
      if (!object.Equals(item, vendorFromDisk.LastYrAmt))
      {
        if (hasOriginal && !object.Equals(this.LastYrAmt, vendorFromDisk.LastYrAmt))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.LAST_YR_AMT, this.LastYrAmt, vendorFromDisk.LastYrAmt);
        }
        else
        {
          this.LastYrAmt = vendorFromDisk.LastYrAmt;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.LCYR_ADJ_PY, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.LCYrAdjPy;
      if (!object.Equals(item, vendorFromDisk.LCYrAdjPy))
      {
        if (hasOriginal && !object.Equals(this.LCYrAdjPy, vendorFromDisk.LCYrAdjPy))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.LCYR_ADJ_PY, this.LCYrAdjPy, vendorFromDisk.LCYrAdjPy);
        }
        else
        {
          this.LCYrAdjPy = vendorFromDisk.LCYrAdjPy;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.CCYR_ADJ_PY, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.CCYrAdjPy;
      if (!object.Equals(item, vendorFromDisk.CCYrAdjPy))
      {
        if (hasOriginal && !object.Equals(this.CCYrAdjPy, vendorFromDisk.CCYrAdjPy))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.CCYR_ADJ_PY, this.CCYrAdjPy, vendorFromDisk.CCYrAdjPy);
        }
        else
        {
          this.CCYrAdjPy = vendorFromDisk.CCYrAdjPy;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.LCYR_CLR_PY, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.LCYrClrPy;
      if (!object.Equals(item, vendorFromDisk.LCYrClrPy))
      {
        if (hasOriginal && !object.Equals(this.LCYrClrPy, vendorFromDisk.LCYrClrPy))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.LCYR_CLR_PY, this.LCYrClrPy, vendorFromDisk.LCYrClrPy);
        }
        else
        {
          this.LCYrClrPy = vendorFromDisk.LCYrClrPy;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.CCYR_CLR_PY, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.CCYrClrPy;
      if (!object.Equals(item, vendorFromDisk.CCYrClrPy))
      {
        if (hasOriginal && !object.Equals(this.CCYrClrPy, vendorFromDisk.CCYrClrPy))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.CCYR_CLR_PY, this.CCYrClrPy, vendorFromDisk.CCYrClrPy);
        }
        else
        {
          this.CCYrClrPy = vendorFromDisk.CCYrClrPy;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.DISC_PERCENT, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.DiscPercent;
      if (!object.Equals(item, vendorFromDisk.DiscPercent))
      {
        if (hasOriginal && !object.Equals(this.DiscPercent, vendorFromDisk.DiscPercent))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.DISC_PERCENT, this.DiscPercent, vendorFromDisk.DiscPercent);
        }
        else
        {
          this.DiscPercent = vendorFromDisk.DiscPercent;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.DISCOUNT_DAY, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.DiscountDay;
      if (!object.Equals(item, vendorFromDisk.DiscountDay))
      {
        if (hasOriginal && !object.Equals(this.DiscountDay, vendorFromDisk.DiscountDay))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.DISCOUNT_DAY, this.DiscountDay, vendorFromDisk.DiscountDay);
        }
        else
        {
          this.DiscountDay = vendorFromDisk.DiscountDay;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.NET_DAY, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.NetDay;
      if (!object.Equals(item, vendorFromDisk.NetDay))
      {
        if (hasOriginal && !object.Equals(this.NetDay, vendorFromDisk.NetDay))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.NET_DAY, this.NetDay, vendorFromDisk.NetDay);
        }
        else
        {
          this.NetDay = vendorFromDisk.NetDay;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.STATEMENT, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.Statement;
      if (!object.Equals(item, vendorFromDisk.Statement))
      {
        if (hasOriginal && !object.Equals(this.Statement, vendorFromDisk.Statement))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.STATEMENT, this.Statement, vendorFromDisk.Statement);
        }
        else
        {
          this.Statement = vendorFromDisk.Statement;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.CONTACT_ON_CHECK, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.ContactOnCheck;
      if (!object.Equals(item, vendorFromDisk.ContactOnCheck))
      {
        if (hasOriginal && !object.Equals(this.ContactOnCheck, vendorFromDisk.ContactOnCheck))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.CONTACT_ON_CHECK, this.ContactOnCheck, vendorFromDisk.ContactOnCheck);
        }
        else
        {
          this.ContactOnCheck = vendorFromDisk.ContactOnCheck;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.DISC_BFR_TX, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.DiscBfrTx;
      if (!object.Equals(item, vendorFromDisk.DiscBfrTx))
      {
        if (hasOriginal && !object.Equals(this.DiscBfrTx, vendorFromDisk.DiscBfrTx))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.DISC_BFR_TX, this.DiscBfrTx, vendorFromDisk.DiscBfrTx);
        }
        else
        {
          this.DiscBfrTx = vendorFromDisk.DiscBfrTx;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.MISC1099, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.Misc1099;
      if (!object.Equals(item, vendorFromDisk.Misc1099))
      {
        if (hasOriginal && !object.Equals(this.Misc1099, vendorFromDisk.Misc1099))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.MISC1099, this.Misc1099, vendorFromDisk.Misc1099);
        }
        else
        {
          this.Misc1099 = vendorFromDisk.Misc1099;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.MISC1099_B, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.Misc1099B;
      if (!object.Equals(item, vendorFromDisk.Misc1099B))
      {
        if (hasOriginal && !object.Equals(this.Misc1099B, vendorFromDisk.Misc1099B))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.MISC1099_B, this.Misc1099B, vendorFromDisk.Misc1099B);
        }
        else
        {
          this.Misc1099B = vendorFromDisk.Misc1099B;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.AMOUNT_YTD_HOME, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.AmountYtdHome;
      if (!object.Equals(item, vendorFromDisk.AmountYtdHome))
      {
        if (hasOriginal && !object.Equals(this.AmountYtdHome, vendorFromDisk.AmountYtdHome))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.AMOUNT_YTD_HOME, this.AmountYtdHome, vendorFromDisk.AmountYtdHome);
        }
        else
        {
          this.AmountYtdHome = vendorFromDisk.AmountYtdHome;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.AMOUNT_LY_HOME, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.AmountLYHome;
      if (!object.Equals(item, vendorFromDisk.AmountLYHome))
      {
        if (hasOriginal && !object.Equals(this.AmountLYHome, vendorFromDisk.AmountLYHome))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.AMOUNT_LY_HOME, this.AmountLYHome, vendorFromDisk.AmountLYHome);
        }
        else
        {
          this.AmountLYHome = vendorFromDisk.AmountLYHome;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.LCYR_A_PY_HM, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.LCYrAPyHm;
      if (!object.Equals(item, vendorFromDisk.LCYrAPyHm))
      {
        if (hasOriginal && !object.Equals(this.LCYrAPyHm, vendorFromDisk.LCYrAPyHm))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.LCYR_A_PY_HM, this.LCYrAPyHm, vendorFromDisk.LCYrAPyHm);
        }
        else
        {
          this.LCYrAPyHm = vendorFromDisk.LCYrAPyHm;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.CCYR_A_PY_HM, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.CCYrAPyHm;
      if (!object.Equals(item, vendorFromDisk.CCYrAPyHm))
      {
        if (hasOriginal && !object.Equals(this.CCYrAPyHm, vendorFromDisk.CCYrAPyHm))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.CCYR_A_PY_HM, this.CCYrAPyHm, vendorFromDisk.CCYrAPyHm);
        }
        else
        {
          this.CCYrAPyHm = vendorFromDisk.CCYrAPyHm;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.LCYR_C_PY_HM, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.LCYrCPyHm;
      if (!object.Equals(item, vendorFromDisk.LCYrCPyHm))
      {
        if (hasOriginal && !object.Equals(this.LCYrCPyHm, vendorFromDisk.LCYrCPyHm))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.LCYR_C_PY_HM, this.LCYrCPyHm, vendorFromDisk.LCYrCPyHm);
        }
        else
        {
          this.LCYrCPyHm = vendorFromDisk.LCYrCPyHm;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.CCYR_C_PY_HM, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.CCYrCPyHm;
      if (!object.Equals(item, vendorFromDisk.CCYrCPyHm))
      {
        if (hasOriginal && !object.Equals(this.CCYrCPyHm, vendorFromDisk.CCYrCPyHm))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.CCYR_C_PY_HM, this.CCYrCPyHm, vendorFromDisk.CCYrCPyHm);
        }
        else
        {
          this.CCYrCPyHm = vendorFromDisk.CCYrCPyHm;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.USED, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.Used;
      if (!object.Equals(item, vendorFromDisk.Used))
      {
        if (hasOriginal && !object.Equals(this.Used, vendorFromDisk.Used))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.USED, this.Used, vendorFromDisk.Used);
        }
        else
        {
          this.Used = vendorFromDisk.Used;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.CURRENCY_ID, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.CurrencyID;
      if (!object.Equals(item, vendorFromDisk.CurrencyID))
      {
        if (hasOriginal && !object.Equals(this.CurrencyID, vendorFromDisk.CurrencyID))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.CURRENCY_ID, this.CurrencyID, vendorFromDisk.CurrencyID);
        }
        else
        {
          this.CurrencyID = vendorFromDisk.CurrencyID;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.EMAIL_FORMS, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.EmailForms;
      if (!object.Equals(item, vendorFromDisk.EmailForms))
      {
        if (hasOriginal && !object.Equals(this.EmailForms, vendorFromDisk.EmailForms))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.EMAIL_FORMS, this.EmailForms, vendorFromDisk.EmailForms);
        }
        else
        {
          this.EmailForms = vendorFromDisk.EmailForms;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.EMAIL_CONFIRM, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.EmailConfirm;
      if (!object.Equals(item, vendorFromDisk.EmailConfirm))
      {
        if (hasOriginal && !object.Equals(this.EmailConfirm, vendorFromDisk.EmailConfirm))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.EMAIL_CONFIRM, this.EmailConfirm, vendorFromDisk.EmailConfirm);
        }
        else
        {
          this.EmailConfirm = vendorFromDisk.EmailConfirm;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.USE_SIMPLY, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.UseSimply;
      if (!object.Equals(item, vendorFromDisk.UseSimply))
      {
        if (hasOriginal && !object.Equals(this.UseSimply, vendorFromDisk.UseSimply))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.USE_SIMPLY, this.UseSimply, vendorFromDisk.UseSimply);
        }
        else
        {
          this.UseSimply = vendorFromDisk.UseSimply;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.USE_MY_ITEM_NUMBER, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.UseMyItemNumber;
      if (!object.Equals(item, vendorFromDisk.UseMyItemNumber))
      {
        if (hasOriginal && !object.Equals(this.UseMyItemNumber, vendorFromDisk.UseMyItemNumber))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.USE_MY_ITEM_NUMBER, this.UseMyItemNumber, vendorFromDisk.UseMyItemNumber);
        }
        else
        {
          this.UseMyItemNumber = vendorFromDisk.UseMyItemNumber;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.MEMO_IN_TO_DO, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.MemoInToDo;
      if (!object.Equals(item, vendorFromDisk.MemoInToDo))
      {
        if (hasOriginal && !object.Equals(this.MemoInToDo, vendorFromDisk.MemoInToDo))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.MEMO_IN_TO_DO, this.MemoInToDo, vendorFromDisk.MemoInToDo);
        }
        else
        {
          this.MemoInToDo = vendorFromDisk.MemoInToDo;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.EMAIL, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.Email;
      if (!object.Equals(item, vendorFromDisk.Email))
      {
        if (hasOriginal && !object.Equals(this.Email, vendorFromDisk.Email))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.EMAIL, this.Email, vendorFromDisk.Email);
        }
        else
        {
          this.Email = vendorFromDisk.Email;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.WEB_SITE, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.WebSite;
      if (!object.Equals(item, vendorFromDisk.WebSite))
      {
        if (hasOriginal && !object.Equals(this.WebSite, vendorFromDisk.WebSite))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.WEB_SITE, this.WebSite, vendorFromDisk.WebSite);
        }
        else
        {
          this.WebSite = vendorFromDisk.WebSite;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.INACTIVE, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.Inactive;
      if (!object.Equals(item, vendorFromDisk.Inactive))
      {
        if (hasOriginal && !object.Equals(this.Inactive, vendorFromDisk.Inactive))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.INACTIVE, this.Inactive, vendorFromDisk.Inactive);
        }
        else
        {
          this.Inactive = vendorFromDisk.Inactive;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.CHRGE_DUTY, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.ChrgeDuty;
      if (!object.Equals(item, vendorFromDisk.ChrgeDuty))
      {
        if (hasOriginal && !object.Equals(this.ChrgeDuty, vendorFromDisk.ChrgeDuty))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.CHRGE_DUTY, this.ChrgeDuty, vendorFromDisk.ChrgeDuty);
        }
        else
        {
          this.ChrgeDuty = vendorFromDisk.ChrgeDuty;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.TAX_CODE_ID, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.TaxCodeID;
      if (!object.Equals(item, vendorFromDisk.TaxCodeID))
      {
        if (hasOriginal && !object.Equals(this.TaxCodeID, vendorFromDisk.TaxCodeID))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.TAX_CODE_ID, this.TaxCodeID, vendorFromDisk.TaxCodeID);
        }
        else
        {
          this.TaxCodeID = vendorFromDisk.TaxCodeID;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.DEFAULT_ACCT_NUM, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.DefaultAcctNum;
      if (!object.Equals(item, vendorFromDisk.DefaultAcctNum))
      {
        if (hasOriginal && !object.Equals(this.DefaultAcctNum, vendorFromDisk.DefaultAcctNum))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.DEFAULT_ACCT_NUM, this.DefaultAcctNum, vendorFromDisk.DefaultAcctNum);
        }
        else
        {
          this.DefaultAcctNum = vendorFromDisk.DefaultAcctNum;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.DEFAULT_ACCT_DEPT_ID, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.DefaultAcctDeptID;
      if (!object.Equals(item, vendorFromDisk.DefaultAcctDeptID))
      {
        if (hasOriginal && !object.Equals(this.DefaultAcctDeptID, vendorFromDisk.DefaultAcctDeptID))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.DEFAULT_ACCT_DEPT_ID, this.DefaultAcctDeptID, vendorFromDisk.DefaultAcctDeptID);
        }
        else
        {
          this.DefaultAcctDeptID = vendorFromDisk.DefaultAcctDeptID;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.DEFAULT_DEPT_ID, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.DefaultDeptID;
      if (!object.Equals(item, vendorFromDisk.DefaultDeptID))
      {
        if (hasOriginal && !object.Equals(this.DefaultDeptID, vendorFromDisk.DefaultDeptID))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.DEFAULT_DEPT_ID, this.DefaultDeptID, vendorFromDisk.DefaultDeptID);
        }
        else
        {
          this.DefaultDeptID = vendorFromDisk.DefaultDeptID;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.COMP_ID, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.CompID;
      if (!object.Equals(item, vendorFromDisk.CompID))
      {
        if (hasOriginal && !object.Equals(this.CompID, vendorFromDisk.CompID))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.COMP_ID, this.CompID, vendorFromDisk.CompID);
        }
        else
        {
          this.CompID = vendorFromDisk.CompID;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.LANGUAGE_PREF, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.LanguagePref;
      if (!object.Equals(item, vendorFromDisk.LanguagePref))
      {
        if (hasOriginal && !object.Equals(this.LanguagePref, vendorFromDisk.LanguagePref))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.LANGUAGE_PREF, this.LanguagePref, vendorFromDisk.LanguagePref);
        }
        else
        {
          this.LanguagePref = vendorFromDisk.LanguagePref;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.PAY_AUTH, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.PayAuth;
      if (!object.Equals(item, vendorFromDisk.PayAuth))
      {
        if (hasOriginal && !object.Equals(this.PayAuth, vendorFromDisk.PayAuth))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.PAY_AUTH, this.PayAuth, vendorFromDisk.PayAuth);
        }
        else
        {
          this.PayAuth = vendorFromDisk.PayAuth;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.PDA_MOD_VER, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.PDAModVer;
      if (!object.Equals(item, vendorFromDisk.PDAModVer))
      {
        if (hasOriginal && !object.Equals(this.PDAModVer, vendorFromDisk.PDAModVer))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.PDA_MOD_VER, this.PDAModVer, vendorFromDisk.PDAModVer);
        }
        else
        {
          this.PDAModVer = vendorFromDisk.PDAModVer;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.SINCE, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.Since;
      if (!object.Equals(item, vendorFromDisk.Since))
      {
        if (hasOriginal && !object.Equals(this.Since, vendorFromDisk.Since))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.SINCE, this.Since, vendorFromDisk.Since);
        }
        else
        {
          this.Since = vendorFromDisk.Since;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.LAST_INVOICE, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.LastInvoice;
      if (!object.Equals(item, vendorFromDisk.LastInvoice))
      {
        if (hasOriginal && !object.Equals(this.LastInvoice, vendorFromDisk.LastInvoice))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.LAST_INVOICE, this.LastInvoice, vendorFromDisk.LastInvoice);
        }
        else
        {
          this.LastInvoice = vendorFromDisk.LastInvoice;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.SYNC_OUT_LOOK, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.SyncOutLook;
      if (!object.Equals(item, vendorFromDisk.SyncOutLook))
      {
        if (hasOriginal && !object.Equals(this.SyncOutLook, vendorFromDisk.SyncOutLook))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.SYNC_OUT_LOOK, this.SyncOutLook, vendorFromDisk.SyncOutLook);
        }
        else
        {
          this.SyncOutLook = vendorFromDisk.SyncOutLook;
        }
      }

      hasOriginal = GetOriginalFieldValue(DataPropertyKeys.INVT_LOCATION_ID, out fieldValue);
      item = (hasOriginal) ? fieldValue : this.InvtLocationID;
      if (!object.Equals(item, vendorFromDisk.InvtLocationID))
      {
        if (hasOriginal && !object.Equals(this.InvtLocationID, vendorFromDisk.InvtLocationID))
        {
          throw new MergePropertyException("Vendor", DataPropertyKeys.INVT_LOCATION_ID, this.InvtLocationID, vendorFromDisk.InvtLocationID);
        }
        else
        {
          // Because fields are copied one at a time, a conflict thrown part way through leaves the
          // fields above it already updated from the database.
          this.InvtLocationID = vendorFromDisk.InvtLocationID;
        }
      }
      // Fields from the base ledger that need more than this per-field rule are handled last.
      // throwIfMergeRequired reaches only this call; the field comparisons above throw on a
      // conflict whatever its value.
      this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
    }

    /// <summary>
    /// Creates new instance of this business object with the current database values
    /// </summary>
    /// <returns>A new vendor object.</returns>
    protected override Entity NewBasedOnCurrent()
    {
      // The fresh instance is loaded from the database by this entity's key, so it holds the
      // stored values, not the unsaved edits on this instance.
      Vendor vendor = new Vendor();

      // Goes through the private LoadByKey to reach the base Load with a key, which throws when no
      // record has this key.
      vendor.LoadByKey(this.DHO.Key);

      return vendor;
    }


    /// <summary>
    /// Load the business object using the given keyInfo.
    /// </summary>
    /// <param name="keyInfo">The key information.</param>
    private void LoadByKey(KeyInfoBase keyInfo)
    {
      base.Load(keyInfo);
    }

    #region Create/Count/Delete

    /// <summary>
    /// Deletes all Vendor ledgers
    /// </summary>
    /// <returns>The number of records deleted.</returns>
    /// <exception cref="DatabaseException">
    /// Thrown if an error occurs while interacting with the database.
    /// </exception>
    public static int DeleteAll()
    {
      int nRecsDeleted = 0;

      try
      {
        // Removes every vendor row through the global operation. The return value is the row count
        // reported by the data layer.
        nRecsDeleted = VendorDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException exDb)
      {
        // Inside a transaction the database error is rethrown so the code that owns the
        // transaction sees the failure. Outside one it goes to the shared handler. If the handler
        // returns, the method returns 0, as if nothing was deleted.
        if (SimplySystem.Instance.TransactionManager.InTransaction)
        {
          throw;
        }
        else
        {
          DomainExceptionHandler.HandleException(exDb);
        }
      }

      return nRecsDeleted;
    }

    /// <summary>
    /// Counts ALL Vendor ledgers
    /// </summary>
    /// <returns>The number of Vendor ledgers in the database.</returns>
    /// <exception cref="DatabaseException">
    /// Thrown if an error occurs while interacting with the database.
    /// </exception>
    public static long CountAll()
    {
      long nExisting = 0;

      try
      {
        nExisting = VendorDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException exDb)
      {
        // Same transaction rule as DeleteAll. If the handler returns, the count comes back as 0,
        // which a caller cannot tell apart from an empty table.
        if (SimplySystem.Instance.TransactionManager.InTransaction)
        {
          throw;
        }
        else
        {
          DomainExceptionHandler.HandleException(exDb);
        }
      }

      return nExisting;
    }

    /// <summary>
    /// Checks for existance of at least one record of this ledger.
    /// </summary>
    /// <returns>True if there is at least one record of this ledger in the database.</returns>
    /// <exception cref="DatabaseException">
    /// Thrown if an error occurs while interacting with the database.
    /// </exception>
    public static bool DoesAnyExist()
    {
      bool fExbAny = false;

      try
      {
        fExbAny = VendorDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException exDb)
      {
        // If the handler returns, this gives false, the same answer as an empty table.
        if (SimplySystem.Instance.TransactionManager.InTransaction)
        {
          throw;
        }
        else
        {
          DomainExceptionHandler.HandleException(exDb);
        }
      }

      return fExbAny;
    }

    /// <summary>
    /// Deletes the specified ledger Vendor from the Vendor table.
    /// </summary>
    /// <param name="id">The id of the ledger Vendor.</param>
    /// <exception cref="DatabaseException">
    /// Thrown if an error occurs while interacting with the database.
    /// </exception>
    public static void Delete(int id)
    {
      try
      {
        // Deletes by a single integer key. An ID with no row is passed straight to the data layer;
        // no existence check is made here.
        VendorDLO.Instance.DeleteKeys(
          new KeyInfoBase[] { new KeyInfo<int>(id) },
          ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException exDb)
      {
        // Inside a transaction the error propagates. Otherwise it is handled and the method
        // returns normally, so a caller cannot tell whether the row was removed.
        if (SimplySystem.Instance.TransactionManager.InTransaction)
        {
          throw;
        }
        else
        {
          DomainExceptionHandler.HandleException(exDb);
        }
      }
    }

    #endregion

    #region Keyed Loading

    /// <summary>
    /// Loads the specified ledger into this object.
    /// </summary>
    /// <param name="id">The id of the Vendor ledger</param>
    /// <returns>true/false depending on whether the object was successfully loaded.</returns>
    /// <exception cref="DatabaseException">
    /// Thrown if an error occurs while interacting with the database.
    /// </exception>
    public bool Load(int id)
    {
      bool result;

      // TryLoad reports a missing record as false instead of throwing. The notification below runs
      // only when a record was found.
      result = TryLoad(new KeyInfo<int>(id));
      if (result)
      {
        this.PostPropertySet("", null);
      }

      return result;
    }

    /// <summary>
    /// Loads the Vendor ledger, throwing an exception if the data cannot be retrieved.
    /// </summary>
    /// <param name="id">The id of the Vendor ledger</param>
    /// <exception cref="DatabaseException">
    /// Thrown if an error occurs while interacting with the database.
    /// </exception>
    /// <exception cref="NoDataException">
    /// Thrown if the ledger cannot be found.
    /// </exception>
    public void LoadExists(int id)
    {
      // Unlike Load(int), this uses the base Load with a key. A missing record surfaces as an
      // exception, so the following line runs only after a successful load.
      this.Load(new KeyInfo<int>(id));
      this.PostPropertySet("", null);
    }

    /// <summary>
    /// Indicates whether the ledger with the specified id exists.
    /// </summary>
    /// <param name="id">The id</param>
    /// <exception cref="DatabaseException">
    /// Thrown if an error occurs while interacting with the database.
    /// </exception>
    public static bool DoesExist(int id)
    {
      bool fExb = false;

      try
      {
        fExb = DoesEntityExist(new KeyInfo<int>(id), VendorDLO.Instance, ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException exDb)
      {
        // A database error outside a transaction is handled and the result stays false, so "does
        // not exist" and "could not check" give the same answer.
        if (SimplySystem.Instance.TransactionManager.InTransaction)
        {
          throw;
        }
        else
        {
          DomainExceptionHandler.HandleException(exDb);
        }

      }

      return fExb;
    }
    #endregion

    #region Keyed Loading

    /// <summary>
    /// Deletes the specified ledger Vendor from the Vendor table.
    /// </summary>
    /// <param name="name">The name of the ledger Vendor.</param>
    /// <exception cref="DatabaseException">
    /// Thrown if an error occurs while interacting with the database.
    /// </exception>
    public static void Delete(string name)
    {
      try
      {
        // Deletes by the name key instead of the ID. How many rows a name matches depends on the
        // data layer.
        VendorDLO.Instance.DeleteKeys(
          new KeyInfoBase[] { new KeyInfo<string>(name) },
          ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException exDb)
      {
        if (SimplySystem.Instance.TransactionManager.InTransaction)
        {
          throw;
        }
        else
        {
          DomainExceptionHandler.HandleException(exDb);
        }
      }
    }

    /// <summary>
    /// Loads the specified ledger into this object.
    /// </summary>
    /// <param name="name">The name of the Vendor ledger</param>
    /// <returns>true/false depending on whether the object was successfully loaded.</returns>
    /// <exception cref="DatabaseException">
    /// Thrown if an error occurs while interacting with the database.
    /// </exception>
    public bool Load(string name)
    {
      bool result;

      // Same as Load(int) but keyed on the vendor name. False means no vendor with that name was
      // found.
      result = TryLoad(new KeyInfo<string>(name));
      if (result)
      {
        this.PostPropertySet("", null);
      }

      return result;
    }

    /// <summary>
    /// Loads the Vendor ledger, throwing an exception if the data cannot be retrieved.
    /// </summary>
    /// <param name="name">The name of the Vendor ledger</param>
    /// <exception cref="DatabaseException">
    /// Thrown if an error occurs while interacting with the database.
    /// </exception>
    /// <exception cref="NoDataException">
    /// Thrown if the ledger cannot be found.
    /// </exception>
    public void LoadExists(string name)
    {
      // Loads by the name key instead of the ID. A missing name surfaces as an exception before
      // the notification line.
      this.Load(new KeyInfo<string>(name));
      this.PostPropertySet("", null);
    }

    /// <summary>
    /// Indicates whether the ledger with the specified name exists.
    /// </summary>
    /// <param name="name">The name</param>
    /// <exception cref="DatabaseException">
    /// Thrown if an error occurs while interacting with the database.
    /// </exception>
    public static bool DoesExist(string name)
    {
      bool fExb = false;

      try
      {
        fExb = DoesEntityExist(new KeyInfo<string>(name), VendorDLO.Instance, ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException exDb)
      {
        // Same as DoesExist(int): outside a transaction a failed check reads as false.
        if (SimplySystem.Instance.TransactionManager.InTransaction)
        {
          throw;
        }
        else
        {
          DomainExceptionHandler.HandleException(exDb);
        }

      }

      return fExb;
    }
    #endregion

    #region External Filter
    /// <summary>
    /// This method uses a filter to delete all records of the Vendor Ledger
    /// </summary>
    /// <param name="filter">A SimplyFilter object that defines which records to delete</param>
    public static void Delete(EntityFilter filter)
    {
      try
      {
        // Deletes every vendor row matching the filter in one call through the data layer.
        VendorDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
      }
      catch (DatabaseException exDb)
      {
        // Same transaction rule as the other static database methods. Outside a transaction, a
        // failure is handled and the method returns normally.
        if (SimplySystem.Instance.TransactionManager.InTransaction)
        {
          throw;
        }
        else
        {
          DomainExceptionHandler.HandleException(exDb);
        }

      }
    }

    #endregion
    #region Events

    #region Entity Saved Event
    /// <summary>
    /// Event which is fired after a record is successfully saved to the database.
    /// </summary>
    public static event SavedEventHandler VendorSaved
    {
      add
      {
        // The handler is registered against the Vendor type, not an instance, so it fires for
        // saves of every Vendor. A subscriber must unsubscribe through the remove accessor to be
        // released.
        Entity.AddStaticSavedEventHandler(value, typeof(Vendor));
      }
      remove
      {
        Entity.RemoveStaticSavedEventHandler(value, typeof(Vendor));
      }
    }
    #endregion

    #region Entity Deleted Event
    /// <summary>
    /// Event which is fired after a record is successfully deleted from the database.
    /// </summary>
    public static event DeletedEventHandler VendorDeleted
    {
      add
      {
        // Registered per type, like VendorSaved, so it fires for deletions of any Vendor.
        Entity.AddStaticDeletedEventHandler(value, typeof(Vendor));
      }
      remove
      {
        Entity.RemoveStaticDeletedEventHandler(value, typeof(Vendor));
      }
    }
    #endregion

    #endregion
    #region Read Only Stuff
    /// <summary>
    /// List Record Manager used by this entity
    /// </summary>
    protected override ListRecMgr ListRecManager
    {
      get
      {
        // All instances share one list record manager.
        return (VendorListRecMgr.Instance);
      }
    }

    /// <summary>
    /// Overrides the base address formatting and passes false as the formatter's second argument.
    /// </summary>
    public override string[] CreateAddressLines()
    {
      // Builds the address lines from this vendor's address properties through the shared
      // formatter.
      return SimplyFormat.FormatAddresslines(this, false);
    }
    #endregion
  }
}
