/*
 * Customer ledger entity that keeps its field values in a CustomerDHO and reaches the database
 * through the CustomerDLO singleton, using the global operation from ConnectionManager. Setters
 * write to the DHO only when the value changes, and wrap each write in PrePropertySet and
 * PostPropertySet so the base entity can track edits. String properties add ValidateStringLength
 * limits on top of the base implementation. Load methods fill the DHO by int id or string name,
 * then call PostPropertySet with an empty name. Merge copies in disk values field by field and
 * throws on conflicting edits, while static helpers delete, count and test existence.
 */
using System;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;

using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Customer - A Customer Entity
    /// </summary>    
    public partial class Customer : APARLedger, ILedgerWithInternalFlag
    {
        #region Constants

        /// <summary>
        /// Maximum length of the Name property.
        /// </summary>
        public const int LENGTH_NAME = 52;
        /// <summary>
        /// Maximum length of the Contact property.
        /// </summary>
        public const int LENGTH_CONTACT = 30;
        /// <summary>
        /// Maximum length of the Street1 property.
        /// </summary>
        public const int LENGTH_STREET1 = 50;
        /// <summary>
        /// Maximum length of the Street2 property.
        /// </summary>
        public const int LENGTH_STREET2 = 50;
        /// <summary>
        /// Maximum length of the City property.
        /// </summary>
        public const int LENGTH_CITY = 35;
        /// <summary>
        /// Maximum length of the ProvState property.
        /// </summary>
        public const int LENGTH_PROV_STATE = 20;
        /// <summary>
        /// Maximum length of the Country property.
        /// </summary>
        public const int LENGTH_COUNTRY = 30;
        /// <summary>
        /// Maximum length of the PostalZip property.
        /// </summary>
        public const int LENGTH_POSTAL_ZIP = 9;
        /// <summary>
        /// Maximum length of the Phone1 property.
        /// </summary>
        public const int LENGTH_PHONE1 = 25;
        /// <summary>
        /// Maximum length of the Phone2 property.
        /// </summary>
        public const int LENGTH_PHONE2 = 25;
        /// <summary>
        /// Maximum length of the Fax property.
        /// </summary>
        public const int LENGTH_FAX = 25;
        /// <summary>
        /// Maximum length of the Email property.
        /// </summary>
        public const int LENGTH_EMAIL = 50;
        /// <summary>
        /// Maximum length of the WebSite property.
        /// </summary>
        public const int LENGTH_WEB_SITE = 50;
        #endregion

        /// <summary>
        /// Every constructor sets MergeRule to TableMergeRule.Company. A blank Customer built here
        /// is what CreateInstance returns and what NewBasedOnCurrent starts from.
        /// </summary>
        public Customer()
        {
            MergeRule = TableMergeRule.Company;
        }

        /// <summary>
        /// Used when this Customer sits under a parent that tracks changes; the parent and the name
        /// of the property that holds this Customer go to the base constructor.
        /// </summary>
        public Customer(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            MergeRule = TableMergeRule.Company;
        }

        /// <summary>
        /// Same as the parent-aware constructor, but the given CustomerDHO becomes the backing
        /// store, so the entity reads whatever values that DHO already holds.
        /// </summary>
        public Customer(ITracksChanges parent, string parentPropertyName, CustomerDHO dho)
            : base(parent, parentPropertyName)
        {
            // SetDHO runs before MergeRule is set; MyDHO and every property getter read through
            // the DHO attached here.
            SetDHO(dho);
            MergeRule = TableMergeRule.Company;
        }

        /// <summary>
        /// Constructs a valid Customer for the specified ID.
        /// </summary>
        /// <param name="id"></param>
        public Customer(int id)
        {
            // Only the key is filled in and nothing is read from the database, so the other fields
            // keep the DHO's defaults until Load() is called, which looks up MyDHO.ID. Example:
            // new Customer(42) followed by Load() loads the record whose ID is 42.
            MyDHO.ID = id;
            MergeRule = TableMergeRule.Company;
        }

        /// <summary>
        /// Get the DHO for this instance.
        /// </summary>
        protected CustomerDHO MyDHO
        {
            // The cast works when DHO is a CustomerDHO, as CreateDHO supplies or SetDHO attaches;
            // any other DHO type makes every property access here throw InvalidCastException.
            [DebuggerStepThrough]
            get { return (CustomerDHO)DHO; }
        }

        /// <summary>
        /// Key defining the unique identifier between entity instances of the same type and the database.
        /// </summary>
        public KeyInfo<int> Key
        {
            // The DHO's key is cast to an int key, matching the KeyInfo<int> that Load(int),
            // Delete(int) and DoesExist(int) build.
            [DebuggerStepThrough]
            get { return (KeyInfo<int>)MyDHO.Key; }
        }

        /// <summary>
        /// Gets the DLO for this entity
        /// </summary>
        protected override EntityDLO DLO
        {
            // All instances share the one CustomerDLO, so data access carries no per-entity state
            // beyond the operation passed to each call.
            get { return CustomerDLO.Instance; }
        }

        /// <summary>
        /// Property for Name
        /// </summary>
        [ValidateStringLength(MaxLength = LENGTH_NAME)]
        public override string Name
        {
          // These string overrides only forward to the base property. What they add is the
          // ValidateStringLength attribute, whose maximum comes from the LENGTH_ constants, so
          // changing a limit means changing its constant.
          get { return base.Name; }
          set { base.Name = value;  }
        }
        /// <summary>
        /// Property for Contact
        /// </summary>
        [ValidateStringLength(MaxLength = LENGTH_CONTACT)]
        public override string Contact
        {
          get { return base.Contact; }
          set { base.Contact = value;  }
        }
        /// <summary>
        /// Property for Street1
        /// </summary>
        [ValidateStringLength(MaxLength = LENGTH_STREET1)]
        public override string Street1
        {
          get { return base.Street1; }
          set { base.Street1 = value;  }
        }
        /// <summary>
        /// Property for Street2
        /// </summary>
        [ValidateStringLength(MaxLength = LENGTH_STREET2)]
        public override string Street2
        {
          get { return base.Street2; }
          set { base.Street2 = value;  }
        }
        /// <summary>
        /// Property for City
        /// </summary>
        [ValidateStringLength(MaxLength = LENGTH_CITY)]
        public override string City
        {
          get { return base.City; }
          set { base.City = value;  }
        }
        /// <summary>
        /// Property for ProvState
        /// </summary>
        [ValidateStringLength(MaxLength = LENGTH_PROV_STATE)]
        public override string ProvState
        {
          get { return base.ProvState; }
          set { base.ProvState = value;  }
        }
        /// <summary>
        /// Property for Country
        /// </summary>
        [ValidateStringLength(MaxLength = LENGTH_COUNTRY)]
        public override string Country
        {
          get { return base.Country; }
          set { base.Country = value;  }
        }
        /// <summary>
        /// Property for PostalZip
        /// </summary>
        [ValidateStringLength(MaxLength = LENGTH_POSTAL_ZIP)]
        public override string PostalZip
        {
          get { return base.PostalZip; }
          set { base.PostalZip = value;  }
        }
        /// <summary>
        /// Property for Phone1
        /// </summary>
        [ValidateStringLength(MaxLength = LENGTH_PHONE1)]
        public override string Phone1
        {
          get { return base.Phone1; }
          set { base.Phone1 = value;  }
        }
        /// <summary>
        /// Property for Phone2
        /// </summary>
        [ValidateStringLength(MaxLength = LENGTH_PHONE2)]
        public override string Phone2
        {
          get { return base.Phone2; }
          set { base.Phone2 = value;  }
        }
        /// <summary>
        /// Property for Fax
        /// </summary>
        [ValidateStringLength(MaxLength = LENGTH_FAX)]
        public override string Fax
        {
          get { return base.Fax; }
          set { base.Fax = value;  }
        }
        /// <summary>
        /// Property for CrLimit
        /// </summary>
        public virtual double CrLimit
        {
            // DebuggerStepThrough makes the debugger step over this getter; it does nothing beyond
            // reading the DHO.
            [DebuggerStepThrough]
          get { return MyDHO.CrLimit; }
          set
          {
            // Exact inequality test: assigning the current value raises no notifications and
            // records no change, while a double that differs only in its last bit still counts as
            // a change.
            if(CrLimit != value)
            {
              // The old value is read before the DHO is written, so PrePropertySet receives both
              // the previous and the new credit limit.
              PrePropertySet(Fields.CrLimit, CrLimit, value);
              try
              {
                // Only this write changes stored state. If the DHO setter throws, the exception
                // escapes after the finally block has run.
                MyDHO.CrLimit = value;
              }
              finally
              {
                // Because this is in finally, PostPropertySet runs even when the DHO write throws.
                // In that case it is passed the new value even though the DHO may still hold the
                // old one.
                PostPropertySet(Fields.CrLimit, value);
              }
            }
          }
        }
        /// <summary>
        /// Property for CrLimitHm
        /// </summary>
        public virtual double CrLimitHm
        {
            [DebuggerStepThrough]
          get { return MyDHO.CrLimitHm; }
          set
          {
            // CrLimitHm follows the same guard, notify, write sequence as CrLimit and is merged
            // separately, so nothing in this class keeps the two limits in step.
            if(CrLimitHm != value)
            {
              PrePropertySet(Fields.CrLimitHm, CrLimitHm, value);
              try
              {
                // The home-currency limit is written only here and in Merge; it is never derived
                // from CrLimit.
                MyDHO.CrLimitHm = value;
              }
              finally
              {
                PostPropertySet(Fields.CrLimitHm, value);
              }
            }
          }
        }
        /// <summary>
        /// Property for Email
        /// </summary>
        [ValidateStringLength(MaxLength = LENGTH_EMAIL)]
        public override string Email
        {
          get { return base.Email; }
          set { base.Email = value;  }
        }
        /// <summary>
        /// Property for WebSite
        /// </summary>
        [ValidateStringLength(MaxLength = LENGTH_WEB_SITE)]
        public override string WebSite
        {
          get { return base.WebSite; }
          set { base.WebSite = value;  }
        }
        /// <summary>
        /// Property for UseMailAd
        /// </summary>
        public virtual bool UseMailAd
        {
            [DebuggerStepThrough]
          get { return MyDHO.UseMailAd; }
          set
          {
            // Same pattern as CrLimit. For a bool, only a real flip between true and false reaches
            // PrePropertySet.
            if(UseMailAd != value)
            {
              PrePropertySet(Fields.UseMailAd, UseMailAd, value);
              try
              {
                MyDHO.UseMailAd = value;
              }
              finally
              {
                PostPropertySet(Fields.UseMailAd, value);
              }
            }
          }
        }
        /// <summary>
        /// Property for IntCust
        /// </summary>
        public virtual bool IntCust
        {
            [DebuggerStepThrough]
            get { return MyDHO.IntCust; }
            set
            {
                // IntCust is also exposed as Internal at the end of the class. Both names go
                // through this setter, so either one raises the same IntCust notifications.
                if (IntCust != value)
                {
                    PrePropertySet(Fields.IntCust, IntCust, value);
                    try
                    {
                        MyDHO.IntCust = value;
                    }
                    finally
                    {
                        PostPropertySet(Fields.IntCust, value);
                    }
                }
            }
        }
        /// <summary>
        /// Property for PrcListId
        /// </summary>
        public virtual int PrcListId
        {
            [DebuggerStepThrough]
          get { return MyDHO.PrcListId; }
          set
          {
            // PrcListId stores the raw id as given, including 0 or an id that no longer names a
            // valid list. PriceListId is the member that substitutes the regular list in those
            // cases.
            if(PrcListId != value)
            {
              PrePropertySet(Fields.PrcListId, PrcListId, value);
              try
              {
                // No validity check is made at write time; an invalid id is only replaced when
                // read through the PriceListId getter.
                MyDHO.PrcListId = value;
              }
              finally
              {
                PostPropertySet(Fields.PrcListId, value);
              }
            }
          }
        }
        /// <summary>
        /// Property for StdDisc
        /// </summary>
        public virtual double StdDisc
        {
            [DebuggerStepThrough]
          get { return MyDHO.StdDisc; }
          set
          {
            // Same guarded pattern with no range check, so any double, whether negative or above
            // 100, reaches the DHO.
            if(StdDisc != value)
            {
              PrePropertySet(Fields.StdDisc, StdDisc, value);
              try
              {
                MyDHO.StdDisc = value;
              }
              finally
              {
                PostPropertySet(Fields.StdDisc, value);
              }
            }
          }
        }
        /// <summary>
        /// Property for SalManID
        /// </summary>
        public virtual int SalManID
        {
            [DebuggerStepThrough]
          get { return MyDHO.SalManID; }
          set
          {
            // Same guarded pattern; the id is stored without checking that it refers to an
            // existing record.
            if(SalManID != value)
            {
              PrePropertySet(Fields.SalManID, SalManID, value);
              try
              {
                MyDHO.SalManID = value;
              }
              finally
              {
                PostPropertySet(Fields.SalManID, value);
              }
            }
          }
        }
        /// <summary>
        /// Property for BillingBossDataId
        /// </summary>
        public virtual int BillingBossDataId
        {
            [DebuggerStepThrough]
          get { return MyDHO.BillingBossDataId; }
          set
          {
            // Same guarded pattern as the other numeric properties; the value is stored as given.
            if(BillingBossDataId != value)
            {
              PrePropertySet(Fields.BillingBossDataId, BillingBossDataId, value);
              try
              {
                MyDHO.BillingBossDataId = value;
              }
              finally
              {
                PostPropertySet(Fields.BillingBossDataId, value);
              }
            }
          }
        }

        public override int LockNextPID()
        {
          // Delegates to CustomerDLO with the global operation; none of this instance's field
          // values are consulted.
          return CustomerDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override int GetNextPID()
        {
          // Uses the same DLO and global operation as LockNextPID; only the DLO method called
          // differs.
          return CustomerDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Also answered by the DLO alone, so the result does not depend on this instance's fields.
        /// </summary>
        public override bool IsStatusChanged()
        {
          return CustomerDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }

        public override SimplyEntity CreateInstance()
        {
          // Returns a new blank Customer, not a copy of this one.
          return new Customer();
        }

        protected override EntityDHO CreateDHO()
        {
            // Supplies the CustomerDHO that the MyDHO cast depends on.
            return new CustomerDHO();
        }

        /// <summary>
        /// Loads the entity from the database based on the current instances DHO key fields. 
        /// </summary>
        /// <returns>Returns true if the entity was loaded, false otherwise. </returns>
        public override bool Load()
        {
          // Uses whatever ID the DHO currently holds, such as one set by Customer(int id).
          // Load(int) already calls PostPropertySet("", null) on success, so a successful Load()
          // issues that notification twice.
          bool success = Load(MyDHO.ID);

          if(success)
          {
            PostPropertySet("", null);
          }

          return success;
        }

        public bool LoadWithChildren(int id)
        {
          // Wraps the id in the same KeyInfo<int> used elsewhere and defers to the key-based
          // overload.
          return LoadWithChildren(new KeyInfo<int>(id));
        }

        /// <summary>
        /// Rolls back any changes made to this entity, returning it to the state the record was in prior to editing. 
        /// </summary> 
        public override void RejectChanges()
        {
            // Defers entirely to the base rollback; no Customer-specific state is restored here.
            base.RejectChanges();
        }
        protected override void ResetAsAddedInternal()
        {
            // The base reset runs first. Then ID is set to 0 and Name to empty, written straight
            // to the DHO, so neither change passes through the property setters or raises
            // notifications.
            base.ResetAsAddedInternal();

            MyDHO.ID = 0;
            MyDHO.Name = String.Empty;
        }

        /// <summary>Merge with another object that was read from storage using
        ///   its original arguments.
        /// </summary>
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
          // Each field follows one rule. Take the tracked original value if one exists, otherwise
          // the current value. If the disk value equals it, nothing happens. If it differs and the
          // field has a tracked original whose current value also differs from disk, a
          // MergePropertyException is thrown; otherwise the disk value is copied in through the
          // property setter. Example: original "A", current "B", disk "C" throws; no original,
          // current "A", disk "C" ends as "C".
          Customer system = fromDisk as Customer;
          // A null fromDisk, or one that is not a Customer, fails at once with
          // sMergePropertyNameNone before any field is touched.
          if (system == null) throw new MergePropertyException(MergeTableName, sMergePropertyNameNone, this, null);
          object original;
          bool bOriginal;
          // When this returns false, original holds nothing usable, so the current value stands in
          // for it and a difference from disk can then never raise a conflict.
          bOriginal = GetOriginalFieldValue(Fields.ID, out original);
          if (!bOriginal) original = ID;
          // Object.Equals compares null strings without throwing and compares boxed value types by
          // value.
          if (!Object.Equals(original, system.ID))
          {
            // A conflict needs a tracked original and a current value that also differs from disk.
            // When the local edit already matches disk, the assignment below just rewrites the
            // same value.
            if (bOriginal && !Object.Equals(ID, system.ID))
                throw new MergePropertyException(MergeTableName, Fields.ID, ID, system.ID);
            // Fields are merged in this fixed order with no rollback. If a later field throws, the
            // earlier fields keep the disk values already copied in.
            ID = system.ID;
          }
          bOriginal = GetOriginalFieldValue(Fields.Name, out original);
          // original is an object, so value fields are boxed here and compared by value through
          // Object.Equals.
          if (!bOriginal) original = Name;
          if (!Object.Equals(original, system.Name))
          {
            if (bOriginal && !Object.Equals(Name, system.Name))
                throw new MergePropertyException(MergeTableName, Fields.Name, Name, system.Name);
            // Assignment goes through the Name property and its length validation rather than the
            // DHO, so merged values raise the same notifications as user edits.
            Name = system.Name;
          }
          bOriginal = GetOriginalFieldValue(Fields.Contact, out original);
          if (!bOriginal) original = Contact;
          if (!Object.Equals(original, system.Contact))
          {
            if (bOriginal && !Object.Equals(Contact, system.Contact))
                throw new MergePropertyException(MergeTableName, Fields.Contact, Contact, system.Contact);
            Contact = system.Contact;
          }
          bOriginal = GetOriginalFieldValue(Fields.Street1, out original);
          if (!bOriginal) original = Street1;
          if (!Object.Equals(original, system.Street1))
          {
            if (bOriginal && !Object.Equals(Street1, system.Street1))
                throw new MergePropertyException(MergeTableName, Fields.Street1, Street1, system.Street1);
            Street1 = system.Street1;
          }
          bOriginal = GetOriginalFieldValue(Fields.Street2, out original);
          if (!bOriginal) original = Street2;
          if (!Object.Equals(original, system.Street2))
          {
            if (bOriginal && !Object.Equals(Street2, system.Street2))
                throw new MergePropertyException(MergeTableName, Fields.Street2, Street2, system.Street2);
            Street2 = system.Street2;
          }
          bOriginal = GetOriginalFieldValue(Fields.City, out original);
          if (!bOriginal) original = City;
          if (!Object.Equals(original, system.City))
          {
            if (bOriginal && !Object.Equals(City, system.City))
                throw new MergePropertyException(MergeTableName, Fields.City, City, system.City);
            City = system.City;
          }
          bOriginal = GetOriginalFieldValue(Fields.ProvState, out original);
          if (!bOriginal) original = ProvState;
          if (!Object.Equals(original, system.ProvState))
          {
            if (bOriginal && !Object.Equals(ProvState, system.ProvState))
                throw new MergePropertyException(MergeTableName, Fields.ProvState, ProvState, system.ProvState);
            ProvState = system.ProvState;
          }
          bOriginal = GetOriginalFieldValue(Fields.Country, out original);
          if (!bOriginal) original = Country;
          if (!Object.Equals(original, system.Country))
          {
            if (bOriginal && !Object.Equals(Country, system.Country))
                throw new MergePropertyException(MergeTableName, Fields.Country, Country, system.Country);
            Country = system.Country;
          }
          bOriginal = GetOriginalFieldValue(Fields.PostalZip, out original);
          if (!bOriginal) original = PostalZip;
          if (!Object.Equals(original, system.PostalZip))
          {
            if (bOriginal && !Object.Equals(PostalZip, system.PostalZip))
                throw new MergePropertyException(MergeTableName, Fields.PostalZip, PostalZip, system.PostalZip);
            PostalZip = system.PostalZip;
          }
          bOriginal = GetOriginalFieldValue(Fields.Phone1, out original);
          if (!bOriginal) original = Phone1;
          if (!Object.Equals(original, system.Phone1))
          {
            if (bOriginal && !Object.Equals(Phone1, system.Phone1))
                throw new MergePropertyException(MergeTableName, Fields.Phone1, Phone1, system.Phone1);
            Phone1 = system.Phone1;
          }
          bOriginal = GetOriginalFieldValue(Fields.Phone2, out original);
          if (!bOriginal) original = Phone2;
          if (!Object.Equals(original, system.Phone2))
          {
            if (bOriginal && !Object.Equals(Phone2, system.Phone2))
                throw new MergePropertyException(MergeTableName, Fields.Phone2, Phone2, system.Phone2);
            Phone2 = system.Phone2;
          }
          bOriginal = GetOriginalFieldValue(Fields.Fax, out original);
          if (!bOriginal) original = Fax;
          if (!Object.Equals(original, system.Fax))
          {
            if (bOriginal && !Object.Equals(Fax, system.Fax))
                throw new MergePropertyException(MergeTableName, Fields.Fax, Fax, system.Fax);
            Fax = system.Fax;
          }
          // Object.Equals on boxed doubles compares exact values, so a disk limit that differs
          // from the local one only by rounding still counts as changed.
          bOriginal = GetOriginalFieldValue(Fields.CrLimit, out original);
          if (!bOriginal) original = CrLimit;
          if (!Object.Equals(original, system.CrLimit))
          {
            if (bOriginal && !Object.Equals(CrLimit, system.CrLimit))
                throw new MergePropertyException(MergeTableName, Fields.CrLimit, CrLimit, system.CrLimit);
            CrLimit = system.CrLimit;
          }
          // Running totals such as AmountYtd follow the same rule, so a total changed locally and
          // changed to a different value on disk aborts the merge.
          bOriginal = GetOriginalFieldValue(Fields.AmountYtd, out original);
          if (!bOriginal) original = AmountYtd;
          if (!Object.Equals(original, system.AmountYtd))
          {
            if (bOriginal && !Object.Equals(AmountYtd, system.AmountYtd))
                throw new MergePropertyException(MergeTableName, Fields.AmountYtd, AmountYtd, system.AmountYtd);
            AmountYtd = system.AmountYtd;
          }
          bOriginal = GetOriginalFieldValue(Fields.LastYrAmt, out original);
          if (!bOriginal) original = LastYrAmt;
          if (!Object.Equals(original, system.LastYrAmt))
          {
            if (bOriginal && !Object.Equals(LastYrAmt, system.LastYrAmt))
                throw new MergePropertyException(MergeTableName, Fields.LastYrAmt, LastYrAmt, system.LastYrAmt);
            LastYrAmt = system.LastYrAmt;
          }
          bOriginal = GetOriginalFieldValue(Fields.DiscPercent, out original);
          if (!bOriginal) original = DiscPercent;
          if (!Object.Equals(original, system.DiscPercent))
          {
            if (bOriginal && !Object.Equals(DiscPercent, system.DiscPercent))
                throw new MergePropertyException(MergeTableName, Fields.DiscPercent, DiscPercent, system.DiscPercent);
            DiscPercent = system.DiscPercent;
          }
          bOriginal = GetOriginalFieldValue(Fields.DiscountDay, out original);
          if (!bOriginal) original = DiscountDay;
          if (!Object.Equals(original, system.DiscountDay))
          {
            if (bOriginal && !Object.Equals(DiscountDay, system.DiscountDay))
                throw new MergePropertyException(MergeTableName, Fields.DiscountDay, DiscountDay, system.DiscountDay);
            DiscountDay = system.DiscountDay;
          }
          bOriginal = GetOriginalFieldValue(Fields.NetDay, out original);
          if (!bOriginal) original = NetDay;
          if (!Object.Equals(original, system.NetDay))
          {
            if (bOriginal && !Object.Equals(NetDay, system.NetDay))
                throw new MergePropertyException(MergeTableName, Fields.NetDay, NetDay, system.NetDay);
            NetDay = system.NetDay;
          }
          bOriginal = GetOriginalFieldValue(Fields.Statement, out original);
          if (!bOriginal) original = Statement;
          if (!Object.Equals(original, system.Statement))
          {
            if (bOriginal && !Object.Equals(Statement, system.Statement))
                throw new MergePropertyException(MergeTableName, Fields.Statement, Statement, system.Statement);
            Statement = system.Statement;
          }
          bOriginal = GetOriginalFieldValue(Fields.ContactOnCheck, out original);
          if (!bOriginal) original = ContactOnCheck;
          if (!Object.Equals(original, system.ContactOnCheck))
          {
            if (bOriginal && !Object.Equals(ContactOnCheck, system.ContactOnCheck))
                throw new MergePropertyException(MergeTableName, Fields.ContactOnCheck, ContactOnCheck, system.ContactOnCheck);
            ContactOnCheck = system.ContactOnCheck;
          }
          bOriginal = GetOriginalFieldValue(Fields.EmailForms, out original);
          if (!bOriginal) original = EmailForms;
          if (!Object.Equals(original, system.EmailForms))
          {
            if (bOriginal && !Object.Equals(EmailForms, system.EmailForms))
                throw new MergePropertyException(MergeTableName, Fields.EmailForms, EmailForms, system.EmailForms);
            EmailForms = system.EmailForms;
          }
          bOriginal = GetOriginalFieldValue(Fields.EmailConfirm, out original);
          if (!bOriginal) original = EmailConfirm;
          if (!Object.Equals(original, system.EmailConfirm))
          {
            if (bOriginal && !Object.Equals(EmailConfirm, system.EmailConfirm))
                throw new MergePropertyException(MergeTableName, Fields.EmailConfirm, EmailConfirm, system.EmailConfirm);
            EmailConfirm = system.EmailConfirm;
          }
          bOriginal = GetOriginalFieldValue(Fields.UseSimply, out original);
          if (!bOriginal) original = UseSimply;
          if (!Object.Equals(original, system.UseSimply))
          {
            if (bOriginal && !Object.Equals(UseSimply, system.UseSimply))
                throw new MergePropertyException(MergeTableName, Fields.UseSimply, UseSimply, system.UseSimply);
            UseSimply = system.UseSimply;
          }
          bOriginal = GetOriginalFieldValue(Fields.UseMyItemNumber, out original);
          if (!bOriginal) original = UseMyItemNumber;
          if (!Object.Equals(original, system.UseMyItemNumber))
          {
            if (bOriginal && !Object.Equals(UseMyItemNumber, system.UseMyItemNumber))
                throw new MergePropertyException(MergeTableName, Fields.UseMyItemNumber, UseMyItemNumber, system.UseMyItemNumber);
            UseMyItemNumber = system.UseMyItemNumber;
          }
          bOriginal = GetOriginalFieldValue(Fields.AmountYtdHome, out original);
          if (!bOriginal) original = AmountYtdHome;
          if (!Object.Equals(original, system.AmountYtdHome))
          {
            if (bOriginal && !Object.Equals(AmountYtdHome, system.AmountYtdHome))
                throw new MergePropertyException(MergeTableName, Fields.AmountYtdHome, AmountYtdHome, system.AmountYtdHome);
            AmountYtdHome = system.AmountYtdHome;
          }
          bOriginal = GetOriginalFieldValue(Fields.AmountLYHome, out original);
          if (!bOriginal) original = AmountLYHome;
          if (!Object.Equals(original, system.AmountLYHome))
          {
            if (bOriginal && !Object.Equals(AmountLYHome, system.AmountLYHome))
                throw new MergePropertyException(MergeTableName, Fields.AmountLYHome, AmountLYHome, system.AmountLYHome);
            AmountLYHome = system.AmountLYHome;
          }
          bOriginal = GetOriginalFieldValue(Fields.CrLimitHm, out original);
          if (!bOriginal) original = CrLimitHm;
          if (!Object.Equals(original, system.CrLimitHm))
          {
            if (bOriginal && !Object.Equals(CrLimitHm, system.CrLimitHm))
                throw new MergePropertyException(MergeTableName, Fields.CrLimitHm, CrLimitHm, system.CrLimitHm);
            CrLimitHm = system.CrLimitHm;
          }
          bOriginal = GetOriginalFieldValue(Fields.MemoInToDo, out original);
          if (!bOriginal) original = MemoInToDo;
          if (!Object.Equals(original, system.MemoInToDo))
          {
            if (bOriginal && !Object.Equals(MemoInToDo, system.MemoInToDo))
                throw new MergePropertyException(MergeTableName, Fields.MemoInToDo, MemoInToDo, system.MemoInToDo);
            MemoInToDo = system.MemoInToDo;
          }
          bOriginal = GetOriginalFieldValue(Fields.Used, out original);
          if (!bOriginal) original = Used;
          if (!Object.Equals(original, system.Used))
          {
            if (bOriginal && !Object.Equals(Used, system.Used))
                throw new MergePropertyException(MergeTableName, Fields.Used, Used, system.Used);
            Used = system.Used;
          }
          bOriginal = GetOriginalFieldValue(Fields.CurrencyID, out original);
          if (!bOriginal) original = CurrencyID;
          if (!Object.Equals(original, system.CurrencyID))
          {
            if (bOriginal && !Object.Equals(CurrencyID, system.CurrencyID))
                throw new MergePropertyException(MergeTableName, Fields.CurrencyID, CurrencyID, system.CurrencyID);
            CurrencyID = system.CurrencyID;
          }
          bOriginal = GetOriginalFieldValue(Fields.Email, out original);
          if (!bOriginal) original = Email;
          if (!Object.Equals(original, system.Email))
          {
            if (bOriginal && !Object.Equals(Email, system.Email))
                throw new MergePropertyException(MergeTableName, Fields.Email, Email, system.Email);
            Email = system.Email;
          }
          bOriginal = GetOriginalFieldValue(Fields.WebSite, out original);
          if (!bOriginal) original = WebSite;
          if (!Object.Equals(original, system.WebSite))
          {
            if (bOriginal && !Object.Equals(WebSite, system.WebSite))
                throw new MergePropertyException(MergeTableName, Fields.WebSite, WebSite, system.WebSite);
            WebSite = system.WebSite;
          }
          bOriginal = GetOriginalFieldValue(Fields.UseMailAd, out original);
          if (!bOriginal) original = UseMailAd;
          if (!Object.Equals(original, system.UseMailAd))
          {
            if (bOriginal && !Object.Equals(UseMailAd, system.UseMailAd))
                throw new MergePropertyException(MergeTableName, Fields.UseMailAd, UseMailAd, system.UseMailAd);
            UseMailAd = system.UseMailAd;
          }
          bOriginal = GetOriginalFieldValue(Fields.Inactive, out original);
          if (!bOriginal) original = Inactive;
          if (!Object.Equals(original, system.Inactive))
          {
            if (bOriginal && !Object.Equals(Inactive, system.Inactive))
                throw new MergePropertyException(MergeTableName, Fields.Inactive, Inactive, system.Inactive);
            Inactive = system.Inactive;
          }
          bOriginal = GetOriginalFieldValue(Fields.TaxCodeID, out original);
          if (!bOriginal) original = TaxCodeID;
          if (!Object.Equals(original, system.TaxCodeID))
          {
            if (bOriginal && !Object.Equals(TaxCodeID, system.TaxCodeID))
                throw new MergePropertyException(MergeTableName, Fields.TaxCodeID, TaxCodeID, system.TaxCodeID);
            TaxCodeID = system.TaxCodeID;
          }
          // IntCust is merged through its guarded setter, so copying a disk value equal to the
          // current one raises no notification.
          bOriginal = GetOriginalFieldValue(Fields.IntCust, out original);
          if (!bOriginal) original = IntCust;
          if (!Object.Equals(original, system.IntCust))
          {
            if (bOriginal && !Object.Equals(IntCust, system.IntCust))
                throw new MergePropertyException(MergeTableName, Fields.IntCust, IntCust, system.IntCust);
            IntCust = system.IntCust;
          }
          bOriginal = GetOriginalFieldValue(Fields.DefaultDeptID, out original);
          if (!bOriginal) original = DefaultDeptID;
          if (!Object.Equals(original, system.DefaultDeptID))
          {
            if (bOriginal && !Object.Equals(DefaultDeptID, system.DefaultDeptID))
                throw new MergePropertyException(MergeTableName, Fields.DefaultDeptID, DefaultDeptID, system.DefaultDeptID);
            DefaultDeptID = system.DefaultDeptID;
          }
          bOriginal = GetOriginalFieldValue(Fields.DefaultAcctNum, out original);
          if (!bOriginal) original = DefaultAcctNum;
          if (!Object.Equals(original, system.DefaultAcctNum))
          {
            if (bOriginal && !Object.Equals(DefaultAcctNum, system.DefaultAcctNum))
                throw new MergePropertyException(MergeTableName, Fields.DefaultAcctNum, DefaultAcctNum, system.DefaultAcctNum);
            DefaultAcctNum = system.DefaultAcctNum;
          }
          bOriginal = GetOriginalFieldValue(Fields.DefaultAcctDeptID, out original);
          if (!bOriginal) original = DefaultAcctDeptID;
          if (!Object.Equals(original, system.DefaultAcctDeptID))
          {
            if (bOriginal && !Object.Equals(DefaultAcctDeptID, system.DefaultAcctDeptID))
                throw new MergePropertyException(MergeTableName, Fields.DefaultAcctDeptID, DefaultAcctDeptID, system.DefaultAcctDeptID);
            DefaultAcctDeptID = system.DefaultAcctDeptID;
          }
          bOriginal = GetOriginalFieldValue(Fields.CompID, out original);
          if (!bOriginal) original = CompID;
          if (!Object.Equals(original, system.CompID))
          {
            if (bOriginal && !Object.Equals(CompID, system.CompID))
                throw new MergePropertyException(MergeTableName, Fields.CompID, CompID, system.CompID);
            CompID = system.CompID;
          }
          bOriginal = GetOriginalFieldValue(Fields.LanguagePref, out original);
          if (!bOriginal) original = LanguagePref;
          if (!Object.Equals(original, system.LanguagePref))
          {
            if (bOriginal && !Object.Equals(LanguagePref, system.LanguagePref))
                throw new MergePropertyException(MergeTableName, Fields.LanguagePref, LanguagePref, system.LanguagePref);
            LanguagePref = system.LanguagePref;
          }
          // PrcListId is merged, not PriceListId, so the raw stored id is compared; a 0 on disk
          // stays 0 rather than becoming the regular list's id.
          bOriginal = GetOriginalFieldValue(Fields.PrcListId, out original);
          if (!bOriginal) original = PrcListId;
          if (!Object.Equals(original, system.PrcListId))
          {
            if (bOriginal && !Object.Equals(PrcListId, system.PrcListId))
                throw new MergePropertyException(MergeTableName, Fields.PrcListId, PrcListId, system.PrcListId);
            PrcListId = system.PrcListId;
          }
          bOriginal = GetOriginalFieldValue(Fields.PDAModVer, out original);
          if (!bOriginal) original = PDAModVer;
          if (!Object.Equals(original, system.PDAModVer))
          {
            if (bOriginal && !Object.Equals(PDAModVer, system.PDAModVer))
                throw new MergePropertyException(MergeTableName, Fields.PDAModVer, PDAModVer, system.PDAModVer);
            PDAModVer = system.PDAModVer;
          }
          // Since and LastInvoice are compared with Object.Equals on whatever type they hold, so
          // they must match exactly to count as unchanged.
          bOriginal = GetOriginalFieldValue(Fields.Since, out original);
          if (!bOriginal) original = Since;
          if (!Object.Equals(original, system.Since))
          {
            if (bOriginal && !Object.Equals(Since, system.Since))
                throw new MergePropertyException(MergeTableName, Fields.Since, Since, system.Since);
            Since = system.Since;
          }
          bOriginal = GetOriginalFieldValue(Fields.LastInvoice, out original);
          if (!bOriginal) original = LastInvoice;
          if (!Object.Equals(original, system.LastInvoice))
          {
            if (bOriginal && !Object.Equals(LastInvoice, system.LastInvoice))
                throw new MergePropertyException(MergeTableName, Fields.LastInvoice, LastInvoice, system.LastInvoice);
            LastInvoice = system.LastInvoice;
          }
          bOriginal = GetOriginalFieldValue(Fields.SyncOutLook, out original);
          if (!bOriginal) original = SyncOutLook;
          if (!Object.Equals(original, system.SyncOutLook))
          {
            if (bOriginal && !Object.Equals(SyncOutLook, system.SyncOutLook))
                throw new MergePropertyException(MergeTableName, Fields.SyncOutLook, SyncOutLook, system.SyncOutLook);
            SyncOutLook = system.SyncOutLook;
          }
          bOriginal = GetOriginalFieldValue(Fields.InvtLocationID, out original);
          if (!bOriginal) original = InvtLocationID;
          if (!Object.Equals(original, system.InvtLocationID))
          {
            if (bOriginal && !Object.Equals(InvtLocationID, system.InvtLocationID))
                throw new MergePropertyException(MergeTableName, Fields.InvtLocationID, InvtLocationID, system.InvtLocationID);
            InvtLocationID = system.InvtLocationID;
          }
          bOriginal = GetOriginalFieldValue(Fields.StdDisc, out original);
          if (!bOriginal) original = StdDisc;
          if (!Object.Equals(original, system.StdDisc))
          {
            if (bOriginal && !Object.Equals(StdDisc, system.StdDisc))
                throw new MergePropertyException(MergeTableName, Fields.StdDisc, StdDisc, system.StdDisc);
            StdDisc = system.StdDisc;
          }
          bOriginal = GetOriginalFieldValue(Fields.SalManID, out original);
          if (!bOriginal) original = SalManID;
          if (!Object.Equals(original, system.SalManID))
          {
            if (bOriginal && !Object.Equals(SalManID, system.SalManID))
                throw new MergePropertyException(MergeTableName, Fields.SalManID, SalManID, system.SalManID);
            SalManID = system.SalManID;
          }
          // BillingBossDataId is the last field handled. A field added to the entity needs its own
          // block in this sequence, or merges will not reconcile it.
          bOriginal = GetOriginalFieldValue(Fields.BillingBossDataId, out original);
          if (!bOriginal) original = BillingBossDataId;
          if (!Object.Equals(original, system.BillingBossDataId))
          {
            if (bOriginal && !Object.Equals(BillingBossDataId, system.BillingBossDataId))
                throw new MergePropertyException(MergeTableName, Fields.BillingBossDataId, BillingBossDataId, system.BillingBossDataId);
            BillingBossDataId = system.BillingBossDataId;
          }
          // Reached only after every field block passes. throwIfMergeRequired is forwarded only to
          // PerformSpecialMerging; the field blocks above throw regardless of its value.
          PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }  

        /// <summary>Creates a new Customer loaded with the current key.
        /// (A convenience method that CreateInstance's a new Customer and does a
        /// LoadBykey.)
        /// </summary>      
        protected override Entity NewBasedOnCurrent()
        {
          // The new instance is built from the key alone, so unsaved edits on this instance are
          // not carried over.
          Customer ent = new Customer();
          // Passes the DHO's key as stored, whichever key type it holds.
          ent.LoadByKey(DHO.Key);
          return ent;
        }
        // LoadByKey semantics.
        private void LoadByKey(KeyInfoBase keyInfo)
        {
          // Calls Load(KeyInfoBase) directly rather than TryLoad, and makes no PostPropertySet
          // call, unlike Load(int) and Load(string).
          Load(keyInfo);
        }

        /// <summary>
        /// Deletes all Customers from the database.
        /// </summary>
        /// <returns></returns>
        public static int DeleteAll()
        {
            // Stays 0 if a database error is handled below rather than rethrown.
            int deleteCount=0;

            try
            {
                deleteCount = CustomerDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                // Inside a transaction the exception is rethrown so it reaches the code that owns
                // the transaction. Outside one it goes to DomainExceptionHandler, and if that
                // returns, the method returns 0.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(ex);
            }
            return deleteCount;
        }

        /// <summary>
        /// Counts all instances of Customer in database
        /// </summary>
        /// <returns></returns>
        public static long CountAll()
        {
            // Same error handling as DeleteAll; a handled failure returns 0, which looks the same
            // as an empty table.
            long count=0;

            try
            {
                count = CustomerDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(ex);
            }

            return count;
        }

        public static bool DoesAnyExist()
        {
            // A handled database failure leaves false, which reads the same as no customers at
            // all.
            bool found = false;

            try
            {
              found = CustomerDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(ex);
            }

            return found;
        }

        /// <summary>
        /// Deletes all Customers with the specified id field from the database.
        /// </summary>
        public static void Delete(int id)
        {
            try
            {
              // The single id becomes a one-element key array for DeleteKeys. The same call with a
              // KeyInfo<string> deletes by name.
              CustomerDLO.Instance.DeleteKeys(new KeyInfoBase[]{new KeyInfo<int>(id)}, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                DomainExceptionHandler.HandleException(ex);
            }
        }
        /// <summary>
        /// Loads the Customer with the specified id field from the database into the current instance.
        /// </summary>
        public bool Load(int id)
        {
          // TryLoad reports success as a bool. PostPropertySet("", null) follows only a successful
          // load, so a failed lookup raises no notification.
          bool success = TryLoad(new KeyInfo<int>(id));

          if(success)
          {
            PostPropertySet("", null);
          }

          return success;
        }
        /// <summary>
        /// Loads the Customer with the specified id field into the current instance.
        /// </summary>
        public void LoadExists(int id)
        {
          // Uses Load rather than TryLoad and calls PostPropertySet unconditionally, so it suits
          // ids expected to exist; a missing record is left to Load(KeyInfoBase) to handle.
          Load(new KeyInfo<int>(id));

          // Runs whenever Load returns without throwing, whether or not a record was found.
          PostPropertySet("", null);
        }

        /// <summary>
        /// Determines if any Customers with the specified id exist in the database.
        /// </summary>
        public static bool DoesExist(int id)
        {
          bool found = false;

          try
          {
            // The DoesEntityExist helper receives the key, the DLO and the operation; the catch
            // below turns a handled failure into false.
            found = DoesEntityExist(new KeyInfo<int>(id), CustomerDLO.Instance, ConnectionManager.Instance.GlobalOperation);
          }
          catch (DatabaseException ex)
          {
              if (SimplySystem.Instance.TransactionManager.InTransaction)
                  throw;

              DomainExceptionHandler.HandleException(ex);
          }

          // false means either no match or a database error that was handled rather than rethrown.
          return found;
        }

        /// <summary>
        /// Deletes all Customers with the specified name field from the database.
        /// </summary>
        public static void Delete(string name)
        {
          try
          {
            // Builds a string key from the name, so the DLO matches on name rather than ID.
            CustomerDLO.Instance.DeleteKeys(new KeyInfoBase[]{new KeyInfo<string>(name)}, ConnectionManager.Instance.GlobalOperation);
          }
          catch (DatabaseException ex)
          {
              if (SimplySystem.Instance.TransactionManager.InTransaction)
                  throw;

              DomainExceptionHandler.HandleException(ex);
          }
        }
        /// <summary>
        /// Loads the Customer with the specified name field from the database into the current instance.
        /// </summary>
        public bool Load(string name)
        {
          // Same flow as Load(int) but with a string key, so a customer can be loaded by name.
          bool success = TryLoad(new KeyInfo<string>(name));

          if(success)
          {
            PostPropertySet("", null);
          }

          return success;
        }
        /// <summary>
        /// Loads the Customer with the specified name field into the current instance.
        /// </summary>
        public void LoadExists(string name)
        {
          // Name-keyed counterpart of LoadExists(int), with the same unconditional notification.
          Load(new KeyInfo<string>(name));

          PostPropertySet("", null);
        }

        /// <summary>
        /// Determines if any Customers with the specified name exist in the database.
        /// </summary>
        public static bool DoesExist(string name)
        {
          bool found = false;

          try
          {
            // Name-keyed existence test with the same error handling as DoesExist(int).
            found = DoesEntityExist(new KeyInfo<string>(name), CustomerDLO.Instance, ConnectionManager.Instance.GlobalOperation);
          }
          catch (DatabaseException ex)
          {
              if (SimplySystem.Instance.TransactionManager.InTransaction)
                  throw;

              DomainExceptionHandler.HandleException(ex);
          }

          return found;
        }

        /// <summary>
        /// Deletes all Customers matching the specified filter from the database.
        /// </summary>
        public static void Delete(EntityFilter filter)
        {
          try
          {
            // The filter goes to the DLO unchanged; this method adds only the transaction-aware
            // error handling.
            CustomerDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
          }
          catch (DatabaseException ex)
          {
              if (SimplySystem.Instance.TransactionManager.InTransaction)
                  throw;

              // Outside a transaction, a failed filtered delete is reported only through
              // DomainExceptionHandler; the caller has no return value to check.
              DomainExceptionHandler.HandleException(ex);
          }
        }

        /// <summary>
        /// Tell the framework that you want to know when an instance of this type is saved.
        /// </summary>
        public static event SavedEventHandler CustomerSaved
        {
            // Handlers are registered against typeof(Customer) rather than against an instance, so
            // one subscription is keyed to the type and stays until removed.
            add { AddStaticSavedEventHandler(value, typeof(Customer)); }
            // Removal needs the same delegate that was added, matched against the same type.
            remove { RemoveStaticSavedEventHandler(value, typeof(Customer)); }
        }

        /// <summary>
        /// Tell the framework that you want to know when an instance of this type is deleted.
        /// </summary>
        public static event DeletedEventHandler CustomerDeleted
        {
            // Same type-keyed registration, used for deletes instead of saves.
            add { AddStaticDeletedEventHandler(value, typeof(Customer)); }
            remove { RemoveStaticDeletedEventHandler(value, typeof(Customer)); }
        }

        public int PriceListId
        {
            // Falls back to the regular price list when the stored id is 0 or less, or fails
            // IsPriceListValid. Example: PrcListId 0 or -1 returns GetRegularPriceListId();
            // PrcListId 5 returns 5 if list 5 is valid and the regular id otherwise. The <= 0 test
            // short-circuits, so IsPriceListValid is never called for those ids.
            get { return (PrcListId <= 0 || !PriceLists.Instance.IsPriceListValid(PrcListId) ? PriceLists.GetRegularPriceListId() : PrcListId); }
            // Stores the raw value, so reading PriceListId back can return a different id than the
            // one set.
            set { PrcListId = value; }
        }
        protected override ListRecMgr ListRecManager
        {
            // Supplies the single CustomerListRecMgr instance to the base entity.
            get { return CustomerListRecMgr.Instance; }
        }
        public bool Internal
        {
            // Satisfies ILedgerWithInternalFlag by aliasing IntCust, so both names read and write
            // the same DHO field.
            get { return IntCust; }
            // Setting Internal goes through IntCust's change guard, so assigning the current value
            // does nothing.
            set { IntCust = value; }
        }
    }
}
