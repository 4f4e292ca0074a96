using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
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
	/// Entity representation of the database structure for &quot;BgtAct_cu&quot;.
	/// </summary>
	public class AccountBudget : AccountBudgetBase
	{

		/// <summary>
		/// Constructs a new instance.
		/// </summary>
		public AccountBudget() : base()
		{
			// Every constructor sets this rule, so edits made at the same time are merged field by
			// field and conflicting ones raise errors. A new constructor must set it too.
			MergeRule = TableMergeRule.AutomaticWithErrorIfConflicting;
		}

		/// <summary>
		/// Constructs a new instance.
		/// </summary>
		/// <param name="parent">The parent entity.</param>
		/// <param name="parentPropertyName">The property in the parent.</param>
		public AccountBudget(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
			MergeRule = TableMergeRule.AutomaticWithErrorIfConflicting;
		}

		/// <summary>
		/// Constructs a new instance.
		/// </summary>
		/// <param name="parent">The parent entity.</param>
		/// <param name="parentPropertyName">The property on the parent.</param>
		/// <param name="dho">The DHO for this instance.</param>
		public AccountBudget(ITracksChanges parent, string parentPropertyName, AccountBudgetDHO dho) : base(parent, parentPropertyName)
		{
			// The given DHO is set before the merge rule, so the instance works on the caller's
			// data holder rather than a new one.
			SetDHO(dho);
			MergeRule = TableMergeRule.AutomaticWithErrorIfConflicting;
		}

		#region Constructor Overloads

		/// <summary>
		/// Constructs a new instance.
		/// </summary>
		/// <param name="acctNum">acctNum.</param>
		public AccountBudget(AcctNum acctNum) : this(acctNum, 0) { }

		/// <summary>
		/// Constructs a new instance.
		/// </summary>
		/// <param name="acctNum">acctNum.</param>
		/// <param name="deptId">deptId.</param>
		public AccountBudget(AcctNum acctNum, int deptId)
		{
			// The key is stored as the account's ID form. A DeptId of 0 is what the one-argument
			// constructor passes for a budget that is not per department.
			MyDHO.AcctNum = acctNum.AcctNumAsID; //*
			MyDHO.DeptId = deptId; //*

			MergeRule = TableMergeRule.AutomaticWithErrorIfConflicting;
		}

		#endregion

		/// <summary>
		/// A reference to the DHO for this instance.
		/// </summary> 
		protected AccountBudgetDHO MyDHO { get { return (AccountBudgetDHO) DHO; } }

		public new KeyInfo<KeyInfoWrapper.BgtActKey> Key { get { return (KeyInfo<KeyInfoWrapper.BgtActKey>) MyDHO.Key; } }

		#region override methods

		/// <summary>
		/// Property for the DLO associated with this Entity.
		/// </summary>
		protected override EntityDLO DLO { get { return AccountBudgetDLO.Instance; } }

		/// <summary>
		/// Locks the NextPID and returns it.
		/// </summary>
		/// <returns>pidValue</returns>
		public override int LockNextPID()
		{
			return AccountBudgetDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}


		/// <summary>
		/// Returns the NextPID.
		/// </summary>
		/// <returns>pidValue</returns>
		public override int GetNextPID()
		{
			return AccountBudgetDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Returns a bool indicating whether or not the Status has been changed.
		/// </summary>
		/// <returns>bool flag</returns>
		public override bool IsStatusChanged()
		{
			return AccountBudgetDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}
		
		/// <summary>
		/// Creates a new instance of this class.
		/// </summary>
		/// <returns>
		/// The new instance of this class.
		/// </returns>
		public override SimplyEntity CreateInstance()
		{
			return new AccountBudget();
		}
		
		/// <summary>
		/// Creates a DHO of the correct type for this Entity
		/// </summary>	
		/// <returns> a Entity DHO</returns>
		protected override EntityDHO CreateDHO() { return new AccountBudgetDHO(); }

		/// <summary>
		/// Loads a AccountBudget Database record into current instance.
		/// </summary>  
		/// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">Thrown when a database error occurs.</exception>
		public override bool Load()
		{
			// This reloads using the key values already held in the DHO. It returns false, without
			// throwing, when no record matches.
			bool returnValue = Load(AcctNum, MyDHO.DeptId);
			// PostPropertySet runs only after a successful load, so a failed load does not report
			// a property change.
			if(returnValue) { PostPropertySet("", null); }
			return returnValue;
		}

		/// <summary>
		/// Load a AccountBudget Database Record based on the values of the key field(s).
		/// This also loads any child records contained in Collections.
		/// This method is used instead of Load (which is inherited from Entity)
		/// because the properties of the keyInfo need to be passed in as parameters.
		/// </summary>
		/// <param name="acctNum">acctNum.</param>
		/// <param name="deptId">deptId.</param>
		/// <returns>true</returns>
		public bool LoadWithChildren(AcctNum acctNum, int deptId)
		{
			return LoadWithChildren(new KeyInfo<KeyInfoWrapper.BgtActKey>(new KeyInfoWrapper.BgtActKey(acctNum.AcctNumAsID, deptId)));
		}

		/// <summary>
		/// Resets all properties to their original values.
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();

		}
		/// <summary>
		/// resets entity as added for the reset.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			// Both key parts are cleared so that a record reset as added does not keep the key of
			// the record it came from.
			MyDHO.AcctNum=0;  //* Reset Key
			MyDHO.DeptId=0;  //* Reset Key
		}

		/// <summary>
		/// Merge two objects.
		/// </summary>  
		/// <param name="fromDisk">instance of AccountBudget to merge from.</param>
		/// <param name="throwIfMergeRequired">if true, an exception will be thrown if an Automatic merge is required</param> 
		/// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.MergePropertyException">Thrown when a merge error occurs.</exception>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// Merge takes the on-disk copy and folds its changes into this edited instance. If the
			// argument is not an AccountBudget (or is null), it throws at once and no field is
			// merged.
			AccountBudget fromDiskType = fromDisk as AccountBudget;
			if(fromDiskType == null)
				throw new MergePropertyException("AccountBudget", "none", this, null);

			bool hasOrigValue;
			object origValue;
		

			//Merge change from properties into merge objects
			hasOrigValue = this.GetOriginalFieldValue("AcctNum", out origValue);
			// When no original value is recorded, the current value stands in for it. This means
			// any difference from disk is taken from disk without a conflict check, because
			// hasOrigValue is false.
			if(! hasOrigValue) {origValue = this.AcctNum;}		
			if(!object.Equals(origValue, fromDiskType.AcctNum))
			{
				if(hasOrigValue && !object.Equals(this.AcctNum,fromDiskType.AcctNum))
					throw new MergePropertyException("AccountBudget", "AcctNum", this.AcctNum, fromDiskType.AcctNum);
				// Changing AcctNum here changes part of the record key, since the key is built
				// from AcctNum and DeptId.
				this.AcctNum=fromDiskType.AcctNum;
			}
		

			//Merge change from properties into merge objects
			hasOrigValue = this.GetOriginalFieldValue("DeptId", out origValue);
			if(! hasOrigValue) {origValue = DeptId;}		
			if(!object.Equals(origValue, fromDiskType.DeptId))
			{
				if(hasOrigValue && !object.Equals(DeptId,fromDiskType.DeptId))
					throw new MergePropertyException("AccountBudget", "DeptId", DeptId, fromDiskType.DeptId);
				DeptId=fromDiskType.DeptId;
			}
		

			//Merge change from properties into merge objects
			hasOrigValue = this.GetOriginalFieldValue("Period1", out origValue);
			// The periods are merged in name order (1, 10 to 13, then 2 to 9). A conflict thrown
			// on a later field leaves any earlier fields already overwritten from disk.
			if(! hasOrigValue) {origValue = Period1;}		
			if(!object.Equals(origValue, fromDiskType.Period1))
			{
				if(hasOrigValue && !object.Equals(Period1,fromDiskType.Period1))
					throw new MergePropertyException("AccountBudget", "Period1", Period1, fromDiskType.Period1);
				Period1=fromDiskType.Period1;
			}
		

			//Merge change from properties into merge objects
			hasOrigValue = this.GetOriginalFieldValue("Period10", out origValue);
			if(! hasOrigValue) {origValue = Period10;}		
			if(!object.Equals(origValue, fromDiskType.Period10))
			{
				if(hasOrigValue && !object.Equals(Period10,fromDiskType.Period10))
					throw new MergePropertyException("AccountBudget", "Period10", Period10, fromDiskType.Period10);
				Period10=fromDiskType.Period10;
			}
		

			//Merge change from properties into merge objects
			hasOrigValue = this.GetOriginalFieldValue("Period11", out origValue);
			if(! hasOrigValue) {origValue = Period11;}		
			if(!object.Equals(origValue, fromDiskType.Period11))
			{
				if(hasOrigValue && !object.Equals(Period11,fromDiskType.Period11))
					throw new MergePropertyException("AccountBudget", "Period11", Period11, fromDiskType.Period11);
				Period11=fromDiskType.Period11;
			}
		

			//Merge change from properties into merge objects
			hasOrigValue = this.GetOriginalFieldValue("Period12", out origValue);
			if(! hasOrigValue) {origValue = Period12;}		
			if(!object.Equals(origValue, fromDiskType.Period12))
			{
				if(hasOrigValue && !object.Equals(Period12,fromDiskType.Period12))
					throw new MergePropertyException("AccountBudget", "Period12", Period12, fromDiskType.Period12);
				Period12=fromDiskType.Period12;
			}
		

			//Merge change from properties into merge objects
			hasOrigValue = this.GetOriginalFieldValue("Period13", out origValue);
			if(! hasOrigValue) {origValue = Period13;}		
			if(!object.Equals(origValue, fromDiskType.Period13))
			{
				if(hasOrigValue && !object.Equals(Period13,fromDiskType.Period13))
					throw new MergePropertyException("AccountBudget", "Period13", Period13, fromDiskType.Period13);
				Period13=fromDiskType.Period13;
			}
		

			//Merge change from properties into merge objects
			hasOrigValue = this.GetOriginalFieldValue("Period2", out origValue);
			if(! hasOrigValue) {origValue = Period2;}		
			if(!object.Equals(origValue, fromDiskType.Period2))
			{
				if(hasOrigValue && !object.Equals(Period2,fromDiskType.Period2))
					throw new MergePropertyException("AccountBudget", "Period2", Period2, fromDiskType.Period2);
				Period2=fromDiskType.Period2;
			}
		

			//Merge change from properties into merge objects
			hasOrigValue = this.GetOriginalFieldValue("Period3", out origValue);
			if(! hasOrigValue) {origValue = Period3;}		
			if(!object.Equals(origValue, fromDiskType.Period3))
			{
				if(hasOrigValue && !object.Equals(Period3,fromDiskType.Period3))
					throw new MergePropertyException("AccountBudget", "Period3", Period3, fromDiskType.Period3);
				Period3=fromDiskType.Period3;
			}
		

			//Merge change from properties into merge objects
			hasOrigValue = this.GetOriginalFieldValue("Period4", out origValue);
			if(! hasOrigValue) {origValue = Period4;}		
			if(!object.Equals(origValue, fromDiskType.Period4))
			{
				if(hasOrigValue && !object.Equals(Period4,fromDiskType.Period4))
					throw new MergePropertyException("AccountBudget", "Period4", Period4, fromDiskType.Period4);
				Period4=fromDiskType.Period4;
			}
		

			//Merge change from properties into merge objects
			hasOrigValue = this.GetOriginalFieldValue("Period5", out origValue);
			if(! hasOrigValue) {origValue = Period5;}		
			if(!object.Equals(origValue, fromDiskType.Period5))
			{
				if(hasOrigValue && !object.Equals(Period5,fromDiskType.Period5))
					throw new MergePropertyException("AccountBudget", "Period5", Period5, fromDiskType.Period5);
				Period5=fromDiskType.Period5;
			}
		

			//Merge change from properties into merge objects
			hasOrigValue = this.GetOriginalFieldValue("Period6", out origValue);
			if(! hasOrigValue) {origValue = Period6;}		
			if(!object.Equals(origValue, fromDiskType.Period6))
			{
				if(hasOrigValue && !object.Equals(Period6,fromDiskType.Period6))
					throw new MergePropertyException("AccountBudget", "Period6", Period6, fromDiskType.Period6);
				Period6=fromDiskType.Period6;
			}
		

			//Merge change from properties into merge objects
			hasOrigValue = this.GetOriginalFieldValue("Period7", out origValue);
			if(! hasOrigValue) {origValue = Period7;}		
			if(!object.Equals(origValue, fromDiskType.Period7))
			{
				if(hasOrigValue && !object.Equals(Period7,fromDiskType.Period7))
					throw new MergePropertyException("AccountBudget", "Period7", Period7, fromDiskType.Period7);
				Period7=fromDiskType.Period7;
			}
		

			//Merge change from properties into merge objects
			hasOrigValue = this.GetOriginalFieldValue("Period8", out origValue);
			if(! hasOrigValue) {origValue = Period8;}		
			if(!object.Equals(origValue, fromDiskType.Period8))
			{
				if(hasOrigValue && !object.Equals(Period8,fromDiskType.Period8))
					throw new MergePropertyException("AccountBudget", "Period8", Period8, fromDiskType.Period8);
				Period8=fromDiskType.Period8;
			}
		

			//Merge change from properties into merge objects
			hasOrigValue = this.GetOriginalFieldValue("Period9", out origValue);
			if(! hasOrigValue) {origValue = Period9;}		
			if(!object.Equals(origValue, fromDiskType.Period9))
			{
				if(hasOrigValue && !object.Equals(Period9,fromDiskType.Period9))
					throw new MergePropertyException("AccountBudget", "Period9", Period9, fromDiskType.Period9);
				Period9=fromDiskType.Period9;
			}
		
			// This runs only after all key and period fields merge without a conflict. Any extra
			// merging for this type happens here.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}


		/// <summary>
		/// Creates a new instance of AccountBudget with Loaded data from the database.
		/// </summary>  
		/// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">Thrown when a database error occurs.</exception>
		protected override Entity NewBasedOnCurrent()
		{
			AccountBudget aNewInstance = new AccountBudget();
			// The new instance is filled from the database using this instance's key, not from its
			// in-memory values. It holds the stored state that Merge compares against.
			aNewInstance.LoadByKey(this.DHO.Key);
			return aNewInstance;
		}

		/// <summary>
		/// Loads the entity for the given key info.
		/// </summary> 
		/// <param name="keyInfo">A key contruct.</param>
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}

		#endregion


		#region static methods

		/// <summary>
		/// Deletes all records for this entity type.
		/// </summary>
		/// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">Thrown when a database error occurs.</exception>
		public static int DeleteAll()
		{
			int recordsDeleted = 0;
			try
			{
				// In DeleteAll, CountAll, DoesAnyExist and the Delete methods, a DatabaseException
				// is rethrown inside a transaction so the transaction can fail as a whole. Outside
				// one it goes to the domain handler, and the method returns its default value (0
				// or false).
				recordsDeleted = AccountBudgetDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exc)
			{
				if(SimplySystem.Instance.TransactionManager.InTransaction) { throw; }
				
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(exc);
			} // catch
			// This is 0 both when nothing was deleted and when an error was handled outside a
			// transaction.
			return recordsDeleted;
		}

		/// <summary>
		/// Counts all AccountBudget database records.
		/// </summary>  
		/// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">Thrown when a database error occurs.</exception>
		/// <returns>The number of AccountBudget database records.</returns>
		public static long CountAll()
		{
			long countResult = 0;
			try
			{
				countResult = AccountBudgetDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exc)
			{
				if(SimplySystem.Instance.TransactionManager.InTransaction) { throw; }

				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(exc);
			} // catch
			return countResult;
		}

		/// <summary>
		/// Does any database records exist.
		/// </summary>  
		/// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">Thrown when a database error occurs.</exception>
		/// <returns>Does any record exist.</returns>
		public static bool DoesAnyExist()
		{
			bool recordExists = false;
			try
			{
				recordExists = AccountBudgetDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exc)
			{
				if(SimplySystem.Instance.TransactionManager.InTransaction) { throw; }

				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(exc);	
			} // catch
			return recordExists;
		}

		/// <summary>
		/// Deletes a record from the database.
		/// Static version for efficient multiple record deleting.
		/// </summary>
		/// <param name="acctNum">acctNum.</param>
		/// <param name="deptId">deptId.</param>
		/// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">Thrown when a database error occurs.</exception>
		public static void Delete(AcctNum acctNum, int deptId)
		{
			try
			{
				AccountBudgetDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<KeyInfoWrapper.BgtActKey>(new KeyInfoWrapper.BgtActKey(acctNum.AcctNumAsID, deptId)) }, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exc)
			{
				if(SimplySystem.Instance.TransactionManager.InTransaction) { throw; }


				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(exc);
			} // catch
		}
		#endregion

		#region load methods

	
		/// <summary>
		/// Attempts to Load a AccountBudget Database Record.
		/// </summary>
		/// <param name="acctNum">acctNum.</param>
		/// <param name="deptId">deptId.</param>
		public bool Load(AcctNum acctNum, int deptId)
		{
			// TryLoad reports a missing record as false rather than throwing. Use LoadExists when
			// the record must be there.
			bool returnValue = TryLoad(new KeyInfo<KeyInfoWrapper.BgtActKey>(new KeyInfoWrapper.BgtActKey(acctNum.AcctNumAsID, deptId)));
			if(returnValue) { PostPropertySet("", null); }
			return returnValue;
		}

		/// <summary>
		/// Loads a AccountBudget Database record into current instance, or throws a 
		/// RecordNotFoundException if not found (for use when in a business rule that requires the record).
		/// </summary>
		/// <param name="acctNum">acctNum.</param>
		/// <param name="deptId">deptId.</param>
		/// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">Thrown when a database error occurs.</exception>
		public void LoadExists(AcctNum acctNum, int deptId)
		{
			// Unlike Load(acctNum, deptId), this load is not a try, so a missing record throws.
			// PostPropertySet runs only if the load returns.
			Load(new KeyInfo<KeyInfoWrapper.BgtActKey>(new KeyInfoWrapper.BgtActKey(acctNum.AcctNumAsID, deptId)));
			PostPropertySet("", null);
		}

		/// <summary>
		/// Does a AccountBudget Database record exist.
		/// </summary>
		/// <param name="acctNum">acctNum.</param>
		/// <param name="deptId">deptId.</param>
		/// <exception cref="Sage.DALRONO.ACS.Framework.DataTypes.DatabaseException">Thrown when a database error occurs.</exception>
		/// <returns>True if the database records exists or false otherwise.</returns>
		public static bool DoesExist(AcctNum acctNum, int deptId)
		{
			bool recordExists = false;
			try
			{
				recordExists = (DoesEntityExist(new KeyInfo<KeyInfoWrapper.BgtActKey>(new KeyInfoWrapper.BgtActKey(acctNum.AcctNumAsID, deptId)), AccountBudgetDLO.Instance, ConnectionManager.Instance.GlobalOperation));
			}
			catch (DatabaseException exc)
			{
				if(SimplySystem.Instance.TransactionManager.InTransaction) { throw; }

				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(exc);
			} // catch
			// False is returned both when no record matches and when a database error was handled
			// outside a transaction.
			return recordExists;
		}
		
		/// <summary>
		/// Deletes the entity for the given filter info.
		/// </summary> 
		/// <param name="filter">filter info.</param>
		public static void Delete(EntityFilter filter)
		{
			try
			{
				AccountBudgetDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exc)
			{
				if(SimplySystem.Instance.TransactionManager.InTransaction) { throw; }

				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(exc);
			} // catch
		}
		#endregion

		#region static events

		/// <summary>
		/// Raised when an AccountBudget is saved.
		/// </summary>
		public static event SavedEventHandler AccountBudgetSaved 
		{
			add
			{
				// Handlers are registered against the AccountBudget type in a static registry on
				// Entity, so subscribers hear about saves of every AccountBudget instance.
				// Subscribers must remove their handler to be released.
				Entity.AddStaticSavedEventHandler(value, typeof(AccountBudget));
			}
			remove
			{
				Entity.RemoveStaticSavedEventHandler(value, typeof(AccountBudget));
			}
		}

		/// <summary>
		/// Raised when an AccountBudget is deleted.
		/// </summary>
		public static event DeletedEventHandler AccountBudgetDeleted 
		{
			add
			{
				Entity.AddStaticDeletedEventHandler(value, typeof(AccountBudget));
			}
			remove
			{
				Entity.RemoveStaticDeletedEventHandler(value, typeof(AccountBudget));
			}
		}

		#endregion

	} // End of class
} // End of namespace
