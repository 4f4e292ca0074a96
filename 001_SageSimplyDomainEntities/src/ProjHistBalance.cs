/*
 * Entity for one project history balance record, keyed by the pair ProjectId and HistSet and
 * backed by a ProjHistBalanceDHO, with ProjHistBalanceDLO as its data access object. Property
 * setters ignore unchanged values and wrap each DHO write in PrePropertySet/PostPropertySet so
 * change tracking sees it. Instance loads build a KeyInfo<PrjHBalKey> from the two key parts.
 * Static helpers run against ConnectionManager.Instance.GlobalOperation, rethrow a
 * DatabaseException inside a transaction and otherwise pass it to DomainExceptionHandler. Merge
 * reconciles this copy with one read from disk, field by field.
 */
using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataAccess.Collections;
using Simply.Domain.Utility;
namespace Sage.Simply.Domain.Entities
{
    public class ProjHistBalance : SimplyEntity
    {
        #region Constructors
        public ProjHistBalance()
            :base()
        {
            // Each of the four constructors ends by setting MergeRule to None.
            MergeRule = TableMergeRule.None;  // Default this
        }
        public ProjHistBalance(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            MergeRule = TableMergeRule.None;  // Default this
        }
        public ProjHistBalance(ITracksChanges parent, string parentPropertyName, ProjHistBalanceDHO dho)
            : base(parent, parentPropertyName)
        {
            // The given dho is installed before MergeRule is set, so the entity wraps the caller's
            // data rather than a fresh DHO.
            SetDHO(dho);
            MergeRule = TableMergeRule.None;  // Default this
        }
        public ProjHistBalance(int projectId, short histSet)
        {
            // Writes the key parts straight into the DHO and bypasses the property setters, so no
            // PrePropertySet/PostPropertySet calls are made for them.
            MyDHO.ProjectId = projectId;
            MyDHO.HistSet = histSet;
            MergeRule = TableMergeRule.None;  // Default this
        }
        #endregion
        #region Convenience properties & instance methods
        /// <summary>
        /// The cast throws InvalidCastException if DHO holds some other DHO type.
        /// </summary>
        protected ProjHistBalanceDHO MyDHO
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (ProjHistBalanceDHO)DHO; }
        }
        public KeyInfo<KeyInfoWrapper.PrjHBalKey> Key
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return (KeyInfo<KeyInfoWrapper.PrjHBalKey>)DHO.Key; }
        }
        protected override EntityDLO DLO
        {
            get { return ProjHistBalanceDLO.Instance; }
        }
        #endregion
        #region Properties
        public virtual int ProjectId
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.ProjectId; }
            // Setter pattern shared by every property: equal values are a no-op. PrePropertySet
            // receives the old and new values. The finally block makes PostPropertySet run even
            // when the DHO assignment throws.
            set
            {
                if (ProjectId != value)
                {
                    PrePropertySet("ProjectId", ProjectId, value);
                    try
                    {
                        MyDHO.ProjectId = value;
                    }
                    finally
                    {
                        PostPropertySet("ProjectId", value);
                    }
                }
            }      
        }
        public virtual short HistSet
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.HistSet; }
            set
            {
                if (HistSet != value)
                {
                    PrePropertySet("HistSet", HistSet, value);
                    try
                    {
                        MyDHO.HistSet = value;
                    }
                    finally
                    {
                        PostPropertySet("HistSet", value);
                    }
                }
            }      
        }
        public virtual double StartRevenueBalance
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.StartRevenueBalance; }
            set
            {
                // Doubles are compared exactly. NaN != NaN is true, so assigning NaN always goes
                // through the Pre/Post calls, even when the value is already NaN.
                if (StartRevenueBalance != value)
                {
                    PrePropertySet("StartRevenueBalance", StartRevenueBalance, value);
                    try
                    {
                        MyDHO.StartRevenueBalance = value;
                    }
                    finally
                    {
                        PostPropertySet("StartRevenueBalance", value);
                    }
                }
            }      
        }
        public virtual double StartExpenseBalance
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return MyDHO.StartExpenseBalance; }
            set
            {
                if (StartExpenseBalance != value)
                {
                    PrePropertySet("StartExpenseBalance", StartExpenseBalance, value);
                    try
                    {
                        MyDHO.StartExpenseBalance = value;
                    }
                    finally
                    {
                        PostPropertySet("StartExpenseBalance", value);
                    }
                }
            }      
        }
        
        #endregion
        #region Required Table Level Instance Methods
        public override int LockNextPID()
        {
            
			// Delegates directly to the DLO; unlike the static helpers, there is no
			// DatabaseException handling here.
			return ProjHistBalanceDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }
        public override int GetNextPID()
        {
            
			return ProjHistBalanceDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }
        public override bool IsStatusChanged()
        {
            
			return ProjHistBalanceDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);  
        }
        #endregion
        #region Implementation of Abstract methods from Entity
        public override SimplyEntity CreateInstance()
        {   
            return new ProjHistBalance();
        }
        protected override EntityDHO CreateDHO()
        {
            return new ProjHistBalanceDHO();
        }
        #endregion
        #region Implementation of Overriddable methods from Entity
        public override bool Load()
        {
            // Reloads using the key already held in the DHO. Load(int, short) itself calls
            // PostPropertySet on success, so a successful load reaches
            // PostPropertySet(string.Empty, null) twice.
            bool result = Load(MyDHO.ProjectId, MyDHO.HistSet);
            if (result)
            {
                PostPropertySet(string.Empty, null);
            } 
            return result;

        }
        public bool LoadWithChildren(int projectId, short histSet)
        {
            // Builds the composite key from the two parts and hands it to the base child-loading
            // overload.
            return LoadWithChildren(new KeyInfo<KeyInfoWrapper.PrjHBalKey>(new KeyInfoWrapper.PrjHBalKey(projectId, histSet)));
        }
        public override void RejectChanges()
        {
            base.RejectChanges();
        }
        protected override void ResetAsAddedInternal()
        {
            base.ResetAsAddedInternal();
            // After the base reset, the key parts are zeroed directly on the DHO, bypassing the
            // setters.
            MyDHO.ProjectId = 0;
            MyDHO.HistSet = 0;
        }
	    public override void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // A null fromDisk, or an object of another type, throws a MergePropertyException with
            // "none" as the property name.
            ProjHistBalance fromDiskEntity = fromDisk as ProjHistBalance;
            if (fromDiskEntity == null)
            {
                throw new MergePropertyException("ProjHistBalance", "none", this, null);
            }

            object origValue;
            // For each field the baseline is the original value recorded by GetOriginalFieldValue,
            // or the current value if none was recorded. When disk differs from that baseline, a
            // local edit that also differs from disk is a conflict and throws. Otherwise the disk
            // value is taken through the setter. Example: original 100, local 150, disk 120
            // throws; unedited 100 with disk 120 becomes 120.
            bool isDiskChanged = GetOriginalFieldValue("ProjectId", out origValue);
            if (! isDiskChanged)
            {
                origValue = ProjectId;
            }
            // origValue is boxed, so Equals compares it as an object against the disk value.
            if (!origValue.Equals(fromDiskEntity.ProjectId))
            {
                if (isDiskChanged && !ProjectId.Equals(fromDiskEntity.ProjectId))
                {
                    throw new MergePropertyException("ProjHistBalance", "ProjectId", ProjectId, fromDiskEntity.ProjectId);
                }
                ProjectId = fromDiskEntity.ProjectId;
            }
            isDiskChanged = GetOriginalFieldValue("HistSet", out origValue);
            if (! isDiskChanged)
            {
                origValue = HistSet;
            }
            if (!origValue.Equals(fromDiskEntity.HistSet))
            {
                if (isDiskChanged && !HistSet.Equals(fromDiskEntity.HistSet))
                {
                    throw new MergePropertyException("ProjHistBalance", "HistSet", HistSet, fromDiskEntity.HistSet);
                }
                HistSet = fromDiskEntity.HistSet;
            }
            isDiskChanged = GetOriginalFieldValue("StartRevenueBalance", out origValue);
            if (! isDiskChanged)
            {
                origValue = StartRevenueBalance;
            }
            if (!origValue.Equals(fromDiskEntity.StartRevenueBalance))
            {
                if (isDiskChanged && !StartRevenueBalance.Equals(fromDiskEntity.StartRevenueBalance))
                {
                    throw new MergePropertyException("ProjHistBalance", "StartRevenueBalance", StartRevenueBalance, fromDiskEntity.StartRevenueBalance);
                }
                StartRevenueBalance = fromDiskEntity.StartRevenueBalance;
            }
            isDiskChanged = GetOriginalFieldValue("StartExpenseBalance", out origValue);
            if (! isDiskChanged)
            {
                origValue = StartExpenseBalance;
            }
            if (!origValue.Equals(fromDiskEntity.StartExpenseBalance))
            {
                if (isDiskChanged && !StartExpenseBalance.Equals(fromDiskEntity.StartExpenseBalance))
                {
                    throw new MergePropertyException("ProjHistBalance", "StartExpenseBalance", StartExpenseBalance, fromDiskEntity.StartExpenseBalance);
                }
                StartExpenseBalance = fromDiskEntity.StartExpenseBalance;
            }
            
            // throwIfMergeRequired is used only by PerformSpecialMerging, after all four field
            // merges; the conflicts above throw regardless of it.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
	    }
        protected override Entity NewBasedOnCurrent()
        {
            // Builds a separate instance holding the stored row for this entity's key and leaves
            // this object's pending values untouched.
            ProjHistBalance newVersion = new ProjHistBalance();
            newVersion.LoadByKey(DHO.Key);
            return newVersion;
        }
        private void LoadByKey(KeyInfoBase keyInfo)
        {
            // Don't want the specialized one w/ no child load
            base.Load(keyInfo);
        }
        #endregion
		#region Load and Delete Methods
		public static int DeleteAll()
		{
			// If HandleException returns instead of throwing, the method returns this initial 0.
			int count = 0;
			
			try
			{
				count = ProjHistBalanceDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);				
			}
			catch (DatabaseException e)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					// Inside a transaction the error propagates via "throw;", which keeps the
					// stack trace, to whoever runs the transaction.
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(e);
				}
			}

			return count;
		}
        /// <summary>
		/// Get a count of all of this type of Entity.
		/// </summary>
		public static long CountAll()
		{
			long count = 0;
			
			try
			{
				count = ProjHistBalanceDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);				
			}
			catch (DatabaseException e)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(e);
				}
			}

			return count;
		}        	  	
        public static bool DoesAnyExist()
        {
            // Stays false when a handled DatabaseException interrupts the query.
            bool doesExist = false;
	
	        try
            {
				doesExist = ProjHistBalanceDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
	        catch (DatabaseException e)
	        {
		       if (SimplySystem.Instance.TransactionManager.InTransaction)
		       {
			        throw;
		       }
		       else
		       {
			        DomainExceptionHandler.HandleException(e);
		       }
	        }
            
            return doesExist;
        }
        ///<summsary>Delete an item based on the key values specified.</summary>
        public static void Delete(int projectId, short histSet)
        { 
            try
            {
                // The single composite key is wrapped in a one-element array for the DLO's
                // multi-key DeleteKeys.
                ProjHistBalanceDLO.Instance.DeleteKeys(new KeyInfoBase[] {
                    new KeyInfo<KeyInfoWrapper.PrjHBalKey>(new KeyInfoWrapper.PrjHBalKey(projectId, histSet)) }, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(e);
                }
            }        
        }        
        /// <summsary>Load an item based on the key values specified.</summary>
        public bool Load(int projectId, short histSet)
        {
            // PostPropertySet(string.Empty, null) is called only when TryLoad reports success.
            bool result = TryLoad(new KeyInfo<KeyInfoWrapper.PrjHBalKey>(new KeyInfoWrapper.PrjHBalKey(projectId, histSet)));
	        if (result)
	        {
		        PostPropertySet(string.Empty, null);
	        }
        	
	        return result;
        }
        /// <summary>This load should be called in situation where your predominate concern is
        /// not having an EntityNotFoundException raised.  This is the case when you need to
        /// determine if an entity should be created in lieu of retrieving existing data.</summary>
        /// <remarks>You MUST verify afterwards if the record actually existed.  If not, it
        /// will need to be created.  The only way to tell if it did not exist, is to interrogate
        /// properties that are not your primary key.  You are assured that all of them will be 
        /// null, 0, false, etc. (excepting boolean properties with default values of True)</remarks>
        public void LoadExists(int projectId, short histSet)
        {
            KeyInfo<KeyInfoWrapper.PrjHBalKey> keyInfo = new KeyInfo<KeyInfoWrapper.PrjHBalKey>(new KeyInfoWrapper.PrjHBalKey(projectId, histSet));
            // Calls the base Load(KeyInfoBase) overload rather than TryLoad.
            Load(keyInfo);
            // Unlike Load(int, short), this runs even when no record was found.
            PostPropertySet(string.Empty, null);
        }
        /// <summsary>Determine if an entity with the specified key exists.</summary>
        public static bool DoesExist(int projectId, short histSet)
        { 
            bool doesExist = false;
            
            try
            {
                // The existence check goes through the shared DoesEntityExist with this type's
                // DLO; a handled DatabaseException leaves the result false.
                doesExist = DoesEntityExist(new KeyInfo<KeyInfoWrapper.PrjHBalKey>(new KeyInfoWrapper.PrjHBalKey(projectId, histSet)), ProjHistBalanceDLO.Instance,
                    ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(e);
                }
            }        
            
            return doesExist;
        }
		/// <summary>Load Entities for the given filter and perform specified 
        /// action(Delete) on it.</summary>
        /// <param name="filter">The filter criteria for selecting which ProjHistBalances to delete.</param>	
		public static void Delete(EntityFilter filter)
		{
            try
            {
                // The whole filter goes to the DLO in a single call; the entities are not loaded
                // here one by one.
                ProjHistBalanceDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException e)
            {
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }
                else
                {
                    DomainExceptionHandler.HandleException(e);
                }
            }        
        }       
        #endregion
        #region Save/Add/Delete Events
        public static event SavedEventHandler ProjHistBalanceSaved
        {
            // Handlers are registered through Entity keyed by typeof(ProjHistBalance), so this
            // class stores no delegate itself.
            add { Entity.AddStaticSavedEventHandler(value, typeof(ProjHistBalance)); }
            remove { Entity.RemoveStaticSavedEventHandler(value, typeof(ProjHistBalance)); }
        }
        
        public static event DeletedEventHandler ProjHistBalanceDeleted
        {
            add { Entity.AddStaticDeletedEventHandler(value, typeof(ProjHistBalance)); }
            remove { Entity.RemoveStaticDeletedEventHandler(value, typeof(ProjHistBalance)); }
        }
       #endregion

    }
}
