namespace Sage.Simply.Domain.Entities
{	    using System;
    using System.Diagnostics;
    
    using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.DALRONO.RALNONO.Framework.DataTypes;
    using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
		
	using Sage.Simply.DataAccess;



	/// <summary>
	/// Entity for one time-slip transaction row. Every column value lives in the DHO, and each
	/// property setter passes through PrePropertySet and PostPropertySet, so changes are tracked
	/// and can be rejected or merged.
	/// </summary>
	public class TimeSlipTransRecord : SimplyEntity
	{
		#region NestedTypes
	
		#endregion
		
        #region Literals
        /// <summary>
        /// These must match the MaxLength values in the validation attributes on EmployeeName,
        /// Source and User.
        /// </summary>
        public const int LENGTH_EMPLOYEE_NAME = 52;
        public const int LENGTH_SOURCE = 20;
        public const int LENGTH_USER = 20;
        #endregion
        
		#region Construction/Finalization
		
		public TimeSlipTransRecord()
		{ 
			// Every constructor sets SourceWins as the table merge rule. New constructors need the
			// same line to keep that behaviour.
			this.MergeRule = TableMergeRule.SourceWins; 
		}

		public TimeSlipTransRecord(ITracksChanges parent, string parentPropertyName)
			: base(parent, parentPropertyName)
		{ 
			this.MergeRule = TableMergeRule.SourceWins; 
		}

		public TimeSlipTransRecord(ITracksChanges parent, string parentPropertyName, TimeSlipTransRecordDHO dho)
			: base(parent, parentPropertyName)
		{
			SetDHO(dho);
			this.MergeRule = TableMergeRule.SourceWins; 
		}
		
		/// <summary>
		/// Writes the key straight into the DHO and skips PrePropertySet, so setting the id here is
		/// not recorded as a change.
		/// </summary>
		public TimeSlipTransRecord(int tSTransRecordId)
		{
			MyDHO.TSTransRecordId = tSTransRecordId;
			this.MergeRule = TableMergeRule.SourceWins; 
		}
		#endregion
					
		#region Properties

		protected TimeSlipTransRecordDHO MyDHO
		{	
			[DebuggerStepThrough]
			get { return (TimeSlipTransRecordDHO) DHO; }
		}
		
		/// <summary>
		/// Gets a read-only reference to this entity's key.
		/// </summary>
		public KeyInfo<int> Key
		{
			[DebuggerStepThrough]
			get { return (KeyInfo<int>) MyDHO.Key; }
		}

		#endregion

		#region Column Property Definitions

		protected override EntityDLO DLO { get { return TimeSlipTransRecordDLO.Instance; } }


		/// <summary>Get/set key column TSTransRecordId.</summary>
		public virtual int TSTransRecordId
		{
			[DebuggerStepThrough]
			get  { return MyDHO.TSTransRecordId; }
			set
			{
				// Assigning the current value again does nothing, so no change is recorded and no
				// notice is sent.
				if (this.TSTransRecordId != value)
				{
					PrePropertySet("TSTransRecordId", this.TSTransRecordId, value);
					try
					{
						MyDHO.TSTransRecordId = value;
					}
					finally
					{
						PostPropertySet("TSTransRecordId", value);
					}
				}
			}
		}

		/// <summary>Get/set column EmployeeId.</summary>
		public virtual int EmployeeId
		{
			[DebuggerStepThrough]
			get  { return MyDHO.EmployeeId; }
			set
			{
				if (this.EmployeeId != value)
				{
					PrePropertySet("EmployeeId", this.EmployeeId, value);
					try
					{
						MyDHO.EmployeeId = value;
					}
					finally
					{
						PostPropertySet("EmployeeId", value);
					}
				}
			}
		}

		/// <summary>Get/set column EmployeeName.</summary>
		/// <remarks>Required with string length of 52.</remarks>		
		[ValidateStringLengthAttribute(MaxLength = 52)]
		public virtual string EmployeeName
		{
			[DebuggerStepThrough]
			get  { return MyDHO.EmployeeName; }
			set
			{
				if (this.EmployeeName != value)
				{
					PrePropertySet("EmployeeName", this.EmployeeName, value);
					try
					{
						MyDHO.EmployeeName = value;
					}
					finally
					{
						PostPropertySet("EmployeeName", value);
					}
				}
			}
		}

		/// <summary>Get/set column Date.</summary>
		public virtual System.Nullable<DateTime> Date
		{
			[DebuggerStepThrough]
			get  { return MyDHO.Date; }
			set
			{
				if (this.Date != value)
				{
					PrePropertySet("Date", this.Date, value);
					try
					{
						MyDHO.Date = value;
					}
					finally
					{
						PostPropertySet("Date", value);
					}
				}
			}
		}

		/// <summary>Get/set column Source.</summary>
		/// <remarks>Required with string length of 20.</remarks>		
		[ValidateStringLengthAttribute(MaxLength = 20)]
		public virtual string Source
		{
			[DebuggerStepThrough]
			get  { return MyDHO.Source; }
			set
			{
				if (this.Source != value)
				{
					PrePropertySet("Source", this.Source, value);
					try
					{
						MyDHO.Source = value;
					}
					finally
					{
						PostPropertySet("Source", value);
					}
				}
			}
		}

		/// <summary>Get/set column NextLineId.</summary>
		public virtual int NextLineId
		{
			[DebuggerStepThrough]
			get  { return MyDHO.NextLineId; }
			set
			{
				if (this.NextLineId != value)
				{
					PrePropertySet("NextLineId", this.NextLineId, value);
					try
					{
						MyDHO.NextLineId = value;
					}
					finally
					{
						PostPropertySet("NextLineId", value);
					}
				}
			}
		}

		/// <summary>Get/set column Printed.</summary>
		public virtual System.Boolean Printed
		{
			[DebuggerStepThrough]
			get  { return MyDHO.Printed; }
			set
			{
				if (this.Printed != value)
				{
					PrePropertySet("Printed", this.Printed, value);
					try
					{
						MyDHO.Printed = value;
					}
					finally
					{
						PostPropertySet("Printed", value);
					}
				}
			}
		}

		/// <summary>Get/set column User.</summary>
		/// <remarks>Required with string length of 20.</remarks>		
		[ValidateStringLengthAttribute(MaxLength = 20)]
		public virtual string User
		{
			[DebuggerStepThrough]
			get  { return MyDHO.User; }
			set
			{
				if (this.User != value)
				{
					PrePropertySet("User", this.User, value);
					try
					{
						MyDHO.User = value;
					}
					finally
					{
						PostPropertySet("User", value);
					}
				}
			}
		}

		/// <summary>Get/set column FromImport.</summary>
		public virtual System.Boolean FromImport
		{
			[DebuggerStepThrough]
			get  { return MyDHO.FromImport; }
			set
			{
				if (this.FromImport != value)
				{
					PrePropertySet("FromImport", this.FromImport, value);
					try
					{
						MyDHO.FromImport = value;
					}
					finally
					{
						PostPropertySet("FromImport", value);
					}
				}
			}
		}

		/// <summary>Get/set column AllocateToAll.</summary>
		public virtual System.Boolean AllocateToAll
		{
			[DebuggerStepThrough]
			get  { return MyDHO.AllocateToAll; }
			set
			{
				if (this.AllocateToAll != value)
				{
					PrePropertySet("AllocateToAll", this.AllocateToAll, value);
					try
					{
						MyDHO.AllocateToAll = value;
					}
					finally
					{
						PostPropertySet("AllocateToAll", value);
					}
				}
			}
		}

		#endregion // Column Property Definitions

		#region Public Entity Methods

		public override int LockNextPID()
		{
			return TimeSlipTransRecordDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		public override int GetNextPID()
		{
			return TimeSlipTransRecordDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		public override bool IsStatusChanged()
		{
			return TimeSlipTransRecordDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

		public override SimplyEntity CreateInstance()
		{
			return new TimeSlipTransRecord();
		}

		protected override EntityDHO CreateDHO()
		{
			return new TimeSlipTransRecordDHO();
		}

		public override bool Load()
		{
			// Reloads using the id already held in the DHO. If no row has that id it returns false
			// and sends no change notice.
			bool isLoaded = Load(MyDHO.TSTransRecordId);
			if (isLoaded)
			{
    			// An empty property name with a null value signals a change to the whole entity
    			// after a reload, not to one column.
    			PostPropertySet("", null);
	    	}
			return isLoaded;
		}

		/// <summary>Loads this entity and all child collections from the database.</summary>
		/// <param name="tSTransRecordId">The TSTransRecordId value.</param>
		/// <returns>Returns true if the entity could be loaded.</returns>
		public bool LoadWithChildren(int tSTransRecordId)
		{
			return LoadWithChildren(new KeyInfo<int>(tSTransRecordId));
		}

		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();

            // Runs after the base reset so the key ends as 0 whatever the base does. A zero id
            // marks the row as new so it gets a fresh id when saved.
            MyDHO.TSTransRecordId = 0;
		}

		/// <summary>
		/// Merge fromDisk into this and throws an exception if there is a true conflict of values.
		/// </summary>
		/// <param name="fromDisk">Entity with values from disk.</param>
		/// <param name="throwIfMergeRequired">True if exception should be thrown if merge is required.</param>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{	
			// Anything other than a TimeSlipTransRecord, including null, fails the merge at once
			// and no column is touched.
			TimeSlipTransRecord TimeSlipTransRecord = fromDisk as TimeSlipTransRecord;	
			if (TimeSlipTransRecord == null)	
			{	
				throw new MergePropertyException("TimeSlipTransRecord", "none", this, null);	
			}
			
			object currentValue;
			bool origValRetrieved = false;
			// Merge rule for every column below: if the value changed on disk and this entity also
			// changed it to something different, throw. If only the disk changed, take the disk
			// value. If neither changed, or both agree, leave it as it is.
			origValRetrieved = base.GetOriginalFieldValue("TSTransRecordId", out currentValue);
			// With no recorded original value the current value stands in for it, so a different
			// disk value is always taken and can never count as a conflict.
			if (!origValRetrieved)
			{
				currentValue = this.TSTransRecordId;
			}
			
			if (!object.Equals(currentValue, TimeSlipTransRecord.TSTransRecordId))
			{
				// Value from disk is different, do merge.
				if (origValRetrieved && !object.Equals(this.TSTransRecordId, TimeSlipTransRecord.TSTransRecordId))		
				{		
					throw new MergePropertyException("TimeSlipTransRecord", "TSTransRecordId",	this.TSTransRecordId, TimeSlipTransRecord.TSTransRecordId);		
				}
				
				this.TSTransRecordId = TimeSlipTransRecord.TSTransRecordId;		
			}
			origValRetrieved = base.GetOriginalFieldValue("EmployeeId", out currentValue);
			if (!origValRetrieved)
			{
				currentValue = this.EmployeeId;
			}
			
			if (!object.Equals(currentValue, TimeSlipTransRecord.EmployeeId))
			{
				// Value from disk is different, do merge.
				if (origValRetrieved && !object.Equals(this.EmployeeId, TimeSlipTransRecord.EmployeeId))		
				{		
					throw new MergePropertyException("TimeSlipTransRecord", "EmployeeId",	this.EmployeeId, TimeSlipTransRecord.EmployeeId);		
				}
				
				this.EmployeeId = TimeSlipTransRecord.EmployeeId;		
			}
			origValRetrieved = base.GetOriginalFieldValue("EmployeeName", out currentValue);
			if (!origValRetrieved)
			{
				currentValue = this.EmployeeName;
			}
			
			if (!object.Equals(currentValue, TimeSlipTransRecord.EmployeeName))
			{
				// Value from disk is different, do merge.
				if (origValRetrieved && !object.Equals(this.EmployeeName, TimeSlipTransRecord.EmployeeName))		
				{		
					throw new MergePropertyException("TimeSlipTransRecord", "EmployeeName",	this.EmployeeName, TimeSlipTransRecord.EmployeeName);		
				}
				
				this.EmployeeName = TimeSlipTransRecord.EmployeeName;		
			}
			origValRetrieved = base.GetOriginalFieldValue("Date", out currentValue);
			if (!origValRetrieved)
			{
				currentValue = this.Date;
			}
			
			if (!object.Equals(currentValue, TimeSlipTransRecord.Date))
			{
				// Value from disk is different, do merge.
				if (origValRetrieved && !object.Equals(this.Date, TimeSlipTransRecord.Date))		
				{		
					throw new MergePropertyException("TimeSlipTransRecord", "Date",	this.Date, TimeSlipTransRecord.Date);		
				}
				
				this.Date = TimeSlipTransRecord.Date;		
			}
			origValRetrieved = base.GetOriginalFieldValue("Source", out currentValue);
			if (!origValRetrieved)
			{
				currentValue = this.Source;
			}
			
			if (!object.Equals(currentValue, TimeSlipTransRecord.Source))
			{
				// Value from disk is different, do merge.
				if (origValRetrieved && !object.Equals(this.Source, TimeSlipTransRecord.Source))		
				{		
					throw new MergePropertyException("TimeSlipTransRecord", "Source",	this.Source, TimeSlipTransRecord.Source);		
				}
				
				this.Source = TimeSlipTransRecord.Source;		
			}
			origValRetrieved = base.GetOriginalFieldValue("NextLineId", out currentValue);
			if (!origValRetrieved)
			{
				currentValue = this.NextLineId;
			}
			
			if (!object.Equals(currentValue, TimeSlipTransRecord.NextLineId))
			{
				// Value from disk is different, do merge.
				if (origValRetrieved && !object.Equals(this.NextLineId, TimeSlipTransRecord.NextLineId))		
				{		
					throw new MergePropertyException("TimeSlipTransRecord", "NextLineId",	this.NextLineId, TimeSlipTransRecord.NextLineId);		
				}
				
				this.NextLineId = TimeSlipTransRecord.NextLineId;		
			}
			origValRetrieved = base.GetOriginalFieldValue("Printed", out currentValue);
			if (!origValRetrieved)
			{
				currentValue = this.Printed;
			}
			
			if (!object.Equals(currentValue, TimeSlipTransRecord.Printed))
			{
				// Value from disk is different, do merge.
				if (origValRetrieved && !object.Equals(this.Printed, TimeSlipTransRecord.Printed))		
				{		
					throw new MergePropertyException("TimeSlipTransRecord", "Printed",	this.Printed, TimeSlipTransRecord.Printed);		
				}
				
				this.Printed = TimeSlipTransRecord.Printed;		
			}
			origValRetrieved = base.GetOriginalFieldValue("User", out currentValue);
			if (!origValRetrieved)
			{
				currentValue = this.User;
			}
			
			if (!object.Equals(currentValue, TimeSlipTransRecord.User))
			{
				// Value from disk is different, do merge.
				if (origValRetrieved && !object.Equals(this.User, TimeSlipTransRecord.User))		
				{		
					throw new MergePropertyException("TimeSlipTransRecord", "User",	this.User, TimeSlipTransRecord.User);		
				}
				
				this.User = TimeSlipTransRecord.User;		
			}
			origValRetrieved = base.GetOriginalFieldValue("FromImport", out currentValue);
			if (!origValRetrieved)
			{
				currentValue = this.FromImport;
			}
			
			if (!object.Equals(currentValue, TimeSlipTransRecord.FromImport))
			{
				// Value from disk is different, do merge.
				if (origValRetrieved && !object.Equals(this.FromImport, TimeSlipTransRecord.FromImport))		
				{		
					throw new MergePropertyException("TimeSlipTransRecord", "FromImport",	this.FromImport, TimeSlipTransRecord.FromImport);		
				}
				
				this.FromImport = TimeSlipTransRecord.FromImport;		
			}
			origValRetrieved = base.GetOriginalFieldValue("AllocateToAll", out currentValue);
			if (!origValRetrieved)
			{
				currentValue = this.AllocateToAll;
			}
			
			if (!object.Equals(currentValue, TimeSlipTransRecord.AllocateToAll))
			{
				// Value from disk is different, do merge.
				if (origValRetrieved && !object.Equals(this.AllocateToAll, TimeSlipTransRecord.AllocateToAll))		
				{		
					throw new MergePropertyException("TimeSlipTransRecord", "AllocateToAll",	this.AllocateToAll, TimeSlipTransRecord.AllocateToAll);		
				}
				
				this.AllocateToAll = TimeSlipTransRecord.AllocateToAll;		
			}
			// Runs only after every column has merged without a conflict. A MergePropertyException
			// from any column stops the merge before this point, and the columns handled before it
			// keep their new values.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		protected override Entity NewBasedOnCurrent()
		{
			TimeSlipTransRecord newEntity = new TimeSlipTransRecord();
			// The copy is loaded fresh from the database by this entity's key, so unsaved edits on
			// this instance are not carried over.
			newEntity.LoadByKey(this.DHO.Key);

			return newEntity;
		}

		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}
		#endregion

		#region Public Static Methods

		/// <summary>Deletes all rows in the TimeSlipTransRecord table.</summary>
		/// <returns>The number of rows deleted.</returns>
		public static int DeleteAll()
		{
			// Stays 0 when the handler absorbs a database error, so a 0 here does not prove the
			// table was empty.
			int rowsDeleted = 0;
			try
			{
				rowsDeleted = TimeSlipTransRecordDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exc)
			{
				// Inside a transaction the DatabaseException is rethrown so the caller can roll
				// back or retry. Outside one it goes to the domain handler, and the method returns
				// its default of 0, false or nothing.
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
					// Throw the original exception so Retry logic works.
					throw;
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(exc);
			}
			return rowsDeleted;
		}

		/// <summary>Counts all rows in the TimeSlipTransRecord table.</summary>
		/// <returns>The number of rows counted.</returns>
		public static long CountAll()
		{
			long rowCount = 0L;
			try
			{
				rowCount = TimeSlipTransRecordDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exc)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
					// Throw the original exception so Retry logic works.
					throw;
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(exc);
			}
			return rowCount;
		}

		/// <summary>Checks if there is any existing TimeSlipTransRecord entity.</summary>
		/// <returns>Returns true if at least one entity exists, false if not.</returns>
		public static bool DoesAnyExist()
		{
			bool anyEntityExists = false;
			try
			{
				anyEntityExists = TimeSlipTransRecordDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exc)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
					// Throw the original exception so Retry logic works.
					throw;
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(exc);
			}
			return anyEntityExists;
		}

		/// <summary>Deletes the row associated with the key field values specified.</summary>
		/// <param name="tSTransRecordId">The TSTransRecordId value.</param>

		public static void Delete( int tSTransRecordId)
		{
			try
			{
				// Passes a single key in the array, so exactly one row is targeted. An id with no
				// row is passed through to the DLO as is.
				TimeSlipTransRecordDLO.Instance.DeleteKeys(new KeyInfoBase[] {new KeyInfo<int>(tSTransRecordId),}
					, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exc)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
					// Throw the original exception so Retry logic works.
					throw;
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(exc);
			}
		}

		/// <summary>Loads this entity from the database.</summary>
		/// <param name="tSTransRecordId">The TSTransRecordId value.</param>
		/// <returns>Returns true if the entity could be loaded.</returns>
		public bool Load(int tSTransRecordId)
		{ 
			// TryLoad returns false for a missing row, whereas LoadExists below uses base.Load,
			// which its summary says throws in that case.
			bool isLoaded = TryLoad(new KeyInfo<int>(tSTransRecordId));
			if (isLoaded)
			{
			    PostPropertySet("", null); 
			}
            return isLoaded;     			
		}

		/// <summary>Loads this entity from the database and throws exception if entity does not exist.</summary>
		/// <param name="tSTransRecordId">The TSTransRecordId value.</param>
		public void LoadExists(int tSTransRecordId)
		{
			base.Load(new KeyInfo<int>(tSTransRecordId));
			PostPropertySet("", null); 			
		}

		/// <summary>Checks if there is a row for the key values specified.</summary>
		/// <param name="tSTransRecordId">The TSTransRecordId value.</param>
		/// <returns>True if an entity exists, false if not.</returns>
		public static bool DoesExist(int tSTransRecordId)
		{
			bool result = false;
			try
			{
				result = DoesEntityExist(new KeyInfo<int>(tSTransRecordId), TimeSlipTransRecordDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exc)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
					// Throw the original exception so Retry logic works.
					throw;
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(exc);
			}
			return result;
		}

		/// <summary>Deletes rows specified by the specified EntityFilter.</summary>
		/// <param name="filter">EntityFilter filter data</param>
		public static void Delete(Sage.DALRONO.RALNONO.Framework.Common.EntityFilter filter)
		{
			try
			{
				TimeSlipTransRecordDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException exc)
			{
				if (global::Simply.Domain.Utility.SimplySystem.Instance.TransactionManager.InTransaction)
					// Throw the original exception so Retry logic works.
					throw;
				global::Simply.Domain.Utility.DomainExceptionHandler.HandleException(exc);
			}
		}


		/// <summary>
		/// Handlers are registered per entity type, not per instance, so they fire for saves of any
		/// TimeSlipTransRecord.
		/// </summary>
		public static event SavedEventHandler TimeSlipTransRecordSaved
		{
			add { AddStaticSavedEventHandler(value, typeof(TimeSlipTransRecord)); }
			remove { RemoveStaticSavedEventHandler(value, typeof(TimeSlipTransRecord)); }
		}

		public static event DeletedEventHandler TimeSlipTransRecordDeleted
		{
			add { AddStaticDeletedEventHandler(value, typeof(TimeSlipTransRecord)); }
			remove { RemoveStaticDeletedEventHandler(value, typeof(TimeSlipTransRecord)); }
		}

		#endregion // Public Static Methods

	}
}
