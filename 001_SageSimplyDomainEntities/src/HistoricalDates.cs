/*
 * An entity backed by a HistoricalDatesDHO record with an int Id key. Each property reads the DHO,
 * and a setter that changes a value brackets the write with PrePropertySet and PostPropertySet.
 * Load methods go through the base load with a KeyInfo<int>, then call PostPropertySet with an
 * empty name when they succeed. Merge reconciles this instance with a copy read from disk, one
 * field at a time. The static members call HistoricalDatesDLO.Instance with ConnectionManager's
 * global operation, and they share one error pattern for DatabaseException.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
	public class HistoricalDates : SimplyEntity
	{
		#region constants
		/// <summary>
		/// Equals the MaxLength literal on FiscalYearDescription, but the attribute does not refer
		/// to this constant, so the two are kept equal by hand.
		/// </summary>
		public const int LENGTH_FISCAL_YEAR_DESCRIPTION = 35;
		#endregion constants

		#region constructors
		public HistoricalDates()
		{
			// Every constructor sets TableMergeRule.Server, so each instance starts with the same
			// merge rule whichever way it was built.
			MergeRule = TableMergeRule.Server;
		}

		public HistoricalDates(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
			MergeRule = TableMergeRule.Server;
		}

		public HistoricalDates(ITracksChanges parent, string parentPropertyName, HistoricalDatesDHO dho) : base(parent, parentPropertyName)
		{
			SetDHO(dho);
			MergeRule = TableMergeRule.Server;
		}

		public HistoricalDates(int id)
			: base()
		{
			// Sets only the key field; nothing is read from storage until Load() is called, and
			// Load() reads this Id.
			MyDHO.Id = id;
			MergeRule = TableMergeRule.Server;
		}

		#endregion constructors
      
		#region public properties
		/// <summary>
		/// The cast throws InvalidCastException if the base DHO is not a HistoricalDatesDHO; Key
		/// depends on this property too.
		/// </summary>
		protected HistoricalDatesDHO MyDHO
		{
			[System.Diagnostics.DebuggerStepThrough]
			get 
			{
				return (HistoricalDatesDHO) DHO;
			}
		}

		public KeyInfo<int> Key
		{
			[System.Diagnostics.DebuggerStepThrough]
			get 
			{
				return (KeyInfo<int>) MyDHO.Key;
			}
		}

		protected override EntityDLO DLO
		{
			get 
			{
				return HistoricalDatesDLO.Instance;
			}
		}
		public virtual int Id   
		{
			[System.Diagnostics.DebuggerStepThrough]
			get 
			{
				return MyDHO.Id;
			}
			set 
			{
				// Assigning an equal value skips tracking entirely. The finally block makes
				// PostPropertySet run even if the DHO write throws. Every setter below follows the
				// same pattern.
				if(this.Id != value)
				{
					PrePropertySet("Id", this.Id, value);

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
		public virtual DateTime? FiscalStartDate   
		{
			[System.Diagnostics.DebuggerStepThrough]
			get 
			{
				return MyDHO.FiscalStartDate;
			}
			set 
			{
				// Comparison of the nullable values: two nulls count as equal, and null against a
				// date counts as different, so clearing a date is tracked.
				if(this.FiscalStartDate != value)
				{
					PrePropertySet("FiscalStartDate", this.FiscalStartDate, value);

					try 
					{
						MyDHO.FiscalStartDate = value;
					}
					finally 
					{
						PostPropertySet("FiscalStartDate", value);
					}
				}
			}
		}
		public virtual DateTime? EarliestTransDate   
		{
			[System.Diagnostics.DebuggerStepThrough]
			get 
			{
				return MyDHO.EarliestTransDate;
			}
			set 
			{
				if(this.EarliestTransDate != value)
				{
					PrePropertySet("EarliestTransDate", this.EarliestTransDate, value);

					try 
					{
						MyDHO.EarliestTransDate = value;
					}
					finally 
					{
						PostPropertySet("EarliestTransDate", value);
					}
				}
			}
		}
		public virtual DateTime? FiscalEndDate   
		{
			[System.Diagnostics.DebuggerStepThrough]
			get 
			{
				return MyDHO.FiscalEndDate;
			}
			set 
			{
				if(this.FiscalEndDate != value)
				{
					PrePropertySet("FiscalEndDate", this.FiscalEndDate, value);

					try 
					{
						MyDHO.FiscalEndDate = value;
					}
					finally 
					{
						PostPropertySet("FiscalEndDate", value);
					}
				}
			}
		}
		public virtual DateTime? LatestTransDate   
		{
			[System.Diagnostics.DebuggerStepThrough]
			get 
			{
				return MyDHO.LatestTransDate;
			}
			set 
			{
				if(this.LatestTransDate != value)
				{
					PrePropertySet("LatestTransDate", this.LatestTransDate, value);

					try 
					{
						MyDHO.LatestTransDate = value;
					}
					finally 
					{
						PostPropertySet("LatestTransDate", value);
					}
				}
			}
		}
		[ValidateStringLength(MaxLength=35)]
		public virtual string FiscalYearDescription   
		{
			[System.Diagnostics.DebuggerStepThrough]
			get 
			{
				return MyDHO.FiscalYearDescription;
			}
			set 
			{
				// String inequality compares contents by ordinal value, so null and an empty
				// string count as different values here.
				if(this.FiscalYearDescription != value)
				{
					PrePropertySet("FiscalYearDescription", this.FiscalYearDescription, value);

					try 
					{
						MyDHO.FiscalYearDescription = value;
					}
					finally 
					{
						PostPropertySet("FiscalYearDescription", value);
					}
				}
			}
		}
		public virtual short HistSet   
		{
			[System.Diagnostics.DebuggerStepThrough]
			get 
			{
				return MyDHO.HistSet;
			}
			set 
			{
				if(this.HistSet != value)
				{
					PrePropertySet("HistSet", this.HistSet, value);

					try 
					{
						MyDHO.HistSet = value;
					}
					finally 
					{
						PostPropertySet("HistSet", value);
					}
				}
			}
		}
		public virtual int Version   
		{
			[System.Diagnostics.DebuggerStepThrough]
			get 
			{
				return MyDHO.Version;
			}
			set 
			{
				if(this.Version != value)
				{
					PrePropertySet("Version", this.Version, value);

					try 
					{
						MyDHO.Version = value;
					}
					finally 
					{
						PostPropertySet("Version", value);
					}
				}
			}
		}
		#endregion public properties

		public override int LockNextPID()
		{
			// These three overrides use no state of this instance; they pass only the global
			// operation to the DLO singleton.
			return HistoricalDatesDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		public override int GetNextPID()
		{
			return HistoricalDatesDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}

		public override bool IsStatusChanged()
		{
			return HistoricalDatesDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation);
		}

		public override SimplyEntity CreateInstance()
		{
			return new HistoricalDates();
		}

		protected override EntityDHO CreateDHO()
		{
			return new HistoricalDatesDHO();
		}

		public override bool Load()
		{
			// Uses whatever Id the DHO already holds, such as one set by the HistoricalDates(int
			// id) constructor, and returns false when Load(int) finds nothing.
			bool loaded = Load(MyDHO.Id);
			if (loaded)
			{
				PostPropertySet(String.Empty, null);
			}
			return loaded;
		}

		public bool LoadWithChildren(int id)
		{
			return LoadWithChildren(new KeyInfo<int>(id));
		}

		public override void RejectChanges()
		{
			base.RejectChanges();
		}

		protected override void ResetAsAddedInternal()
		{
			// Id is set to 0 after the base reset runs, so an entity reset this way ends with Id 0
			// and no longer carries the key it had before.
			base.ResetAsAddedInternal();
			MyDHO.Id = 0;
		}

		#region IChangeTracker implementation
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			// A null argument, or one of another type, fails this cast and throws, with "none"
			// given as the property name.
			HistoricalDates fromDiskThis = fromDisk as HistoricalDates;
			if (fromDiskThis == null) 
			{
				throw new MergePropertyException("HistoricalDates", "none", this, null);
			}
			bool found;
			object oldValue;

			#region property Id
			// When an original value is recorded, a differing disk value is a conflict unless the
			// local value already equals it. Example with HistSet: original 1, local 2, disk 3
			// throws; disk 2 goes through the setter, which sees no change; with no original
			// recorded, local 1 and disk 3 simply take 3.
			found = GetOriginalFieldValue("Id", out oldValue);
			if (!found) 
			{
				oldValue = this.Id;
			}
			if (!Object.Equals(oldValue, fromDiskThis.Id)) {
				if (found && !Object.Equals(this.Id, fromDiskThis.Id)) 
				{
					throw new MergePropertyException("HistoricalDates", "Id", this.Id, fromDiskThis.Id);
				}
				else 
				{
					Id = fromDiskThis.Id;
				}
			}
			#endregion Id
			#region property FiscalStartDate
			// Fields are merged in order, so an exception on a later field leaves the earlier
			// fields already updated from disk.
			found = GetOriginalFieldValue("FiscalStartDate", out oldValue);
			if (!found) 
			{
				oldValue = this.FiscalStartDate;
			}
			if (!Object.Equals(oldValue, fromDiskThis.FiscalStartDate)) {
				if (found && !Object.Equals(this.FiscalStartDate, fromDiskThis.FiscalStartDate)) 
				{
					throw new MergePropertyException("HistoricalDates", "FiscalStartDate", this.FiscalStartDate, fromDiskThis.FiscalStartDate);
				}
				else 
				{
					FiscalStartDate = fromDiskThis.FiscalStartDate;
				}
			}
			#endregion FiscalStartDate
			#region property EarliestTransDate
			found = GetOriginalFieldValue("EarliestTransDate", out oldValue);
			if (!found) 
			{
				oldValue = this.EarliestTransDate;
			}
			if (!Object.Equals(oldValue, fromDiskThis.EarliestTransDate)) {
				if (found && !Object.Equals(this.EarliestTransDate, fromDiskThis.EarliestTransDate)) 
				{
					throw new MergePropertyException("HistoricalDates", "EarliestTransDate", this.EarliestTransDate, fromDiskThis.EarliestTransDate);
				}
				else 
				{
					EarliestTransDate = fromDiskThis.EarliestTransDate;
				}
			}
			#endregion EarliestTransDate
			#region property FiscalEndDate
			found = GetOriginalFieldValue("FiscalEndDate", out oldValue);
			if (!found) 
			{
				oldValue = this.FiscalEndDate;
			}
			if (!Object.Equals(oldValue, fromDiskThis.FiscalEndDate)) {
				if (found && !Object.Equals(this.FiscalEndDate, fromDiskThis.FiscalEndDate)) 
				{
					throw new MergePropertyException("HistoricalDates", "FiscalEndDate", this.FiscalEndDate, fromDiskThis.FiscalEndDate);
				}
				else 
				{
					FiscalEndDate = fromDiskThis.FiscalEndDate;
				}
			}
			#endregion FiscalEndDate
			#region property LatestTransDate
			found = GetOriginalFieldValue("LatestTransDate", out oldValue);
			if (!found) 
			{
				oldValue = this.LatestTransDate;
			}
			if (!Object.Equals(oldValue, fromDiskThis.LatestTransDate)) {
				if (found && !Object.Equals(this.LatestTransDate, fromDiskThis.LatestTransDate)) 
				{
					throw new MergePropertyException("HistoricalDates", "LatestTransDate", this.LatestTransDate, fromDiskThis.LatestTransDate);
				}
				else 
				{
					LatestTransDate = fromDiskThis.LatestTransDate;
				}
			}
			#endregion LatestTransDate
			#region property FiscalYearDescription
			found = GetOriginalFieldValue("FiscalYearDescription", out oldValue);
			if (!found) 
			{
				oldValue = this.FiscalYearDescription;
			}
			if (!Object.Equals(oldValue, fromDiskThis.FiscalYearDescription)) {
				if (found && !Object.Equals(this.FiscalYearDescription, fromDiskThis.FiscalYearDescription)) 
				{
					throw new MergePropertyException("HistoricalDates", "FiscalYearDescription", this.FiscalYearDescription, fromDiskThis.FiscalYearDescription);
				}
				else 
				{
					FiscalYearDescription = fromDiskThis.FiscalYearDescription;
				}
			}
			#endregion FiscalYearDescription
			#region property HistSet
			found = GetOriginalFieldValue("HistSet", out oldValue);
			if (!found) 
			{
				oldValue = this.HistSet;
			}
			if (!Object.Equals(oldValue, fromDiskThis.HistSet)) {
				if (found && !Object.Equals(this.HistSet, fromDiskThis.HistSet)) 
				{
					throw new MergePropertyException("HistoricalDates", "HistSet", this.HistSet, fromDiskThis.HistSet);
				}
				else 
				{
					HistSet = fromDiskThis.HistSet;
				}
			}
			#endregion HistSet
			#region property Version
			found = GetOriginalFieldValue("Version", out oldValue);
			if (!found) 
			{
				oldValue = this.Version;
			}
			if (!Object.Equals(oldValue, fromDiskThis.Version)) {
				if (found && !Object.Equals(this.Version, fromDiskThis.Version)) 
				{
					throw new MergePropertyException("HistoricalDates", "Version", this.Version, fromDiskThis.Version);
				}
				else 
				{
					Version = fromDiskThis.Version;
				}
			}
			#endregion Version
			// Reached only when no field above threw a conflict.
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}
		#endregion IChangeTracker implementation

		protected override Entity NewBasedOnCurrent()
		{
			HistoricalDates newBasedOnCurrent = new HistoricalDates();
			// Builds a fresh instance by reading storage with this entity's key, so it holds the
			// stored values and not any unsaved edits made here.
			newBasedOnCurrent.LoadByKey(DHO.Key);
			return newBasedOnCurrent;
		}

		#region Load Methods
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}
		#endregion
		#region Static Functions
		public static int DeleteAll()
		{
			int deleteCount = 0;
			try 
			{
				// Inside a transaction the DatabaseException propagates. Outside one it goes to
				// DomainExceptionHandler, and the method returns its initial value: 0 here, 0 for
				// CountAll and false for the existence checks.
				deleteCount = HistoricalDatesDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			} 
			catch (DatabaseException de) 
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction) 
				{
					throw;
				}
				else 
				{
					DomainExceptionHandler.HandleException(de);
				}
			}
			return deleteCount;
		}

		public static long CountAll()
		{
			long count = 0;
			try 
			{
				count = HistoricalDatesDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			} 
			catch (DatabaseException de) 
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction) 
				{
					throw;
				}
				else 
				{
					DomainExceptionHandler.HandleException(de);
				}
			}
			return count;
		}

		public static bool DoesAnyExist()
		{
			bool doesAnyExist = false;
			try 
			{
				doesAnyExist = HistoricalDatesDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			} 
			catch (DatabaseException de) 
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction) 
				{
					throw;
				}
				else 
				{
					DomainExceptionHandler.HandleException(de);
				}
			}
			return doesAnyExist;
		}


		public static void Delete(int id)
		{
			try 
			{
				// Wraps the single id in a one-element key array for DeleteKeys.
				HistoricalDatesDLO.Instance.DeleteKeys(new KeyInfoBase[1] { new KeyInfo<int>(id) }, ConnectionManager.Instance.GlobalOperation);
			} 
			catch (DatabaseException de) 
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction) 
				{
					throw;
				}
				else 
				{
					DomainExceptionHandler.HandleException(de);
				}
			}
		}

		public bool Load(int id)
		{
			// TryLoad reports a missing record as false. LoadExists instead calls base.Load and
			// calls PostPropertySet without checking any result.
			bool loaded =  TryLoad(new KeyInfo<int>(id));
			if (loaded)
			{
				PostPropertySet(String.Empty, null);
			}
			return loaded;
		}
       
		public void LoadExists(int id)
		{
			base.Load(new KeyInfo<int>(id));
			PostPropertySet(String.Empty, null);
		}

		public static bool DoesExist(int id)
		{
			bool doesExist = false;
			try 
			{
				doesExist = DoesEntityExist(new KeyInfo<int>(id), HistoricalDatesDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			} 
			catch (DatabaseException de) 
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction) 
				{
					throw;
				}
				else 
				{
					DomainExceptionHandler.HandleException(de);
				}
			}
			return doesExist;
		}

		public static void Delete(EntityFilter filter)
		{
			try 
			{
				HistoricalDatesDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			} 
			catch (DatabaseException de) 
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction) 
				{
					throw;
				}
				else 
				{
					DomainExceptionHandler.HandleException(de);
				}
			}
		}
		#endregion
		#region static events
		public static event SavedEventHandler HistoricalDatesSaved
		{
			add 
			{
				// Handlers are registered on the base class under typeof(HistoricalDates), not on
				// an instance, so they are static for the whole type.
				AddStaticSavedEventHandler(value, typeof(HistoricalDates));
			}
			remove 
			{
				RemoveStaticSavedEventHandler(value, typeof(HistoricalDates));
			}
		}

		public static event DeletedEventHandler HistoricalDatesDeleted
		{
			add 
			{
				AddStaticDeletedEventHandler(value, typeof(HistoricalDates));
			}
			remove 
			{
				RemoveStaticDeletedEventHandler(value, typeof(HistoricalDates));
			}
		}
		#endregion static events

		/// <summary>
		/// Finds the specified year.
		/// </summary>
		/// <param name="histSet">The year. Note that this is in full yyyy format</param>
		/// <returns>null if not found, and the fiscal settings if found</returns>
		public static HistoricalDates FindHistoricalDates(int histSet)
		{
			Sage.Simply.Domain.Entities.Collections.HistoricalDatesList list = new Sage.Simply.Domain.Entities.Collections.HistoricalDatesList();

			// Filters the table by HistSet and loads every matching row into the list.
			list.Load(new Sage.Simply.DataAccess.EntityFilters.HistoricalDatesByHistSetFilter(histSet));

			SimplyAssert.IsTrue(list.Count == 1, "Error in database.  " + list.Count + " entries found in tActHDat table with nHistSet = " + histSet);

			// The expression gives null for 0 rows and list[0] otherwise; with 2 matching rows,
			// the first one loaded is returned.
			return list.Count > 0 ? list[0] : null;
		}

	}
}
