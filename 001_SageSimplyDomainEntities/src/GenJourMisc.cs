/*
 * Represents a journal-entry miscellaneous row as an entity keyed by the pair (JEntID, CompId),
 * which is wrapped in GJMscKey. Field values live in a GenJourMiscDHO, and storage calls go to
 * GenJourMiscDLO.Instance with the connection manager's global operation. Load, LoadExists, Delete
 * and DoesExist each build the same composite key from their two arguments. Merge compares JEntID,
 * AllocToAll and CompId with a copy read from disk before handing off to PerformSpecialMerging.
 * Static helpers rethrow a DatabaseException inside a transaction and otherwise pass it to
 * DomainExceptionHandler and return a default.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Utility;


namespace Sage.Simply.Domain.Entities
{
	public class GenJourMisc : GenJourMiscBase
	{
		public GenJourMisc() : base()
		{
			// Every constructor sets MergeRule to None, unlike the LoadRequired rule that EmpMemo
			// uses.
			this.MergeRule = TableMergeRule.None;
		}

		public GenJourMisc(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
			this.MergeRule = TableMergeRule.None;
		}

		public GenJourMisc(ITracksChanges parent, string parentPropertyName, GenJourMiscDHO dho) : base(parent, parentPropertyName)
		{
			SetDHO(dho);
			this.MergeRule = TableMergeRule.None;
		}
		
		/// <summary>
		/// Sets both key parts without reading anything; Load() afterwards fetches the row for this
		/// pair.
		/// </summary>
		public GenJourMisc(int jEntID, int compId) : base()
		{
			MyDHO.JEntID = jEntID;
			MyDHO.CompId = compId;
			this.MergeRule = TableMergeRule.None;
		}

		protected GenJourMiscDHO MyDHO => (GenJourMiscDHO)DHO;

		/// <summary>
		/// The key is composite, so callers have to supply JEntID and CompId together; the cast
		/// throws for any other key type.
		/// </summary>
		public new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.GJMscKey> Key
		{
			get
			{
				return (KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.GJMscKey>)DHO.Key;
			}
		}
	

		protected override EntityDLO DLO
		{
			get
			{
				return GenJourMiscDLO.Instance;
			}
		}

		public override int LockNextPID()
		{
			return GenJourMiscDLO.Instance.LockNextPID(
				ConnectionManager.Instance.GlobalOperation);
		}

		public override int GetNextPID()
		{
			return GenJourMiscDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		public override bool IsStatusChanged()
		{
			return GenJourMiscDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

		public override SimplyEntity CreateInstance()
		{
			return new GenJourMisc();
		}
		protected override EntityDHO CreateDHO()
		{
			return new GenJourMiscDHO();
		}
		public override bool Load()
		{
			// Reloads using the key pair now held in the DHO; the empty-name PostPropertySet runs
			// only after a successful read.
			bool Result = Load(
				MyDHO.JEntID, 
				MyDHO.CompId);

			if (Result)
			{this.PostPropertySet("", null);}
			return Result;
		}

		public bool LoadWithChildren(
			int jEntID, 
			int compId)

		{

			// Key parts are passed to GJMscKey in the order jEntID, compId; every other key
			// builder in this class uses the same order.
			return LoadWithChildren(new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.GJMscKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.GJMscKey(jEntID, compId)));

		}
		
		public override void RejectChanges()
		{			
			// Reject Changes in GenJourMisc object



			base.RejectChanges();
		}

		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			// Both key parts are zeroed after the base reset, so the entity no longer points at
			// its former row.
			MyDHO.JEntID = 0;
			MyDHO.CompId = 0;
		}

		/// <summary>
		/// Each field is checked against its recorded original value, or against the current value
		/// when no original exists. Example for CompId: original 1, current 2, disk 3 means both
		/// sides moved, so MergePropertyException is thrown; original 1, current 3, disk 3 leaves
		/// nothing to do; no original, current 2, disk 3 takes 3. Because the fields are merged in
		/// order, a conflict on AllocToAll leaves JEntID already updated.
		/// </summary>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			GenJourMisc genJourMisc = (GenJourMisc)fromDisk;
			if(genJourMisc == null)
			{
				throw new MergePropertyException("GenJourMisc", "none", this, null);
			}
			
			object tempPropVal;
			bool hasOriginal;
			
			hasOriginal = GetOriginalFieldValue("JEntID", out tempPropVal);
			if(!hasOriginal)
			{
			    tempPropVal = this.JEntID;
			}
			if(!object.Equals(tempPropVal, genJourMisc.JEntID))
			{
				if(hasOriginal && !object.Equals(this.JEntID, genJourMisc.JEntID))
					throw new MergePropertyException("GenJourMisc", "JEntID", this.JEntID, genJourMisc.JEntID);
				this.JEntID = genJourMisc.JEntID;
			}
			
			// AllocToAll is not set by any constructor or reset here, yet it is merged the same
			// way as the key fields.
			hasOriginal = GetOriginalFieldValue("AllocToAll", out tempPropVal);
			if(!hasOriginal)
			{
			    tempPropVal = this.AllocToAll;
			}
			if(!object.Equals(tempPropVal, genJourMisc.AllocToAll))
			{
				if(hasOriginal && !object.Equals(this.AllocToAll, genJourMisc.AllocToAll))
					throw new MergePropertyException("GenJourMisc", "AllocToAll", this.AllocToAll, genJourMisc.AllocToAll);
				this.AllocToAll = genJourMisc.AllocToAll;
			}
			
			hasOriginal = GetOriginalFieldValue("CompId", out tempPropVal);
			if(!hasOriginal)
			{
			    tempPropVal = this.CompId;
			}
			if(!object.Equals(tempPropVal, genJourMisc.CompId))
			{
				if(hasOriginal && !object.Equals(this.CompId, genJourMisc.CompId))
					throw new MergePropertyException("GenJourMisc", "CompId", this.CompId, genJourMisc.CompId);
				this.CompId = genJourMisc.CompId;
			}
			
			// Reached only if none of the three fields threw on a conflict.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);

		}

		protected override Entity NewBasedOnCurrent()
		{
			GenJourMisc copyOfGenJourMisc = new GenJourMisc();
			// Builds a fresh instance read from storage by this entity's key, so in-memory edits
			// are not copied.
			copyOfGenJourMisc.LoadByKey(this.DHO.Key);
				
			return copyOfGenJourMisc;
		}

		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}
		
		public static int DeleteAll()
		{
			int rootResult = 0;
			try
			{
				rootResult = GenJourMiscDLO.Instance.DeleteAll(
					ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				// Rethrowing inside a transaction keeps the error visible to the transaction's
				// caller; outside one, 0 is returned after handling.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
			return rootResult;
		}
	
		public static long CountAll()
		{
			long result = 0;
			try
			{
				// The 0 left by a handled error looks the same as a count of zero.
				result = GenJourMiscDLO.Instance.CountAll(
					ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
			return result;
		}
	
		public static bool DoesAnyExist()
		{
			bool result = false;
			try
			{
				result = GenJourMiscDLO.Instance.DoesAnyExist(
					ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
			return result;
		}
	
		public static void Delete(
			int jEntID, 
			int compId)
		{
			try
			{
				// Deletes by the composite key directly, without loading or raising per-entity
				// work here.
				GenJourMiscDLO.Instance.DeleteKeys(
					new KeyInfoBase[] { new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.GJMscKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.GJMscKey(jEntID, compId))},
					ConnectionManager.Instance.GlobalOperation);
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

		public bool Load(
			int jEntID, 
			int compId)
		{
			// A missing row gives false rather than an error; LoadExists below goes through
			// base.Load and always raises the notice.
			bool result =  TryLoad(new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.GJMscKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.GJMscKey(jEntID, compId)));
			if (result)
			{this.PostPropertySet("", null);}
			return result;
		}
		
		public void LoadExists(
			int jEntID, 
			int compId)
		{
			base.Load(new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.GJMscKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.GJMscKey(jEntID, compId)));
			this.PostPropertySet("", null);
		}
		
		public static bool DoesExist(
			int jEntID, 
			int compId)
		{
			bool result = false;
			try
			{
				// False means either no matching row or a database error handled outside a
				// transaction.
				result = DoesEntityExist(new KeyInfo<Sage.Simply.DataAccess.KeyInfoWrapper.GJMscKey>(new Sage.Simply.DataAccess.KeyInfoWrapper.GJMscKey(jEntID, compId)),
					GenJourMiscDLO.Instance,
					ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException ex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
				{
					throw;
				}
				DomainExceptionHandler.HandleException(ex);
			}
			return result;
		}
	
		public static void Delete(EntityFilter filter)
		{
			try
			{
				// Removes whatever rows the filter selects; the count is not returned.
				GenJourMiscDLO.Instance.Delete(filter,
					ConnectionManager.Instance.GlobalOperation);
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
	
		public static event SavedEventHandler GenJourMiscSaved
		{
			add
			{
				// Subscriptions are registered through the base helper under typeof(GenJourMisc),
				// so this class holds no handler field.
				AddStaticSavedEventHandler(value, typeof(GenJourMisc));
			}
			remove
			{
				RemoveStaticSavedEventHandler(value, typeof(GenJourMisc));
			}
		}
	
		public static event DeletedEventHandler GenJourMiscDeleted
		{
			add
			{
				AddStaticDeletedEventHandler(value, typeof(GenJourMisc));
			}
			remove
			{
				RemoveStaticDeletedEventHandler(value, typeof(GenJourMisc));
			}
		}
	}
}
