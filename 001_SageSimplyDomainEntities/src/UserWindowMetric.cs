/*
 * Entity holding an integer ID and UserId, a window name, short Top, Left, Width and Height values
 * and a Maximized flag, all stored in a UserWindowMetricDHO, with UserWindowMetricDLO.Instance
 * doing the data-store work. Each property reads and writes the DHO directly. Its setter returns
 * early on an equal value and otherwise wraps the write in PrePropertySet and PostPropertySet.
 * Merge reconciles every field against a copy read from disk, then calls PerformSpecialMerging.
 * The static helpers run the DLO on ConnectionManager's global operation and hand
 * DatabaseException to DomainExceptionHandler, except inside a transaction, where they rethrow.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataAccess;
using Simply.Domain.Utility;

namespace Sage.Simply.Domain.Entities
{
	public class UserWindowMetric : SimplyEntity
	{
		/// <summary>
		/// Same limit as the ValidateStringLength attribute on WndName, which repeats the literal
		/// 255 instead of using this constant, so change both together.
		/// </summary>
		public const int LENGTH_WND_NAME = 255;

		/// <summary>
		/// Every constructor sets MergeRule to TableMergeRule.Default, so a new constructor must do
		/// the same.
		/// </summary>
		public UserWindowMetric() { this.MergeRule = TableMergeRule.Default; }

		public UserWindowMetric(ITracksChanges parent, string parentPropertyName) : base(parent, parentPropertyName) { this.MergeRule = TableMergeRule.Default; }

		public UserWindowMetric(ITracksChanges parent, string parentPropertyName, UserWindowMetricDHO dho) : base(parent, parentPropertyName)
		{
			this.SetDHO(dho);
			this.MergeRule = TableMergeRule.Default;
		}

		public UserWindowMetric(int id)
		{
			// Writes the DHO directly instead of going through the ID setter, so no PrePropertySet
			// or PostPropertySet is raised for this initial value.
			this.MyDHO.ID = id;
			this.MergeRule = TableMergeRule.Default;
		}

		/// <summary>
		/// The cast throws if the base holds a DHO of another type.
		/// </summary>
		protected UserWindowMetricDHO MyDHO { [System.Diagnostics.DebuggerStepThrough] get { return (UserWindowMetricDHO) this.DHO; } }

		public new KeyInfo<int> Key { [System.Diagnostics.DebuggerStepThrough] get { return (KeyInfo<int>) this.MyDHO.Key; } }

		protected override EntityDLO DLO { get { return UserWindowMetricDLO.Instance; } }

		public virtual short Height
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return this.MyDHO.Height; }
			set
			{
				// The early return means setting a property to its current value records no change
				// and raises no notifications.
				if (this.Height == value) return;
				this.PrePropertySet("Height", this.Height, value);
				// PostPropertySet sits in finally, so it runs even when the DHO assignment throws.
				try { this.MyDHO.Height = value; }
				finally { this.PostPropertySet("Height", value); }
			}
		}

		public virtual int ID
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return this.MyDHO.ID; }
			set
			{
				if (this.ID == value) return;
				this.PrePropertySet("ID", this.ID, value);
				try { this.MyDHO.ID = value; }
				finally { this.PostPropertySet("ID", value); }
			}
		}

		public virtual short Left
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return this.MyDHO.Left; }
			set
			{
				if (this.Left == value) return;
				this.PrePropertySet("Left", this.Left, value);
				try { this.MyDHO.Left = value; }
				finally { this.PostPropertySet("Left", value); }
			}
		}

		public virtual bool Maximized
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return this.MyDHO.Maximized; }
			set
			{
				if (this.Maximized == value) return;
				this.PrePropertySet("Maximized", this.Maximized, value);
				try { this.MyDHO.Maximized = value; }
				finally { this.PostPropertySet("Maximized", value); }
			}
		}

		public virtual short Top
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return this.MyDHO.Top; }
			set
			{
				if (this.Top == value) return;
				this.PrePropertySet("Top", this.Top, value);
				try { this.MyDHO.Top = value; }
				finally { this.PostPropertySet("Top", value); }
			}
		}

		public virtual int UserId
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return this.MyDHO.UserId; }
			set
			{
				if (this.UserId == value) return;
				this.PrePropertySet("UserId", this.UserId, value);
				try { this.MyDHO.UserId = value; }
				finally { this.PostPropertySet("UserId", value); }
			}
		}

		public virtual short Width
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return this.MyDHO.Width; }
			set
			{
				if (this.Width == value) return;
				this.PrePropertySet("Width", this.Width, value);
				try { this.MyDHO.Width = value; }
				finally { this.PostPropertySet("Width", value); }
			}
		}

		[ValidateStringLength(MaxLength=255)]
		public virtual string WndName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return this.MyDHO.WndName; }
			set
			{
				// String equality here compares contents, and two nulls count as equal, so
				// assigning null over null is a no-op.
				if (this.WndName == value) return;
				this.PrePropertySet("WndName", this.WndName, value);
				try { this.MyDHO.WndName = value; }
				finally { this.PostPropertySet("WndName", value); }
			}
		}

		/// <summary>
		/// This and the next two overrides always use the global operation, not a per-entity
		/// connection.
		/// </summary>
		public override int LockNextPID() { return UserWindowMetricDLO.Instance.LockNextPID(ConnectionManager.Instance.GlobalOperation); }

		public override int GetNextPID() { return UserWindowMetricDLO.Instance.GetNextPID(ConnectionManager.Instance.GlobalOperation); }

		public override bool IsStatusChanged() { return UserWindowMetricDLO.Instance.IsStatusChanged(ConnectionManager.Instance.GlobalOperation); }

		public override SimplyEntity CreateInstance() { return new UserWindowMetric(); }

		protected override EntityDHO CreateDHO() { return new UserWindowMetricDHO(); }

		public override bool Load()
		{
			// Loads by whatever ID the DHO currently holds, so ID must be set first.
			bool loaded = Load(this.MyDHO.ID);
			// The empty-name PostPropertySet is raised only when a row was found; a failed load
			// returns false with no notification.
			if (loaded) this.PostPropertySet("", null);
			return loaded;
		}

		public bool LoadWithChildren(int id) { return base.LoadWithChildren(new KeyInfo<int>(id)); }

		public override void RejectChanges() { base.RejectChanges(); }

		protected override void ResetAsAddedInternal()
		{
			base.ResetAsAddedInternal();
			// After the base reset the ID is zeroed directly, without change notifications.
			this.MyDHO.ID = 0;
		}

		public override void Merge(object fromDisk, bool throwIfMergeRequired)
		{
			UserWindowMetric otherEntity = fromDisk as UserWindowMetric;
			// Anything other than a UserWindowMetric, including null, fails with property name
			// "none".
			if (otherEntity == null) throw new MergePropertyException("UserWindowMetric", "none", this, null);

			object original = null;
			// Three-way merge per field: original is the recorded pre-edit value, or the current
			// value if none was recorded. Example: original Height 100, current 120, disk 150
			// gives 100≠150 and 120≠150, so it throws. With current 120 and disk 120 there is no
			// conflict. With no original and disk 150, Height becomes 150 through the setter. If
			// original equals disk, the local value stays. Conflicts throw regardless of
			// throwIfMergeRequired, which is only passed to PerformSpecialMerging.
			bool hasOriginal = this.GetOriginalFieldValue("Height", ref original);
			if (!hasOriginal) original = this.Height;
			if (!object.Equals(original, otherEntity.Height))
			{
				// A throw here stops the merge, so fields checked earlier may already hold disk
				// values.
				if (hasOriginal && !object.Equals(this.Height, otherEntity.Height)) throw new MergePropertyException("UserWindowMetric", "Height", this.Height, otherEntity.Height);
				else this.Height = otherEntity.Height;
			}

			hasOriginal = this.GetOriginalFieldValue("ID", ref original);
			if (!hasOriginal) original = this.ID;
			if (!object.Equals(original, otherEntity.ID))
			{
				if (hasOriginal && !object.Equals(this.ID, otherEntity.ID)) throw new MergePropertyException("UserWindowMetric", "ID", this.ID, otherEntity.ID);
				else this.ID = otherEntity.ID;
			}

			hasOriginal = this.GetOriginalFieldValue("Left", ref original);
			if (!hasOriginal) original = this.Left;
			if (!object.Equals(original, otherEntity.Left))
			{
				if (hasOriginal && !object.Equals(this.Left, otherEntity.Left)) throw new MergePropertyException("UserWindowMetric", "Left", this.Left, otherEntity.Left);
				else this.Left = otherEntity.Left;
			}

			hasOriginal = this.GetOriginalFieldValue("Maximized", ref original);
			if (!hasOriginal) original = this.Maximized;
			if (!object.Equals(original, otherEntity.Maximized))
			{
				if (hasOriginal && !object.Equals(this.Maximized, otherEntity.Maximized)) throw new MergePropertyException("UserWindowMetric", "Maximized", this.Maximized, otherEntity.Maximized);
				else this.Maximized = otherEntity.Maximized;
			}

			hasOriginal = this.GetOriginalFieldValue("Top", ref original);
			if (!hasOriginal) original = this.Top;
			if (!object.Equals(original, otherEntity.Top))
			{
				if (hasOriginal && !object.Equals(this.Top, otherEntity.Top)) throw new MergePropertyException("UserWindowMetric", "Top", this.Top, otherEntity.Top);
				else this.Top = otherEntity.Top;
			}

			hasOriginal = this.GetOriginalFieldValue("UserId", ref original);
			if (!hasOriginal) original = this.UserId;
			if (!object.Equals(original, otherEntity.UserId))
			{
				if (hasOriginal && !object.Equals(this.UserId, otherEntity.UserId)) throw new MergePropertyException("UserWindowMetric", "UserId", this.UserId, otherEntity.UserId);
				else this.UserId = otherEntity.UserId;
			}

			hasOriginal = this.GetOriginalFieldValue("Width", ref original);
			if (!hasOriginal) original = this.Width;
			if (!object.Equals(original, otherEntity.Width))
			{
				if (hasOriginal && !object.Equals(this.Width, otherEntity.Width)) throw new MergePropertyException("UserWindowMetric", "Width", this.Width, otherEntity.Width);
				else this.Width = otherEntity.Width;
			}

			hasOriginal = this.GetOriginalFieldValue("WndName", ref original);
			if (!hasOriginal) original = this.WndName;
			if (!object.Equals(original, otherEntity.WndName))
			{
				if (hasOriginal && !object.Equals(this.WndName, otherEntity.WndName)) throw new MergePropertyException("UserWindowMetric", "WndName", this.WndName, otherEntity.WndName);
				else this.WndName = otherEntity.WndName;
			}

			// Runs only after every field has merged without a conflict.
			this.PerformSpecialMerging(fromDisk, throwIfMergeRequired);
		}

		protected override Entity NewBasedOnCurrent()
		{
			UserWindowMetric newEntity = new UserWindowMetric();
			// Loads the stored row for this entity's key into a fresh instance. LoadByKey calls
			// base.Load directly, not TryLoad, and raises no PostPropertySet.
			newEntity.LoadByKey(this.DHO.Key);
			return newEntity;
		}

		private void LoadByKey(KeyInfoBase keyInfo)
		{
			base.Load(keyInfo);
		}
		
		/// <summary>
		/// Deletes all records in the data store.
		/// </summary>
		/// <returns>The number of records deleted.</returns>
		public static int DeleteAll()
		{
			int numDeleted = 0;
			try
			{
				// Returns 0 if the DLO call throws and the exception is handled below.
				numDeleted = UserWindowMetricDLO.Instance.DeleteAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dex)
			{
				// Inside a transaction the exception is rethrown so the transaction's owner sees
				// it. Outside one it is handed to DomainExceptionHandler and the method falls
				// through, returning its default.
				if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
				DomainExceptionHandler.HandleException(dex);
			}
			return numDeleted;
		}
		
		/// <summary>
		/// Gets the total number of records in the data store.
		/// </summary>
		/// <returns>The total number of records.</returns>
		public static long CountAll()
		{
			long count = 0;
			try
			{
				// On a handled DatabaseException the count stays 0, so a failed query looks like
				// an empty store.
				count = UserWindowMetricDLO.Instance.CountAll(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
				DomainExceptionHandler.HandleException(dex);
			}
			return count;
		}
		
		/// <summary>
		/// Indicates whether at least one record exists in the data store.
		/// </summary>
		/// <returns>True if at least one record exists.</returns>
		public static bool DoesAnyExist()
		{
			bool doesAnyExist = false;
			try
			{
				// On a handled failure this stays false, the same as an empty store.
				doesAnyExist = UserWindowMetricDLO.Instance.DoesAnyExist(ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
				DomainExceptionHandler.HandleException(dex);
			}
			return doesAnyExist;
		}

		/// <summary>
		/// Deletes an entity from the data store, identified by the specified key values.
		/// </summary>
		public static void Delete(int id)
		{
			try
			{
				// Passes the single id as a one-element key array. Outside a transaction a failure
				// is handled and the caller gets no signal.
				UserWindowMetricDLO.Instance.DeleteKeys(new KeyInfoBase[]{new KeyInfo<int>(id)}, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
				DomainExceptionHandler.HandleException(dex);
			}
		}

		/// <summary>
		/// Populates this instance with data from the data store, identified by the specified key values.
		/// </summary>
		public bool Load(int id)
		{
			// TryLoad reports a missing row as false rather than throwing.
			bool loaded = this.TryLoad(new KeyInfo<int>(id));
			if (loaded) this.PostPropertySet("", null);
			return loaded;
		}
		
		public void LoadExists(int id)
		{ // throws an exception if the record doesn't exist
			// Unlike Load(int), this uses base.Load, and PostPropertySet is raised unconditionally
			// once it returns.
			base.Load(new KeyInfo<int>(id));
			this.PostPropertySet("", null);
		}

		/// <summary>
		/// Indicates whether an entity exists in the data store, identified by the specified key values.
		/// </summary>
		public static bool DoesExist(int id)
		{
			bool doesEntityExist = false;
			try
			{
				// On a handled DatabaseException this returns false, so a failed check cannot be
				// told apart from a missing row.
				doesEntityExist = global::Sage.DALRONO.RALNONO.Framework.BusinessLogic.Entity.DoesEntityExist(new KeyInfo<int>(id), UserWindowMetricDLO.Instance, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
				DomainExceptionHandler.HandleException(dex);
			}
			return doesEntityExist;
		}

		/// <summary>
		/// Deletes all rows from the data store that meet the criteria identified by the filter.
		/// </summary>
		public static void Delete(EntityFilter filter)
		{
			try
			{
				// Deletes every row the filter matches through the DLO, with the same
				// transaction-dependent rethrow-or-handle rule as the other helpers.
				UserWindowMetricDLO.Instance.Delete(filter, ConnectionManager.Instance.GlobalOperation);
			}
			catch (DatabaseException dex)
			{
				if (SimplySystem.Instance.TransactionManager.InTransaction) throw;
				DomainExceptionHandler.HandleException(dex);
			}
		}
		
		/// <summary>
		/// Occurs when one of these entities is saved.
		/// </summary>
		public static event SavedEventHandler UserWindowMetricSaved
		{
			// Handlers are registered on the base Entity keyed by typeof(UserWindowMetric), so
			// they are shared across all instances; remove must pass the same delegate.
			add { Entity.AddStaticSavedEventHandler(value, typeof(UserWindowMetric)); }
			remove { Entity.RemoveStaticSavedEventHandler(value, typeof(UserWindowMetric)); }
		}
		
		/// <summary>
		/// Occurs when one of these entities is deleted.
		/// </summary>
		public static event DeletedEventHandler UserWindowMetricDeleted
		{
			// Registered the same way as the saved event, in a separate deleted-handler store
			// keyed by this type.
			add { Entity.AddStaticDeletedEventHandler(value, typeof(UserWindowMetric)); }
			remove { Entity.RemoveStaticDeletedEventHandler(value, typeof(UserWindowMetric)); }
		}
	}
}
