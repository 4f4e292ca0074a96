/*
 * Domain entity for one vendor and tax authority pair with an Exempt flag, held in a
 * VendTaxDetailDHO and persisted through the VendTaxDetailDLO singleton under ConnectionManager's
 * global operation. Property setters write to the DHO only when the value changes, and they
 * bracket that write with PrePropertySet and PostPropertySet. The load, existence and delete
 * helpers all build the same composite VenTxDtKey from VenId and TaxAuth. Merge reconciles this
 * object with a copy read from disk field by field. The static helpers share one error rule: a
 * DatabaseException is rethrown inside a transaction and otherwise passed to
 * DomainExceptionHandler.
 */
using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
namespace Sage.Simply.Domain.Entities
{
    using System;
    using Sage.Simply.DataTypes;
    using Sage.Simply.Common;
    using Sage.Simply.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    using global::Simply.Domain.Utility;
    using Sage.Simply.DataAccess.Custom;
    
    /// <summary>
    /// Implements ILedgerTaxExempt by exposing VenId as LedgerID at the bottom of the class.
    /// </summary>
    public class VendTaxDetail : SimplyEntity, ILedgerTaxExempt
    {
        
        public VendTaxDetail()
		{
            MergeRule = TableMergeRule.AutoMerge;
		}
		
        public VendTaxDetail(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
		{
            MergeRule = TableMergeRule.AutoMerge;
        }
		
        public VendTaxDetail( ITracksChanges parent, string parentPropertyName,  VendTaxDetailDHO dho ) : base(parent, parentPropertyName) 
        {
            SetDHO(dho);
            MergeRule = TableMergeRule.AutoMerge;
		}

        /// <summary>
        /// Writes the key fields straight into MyDHO instead of through the properties, so no
        /// PrePropertySet or PostPropertySet calls are made for them.
        /// </summary>
        public VendTaxDetail(int venId, int taxAuth)
        {
            MyDHO.VenId = venId;
            MyDHO.TaxAuth = taxAuth;
            MergeRule = TableMergeRule.AutoMerge;
        }

        /// <summary>
        /// Every property below reads and writes through this cast, so a DHO of another type would
        /// make them throw InvalidCastException.
        /// </summary>
        protected VendTaxDetailDHO MyDHO 
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return (VendTaxDetailDHO)DHO; }
        }

        /// <summary>
        /// Same composite key type that Load, LoadWithChildren, DoesExist and Delete build from a
        /// venId and taxAuth pair.
        /// </summary>
        public KeyInfo<KeyInfoWrapper.VenTxDtKey> Key 
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return (KeyInfo<KeyInfoWrapper.VenTxDtKey>)MyDHO.Key; }
        }
		
        protected override EntityDLO DLO 
		{
            get { return VendTaxDetailDLO.Instance; }
		}

        /// <summary>
        /// Vendor number
        /// </summary>
        public virtual int VenId
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return MyDHO.VenId; }
            set
            {
                // An unchanged value returns early and raises no notifications; PostPropertySet
                // sits in finally, so it still runs if the DHO write throws.
                if(this.VenId != value)
                {
                    this.PrePropertySet("VenId", this.VenId, value);
                    try
                    {
                        MyDHO.VenId = value;
                    }
                    finally
                    {
                        this.PostPropertySet("VenId", value);
                    }
                }
            }
        }
        
        
        /// <summary>
        /// Tax authority code
        /// </summary>
        public virtual int TaxAuth
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return MyDHO.TaxAuth; }
            set
            {
                if(this.TaxAuth != value)
                {
                    this.PrePropertySet("TaxAuth", this.TaxAuth, value);
                    try
                    {
                        MyDHO.TaxAuth = value;
                    }
                    finally
                    {
                        this.PostPropertySet("TaxAuth", value);
                    }
                }
            }
        }
        
        
        /// <summary>
        /// Exempt status for this vendor and tax authority code
        /// </summary>
        public virtual bool Exempt
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return MyDHO.Exempt; }
            set
            {
                if(this.Exempt != value)
                {
                    this.PrePropertySet("Exempt", this.Exempt, value);
                    try
                    {
                        MyDHO.Exempt = value;
                    }
                    finally
                    {
                        this.PostPropertySet("Exempt", value);
                    }
                }
            }
        }
        
        /// <summary>
        /// LockNextPID, GetNextPID and IsStatusChanged each delegate to the DLO singleton with the
        /// global operation and use no data from this instance.
        /// </summary>
        public override int LockNextPID()
        {
            return VendTaxDetailDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }
        
        public override int GetNextPID()
        {
            return VendTaxDetailDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }

        public override bool IsStatusChanged()
        {
            
            return VendTaxDetailDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }
	
        /// <summary>
        /// Returns a fresh, empty entity of this type, with AutoMerge set by the parameterless
        /// constructor.
        /// </summary>
        public override SimplyEntity CreateInstance()
        {
            return new VendTaxDetail();
        }
		
        protected override EntityDHO CreateDHO() 
        {
            return new VendTaxDetailDHO();
        }
		
        /// <summary>
        /// Retrieves a VendTaxDetail.  Tries to find the VendTaxDetail, and returns true if the VendTaxDetail is found; otherwise, returns false. 
        /// Derived from the table's primary key columns.
        /// </summary>
		public override bool Load()
		{
            // The key comes from whatever VenId and TaxAuth the DHO holds now; PostPropertySet
            // with an empty name and a null value runs only when the load succeeds.
            bool retVal = this.Load(MyDHO.VenId, MyDHO.TaxAuth);
            if (retVal)
            {
                PostPropertySet("", null);
            }
            return retVal;
        }
        
        /// <summary>
        /// Creates and/or Gets the VendTaxDetail and then loads subentities.
        /// </summary>
        public bool LoadWithChildren(int venId, int taxAuth)
        {
            // Builds the same composite key as Load(int, int), but hands it to LoadWithChildren
            // instead of TryLoad.
            return this.LoadWithChildren(new KeyInfo<KeyInfoWrapper.VenTxDtKey>(new KeyInfoWrapper.VenTxDtKey(venId, taxAuth)));
        }

        
        /// <summary>
        /// Reject changes back to original values.
        /// </summary>
        public override void RejectChanges()
        {
            // Adds nothing beyond the base RejectChanges.
            base.RejectChanges();
        }

        
        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();
            
            // Unique columns are automatically reset when the DHO 
            // is reset/cleared. The following code is to explicitly
            // reset the original value cache of those properties, so 
            // that the proper values will come out of exGetOriginal...()
            MyDHO.VenId = 0;
            MyDHO.TaxAuth = 0;
        }
        
        
        public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // A null argument, or one that is not a VendTaxDetail, throws MergePropertyException
            // with property "none" before any field is compared.
            VendTaxDetail objFromDisk = fromDisk as VendTaxDetail;
            if (objFromDisk == null)
            {
                throw new MergePropertyException("VendTaxDetail", "none", this, null);
            }
            // For each field the base value is the recorded original if there is one, else the
            // current value; a disk value that differs from it is taken unless an original was
            // recorded and the current value also differs from disk. Example: recorded VenId 5,
            // current 7, disk 9 throws; no recorded original, current 7, disk 9 sets VenId to 9.
            bool originalSpecified;
            object originalValue;
            originalSpecified = this.GetOriginalFieldValue("VenId", out originalValue);
            if (!originalSpecified)
            {
                originalValue = VenId;
            }
            if (!object.Equals(originalValue, objFromDisk.VenId)) 
            {
                if (originalSpecified && !object.Equals(VenId, objFromDisk.VenId))
                {
                    throw new MergePropertyException("VendTaxDetail", "VenId", VenId, objFromDisk.VenId);
                }
                // Taking the disk value goes through the property setter, so change notifications
                // fire for it.
                VenId = objFromDisk.VenId;
            }
            originalSpecified = this.GetOriginalFieldValue("TaxAuth", out originalValue);
            if (!originalSpecified)
            {
                originalValue = TaxAuth;
            }
            if (!object.Equals(originalValue, objFromDisk.TaxAuth)) 
            {
                if (originalSpecified && !object.Equals(TaxAuth, objFromDisk.TaxAuth))
                {
                    throw new MergePropertyException("VendTaxDetail", "TaxAuth", TaxAuth, objFromDisk.TaxAuth);
                }
                TaxAuth = objFromDisk.TaxAuth;
            }
            originalSpecified = this.GetOriginalFieldValue("Exempt", out originalValue);
            if (!originalSpecified)
            {
                originalValue = Exempt;
            }
            if (!object.Equals(originalValue, objFromDisk.Exempt)) 
            {
                if (originalSpecified && !object.Equals(Exempt, objFromDisk.Exempt))
                {
                    throw new MergePropertyException("VendTaxDetail", "Exempt", Exempt, objFromDisk.Exempt);
                }
                Exempt = objFromDisk.Exempt;
            }
            // Runs only after all three fields have merged without a conflict exception.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
        }
        
        
        /// <summary>
        /// Builds a separate VendTaxDetail and loads it through base.Load with this entity's
        /// current DHO key, leaving this object untouched.
        /// </summary>
        protected override Entity NewBasedOnCurrent()
        {
            VendTaxDetail currentEntity = new VendTaxDetail();
            currentEntity.LoadByKey(DHO.Key);
            return currentEntity;
        }
        
        
        private void LoadByKey(KeyInfoBase keyInfo)
        {
            base.Load(keyInfo);
        }
        
        /// <summary>
        /// Returns the row count reported by the DLO; if DomainExceptionHandler.HandleException
        /// returns normally, the result stays 0.
        /// </summary>
        public static int DeleteAll() 
        {
            int deletedRowCount = 0;
            try
            {
                deletedRowCount = VendTaxDetailDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch(DatabaseException de)
            {
                // Inside a transaction the exception is rethrown unchanged; outside one it is
                // handed to the domain handler and not rethrown here.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(de);
                }
            }
            return deletedRowCount;
        }

        /// <summary>
        /// Same error rule as DeleteAll; a handled failure returns 0.
        /// </summary>
        public static long CountAll() 
        {
            long retVal = 0;
            try
            {
                retVal = VendTaxDetailDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch(DatabaseException de)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(de);
                }
            }
            return retVal; 
        }

        /// <summary>
        /// Same error rule; a handled failure returns false, so it cannot be told apart from an
        /// empty table.
        /// </summary>
        public static bool DoesAnyExist() 
        {
            bool retVal = false;
            try
            {
                retVal = VendTaxDetailDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch(DatabaseException de)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(de);
                }
            }
            return retVal; 
        }

        public static void Delete(int venId, int taxAuth) 
        {
            try
            {
                // DeleteKeys takes an array, so the single composite key is wrapped in a
                // one-element KeyInfoBase array.
                VendTaxDetailDLO.Instance.DeleteKeys(new KeyInfoBase[]{new KeyInfo<KeyInfoWrapper.VenTxDtKey>(new KeyInfoWrapper.VenTxDtKey(venId, taxAuth))}, ConnectionManager.Instance.GlobalOperation);
            }
            catch(DatabaseException de)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(de);
                }
            }
        }
        /// <summary>
        /// Looks for an existing VendTaxDetail and returns true if it is found; otherwise, returns false. This method does not populate any extra information.
        /// </summary>
        public bool Load(int venId, int taxAuth)
        {
            // TryLoad reports a missing row as false rather than raising an error.
            bool retVal = TryLoad(new KeyInfo<KeyInfoWrapper.VenTxDtKey>(new KeyInfoWrapper.VenTxDtKey(venId, taxAuth)));
            if (retVal)
            {
                PostPropertySet("", null);
            }
            return retVal;
        }

        public void LoadExists(int venId, int taxAuth)
        {
            // Unlike Load(int, int), this uses base.Load rather than TryLoad and returns nothing;
            // PostPropertySet("", null) runs whenever base.Load returns.
            base.Load(new KeyInfo<KeyInfoWrapper.VenTxDtKey>(new KeyInfoWrapper.VenTxDtKey(venId, taxAuth)));
			PostPropertySet("", null);
        }

        public static bool DoesExist(int venId, int taxAuth)
        {
            bool retVal = false;
            try
            {
                // Checks existence through Entity.DoesEntityExist with the DLO singleton; a
                // handled database error leaves the result false.
                retVal = Entity.DoesEntityExist(new KeyInfo<KeyInfoWrapper.VenTxDtKey>(new KeyInfoWrapper.VenTxDtKey(venId, taxAuth)), VendTaxDetailDLO.Instance, ConnectionManager.Instance.GlobalOperation);
            }
            catch(DatabaseException de)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(de);
                }
            }
            return retVal;
        }
        
        public static void Delete(EntityFilter filter) 
        {
            try
            {
                // Deletes the rows matched by the filter, under the same transaction-dependent
                // error rule.
                VendTaxDetailDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch(DatabaseException de)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(de);
                }
            }
        }
        
        public static event SavedEventHandler VendTaxDetailSaved 
        {
            add
            {
                // Handlers are registered against typeof(VendTaxDetail) rather than an instance,
                // and removal must pass the same delegate to take one off.
                Entity.AddStaticSavedEventHandler(value, typeof(VendTaxDetail));
            }
            remove
            {
                Entity.RemoveStaticSavedEventHandler(value, typeof(VendTaxDetail));
            }
        }
        
        public static event DeletedEventHandler VendTaxDetailDeleted 
        {
            add
            {
                Entity.AddStaticDeletedEventHandler(value, typeof(VendTaxDetail));
            }
            remove
            {
                Entity.RemoveStaticDeletedEventHandler(value, typeof(VendTaxDetail));
            }
        }

        public int LedgerID
        {
            get
            {
                // LedgerID is VenId under another name; setting it goes through the VenId setter,
                // so change checks and notifications still apply.
                return this.VenId;
            }
            set
            {
                this.VenId = value;
            }
        }
    }
}
