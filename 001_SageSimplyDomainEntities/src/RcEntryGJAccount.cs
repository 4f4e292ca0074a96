using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	///  The 'RcEntryGJAccount'  table object. This generated class contains properties for all standard fields in the table and handles concurrency, data access and validation.
	/// </summary>
	public class RcEntryGJAccount : RcEntryBase
	{
		#region Constructors
		/// <summary>
		/// Default constructor.
		/// Set default DataMergeStrategy for similiar entities.
		/// </summary>
		public RcEntryGJAccount() : base()
		{
 			// Every constructor sets AlwaysUseMine, so this row's values win on save regardless of
 			// which path created it.
 			MergeRule = TableMergeRule.AlwaysUseMine;  
		}

		public RcEntryGJAccount(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
 			MergeRule = TableMergeRule.AlwaysUseMine;  
		}

		/// <summary>
		/// This constructor allows a DHO to be passed in as a parameter. 
		/// This is used by the transformer.
		/// </summary>
		public RcEntryGJAccount(ITracksChanges parent, string parentPropertyName, RcEntryGJAccountDHO dho) : base(parent, parentPropertyName)
		{
            // The DHO is attached before MergeRule is set, so the rule applies to the wrapped row.
            SetDHO(dho);
 			MergeRule = TableMergeRule.AlwaysUseMine;  
		}

		/// <summary>
		/// Constructor taking all PrimaryKey values.
		/// </summary>
		public RcEntryGJAccount(Int32 rCGenId, Int16 lineNum)
		{
		    // Keys are written straight to the DHO without PrePropertySet or PostPropertySet, so
		    // setting them here is not tracked as a change.
		    MyDHO.RCGenId = rCGenId;
			MyDHO.LineNum = lineNum;
 			MergeRule = TableMergeRule.AlwaysUseMine;  
          }
		#endregion

            #region DHO Accessor
            /// <summary>
            /// A convenience property to get the DHO.
            /// </summary>
            protected RcEntryGJAccountDHO MyDHO
            {
		        [DebuggerStepThrough()]
                get { return (RcEntryGJAccountDHO) DHO; }
            }
            #endregion

		#region Key Accessor

		/// <summary>
		/// Exposes the Key object for this record.
		/// </summary>
		public KeyInfo<KeyInfoWrapper.RCGenLKey> Key
		{
            [DebuggerStepThrough()]
			get { return (KeyInfo<KeyInfoWrapper.RCGenLKey>) MyDHO.Key; }
		}
		#endregion


		#region HasAChild

		protected override bool HasAChild
		{
			get
			{ return true; }
		}
		#endregion

		#region DLO Accessor
		/// <summary>
		/// A quick accessor method to get the DLO for this IEntity.
		/// </summary>
		protected override EntityDLO DLO
		{
			get { return RcEntryGJAccountDLO.Instance; }
		}
		#endregion

		#region Properties

		public virtual Int32 RCGenId
		{
            [DebuggerStepThrough()]
			get
			{
				return MyDHO.RCGenId;
			}
			set
			{
				// Assigning an equal value raises no change notifications and records no original
				// value.
				if (RCGenId != value)
				{
					PrePropertySet("RCGenId", RCGenId, value);
					// PostPropertySet runs even if the DHO assignment throws, so the pre and post
					// calls always stay paired.
					try
					{ 
						MyDHO.RCGenId = value;
					}
					finally
					{
						PostPropertySet("RCGenId", value);
					}
				}
			}
		}

		public virtual Int16 LineNum
		{
            [DebuggerStepThrough()]
			get
			{
				return MyDHO.LineNum;
			}
			set
			{
				if (LineNum != value)
				{
					PrePropertySet("LineNum", LineNum, value);
					try
					{ 
						MyDHO.LineNum = value;
					}
					finally
					{
						PostPropertySet("LineNum", value);
					}
				}
			}
		}

		public virtual System.Double Amt
		{
            [DebuggerStepThrough()]
			get
			{
				return MyDHO.Amt;
			}
			set
			{
				// Double values are compared exactly, so any difference in representation counts
				// as a change.
				if (Amt != value)
				{
					PrePropertySet("Amt", Amt, value);
					try
					{ 
						MyDHO.Amt = value;
					}
					finally
					{
						PostPropertySet("Amt", value);
					}
				}
			}
		}

		/// <summary>
		/// This constant and the ValidateStringLength attribute both say 75. Change them together.
		/// </summary>
		public const int LENGTH_COMMENT = 75;
		[ValidateStringLength(MaxLength = 75)]
		public virtual System.String Comment
		{
            [DebuggerStepThrough()]
			get
			{
				return MyDHO.Comment;
			}
			set
			{
				if (Comment != value)
				{
					PrePropertySet("Comment", Comment, value);
					try
					{ 
						MyDHO.Comment = value;
					}
					finally
					{
						PostPropertySet("Comment", value);
					}
				}
			}
		}
		#endregion
		#region Children

        #region RcEntryGJProject

        private RcEntryGJProjectList m_projectLines;

        /// <summary>
        /// Exposes a  RcEntryGJProjectList  collection.  As this is an instance collection, it must be loaded before using using either the .LoadAll() method or the .Load(filter) method.
        /// If this object has already been added, no load will take place regardless if either the .LoadAll() method or the .Load(filter) methods are invoked.
        /// </summary>
        public virtual RcEntryGJProjectList ProjectLines
		{
			get 
			{
                // The child list is created once and cached. DetachFromWrappers clears it when the
                // DHO changes.
                if (this.m_projectLines == null)
                {
                    this.m_projectLines = new RcEntryGJProjectList(this.MyDHO.ProjectLines);
                    this.m_projectLines.SetParentInfo(this, "ProjectLines");

                    //for a new object, we will never have a child collection.
                    if (!IsAdded && !MyDHO.ProjectLines.HasAnyDataBeenLoaded)
                    {
                        // The load is skipped for added rows, which have nothing stored yet, and
                        // when the DHO already holds project data, so pending child edits are not
                        // overwritten.
                        this.m_projectLines.LoadAll();
                    }
                }
                return this.m_projectLines;
            }
		}
        #endregion
        #endregion

        /// <summary>
		/// Locks the next primary key.
		/// </summary>
		public override int LockNextPID()
		{
			return RcEntryGJAccountDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		/// <summary>
		/// Gets the next primary key without locking.
		/// </summary>
		public override int GetNextPID()
		{
			return RcEntryGJAccountDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}


		public override bool IsStatusChanged()
		{
			return RcEntryGJAccountDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}
		#region IEntity Methods

		public override SimplyEntity CreateInstance()
		{
			return new RcEntryGJAccount();
		}
		/// <summary>
		/// This is a protected method that is overridden by subclasses of this EntityObject 
		/// to return a DHO instance of the appropriate EntityDHO type.
		/// </summary>
		protected override EntityDHO CreateDHO()
		{
			return new RcEntryGJAccountDHO();
		}

		/// <summary>
		/// Fills a RcEntryGJAccount based on primary key values that have been set on this RcEntryGJAccount.
		/// </summary>
		public override bool Load()
		{
			bool retVal = Load(MyDHO.RCGenId, MyDHO.LineNum);
			// After a successful load, an empty property name signals that all properties changed.
			// A failed load raises nothing.
			if (retVal) { PostPropertySet("", null);		}
			return retVal;
		}

		/// <summary>
		/// Loads the RcEntryGJAccount with the specified data, and also loads any child collections this type supports.
		/// </summary>
		public bool LoadWithChildren(Int32 rCGenId, Int16 lineNum)
		{
			return LoadWithChildren(new KeyInfo<KeyInfoWrapper.RCGenLKey>(new KeyInfoWrapper.RCGenLKey(rCGenId, lineNum)));
		}

		/// <summary>
		/// Deletes new or updated instances with pending changes to restore the object's original values. 
		/// These changes are made even if the object is currently marked for deletion.
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();

			// Loaded child lines are rolled back too, for an added row and a stored one alike.
			if (MyDHO.HasProjectLinesBeenLoaded) { ProjectLines.RejectChanges();}
		}


		#endregion
		#region Save Children Only
		/// <summary>
		/// This version of Save() will only save this entity and its children, 
		/// overriding the use of the LevelFlag for child entities with associated business logic.
		/// </summary>
		override protected void SaveInternal(TableMergeRule mergeRule, DbOperationContext dbOperation)
		{
			base.SaveInternal(mergeRule, dbOperation);

			// Project lines are saved after this row, inside the same dbOperation. Children that
			// were never loaded are not touched.
			if (MyDHO.HasProjectLinesBeenLoaded) { ProjectLines.SaveForParent(dbOperation); }
			//MERGETAG RcEntryGJAccount Save Children
		}


		public override void AcceptChanges()
		{
			// Child changes are accepted before the base call, between PrepareToAcceptChanges and
			// the row's own accept.
			PrepareToAcceptChanges();
			if (MyDHO.HasProjectLinesBeenLoaded) { ProjectLines.AcceptChanges(); }
			base.AcceptChanges();
		}
		/// <summary>
		/// This is a version of Delete() that will only delete this entity and any associated children.
		/// This overrides LevelFlag's Cascade settings for child entities with associated business logic.
		/// </summary>
		override protected void DeleteInternal(DbOperationContext dbOperation)
		{
			// Project rows are deleted before this row, even if they were never loaded in memory.
			RcEntryGJProjectDLO.Instance.DeleteForParent(MyDHO, dbOperation);

			base.DeleteInternal(dbOperation);
		}

		/// <summary>
		/// Marks this object and contained objects for deletion.
		/// </summary>
		public override void MarkAsDeleted()
		{
            //We must get the children first so that their references aren't null
            if (MyDHO.HasProjectLinesBeenLoaded) {ProjectLines.MarkAsDeleted();}

			// Children are marked first, while the DHO still gives access to them.
			base.MarkAsDeleted();
		}
        #endregion

        #region Load Children

        /// <summary>
        /// This method will loop all child collections and load all entities in each child collection.
        /// This method is used when the client wants to prefetch all child collections defined on this object.  
        /// </summary>
        public override bool LoadChildren()
        {
            // Reading ProjectLines may trigger LoadAll here. The loop stops at the first child
            // that returns false.
            foreach (RcEntryGJProject project in ProjectLines)
            {
                if (!project.LoadChildren()) return false;
            }
            return true;
        }
        #endregion

        #region Validate

        /// <summary>
		/// Validates this object and all contained objects and adds any validation errors to a collection.
		/// If this object is invalid, this method returns false.
		/// </summary>
		public override bool Validate(ValidationProblemList problemList)
		{
            if(Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.BusinessRule)) 
            {     
				Log.Debug(LogCategory.BusinessRule, "Validating entire RcEntryGJAccount");
			}
			// Children add their problems to problemList. The value returned comes from
			// base.Validate.
			if (MyDHO.HasProjectLinesBeenLoaded) { ProjectLines.Validate(problemList);  }

			return base.Validate(problemList);
		}
		#endregion


        #region DataSource Management

        private void DetachFromWrappers()
        {
			// The next read of ProjectLines rebuilds the child list over the current DHO instead
			// of the old one.
			m_projectLines = null;
        }


        protected override void AttachToDataSource(Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDHO dho)
        {
            // The wrapper is cleared before the new DHO is attached, so no stale child list
            // outlives the switch.
            DetachFromWrappers();
            base.AttachToDataSource(dho);
        }

        protected override void DetachFromDataSource()
        {
            DetachFromWrappers();
            base.DetachFromDataSource();
        }
        #endregion

		#region ResetAsAdded
		/// <summary>
		/// Resets this instance to be used as an Added instance.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();

			// Both key parts are reset to zero, so the row holds no old key.
			MyDHO.RCGenId = 0;
			MyDHO.LineNum = 0;
			if(DHO != null) // if we are part of a collection, the rest of the children will be reset when the collection gets reset.
			{
				if (MyDHO.HasProjectLinesBeenLoaded) { ProjectLines.ResetAsAdded(); }
			}
		}
		/// <summary>
		/// Clones an RcEntryGJAccount and its children
		/// </summary>
		/// <param name="target"></param>
		protected override void CopyNonDHOFieldsInChildrenTo(object target)
		{
			RcEntryGJAccount castTarget = target as RcEntryGJAccount;
			// This throws for a null target and also for a target of another type.
			if(castTarget == null) {throw new ArgumentException("Parameter Target is null", "target");}

			base.CopyNonDHOFieldsInChildrenTo(target);
			if(DHO != null) // if we are part of a collection, the rest of the children will be reset when the collection gets reset.
			{
				if (MyDHO.HasProjectLinesBeenLoaded) 
				{
					// Children are paired by index, so the target must have at least as many
					// project lines loaded. Otherwise the index throws.
					for (int childIndex = 0 ; childIndex < ProjectLines.Count ; childIndex++)
					{
						ProjectLines[childIndex].CopyNonDHOFieldsTo(castTarget.ProjectLines[childIndex]); 
					}
				}
			}
		}

		#endregion
		#region Merge 

		/// <summary>
		/// Performs automatic merge operations using an underlying reflection-based, last-in-wins (LIW) strategy.
		/// This customized Merge() method is supported for similar entities which represent individual records 
		/// in a shared database table.
		/// </summary>
		/// <exception cref="MergePropertyException">Thrown when a property cannot be merged.</exception>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			RcEntryGJAccount onDisk = fromDisk as RcEntryGJAccount;
			if(onDisk == null)
			{
				throw new MergePropertyException("RcEntryGJAccount", "none", this, null);
			}
			// Tries to merge RCGenId
			bool hasOriginal;
			object original;
			// Each field follows the same three-way rule. Example: original Amt 10, mine 12, disk
			// 15 throws MergePropertyException. Original 10, mine 10, disk 15 takes 15. With no
			// original recorded, the current value acts as the original, so a differing disk value
			// is taken without throwing.
			hasOriginal = GetOriginalFieldValue("RCGenId", out original);
			if (!hasOriginal) original = RCGenId;
			if(!Object.Equals(original, onDisk.RCGenId))
			{
				if(hasOriginal && !Object.Equals(RCGenId, onDisk.RCGenId))
				{
					throw new MergePropertyException("RcEntryGJAccount", "RCGenId", RCGenId, onDisk.RCGenId);
				}
                RCGenId = onDisk.RCGenId;
			}
			// Tries to merge LineNum
			hasOriginal = GetOriginalFieldValue("LineNum", out original);
			if (!hasOriginal) original = LineNum;
			if(!Object.Equals(original, onDisk.LineNum))
			{
				if(hasOriginal && !Object.Equals(LineNum, onDisk.LineNum))
				{
					throw new MergePropertyException("RcEntryGJAccount", "LineNum", LineNum, onDisk.LineNum);
				}
                LineNum = onDisk.LineNum;
			}
			// Tries to merge Amt
			hasOriginal = GetOriginalFieldValue("Amt", out original);
			if (!hasOriginal) original = Amt;
			if(!Object.Equals(original, onDisk.Amt))
			{
				if(hasOriginal && !Object.Equals(Amt, onDisk.Amt))
				{
					throw new MergePropertyException("RcEntryGJAccount", "Amt", Amt, onDisk.Amt);
				}
				Amt = onDisk.Amt;
			}
			// Tries to merge Comment
			hasOriginal = GetOriginalFieldValue("Comment", out original);
			if (!hasOriginal) original = Comment;
			if(!Object.Equals(original, onDisk.Comment))
			{
				if(hasOriginal && !Object.Equals(Comment, onDisk.Comment))
				{
					throw new MergePropertyException("RcEntryGJAccount", "Comment", Comment, onDisk.Comment);
				}
				Comment = onDisk.Comment;
			}

			//MERGETAG RcEntryGJAccount Merge
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);//MERGETAG RcEntryGJAccount SpecialMerging
		}
		#endregion

		#region NewBasedOnCurrent
		/// <summary>
		/// Called by Save() to create a conflict resolution instance when a save fails.
		/// </summary>
		/// <returns>Conflict based on this instance (new One freshly loaded)</returns>
		protected override Entity NewBasedOnCurrent()
		{
			RcEntryGJAccount retVal = new RcEntryGJAccount();
			// The copy is loaded fresh by this row's key, so it reflects the stored state and not
			// in-memory edits.
			retVal.LoadByKey(this.DHO.Key);
			return retVal;
		}


        #region LoadByKey



		private void LoadByKey(KeyInfoBase keyInfo)
		{
            base.Load(keyInfo);
		}

		#endregion
		#endregion

		#region  Static Methods

		/// <summary>
		/// A static method to destroy all items of this type in the Database.
		/// </summary>
		public static int DeleteAll()
		{
			int retVal = 0;

			try
			{
				retVal = RcEntryGJAccountDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exception)
			{
				// Inside a transaction the exception propagates so the caller can abort. Outside,
				// it is handled and the default 0 is returned. The same pattern applies to the
				// other static methods, which fall back to 0 or false.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(exception);
				}
			}
			return retVal;
		}


		/// <summary>
		/// Counts all of the items of this type in the database.
		/// </summary>
		public static long CountAll()
		{
			long retVal = 0;

			try
			{
				retVal = RcEntryGJAccountDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exception)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(exception);
				}
			}
			return retVal;
		}


		/// <summary>
		/// Returns a bool indicating if any rows exist.
		/// </summary>
		public static bool DoesAnyExist()
		{
			bool retVal = false;

			try
			{
				retVal = RcEntryGJAccountDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exception)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(exception);
				}
			}
			return retVal;
		}


		public static void Delete(Int32 rCGenId, Int16 lineNum)
		{
			try
			{
				// The key is deleted directly from the database. Events and child deletes happen
				// only through DeleteInternal, not here.
				RcEntryGJAccountDLO.Instance.DeleteKeys(new KeyInfoBase[]{new KeyInfo<KeyInfoWrapper.RCGenLKey>(new KeyInfoWrapper.RCGenLKey(rCGenId, lineNum))}, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exception)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
    				DomainExceptionHandler.HandleException(exception);
				}
			}
		}

		public bool Load(Int32 rCGenId, Int16 lineNum)
		{
			// TryLoad returns false for a missing row instead of throwing. LoadExists is the
			// throwing form.
			bool retVal = TryLoad(new KeyInfo<KeyInfoWrapper.RCGenLKey>(new KeyInfoWrapper.RCGenLKey(rCGenId, lineNum)));
			if (retVal) { PostPropertySet("", null);		}
			return retVal;
		}

        /// <summary>
        /// This method loads the entity but throws an exception if not found
        /// </summary>
        public void LoadExists(Int32 rCGenId, Int16 lineNum)
        {
            // Unlike Load(rCGenId, lineNum), this raises PostPropertySet unconditionally after
            // base.Load returns.
            base.Load(new KeyInfo<KeyInfoWrapper.RCGenLKey> (new KeyInfoWrapper.RCGenLKey (rCGenId, lineNum)));
			PostPropertySet("", null);		
        }


		public static bool DoesExist(Int32 rCGenId, Int16 lineNum)
		{
			bool retVal = false;
			try
			{
				retVal = RcEntryGJAccount.DoesEntityExist(new KeyInfo<KeyInfoWrapper.RCGenLKey>(new KeyInfoWrapper.RCGenLKey(rCGenId, lineNum)), RcEntryGJAccountDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exception)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(exception);
				}
			}
			return retVal;
		}

		/// <summary>
		/// A static method to destroy multiple items from the database.
		/// </summary>
		public static void Delete(EntityFilter filter)
		{
			try
			{
				RcEntryGJAccountDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exception)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(exception);
				}
			}
		}
 
		#region Events
		/// <summary>
		/// This static event is raised when an RcEntryGJAccount is saved.
		/// </summary>
		public static event SavedEventHandler RcEntryGJAccountSaved
		{ 
			// Handlers are registered per type, so they fire for every RcEntryGJAccount saved, not
			// for one instance.
			add { Entity.AddStaticSavedEventHandler(value, typeof(RcEntryGJAccount)); }
			remove { Entity.RemoveStaticSavedEventHandler(value, typeof(RcEntryGJAccount)); }
		}
		/// <summary>
		/// This static event is raised when an RcEntryGJAccount is deleted.
		/// </summary>
		public static event DeletedEventHandler RcEntryGJAccountDeleted
		{ 
			add { Entity.AddStaticDeletedEventHandler(value, typeof(RcEntryGJAccount)); }
			remove { Entity.RemoveStaticDeletedEventHandler(value, typeof(RcEntryGJAccount)); }
		}
		#endregion
		#endregion






        /// <summary>
        /// Utility method to access the AcctId and AcctDptId together
        /// </summary>
        public IAcctNum AccountNumber
        {
            // A new account number object is built on every read. Changing the returned object
            // does not write back.
            get { return VersionFactoryDomainData.Instance.CreateAccountNum(this.MyDHO.AcctId, this.MyDHO.AcctDptId); }
            set
            {
                // The value must not be null. Both fields are written straight to the DHO without
                // PrePropertySet or PostPropertySet.
                this.MyDHO.AcctId = value.AcctNumAsID;
                this.MyDHO.AcctDptId = AcctNum.GetDepartmentID(value);
            }
        }

	}

} // end namespace
