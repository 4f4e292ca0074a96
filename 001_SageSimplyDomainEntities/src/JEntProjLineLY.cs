using System;
using System.Diagnostics;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common;

using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes;

using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// Class JEntProjLineLY.
	/// </summary>
	public class JEntProjLineLY : JEntProjLine
	{
		#region Construction

		/// <summary>
		///  A default constructor is required for all Business Entities
		/// </summary>
		public JEntProjLineLY() : base()
		{
			// Prior-year lines are never merged by table rule, so every constructor sets NoMerge.
			MergeRule = TableMergeRule.NoMerge;			
		}
		
		/// <summary>
		///  A parent constructor is required for all Business Entity sub-collections
		/// </summary>
		public JEntProjLineLY(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
			MergeRule = TableMergeRule.NoMerge;			
		}

		/// <summary>
		///  A DHO constructor is required for all Business Entity sub-collections
		/// </summary>
		public JEntProjLineLY(ITracksChanges parent, string parentPropertyName, JEntProjLineLYDHO dho) : base(parent, parentPropertyName)
		{
			// The DHO is attached before MergeRule is set, so the rule applies to the loaded row.
			SetDHO(dho);
			MergeRule = TableMergeRule.NoMerge;			
				
		}

		/// <summary>
		///  This constructor is supplied for convienence allowing the developer to construct a new object with pre-set 
		///  primary key properties. (There is no equivalent constructor for child relationships because you must
		///  use the add method to add child object in that case) 
		/// </summary>
		public JEntProjLineLY(int jEntId
		                       , short lineNumAc
		                       , short lineNumPj
		                       , int compId) : base()
		{
	        // Only the four key parts are preset here; other fields keep their DHO defaults until
	        // set or loaded.
	        MyDHO.JEntId = jEntId;
	        MyDHO.LineNumAc = lineNumAc;
	        MyDHO.LineNumPj = lineNumPj;
	        MyDHO.CompId = compId;
			MergeRule = TableMergeRule.NoMerge;			
            }
			/// <summary>
			/// Typed view of the base DHO; the cast holds because CreateDHO always builds a
			/// JEntProjLineLYDHO.
			/// </summary>
			protected JEntProjLineLYDHO MyDHO
		{
			[DebuggerStepThrough]
			get { return (JEntProjLineLYDHO)DHO; }
		}

		/// <summary>
		/// Composite primary key.
		/// </summary>
		public KeyInfo<JEntLYPKey> Key
		{
			[DebuggerStepThrough]
			get { return (KeyInfo<JEntLYPKey>)MyDHO.Key; }
		}
		#endregion
		
		#region Dependencies

		/// <summary>
		/// Provides low level access to the database interface for operatons like save/load.
		/// </summary>
		protected override EntityDLO DLO
		{
			get
			{
				return JEntProjLineLYDLO.Instance;
			}
		}
		
		/// <summary>
		/// Gets/sets the next PID object. Custom implementation is required.
		/// </summary>
		/// <returns>The next, free pid for the given algoritm!</returns>
		public override int LockNextPID()
		{
			// The PID is taken under the global operation, so it shares that operation's
			// connection and transaction.
			return JEntProjLineLYDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}
		 
		/// <summary>
		/// Returns the next free PID _without_ locking one! This method should only be used indicativly.
		/// NOTE: This function does not guarantee 100% that the resulting pid will be used, a simple
		///       call to LockNextPID() may not return the same pid because an unknown actor may have
		///       issued a LockNextPID() without storing an entity.
		/// </summary>
		/// <returns>The next, free pid for the given algoritm!</returns>
		public override int GetNextPID()
		{
			// This value may already be taken by the time it is used, because nothing is reserved.
			return JEntProjLineLYDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}
		
		/// <summary>
		/// Gets whether or not the Entity status has been provided and whether or not it has been changed.
		/// </summary>
		/// <returns>If the Entity status has been provided, whether or not the current value has been changed.</returns>
		public override bool IsStatusChanged() 
		{
			return JEntProjLineLYDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}
		
		/// <summary>
		/// Needed to implement the Clone() method.
		/// </summary>
		/// <returns>A new instance of JEntProjLineLY.</returns>
		public override SimplyEntity CreateInstance()
		{
			return new JEntProjLineLY();
		}
		/// <summary>
		/// Creates the specific DHO needed to store and transport data for this entity
		/// </summary>
		protected override EntityDHO CreateDHO()
		{
			return new JEntProjLineLYDHO();
		}
		/// <summary>
		/// Read in an object from the database indentified by the entities primary key.
		///
		/// NOTE: This method is overrriden in order to load the snapshot of key based
		/// entities after a load is performed
		/// </summary>
		/// <returns>True if the entity was loaded.</returns>
		public override bool Load()
		{
			// Reloads using the key parts already held in the DHO, so those must be set before
			// calling.
			bool result = Load(MyDHO.JEntId, MyDHO.LineNumAc, MyDHO.LineNumPj, MyDHO.CompId);
			
			if (result)
			{
				// Raised only after a successful load, so listeners see the loaded values and not
				// a half-filled entity.
				PostPropertySet(String.Empty, null);
			}
			return result;
		}
		
		/// <summary>
		/// Loads the object identified by the primary key values together with its children.
		/// </summary>
		/// <param name="jEntId">Foreign Key from JEntAcctLineLY</param>
		/// <param name="lineNumAc">Foreign Key from JEntAcctLineLY</param>
		/// <param name="lineNumPj">Project line number</param>
		/// <param name="compId">Foreign Key from JEntAcctLineLY</param>
		/// <returns>True when successful.</returns>
		public bool LoadWithChildren(int jEntId
		                       , short lineNumAc
		                       , short lineNumPj
		                       , int compId)
		{
			return LoadWithChildren(new KeyInfo<JEntLYPKey>(new JEntLYPKey(jEntId, lineNumAc, lineNumPj, compId)));
		}			
		
		/// <summary>
		/// Reject any changes made to the instance of an object since the last save.
		/// </summary>
		public override void RejectChanges()
		{			
			// No extra state to reset beyond the base class.
			base.RejectChanges();
		}

		/// <summary>
		/// Once the save is accepted the row is stored with the current home amount.
		/// </summary>
		public override void AcceptChanges()
		{
			base.AcceptChanges();
			MyDHO.StoredHomeAmount = MyDHO.HomeAmount;
		}
		
		/// <summary>
		/// This method is called when this instance is being used as template for creating
		/// new instances, primarily used in Clone() and Save() 
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			// Base reset runs first, then the key parts are cleared, so a clone or re-save starts
			// with an empty key rather than reusing the template's identity.
			base.ResetAsAddedInternal();

		        MyDHO.JEntId = 0;
		        MyDHO.LineNumAc = 0;
		        MyDHO.LineNumPj = 0;
		        MyDHO.CompId = 0;
		}		
	
		/// <summary>
		/// Performs an update-merge from a provieded entity instance to this instance.
		/// This is used internally to managed optimistic locking and does not commonly need
		/// to be called by the callee.
		/// </summary>
		/// <param name="fromDisk">The instance that was loaded from the database.</param>
		/// <param name="throwIfMergeRequired">If set to true, throws if merge is required
		/// and custom merge rule is not needed on one or more fields.</param>
		public override void Merge(Object fromDisk, bool throwIfMergeRequired)
		{
			bool success;
			object originalValue;
			
			// A null or differently typed source cannot be compared field by field, so it is
			// rejected below.
			JEntProjLineLY updateInstance = fromDisk as JEntProjLineLY;
			
			if (updateInstance == null)
			{
				// "none" marks that no single property failed; the source object itself was
				// unusable.
				throw new MergePropertyException("JEntProjLineLY", "none", this, null);
			}
			
			// Merge Property: JEntId
			success = GetOriginalFieldValue("JEntId", out originalValue);            
			// If the property value is unknown, don't use it for comparison.
			if (!success)
			{					
				// Without a recorded original value the current value stands in, so the field only
				// differs when the disk copy differs from what is held now.
				originalValue = JEntId;
			}
			// The field is taken from disk only when disk changed it since it was read.
			if (!Object.Equals(originalValue, updateInstance.JEntId))
			{
										// Both sides changed the field to different values, which
										// is a conflict and throws instead of losing either
										// change.
										if (success && !Object.Equals(JEntId, originalValue) && !Object.Equals(JEntId,updateInstance.JEntId))
				{
					throw new MergePropertyException("JEntProjLineLY", "JEntId", JEntId, updateInstance.JEntId);
				}
				// Only disk changed the field, so its value is adopted.
				JEntId = updateInstance.JEntId;
		
			}
			
			// Merge Property: LineNumAc
			success = GetOriginalFieldValue("LineNumAc", out originalValue);            
			// If the property value is unknown, don't use it for comparison.
			if (!success)
			{					
				originalValue = LineNumAc;
			}
			if (!Object.Equals(originalValue, updateInstance.LineNumAc))
			{
										if (success && !Object.Equals(LineNumAc, originalValue) && !Object.Equals(LineNumAc,updateInstance.LineNumAc))
				{
					throw new MergePropertyException("JEntProjLineLY", "LineNumAc", LineNumAc, updateInstance.LineNumAc);
				}
				LineNumAc = updateInstance.LineNumAc;
		
			}
			
			// Merge Property: LineNumPj
			success = GetOriginalFieldValue("LineNumPj", out originalValue);            
			// If the property value is unknown, don't use it for comparison.
			if (!success)
			{					
				originalValue = LineNumPj;
			}
			if (!Object.Equals(originalValue, updateInstance.LineNumPj))
			{
										if (success && !Object.Equals(LineNumPj, originalValue) && !Object.Equals(LineNumPj,updateInstance.LineNumPj))
				{
					throw new MergePropertyException("JEntProjLineLY", "LineNumPj", LineNumPj, updateInstance.LineNumPj);
				}
				LineNumPj = updateInstance.LineNumPj;
		
			}
			
			// Merge Property: ProjectID
			success = GetOriginalFieldValue("ProjectID", out originalValue);            
			// If the property value is unknown, don't use it for comparison.
			if (!success)
			{					
				originalValue = ProjectID;
			}
			if (!Object.Equals(originalValue, updateInstance.ProjectID))
			{
										if (success && !Object.Equals(ProjectID, originalValue) && !Object.Equals(ProjectID,updateInstance.ProjectID))
				{
					throw new MergePropertyException("JEntProjLineLY", "ProjectID", ProjectID, updateInstance.ProjectID);
				}
				ProjectID = updateInstance.ProjectID;
		
			}
			
			// Merge Property: HomeAmount
			success = GetOriginalFieldValue("HomeAmount", out originalValue);            
			// If the property value is unknown, don't use it for comparison.
			if (!success)
			{					
				originalValue = HomeAmount;
			}
			if (!Object.Equals(originalValue, updateInstance.HomeAmount))
			{
										if (success && !Object.Equals(HomeAmount, originalValue) && !Object.Equals(HomeAmount,updateInstance.HomeAmount))
				{
					throw new MergePropertyException("JEntProjLineLY", "HomeAmount", HomeAmount, updateInstance.HomeAmount);
				}
				HomeAmount = updateInstance.HomeAmount;
		
			}
			
			// Merge Property: CompId
			success = GetOriginalFieldValue("CompId", out originalValue);            
			// If the property value is unknown, don't use it for comparison.
			if (!success)
			{					
				originalValue = CompId;
			}
			if (!Object.Equals(originalValue, updateInstance.CompId))
			{
										if (success && !Object.Equals(CompId, originalValue) && !Object.Equals(CompId,updateInstance.CompId))
				{
					throw new MergePropertyException("JEntProjLineLY", "CompId", CompId, updateInstance.CompId);
				}
				CompId = updateInstance.CompId;
		
			}
			
			// Merge Property: PrjHrsId
			success = GetOriginalFieldValue("PrjHrsId", out originalValue);            
			// If the property value is unknown, don't use it for comparison.
			if (!success)
			{					
				originalValue = PrjHrsId;
			}
			if (!Object.Equals(originalValue, updateInstance.PrjHrsId))
			{
										if (success && !Object.Equals(PrjHrsId, originalValue) && !Object.Equals(PrjHrsId,updateInstance.PrjHrsId))
				{
					throw new MergePropertyException("JEntProjLineLY", "PrjHrsId", PrjHrsId, updateInstance.PrjHrsId);
				}
				PrjHrsId = updateInstance.PrjHrsId;
		
			}

			// Runs after all plain fields are merged, so custom merging sees the combined values.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		/// <summary>
		/// This method is used internally to construct a new instance of an object using the 
		/// current object as a guide for configuration. This method is used internally during
		/// the merge process.  Under normal circumstances it does not need to be called.
		/// </summary>
		protected override Entity NewBasedOnCurrent()
		{
			JEntProjLineLY tmp = new JEntProjLineLY();
            // The new instance is loaded by the current DHO key, so it reflects the stored row for
            // the same record.
            tmp.LoadByKey(DHO.Key);
            return tmp;
		}
		/// <summary>
		/// This method is used internally in order to create an entity using an 
		/// instance of the compound key.
		/// </summary>
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			// NOTE:: we will use our generic entity Load since we have no specific logic to 
			// perform for this operation.
			base.Load(keyInfo);
		}
		#endregion

		#region Static Methods


		/// <summary>
		/// Delete all instances from the database. If clear is successful,
		/// method causes all entities in the underlying collection to enter the Deleted status
		/// </summary>
		/// <returns>Number of records deleted</returns>
		public static int DeleteAll()
		{
			// Returns 0 when the delete fails outside a transaction and the error is only logged.
			int retVal = 0;

			try
			{			
				// The delete runs under the global operation, so inside a transaction it commits
				// or rolls back with it.
				retVal = JEntProjLineLYDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
                // When In a transaction the exception will serve to roll back active transaction
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                // Otherwise, log and continue
				DomainExceptionHandler.HandleException(e);
			}

			return retVal;
		}


		/// <summary>
		/// Returns a count of all of the instances of this type in the database. 
		/// </summary>
		/// <returns>Number of records</returns>
		public static long CountAll()
		{
			// Returns 0 if the count fails outside a transaction, which cannot be told apart from
			// an empty table.
			long retVal = 0;

			try
			{			
				retVal = JEntProjLineLYDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
                // When In a transaction the exception will serve to roll back active transaction
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                // Otherwise, log and continue
				DomainExceptionHandler.HandleException(e);
			}

			return retVal;
		}


		/// <summary>
		/// This method quickly evaluates whether or not any instances of the table are present
		/// in the database.  This method is much faster than CountAll() because it is non-reflective
		/// and stops on the first matching record
		/// </summary>
		/// <returns>True if at least one instance of the object is present on the database.</returns>
		public static bool DoesAnyExist()
		{
			// A failure outside a transaction returns false, the same as an empty table.
			bool retVal = false;

			try
			{			
				retVal = JEntProjLineLYDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
                // When In a transaction the exception will serve to roll back active transaction
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                // Otherwise, log and continue
				DomainExceptionHandler.HandleException(e);
			}
			return retVal;
		}
		
		/// <summary>
		/// This method allows instances to be deleted by their primary key directly without 
		/// first loading and then deleting
		/// </summary>
		/// <param name="jEntId">Primary key value</param>
		/// <param name="lineNumAc">Primary key value</param>
		/// <param name="lineNumPj">Primary key value</param>
		/// <param name="compId">Primary key value</param>
		public static void Delete(int jEntId
		                       , short lineNumAc
		                       , short lineNumPj
		                       , int compId)
		{
			try
			{
		       // A single key is wrapped in an array because the DLO deletes in batches of keys.
		       JEntProjLineLYDLO.Instance.DeleteKeys(
		                                            new KeyInfoBase[] {new KeyInfo<JEntLYPKey>(new JEntLYPKey(jEntId
		                     , lineNumAc
		                     , lineNumPj
		                     , compId))}, 
                                                           ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
                // When In a transaction the exception will serve to roll back active transaction
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                // Otherwise, log and continue
				DomainExceptionHandler.HandleException(e);
			}
		}
					/// <summary>
		///  This overloaded version of load is supplied for convenience so that you do not have to
		///  create your own kay info.  If the load succeeds, this instance will represnt the 
		///  object identified by the primary key values.  Non-exception returns indicate that an instance was found.
		/// 
		/// NOTE: This method is overrriden in order to load the snapshot of key based
		/// entities after a load is performed.
		/// 
		/// </summary>
		/// <param name="jEntId">Primary key value</param>
		/// <param name="lineNumAc">Primary key value</param>
		/// <param name="lineNumPj">Primary key value</param>
		/// <param name="compId">Primary key value</param>
		/// <returns>True if entity exists, else false.</returns>
		public bool Load(int jEntId
		                       , short lineNumAc
		                       , short lineNumPj
		                       , int compId)
		{
			// TryLoad returns false rather than throwing when the row is missing.
			bool result = TryLoad(new KeyInfo<JEntLYPKey>(new JEntLYPKey(jEntId
			                     , lineNumAc
			                     , lineNumPj
			                     , compId)));
			
			if (result)
			{				
				PostPropertySet(String.Empty, null);
			}

			return result;
		
		}
		
		/// <summary>
		/// This overloaded version of load is supplied for convenience so that you do not have to
		/// create your own key.  If the load succeeds, this instance will represnt the 
		/// object identified by the primary key values.  Non-exception returns indicate that an instance was found.
		/// 
		/// NOTE: This method is overrriden in order to load the snapshot of key based
		/// entities after a load is performed.
		/// 
		/// </summary>
		/// <param name="jEntId">Primary key value</param>
		/// <param name="lineNumAc">Primary key value</param>
		/// <param name="lineNumPj">Primary key value</param>
		/// <param name="compId">Primary key value</param>
		/// <throws>EntityNotFoundException if no object instance could be loaded.</throws>
		public void LoadExists(int jEntId
		                       , short lineNumAc
		                       , short lineNumPj
		                       , int compId)
		{
			// Unlike the overload above this Load is expected to throw when nothing matches, so
			// the event below only runs after a found row.
			Load(new KeyInfo<JEntLYPKey>(new JEntLYPKey(jEntId
	                     , lineNumAc
	                     , lineNumPj
	                     , compId)));
			PostPropertySet(String.Empty, null);
		}
		
		/// <summary>
		/// This method tells you if an instance with the the given data is already in the database.
		/// </summary>
		/// <param name="jEntId">Primary key value</param>
		/// <param name="lineNumAc">Primary key value</param>
		/// <param name="lineNumPj">Primary key value</param>
		/// <param name="compId">Primary key value</param>
		/// <returns>True if the instance exists.</returns>
		public static bool DoesExist(int jEntId
		                       , short lineNumAc
		                       , short lineNumPj
		                       , int compId)
		{
			 // Stays false when the check fails outside a transaction, so a database error reads
			 // as not found.
			 bool retVal = false;

			try
			{
				retVal = (Entity.DoesEntityExist(
                                                new KeyInfo<JEntLYPKey>(new JEntLYPKey(
                                                          jEntId
		                                                , lineNumAc
		                                                , lineNumPj
		                                                , compId)), 
                                                   JEntProjLineLYDLO.Instance,
                                                   ConnectionManager.Instance.GlobalOperation));
			}
			catch (DatabaseException e)
			{
                // When In a transaction the exception will serve to roll back active transaction
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                // Otherwise, log and continue
				DomainExceptionHandler.HandleException(e);
			}

            return retVal;
		}
		
		/// <summary>
		/// This method provides for instance deletion based on an arbitrary expression.  Caution
		/// must be taken particularly with entities using direct generation of primary key, as any expression
		/// will use that pid to filter.  
		/// </summary>
		/// <param name="filter">Filter selecting the instances to delete</param>
		public static void Delete(EntityFilter filter)
		{
			try
			{			
				// Every row matching the filter is deleted in one call; a filter matching
				// everything clears the table.
				JEntProjLineLYDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
                // When In a transaction the exception will serve to roll back active transaction
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;

                // Otherwise, log and continue
				DomainExceptionHandler.HandleException(e);
			}
		}
		#endregion

		#region Business Methods		
		/// <summary>
		/// Saved event will get triggered any time the class is saved
		/// Developers should use this to handle any post save actions
		/// </summary>
		public static event SavedEventHandler JEntProjLineLYSaved
		{
			add
			{
				// Handlers are stored per type, so they fire for every JEntProjLineLY saved, not
				// one instance.
				AddStaticSavedEventHandler(value, typeof(JEntProjLineLY));
			}
			remove
			{
				RemoveStaticSavedEventHandler(value, typeof(JEntProjLineLY));
			}			
		}
		/// <summary>
		/// Deleted event will get triggered any time the class is deleted in the DB
		/// </summary>
		public static event DeletedEventHandler JEntProjLineLYDeleted
		{
			add
			{
				AddStaticDeletedEventHandler(value, typeof(JEntProjLineLY));
			}
			remove
			{
				RemoveStaticDeletedEventHandler(value, typeof(JEntProjLineLY));
			}			
		}

		/// <summary>
		/// Save this Entity in the Database
		/// </summary>
		/// <param name="dbOperation">The database operation context</param>
		protected override void SaveInternal(DbOperationContext dbOperation)
		{
			// The line is stored first; the balance updates below run only if this save did not
			// throw.
			base.SaveInternal(dbOperation);

			// A new line adds its HomeAmount to the balances; a stored line adds only the change
			// from the amount it is stored with.
			UpdateProjBalanceFwd();
		}

		/// <summary>
		/// Update the prior year ProjBalanceFwd based on the account number
		/// </summary>
		/// <returns>True when the balances were updated.</returns>
        private bool UpdateProjBalanceFwd()
        {
            // LoadExists throws when ProjectID names no project, which stops the update before any
            // balance changes.
            Project project = new Project();
            project.LoadExists(ProjectID);

            // The clone keeps the project's values from before the change so the ledger update can
            // compare old and new.
            Project clone = (Project)project.Clone();

            // A stored line is already in the balances with its stored amount, so saving it again
            // adds only the difference.
            Money amount = IsAdded ? HomeAmount : HomeAmount - new Money(MyDHO.StoredHomeAmount);

            // Debit-type accounts feed the opening expense balance and others the opening revenue
            // balance; for example, an amount of 250 on a debit account raises StartExpBal by
            // 250.
            bool isDebitType = AccountRanges.Instance.IsDebitType(AccountLine.AccountNumber);
            if (isDebitType)
                project.StartExpBal += amount;
            else
                project.StartRevBal += amount;

            // The balance-forward row for the account number is always updated.
            UpdateBalanceForward(new AcctNum(AccountLine.AccountNumber), ProjectID, amount);

            // With a department part in the account number, the row for that account with its
            // department is updated as well, so one line can change two rows.
            if (AcctNum.GetDepartmentID(AccountLine.AccountNumber) != 0)
                UpdateBalanceForward(AccountLine.AccountNumber, ProjectID, amount);

            // Writes the changed opening balance using the clone as the earlier state.
            project.UpdateLedgerAndStatus(clone);
            // Always true; a failure surfaces as an exception, never as false.
            return true;
        }

        /// <summary>
        /// Update ProjBalanceFwd account balance
        /// </summary>
        /// <param name="acctNum">acctNum</param>
        /// <param name="projID">projID</param>
        /// <param name="amount">amount</param>
		private void UpdateBalanceForward(IAcctNum acctNum, int projID, Money amount)
		{
			// The row is found by account, department and project; the department comes from the
			// account number.
			ProjBalanceFwd projBalFwd = new ProjBalanceFwd(acctNum.AcctNumAsID, AcctNum.GetDepartmentID(acctNum), projID);
			// When no balance-forward row exists the amount is skipped and no row is created.
			if(projBalFwd.Load())
			{
				projBalFwd.Balance += amount;
				projBalFwd.Save();
			}
		}
		#endregion
	}
	
}
