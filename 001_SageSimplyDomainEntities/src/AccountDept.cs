using System;
using System.Diagnostics;

using Sage.Simply.DataAccess;
using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
    /// <summary>
    /// Department entity
    /// </summary>
    public class AccountDept : SimplyEntity, IListItem, IObjectWithID, IActiveData
    {
        #region Constants
        /// <summary>
        /// Length of a Department Code.
        /// </summary>
        public const int LENGTH_DEPT_CODE = 4;
        /// <summary>
        /// Length of a Department Description.
        /// </summary>
        public const int LENGTH_DEPT_DESC = 25;
        /// <summary>
        /// Length of a foreign Department Description.
        /// </summary>
        public const int LENGTH_DEPT_DESC_F = LENGTH_DEPT_DESC;
        #endregion Constants
        #region Overrides

        /// <summary>
        /// If Simply is running in the default language, DeptDesc is returned.
        /// </summary>
        /// <returns>Current language setting's version of the department description</returns>
        public virtual string DeptDescInCurrentLang
        {
            get
            {
                // English selects DeptDesc and any other language selects DeptDescF, with no
                // fallback when the chosen one is empty.
                return (SimplyLanguage.Instance.UseEnglish() ? DeptDesc : DeptDescF);
            }
            set
            {
                // Writes only the current language's description; the other one is left as it was.
                if (SimplyLanguage.Instance.UseEnglish())
                {
                    DeptDesc = value;
                }
                else
                {
                    DeptDescF = value;
                }
            }
        }

        /// <summary>
        /// Gets the department desc to used depending on <see cref="SimplyLanguage.UseEnglish()">language</see>.
        /// </summary>
        public string DeptDescToUse
        {
            get
            {
                return (SimplyLanguage.Instance.UseEnglish() ? DeptDesc : DeptDescF);
            }
        }

        #endregion overrides

        #region Public DisplayString

        public string DisplayString
        {
            get
            {
                return GetDisplayString(true);
            }
        }

		#endregion Public DisplayDept
		#region state

		IBasicList m_acctDeptNodes;

		#endregion state

		#region props

        public IBasicList AcctDeptNodes
		{

			get
			{
                // Created on first access, so the getter never returns null unless null was
                // assigned.
                if (m_acctDeptNodes == null)
                    m_acctDeptNodes = new AcctDeptNodeList();
				return m_acctDeptNodes;

			}

			set
			{
				m_acctDeptNodes = value;
			}
		}

		#endregion props

        public string GetDisplayString(bool showNum)
        {            
            // An empty description in the current language hides the code too, giving "". A null
            // description throws NullReferenceException.
            if (this.DeptDescInCurrentLang.Length > 0)
            {
                if (showNum)
                {
                    // Code "100" with description "Sales" gives "100 Sales".
                    return this.DeptCode + " " + this.DeptDescInCurrentLang;
                }
                else
                {
                    return this.DeptDescInCurrentLang;
                }
            }
            else
            {
                return "";
            }

        }


        #region lifetime mgmt

		public AccountDept() : base()
        {            
            // Every constructor sets the same merge rule; keep them in step.
            MergeRule = TableMergeRule.Attempt;
        }

		public AccountDept(ITracksChanges parent, string parentPropertyName)
			: base(parent, parentPropertyName)
		{
			MergeRule = TableMergeRule.Attempt;
		}

		public AccountDept(ITracksChanges parent, string parentPropertyName, AccountDeptDHO dho)
			: base(parent, parentPropertyName)
		{
			SetDHO(dho);
			MergeRule = TableMergeRule.Attempt;
		}

		public AccountDept(int id) : base()
		{
            // Writes the DHO directly, so the ID is set without PrePropertySet or PostPropertySet.
            MyDHO.ID = id;
            MergeRule = TableMergeRule.Attempt;
		}


        #endregion lifetime mgmt

        #region protected interface

		protected AccountDeptDHO MyDHO
		{
			// The cast relies on CreateDHO supplying an AccountDeptDHO.
			[DebuggerStepThrough] get { return (AccountDeptDHO) DHO; }
		}

		public KeyInfo<Int32> Key
		{
			[DebuggerStepThrough]get { return (KeyInfo<Int32>)MyDHO.Key; }
		}

        protected override EntityDLO DLO
        {
            get
            {
                return AccountDeptDLO.Instance;
            }
        }



        #endregion protected interface

        #region Public interface

		#region propertys


#region property Active
		public virtual bool Active
		{
			[DebuggerStepThrough]
			get { return MyDHO.Active; }
			set
			{
				// An unchanged value raises no notices. PostPropertySet sits in finally, so it
				// runs even if the DHO write throws. The other property setters follow the same
				// pattern.
				if (Active != value)
				{
					PrePropertySet("Active", Active, value);
					try
					{
						MyDHO.Active = value;
					}
					finally
					{
						PostPropertySet("Active", value);
					}
				}
			}
		}
		#endregion
						#region property DeptCode
/// <summary>
/// Limits match LENGTH_DEPT_CODE; the two description limits below match LENGTH_DEPT_DESC.
/// </summary>
[ValidateStringLength(MaxLength=4)]
    public virtual string DeptCode
		{
			[DebuggerStepThrough]
			get { return MyDHO.DeptCode; }
			 set
			{
				if (DeptCode != value)
				{
					PrePropertySet("DeptCode", DeptCode, value);
					try
					{
						MyDHO.DeptCode = value;
					}
					finally
					{
						PostPropertySet("DeptCode", value);
					}
				}
			}
		}
		#endregion
						#region property DeptDesc
[ValidateStringLength(MaxLength=25)]
    public virtual string DeptDesc
		{
			[DebuggerStepThrough]
			get { return MyDHO.DeptDesc; }
			 set
			{
				if (DeptDesc != value)
				{
					PrePropertySet("DeptDesc", DeptDesc, value);
					try
					{
						MyDHO.DeptDesc = value;
					}
					finally
					{
						PostPropertySet("DeptDesc", value);
					}
				}
			}
		}
		#endregion
						#region property DeptDescF
[ValidateStringLength(MaxLength=25)]
    public virtual string DeptDescF
		{
			[DebuggerStepThrough]
			get { return MyDHO.DeptDescF; }
			 set
			{
				if (DeptDescF != value)
				{
					PrePropertySet("DeptDescF", DeptDescF, value);
					try
					{
						MyDHO.DeptDescF = value;
					}
					finally
					{
						PostPropertySet("DeptDescF", value);
					}
				}
			}
		}
		#endregion
		#region property ID
		public virtual int ID
		{
			[DebuggerStepThrough]
			get { return MyDHO.ID; }
			set
			{
				if (ID != value)
				{
					PrePropertySet("ID", ID, value);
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
		#endregion

		#endregion propertys

		#region externally defined methods

        #region Locks the next PID for this table
        /// <summary>
        /// Called by the static LockNextPID methods to get the 
        /// next PID from the particular DLO.
        /// </summary>
        /// <returns>The next PID for this table</returns>
        public override int LockNextPID()
        {
            return AccountDeptDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }
        #endregion

        #region Gets the next PID for this table
        /// <summary>
        /// Called by the static GetNextPID methods to get the 
        /// next PID from the particular DLO.
        /// </summary>
        /// <returns>The next PID for this table</returns>
        public override int GetNextPID()
        {
            return AccountDeptDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
        }
        #endregion

        #region Checks to see if the status on the disk has changed
        /// <summary>
        /// This method is used to check if the status on the disk "does not allow" the status in memory.
        /// If the disk does "not allow" the in memory value then it will proceed to set the 
        /// database value to the in memory value.  If the status "does allow" the 
        /// in memory value then the database value remain the same.
        /// </summary>
        /// <returns></returns>
        public override bool IsStatusChanged()
        {
            return AccountDeptDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }
        #endregion

		#region CreateInstance

		public override SimplyEntity CreateInstance()
		{
			return new AccountDept();
		}

		#endregion CreateInstance

        #region CreateDHO override
        /// <summary>
        /// Creates a DHO for this entity.
        /// </summary>
        /// <returns>The DHO instance we create.</returns>
        protected override EntityDHO CreateDHO()
        {
            return new AccountDeptDHO();

        }
        #endregion CreateDHO

		#region load methods


        public override bool Load()
        {
            bool returnValue = Load(MyDHO.ID);
            // The empty-name notice is raised only when the load succeeded.
            if (returnValue)
                PostPropertySet("", null);
            return returnValue;
        }

		public bool LoadWithChildren(int id)
		{
			return LoadWithChildren(new KeyInfo<Int32>(id));
		}

		#endregion load methods

		#region rejectChanges stuff
		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
		    // Clears the ID on the DHO directly, bypassing change tracking.
		    MyDHO.ID = 0;
		}

		#endregion rejectChanges stuff

		#region Merge

		/// <summary>
		/// Three-way merge per field of the loaded original, the disk value and the in-memory
		/// value. If disk still equals the original, memory is kept. If disk changed and memory
		/// still equals the original, memory takes the disk value. If both changed to different
		/// values, MergePropertyException is thrown. A non-AccountDept argument always throws.
		/// </summary>
		public override void Merge(Object fromDisk, bool throwIfMergeRequired)
		{
			AccountDept dataObject = fromDisk as AccountDept;
			if (dataObject == null)
			{
				throw new MergePropertyException("AccountDept", "none", this, null);
			}


	bool oringValAvailable;
	Object origVal;

			// With no recorded original, the current value stands in for it, so any disk
			// difference is adopted without a conflict.
			oringValAvailable = GetOriginalFieldValue("Active", out origVal);
			if ( !oringValAvailable )
			{
				origVal = Active;
			}

			if ( !object.Equals(origVal, dataObject.Active) ) // the datafield has changed between the time we loaded and the time we saved so we must update our copy
			{
				if ( oringValAvailable && !object.Equals(Active, dataObject.Active) ) // both disk and memory have changed so we cannot complete the save(in all likelyhood this means just an extra save)
				{
					throw new MergePropertyException("AccountDept", "Active", Active, dataObject.Active);
				}
				// Assigned through the setter so the merged value is change-tracked.
				Active = dataObject.Active;
			}
			oringValAvailable = GetOriginalFieldValue("DeptCode", out origVal);
			if ( !oringValAvailable )
			{
				origVal = DeptCode;
			}

			if ( !object.Equals(origVal, dataObject.DeptCode) ) // the datafield has changed between the time we loaded and the time we saved so we must update our copy
			{
				if ( oringValAvailable && !object.Equals(DeptCode, dataObject.DeptCode) ) // both disk and memory have changed so we cannot complete the save(in all likelyhood this means just an extra save)
				{
					throw new MergePropertyException("AccountDept", "DeptCode", DeptCode, dataObject.DeptCode);
				}
				DeptCode = dataObject.DeptCode;
			}
			oringValAvailable = GetOriginalFieldValue("DeptDesc", out origVal);
			if ( !oringValAvailable )
			{
				origVal = DeptDesc;
			}

			if ( !object.Equals(origVal, dataObject.DeptDesc) ) // the datafield has changed between the time we loaded and the time we saved so we must update our copy
			{
				if ( oringValAvailable && !object.Equals(DeptDesc, dataObject.DeptDesc) ) // both disk and memory have changed so we cannot complete the save(in all likelyhood this means just an extra save)
				{
					throw new MergePropertyException("AccountDept", "DeptDesc", DeptDesc, dataObject.DeptDesc);
				}
				DeptDesc = dataObject.DeptDesc;
			}
			oringValAvailable = GetOriginalFieldValue("DeptDescF", out origVal);
			if ( !oringValAvailable )
			{
				origVal = DeptDescF;
			}

			if ( !object.Equals(origVal, dataObject.DeptDescF) ) // the datafield has changed between the time we loaded and the time we saved so we must update our copy
			{
				if ( oringValAvailable && !object.Equals(DeptDescF, dataObject.DeptDescF) ) // both disk and memory have changed so we cannot complete the save(in all likelyhood this means just an extra save)
				{
					throw new MergePropertyException("AccountDept", "DeptDescF", DeptDescF, dataObject.DeptDescF);
				}
				DeptDescF = dataObject.DeptDescF;
			}
			oringValAvailable = GetOriginalFieldValue("ID", out origVal);
			if ( !oringValAvailable )
			{
				origVal = ID;
			}

			if ( !object.Equals(origVal, dataObject.ID) ) // the datafield has changed between the time we loaded and the time we saved so we must update our copy
			{
				if ( oringValAvailable && !object.Equals(ID, dataObject.ID) ) // both disk and memory have changed so we cannot complete the save(in all likelyhood this means just an extra save)
				{
					throw new MergePropertyException("AccountDept", "ID", ID, dataObject.ID);
				}
				ID = dataObject.ID;
			}

			// Runs only after every field merged without conflict.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}
		#endregion

		#region NewBasedOnCurrent
        protected override Entity NewBasedOnCurrent()
		{
            AccountDept ret = new AccountDept();
			// The copy is read from storage by this entity's key, not copied from memory.
			ret.LoadByKey(DHO.Key);
			return ret;
		}

		#endregion NewBasedOnCurrent

        #region Load
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			Load(keyInfo);
		}

		public static int DeleteAll()
		{
			int retVal = 0;

			try
			{
				retVal = AccountDeptDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException e)
			{
				// Inside a transaction the error is rethrown so the transaction sees it. Otherwise
				// it is handled here and the default result (0, false, or nothing) is returned.
				// The other static methods follow the same pattern.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(e);
				}
			}

			return retVal;
		}

		public static long CountAll()
		{
			long retVal = 0;

			try
			{
				retVal = AccountDeptDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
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

			return retVal;
		}

       public static bool DoesAnyExist()
		{
			bool retVal = false;

			try
			{
				retVal = AccountDeptDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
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

			return retVal;
		}

        public static void Delete(int id)
		{
			try
			{
				AccountDeptDLO.Instance.DeleteKeys(
					new KeyInfoBase[] {new KeyInfo<Int32>(id)},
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
		}

		public bool Load(int id)
		{
			bool returnValue = TryLoad(new KeyInfo<Int32>(id));
            if (returnValue)
                PostPropertySet("", null);
            return returnValue;
		}

		public void LoadExists(int id)
		{
			Load(new KeyInfo<Int32>(id));
            // Unlike Load(int), the notice is raised whatever the load outcome.
            PostPropertySet("", null);
		}

		public static bool DoesExist(int id)
		{
			bool returnValue = false;
			try
			{
				returnValue = DoesEntityExist(new KeyInfo<Int32>(id), AccountDeptDLO.Instance, ConnectionManager.Instance.GlobalOperation);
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

			return returnValue;
		}

		public static void Delete(EntityFilter filter)
		{
			try
			{
				AccountDeptDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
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

		#endregion load methods

        #region EventHandlers

		public static event SavedEventHandler AccountDeptSaved
		{
			add
			{
				// Handlers are registered against the AccountDept type, not an instance.
				AddStaticSavedEventHandler(value, typeof(AccountDept));
			}
			remove
			{
				RemoveStaticSavedEventHandler(value, typeof(AccountDept));
			}
		}
		public static event DeletedEventHandler AccountDeptDeleted
		{
			add
			{
				AddStaticDeletedEventHandler(value, typeof(AccountDept));
			}
			remove
			{
				RemoveStaticDeletedEventHandler(value, typeof(AccountDept));
			}
		}


#endregion EventHandlers
	

		#endregion externally defined methods
		
		#endregion externally definded methods
	}

}
