using System;
using System.Collections.Generic;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.DALRONO.RALNONO.Framework.BusinessLogic
{
	/// <summary>
	/// A business object stored as one record: it holds its fields in a data holder (DHO) and
	/// loads, saves, deletes and locks that record through its data layer object (DLO). Saving
	/// validates first. When the record was changed by someone else since it was read, the
	/// entity's merge rule decides: None reports the conflict, any other rule merges the stored
	/// record into this one (a property changed on both sides is a conflict; an entity that
	/// tracks no changes keeps its own values) and saves again.
	/// </summary>
	public abstract class Entity : ValidatingComponent
	{
		#region Fields

		protected EntityDHO m_dho;
		private TableMergeRule m_mergeRule = TableMergeRule.Default;
		private bool m_requiresATransaction = true;

		[NonSerialized]
		private SavedEventHandler m_saved;
		[NonSerialized]
		private EventHandler m_markedAsDeleted;
		[NonSerialized]
		private DeletedEventHandler m_deleted;
		[NonSerialized]
		private LoadedEventHandler m_loaded;

		private static readonly Dictionary<Type, SavedEventHandler> s_staticSavedHandlers = new Dictionary<Type, SavedEventHandler>();
		private static readonly Dictionary<Type, DeletedEventHandler> s_staticDeletedHandlers = new Dictionary<Type, DeletedEventHandler>();
		private static Logger S_Log;

		#endregion

		#region Construction

		protected Entity()
			: base()
		{
		}

		protected Entity(ITracksChanges parent, string parentPropertyName)
			: base(parent, parentPropertyName)
		{
		}

		#endregion

		#region Abstract members

		/// <summary>The data layer object of the entity's table.</summary>
		protected abstract EntityDLO DLO { get; }

		/// <summary>A new, empty data holder.</summary>
		protected abstract EntityDHO CreateDHO();

		/// <summary>A new entity of the same kind loaded with the stored record of this one's key.</summary>
		protected abstract Entity NewBasedOnCurrent();

		#endregion

		#region Properties

		protected override Logger Log
		{
			[DebuggerStepThrough]
			get { return ClassLogger; }
		}

		protected static new Logger ClassLogger
		{
			get
			{
				if (S_Log == null)
					S_Log = new Logger(typeof(Entity));
				return S_Log;
			}
		}

		/// <summary>The DLO, for the framework's enumerators.</summary>
		internal EntityDLO EntityDLO
		{
			get { return DLO; }
		}

		/// <summary>The data holder; a new entity gets an empty one on first use.</summary>
		protected internal override EntityDHO DHO
		{
			get
			{
				if (m_dho == null)
				{
					SetDHO(CreateDHO());
				}
				return m_dho;
			}
			set { SetDHO(value); }
		}

		public KeyInfoBase KeyAsBaseType
		{
			get { return DHO.Key; }
		}

		public Revision Revision
		{
			get { return DHO.Revision; }
		}

		public TableMergeRule MergeRule
		{
			[DebuggerStepThrough]
			get { return m_mergeRule; }
			[DebuggerStepThrough]
			set { m_mergeRule = value; }
		}

		/// <summary>True when a save outside a running transaction must run in one of its own.</summary>
		public virtual bool RequiresATransaction
		{
			get { return m_requiresATransaction; }
			set { m_requiresATransaction = value; }
		}

		public bool IsAdded
		{
			get { return DHO.IsAdded; }
		}

		public bool IsDeleted
		{
			get { return DHO.IsDeleted; }
		}

		#endregion

		#region Events

		public event SavedEventHandler Saved
		{
			add { m_saved += value; }
			remove { m_saved -= value; }
		}

		public event EventHandler MarkedAsDeleted
		{
			add { m_markedAsDeleted += value; }
			remove { m_markedAsDeleted -= value; }
		}

		public event DeletedEventHandler Deleted
		{
			add { m_deleted += value; }
			remove { m_deleted -= value; }
		}

		public event LoadedEventHandler Loaded
		{
			add { m_loaded += value; }
			remove { m_loaded -= value; }
		}

		/// <summary>Calls <paramref name="handler"/> after any entity of <paramref name="entityType"/> (or a subtype) is saved.</summary>
		public static void AddStaticSavedEventHandler(SavedEventHandler handler, Type entityType)
		{
			lock (s_staticSavedHandlers)
			{
				SavedEventHandler current;
				s_staticSavedHandlers.TryGetValue(entityType, out current);
				s_staticSavedHandlers[entityType] = current + handler;
			}
		}

		public static void RemoveStaticSavedEventHandler(SavedEventHandler handler, Type entityType)
		{
			lock (s_staticSavedHandlers)
			{
				SavedEventHandler current;
				if (s_staticSavedHandlers.TryGetValue(entityType, out current))
					s_staticSavedHandlers[entityType] = current - handler;
			}
		}

		/// <summary>Calls <paramref name="handler"/> after any entity of <paramref name="entityType"/> (or a subtype) is deleted.</summary>
		public static void AddStaticDeletedEventHandler(DeletedEventHandler handler, Type entityType)
		{
			lock (s_staticDeletedHandlers)
			{
				DeletedEventHandler current;
				s_staticDeletedHandlers.TryGetValue(entityType, out current);
				s_staticDeletedHandlers[entityType] = current + handler;
			}
		}

		public static void RemoveStaticDeletedEventHandler(DeletedEventHandler handler, Type entityType)
		{
			lock (s_staticDeletedHandlers)
			{
				DeletedEventHandler current;
				if (s_staticDeletedHandlers.TryGetValue(entityType, out current))
					s_staticDeletedHandlers[entityType] = current - handler;
			}
		}

		protected virtual void OnSaved(bool wasAdded)
		{
			SavedEventArgs args = new SavedEventArgs(wasAdded, this, BatchSequence.None);
			if (m_saved != null)
				m_saved(this, args);
			List<SavedEventHandler> handlers = new List<SavedEventHandler>();
			lock (s_staticSavedHandlers)
			{
				foreach (KeyValuePair<Type, SavedEventHandler> item in s_staticSavedHandlers)
				{
					if (item.Value != null && item.Key.IsInstanceOfType(this))
						handlers.Add(item.Value);
				}
			}
			foreach (SavedEventHandler handler in handlers)
				handler(this, args);
		}

		protected virtual void OnDeleted(KeyInfoBase key)
		{
			DeletedEventArgs args = new DeletedEventArgs(key, GetType().Name, GetType().FullName, BatchSequence.None);
			if (m_deleted != null)
				m_deleted(this, args);
			List<DeletedEventHandler> handlers = new List<DeletedEventHandler>();
			lock (s_staticDeletedHandlers)
			{
				foreach (KeyValuePair<Type, DeletedEventHandler> item in s_staticDeletedHandlers)
				{
					if (item.Value != null && item.Key.IsInstanceOfType(this))
						handlers.Add(item.Value);
				}
			}
			foreach (DeletedEventHandler handler in handlers)
				handler(this, args);
		}

		protected virtual void OnLoaded()
		{
			if (m_loaded != null)
				m_loaded(this, new LoadedEventArgs(this));
		}

		#endregion

		#region Data holder

		/// <summary>Makes <paramref name="dho"/> the entity's data holder.</summary>
		protected void SetDHO(EntityDHO dho)
		{
			if (m_dho != null)
			{
				DetachFromDataSource();
			}
			m_dho = dho;
			if (dho != null)
			{
				AttachToDataSource(dho);
			}
		}

		/// <summary>Called when a data holder becomes the entity's.</summary>
		protected virtual void AttachToDataSource(EntityDHO dho)
		{
		}

		/// <summary>Called before the entity lets go of its data holder.</summary>
		protected virtual void DetachFromDataSource()
		{
		}

		/// <summary>A property changed: a stored record becomes modified.</summary>
		protected internal override void MarkAsDirty()
		{
			if (m_dho != null && m_dho.IsUnchanged)
			{
				m_dho.IsModified = true;
			}
		}

		public virtual void MarkAsModified()
		{
			if (!DHO.IsAdded && !DHO.IsDeleted)
			{
				DHO.IsModified = true;
			}
		}

		/// <summary>Copies what is not in the data holder (merge rule, tracked changes, children's extras).</summary>
		public virtual void CopyNonDHOFieldsTo(object targetObject)
		{
			Entity target = (Entity)targetObject;
			target.m_mergeRule = m_mergeRule;
			target.m_requiresATransaction = m_requiresATransaction;
			target.m_trackChanges = m_trackChanges;
			if (m_changeList != null)
			{
				target.m_changeList = new Dictionary<string, object>(m_changeList);
			}
			CopyNonDHOFieldsInChildrenTo(target);
		}

		protected virtual void CopyNonDHOFieldsInChildrenTo(object target)
		{
		}

		#endregion

		#region Operation

		protected virtual DbOperationContext GetDefaultOperation(bool openConnection)
		{
			return DbManager.Instance.GetOperationContext(openConnection);
		}

		protected virtual void DisposeDefaultOperation(DbOperationContext dbOperation)
		{
			dbOperation.Dispose();
		}

		/// <summary>
		/// Checks that the operation is allowed on the entity; the base allows everything and
		/// an entity under access control overrides it and throws when it is not.
		/// </summary>
		protected virtual void CheckSecurity(SecurityOperation operation)
		{
		}

		#endregion

		#region Load

		/// <summary>Loads the record with the key on the entity's default connection.</summary>
		protected internal virtual void Load(KeyInfoBase keyInfo)
		{
			DbOperationContext dbOperation = GetDefaultOperation(true);
			try
			{
				Load(keyInfo, dbOperation);
			}
			finally
			{
				DisposeDefaultOperation(dbOperation);
			}
		}

		protected internal void Load(KeyInfoBase keyInfo, DbOperationContext dbOperation)
		{
			LoadHelper(keyInfo, dbOperation);
		}

		public void Reload()
		{
			Load(KeyAsBaseType);
		}

		protected virtual void LoadHelper(KeyInfoBase keyInfo, DbOperationContext dbOperation)
		{
			PerformLoad(keyInfo, dbOperation);
		}

		/// <summary>
		/// Reads the record and makes it the entity's data; a key with no record raises DatabaseException.
		/// </summary>
		protected void PerformLoad(KeyInfoBase keyInfo, DbOperationContext dbOperation)
		{
			if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.Entity))
			{
				Log.DebugFormat(LogCategory.Entity, "Loading entity {0} with key {1}", GetType().Name, keyInfo);
			}
			CheckSecurity(SecurityOperation.Load);
			using (new AutoBlock(this))
			{
				EntityDHO dho = DLO.Load(keyInfo, dbOperation);
				if (dho == null)
				{
					throw new DatabaseException(string.Format("{0} with key {1} was not found", GetType().Name, keyInfo));
				}
				SetDHO(dho);
				ClearChangeList();
			}
			OnLoaded();
		}

		public virtual bool DoesEntityExist(KeyInfoBase keyInfo)
		{
			DbOperationContext dbOperation = GetDefaultOperation(true);
			try
			{
				return DoesEntityExist(keyInfo, DLO, dbOperation);
			}
			finally
			{
				DisposeDefaultOperation(dbOperation);
			}
		}

		public static bool DoesEntityExist(KeyInfoBase keyInfo, EntityDLO dlo, DbOperationContext dbOperation)
		{
			return dlo.DoesKeyExist(keyInfo, dbOperation);
		}

		#endregion

		#region Save

		public virtual void Save()
		{
			Save(MergeRule);
		}

		public virtual void Save(TableMergeRule mergeRule)
		{
			SaveHelper(mergeRule);
		}

		protected virtual void SaveHelper(TableMergeRule mergeRule)
		{
			PerformSave(mergeRule);
		}

		/// <summary>
		/// Validates and saves the entity (and whatever its SaveInternal saves with it). Inside a
		/// running transaction the transaction manager accepts or rejects the changes when it
		/// ends; otherwise they are accepted here once saved (and committed, when the entity
		/// needs a transaction of its own).
		/// </summary>
		protected void PerformSave(TableMergeRule mergeRule)
		{
			CheckSecurity(SecurityOperation.Save);
			if (!IsDeleted)
			{
				Validate();
			}

			bool wasAdded = IsAdded;
			bool wasDeleted = IsDeleted;
			KeyInfoBase key = KeyAsBaseType;

			if (TransactionManagerFactory.InTransaction)
			{
				DbOperationContext dbOperation = TransactionManagerFactory.TransactionManager.CurrentDBOperation(this);
				SaveWithMerge(mergeRule, dbOperation);
			}
			else
			{
				DbOperationContext dbOperation = GetDefaultOperation(true);
				bool ownTransaction = RequiresATransaction;
				try
				{
					if (ownTransaction)
						dbOperation.BeginTransaction();
					SaveWithMerge(mergeRule, dbOperation);
					if (ownTransaction)
						dbOperation.Commit();
				}
				catch
				{
					if (ownTransaction && dbOperation.IsInATransaction)
					{
						try
						{
							dbOperation.Rollback();
						}
						catch (Exception e)
						{
							if (Log.IsErrorEnabled && Logger.IsCategoryEnabled(LogCategory.Entity))
								Log.ErrorFormat(LogCategory.Entity, "Exception caught rolling back in Entity.Save: {0}", e);
						}
					}
					// The record's revision goes back to the one read, so the save can be tried again.
					if (m_dho != null && m_dho.Revision != null)
						m_dho.Revision.RejectChanges();
					throw;
				}
				finally
				{
					DisposeDefaultOperation(dbOperation);
				}
				AcceptChanges();
			}

			if (wasDeleted)
				OnDeleted(key);
			else
				OnSaved(wasAdded);
		}

		/// <summary>Saves, merging and saving again for as long as the stored record keeps changing.</summary>
		private void SaveWithMerge(TableMergeRule mergeRule, DbOperationContext dbOperation)
		{
			bool doItAgain;
			do
			{
				doItAgain = false;
				try
				{
					SaveInternal(mergeRule, dbOperation);
				}
				catch (MergeRequiredException)
				{
					doItAgain = true;
				}
			} while (doItAgain);
		}

		/// <summary>Saves with the entity's own merge rule (lists save their items this way).</summary>
		protected virtual void SaveInternal(DbOperationContext dbOperation)
		{
			SaveInternal(MergeRule, dbOperation);
		}

		internal void SaveForList(DbOperationContext dbOperation)
		{
			bool wasAdded = IsAdded;
			SaveInternal(dbOperation);
			// The list holding a new item stores it under the key it got on insert
			// (EntityList.OnListItemSaved), as for an item saved alone.
			if (wasAdded && m_saved != null)
				m_saved(this, new SavedEventArgs(true, this, BatchSequence.None));
		}

		/// <summary>
		/// Writes the record as its state says. When the stored record changed since it was read,
		/// a merge rule other than None merges it in and raises MergeRequiredException so the
		/// caller saves again; None raises ConcurrencyException.
		/// </summary>
		protected virtual void SaveInternal(TableMergeRule mergeRule, DbOperationContext dbOperation)
		{
			if (IsDeleted)
			{
				DeleteInternal(dbOperation);
				return;
			}
			EntityDHO dho = DHO;
			try
			{
				DLO.Save(ref dho, dbOperation);
			}
			catch (ConcurrencyException)
			{
				if (!CanMerge(mergeRule))
					throw;
				MergeWithStoredRecord(mergeRule);
				throw new MergeRequiredException();
			}
			if (!object.ReferenceEquals(dho, m_dho))
				SetDHO(dho);
		}

		private static bool CanMerge(TableMergeRule mergeRule)
		{
			switch (mergeRule)
			{
				case TableMergeRule.None:
				case TableMergeRule.NoMerge:
				case TableMergeRule.DoNotMerge:
				case TableMergeRule.DoNoMerge:
				case TableMergeRule.NeverMerge:
				case TableMergeRule.NoMergeWithWarning:
				case TableMergeRule.Fail:
				case TableMergeRule.Reject:
				case TableMergeRule.RejectOnConflict:
				case TableMergeRule.ThrowException:
				case TableMergeRule.Abort:
				case TableMergeRule.Disallowed:
					return false;
				default:
					return true;
			}
		}

		/// <summary>
		/// Reads the stored record, merges it into this entity (MergePropertyException on a
		/// property changed on both sides) and takes its revision, so the next save matches it.
		/// </summary>
		private void MergeWithStoredRecord(TableMergeRule mergeRule)
		{
			if (Log.IsInfoEnabled && Logger.IsCategoryEnabled(LogCategory.Entity))
			{
				Log.InfoFormat(LogCategory.Entity, "Merging {0} {1} with the stored record ({2})", GetType().Name, KeyAsBaseType, mergeRule);
			}
			// The stored revision is read before the stored fields, so a change made in between
			// fails the next save again instead of being overwritten.
			Entity fromDisk = NewBasedOnCurrent();
			if (fromDisk == null || fromDisk.m_dho == null || fromDisk.m_dho.IsAdded)
			{
				throw new ConcurrencyException();
			}
			// The revision moved forward by this save attempt goes back before it is replaced.
			if (m_dho.Revision != null)
				m_dho.Revision.RejectChanges();
			// A stored record still at the revision read means the update could never match it;
			// saving again would fail the same way for ever.
			if (m_dho.Revision != null && m_dho.Revision.Equals(fromDisk.m_dho.Revision))
			{
				throw new ConcurrencyException();
			}
			// Merge keeps this side's value only where its original was recorded and takes the
			// stored one elsewhere; an entity that tracks no changes records none, so its own
			// values stand and only the stored revision is taken.
			if (TrackChanges)
				Merge(fromDisk, false);
			m_dho.Revision = fromDisk.m_dho.Revision == null ? null : (Revision)fromDisk.m_dho.Revision.Clone();
			if (m_dho.IsUnchanged)
				m_dho.IsModified = true;
		}

		#endregion

		#region Delete

		public void Delete()
		{
			DeleteHelper();
		}

		protected virtual void DeleteHelper()
		{
			PerformDelete();
		}

		/// <summary>Deletes the stored record now (a new entity has none; it is only marked deleted).</summary>
		protected void PerformDelete()
		{
			CheckSecurity(SecurityOperation.Delete);
			KeyInfoBase key = KeyAsBaseType;
			if (!IsAdded)
			{
				if (TransactionManagerFactory.InTransaction)
				{
					DeleteInternal(TransactionManagerFactory.TransactionManager.CurrentDBOperation(this));
				}
				else
				{
					DbOperationContext dbOperation = GetDefaultOperation(true);
					bool ownTransaction = RequiresATransaction;
					try
					{
						if (ownTransaction)
							dbOperation.BeginTransaction();
						DeleteInternal(dbOperation);
						if (ownTransaction)
							dbOperation.Commit();
					}
					catch
					{
						if (ownTransaction && dbOperation.IsInATransaction)
							dbOperation.Rollback();
						throw;
					}
					finally
					{
						DisposeDefaultOperation(dbOperation);
					}
				}
			}
			DHO.IsDeleted = true;
			ClearChangeList();
			OnDeleted(key);
		}

		protected virtual void DeleteInternal(DbOperationContext dbOperation)
		{
			DLO.DeleteKeys(new KeyInfoBase[] { KeyAsBaseType }, dbOperation);
		}

		/// <summary>Marks the entity to be deleted by its next save (or by its list's save).</summary>
		public virtual void MarkAsDeleted()
		{
			DHO.IsDeleted = true;
			if (m_markedAsDeleted != null)
				m_markedAsDeleted(this, EventArgs.Empty);
		}

		#endregion

		#region Lock

		/// <summary>Locks the record's row until the running transaction ends.</summary>
		public bool Lock()
		{
			return RunInOperation(LockInternal);
		}

		/// <summary>Locks the record and saves it checked against the revision read, so it fails when it changed.</summary>
		public bool LockAndCheckConcurrency()
		{
			return RunInOperation(LockAndCheckConcurrencyInternal);
		}

		private bool RunInOperation(Func<DbOperationContext, bool> action)
		{
			if (TransactionManagerFactory.InTransaction)
			{
				return action(TransactionManagerFactory.TransactionManager.CurrentDBOperation(this));
			}
			DbOperationContext dbOperation = GetDefaultOperation(true);
			try
			{
				return action(dbOperation);
			}
			finally
			{
				DisposeDefaultOperation(dbOperation);
			}
		}

		/// <summary>
		/// A record known only by its key (a new entity with the key set) is read under the lock;
		/// false when there is no such record.
		/// </summary>
		protected virtual bool LockInternal(DbOperationContext dbOperation)
		{
			if (IsAdded)
			{
				if (!DoesEntityExist(KeyAsBaseType, DLO, dbOperation))
					return false;
				DLO.Lock(DHO, dbOperation);
				LoadHelper(KeyAsBaseType, dbOperation);
				return true;
			}
			DLO.Lock(DHO, dbOperation);
			return true;
		}

		protected virtual bool LockAndCheckConcurrencyInternal(DbOperationContext dbOperation)
		{
			if (!LockInternal(dbOperation))
				return false;
			MarkAsModified();
			SaveInternal(TableMergeRule.None, dbOperation);
			return true;
		}

		#endregion

		#region Accept, reject, reset

		/// <summary>The data holder's part of accepting: the revision moves on and the record is as stored.</summary>
		protected void PrepareToAcceptChanges()
		{
			if (m_dho == null || m_dho.IsDeleted)
				return;
			if (!m_dho.IsUnchanged)
			{
				if (m_dho.Revision != null)
					m_dho.Revision.Increment();
				m_dho.IsUnchanged = true;
			}
		}

		/// <summary>The saved state becomes the state read: no changes are left to save.</summary>
		public virtual void AcceptChanges()
		{
			PrepareToAcceptChanges();
			ClearChangeList();
		}

		/// <summary>
		/// Gives the changed properties back their values from before the changes and the record
		/// its revision as read.
		/// </summary>
		public virtual void RejectChanges()
		{
			if (m_dho == null)
				return;
			if (m_dho.Revision != null)
				m_dho.Revision.RejectChanges();
			if (m_changeList != null)
			{
				Dictionary<string, object> changes = new Dictionary<string, object>(m_changeList);
				using (new AutoBlock(this))
				{
					foreach (KeyValuePair<string, object> change in changes)
					{
						ITracksChanges child = change.Value as ITracksChanges;
						if (child != null)
							continue;
						PropertyBindingInfo binding = PropertyBindingInfoFor(this, change.Key);
						if (binding != null && binding.Setter != null)
						{
							binding.Setter.Invoke(this, new object[] { change.Value });
						}
					}
				}
				// Child lists keep their change lists: the entity's override rolls them back
				// after this call.
				foreach (object value in changes.Values)
				{
					if (value is ITracksChanges && !(value is Collections.EntityList))
						((ITracksChanges)value).ClearChangeList();
				}
				m_changeList = null;
			}
			if (m_dho.IsModified || m_dho.IsDeleted)
				m_dho.IsUnchanged = true;
		}

		/// <summary>Makes the entity a new record again (the subclass clears its key after this).</summary>
		public void ResetAsAdded()
		{
			ResetAsAddedInternal();
		}

		protected virtual void ResetAsAddedInternal()
		{
			DHO.IsAdded = true;
			DHO.Revision = DHO.CreateNewRevision();
			ClearChangeList();
		}

		#endregion

		#region Merge support

		/// <summary>The entity's type name, as merge and error messages name it.</summary>
		protected string EntityTypeName
		{
			get { return GetType().Name; }
		}

		/// <summary>
		/// The form of GetOriginalFieldValue that takes the variable by reference; without a
		/// recorded original the variable is set to null.
		/// </summary>
		protected bool GetOriginalFieldValue(string propertyName, ref object originalValue)
		{
			return GetOriginalFieldValue(propertyName, out originalValue);
		}

		/// <summary>Whether the property was changed since load; its value at load time if so.</summary>
		protected bool CheckPropertyChanged(string propertyName, out object originalValue)
		{
			return GetOriginalFieldValue(propertyName, out originalValue);
		}

		/// <summary>Whether a value from load time is recorded for the property (it was changed since).</summary>
		protected bool HasPropertyAtLoadTime(string propertyName)
		{
			return HasPropertyChanged(propertyName);
		}

		/// <summary>
		/// The property's value at load time: the recorded original when it was changed since,
		/// else its current value.
		/// </summary>
		protected T GetPropertyAtLoadTime<T>(string propertyName)
		{
			object value;
			if (!GetOriginalFieldValue(propertyName, out value))
			{
				value = GetPropertyValueByName(propertyName);
			}
			return value == null ? default(T) : (T)value;
		}

		/// <summary>The name of the property the expression reads, e.g. o => o.Name gives "Name".</summary>
		protected string GetCalledProperty<T>(System.Linq.Expressions.Expression<Func<T, object>> property)
		{
			System.Linq.Expressions.Expression body = property.Body;
			System.Linq.Expressions.UnaryExpression convert = body as System.Linq.Expressions.UnaryExpression;
			if (convert != null)
			{
				body = convert.Operand;
			}
			return ((System.Linq.Expressions.MemberExpression)body).Member.Name;
		}

		/// <summary>object.Equals, with a database null (DBNull) taken as null.</summary>
		protected bool EqualsWithDBNullCheck(object first, object second)
		{
			if (first is DBNull)
				first = null;
			if (second is DBNull)
				second = null;
			return object.Equals(first, second);
		}

		/// <summary>Raises the conflict of a property changed both here and on disk.</summary>
		protected void ThrowMergeException(string entityName, string propertyName, object myValue, object diskValue)
		{
			throw new MergePropertyException(entityName, propertyName, myValue, diskValue);
		}

		/// <summary>A change notice for the whole entity (no single property).</summary>
		protected void PostPropertySet()
		{
			PostPropertySet(string.Empty);
		}

		protected void PostPropertySet(string propertyName)
		{
			PostPropertySet(propertyName, null);
		}

		#endregion

		#region AutoBlock

		/// <summary>
		/// Holds back the entity's change events for the life of the block.
		/// </summary>
		public sealed class AutoBlock : IDisposable
		{
			private readonly Entity m_entity;
			private readonly bool m_wasBlocking;

			public AutoBlock(Entity entity)
			{
				m_entity = entity;
				m_wasBlocking = entity.BlockChangeEvents;
				entity.BlockChangeEvents = true;
			}

			public void Dispose()
			{
				m_entity.BlockChangeEvents = m_wasBlocking;
			}
		}

		#endregion
	}
}
