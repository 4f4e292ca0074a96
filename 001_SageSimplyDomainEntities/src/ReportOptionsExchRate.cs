using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
		/// <summary>
		/// This class is a Domain Entity Class that inherits from SimplyEntity.  
		/// This class serves as a proxy for a ReportOptionsExchRateDHO wich contains the primary persistence and property logic for instances of this type.
		/// When making changes to this class, or its subordinate custom class, please be sure to understand the extensibility model
		/// </summary>
		public class ReportOptionsExchRate : SimplyEntity
		{
			
			#region Constructors

			public ReportOptionsExchRate():base()
			{
				// The merge rule is set after the base constructor runs, so every constructor ends
				// with it at None whatever the base assigned.
				this.MergeRule = TableMergeRule.None;
			}

			public ReportOptionsExchRate(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
			{
				this.MergeRule = TableMergeRule.None;
			}

			public ReportOptionsExchRate(ITracksChanges parent, string parentPropertyName, ReportOptionsExchRateDHO dho):base(parent, parentPropertyName)
			{
				// The DHO is installed before the merge rule is set, so the entity reads its key
				// and values from the supplied DHO rather than a fresh one.
				this.SetDHO(dho);
				this.MergeRule = TableMergeRule.None;
			}		

			public ReportOptionsExchRate( int rptOptId , int currId)
			{
				// This constructor writes the key straight into the DHO, bypassing the property
				// setters, so no change tracking or property notifications fire for these initial
				// key values.
				this.MyDHO.RptOptId = rptOptId ;
				this.MyDHO.CurrId = currId ;
				this.MergeRule = TableMergeRule.None;
			}
		
			#endregion

			#region Properties
			protected ReportOptionsExchRateDHO MyDHO{
				// This cast assumes the DHO is always a ReportOptionsExchRateDHO, which CreateDHO
				// and the DHO constructor provide; any other DHO type throws InvalidCastException.
				get{return (ReportOptionsExchRateDHO)this.DHO;}
			}

/// <summary> Key Info property.</summary>
		public KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.RptOpExKey> Key {
			get {return (KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.RptOpExKey>)MyDHO.Key;}
		}

/// <summary>
/// The ReportOptionsExchRateDLO obejct associated with the class, which is the object that implements the Data Access Layer for this entity.
/// Also known as the singleton instance.
/// </summary>

			protected override EntityDLO DLO
			{
				get {return ReportOptionsExchRateDLO.Instance;}
			}
		#region RptOptId property (int)

/// <summary> RptOptId property.</summary>
			public virtual int RptOptId{
				get {return this.MyDHO.RptOptId;}
				set 
				{ 
					// The setter does nothing when the value is unchanged, so assigning the same
					// value raises no notification and does not mark the entity changed.
					int current = this.RptOptId;
					if(current != value )
					{
						this.PrePropertySet("RptOptId", current, value);
						// PostPropertySet sits in finally so the notification pairs with
						// PrePropertySet even if the DHO assignment throws.
						try
						{
							this.MyDHO.RptOptId = value;
						}
						finally
						{
							this.PostPropertySet("RptOptId", value);
						}
					}
				}
			}
		#endregion
		#region CurrId property (int)

/// <summary> CurrId property.</summary>
			public virtual int CurrId{
				get {return this.MyDHO.CurrId;}
				set 
				{ 
					int current = this.CurrId;
					if(current != value )
					{
						this.PrePropertySet("CurrId", current, value);
						try
						{
							this.MyDHO.CurrId = value;
						}
						finally
						{
							this.PostPropertySet("CurrId", value);
						}
					}
				}
			}
		#endregion
		#region ExchRate property (double)

/// <summary> ExchRate property.</summary>
			public virtual double ExchRate{
				get {return this.MyDHO.ExchRate;}
				set 
				{ 
					double current = this.ExchRate;
					// This compares doubles exactly, so any tiny difference such as 1.1 versus
					// 1.1000000000000001 counts as a change and fires the notifications.
					if(current != value )
					{
						this.PrePropertySet("ExchRate", current, value);
						try
						{
							this.MyDHO.ExchRate = value;
						}
						finally
						{
							this.PostPropertySet("ExchRate", value);
						}
					}
				}
			}
		#endregion


			#endregion

			#region LockNextPID Method

			/// <summary>
			/// Used to Lock the next PID for this entity without loading it into a new Entity or DHO.
			/// </summary>
			/// <returns>Returns the next actual PID Used within the data structure.</returns>
			public override int LockNextPID()
			{
				return ReportOptionsExchRateDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
     
			}

			#endregion

			#region GetNextPID Method

			/// <summary>
			/// Used to determine the next actual PID Used within the data structure for this entity without loading it into a new Entity or DHO.
			/// </summary>
			/// <returns>Returns the next actual PID Used within the data structure.</returns>
			public override int GetNextPID()
			{
				return ReportOptionsExchRateDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
     
			}

			#endregion

			#region IsStatusChanged Method

			/// <summary>
			/// Used to determine if the Status field in the database has been changed for ReportOptionsExchRate Entity without loading it into a new Entity or DHO.
			/// </summary>
			/// <returns>Returns if the Status has been changed..</returns>
			public override bool IsStatusChanged()
			{
				return ReportOptionsExchRateDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
			}

			#endregion

			#region CreateInstance Method
			public override SimplyEntity CreateInstance()
			{
				return new ReportOptionsExchRate();
			}
			#endregion

			#region CreateDHO Method
			protected override EntityDHO CreateDHO()
			{
				return new ReportOptionsExchRateDHO();
			}
			#endregion

			#region Load Method

			/// <summary>
			/// Loads an instance of this Entity class by querying for an existing instance in the database based on the key field values in the instance.
			/// </summary>
			/// <returns>Returns if the instance was successfully loaded</returns>
			public override bool Load()
			{
				// This reloads using the key already held in the DHO; PostPropertySet with an
				// empty name then signals a general refresh, and only after a successful load.
				bool retVal = Load(MyDHO.RptOptId , MyDHO.CurrId );
				if ( retVal )
					this.PostPropertySet(String.Empty, null);
				return retVal;
			}
			
			/// <summary>
			/// Loads an instance of this Entity class with its children by querying for an existing instance in the database based on the specified primary key values.
			/// </summary>
			/// <returns>Returns if the instance was successfully loaded</returns>
			public bool LoadWithChildren(int rptOptId , int currId )
			{
				return LoadWithChildren(new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.RptOpExKey>( new Sage.Simply.DataAccess.KeyInfoWrapper.RptOpExKey(rptOptId , currId )));
			}			

			#endregion

			#region RejectChanges
			/// <summary>
			/// Rejects the changes that have been made and resets entity back to last persisted state.
			/// Rejects changes for this and all child entities. 
			/// </summary>
			public override void RejectChanges()
			{
				base.RejectChanges();
			}
			#endregion

			#region ResetAsAdded
			/// <summary>
			/// Restes the object as a new ReportOptionsExchRate object as if it had not been previously persisted.
			/// </summary>
			protected override void ResetAsAddedInternal()
			{
				base.ResetAsAddedInternal();

				// The key is cleared to 0 for both parts so the reset entity no longer points at
				// the persisted row when it is saved again.
				this.MyDHO.RptOptId = 0;
				this.MyDHO.CurrId = 0;
			}
			#endregion
			
			#region Merge
			/// <summary>
			/// This assumes that the calling instance is the instance that called Save on the DLO instance.
			/// Iterates through columns in the table merging the data with the instance passed in which is considered the oldest version of the instance.
			/// Exceptions are thrown if merging values cannot occur in a buisness entity.
			/// Exceptions are NOT thrown if merging collection columns in a businessEntity.
			/// Assumes that the passed in fromDisk instance is of the same type as the callign instance.
			/// </summary>
			public override void Merge(Object fromDisk, bool throwIfMergeRequired)
			{
			    // A null or wrong-typed argument makes this null, and that is reported as a merge
			    // failure on no particular field rather than as a cast error.
			    ReportOptionsExchRate mergeFrom = fromDisk as ReportOptionsExchRate;

				if (mergeFrom == null)
				   throw new MergePropertyException("ReportOptionsExchRate", "none", this, null);
				  
				Object original;

				// When no original value is recorded, the current value is used as the baseline,
				// so a field counts as changed only if the disk copy differs from it.
				bool isOriginal = this.GetOriginalFieldValue("RptOptId", out original);
				if(!isOriginal)
					original = this.RptOptId;
				// Three-way rule: if the disk value differs from the original, it is taken unless
				// this instance also changed the field to a different value. For example, with
				// original 1.0, local 1.0 and disk 1.2, the entity takes 1.2. With original 1.0,
				// local 1.1 and disk 1.2, it throws.
				if (! Object.Equals( original, mergeFrom.RptOptId))
				{
					if ( isOriginal && ! Object.Equals(this.RptOptId, mergeFrom.RptOptId))
						throw new MergePropertyException("ReportOptionsExchRate", "RptOptId" , this.RptOptId, mergeFrom.RptOptId);
					else 
						this.RptOptId = mergeFrom.RptOptId;
				}

				isOriginal = this.GetOriginalFieldValue("CurrId", out original);
				if(!isOriginal)
					original = this.CurrId;
				if (! Object.Equals( original, mergeFrom.CurrId))
				{
					if ( isOriginal && ! Object.Equals(this.CurrId, mergeFrom.CurrId))
						throw new MergePropertyException("ReportOptionsExchRate", "CurrId" , this.CurrId, mergeFrom.CurrId);
					else 
						this.CurrId = mergeFrom.CurrId;
				}

				isOriginal = this.GetOriginalFieldValue("ExchRate", out original);
				if(!isOriginal)
					original = this.ExchRate;
				if (! Object.Equals( original, mergeFrom.ExchRate))
				{
					if ( isOriginal && ! Object.Equals(this.ExchRate, mergeFrom.ExchRate))
						throw new MergePropertyException("ReportOptionsExchRate", "ExchRate" , this.ExchRate, mergeFrom.ExchRate);
					else 
						this.ExchRate = mergeFrom.ExchRate;
				}

				// Special merging runs last so it sees the column values already merged.
				this.PerformSpecialMerging( fromDisk ,throwIfMergeRequired);
			}

			#endregion

			#region NewBasedOnCurrent
			protected override Entity NewBasedOnCurrent()
			{
				ReportOptionsExchRate newEntity = new ReportOptionsExchRate();
					
				// The copy is loaded fresh by this entity's key, so it reflects stored data rather
				// than this instance's unsaved values.
				newEntity.LoadByKey(this.DHO.Key);
								
				return newEntity;
			}
			#endregion

			#region LoadByKey(KeyInfo)
			private void LoadByKey(KeyInfoBase keyInfo)
			{
				Load(keyInfo);
			}
			#endregion

			#region DeleteAll
			public static int DeleteAll() 
			{	
				 int retVal = 0;

				 try
				 {
					retVal = ReportOptionsExchRateDLO.Instance.DeleteAll( ConnectionManager.Instance.GlobalOperation);
				 }
				catch (DatabaseException ex)
				{
					// Inside a transaction the exception is rethrown so the transaction can fail
					// as a whole. Outside one, it goes to the handler and the method returns 0.
					if (SimplySystem.Instance.TransactionManager.InTransaction)
						throw;
					DomainExceptionHandler.HandleException(ex);
				}

				return retVal;
			}
			#endregion

			#region CountAll

			/// <summary>
			///   Counts all the rows in the entity's table.
			/// </summary>
			/// <returns>The count, as an integer, of all the object's records in the entity's table.</returns>
			public static long CountAll() 
			{	
				 long retVal = 0;

				 try
				 {
					retVal = ReportOptionsExchRateDLO.Instance.CountAll( ConnectionManager.Instance.GlobalOperation);
				 }
				catch (DatabaseException ex)
				{
					// Outside a transaction a database failure is handled here, so callers get 0
					// and cannot tell it from an empty table.
					if (SimplySystem.Instance.TransactionManager.InTransaction)
						throw;
					DomainExceptionHandler.HandleException(ex);
				}

				return retVal;
			}
			#endregion

#region DoesAnyExist
        /// <summary>
        /// Determines if there are any ReportOptionsExchRate rows in the database.
        /// </summary>
        public static bool DoesAnyExist()
        {
            bool retVal = false;

            try
            {
              
				retVal = ReportOptionsExchRateDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
              
            }
            catch (DatabaseException ex)
            {
                // Outside a transaction a database failure yields false, the same as "no rows".
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                    throw;
                DomainExceptionHandler.HandleException(ex);
            }

            return retVal;
        }
        #endregion

			#region Delete Method - Delete by Key
				
          
public static void Delete(int rptOptId, int currId)
{

	try
	{

				ReportOptionsExchRateDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.RptOpExKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.RptOpExKey( rptOptId, currId)) }  , ConnectionManager.Instance.GlobalOperation);

	}
	catch (DatabaseException ex)
	{
		// Inside a transaction the error propagates; outside one, it is handled and the delete
		// silently does nothing further.
		if (SimplySystem.Instance.TransactionManager.InTransaction)
			throw;

		DomainExceptionHandler.HandleException(ex);
			
	}
	
}
			#endregion

			#region Load Method - by Key

/// <summary>
/// Loads an instance of this Entity class by querying for an existing instance in the database based on the specified primary key values.
/// </summary>
/// <returns>Returns if the instance was successfully loaded</returns>
public bool Load(int rptOptId , int currId)
{
	bool loaded = TryLoad(new KeyInfo <Sage.Simply.DataAccess.KeyInfoWrapper.RptOpExKey>( new Sage.Simply.DataAccess.KeyInfoWrapper.RptOpExKey(rptOptId , currId)));
    if ( loaded )
        this.PostPropertySet(String.Empty, null);
	return loaded;
}
		
/// <summary>
/// Loads an instance of this Entity class by querying for an existing instance in the database based on the specified primary key values.
/// Thrown an exception if the instance does not exist in the database.
/// </summary>
public void LoadExists(int rptOptId , int currId)
{
	// Unlike Load(int, int), this calls the throwing Load overload, so PostPropertySet is reached
	// only when the row exists.
	Load(new KeyInfo <Sage.Simply.DataAccess.KeyInfoWrapper.RptOpExKey>( new Sage.Simply.DataAccess.KeyInfoWrapper.RptOpExKey(rptOptId , currId)));
    this.PostPropertySet(String.Empty, null);
		
}
#endregion

#region DoesExist Method - by Key

/// <summary>
/// Queries the database to determine if an instance of this class exists based on the specified primary key values
/// </summary>
/// <returns>returns if the instance exists</returns>
public static bool DoesExist(int rptOptId , int currId)
{
	bool exists = false;
		
	try
	{
		exists = Entity.DoesEntityExist(new KeyInfo <Sage.Simply.DataAccess.KeyInfoWrapper.RptOpExKey>( new Sage.Simply.DataAccess.KeyInfoWrapper.RptOpExKey(rptOptId , currId)) , ReportOptionsExchRateDLO.Instance , ConnectionManager.Instance.GlobalOperation);
	}
	catch (DatabaseException ex)
	{
		// Outside a transaction a database failure reports false, indistinguishable from a missing
		// row.
		if (SimplySystem.Instance.TransactionManager.InTransaction)
			throw;

		DomainExceptionHandler.HandleException(ex);
			
	}

	return exists;
}

#endregion

#region Delete Method - Delete by EntityFilter
				
          
/// <summary>
/// Deletes rows from the table.
/// </summary>
/// <param name="filter">The EntityFilter that will determine which rows within the table are deleted.</param>
public static void Delete(EntityFilter filter)
{

	try
	{
		ReportOptionsExchRateDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);

	}
	catch (DatabaseException ex)
	{
		if (SimplySystem.Instance.TransactionManager.InTransaction)
			throw;

		DomainExceptionHandler.HandleException(ex);
			
	}
	
}
			#endregion

			#region Overridden Opitimated OnSaved

				
				public static event SavedEventHandler ReportOptionsExchRateSaved
				{
					// Handlers are stored per type, so subscribing here receives saves of every
					// ReportOptionsExchRate instance, not just one.
					add { Entity.AddStaticSavedEventHandler(value, typeof(ReportOptionsExchRate) );}
					remove { Entity.RemoveStaticSavedEventHandler(value, typeof(ReportOptionsExchRate) );}
				}
				
				#endregion

			#region Overridden Deleted Event

				
				public static event DeletedEventHandler ReportOptionsExchRateDeleted
				{
					add { Entity.AddStaticDeletedEventHandler(value, typeof(ReportOptionsExchRate) );}
					remove { Entity.RemoveStaticDeletedEventHandler(value, typeof(ReportOptionsExchRate) );}
				}
				
				#endregion

		}
}
