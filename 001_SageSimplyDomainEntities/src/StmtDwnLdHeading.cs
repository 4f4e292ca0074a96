/*
 * StmtDwnLdHeading is an entity holding an integer Id, an account number and nullable Start and
 * End dates in a StmtDwnLdHeadingDHO, and StmtDwnLdHeadingList creates one per row with itself as
 * parent. Each property setter brackets the holder write with PrePropertySet and PostPropertySet.
 * Merge folds a copy read from disk into these four fields in a fixed order. All database work
 * goes through the StmtDwnLdHeadingDLO singleton with ConnectionManager's GlobalOperation. The
 * static helpers rethrow a DatabaseException inside a transaction, but otherwise pass it to
 * DomainExceptionHandler and return 0 or false.
 */
using System;
using System.Diagnostics;

using Simply.Domain.Utility;

using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
	public class StmtDwnLdHeading : SimplyEntity
	{
		#region Constructors

		public StmtDwnLdHeading() : base()
		{
                MergeRule = TableMergeRule.DoNotMerge;
		}

		public StmtDwnLdHeading(ITracksChanges parent, string parentPropertyName)
			: base(parent, parentPropertyName)
		{
                MergeRule = TableMergeRule.DoNotMerge;
		}

		public StmtDwnLdHeading(ITracksChanges parent, string parentPropertyName, Sage.Simply.DataAccess.StmtDwnLdHeadingDHO dho)
			: base(parent, parentPropertyName)
		{
			SetDHO(dho);
                MergeRule = TableMergeRule.DoNotMerge;
		}

		/// <summary>
		/// Sets Id straight on the holder, bypassing the setter's change tracking; the other fields
		/// keep whatever the new holder starts with.
		/// </summary>
		public StmtDwnLdHeading(int id) : base()
		{
			MyDHO.Id = id;
			MergeRule = TableMergeRule.DoNotMerge;
		}
		#endregion

		#region Data Properties and Fields

		protected Sage.Simply.DataAccess.StmtDwnLdHeadingDHO MyDHO
		{
			[DebuggerStepThrough()]
			get
			{
				return (Sage.Simply.DataAccess.StmtDwnLdHeadingDHO)DHO;
			}
		}

		/// <summary>
		/// Cast to KeyInfo&lt;int&gt;, the form that Load(int), Delete(int), DoesExist and the
		/// list's GetByKey build from an int.
		/// </summary>
		public KeyInfo<int> Key
		{
			[DebuggerStepThrough()]
			get
			{
				return (KeyInfo<int>)MyDHO.Key;
			}
		}

		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
		{
			get { return Sage.Simply.DataAccess.StmtDwnLdHeadingDLO.Instance; }
		}


		public virtual int Id
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.Id;
			}
			set
			{
				// Setting the same Id does nothing; the finally block keeps each PrePropertySet
				// paired with a PostPropertySet if the holder write throws.
				if (Id != value)
				{
					PrePropertySet("Id", Id, value);
					try
					{
						MyDHO.Id = value;
					}
					finally
					{
						PostPropertySet("Id", value);
					}
				}
			}
		}

		/// <summary>
		/// The holder stores the plain AcctNumAsID value and the getter wraps it in a new AcctNum
		/// on every read. The setter therefore detects change with AcctNum.Equals rather than
		/// reference identity, and the holder and PostPropertySet receive AcctNumAsID.
		/// </summary>
		public virtual AcctNum AcctNum
		{
			get
			{
				return new AcctNum(MyDHO.AcctNum);
			}
			set
			{
				if (!AcctNum.Equals(value))
				{
					PrePropertySet("AcctNum", AcctNum, value.AcctNumAsID);
					try
					{
						MyDHO.AcctNum = value.AcctNumAsID;
					}
					finally
					{
						PostPropertySet("AcctNum", value.AcctNumAsID);
					}
				}
			}
		}

		public virtual Nullable<System.DateTime> Start
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.Start;
			}
			set
			{
				// The lifted != treats two nulls as equal and null versus a date as different, so
				// clearing a set date or giving an empty one a date both count as a change.
				if (Start != value)
				{
					PrePropertySet("Start", Start, value);
					try
					{
						MyDHO.Start = value;
					}
					finally
					{
						PostPropertySet("Start", value);
					}
				}
			}
		}

		public virtual Nullable<System.DateTime> End
		{
			[DebuggerStepThrough()]
			get
			{
				return MyDHO.End;
			}
			set
			{
				// Same comparison and null handling as Start.
				if (End != value)
				{
					PrePropertySet("End", End, value);
					try
					{
						MyDHO.End = value;
					}
					finally
					{
						PostPropertySet("End", value);
					}
				}
			}
		}

		#endregion
		#region SIMPLY3: Methods and Properties
			#region Lock and get next Auto-increment sequential number (PID)
			/// <summary>
			/// Sequence-number requests go to StmtDwnLdHeadingDLO under the global operation and
			/// leave this entity's Id unchanged.
			/// </summary>
			public override int LockNextPID()
			{
				return StmtDwnLdHeadingDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation) ;
			}

			public override int GetNextPID()
			{
				return StmtDwnLdHeadingDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
			}
			#endregion

			#region IS Simply STATUS CHANGED

			public override bool IsStatusChanged()
			{
				return StmtDwnLdHeadingDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
			}
			#endregion

			#region Create Simply Instance
			public override SimplyEntity CreateInstance()
			{
				//  Create a new class item 
				return new StmtDwnLdHeading();
			}
			#endregion
		#endregion

		protected override EntityDHO CreateDHO()
		{
			return new StmtDwnLdHeadingDHO();
		}

		public override bool Load()
		{
			// Tries the key already in the holder, e.g. new StmtDwnLdHeading(7).Load() looks for
			// Id 7 and yields false when it is absent.
			bool isLoaded = this.Load(MyDHO.Id);
			if (isLoaded)
			{
				PostPropertySet(); // if loaded, we want the post-operations for the entity, but not the list
			}
			return isLoaded;
		}

		public bool LoadWithChildren(int id)
		{
			return LoadWithChildren(new KeyInfo<int>(id));
		}

		#region Reject Changes

		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		private void DetachFromWrappers()
		{
		}

     	protected override void AttachToDataSource(EntityDHO dho)
		{
    		DetachFromWrappers();
			base.AttachToDataSource(dho);
    	}

	    protected override void DetachFromDataSource()
	    {
		    DetachFromWrappers();
		    base.DetachFromDataSource();
	    }
		/// <summary>
		/// Id goes back to 0 after the base reset, by a direct holder write, so the reset entity
		/// carries no old key and no setter tracking runs; this method does not touch AcctNum,
		/// Start or End.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal(); // this calls MarkAsAdded on everything

			// Do whatever else has to be done when the entity is reset
			MyDHO.Id = 0;
		}

		// For the code-generated properties and relationships,
		// not fields that the merge service is unaware of.
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// A null or non-StmtDwnLdHeading source throws before any field changes.
			StmtDwnLdHeading entity = fromDisk as StmtDwnLdHeading;
			if (entity == null)
				throw new MergePropertyException("StmtDwnLdHeading", "none", this, null);

			object originalValue;
			bool valueHasBeenRetrieved;

			// entities need to know if their key has changed	
			valueHasBeenRetrieved = GetOriginalFieldValue("Id", out originalValue);
			if (!valueHasBeenRetrieved)
				originalValue = this.Id;
			// The baseline is the recorded original Id or, if none, the current Id. A disk value
			// that differs from both a recorded original and the current value throws; otherwise
			// it is adopted. E.g. original 2, current 2, disk 9 sets 9; original 2, current 4,
			// disk 9 throws.
			if (!object.Equals(originalValue, entity.Id))
			{
				if (valueHasBeenRetrieved && !object.Equals(this.Id, entity.Id))
					throw new MergePropertyException("StmtDwnLdHeading", "Id", this.Id, entity.Id);
				this.Id = entity.Id;
			}
			
			// Fields merge in the order Id, AcctNum, Start, End, each through its setter, so a
			// conflict on a later field throws after earlier fields were already taken from disk.
			valueHasBeenRetrieved = GetOriginalFieldValue("AcctNum", out originalValue);
			if (!valueHasBeenRetrieved)
				originalValue = this.AcctNum;
			if (!object.Equals(originalValue, entity.AcctNum))
			{
				if (valueHasBeenRetrieved && !object.Equals(this.AcctNum, entity.AcctNum))
					throw new MergePropertyException("StmtDwnLdHeading", "AcctNum", this.AcctNum, entity.AcctNum);
				this.AcctNum = entity.AcctNum;
			}
			valueHasBeenRetrieved = GetOriginalFieldValue("Start", out originalValue);
			if (!valueHasBeenRetrieved)
				originalValue = this.Start;
			// object.Equals counts two nulls as equal. E.g. original null, current null, disk a
			// date adopts the date, while original null, current a date, disk another date throws.
			if (!object.Equals(originalValue, entity.Start))
			{
				if (valueHasBeenRetrieved && !object.Equals(this.Start, entity.Start))
					throw new MergePropertyException("StmtDwnLdHeading", "Start", this.Start, entity.Start);
				this.Start = entity.Start;
			}
			valueHasBeenRetrieved = GetOriginalFieldValue("End", out originalValue);
			if (!valueHasBeenRetrieved)
				originalValue = this.End;
			if (!object.Equals(originalValue, entity.End))
			{
				if (valueHasBeenRetrieved && !object.Equals(this.End, entity.End))
					throw new MergePropertyException("StmtDwnLdHeading", "End", this.End, entity.End);
				this.End = entity.End;
			}



			// throwIfMergeRequired is used only by PerformSpecialMerging; the field conflicts
			// above throw regardless of it.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		#endregion

		protected override Entity NewBasedOnCurrent()
		{
			// Returns a new entity loaded by this one's current key through base.Load, without the
			// PostPropertySet that LoadExists adds.
			StmtDwnLdHeading bean = new StmtDwnLdHeading();
			bean.LoadByKey(DHO.Key);
			return bean;
		}

		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}

		#region All-encompassing methods

		/// <summary>
		/// Deletes all StmtDwnLdHeading from the database
		///</summary>
		///<returns>The number of records deleted</returns>
		public static int DeleteAll()
		{
			int ret = 0;
			try
			{
				ret = StmtDwnLdHeadingDLO.Instance.DeleteAll(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException de)
			{
				// Inside a transaction the failure goes back to the transaction's caller; outside
				// one the handler gets it and 0 is returned, the same as when nothing was deleted.
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;

				DomainExceptionHandler.HandleException(de);
			}
			return ret;
		}

		/// <summary>
		/// Counts all StmtDwnLdHeading from the database
		///</summary>
		///<returns>The number of StmtDwnLdHeading</returns>
		public static long CountAll()
		{
			long ret = 0;
			try
			{
				// A handled error gives 0, the same as an empty table.
				ret = StmtDwnLdHeadingDLO.Instance.CountAll( Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException de)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;

				DomainExceptionHandler.HandleException(de);
			}
			return ret;
		}

		/// <summary>
		/// Determines if any StmtDwnLdHeading exist in the database
		/// </summary>
		/// <returns>True if the StmtDwnLdHeading exists, false otherwise</returns>
		public static bool DoesAnyExist()
		{
			bool exists = false;
			try
			{
				exists = StmtDwnLdHeadingDLO.Instance.DoesAnyExist(Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException de)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;

				DomainExceptionHandler.HandleException(de);
			}
			return exists;
		}

		/// <summary>
		/// Deletes the record with the given id
		/// </summary>
		public static void Delete(int id)
		{
			try
			{
				// One id becomes a one-element key array for DeleteKeys.
				StmtDwnLdHeadingDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<int>(id) }, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException de)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;

				DomainExceptionHandler.HandleException(de);
			}
		}

		/// <summary>
		/// Tries to find the record in the database, sets all fields if found
		/// </summary>
		public bool Load(int id)
		{
			// A missing record gives false, and PostPropertySet runs only after a successful load.
			bool isLoaded = TryLoad(new KeyInfo<int>(id));

			if (isLoaded)
			{
				PostPropertySet(); // don't want to run the setter- just the end operations
			}

			return isLoaded;
		}

		/// <summary>
		/// Gets an existing record, and will throw an exception if not found
		/// </summary>
		public void LoadExists(int id)
		{
			// PostPropertySet runs only if base.Load returns normally.
			base.Load(new KeyInfo<int>(id));
			PostPropertySet(); // don't want to run the setter- just the end operations
		}

		/// <summary>
		/// Determines if entity exists in the database
		/// </summary>
		public static bool DoesExist(int id)
		{
			bool found = false;
			try
			{
				// A handled error returns false, which callers cannot tell apart from an absent
				// Id.
				found = DoesEntityExist(new KeyInfo<int>(id), Sage.Simply.DataAccess.StmtDwnLdHeadingDLO.Instance, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException de)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;

				DomainExceptionHandler.HandleException(de);
			}
			return found;
		}

		/// <summary>
		/// Deletes the record in the database that matches the given filter
		/// </summary>
		public static void Delete(EntityFilter filter)
		{
			try
			{
				StmtDwnLdHeadingDLO.Instance.Delete(filter, Sage.Simply.DataAccess.ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException de)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;

				DomainExceptionHandler.HandleException(de);
			}
		}
		#endregion

		#region Static Events

		public static event SavedEventHandler StmtDwnLdHeadingSaved
		{
			add
			{
				// Handlers are stored by the base class against typeof(StmtDwnLdHeading), not an
				// instance; the Deleted event below follows the same scheme.
				AddStaticSavedEventHandler(value, typeof(StmtDwnLdHeading));
			}
			remove
			{
				RemoveStaticSavedEventHandler(value, typeof(StmtDwnLdHeading));
			}
		}

		public static event DeletedEventHandler StmtDwnLdHeadingDeleted
		{
			add
			{
				AddStaticDeletedEventHandler(value, typeof(StmtDwnLdHeading));
			}
			remove
			{
				RemoveStaticDeletedEventHandler(value, typeof(StmtDwnLdHeading));
			}
		}

		#endregion
	}
}
