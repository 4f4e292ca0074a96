using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
namespace Sage.Simply.Domain.Entities
{
	using System;
	using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataTypes;
	using Sage.Simply.DataAccess;
	using Sage.Simply.DataTypes;
	using global::Simply.Domain.Utility;

	/// <summary>
	/// Project Budget Amt Domain Entity
	/// </summary>
	public class ProjectBudgetAmt : SimplyEntity, IProjectBudgetExpense, IProjectBudgetRevenue, IProjectBudgetCommon
	{
		#region Constructors

		/// <summary>
		/// Default Constructor
		/// </summary>
		public ProjectBudgetAmt()
		{
			// Every constructor sets LateLast as the merge rule, so a new overload has to set it
			// too or it falls back to the base default.
			MergeRule = TableMergeRule.LateLast;			
		}

		/// <summary>
		/// Constructs the entity and establishes the parent/child relationship between this entity
		/// and its parent entity.  The parent/child relationship is required for the propagation of 
		/// property changes, validation, etc. If the parent entity is null, then no parent/child 
		/// relationship is established.
		/// </summary>
		/// <param name="parent">The entity to be associated with this entity.</param> 	
		/// <param name="parentPropertyName">The property name on the parent to which this entity is assigned.</param>		
		public ProjectBudgetAmt(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
			MergeRule = TableMergeRule.LateLast;
		}

		/// <summary>
		/// Constructs the entity and establishes the parent/child relationship between this entity
		/// and its parent entity.  The parent/child relationship is required for the propagation of 
		/// property changes, validation, etc. If the parent entity is null, then no parent/child 
		/// relationship is established.
		/// </summary>
		/// <param name="parent">The entity to be associated with this entity.</param> 	
		/// <param name="parentPropertyName">The property name on the parent to which this entity is assigned.</param>		
		/// <param name="dho">The ProjectBudgetAmtDHO containing the domain data for this entity.</param> 
		public ProjectBudgetAmt(ITracksChanges parent, string parentPropertyName, ProjectBudgetAmtDHO dho) : base(parent, parentPropertyName)
		{
			// The DHO is attached before the merge rule is set, so the rule applies to the entity
			// built around the supplied data.
			SetDHO(dho);
			MergeRule = TableMergeRule.LateLast;
		}

		/// <summary>
		/// Constructs the entity based on the primary key.
		/// </summary>
		/// <param name="projectId"></param>
		/// <param name="period"></param>
		/// <param name="year"></param>		
		public ProjectBudgetAmt(int projectId, short period, short year)
		{
			// Only the three key fields are filled in. The budget amounts stay at the DHO defaults
			// until Load is called.
			MyDHO.ProjectId = projectId;
			MyDHO.Period = period;
			MyDHO.Year = year;
			MergeRule = TableMergeRule.LateLast;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Accesses the ProjectBudgetAmtDHO
		/// </summary>
		protected ProjectBudgetAmtDHO MyDHO
		{
			get 
			{ 
				return (ProjectBudgetAmtDHO)DHO; 
			}
		}

        /// <summary>
        /// Returns the primary key KeyInfo object associated with this instance.
        /// </summary>
        public KeyInfo<KeyInfoWrapper.BgtPrjKey> Key
        {
            get
            {
                return (KeyInfo<KeyInfoWrapper.BgtPrjKey>)MyDHO.Key;
            }
        }
		/// <summary>
		/// Gets the associated DLO.
		/// </summary>
		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
		{
			get 
			{ 
				return ProjectBudgetAmtDLO.Instance; 
			}	
		}

		/// <summary>
		/// ProjectId
		/// </summary>
		public virtual int ProjectId
		{
			get 
			{ 
				return MyDHO.ProjectId; 
			}
			
			set
			{
				if (ProjectId != value)
				{
					// PrePropertySet gets the old value before the DHO changes. PostPropertySet
					// runs in finally, so change tracking is closed even if the assignment throws.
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
		

		/// <summary>
		/// Period
		/// </summary>
		public virtual short Period
		{
			get 
			{ 
				return MyDHO.Period; 
			}
			
			set
			{
				if (Period != value)
				{
					PrePropertySet("Period", Period, value);
					try
					{
						MyDHO.Period = value;
					}
                    finally
					{
                        PostPropertySet("Period", value); 
					}
				}
			}
		}
		

		/// <summary>
		/// Year
		/// </summary>
		public virtual short Year
		{
			get 
			{ 
				return MyDHO.Year; 
			}
			
			set
			{
				if (Year != value)
				{
					PrePropertySet("Year", Year, value);
					try
					{
						MyDHO.Year = value;
					}
                    finally
					{
                        PostPropertySet("Year", value); 
					}
				}
			}
		}
		

		/// <summary>
		/// BudgetRevenue
		/// </summary>
		public virtual Money BudgetRevenue
		{
			get 
			{ 
				// A new Money is built on each read, so changing the returned value does not touch
				// the stored amount.
				return new Money(MyDHO.BudgetRevenue); 
			}
			
			set
			{
				// Nothing is recorded when the amount is unchanged, so setting the same value does
				// not mark the entity dirty. The DHO stores only value.Amount.
				if (BudgetRevenue != value)
				{
					PrePropertySet("BudgetRevenue", BudgetRevenue, value.Amount);
					try
					{
						MyDHO.BudgetRevenue = value.Amount;
					}
                    finally
					{
                        PostPropertySet("BudgetRevenue", value.Amount); 
					}
				}
			}
		}
		

		/// <summary>
		/// BudgetExpense
		/// </summary>
		public virtual Money BudgetExpense
		{
			get 
			{ 
				return new Money(MyDHO.BudgetExpense); 
			}
			
			set
			{
				if (BudgetExpense != value)
				{
					PrePropertySet("BudgetExpense", BudgetExpense, value.Amount);
					try
					{
						MyDHO.BudgetExpense = value.Amount;
					}
                    finally
					{
                        PostPropertySet("BudgetExpense", value.Amount); 
					}
				}
			}
		}
		#endregion

		#region Methods

		/// <returns>int</returns>
		public override int LockNextPID()
		{
			return ProjectBudgetAmtDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		
		/// <returns>int</returns>
		public override int GetNextPID()
		{
			return ProjectBudgetAmtDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}


		/// <summary>
		/// Returns true if a synchronization trigger was called and
		/// the Status of this table changed.
		/// Will be false for tables without a Status.
		/// </summary>
		/// <returns>Boolean</returns>
		public override bool IsStatusChanged()
		{
			return ProjectBudgetAmtDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

		#region Shared and Abstract Methods

		/// <summary>
		/// Creates an instance of ProjectBudgetAmt.
		/// </summary>
		/// <returns>SimplyEntity</returns>
		public override SimplyEntity CreateInstance()
		{
			return new ProjectBudgetAmt();
		}

		/// <summary>
		/// Returns the correct DHO.
		/// </summary>
		/// <returns>EntityDHO</returns>
		protected override EntityDHO CreateDHO()
		{
			return new ProjectBudgetAmtDHO();
		}

		/// <summary>
		/// Attempts to load this instance. Exceptions encountered 
		/// in database operations will be passed to the domain exception
		/// handler. Reference, one-to-one, and one-to-many properties are reset.
		/// </summary>
		/// <returns>'true' if successful, else 'false'.</returns>
		public override bool Load()
		{
			// The load uses the key already held in the DHO, so ProjectId, Period and Year must be
			// set first, for example by the key constructor.
			bool status = Load(MyDHO.ProjectId, MyDHO.Period, MyDHO.Year);

			// An empty property name with a null value signals that all properties may have
			// changed, and it is sent only after a successful load.
			if (status)
				PostPropertySet("", null);

			return status;
		}

		/// <summary>
		/// Attempts to load this instance and its children based on an ID. Exceptions encountered 
		/// in database operations will be passed to the domain exception
		/// handler. Reference, one-to-one, and one-to-many properties are reset.
		/// </summary>
		/// <returns>'true' if successful, else 'false'.</returns>
		public bool LoadWithChildren(int projectId, short period, short year)
		{
		    return LoadWithChildren(new KeyInfo<KeyInfoWrapper.BgtPrjKey>(new KeyInfoWrapper.BgtPrjKey(projectId, period, year)));
		}

        public override void RejectChanges()
        {
            base.RejectChanges();
        }

		/// <summary>
		/// This has an empty body because the entity has no shared wrapper objects. It is kept so
		/// that attach and detach follow the same sequence as other entities.
		/// </summary>
		void DetachFromWrappers()
		{
		}

		/// <summary>
		/// Attach self and shared wrapper objects to data source specified by dho.
		/// </summary>
		/// <param name="dho">The dho for the data source to which this and its shared wrapper objects are to attach.</param>
		protected override void AttachToDataSource(EntityDHO dho)
		{
			DetachFromWrappers();			
			
			base.AttachToDataSource(dho);
		}

		/// <summary>
		/// Detach self and shared wrapper objects from currently attached data source.
		/// </summary>
		protected override void DetachFromDataSource()
		{
			DetachFromWrappers();
			
			base.DetachFromDataSource();
		}		

		/// <summary>
		/// Internal method to reset the self and contained objects
		/// as if they have been added.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();

			// After the base reset the key is zeroed, so a reset entity no longer points at the
			// record it was loaded from.
			MyDHO.ProjectId = 0;
			MyDHO.Period = 0;
			MyDHO.Year = 0;
		}

		/// <summary>
		/// This method is called during a Save operation if saving fails because the 
		/// entity has been changed by another process since the last database operation.
		/// </summary>
		/// <param name="fromDisk">The current version of this entity from the database.</param>
		/// <param name="throwIfMergeRequired">True to raise a MergeRequiredException if Merge is not able to</param>
		/// merge from disk because the primary key changed or because a field that has been 
		/// changed by this process has subsequently been changed by another process, false
		/// returns normally (dangerous, should usually be false unless you are doing something special 
		/// with an exception handler for this exception.)
		public override void Merge(object fromDisk, Boolean throwIfMergeRequired)
		{
		    // Each field is checked in turn. When the field has an original value and both this
		    // entity and the disk copy have moved away from it, a MergePropertyException is
		    // thrown. When only the disk copy has changed, the disk value is taken. For example,
		    // if the original BudgetRevenue was 100, the disk holds 150 and this entity still
		    // holds 100, this entity becomes 150. If this entity held 120 instead, the merge
		    // throws.
		    ProjectBudgetAmt disk = fromDisk as ProjectBudgetAmt;

			if (disk == null)
			{
				// A null value or one of another type cannot be merged, so it is reported as a
				// merge failure with the field name "none".
				throw new MergePropertyException("ProjectBudgetAmt", "none", this, null);
			}

			bool hasOriginalValue;
			object objVal;

			hasOriginalValue = GetOriginalFieldValue("ProjectId", out objVal);
					
			// When there is no original value, the current value stands in for it. A field that
			// differs from disk is then always overwritten from disk and never raises a conflict.
			if (!hasOriginalValue)
				 objVal = this.ProjectId;

			if (!object.Equals(objVal, disk.ProjectId))
			{
				if (hasOriginalValue && !object.Equals(this.ProjectId, disk.ProjectId))
				{
					throw new MergePropertyException("ProjectBudgetAmt", "ProjectId", this.ProjectId, disk.ProjectId);
				}
				else 
				{
					this.ProjectId = disk.ProjectId;
				}
			}

			hasOriginalValue = GetOriginalFieldValue("Period", out objVal);
					
			if (!hasOriginalValue)
				 objVal = this.Period;

			if (!object.Equals(objVal, disk.Period))
			{
				if (hasOriginalValue && !object.Equals(this.Period, disk.Period))
				{
					throw new MergePropertyException("ProjectBudgetAmt", "Period", this.Period, disk.Period);
				}
				else 
				{
					this.Period = disk.Period;
				}
			}

			hasOriginalValue = GetOriginalFieldValue("Year", out objVal);
					
			if (!hasOriginalValue)
				 objVal = this.Year;

			if (!object.Equals(objVal, disk.Year))
			{
				if (hasOriginalValue && !object.Equals(this.Year, disk.Year))
				{
					throw new MergePropertyException("ProjectBudgetAmt", "Year", this.Year, disk.Year);
				}
				else 
				{
					this.Year = disk.Year;
				}
			}

			hasOriginalValue = GetOriginalFieldValue("BudgetRevenue", out objVal);
					
			if (!hasOriginalValue)
				 objVal = this.BudgetRevenue;

			if (!object.Equals(objVal, disk.BudgetRevenue))
			{
				if (hasOriginalValue && !object.Equals(this.BudgetRevenue, disk.BudgetRevenue))
				{
					throw new MergePropertyException("ProjectBudgetAmt", "BudgetRevenue", this.BudgetRevenue, disk.BudgetRevenue);
				}
				else 
				{
					this.BudgetRevenue = disk.BudgetRevenue;
				}
			}

			hasOriginalValue = GetOriginalFieldValue("BudgetExpense", out objVal);
					
			if (!hasOriginalValue)
				 objVal = this.BudgetExpense;

			if (!object.Equals(objVal, disk.BudgetExpense))
			{
				if (hasOriginalValue && !object.Equals(this.BudgetExpense, disk.BudgetExpense))
				{
					throw new MergePropertyException("ProjectBudgetAmt", "BudgetExpense", this.BudgetExpense, disk.BudgetExpense);
				}
				else 
				{
					this.BudgetExpense = disk.BudgetExpense;
				}
			}
			
			
            // Hook for type-specific merging, run only after every field has merged without a
            // conflict.
            PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		/// <summary>
		/// Called after a Save operation to create a copy of the state of this entity that
		/// was current as of the time of the last Save operation.
		/// </summary>
		/// <returns>Entity</returns>
		protected override Entity NewBasedOnCurrent()
		{
			// create a new, empty entity
			var newBasedOnCurrent = new ProjectBudgetAmt();

			// load it based on our data
			newBasedOnCurrent.LoadByKey(this.DHO.Key);

			return newBasedOnCurrent;
		}

		#endregion

		#region Shared Methods

		void LoadByKey(KeyInfoBase keyInfo)
		{
		    base.Load(keyInfo);
		}

		/// <summary>
		/// Deletes all records ignoring record locks.
		/// </summary>
		/// <returns>int</returns>
		public static int DeleteAll()
		{
			int returnValue = 0;

			try 
			{
				returnValue = ProjectBudgetAmtDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbe)
			{
				// Inside a transaction the database error is rethrown so the transaction can react
				// to it. Outside one, the handler deals with it and the method returns 0.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw; 
				else
					DomainExceptionHandler.HandleException(dbe);
			}

			return returnValue;
		}		

		/// <summary>
		/// Returns the number of ProjectBudgetAmt records in the datastore.
		/// </summary>
		/// <returns>long</returns>
		public static long CountAll()
		{
			long returnValue = 0;

			try 
			{
				returnValue = ProjectBudgetAmtDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbe)
			{
				// The same rule applies as in DeleteAll. On a handled error the count returned is
				// 0.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw; 
				else
					DomainExceptionHandler.HandleException(dbe);
			}

			return returnValue;
		}	


		/// <summary>
		/// Returns true if at least one ProjectBudgetAmt record is found in the datastore.
		/// This is a minimalist function that is much more efficient than CountAll().
		/// </summary>
		/// <returns>boolean</returns>
		public static bool DoesAnyExist()
		{
			bool returnValue = false;

			try 
			{
				returnValue = ProjectBudgetAmtDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbe)
			{
				// On a handled error this returns false, so false can mean "none exist" or "the
				// query failed".
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw; 
				else
					DomainExceptionHandler.HandleException(dbe);
			}

			return returnValue;
		}		
		/// <summary>
		/// Deletes a project budget amt.
		/// </summary>	
		/// <param name="projectId"></param>
		/// <param name="period"></param>
		/// <param name="year"></param>
		public static void Delete(int projectId, short period, short year)
		{
			try 
			{
                // A single-element key array is built so the DLO's bulk key delete can be reused
                // for one row.
                ProjectBudgetAmtDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<KeyInfoWrapper.BgtPrjKey>(new KeyInfoWrapper.BgtPrjKey(projectId, period, year)) }, ConnectionManager.Instance.GlobalOperation);
			}
			catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbe)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw; 
				else
					DomainExceptionHandler.HandleException(dbe);
			}
		}
		#endregion

		#region Object Load by Key

		/// <summary>
		/// Attempts to load this object based on the keys passed. 
		/// Exceptions encountered in database operations will be passed 
		/// to the domain exception handler. Reference, one-to-one, and 
		/// one-to-many properties are reset. 
		/// </summary>
		/// <param name="projectId"></param>
		/// <param name="period"></param>
		/// <param name="year"></param>
		/// <returns>'true' if successful, else 'false'.</returns>
		public bool Load(int projectId, short period, short year)
		{
            // TryLoad reports a missing row through its return value, and the full-change notice
            // is raised only when the row was found.
            bool status = TryLoad(new KeyInfo<KeyInfoWrapper.BgtPrjKey>(new KeyInfoWrapper.BgtPrjKey(projectId, period, year)));
			
			if (status)
				PostPropertySet("", null);
			return status;
		}

		/// <summary>
		/// Attempts to load this object based on the keys passed. 
		/// Exceptions encountered in database operations will be passed 
		/// to the domain exception handler. Reference, one-to-one, and 
		/// one-to-many properties are reset. 
		/// </summary>
		/// <param name="projectId"></param>
		/// <param name="period"></param>
		/// <param name="year"></param>
		public void LoadExists(int projectId, short period, short year)
		{
            // This uses the base Load rather than TryLoad, so the row is expected to exist. The
            // change notice is raised without any status check.
            Load(new KeyInfo<KeyInfoWrapper.BgtPrjKey>(new KeyInfoWrapper.BgtPrjKey(projectId, period, year)));
			
        	PostPropertySet("", null);
		}
		#endregion

		#region Object DoesExist by Key

		/// <summary>
		/// Attempts to determine if an instance of ProjectBudgetAmt exists using the specified keys. 
		/// Exceptions encountered in database operations will be passed to the domain exception handler.
		/// </summary>
		/// <param name="projectId"></param>
		/// <param name="period"></param>
		/// <param name="year"></param>
		/// <returns>boolean indicating whether or not the object exists in the database.</returns>
		public static bool DoesExist(int projectId, short period, short year)
		{
			bool returnValue = false;

			try 
			{
                returnValue = DoesEntityExist(new KeyInfo<KeyInfoWrapper.BgtPrjKey>(new KeyInfoWrapper.BgtPrjKey(projectId, period, year)), ProjectBudgetAmtDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbe)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw; 
				else
					DomainExceptionHandler.HandleException(dbe);
			}

			return returnValue;
		}
		#endregion
		#region EntityList/EntityFilter Methods

		/// <summary>
		/// Deletes the list of ProjectBudgetAmt objects found based 
		/// on the filter criteria given.
		/// </summary>
		public static void Delete(EntityFilter filter)
		{
			try 
			{
				ProjectBudgetAmtDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (Sage.DALRONO.RALNONO.Framework.DataTypes.DatabaseException dbe)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw; 
				else
					DomainExceptionHandler.HandleException(dbe);
			}
		}
		
		#endregion

		#region EventHandlers (static)

		/// <summary>
		/// Adds a new EventHandler for the Saved event of the ProjectBudgetAmt class.
		/// </summary>
		public static event SavedEventHandler ProjectBudgetAmtSaved
		{
			// The handlers are registered per type on Entity, so subscribers receive Saved events
			// for every ProjectBudgetAmt, not for one instance.
			add { Entity.AddStaticSavedEventHandler(value, typeof(ProjectBudgetAmt)); }
			remove { Entity.RemoveStaticSavedEventHandler(value, typeof(ProjectBudgetAmt)); }
		}

		/// <summary>
		/// Adds a new EventHandler for the Deleted event of the ProjectBudgetAmt class.
		/// </summary>
		public static event DeletedEventHandler ProjectBudgetAmtDeleted
		{
			add { Entity.AddStaticDeletedEventHandler(value, typeof(ProjectBudgetAmt)); }
			remove { Entity.RemoveStaticDeletedEventHandler(value, typeof(ProjectBudgetAmt)); }
		}
		#endregion
        #endregion

        #region IProjectBudgetRevenue Members

        /// <summary>
        /// The same row serves as both a revenue budget and an expense budget. Each interface's
        /// BudgetAmount maps to a different column.
        /// </summary>
        Money IProjectBudgetRevenue.BudgetAmount
        {
            get
            {
                return this.BudgetRevenue;
            }
            set
            {
                this.BudgetRevenue = value;
            }
        }

        #endregion

        #region IProjectBudgetExpense Members

        Money IProjectBudgetExpense.BudgetAmount
        {
            get
            {
                return this.BudgetExpense;
            }
            set
            {
                this.BudgetExpense = value;
            }
        }

        #endregion

        #region IProjectBudgetCommon Members

        /// <summary>
        /// Placeholder. Not applicable.
        /// </summary>
        public IAcctNum Account
        {
            get
            {
                // A new AcctNum built from UNINITIALIZED (-1) is returned on every read. Values
                // set here are ignored because this row is keyed by project, not by account.
                return new AcctNum(ProjectBudgetAmt.UNINITIALIZED);
            }
            set
            {
            }
        }

        #endregion

        #region Compile-time constants

        public const int CURRENT_YEAR = 0;
        public const int LAST_YEAR = 1;

        public const Int16 UNINITIALIZED = -1;
        public const Int16 BY_REVENUE = 0;
        public const Int16 BY_EXPENSE = 1;

        #endregion


    }
}
