using System;
using System.Diagnostics;
using Sage.Simply.Domain.Entities.Collections;
using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.EntityFilters;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.InteropToLegacy;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Sage.Simply.Common.Interfaces;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// This file contains many of the basic calls that access the data layer
	/// </summary>	
	public class ReportFilter : SimplyEntity
	{
		/// <summary>
		/// These length constants all equal 100 and apply to the stored form of the values, which
		/// is what the data holder keeps.
		/// </summary>
		public const int LENGTH_VALUE1 = 100;
		public const int LENGTH_VALUE2 = 100;
		public const int LENGTH_VALUE3 = 100;
		public const int LENGTH_VALUE4 = 100;
		public const int Value1_MaxLength = 100;
		public const int Value2_MaxLength = 100;
		public const int Value3_MaxLength = 100;
		public const int Value4_MaxLength = 100;

		public ReportFilter()
			: base()
		{
            // Every constructor sets this merge rule, so each new constructor must do the same to
            // keep concurrency merging consistent.
            this.MergeRule = TableMergeRule.TestForOrden;
		}	
		
		public ReportFilter( ITracksChanges parent, string parentPropertyName ) : base( parent, parentPropertyName)
		{
            this.MergeRule = TableMergeRule.TestForOrden;
		}

		public ReportFilter( ITracksChanges parent, string parentPropertyName, ReportFilterDHO dho ) : base( parent, parentPropertyName)
		{
			SetDHO( dho );
            this.MergeRule = TableMergeRule.TestForOrden;
		}

		#region constructors used by rules
		/// <summary>
		/// Writes the key straight into the data holder, bypassing the property setters, so these
		/// assignments are not tracked as changes.
		/// </summary>
		public ReportFilter(Int32 userId, Int32 reportId, Int32 reportOptionsID)
		{
			MyDHO.UserId = userId;
			MyDHO.ReportId = reportId;
			MyDHO.ReportOptionsID = reportOptionsID;
		    
		    this.MergeRule = TableMergeRule.TestForOrden;
		}
		#endregion constructors used by rules

		#region properties to access the DHO

		/// <summary>
		/// If you need to access custom DHO methods, use this property
		/// </summary>
		protected ReportFilterDHO MyDHO
		{
			[DebuggerStepThrough]
			get
			{
				return (ReportFilterDHO) DHO;
			}
		}
		/// <summary>
		/// Access to the entity's KeyInfo
		/// </summary>
		public  KeyInfo<RptFltrKey> Key { [DebuggerStepThrough] get { return (KeyInfo<RptFltrKey>)MyDHO.Key; } }

		protected override EntityDLO DLO { get { return ReportFilterDLO.Instance; } }

		#endregion properties to access the DHO

			#region properties to access the DHO Values
		public virtual int UserId
		{
			[DebuggerStepThrough]
			get { return MyDHO.UserId; }
			set
			{
				// Skipping equal values avoids raising change notifications and marking the entity
				// dirty when nothing changed.
				if( UserId != value )
				{
					PrePropertySet("UserId", UserId, value);
					// The finally block makes PostPropertySet always pair with PrePropertySet,
					// even if the data holder assignment throws.
					try
					{ 
						MyDHO.UserId = value;
					}
					finally
					{
						PostPropertySet("UserId", value );
					}
				}
			}
		}

		public virtual int ReportId
		{
			[DebuggerStepThrough]
			get { return MyDHO.ReportId; }
			set
			{
				if( ReportId != value )
				{
					PrePropertySet("ReportId", ReportId, value);
					try
					{ 
						MyDHO.ReportId = value;
					}
					finally
					{
						PostPropertySet("ReportId", value );
					}
				}
			}
		}

		public virtual bool UserDefined
		{
			[DebuggerStepThrough]
			get { return MyDHO.UserDefined; }
			set
			{
				if( UserDefined != value )
				{
					PrePropertySet("UserDefined", UserDefined, value);
					try
					{ 
						MyDHO.UserDefined = value;
					}
					finally
					{
						PostPropertySet("UserDefined", value );
					}
				}
			}
		}

		public virtual Int16 Field1
		{
			[DebuggerStepThrough]
			get { return MyDHO.Field1; }
			set
			{
				if( Field1 != value )
				{
					PrePropertySet("Field1", Field1, value);
					try
					{ 
						MyDHO.Field1 = value;
					}
					finally
					{
						PostPropertySet("Field1", value );
					}
				}
			}
		}

		public virtual Int16 Field2
		{
			[DebuggerStepThrough]
			get { return MyDHO.Field2; }
			set
			{
				if( Field2 != value )
				{
					PrePropertySet("Field2", Field2, value);
					try
					{ 
						MyDHO.Field2 = value;
					}
					finally
					{
						PostPropertySet("Field2", value );
					}
				}
			}
		}

		public virtual Int16 Field3
		{
			[DebuggerStepThrough]
			get { return MyDHO.Field3; }
			set
			{
				if( Field3 != value )
				{
					PrePropertySet("Field3", Field3, value);
					try
					{ 
						MyDHO.Field3 = value;
					}
					finally
					{
						PostPropertySet("Field3", value );
					}
				}
			}
		}

		public virtual Int16 Field4
		{
			[DebuggerStepThrough]
			get { return MyDHO.Field4; }
			set
			{
				if( Field4 != value )
				{
					PrePropertySet("Field4", Field4, value);
					try
					{ 
						MyDHO.Field4 = value;
					}
					finally
					{
						PostPropertySet("Field4", value );
					}
				}
			}
		}

		public virtual FilterMatchingCriteria Criteria1
		{
			[DebuggerStepThrough]
			get { return MyDHO.Criteria1; }
			set
			{
				if( Criteria1 != value )
				{
					PrePropertySet("Criteria1", Criteria1, value);
					try
					{ 
						MyDHO.Criteria1 = value;
					}
					finally
					{
						PostPropertySet("Criteria1", value );
					}
				}
			}
		}

		public virtual FilterMatchingCriteria Criteria2
		{
			[DebuggerStepThrough]
			get { return MyDHO.Criteria2; }
			set
			{
				if( Criteria2 != value )
				{
					PrePropertySet("Criteria2", Criteria2, value);
					try
					{ 
						MyDHO.Criteria2 = value;
					}
					finally
					{
						PostPropertySet("Criteria2", value );
					}
				}
			}
		}

		public virtual FilterMatchingCriteria Criteria3
		{
			[DebuggerStepThrough]
			get { return MyDHO.Criteria3; }
			set
			{
				if( Criteria3 != value )
				{
					PrePropertySet("Criteria3", Criteria3, value);
					try
					{ 
						MyDHO.Criteria3 = value;
					}
					finally
					{
						PostPropertySet("Criteria3", value );
					}
				}
			}
		}

		public virtual FilterMatchingCriteria Criteria4
		{
			[DebuggerStepThrough]
			get { return MyDHO.Criteria4; }
			set
			{
				if( Criteria4 != value )
				{
					PrePropertySet("Criteria4", Criteria4, value);
					try
					{ 
						MyDHO.Criteria4 = value;
					}
					finally
					{
						PostPropertySet("Criteria4", value );
					}
				}
			}
		}

		public virtual bool Option1
		{
			[DebuggerStepThrough]
			get { return MyDHO.Option1; }
			set
			{
				if( Option1 != value )
				{
					PrePropertySet("Option1", Option1, value);
					try
					{ 
						MyDHO.Option1 = value;
					}
					finally
					{
						PostPropertySet("Option1", value );
					}
				}
			}
		}

		public virtual bool Option2
		{
			[DebuggerStepThrough]
			get { return MyDHO.Option2; }
			set
			{
				if( Option2 != value )
				{
					PrePropertySet("Option2", Option2, value);
					try
					{ 
						MyDHO.Option2 = value;
					}
					finally
					{
						PostPropertySet("Option2", value );
					}
				}
			}
		}

		public virtual bool Option3
		{
			[DebuggerStepThrough]
			get { return MyDHO.Option3; }
			set
			{
				if( Option3 != value )
				{
					PrePropertySet("Option3", Option3, value);
					try
					{ 
						MyDHO.Option3 = value;
					}
					finally
					{
						PostPropertySet("Option3", value );
					}
				}
			}
		}

		public virtual int ReportOptionsID
		{
			[DebuggerStepThrough]
			get { return MyDHO.ReportOptionsID; }
			set
			{
				if( ReportOptionsID != value )
				{
					PrePropertySet("ReportOptionsID", ReportOptionsID, value);
					try
					{ 
						MyDHO.ReportOptionsID = value;
					}
					finally
					{
						PostPropertySet("ReportOptionsID", value );
					}
				}
			}
		}

		#endregion properties to access the DHO Values

	#region Table Preprocessor methods

	    /// <summary>
	    /// See base class comments.
	    /// </summary>
	    /// <returns></returns>
		public override int LockNextPID()
		{
			return ReportFilterDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

					/// <summary>
		/// See base class comments.
		/// </summary>
		/// <returns>See base class comments</returns>
		public override int GetNextPID()
		{
			return ReportFilterDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

					/// <summary>
		/// See base class comments.
		/// </summary>
		/// <returns>See base class comments</returns>
		public override bool IsStatusChanged()
		{
			return ReportFilterDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

		#endregion Table Preprocessor methods

#region Class CRUD Support Instance Methods
		public override SimplyEntity CreateInstance()
		{
			return new ReportFilter();
		}

		protected override EntityDHO CreateDHO()
		{
			return new ReportFilterDHO();
		}

		/// <summary>
		/// Reloads this ReportFilter from the database using its current key values.
		/// </summary>
		/// <returns>False if the entity is not found, else true</returns>
		public override bool Load()
		{
			bool returnValue = Load(MyDHO.UserId, MyDHO.ReportId, MyDHO.ReportOptionsID);

			if (returnValue)
			{
			    // Load leaves the entity initialized as clean, and this call then marks it as
			    // loaded. It is skipped when nothing was found, so a missing row is not flagged as
			    // loaded.
			    PostPropertySet("", null); //System initializes "as clean" entities, but then immediately PostPropertySet("", null) so entity is marked as Loaded.
			}
			return returnValue;
		}

		//Retrieve -> there are various Load calls below
		/// <summary>
		/// This method is intended to be used to get the most up to date data from the database for this ReportFilter and all child table rows. WARNING: WARNING: WARNING: WARNING:
		/// This call OVERWRITES all values with what is currently on disk.
		/// </summary>
		/// <returns>False if the entity is not found, else true</returns>
		public bool LoadWithChildren(Int32 userId, Int32 reportId, Int32 reportOptionsID)
		{
			return LoadWithChildren( new KeyInfo<RptFltrKey>(new RptFltrKey(userId, reportId, reportOptionsID)) );
		}

		/// <summary>
		/// This method is intended to be used to revert an entity to its pristine state and basically start over after
		/// an edit session has been either cancelled or completed with an exception.
		/// </summary>
		public override void RejectChanges()
		{
		    base.RejectChanges();
		}		

		/// <summary>
		/// Resets the entity as a newly added one; the key fields are cleared.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			// new int() is 0, so an added entity starts with all three key parts at zero until
			// they are assigned.
			MyDHO.UserId = new int();
			MyDHO.ReportId = new int();
			MyDHO.ReportOptionsID = new int();
		}

		/// <summary>
		/// Merges the values read from disk into this entity during optimistic concurrency checking.
		/// </summary>
		public override void Merge( object fromDisk, bool throwIfMergeRequired )
		{
			// Cast fromDisk to the entity type
			ReportFilter  fromDiskEntity  = fromDisk as ReportFilter;

			// Do not try to merge unless the object from disk is of the right type
			if( fromDiskEntity == null )
			{
				// A null or wrong-typed disk object cannot be merged field by field, so it is
				// reported as a merge conflict on no particular property.
				throw new MergePropertyException("ReportFilter", "none", this, null);
			}

			// Check each member for merge-susceptibility
			object objValue;
            // Compares three values: the original the user started from, the current value and the
            // disk value. If no original was tracked, the current value is used as the original.
            if (!GetOriginalFieldValue("UserId", out objValue)) objValue = UserId;
			// The disk value differs from the original, so someone else changed it. Example:
			// original 3, disk 7. If current is still 3, it is a local no-op and 7 is taken. If
			// current is 5, both sides changed and the exception below is thrown. If current is
			// already 7, the assignment is a no-op.
			if( object.Equals( objValue, fromDiskEntity.UserId) == false )
			{
				if (object.Equals(objValue, UserId) == false && object.Equals(UserId, fromDiskEntity.UserId) == false)
				{
					throw new MergePropertyException( "ReportFilter", "UserId", UserId, fromDiskEntity.UserId );
				}

				// Adopts the other user's change. This goes through the property setter, so it is
				// tracked as a change on this entity.
				UserId = fromDiskEntity.UserId;
			}
            if (!GetOriginalFieldValue("ReportId", out objValue)) objValue = ReportId;
			if( object.Equals( objValue, fromDiskEntity.ReportId) == false )
			{
				if (object.Equals(objValue, ReportId) == false && object.Equals(ReportId, fromDiskEntity.ReportId) == false)
				{
					throw new MergePropertyException( "ReportFilter", "ReportId", ReportId, fromDiskEntity.ReportId );
				}

				ReportId = fromDiskEntity.ReportId;
			}
            if (!GetOriginalFieldValue("UserDefined", out objValue)) objValue = UserDefined;
			if( object.Equals( objValue, fromDiskEntity.UserDefined) == false )
			{
				if (object.Equals(objValue, UserDefined) == false && object.Equals(UserDefined, fromDiskEntity.UserDefined) == false)
				{
					throw new MergePropertyException( "ReportFilter", "UserDefined", UserDefined, fromDiskEntity.UserDefined );
				}

				UserDefined = fromDiskEntity.UserDefined;
			}
            if (!GetOriginalFieldValue("Field1", out objValue)) objValue = Field1;
			if( object.Equals( objValue, fromDiskEntity.Field1) == false )
			{
				if (object.Equals(objValue, Field1) == false && object.Equals(Field1, fromDiskEntity.Field1) == false)
				{
					throw new MergePropertyException( "ReportFilter", "Field1", Field1, fromDiskEntity.Field1 );
				}

				Field1 = fromDiskEntity.Field1;
			}
            if (!GetOriginalFieldValue("Field2", out objValue)) objValue = Field2;
			if( object.Equals( objValue, fromDiskEntity.Field2) == false )
			{
				if (object.Equals(objValue, Field2) == false && object.Equals(Field2, fromDiskEntity.Field2) == false)
				{
					throw new MergePropertyException( "ReportFilter", "Field2", Field2, fromDiskEntity.Field2 );
				}

				Field2 = fromDiskEntity.Field2;
			}
            if (!GetOriginalFieldValue("Field3", out objValue)) objValue = Field3;
			if( object.Equals( objValue, fromDiskEntity.Field3) == false )
			{
				if (object.Equals(objValue, Field3) == false && object.Equals(Field3, fromDiskEntity.Field3) == false)
				{
					throw new MergePropertyException( "ReportFilter", "Field3", Field3, fromDiskEntity.Field3 );
				}

				Field3 = fromDiskEntity.Field3;
			}
            if (!GetOriginalFieldValue("Field4", out objValue)) objValue = Field4;
			if( object.Equals( objValue, fromDiskEntity.Field4) == false )
			{
				if (object.Equals(objValue, Field4) == false && object.Equals(Field4, fromDiskEntity.Field4) == false)
				{
					throw new MergePropertyException( "ReportFilter", "Field4", Field4, fromDiskEntity.Field4 );
				}

				Field4 = fromDiskEntity.Field4;
			}
            if (!GetOriginalFieldValue("Criteria1", out objValue)) objValue = Criteria1;
			if( object.Equals( objValue, fromDiskEntity.Criteria1) == false )
			{
				if (object.Equals(objValue, Criteria1) == false && object.Equals(Criteria1, fromDiskEntity.Criteria1) == false)
				{
					throw new MergePropertyException( "ReportFilter", "Criteria1", Criteria1, fromDiskEntity.Criteria1 );
				}

				Criteria1 = fromDiskEntity.Criteria1;
			}
            if (!GetOriginalFieldValue("Criteria2", out objValue)) objValue = Criteria2;
			if( object.Equals( objValue, fromDiskEntity.Criteria2) == false )
			{
				if (object.Equals(objValue, Criteria2) == false && object.Equals(Criteria2, fromDiskEntity.Criteria2) == false)
				{
					throw new MergePropertyException( "ReportFilter", "Criteria2", Criteria2, fromDiskEntity.Criteria2 );
				}

				Criteria2 = fromDiskEntity.Criteria2;
			}
            if (!GetOriginalFieldValue("Criteria3", out objValue)) objValue = Criteria3;
			if( object.Equals( objValue, fromDiskEntity.Criteria3) == false )
			{
				if (object.Equals(objValue, Criteria3) == false && object.Equals(Criteria3, fromDiskEntity.Criteria3) == false)
				{
					throw new MergePropertyException( "ReportFilter", "Criteria3", Criteria3, fromDiskEntity.Criteria3 );
				}

				Criteria3 = fromDiskEntity.Criteria3;
			}
            if (!GetOriginalFieldValue("Criteria4", out objValue)) objValue = Criteria4;
			if( object.Equals( objValue, fromDiskEntity.Criteria4) == false )
			{
				if (object.Equals(objValue, Criteria4) == false && object.Equals(Criteria4, fromDiskEntity.Criteria4) == false)
				{
					throw new MergePropertyException( "ReportFilter", "Criteria4", Criteria4, fromDiskEntity.Criteria4 );
				}

				Criteria4 = fromDiskEntity.Criteria4;
			}
            if (!GetOriginalFieldValue("Option1", out objValue)) objValue = Option1;
			if( object.Equals( objValue, fromDiskEntity.Option1) == false )
			{
				if (object.Equals(objValue, Option1) == false && object.Equals(Option1, fromDiskEntity.Option1) == false)
				{
					throw new MergePropertyException( "ReportFilter", "Option1", Option1, fromDiskEntity.Option1 );
				}

				Option1 = fromDiskEntity.Option1;
			}
            if (!GetOriginalFieldValue("Option2", out objValue)) objValue = Option2;
			if( object.Equals( objValue, fromDiskEntity.Option2) == false )
			{
				if (object.Equals(objValue, Option2) == false && object.Equals(Option2, fromDiskEntity.Option2) == false)
				{
					throw new MergePropertyException( "ReportFilter", "Option2", Option2, fromDiskEntity.Option2 );
				}

				Option2 = fromDiskEntity.Option2;
			}
            if (!GetOriginalFieldValue("Option3", out objValue)) objValue = Option3;
			if( object.Equals( objValue, fromDiskEntity.Option3) == false )
			{
				if (object.Equals(objValue, Option3) == false && object.Equals(Option3, fromDiskEntity.Option3) == false)
				{
					throw new MergePropertyException( "ReportFilter", "Option3", Option3, fromDiskEntity.Option3 );
				}

				Option3 = fromDiskEntity.Option3;
			}
            if (!GetOriginalFieldValue("ReportOptionsID", out objValue)) objValue = ReportOptionsID;
			if( object.Equals( objValue, fromDiskEntity.ReportOptionsID) == false )
			{
				if (object.Equals(objValue, ReportOptionsID) == false && object.Equals(ReportOptionsID, fromDiskEntity.ReportOptionsID) == false)
				{
					throw new MergePropertyException( "ReportFilter", "ReportOptionsID", ReportOptionsID, fromDiskEntity.ReportOptionsID );
				}

				ReportOptionsID = fromDiskEntity.ReportOptionsID;
			}
	
			// Runs after all fields are merged, so any special merging sees the already reconciled
			// values.
			PerformSpecialMerging( fromDisk, throwIfMergeRequired );
		}

		/// <summary>
		/// This call is used in optimistic concurrency merging. It is only called when concurrency is being tested and the key is unchanged.
		/// As such, it is correct to return a copy of the current entity.
		/// </summary>
		/// <returns>A copy of the current entity</returns>
		protected override Entity NewBasedOnCurrent()
		{
			// Builds a fresh entity and reads it from disk by the current key. The result reflects
			// the database, not this instance's unsaved edits, and Merge relies on that.
			ReportFilter equiv = new ReportFilter();
			equiv.LoadByKey(DHO.Key);	
			return equiv;
		}

		#endregion	 

#region Class CRUD Custom Methods
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			Load(keyInfo);
		}

		#endregion
	
#region Class CRUD Static Methods	
		/// <summary>
		/// Deletes all ReportFilter rows and returns the number deleted.
		/// </summary>
		public new static int DeleteAll()
		{
			int deleted = 0;
			try
			{
				deleted = ReportFilterDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}	

			catch ( DatabaseException dbe )
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					//NOTE: Errors may occur within a transaction. For this reason, all
		            //transaction innermost try-catch blocks MUST NOT call DomainExceptionHandler.HandleException().
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(dbe);
				}
			}
			
			return deleted;
		}

		/// <summary>
		/// This is a very efficient way of determining how many entities are floating around. It only counts, doesn't instantiate them
		/// </summary>
		public new static long CountAll()
		{
			long count = 0;
			try
			{
				count = ReportFilterDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}	

			catch ( DatabaseException dbe )
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					//NOTE: Errors may occur within a transaction. For this reason, all
		            //transaction innermost try-catch blocks MUST NOT call DomainExceptionHandler.HandleException().
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(dbe);
				}
			}
			
			return count;
		}

		/// <summary>
		/// This is a very efficient way to check whether there are any entities in the system. It doesn't instantiate the entity 
		/// (as does LoadAll().Count > 0). This method is publicly hidden from derived classes since there is little need to override the sql generated call that implements it. Subclasses may still custom-implement an overload in their own derived class with the same signature as this call.
		/// </summary>
		new public static bool DoesAnyExist()
		{
			bool returnValue = false;
			try
			{
				returnValue = Sage.Simply.DataAccess.ReportFilterDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}	

			catch ( DatabaseException dbe )
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					//NOTE: Errors may occur within a transaction. For this reason, all
		            //transaction innermost try-catch blocks MUST NOT call DomainExceptionHandler.HandleException().
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(dbe);
				}
			}
			
			return returnValue;
		}
		/// <summary>
		/// This static method directly deletes an entity, without first instantiating or loading it. This is an efficient way to do a direct deletion.
		/// When this call is made, it immediately deletes the entity within the open transaction. As such, if you want to make it so that this
		/// operation isn't committed until the transaction commits, then open a transaction prior to calling Delete. An example using
		/// this method in this way, follows:
		///
		/// try
		/// {
		///     BeginTransaction();
		///     ReportFilter.Delete(msUserID, miReportID, miReportOptionsID);
		///     Commit();  //If everything went okay, lock in the deletion
		/// }
		/// catch ( MyApplicationException ae )
		/// {
		///     if (InTransaction) Rollback();   //If we are in trouble, undo the deletion
		///     throw;
		/// }
		/// </summary>
		public static  void Delete(Int32 userId, Int32 reportId, Int32 reportOptionsID)
		{


			try
			{
				// Deletes by key without loading the row. A key that matches no row is passed
				// straight to the data layer.
				ReportFilterDLO.Instance.DeleteKeys( new KeyInfoBase[]{new KeyInfo<RptFltrKey>(new RptFltrKey(userId, reportId, reportOptionsID))},
					ConnectionManager.Instance.GlobalOperation);
			}
			catch ( DatabaseException dbe )
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					//NOTE: Errors may occur within a transaction. For this reason, all
		            //transaction innermost try-catch blocks MUST NOT call DomainExceptionHandler.HandleException().
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(dbe);
				}
			}
		}
		/// <summary>
		/// This method is intended to be used to get the most up to date data from the database for this ReportFilter. WARNING: WARNING: WARNING: WARNING:
		/// This call OVERWRITES all values with what is currently on disk. If an entity is not found, false is returned.
		/// </summary>
		public bool Load(Int32 userId, Int32 reportId, Int32 reportOptionsID)
		{
			bool returnValue = TryLoad(new KeyInfo<RptFltrKey>(new RptFltrKey(userId, reportId, reportOptionsID)));	
		
			if (returnValue)
			{
			    PostPropertySet("", null); //System initializes "as clean" entities, but then immediately PostPropertySet("", null) so entity is marked as Loaded.
			}		
			return returnValue;
		}

		public void LoadExists(Int32 userId, Int32 reportId, Int32 reportOptionsID)
		{
			// Unlike Load with keys, this uses the non-Try load and marks the entity loaded
			// unconditionally. The caller is expected to know the row exists.
			Load(new KeyInfo<RptFltrKey>(new RptFltrKey(userId, reportId, reportOptionsID)));
			PostPropertySet("", null); //System initializes "as clean" entities, but then immediately PostPropertySet("", null) so entity is marked as Loaded.
		}

		/// <summary>
		/// This method is publicly hidden from derived classes since there is little need to override the sql generated call that implements it.
		/// Subclasses may still custom-implement an overload in their own derived class with the same signature as this call.
		/// </summary>
		new static public bool DoesExist(Int32 userId, Int32 reportId, Int32 reportOptionsID)
		{
			bool returnValue = false;
			try
			{
				// Checks by key without instantiating. On a handled database error outside a
				// transaction, the result stays false.
				returnValue = Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.DoesEntityExist( new KeyInfo<RptFltrKey>(new RptFltrKey(userId, reportId, reportOptionsID)), ReportFilterDLO.Instance,
					ConnectionManager.Instance.GlobalOperation);			}	

			catch ( DatabaseException dbe )
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					//NOTE: Errors may occur within a transaction. For this reason, all
		            //transaction innermost try-catch blocks MUST NOT call DomainExceptionHandler.HandleException().
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(dbe);
				}			
			}
			
			return returnValue;
		}		
		/// <summary>
		/// This is the method is used to delete entities when their PIDs are unknown. The filtering criteria
		/// defines the rows in the database that are deleted. Use this method judiciously since no in-database items can
		/// be cascaded.
		/// </summary>
		/// <param name="filter">Rows in the table that match this criteria will be deleted.</param>
		public static void Delete( EntityFilter filter )
		{		
			try
			{ 
				// Deletes every row matching the filter in one call. No entity is loaded, so
				// per-entity delete handling is not run for these rows.
				ReportFilterDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}	
			catch ( DatabaseException dbe )
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					//NOTE: Errors may occur within a transaction. For this reason, all
		            //transaction innermost try-catch blocks MUST NOT call DomainExceptionHandler.HandleException().
					throw;
				}
				else
				{
					DomainExceptionHandler.HandleException(dbe);
				}							
			}	
		}
#endregion

#region Events
		/// <summary> 
		/// This static event is useful for management of one or more instances. It is raised only after the save is successfully completed.
		/// It is raised once regardless of the number of entities saved. 
		/// <see cref="Sage.DALRONO.ACS.Framework.BusinessLogic.Entity.Saved" /> for an instance version
		/// </summary>	
		static public event SavedEventHandler ReportFilterSaved
		{
			add 
			{
				// The handler is registered per type, not per instance, so it fires once per save
				// batch for any ReportFilter.
				Entity.AddStaticSavedEventHandler (value, typeof(ReportFilter));
			}
			remove 
			{
				Entity.RemoveStaticSavedEventHandler(value, typeof(ReportFilter));
			}
		}

		/// <summary> 
		/// This static event is useful for management of one or more instances. It is raised only after the delete is successfully completed.
		/// It is raised once regardless of the number of entities deleted. 
		/// </summary>	
		static public event DeletedEventHandler ReportFilterDeleted
		{
			add 
			{
				// Registered per type like ReportFilterSaved, so it fires once per delete batch.
				Entity.AddStaticDeletedEventHandler(value, typeof(ReportFilter));
			}
			remove 
			{
				Entity.RemoveStaticDeletedEventHandler(value, typeof(ReportFilter));
			}
		}
#endregion

	public string Value1
	{
		// The stored string is kept in the form given by FldType1, and display text is derived
		// from it on each read. Changing FldType1 therefore changes what this returns unless the
		// value is rewritten, which the FldType1 setter does.
		get { return (FldType1 as ReportFilterType).StoredToDisplay(MyDHO.Value1); }
		// Stores the converted form given by FldType1. Unlike the other properties, this setter
		// bypasses PrePropertySet and PostPropertySet, so no change notification is raised for it.
		set { MyDHO.Value1 = (FldType1 as ReportFilterType).DisplayToStored(value); }
	}

	public string Value2
	{
		get { return (FldType2 as ReportFilterType).StoredToDisplay(MyDHO.Value2); }
		set { MyDHO.Value2 = (FldType2 as ReportFilterType).DisplayToStored(value); }
	}

	public string Value3
	{
		get { return (FldType3 as ReportFilterType).StoredToDisplay(MyDHO.Value3); }
		set { MyDHO.Value3 = (FldType3 as ReportFilterType).DisplayToStored(value); }
	}

	public string Value4
	{
		get { return (FldType4 as ReportFilterType).StoredToDisplay(MyDHO.Value4); }
		set { MyDHO.Value4 = (FldType4 as ReportFilterType).DisplayToStored(value); }
	}

	/// <summary>
	/// Returns the raw stored form with no display conversion, for use where the database
	/// representation is wanted.
	/// </summary>
	public string SQLValue1
	{
		get { return MyDHO.Value1; }
	}

	public string SQLValue2
	{
		get { return MyDHO.Value2; }
	}

	public string SQLValue3
	{
		get { return MyDHO.Value3; }
	}

	public string SQLValue4
	{
		get { return MyDHO.Value4; }
	}

	public IReportFilterType FldType1
	{
		get { return ReportFilterType.Create((FilterValueType)MyDHO.FldType1); }
		// The order matters here. The value is read as display text under the old type, then the
		// type changes, then the text is stored again under the new type. This converts the stored
		// form to match the new type. Setting the type alone would leave a stored value encoded
		// for the old type.
		set { string s = Value1; MyDHO.FldType1 = (short)(value as ReportFilterType).TypeEnum; Value1 = s; }
	}

	public IReportFilterType FldType2
	{
		get { return ReportFilterType.Create((FilterValueType)MyDHO.FldType2); }
		// Same sequence as FldType1: read with the old type, switch the type, write with the new
		// type.
		set { string s = Value2; MyDHO.FldType2 = (short)(value as ReportFilterType).TypeEnum; Value2 = s; }
	}

	public IReportFilterType FldType3
	{
		get { return ReportFilterType.Create((FilterValueType)MyDHO.FldType3); }
		// Same sequence as FldType1: read with the old type, switch the type, write with the new
		// type.
		set { string s = Value3; MyDHO.FldType3 = (short)(value as ReportFilterType).TypeEnum; Value3 = s; }
	}

	public IReportFilterType FldType4
	{
		get { return ReportFilterType.Create((FilterValueType)MyDHO.FldType4); }
		// Same sequence as FldType1: read with the old type, switch the type, write with the new
		// type.
		set { string s = Value4; MyDHO.FldType4 = (short)(value as ReportFilterType).TypeEnum; Value4 = s; }
	}

	/// <summary>
	/// Looks up the filter by report options and report id. The user id is not part of the lookup,
	/// so the first matching row is taken whoever owns it. ReportOptionsID is assigned first, so on
	/// a miss this entity still carries the requested id.
	/// </summary>
	public bool Read(int reportOptionsID,int reportID)
	{
		this.ReportOptionsID = reportOptionsID;
		var lst = new ReportFilterList();
		lst.SortAndFilter( new ReportOptionsByIdsFilter(reportOptionsID ,reportID));
		if (lst.Count > 0)
		{
			// Replaces the whole data holder, so every field, including the ReportOptionsID set
			// above, now comes from the loaded row. If several rows match, only the first one in
			// list order is used.
			this.DHO = lst[0].DHO;
			return true;
		}
		return false;
	}
	/// <summary>
	/// Replaces the stored filter by deleting first and then saving. The delete and the save are
	/// separate calls, so a caller who needs both or neither should open a transaction around this
	/// method.
	/// </summary>
	public void SaveFilterTransaction(int reportOptionsID, int reportID,int userID)
	{
		// Removes every row for this report options and report pair. Doing this before the save
		// keeps the insert below from meeting an existing row with the same key.
		ReportFilter.Delete(new ReportOptionsByIdsFilter(reportOptionsID, reportID));
		// ResetAsAdded zeroes the key fields, so the three key assignments must come after it.
		// Otherwise they would be cleared and the row would be saved with zero keys.
		this.ResetAsAdded();
		this.ReportOptionsID = reportOptionsID;
		this.ReportId = reportID;
		this.UserId = userID;
		Save();
	}
	}
}
