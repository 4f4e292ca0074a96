/*
 * Represents one customer ship-to address as a change-tracked entity whose values live in a
 * CustShpDHO and are read and written through CustShpDLO. Each property setter brackets its write
 * with PrePropertySet and PostPropertySet so the base class can track changes, and every
 * constructor sets the merge rule to retain local values. Load fills the DHO by key, and Merge
 * reconciles this instance field by field against a copy read from disk. The static Delete removes
 * a row by id without needing an instance.
 */
using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Domain entity for CustShp, a customer's ship-to address (table tCustShp).
    /// </summary>
    public partial class CustShp : SimplyEntity
    {
        #region Initialization and construction

        public CustShp()
            : base()
        {
            // Each of the four constructors sets this same rule, so a new constructor needs this
            // line too for instances to behave alike.
            this.MergeRule = TableMergeRule.RetainLocalValues;
        }

        public CustShp(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            this.MergeRule = TableMergeRule.RetainLocalValues;
        }

        public CustShp(ITracksChanges parent, string parentPropertyName, CustShpDHO dho)
            : base(parent, parentPropertyName)
        {
            SetDHO(dho);
            this.MergeRule = TableMergeRule.RetainLocalValues;
        }

        public CustShp(int id)
        {
            // Writes the id straight into the DHO and bypasses the Id setter, so neither
            // PrePropertySet nor PostPropertySet runs and the id is not recorded as a change. The
            // DHO must already exist when this body runs, or this line throws
            // NullReferenceException.
            MyDHO.Id = id;
            this.MergeRule = TableMergeRule.RetainLocalValues;
        }

        /// <summary>
        /// Hides the base member with a typed view of DHO; the cast throws InvalidCastException if
        /// DHO holds any other kind of holder.
        /// </summary>
        protected new CustShpDHO MyDHO
        {
            [DebuggerStepThrough]
            get { return (CustShpDHO)DHO; }
        }

        /// <summary>
        /// The key is a single int, the same Id that Load and Delete take.
        /// </summary>
        public new KeyInfo<int> Key
        {
            [DebuggerStepThrough]
            get { return (KeyInfo<int>)MyDHO.Key; }
        }

        #endregion

        protected override EntityDLO DLO
        {
            // All instances share the one CustShpDLO instance for their data access.
            get { return CustShpDLO.Instance; }
        }

        #region Properties

        public virtual int CustId
        {
            [DebuggerStepThrough]
            get { return MyDHO.CustId; }
            // Every setter follows this pattern. Assigning the current value does nothing;
            // otherwise PrePropertySet gets the old and new values, the DHO is written, and
            // PostPropertySet runs in finally, so it fires even when the write throws. For
            // strings, != compares contents, so assigning an equal but distinct string is skipped
            // as well.
            set { if (CustId != value) { PrePropertySet("CustId", CustId, value); try { MyDHO.CustId = value; } finally { PostPropertySet("CustId", value); } } }
        }
        public virtual int Id
        {
            [DebuggerStepThrough]
            get { return MyDHO.Id; }
            // Id has a setter like any other field, so changing it here goes through change
            // tracking, unlike the id written by the CustShp(int) constructor.
            set { if (Id != value) { PrePropertySet("Id", Id, value); try { MyDHO.Id = value; } finally { PostPropertySet("Id", value); } } }
        }
        public virtual string AddrName
        {
            [DebuggerStepThrough]
            get { return MyDHO.AddrName; }
            set { if (AddrName != value) { PrePropertySet("AddrName", AddrName, value); try { MyDHO.AddrName = value; } finally { PostPropertySet("AddrName", value); } } }
        }
        public virtual string AddrNameF
        {
            [DebuggerStepThrough]
            get { return MyDHO.AddrNameF; }
            set { if (AddrNameF != value) { PrePropertySet("AddrNameF", AddrNameF, value); try { MyDHO.AddrNameF = value; } finally { PostPropertySet("AddrNameF", value); } } }
        }
        public virtual string Contact
        {
            [DebuggerStepThrough]
            get { return MyDHO.Contact; }
            set { if (Contact != value) { PrePropertySet("Contact", Contact, value); try { MyDHO.Contact = value; } finally { PostPropertySet("Contact", value); } } }
        }
        public virtual string Street1
        {
            [DebuggerStepThrough]
            get { return MyDHO.Street1; }
            set { if (Street1 != value) { PrePropertySet("Street1", Street1, value); try { MyDHO.Street1 = value; } finally { PostPropertySet("Street1", value); } } }
        }
        public virtual string Street2
        {
            [DebuggerStepThrough]
            get { return MyDHO.Street2; }
            set { if (Street2 != value) { PrePropertySet("Street2", Street2, value); try { MyDHO.Street2 = value; } finally { PostPropertySet("Street2", value); } } }
        }
        public virtual string City
        {
            [DebuggerStepThrough]
            get { return MyDHO.City; }
            set { if (City != value) { PrePropertySet("City", City, value); try { MyDHO.City = value; } finally { PostPropertySet("City", value); } } }
        }
        public virtual string ProvState
        {
            [DebuggerStepThrough]
            get { return MyDHO.ProvState; }
            set { if (ProvState != value) { PrePropertySet("ProvState", ProvState, value); try { MyDHO.ProvState = value; } finally { PostPropertySet("ProvState", value); } } }
        }
        public virtual string Country
        {
            [DebuggerStepThrough]
            get { return MyDHO.Country; }
            set { if (Country != value) { PrePropertySet("Country", Country, value); try { MyDHO.Country = value; } finally { PostPropertySet("Country", value); } } }
        }
        public virtual string PostalZip
        {
            [DebuggerStepThrough]
            get { return MyDHO.PostalZip; }
            set { if (PostalZip != value) { PrePropertySet("PostalZip", PostalZip, value); try { MyDHO.PostalZip = value; } finally { PostPropertySet("PostalZip", value); } } }
        }
        public virtual string ShipPhn1
        {
            [DebuggerStepThrough]
            get { return MyDHO.ShipPhn1; }
            set { if (ShipPhn1 != value) { PrePropertySet("ShipPhn1", ShipPhn1, value); try { MyDHO.ShipPhn1 = value; } finally { PostPropertySet("ShipPhn1", value); } } }
        }
        public virtual string ShipPhn2
        {
            [DebuggerStepThrough]
            get { return MyDHO.ShipPhn2; }
            set { if (ShipPhn2 != value) { PrePropertySet("ShipPhn2", ShipPhn2, value); try { MyDHO.ShipPhn2 = value; } finally { PostPropertySet("ShipPhn2", value); } } }
        }
        public virtual string ShipFax
        {
            [DebuggerStepThrough]
            get { return MyDHO.ShipFax; }
            set { if (ShipFax != value) { PrePropertySet("ShipFax", ShipFax, value); try { MyDHO.ShipFax = value; } finally { PostPropertySet("ShipFax", value); } } }
        }
        public virtual string ShipEmail
        {
            [DebuggerStepThrough]
            get { return MyDHO.ShipEmail; }
            set { if (ShipEmail != value) { PrePropertySet("ShipEmail", ShipEmail, value); try { MyDHO.ShipEmail = value; } finally { PostPropertySet("ShipEmail", value); } } }
        }
        public virtual bool DefAddr
        {
            [DebuggerStepThrough]
            get { return MyDHO.DefAddr; }
            set { if (DefAddr != value) { PrePropertySet("DefAddr", DefAddr, value); try { MyDHO.DefAddr = value; } finally { PostPropertySet("DefAddr", value); } } }
        }

        #endregion

        /// <summary>
        /// The ship-to name in the language the program runs in.
        /// </summary>
        public string NameInCurrentLang
        {
            // UseEnglish picks the field: true returns AddrName and false returns AddrNameF. For
            // example, with AddrName "Head office" and AddrNameF "Siège social", a non-English
            // session gets "Siège social". No fallback to the other field is made when the chosen
            // one is empty.
            get { return SimplyLanguage.Instance.UseEnglish() ? AddrName : AddrNameF; }
        }

        public override SimplyEntity CreateInstance()
        {
            return new CustShp();
        }

        protected override EntityDHO CreateDHO()
        {
            return new CustShpDHO();
        }

        public override bool Load()
        {
            // Reloads using whatever Id the DHO holds now, including one set through the Id
            // property or the CustShp(int) constructor.
            return Load(MyDHO.Id);
        }

        public bool Load(int id)
        {
            // The PostPropertySet call runs only after TryLoad succeeds; on failure, false is
            // returned and nothing else is signalled.
            bool success = base.TryLoad(new KeyInfo<int>(id));
            if (success)
            {
                PostPropertySet("", null);
            }
            return success;
        }

        protected override Entity NewBasedOnCurrent()
        {
            // Builds a separate instance and fills it by loading this instance's key rather than
            // by copying its properties.
            CustShp newInst = new CustShp();
            newInst.Load(this.DHO.Key);
            return newInst;
        }

        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // Merge needs another CustShp. Anything else, null included, raises a
            // MergePropertyException that names no single property and carries this instance and
            // null as the two values.
            CustShp disk = fromDisk as CustShp;
            if (disk == null)
            {
                throw new MergePropertyException("CustShp", "none", this, null);
            }
            // Every field below is merged the same way. When GetOriginalFieldValue returns false,
            // its out value is ignored and the current value stands in for the original. If disk
            // equals the original, the local value is kept. If disk differs, there is a recorded
            // original, and the local value also differs from disk, both sides changed and a
            // conflict is thrown; otherwise the disk value is taken.
            object original;
            bool isOriginal;
            isOriginal = GetOriginalFieldValue("CustId", out original);
            if (!isOriginal) original = CustId;
            if (!Object.Equals(original, disk.CustId))
            {
                if (isOriginal && !Object.Equals(CustId, disk.CustId))
                    throw new MergePropertyException("CustShp", "CustId", CustId, disk.CustId);
                // The disk value is taken through the property rather than the DHO, so it passes
                // through PrePropertySet and PostPropertySet like any other edit.
                CustId = disk.CustId;
            }
            isOriginal = GetOriginalFieldValue("Id", out original);
            if (!isOriginal) original = Id;
            if (!Object.Equals(original, disk.Id))
            {
                if (isOriginal && !Object.Equals(Id, disk.Id))
                    throw new MergePropertyException("CustShp", "Id", Id, disk.Id);
                // Id is merged like any other field, so a differing disk Id replaces the local one
                // when no original is recorded for it.
                Id = disk.Id;
            }
            isOriginal = GetOriginalFieldValue("AddrName", out original);
            if (!isOriginal) original = AddrName;
            if (!Object.Equals(original, disk.AddrName))
            {
                if (isOriginal && !Object.Equals(AddrName, disk.AddrName))
                    throw new MergePropertyException("CustShp", "AddrName", AddrName, disk.AddrName);
                AddrName = disk.AddrName;
            }
            isOriginal = GetOriginalFieldValue("AddrNameF", out original);
            if (!isOriginal) original = AddrNameF;
            if (!Object.Equals(original, disk.AddrNameF))
            {
                if (isOriginal && !Object.Equals(AddrNameF, disk.AddrNameF))
                    throw new MergePropertyException("CustShp", "AddrNameF", AddrNameF, disk.AddrNameF);
                AddrNameF = disk.AddrNameF;
            }
            // Fields are handled in this fixed order, and a conflict stops the method at once.
            // Fields merged before the conflicting one keep their disk values, and
            // PerformSpecialMerging is not reached.
            isOriginal = GetOriginalFieldValue("Contact", out original);
            if (!isOriginal) original = Contact;
            if (!Object.Equals(original, disk.Contact))
            {
                if (isOriginal && !Object.Equals(Contact, disk.Contact))
                    throw new MergePropertyException("CustShp", "Contact", Contact, disk.Contact);
                Contact = disk.Contact;
            }
            isOriginal = GetOriginalFieldValue("Street1", out original);
            if (!isOriginal) original = Street1;
            if (!Object.Equals(original, disk.Street1))
            {
                if (isOriginal && !Object.Equals(Street1, disk.Street1))
                    throw new MergePropertyException("CustShp", "Street1", Street1, disk.Street1);
                Street1 = disk.Street1;
            }
            isOriginal = GetOriginalFieldValue("Street2", out original);
            if (!isOriginal) original = Street2;
            if (!Object.Equals(original, disk.Street2))
            {
                if (isOriginal && !Object.Equals(Street2, disk.Street2))
                    throw new MergePropertyException("CustShp", "Street2", Street2, disk.Street2);
                Street2 = disk.Street2;
            }
            isOriginal = GetOriginalFieldValue("City", out original);
            if (!isOriginal) original = City;
            if (!Object.Equals(original, disk.City))
            {
                // Example: with original City "Ottawa", local "Toronto" and disk "Montreal", this
                // throws with "Toronto" and "Montreal". If local is still "Ottawa" with no
                // recorded original and disk is "Montreal", the field takes "Montreal". If local
                // and disk are both "Toronto", the same value is assigned and the setter skips it.
                if (isOriginal && !Object.Equals(City, disk.City))
                    throw new MergePropertyException("CustShp", "City", City, disk.City);
                City = disk.City;
            }
            isOriginal = GetOriginalFieldValue("ProvState", out original);
            if (!isOriginal) original = ProvState;
            if (!Object.Equals(original, disk.ProvState))
            {
                if (isOriginal && !Object.Equals(ProvState, disk.ProvState))
                    throw new MergePropertyException("CustShp", "ProvState", ProvState, disk.ProvState);
                ProvState = disk.ProvState;
            }
            isOriginal = GetOriginalFieldValue("Country", out original);
            if (!isOriginal) original = Country;
            if (!Object.Equals(original, disk.Country))
            {
                if (isOriginal && !Object.Equals(Country, disk.Country))
                    throw new MergePropertyException("CustShp", "Country", Country, disk.Country);
                Country = disk.Country;
            }
            isOriginal = GetOriginalFieldValue("PostalZip", out original);
            if (!isOriginal) original = PostalZip;
            if (!Object.Equals(original, disk.PostalZip))
            {
                if (isOriginal && !Object.Equals(PostalZip, disk.PostalZip))
                    throw new MergePropertyException("CustShp", "PostalZip", PostalZip, disk.PostalZip);
                PostalZip = disk.PostalZip;
            }
            isOriginal = GetOriginalFieldValue("ShipPhn1", out original);
            if (!isOriginal) original = ShipPhn1;
            if (!Object.Equals(original, disk.ShipPhn1))
            {
                if (isOriginal && !Object.Equals(ShipPhn1, disk.ShipPhn1))
                    throw new MergePropertyException("CustShp", "ShipPhn1", ShipPhn1, disk.ShipPhn1);
                ShipPhn1 = disk.ShipPhn1;
            }
            isOriginal = GetOriginalFieldValue("ShipPhn2", out original);
            if (!isOriginal) original = ShipPhn2;
            if (!Object.Equals(original, disk.ShipPhn2))
            {
                if (isOriginal && !Object.Equals(ShipPhn2, disk.ShipPhn2))
                    throw new MergePropertyException("CustShp", "ShipPhn2", ShipPhn2, disk.ShipPhn2);
                ShipPhn2 = disk.ShipPhn2;
            }
            isOriginal = GetOriginalFieldValue("ShipFax", out original);
            if (!isOriginal) original = ShipFax;
            if (!Object.Equals(original, disk.ShipFax))
            {
                if (isOriginal && !Object.Equals(ShipFax, disk.ShipFax))
                    throw new MergePropertyException("CustShp", "ShipFax", ShipFax, disk.ShipFax);
                ShipFax = disk.ShipFax;
            }
            isOriginal = GetOriginalFieldValue("ShipEmail", out original);
            if (!isOriginal) original = ShipEmail;
            if (!Object.Equals(original, disk.ShipEmail))
            {
                if (isOriginal && !Object.Equals(ShipEmail, disk.ShipEmail))
                    throw new MergePropertyException("CustShp", "ShipEmail", ShipEmail, disk.ShipEmail);
                ShipEmail = disk.ShipEmail;
            }
            isOriginal = GetOriginalFieldValue("DefAddr", out original);
            if (!isOriginal) original = DefAddr;
            if (!Object.Equals(original, disk.DefAddr))
            {
                if (isOriginal && !Object.Equals(DefAddr, disk.DefAddr))
                    throw new MergePropertyException("CustShp", "DefAddr", DefAddr, disk.DefAddr);
                DefAddr = disk.DefAddr;
            }
            // Runs only after every field above has merged without a conflict, and receives both
            // arguments unchanged.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }

        public static void Delete(int id)
        {
            try
            {
                // Deletes by key alone, through the shared DLO within the global operation; no
                // instance is loaded first.
                CustShpDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<int>(id) }, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException dbException)
            {
                // Inside a transaction, the DatabaseException is rethrown with throw;, which keeps
                // its stack trace, so it reaches the code running the transaction. Outside one, it
                // goes to DomainExceptionHandler, and Delete returns normally unless that handler
                // throws. Exceptions of other types are not caught here.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(dbException);
            }
        }
    }
}
