using KeyInfoWrapper = Sage.Simply.DataAccess.KeyInfoWrapper;
using System;
using Sage.Simply.Common;
using Sage.Simply.Domain;
using Sage.Simply.Domain.Entities.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Utility;
using Sage.Simply.DataAccess;
using SimplyDataTypes = Sage.Simply.DataTypes;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// This object gathers and returns information about F_PROJBALFWD rows 
	///	from the Project Balance last year table
	///	Primary Key: PRJID_PRJBFWDL, ACCTID_PRJBFWDL, DEPTID_PRJBFWDL, 
	///	</summary>
	public class ProjBalanceFwdLY : ProjBalanceFwdBase
	{
		#region Contructors
		/// <summary>
		/// Default constructor, required for object being instantiated from the UI generically
		/// </summary>
        public ProjBalanceFwdLY()
            : base()
        {
            // Merges are resolved per property rather than for the whole row, which is what the
            // Merge override below relies on.
            this.MergeRule = TableMergeRule.ByProperty;
        }

        /// <summary>
		/// Constructor used by other entities
		/// </summary>
		/// <param name="parent">Parent of this entity</param>
		/// <param name="parentPropertyName">Name of the property from the parent.  Used for setting IsDirty flags</param>
        public ProjBalanceFwdLY(ITracksChanges parent, string parentPropertyName)
            : base(parent, parentPropertyName)
        {
            this.MergeRule = TableMergeRule.ByProperty;

        }

		/// <summary>
		/// Constructor used by other entities on Load
		/// </summary>
		/// <param name="parent">Parent of this entity</param>
		/// <param name="parentPropertyName">Name of the property from the parent.  Used for setting IsDirty flags</param>
		/// <param name="dho">DHO to use to get data</param>
		public ProjBalanceFwdLY(ITracksChanges parent, string parentPropertyName, ProjBalanceFwdLYDHO dho)
            : base(parent, parentPropertyName)
		{
            SetDHO(dho);

            this.MergeRule = TableMergeRule.ByProperty;
		}

		/// <summary>
		/// Creates a ProjBalanceFwdLY with the given primary id set, ready to be loaded
		/// </summary>
		/// <param name="acctId">AcctId of  ProjBalanceFwdLY</param> 
		/// <param name="deptId">DeptId of  ProjBalanceFwdLY</param> 
		/// <param name="prjId">PrjId of  ProjBalanceFwdLY</param> 
		public ProjBalanceFwdLY(int acctId, int deptId, int prjId)
		{
            //no child objects, so we can get the entity by setting up primary key in the dho and doing a normal TryLoad.
            MyDHO.AcctId = acctId;
            MyDHO.DeptId = deptId;
            MyDHO.PrjId = prjId;

            this.MergeRule = TableMergeRule.ByProperty;
        }

		/// <summary>
		/// Convienant access to the DHO we are using
		/// </summary>
		protected ProjBalanceFwdLYDHO MyDHO
		{
			[System.Diagnostics.DebuggerStepThrough()]
			get { return (ProjBalanceFwdLYDHO)DHO; }
		}


        /// <summary>
        /// Accesses the KeyInfo which has the default queries to use for identifying this entity. KeyInfo can also contain multiple keys that can be used to access the entity.
        /// </summary>
        public KeyInfo<KeyInfoWrapper.PjBFwdLKey> Key
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return (KeyInfo<KeyInfoWrapper.PjBFwdLKey>)MyDHO.Key; }
        }

		#endregion

		#region Overrides

		/// <summary>
		/// The DLO to use to get DHOs 
		/// </summary>
		protected override EntityDLO DLO
		{
			get { return ProjBalanceFwdLYDLO.Instance; }
		}



        /// <summary>
        /// Acquires change id lock then returns next prjid.
        /// </summary>
        public override int LockNextPID()
        {
            // This needs the global operation, so it takes part in whatever connection or
            // transaction is currently active.
            return ProjBalanceFwdLYDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
        }




        /// <summary>
        /// Returns next available prjid.
        /// </summary>
		public override int GetNextPID()
		{
			return ProjBalanceFwdLYDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}




        /// <summary>
        /// Returns whether or not the change id has changed since it was last locked.
        /// </summary>
        public override bool IsStatusChanged()
        {
            return ProjBalanceFwdLYDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
        }




		/// <summary>
		/// This function is to assist in copying/cloning. It creates a new instance based on the state (data and type) of the current.
		/// </summary>
		public override SimplyEntity CreateInstance()
		{
			return (new ProjBalanceFwdLY());
		}

		/// <summary>
		/// Creates a new DHO of the correct type
		/// </summary>
		/// <returns>DHO that was created</returns>
		protected override EntityDHO CreateDHO()
		{
			return (new ProjBalanceFwdLYDHO());
		}

		/// <summary>
		/// Loads a ProjBalanceFwdLY entry based on the primary id
		/// </summary>
		/// <returns>Indicator whether load was successful</returns>
		public override bool Load() 
		{
			// This reads the key already set in the DHO, for example by the three-id constructor,
			// and delegates so the success handling is the same as a keyed Load.
			bool success = this.Load(MyDHO.AcctId, MyDHO.DeptId, MyDHO.PrjId);
			if (success)
			{
				// An empty property name with a null value marks a change to the whole entity, so
				// bound views refresh every field after a successful load. Nothing is raised on
				// failure.
				PostPropertySet("", null);
			}

			return success;
		}

		/// <summary>
		/// Loads a ProjBalanceFwdLY entry based on the primary id
		/// Added to attempt to update directly bound objects and load all of their children
		/// </summary> 
		/// <param name="acctId">AcctId of  ProjBalanceFwdLY</param> 
		/// <param name="deptId">DeptId of  ProjBalanceFwdLY</param> 
		/// <param name="prjId">PrjId of  ProjBalanceFwdLY</param> 
        public bool LoadWithChildren(int acctId, int deptId, int prjId)
		{
			return LoadWithChildren(new KeyInfo<KeyInfoWrapper.PjBFwdLKey>(new KeyInfoWrapper.PjBFwdLKey(acctId, deptId, prjId)));
		}

		/// <summary>
		/// Revert back to the original state. Currently can only revert back 1 level of changes.
		/// </summary>
		public override void RejectChanges()
		{
			base.RejectChanges();
		}



		/// <summary>
		/// Forcibly resets all primary key values to 0. Used internally only.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			// After the base reset, all three key parts are zeroed so a re-added copy carries no
			// key of the row it came from.
			MyDHO.AcctId = 0;
    		MyDHO.DeptId = 0;
    		MyDHO.PrjId = 0;
		}



		/// <summary>
		/// This function is used to allow an entity be merged by another entity, using the same logic as merging two entites would.
		/// </summary>
		/// <param name="fromDisk">Base entity that should get merged from.</param>
		/// <param name="throwIfMergeRequired">Throws a MergeException when the merge doesn't succeed internally.</param>
		/// <exception cref="MergePropertyException">Thrown when a deep error occurs.</exception> 
		/// <exception cref="MergeRequiredException">
		/// Thrown when no exception is occurs normally.
		/// Indicates that the object must be discarded and re-read.
		/// </exception> 
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			ProjBalanceFwdLY fromDiskConv = (fromDisk as ProjBalanceFwdLY);

			// A null or differently typed source cannot be merged property by property, so the
			// merge is reported as failing on no particular property.
			if (fromDiskConv == null) 
			{ 
				throw new MergePropertyException("ProjBalanceFwdLY", "none", this, null); 
			}

			object original;
			bool propExisted;

			#region Primitive PrjId

			// PrjId is part of the key, so a concurrent change to it throws just like any other
			// conflict unless this copy still holds the value it was loaded with.
			propExisted = GetOriginalFieldValue("PrjId", out original);
			// When no original was recorded, the current value stands in for it. A difference from
			// disk is then always copied in and never throws.
			if (!propExisted) { original = PrjId; }

			if (!(object.Equals(original, fromDiskConv.PrjId)))
			{
				// The property is in conflict only when both sides changed it to different values.
				// When the disk copy and this copy agree, or when nothing original was recorded,
				// the disk value is taken.
				if (propExisted && !(object.Equals(this.PrjId, fromDiskConv.PrjId)))
				{
					throw new MergePropertyException("ProjBalanceFwdLY", "PrjId", this.PrjId, fromDiskConv.PrjId);
				}
				else
				{
					PrjId = fromDiskConv.PrjId;
				}
			}
			#endregion

			#region Primitive Balance

			// Balance follows the same rule as PrjId. If this copy and the disk copy both changed
			// it to different amounts, the merge throws; otherwise the disk amount wins.
			propExisted = GetOriginalFieldValue("Balance", out original);
			if (!propExisted) { original = Balance; }

			if (!(object.Equals(original, fromDiskConv.Balance)))
			{
				if (propExisted && !(object.Equals(this.Balance, fromDiskConv.Balance)))
				{
					throw new MergePropertyException("ProjBalanceFwdLY", "Balance", this.Balance, fromDiskConv.Balance);
				}
				else
				{
					Balance = fromDiskConv.Balance;
				}
			}
            #endregion

			// This runs only after both primitive properties merged without a conflict. A
			// MergePropertyException thrown above skips it.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired); 
		}



		/// <summary>
		/// Creates a new ProjBalanceFwdLY based on current criterias. Called when a merge fails. See Merge or Add.
		/// </summary>
		protected override Entity NewBasedOnCurrent()
		{
			ProjBalanceFwdLY entity = new ProjBalanceFwdLY();
			// The fresh entity is loaded with this entity's current key and replaces it after a
			// failed merge. A missing row throws from base.Load rather than returning an empty
			// entity.
			entity.LoadByKey(DHO.Key);

			return entity;
		}

        private void LoadByKey(KeyInfoBase keyInfo)
        {
			base.Load(keyInfo);
		}
		#endregion

		#region Static Functions

		/// <summary>
		/// Deletes all instances of an entity based on the current filter. If no filter is set, it deletes all instances of the entity from the database.
		/// </summary>
		/// <returns>Total of rows that were deleted.</returns>
	 	public static int DeleteAll()
	 	{
			int deletedRows = 0;

			try
			{
                deletedRows = ProjBalanceFwdLYDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				// Inside a transaction the exception is rethrown so the caller can roll back.
				// Outside one it is handled here, and the method returns 0 as though no rows were
				// deleted.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}

				DomainExceptionHandler.HandleException(ex);
			}

	 		return deletedRows;
		}


        /// <summary>
        /// Returns the number of entities that match the current criterias. 
        /// </summary>
        /// <returns>Number of entities found based on the set criterias</returns>
        public static long CountAll()
        {
            long count = 0;

            try
            {
                count = ProjBalanceFwdLYDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                // Outside a transaction a database failure is reported here and a count of 0 is
                // returned, indistinguishable from an empty table.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }

                DomainExceptionHandler.HandleException(ex);
            }

            return count;
        }


        /// <summary>
        /// Checks to see if any entities that match the current criterias exist.
        /// </summary>
        /// <returns>True if any entity matches the current criterias.</returns>
        public static bool DoesAnyExist()
        {
            bool exists = false;

            try
            {
                exists = ProjBalanceFwdLYDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
            }
            catch (DatabaseException ex)
            {
                // A handled failure outside a transaction returns false, the same as no match.
                if (SimplySystem.Instance.TransactionManager.InTransaction)
                {
                    throw;
                }

                DomainExceptionHandler.HandleException(ex);
            }

            return exists;
        }

		/// <summary/>
		public static void Delete(int acctId, int deptId, int prjId)
		{
			try
			{
				// The single key is wrapped in an array because the DLO deletes a batch of keys.
				ProjBalanceFwdLYDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<KeyInfoWrapper.PjBFwdLKey>(new KeyInfoWrapper.PjBFwdLKey(acctId, deptId, prjId)) }, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}

				DomainExceptionHandler.HandleException(ex);
			}
		}
		#endregion

			#region Static Load Functions
		/// <summary>
		/// Loads a ProjBalanceFwdLY entry based on the primary id
		/// </summary>
		/// <returns>Indicator whether load was successful</returns>
		public bool Load(int acctId, int deptId, int prjId)
		{
			// TryLoad reports a missing row as false instead of throwing. LoadExists uses
			// base.Load for the throwing variant.
			bool success = TryLoad(new KeyInfo<KeyInfoWrapper.PjBFwdLKey>(new KeyInfoWrapper.PjBFwdLKey(acctId,deptId,prjId)));
			if (success)
			{
                PostPropertySet("", null);
			}
			return success;
		}

		/// <summary>
		/// Loads a ProjBalanceFwdLY entry based on the primary id
		/// Throws an exception if it cannot find the associated entity
		/// </summary>
        public void LoadExists(int acctId, int deptId, int prjId)
		{
			// There is no success check here, so the whole-entity notification runs only when
			// base.Load returns normally.
			base.Load(new KeyInfo<KeyInfoWrapper.PjBFwdLKey>(new KeyInfoWrapper.PjBFwdLKey(acctId,deptId,prjId)));
            PostPropertySet("", null);
		}
        public static bool DoesExist(int acctId, int deptId, int prjId)
		{
			bool exists = false;
			try
			{
				exists = DoesEntityExist(new KeyInfo<KeyInfoWrapper.PjBFwdLKey>(new KeyInfoWrapper.PjBFwdLKey(acctId,deptId,prjId)),ProjBalanceFwdLYDLO.Instance,ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
			    // Within a transaction the failure propagates. Otherwise a failed lookup reads as
			    // "does not exist".
			    if (SimplySystem.Instance.TransactionManager.InTransaction)
			    {
			        throw;
			    }

			    DomainExceptionHandler.HandleException(ex);
			}
			return exists;
		}
		#endregion

		#region Filter Delete Functions
		/// <summary>
		/// Deletes all entities that fall within the confines of the filter.
		/// </summary>
		public static void Delete(EntityFilter filter)
		{
			try
			{
				ProjBalanceFwdLYDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				// Outside a transaction a failed filtered delete is only reported, so callers
				// cannot tell it from a successful one.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}

			    DomainExceptionHandler.HandleException(ex);

			}
		}

		#endregion

	#region ProjBalanceFwdLY Static Events
	//add a static event for each event you to work on all objects of this type
	//
	//	Naming convention for static events is EntityNameEventName, like CustomerSaveFiltered

		/// <summary>
		///Event fires after current entity is saved and you need to read data from the DB.  
		///AncillaryDataUpdated is a better event to choose if you need updated ancillary data
		///only and do not need to issue queries for information from the database.  One subscription
		///of this event is for all instances of this entity type.
		/// </summary>
		public static event SavedEventHandler ProjBalanceFwdLYSaved
		{
			// One subscription covers every instance because the handler is registered against the
			// type, not this object.
			add    { AddStaticSavedEventHandler(value, typeof(ProjBalanceFwdLY));}
			remove { RemoveStaticSavedEventHandler(value, typeof(ProjBalanceFwdLY));}
		}

		/// <summary>
		/// Event is fired when ever a SimplyEntity has been deleted.  One subscription for all instances.
		/// </summary>
		/// <remarks>
		/// Current will be reset to new after executing.
		/// </remarks>
		public static event DeletedEventHandler ProjBalanceFwdLYDeleted
		{
			add    { AddStaticDeletedEventHandler(value, typeof(ProjBalanceFwdLY));}
			remove { RemoveStaticDeletedEventHandler(value, typeof(ProjBalanceFwdLY));}
		}

	#endregion
	}
}
