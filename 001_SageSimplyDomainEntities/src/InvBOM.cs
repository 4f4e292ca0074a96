/*
 * Wraps an InvBOMDHO data holder keyed by the pair InventId and LineNum, and exposes its four
 * fields through setters that report every real change to the base class's PrePropertySet and
 * PostPropertySet tracking. Instance loads build a KeyInfo<InvBOMKey> from that pair, and
 * NewBasedOnCurrent loads a second instance by the same key for delta comparison. Merge then
 * reconciles each field with such a disk copy. Static helpers call the InvBOMDLO singleton with
 * ConnectionManager.Instance.GlobalOperation, all with the same DatabaseException handling.
 */
using System;
using Sage.Simply.DataAccess;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess.EntityFilters;

namespace Sage.Simply.Domain.Entities
{
	#region entity class
	public class InvBOM : SimplyEntity
	{
		#region constructors, contained objects impl
		#region constructors
		public InvBOM() : base()
		{
			base.MergeRule = TableMergeRule.Incremental;
		}

		public InvBOM(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName)
		{
			base.MergeRule = TableMergeRule.Incremental;
		}

		public InvBOM(ITracksChanges parent, string parentPropertyName, InvBOMDHO dho) : base(parent, parentPropertyName)
		{
			SetDHO(dho);
			base.MergeRule = TableMergeRule.Incremental;
		}

		/// <summary>
		/// Writes the key straight into the data holder rather than through the property setters,
		/// so no property change is recorded for InventId or LineNum.
		/// </summary>
		public InvBOM(int inventId, short lineNum)
		{
			MyDHO.InventId = inventId;
			MyDHO.LineNum = lineNum;
			base.MergeRule = TableMergeRule.Incremental;
		}
		#endregion constructors

		#region contained objects
		#region exposed data holder
		/// <summary>
		/// The cast throws if the base holds a data holder of another type, so each path that
		/// supplies one passes an InvBOMDHO.
		/// </summary>
		protected InvBOMDHO MyDHO
		{
			get { return (InvBOMDHO) DHO; }
		}
		#endregion exposed data holder
		#endregion contained objects

		#region key access
		public KeyInfo<InvBOMKey> Key
		{
			get { return (KeyInfo<InvBOMKey>) MyDHO.Key; }
		}
		#endregion key access

		#region DLO access
		protected override EntityDLO DLO
		{
			get { return InvBOMDLO.Instance; }
		}
		#endregion DLO access
		#endregion constructors, contained objects impl

		#region public properties
		public virtual int InventId
		{
			get { return (MyDHO.InventId); }
			set
			{
				// An equal value returns without any notification. PostPropertySet sits in a
				// finally block, so it runs even if the data holder assignment throws.
				if (InventId != value)
				{
					PrePropertySet("InventId", InventId, value);
					try
					{ MyDHO.InventId = value; }
					finally
					{ PostPropertySet("InventId", value); }
				}
			}
		}
		public virtual short LineNum
		{
			get { return (MyDHO.LineNum); }
			set
			{
				if (LineNum != value)
				{
					PrePropertySet("LineNum", LineNum, value);
					try
					{ MyDHO.LineNum = value; }
					finally
					{ PostPropertySet("LineNum", value); }
				}
			}
		}
		public virtual int BldInvId
		{
			get { return (MyDHO.BldInvId); }
			set
			{
				if (BldInvId != value)
				{
					PrePropertySet("BldInvId", BldInvId, value);
					try
					{ MyDHO.BldInvId = value; }
					finally
					{ PostPropertySet("BldInvId", value); }
				}
			}
		}
		public virtual double Quantity
		{
			get { return (MyDHO.Quantity); }
			set
			{
				// Exact double comparison: 0.1 + 0.2 differs from 0.3 here and triggers a change.
				// A NaN never equals itself, so assigning NaN always notifies.
				if (Quantity != value)
				{
					PrePropertySet("Quantity", Quantity, value);
					try
					{ MyDHO.Quantity = value; }
					finally
					{ PostPropertySet("Quantity", value); }
				}
			}
		}
		#endregion public properties

		#region PID interface
		public override int LockNextPID()
		{
			return InvBOMDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation);
		}
		public override int GetNextPID()
		{
			return InvBOMDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation);
		}
		#endregion PID interface

		#region generic interface
		public override bool IsStatusChanged()
		{
			return (InvBOMDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation));
		}
		public override SimplyEntity CreateInstance()
		{
			return new InvBOM();
		}
		protected override EntityDHO CreateDHO()
		{
			return new InvBOMDHO();
		}
		/// <summary>
		/// Reloads using the key values already in the data holder. Load(int, short) already raises
		/// the empty-name post-set on success, so a successful call here raises it a second time.
		/// </summary>
		public override bool Load()
		{
			bool found = Load(MyDHO.InventId, MyDHO.LineNum);
			if (found)
				PostPropertySet("", null);
			return found;
		}

		public bool LoadWithChildren(int inventId, short lineNum)
		{
			return LoadWithChildren(new KeyInfo<InvBOMKey>(new InvBOMKey(inventId, lineNum)));
		}
		#endregion generic interface

		#region implementation support
		#region transaction support
		
		public override void RejectChanges()
		{			
			base.RejectChanges();
		}
		#endregion transaction support
		#region duplicating stuff
		/// <summary>
		/// Zeroes both key fields after the base reset, so an entity reset as added no longer
		/// carries the source record's InventId and LineNum.
		/// </summary>
		protected override void ResetAsAddedInternal()
		{
            base.ResetAsAddedInternal();
			MyDHO.InventId = 0;
			MyDHO.LineNum = 0;
		}
		#endregion duplicating stuff
		#region merge support
		/// <summary>
		/// Only an InvBOM can be merged; any other object, including null, throws with "none" as
		/// the property name.
		/// </summary>
		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			InvBOM fromDiskTyped = fromDisk as InvBOM;
			if (fromDiskTyped == null)
				throw new MergePropertyException("InvBOM", "none", this, null);

			object diskValue;
			// When the base reports an original value, that value is the baseline; otherwise the
			// current value is. Example with Quantity: original 5, local 7, disk 9 throws; local 9
			// takes 9 without error; untouched 5 with disk 9 simply takes 9.
			bool sawUpdate = base.GetOriginalFieldValue("InventId", out diskValue);
			if (!sawUpdate)
				diskValue = InventId;
			if (!Object.Equals(diskValue, fromDiskTyped.InventId))
			{	// there is a difference between this and disk InvBOM
				// A conflict needs all three to differ: a local edit that neither matches the
				// original nor already equals the disk value.
				if (sawUpdate && !Object.Equals(InventId, diskValue) && !Object.Equals(InventId, fromDiskTyped.InventId)) // this has a different update('optimistic concurrency')
					throw new MergePropertyException("InvBOM", "InventId", InventId, fromDiskTyped.InventId);
				// Assigning through the property setter records the merged value as a tracked
				// change.
				InventId = fromDiskTyped.InventId;
			}
			// Fields are merged in the order InventId, LineNum, BldInvId, Quantity, so an
			// exception on a later field leaves the earlier fields already assigned.
			sawUpdate = base.GetOriginalFieldValue("LineNum", out diskValue);
			if (!sawUpdate)
				diskValue = LineNum;
			if (!Object.Equals(diskValue, fromDiskTyped.LineNum))
			{	// there is a difference between this and disk InvBOM
				if (sawUpdate && !Object.Equals(LineNum, diskValue) && !Object.Equals(LineNum, fromDiskTyped.LineNum)) // this has a different update('optimistic concurrency')
					throw new MergePropertyException("InvBOM", "LineNum", LineNum, fromDiskTyped.LineNum);
				LineNum = fromDiskTyped.LineNum;
			}
			sawUpdate = base.GetOriginalFieldValue("BldInvId", out diskValue);
			if (!sawUpdate)
				diskValue = BldInvId;
			if (!Object.Equals(diskValue, fromDiskTyped.BldInvId))
			{	// there is a difference between this and disk InvBOM
				if (sawUpdate && !Object.Equals(BldInvId, diskValue) && !Object.Equals(BldInvId, fromDiskTyped.BldInvId)) // this has a different update('optimistic concurrency')
					throw new MergePropertyException("InvBOM", "BldInvId", BldInvId, fromDiskTyped.BldInvId);
				BldInvId = fromDiskTyped.BldInvId;
			}
			sawUpdate = base.GetOriginalFieldValue("Quantity", out diskValue);
			if (!sawUpdate)
				diskValue = Quantity;
			if (!Object.Equals(diskValue, fromDiskTyped.Quantity))
			{	// there is a difference between this and disk InvBOM
				if (sawUpdate && !Object.Equals(Quantity, diskValue) && !Object.Equals(Quantity, fromDiskTyped.Quantity)) // this has a different update('optimistic concurrency')
					throw new MergePropertyException("InvBOM", "Quantity", Quantity, fromDiskTyped.Quantity);
				Quantity = fromDiskTyped.Quantity;
			}
			// let implementation apply special merge logic
			PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}
		#endregion merge support
		#region delta comparison
		/// <summary>
		/// Builds a fresh instance loaded by this entity's current key, for comparison against the
		/// in-memory values.
		/// </summary>
		protected override Entity NewBasedOnCurrent()
		{
			InvBOM diskInvBOM = new InvBOM();
			diskInvBOM.LoadByKey(MyDHO.Key);
			return diskInvBOM;
		}
		#endregion delta comparison

		#region load support
		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}
		#endregion load support
		#endregion implementation support

		#region deprecated legacy compatibility

		/// <summary>
		/// Inside a transaction the DatabaseException propagates to the transaction's owner.
		/// Outside one, DomainExceptionHandler receives it and, if it returns, the method returns
		/// 0.
		/// </summary>
		public static int DeleteAll()
		{
			int deleted = 0;
			try
			{
				deleted = InvBOMDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dbe)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(dbe);
			}
			return (deleted);
		}

		/// <summary>
		/// Same handling as DeleteAll; 0 is returned when a handled exception occurs.
		/// </summary>
		public static long CountAll()
		{
			long count = 0;
			try
			{
				count = InvBOMDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dbe)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(dbe);
			}
			return (count);
		}

		/// <summary>
		/// Same handling; false is returned when a handled exception occurs.
		/// </summary>
		public static bool DoesAnyExist()
		{
			bool exists = false;
			try
			{
				exists = InvBOMDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dbe)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(dbe);
			}
			return (exists);
		}

		/// <summary>
		/// Wraps the single composite key in a one-element array for the DLO's batch delete.
		/// </summary>
		public static void Delete(int inventId, short lineNum)
		{
			try
			{
				InvBOMDLO.Instance.DeleteKeys(new KeyInfoBase[] { new KeyInfo<InvBOMKey>(new InvBOMKey(inventId, lineNum)) },
					ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dbe)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(dbe);
			}
		}

		/// <summary>
		/// TryLoad reports a missing row as false, and the empty-name post-set is raised only when
		/// a row was loaded.
		/// </summary>
		public bool Load(int inventId, short lineNum)
		{
			bool loaded = TryLoad(new KeyInfo<InvBOMKey>(new InvBOMKey(inventId, lineNum)));
			if (loaded)
				PostPropertySet("", null);
			return loaded;
		}

		/// <summary>
		/// Loads through base.Load instead of TryLoad, and raises the empty-name post-set without
		/// checking any result.
		/// </summary>
		public void LoadExists(int inventId, short lineNum)
		{
			base.Load(new KeyInfo<InvBOMKey>(new InvBOMKey(inventId, lineNum)));
			PostPropertySet("", null);
		}

		/// <summary>
		/// Checks the key against the DLO without loading an entity; a handled DatabaseException
		/// outside a transaction yields false.
		/// </summary>
		public static bool DoesExist(int inventId, short lineNum)
		{
			bool exists = false;
			try
			{
				exists = DoesEntityExist(new KeyInfo<InvBOMKey>(new InvBOMKey(inventId, lineNum)),
					InvBOMDLO.Instance,
					ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dbe)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(dbe);
			}
			return exists;
		}

		/// <summary>
		/// Deletes every row the filter selects, in a single DLO call on the global operation.
		/// </summary>
		public static void Delete(EntityFilter filter)
		{
			try
			{
				InvBOMDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dbe)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction)
					throw;
				DomainExceptionHandler.HandleException(dbe);
			}
		}
		#region deprecated static entity events
		/// <summary>
		/// Handlers are stored in Entity's static registry under typeof(InvBOM), so subscribing
		/// needs no instance and the same delegate must be passed to unsubscribe.
		/// </summary>
		public static event SavedEventHandler InvBOMSaved
		{
			add { Entity.AddStaticSavedEventHandler(value, typeof(InvBOM)); }
			remove { Entity.RemoveStaticSavedEventHandler(value, typeof(InvBOM)); }
		}

		public static event DeletedEventHandler InvBOMDeleted
		{
			add { Entity.AddStaticDeletedEventHandler(value, typeof(InvBOM)); }
			remove { Entity.RemoveStaticDeletedEventHandler(value, typeof(InvBOM)); }
		}
		#endregion deprecated static entity events
		#endregion deprecated legacy compatibility
	}
	#endregion entity class
}
