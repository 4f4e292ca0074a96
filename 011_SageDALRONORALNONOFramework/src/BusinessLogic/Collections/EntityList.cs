/*
 * Holds Entity objects in a keyed list whose data source is an EntityDHOList of data holders. Raw
 * DHOs become entities through TransformDHO, and entities go back to their DHO when user data is
 * stored. The add, remove, write and clear hooks keep the DHO list, each entity's event
 * subscriptions and the parent's change notices in step. Deleted entities move into DeletedItems,
 * which Save and SaveForParent pass to the DLO's DeleteKeys before saving added and modified
 * entities. AcceptChanges then clears that record. The reload flags register weakly held static
 * handlers for the item type, and those handlers Refresh the list after saves or deletes.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections
{
	/// <summary>
	/// Also answers ITracksChanges by passing change notices on to its parent Entity, using
	/// ParentPropertyName as the property that changed.
	/// </summary>
	public abstract class EntityList : KeyedDataList, ITypedList, ICloneable, ITracksChanges
	{
		/// <summary>
		/// Flags which specify which Entity events should Reload Keys.
		/// </summary>
		[Flags]
		public enum EntityEventTypes : short
		{
			Insert = 0x0001,
			Update = 0x0002,
			Delete = 0x0004
		}

		protected Entity m_parent;
		protected string m_parentPropertyName;
		/// <summary>
		/// True only while SortAndFilter runs, so that re-adding and clearing items during a sort
		/// does not add or drop DHOs.
		/// </summary>
		protected bool   m_isSorting = false;
		private short    m_reloadOnEntityEvent = 0;
		private bool     m_registeredEntitySavedEvent = false;
		private bool     m_registeredEntityDeletedEvent = false;
		/// <summary>
		/// Created on first read of DeletedItems; HasDeletedItems checks it without creating it.
		/// </summary>
		private KeyValuePairList m_deletedItems;
        
		/// <summary>
		/// Used for DeleteKeys and ResolveParentRelationships when saving.
		/// </summary>
		protected abstract EntityDLO      DLO { get; }
		protected abstract Entity TransformDHO(EntityDHO dho);

        #region Constructors
        /// <summary>
		/// Constructor which creates a EntityList for the given DHOList dhos.
		/// </summary>
		/// <param name="dhos">The DHOList which will be used the source for this EntityList.</param>
        protected EntityList(EntityDHOList dhos) : base(dhos)
		{
			// Paging is pushed down to the DHO list, using the base's current WantsPages. A page
			// size of 0 falls back to StaticDefaultPageSize, so dhos never gets a page size of 0
			// while paging is on.
			if (dhos != null)
			{
				dhos.WantsPages = WantsPages;
                if (WantsPages)
                {
                    if (m_pageSize == 0)
                    {
                        m_pageSize = StaticDefaultPageSize;
                    }
					dhos.PageSize = m_pageSize;
                }
			}
			m_reloadOnEntityEvent = 0;
        }

		protected EntityList(EntityDHOList dhos, bool wantsPages) : base(dhos)
		{
			if (dhos != null)
			{
				// Unlike the other constructor, the paging choice comes from the caller, but it is
				// only stored when dhos is not null.
				m_wantsPages = wantsPages;
				dhos.WantsPages = wantsPages;
				if (wantsPages)
				{
					if (m_pageSize == 0)
					{
						m_pageSize = StaticDefaultPageSize;
					}
					dhos.PageSize = m_pageSize;
				}
			}
            m_reloadOnEntityEvent = 0;
		}

		protected EntityList()
		{
			m_reloadOnEntityEvent = 0;
		}
        #endregion

        #region Changes Events Management
		public KeyValuePairList DeletedItems
		{
			get
			{
				if (m_deletedItems == null)
				{
					// A synchronized list gets a synchronized deleted-items list, so both follow
					// the same locking model.
					if (IsSynchronized)
					{
						m_deletedItems = new SyncKeyValuePairList();
					}
					else
					{
						m_deletedItems = new KeyValuePairList();
					}
				}

				return m_deletedItems;
			}
		}

		public bool HasDeletedItems
		{
			get
			{
				return m_deletedItems != null && (m_deletedItems.Count > 0);
			}
		}

		protected EntityDHOList EntityDHOs
		{
			get
			{
				// This is null when no data source is set; it fails as a cast when the source is
				// some other type.
				return (EntityDHOList)m_dataSource;
			}
		}

		protected Entity Parent
		{
			[DebuggerStepThrough]
			get
			{
				return m_parent;
			}
		}

		protected ITracksChanges ParentTracksChangesInterface
		{
			[DebuggerStepThrough]
			get
			{
				// This is the same parent object, typed as ITracksChanges.
				return m_parent;
			}
		}

		protected string ParentPropertyName
		{
			[DebuggerStepThrough]
			get
			{
				return m_parentPropertyName;
			}
		}

		/// <summary>
		/// This flag, and the deleted-event flag below it, stop a second static registration for
		/// the same list.
		/// </summary>
		protected bool RegisteredForEntitySavedEvent
		{
			[DebuggerStepThrough]
			get
			{
				return m_registeredEntitySavedEvent;
			}
			[DebuggerStepThrough]
			set
			{
				m_registeredEntitySavedEvent = value;
			}
		}
        
		protected bool RegisteredForEntityDeletedEvent
		{
			[DebuggerStepThrough]
			get
			{
				return m_registeredEntityDeletedEvent;
			}
			[DebuggerStepThrough]
			set
			{
				m_registeredEntityDeletedEvent = value;
			}
		}

		public bool ReloadKeysOnInsertedEvent
		{
			[DebuggerStepThrough]
			get
			{
				// The getter checks the Insert bit. The setter sets or clears it and then always
				// calls SignupForEntitySavedEvent. Clearing the bit leaves the registration in
				// place, and EntitySavedHandler then ignores inserts.
				return (m_reloadOnEntityEvent & (short)EntityEventTypes.Insert) == (short)EntityEventTypes.Insert;
			}
			[DebuggerStepThrough]
			set
			{
				if (value)
				{
					m_reloadOnEntityEvent |= (short)EntityEventTypes.Insert;
				}
				else
				{
					// The cast is needed because ~ and & on short values give an int.
					m_reloadOnEntityEvent = (short)(m_reloadOnEntityEvent & ~(short)EntityEventTypes.Insert);
				}

				SignupForEntitySavedEvent();
			}
		}

		public bool ReloadKeysOnUpdatedEvent
		{
			[DebuggerStepThrough]
			get
			{
				return (m_reloadOnEntityEvent & (short)EntityEventTypes.Update) == (short)EntityEventTypes.Update;
			}
			[DebuggerStepThrough]
			set
			{
				if (value)
				{
					m_reloadOnEntityEvent |= (short)EntityEventTypes.Update;
				}
				else
				{
					m_reloadOnEntityEvent = (short)(m_reloadOnEntityEvent & ~(short)EntityEventTypes.Update);
				}

				SignupForEntitySavedEvent();
			}
		}

		public bool ReloadKeysOnDeletedEvent
		{
			[DebuggerStepThrough]
			get
			{
				return (m_reloadOnEntityEvent & (short)EntityEventTypes.Delete) == (short)EntityEventTypes.Delete;
			}
			[DebuggerStepThrough]
			set
			{
				if (value)
				{
					m_reloadOnEntityEvent |= (short)EntityEventTypes.Delete;
				}
				else
				{
					m_reloadOnEntityEvent = (short)(m_reloadOnEntityEvent & ~(short)EntityEventTypes.Delete);
				}

				SignupForEntityDeletedEvent();
			}
		}

		/// <summary>
		/// Write-only; it sets all three flags and so registers for both the saved and the deleted
		/// events.
		/// </summary>
		public bool ReloadKeysOnSavedAndDeletedEvent
		{
			[DebuggerStepThrough]
			set 
			{ 
				this.ReloadKeysOnInsertedEvent = value;
				this.ReloadKeysOnUpdatedEvent  = value;
				this.ReloadKeysOnDeletedEvent  = value;
			}
		}
		#endregion

		#region Sorting and Filtering
		/// <summary>
		/// Override of the SortAndFilter method.
		/// </summary>
		/// <param name="filter">An EntityFilter object</param>
		/// <returns>the filter value</returns>
		public override int SortAndFilter(EntityFilter filter)
		{
			// m_isSorting is reset in finally, so an exception during the sort does not leave the
			// add and clear hooks skipping DHO work.
			int retVal = 0;
			m_isSorting = true;
            
			try
			{
				retVal = base.SortAndFilter(filter);
			}
			finally
			{
				m_isSorting = false;
			}
            
			return retVal;
		} 
		#endregion

		#region Data Transformations
		protected sealed override object TransformToStoredData(object rawData)
		{
			// Raw data is always an EntityDHO, and it is wrapped into an Entity by the subclass.
			EntityDHO dho = (EntityDHO)rawData;
			return TransformDHO(dho);
		}
        
		protected sealed override object TransformFromUserData(object userData)
		{
			// The reverse mapping stores the entity's own DHO.
			Entity entity = userData as Entity;
			return entity.DHO;
		}
		#endregion

		#region Event Handlers
		private void OnListItemPropertyChanged(object sender, PropertyChangedEventArgs args)
		{
			Entity entity = (Entity)sender;

			// The parent is told first; then an ItemChanged notice goes out at the entity's index,
			// found by its key.
			if (Parent != null)
			{
				Parent.ChildPropertyChanged(ParentPropertyName, this);
			}

			int index = IndexOfKey(entity.KeyAsBaseType);

			OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
		}

		private void OnListItemSaved(object sender, SavedEventArgs args)
		{
			// Only inserts matter here, because the store can give the entity a new key. The item
			// is found by reference in a linear scan, and its key in Data is replaced so keyed
			// lookups find it.
			if (args.WasAdded)
			{
				// We want to copy the new key value back to the collection so that the List is kept in sync
				Entity target = args.Entity;

				// Locate the item in the data list
				for (int i = 0; i < Data.Count; i++)
				{
					if (object.ReferenceEquals(target, (Entity)Data[i].Value))
					{
						RefreshKeyInData(i, args.Entity.KeyAsBaseType);
						break;
					}
				}
			}
		}

		protected override void OnAddData(int index, object key, object data)
		{
			// An entity already marked deleted goes straight into DeletedItems and gets no
			// subscriptions. Any other entity is parented to this list and watched for property
			// changes, deletion and saves.
			base.OnAddData(index, key, data);

			Entity entity = (Entity)data;
			if (entity != null)
			{
				if (entity.IsDeleted)
				{
					AddDeletedItem(key, data);
				}
				else
				{
					entity.SetParentInfo(this, "Data");
					entity.PropertyChanged += new PropertyChangedEventHandler(OnListItemPropertyChanged);
					entity.MarkedAsDeleted += new EventHandler(MarkedAsDeletedHandler);
					entity.Saved += new SavedEventHandler(OnListItemSaved);
				}

				if (Parent != null)
				{
					Parent.ChildPropertyChanged(ParentPropertyName, this);
				}

				if (!m_isSorting)
				{
					// A DHO is appended only for a new entity or a key the DHO list lacks. For
					// example, loading from the DHO list finds every key already present and
					// appends nothing, while adding a new entity appends its DHO and marks the
					// parent dirty.
					if (entity.IsAdded  || !EntityDHOs.ContainsKey((key as KeyInfoBase)))
					{
						EntityDHOs.Add(entity.DHO);

						if (this.Parent != null)
						{
							this.Parent.MarkAsDirty();
						}
					}
				}
			}
		}

		protected override void OnRemoveData(int index, object key, object data)
		{
			base.OnRemoveData(index, key, data);

			if (Parent != null)
			{
				Parent.ChildPropertyChanged(ParentPropertyName, this);
			}

			// Cleanup runs only when the key is in the DHO list. Unsubscribing with new delegates
			// works because delegate equality compares the target and the method.
			if ((data != null) && EntityDHOs.ContainsKey((key as KeyInfoBase)))
			{
				if (this.Parent != null)
				{
					this.Parent.MarkAsDirty();
				}

				Entity entity = (Entity)data;

				entity.PropertyChanged -= new PropertyChangedEventHandler(OnListItemPropertyChanged);
				entity.MarkedAsDeleted -= new EventHandler(MarkedAsDeletedHandler);
				entity.Saved           -= new SavedEventHandler(OnListItemSaved);
				EntityDHOs.Remove(entity.DHO);
				// Detaching the parent means later changes on the removed entity no longer reach
				// this list.
				entity.SetParentInfo(null, null);
			}
		}

		protected override void OnWriteData(int index, object key, object data)
		{
			base.OnWriteData(index, key, data);

			// A written entity is parented to this list and subscribed in the same way as an added
			// one.
			if (data != null)
			{
				Entity entity = (Entity)data;
				entity.SetParentInfo(this, "Data");
				entity.PropertyChanged += new PropertyChangedEventHandler(OnListItemPropertyChanged);
				entity.MarkedAsDeleted += new EventHandler(MarkedAsDeletedHandler);
				entity.Saved += new SavedEventHandler(OnListItemSaved);
			}

			if (Parent != null)
			{
				Parent.ChildPropertyChanged(ParentPropertyName, this);
			}
		}

		protected override void OnClear()
		{
			base.OnClear();

			// Deleted items belong to the old contents, so they are dropped together with the
			// data.
			if (HasDeletedItems)
			{
				DeletedItems.Clear();
			}

			// The data holders go with their items (as OnRemoveData drops one), so a clone, made
			// from the holders, holds what the list holds.
			if (!m_isSorting && m_dataSource is EntityDHOList)
				EntityDHOs.Clear();
		}
		#endregion

		protected override void DetachFromData()
		{
			// Detaching from the data also forgets the deleted items, since their keys refer to
			// that data.
			base.DetachFromData();
			if (HasDeletedItems)
			{
				DeletedItems.Clear();
			}
		}

		protected override void OnWantsPagesChanged()
		{
			// This handler and the two after it copy the list's paging settings onto the DHO list,
			// so both page alike.
			base.OnWantsPagesChanged();

			if (EntityDHOs != null)
            {
				EntityDHOs.WantsPages = WantsPages;
            }
		}

		protected override void OnPageSizeChanged()
		{
			base.OnPageSizeChanged();

			if (EntityDHOs != null)
            {
				EntityDHOs.PageSize = PageSize;
            }
		}

		protected override void OnDataSourceChanged()
		{
			base.OnDataSourceChanged();

			if (EntityDHOs != null)
            {
				EntityDHOs.WantsPages = WantsPages;
				EntityDHOs.PageSize = PageSize;
            }
		}

		private void AddDeletedItem(object key, object data)
		{
			// A duplicate key is ignored, and the parent is marked dirty only when an item is
			// really added.
			if (!DeletedItems.ContainsKey(key))
			{
				KeyValuePair item = new KeyValuePair(key, data);
				DeletedItems.Add(item);

				if (Parent != null)
				{
					Parent.MarkAsDirty();
				}
			}
		}
        
		/// <summary>
		/// Registers (once) for the saved event of every entity of the list's item type, the type
		/// its BindableEntityList attribute names. The registration holds the list weakly, so a
		/// list no longer used is not kept alive by it.
		/// </summary>
		protected virtual void SignupForEntitySavedEvent()
		{
			Type itemType = BoundItemType;
			if (RegisteredForEntitySavedEvent || itemType == null)
			{
				return;
			}
			WeakReference weakList = new WeakReference(this);
			// The handler starts as null so that the delegate can refer to itself. When the list
			// has been collected, the next event removes this handler from the static
			// registration.
			SavedEventHandler handler = null;
			handler = delegate(object sender, SavedEventArgs args)
			{
				EntityList list = weakList.Target as EntityList;
				if (list == null)
				{
					Entity.RemoveStaticSavedEventHandler(handler, itemType);
					return;
				}
				list.EntitySavedHandler(sender, args);
			};
			Entity.AddStaticSavedEventHandler(handler, itemType);
			RegisteredForEntitySavedEvent = true;
		}

		/// <summary>
		/// Registers (once) for the deleted event of every entity of the list's item type.
		/// </summary>
		protected virtual void SignupForEntityDeletedEvent()
		{
			Type itemType = BoundItemType;
			if (RegisteredForEntityDeletedEvent || itemType == null)
			{
				return;
			}
			WeakReference weakList = new WeakReference(this);
			// The same self-removing pattern is used for deletes.
			DeletedEventHandler handler = null;
			handler = delegate(object sender, DeletedEventArgs args)
			{
				EntityList list = weakList.Target as EntityList;
				if (list == null)
				{
					Entity.RemoveStaticDeletedEventHandler(handler, itemType);
					return;
				}
				list.EntityDeletedHandler(sender, args);
			};
			Entity.AddStaticDeletedEventHandler(handler, itemType);
			RegisteredForEntityDeletedEvent = true;
		}

		private Type BoundItemType
		{
			get
			{
				// The attribute lookup includes inherited attributes and reads only the first one
				// found. With no attribute the result is null, the signup returns early, and the
				// flag stays false, so later calls try again.
				object[] attributes = GetType().GetCustomAttributes(typeof(BindableEntityListAttribute), true);
				return attributes.Length > 0 ? ((BindableEntityListAttribute)attributes[0]).ItemType : null;
			}
		}
        
		#region Added/Updated
		protected int IndexOf(Entity entity)
		{
			return ListInterface.IndexOf(entity);
		}
        
		protected bool Contains(Entity entity)
		{
			return ListInterface.Contains(entity);
		}

		public bool ContainsKey( KeyInfoBase key )
		{
			// A missing key gives -1, so this returns false.
			return IndexOfKey(key) != -1;
		}
        
		public int IndexOfKey( KeyInfoBase key )
		{
			return ((IKeyedDataList)this).IndexOfKey( key );
		}
		#endregion


		#region Added/Updated
		public void AcceptChanges()
		{
			// locking the added part of this method then the update part could lead to a dead lock
			// when the AcceptChanges is called by the Save method from the DLO.
			// Furthermore, a lock is not necessary for this method, the enumeration should be fine.
			ICollection loadedCollection = LoadedValues;
			// Deleted entities are accepted and their DHOs removed from the DHO list before the
			// record is cleared; then every loaded entity is accepted.
			if (HasDeletedItems)
			{
				Entity entity;
				foreach(KeyValuePair kvp in DeletedItems)
				{
					entity = kvp.Value as Entity;
					if (entity != null)
					{
						entity.AcceptChanges();
						EntityDHOs.Remove(entity.DHO);
					}
				}

				DeletedItems.Clear();
			}


			foreach(Entity entity in loadedCollection)
			{
				entity.AcceptChanges();
			}
		}
        
		public void RejectChanges()
		{
			// Only loaded entities are rolled back; DeletedItems is left as it is.
			ICollection loadedCollection = LoadedValues;

			foreach(Entity entity in loadedCollection)
			{
				entity.RejectChanges();
			}
		}



		#endregion


		#region Deleted items Methods
		public void Delete(Entity entity)
		{
			// Throws when the key is not in Data. A new, never-saved entity is only removed, since
			// there is nothing to delete in the store. The MarkedAsDeleted subscription is dropped
			// before marking, so MarkedAsDeletedHandler does not remove the item a second time.
			int pos = this.Data.IndexOfKey(entity.KeyAsBaseType);
			if (pos != -1)
			{
				if (!entity.IsAdded)
				{
					entity.MarkedAsDeleted -= new EventHandler(MarkedAsDeletedHandler);
					entity.MarkAsDeleted();
					AddDeletedItem(entity.KeyAsBaseType, entity);
				}
				this.Data.RemoveAt(pos);
				// The key map is cleared by hand because the item was removed straight from Data.
				DataMap.Remove(entity.KeyAsBaseType);
			}
			else
			{
				throw new InvalidOperationException("The supplied entity is not contained in this collection");
			}
		}

		/// <summary>
		/// Handles an entity marked deleted elsewhere: a saved entity is recorded, and any entity
		/// is then removed from Data. An unknown entity is only logged.
		/// </summary>
		private void MarkedAsDeletedHandler(object sender, EventArgs e)
		{
			Entity entity = (Entity)sender;
			int pos = this.Data.IndexOfKey(entity.KeyAsBaseType);

			if (pos != -1)
			{
				if (!entity.IsAdded)
				{
					AddDeletedItem(entity.KeyAsBaseType, entity);
				}
				
				this.Data.RemoveAt(pos);
			}
			else
			{
				this.Log.Debug(LogCategory.Shared, "Received a MarkedAsDeleted event for an entity is not contained in this collection");
			}
		}

		public void MarkAsDeleted()
		{
			// Always removes the front item until the list is empty. Every item is recorded in
			// DeletedItems by key, while only entities that are not new are marked deleted.
			while (Data.Count > 0)
			{
				KeyValuePair item = Data[0];

				Entity entity = item.Value as Entity;
				if (entity != null && !entity.IsAdded)
				{
					entity.MarkedAsDeleted -= new EventHandler(MarkedAsDeletedHandler);
					entity.MarkAsDeleted();
				}

				if (!DeletedItems.ContainsKey(item.Key))
				{
					DeletedItems.Add(item);
				}
				
				RemoveAt(0);
			}

			if (Parent != null)
			{
				Parent.MarkAsDirty();
			}
		}
		#endregion


		#region Save/Lifecycle Methods
		public virtual void Save()
		{
			bool needsAccept = false;
			DbOperationContext context;
			// Inside an ambient transaction the shared context is used and nothing is committed,
			// accepted or disposed here. Otherwise a private transaction is opened, and
			// needsAccept makes this call commit it, accept the changes and dispose the context.
			if (TransactionManagerFactory.InTransaction)
			{
				context = TransactionManagerFactory.TransactionManager.CurrentDBOperation(this);
			}
			else
			{
				context = GetDefaultOperation(true);
				context.BeginTransaction();
				needsAccept = true;
			}

			try
			{
				// The order is deletes first, then new entities as they are found, then modified
				// ones after the loop.
				if (HasDeletedItems)
				{
					DLO.DeleteKeys(DeletedItems.Keys, context);
				}

				ArrayList collectionNeedsSave = new ArrayList();

				foreach (Entity entity in LoadedValues)
				{
					if (!entity.IsDeleted)
					{
						if (entity.IsAdded)
						{
							entity.SaveForList(context);
						}
						else if (entity.IsModified)
						{
							collectionNeedsSave.Add(entity);
						}
					}
				}

				foreach (Entity entity in collectionNeedsSave)
				{
					bool doItAgain;
					// A modified entity is saved again for as long as SaveForList throws
					// MergeRequiredException; any other exception leaves the loop.
					do
					{
						doItAgain = false;
						try
						{
							entity.SaveForList(context);
						}
						catch (MergeRequiredException)
						{
							doItAgain = true;
						}
					} while (doItAgain);
				}

				if (needsAccept)
				{
					context.Commit();
					AcceptChanges();
				}
			}
			catch
			{
				// Only a private transaction is rolled back. A failed rollback is logged, and the
				// original exception is rethrown.
				try
				{
					if (needsAccept)
					{
						context.Rollback();
					}
				}
				catch ( Exception e )
				{
					if ( Log.IsErrorEnabled && Logger.IsCategoryEnabled(LogCategory.Shared ) )
					{
						Log.ErrorFormat( LogCategory.Shared, "Exception caught rolling back transaction in EntityList.Save: {0}", e.ToString() );
					}
				}
				
				throw;
			}
			finally
			{
				if (needsAccept)
				{
					DisposeDefaultOperation(context);
				}
			}
		}

		public virtual void SaveForParent(DbOperationContext context)
		{
			// This uses the caller's context and never commits or accepts. Unlike Save, it neither
			// skips deleted entities nor retries on a merge exception.
			if (Parent == null)
			{
				throw new InvalidOperationException("The collection must have a parent set to perform this operation");
			}

			if (HasDeletedItems)
			{
				DLO.DeleteKeys(DeletedItems.Keys, context);
			}

			ResolveMyParentRelationships(Parent);

			ArrayList collectionNeedsSave = new ArrayList();

			foreach (Entity entity in LoadedValues)
			{
				if (entity.IsAdded)
				{
					// The parent's DHO is applied to each child DHO before the child is saved,
					// both for new children and, later, for modified ones.
					DLO.ResolveParentRelationships(Parent.DHO, entity.DHO);
					entity.SaveForList(context);
				}
				else if (entity.IsModified)
				{
					collectionNeedsSave.Add(entity);
				}
			}

			foreach (Entity entity in collectionNeedsSave)
			{
				DLO.ResolveParentRelationships(Parent.DHO, entity.DHO);
				entity.SaveForList(context);
			}
		}


		public void SetParentInfo(Entity parent, string parentPropertyName)
		{
			m_parent = parent;
			m_parentPropertyName = parentPropertyName;
		}

		/// <summary>
		/// A hook for subclasses, called before any child is saved; by default it does nothing.
		/// </summary>
		protected virtual void ResolveMyParentRelationships(Entity parent) { }

		#endregion


		#region Validation
		public void Validate()
		{
			ValidationProblemList problems = new ValidationProblemList();

			// Problems from all entities are gathered first, then thrown together in one
			// ValidationException.
			if (!Validate(problems))
			{
				throw new ValidationException(problems);
			}
		}

		public bool Validate(ValidationProblemList problemList)
		{
			bool hasProblems = false;
			ICollection loadedCollection = LoadedValues;

			// Every entity is validated, without stopping at the first failure, so the list
			// collects all problems.
			foreach (Entity entity in loadedCollection)
			{
				if (!entity.Validate(problemList))
				{
					hasProblems = true;
				}
			}

			return !hasProblems;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			// Lists are equal only when they have the same runtime type, the same count, and equal
			// items at each index.
			if (GetType() != obj.GetType())
			{
				return false;
			}

			EntityList objAsEntityList = obj as EntityList;

			if (this.Count != objAsEntityList.Count)
			{
				return false;
			}

			for(int index = 0; index < this.Count; index++)
			{
				if (!ListInterface[index].Equals(objAsEntityList.ListInterface[index]))
				{
					return false;
				}
			}

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
		#endregion

		/// <summary>
		/// Overridable so that a subclass can supply or release the context used by a stand-alone
		/// Save.
		/// </summary>
		protected virtual DbOperationContext GetDefaultOperation(bool openConnection)
		{
			return DbManager.Instance.GetOperationContext(openConnection);
		}

		protected virtual void DisposeDefaultOperation(DbOperationContext dbOperation)
		{
			dbOperation.Dispose();
		}

		public virtual void ResetAsAdded()
		{
			foreach(Entity entity in this)
			{
				entity.ResetAsAdded();
			}
		}

		#region Enumerator
		protected class EntityListEnumerator : DataList.DataListEnumerator
		{
			public EntityListEnumerator(EntityList list) : base (list, list.Count) {}

			/// <summary>
			/// Gives a typed Current over the same enumeration.
			/// </summary>
			public new Entity Current
			{
				get
				{
					return (Entity)base.Current;
				}
			}
		}
		#endregion

		#region IEnumerable Methods
		public override IEnumerator GetEnumerator()
		{
			if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.Shared ))
			{
				Log.Debug(LogCategory.Shared, "Returning a new instance of EntityListEnumerator from EntityList");
			}

			return new EntityListEnumerator(this);
		}
		#endregion

		#region ICloneable Members

		public override object Clone()
		{
			// The DHO list is cloned, and the same runtime type is built from it. This needs that
			// type to have a public constructor taking an EntityDHOList.
			EntityDHOList newDHOList = (EntityDHOList)((ICloneable)m_dataSource).Clone();

			EntityList clone = (EntityList)Activator.CreateInstance(this.GetType(), newDHOList);

			clone.m_parent = m_parent;
			clone.m_parentPropertyName = m_parentPropertyName;
			clone.m_isSorting = m_isSorting;

			// A flag is only copied when it is true, and setting it registers the clone's own
			// static handler.
			if (this.ReloadKeysOnInsertedEvent)
			{
				clone.ReloadKeysOnInsertedEvent = this.ReloadKeysOnInsertedEvent;
			}
			if (this.ReloadKeysOnUpdatedEvent)
			{
				clone.ReloadKeysOnUpdatedEvent = this.ReloadKeysOnUpdatedEvent;
			}
			if (this.ReloadKeysOnDeletedEvent)
			{
				clone.ReloadKeysOnDeletedEvent = this.ReloadKeysOnDeletedEvent;
			}

			if (m_deletedItems != null)
			{
				// Keys and entities are cloned when they support ICloneable; otherwise the same
				// reference is shared.
				foreach(KeyValuePair kvp in m_deletedItems)
				{
					object keyValue = kvp.Key;
					ICloneable icKey = keyValue as ICloneable;
					if (icKey != null)
					{
						keyValue = icKey.Clone();
					}

					object dataValue = kvp.Value;
					ICloneable icData = dataValue as ICloneable;
					if (icData != null)
					{
						dataValue = icData.Clone();
					}
					clone.DeletedItems.Add(new KeyValuePair(keyValue, dataValue));
				}
			}

			// Items are matched by index, so the clone's order must follow this list. Non-DHO
			// fields are copied, and the clone's item handlers are attached.
			for( int i = 0; i < this.Count; i++ )
			{
				Entity myEntry  = (Entity)this.ListInterface[i];
				Entity yourEntry = (Entity)clone.ListInterface[i];
				myEntry.CopyNonDHOFieldsTo(yourEntry);

				yourEntry.PropertyChanged += new PropertyChangedEventHandler(clone.OnListItemPropertyChanged);
				yourEntry.Saved += new SavedEventHandler(clone.OnListItemSaved);
			}

			return clone;
		}
		#endregion

		#region ITracksChanges Members

		public bool TrackChanges
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// With no parent, changes are tracked; with a parent, the parent's setting is
				// used. Setting it always throws.
				bool trackChanges = true;
				Entity parent = Parent;
				if (parent != null)
				{
					trackChanges = parent.TrackChanges;
				}
				return trackChanges;
			}
			[System.Diagnostics.DebuggerStepThrough]
			set
			{
				throw new InvalidOperationException("You cannot set TrackChanges on an EntityList. ");
			}
		}

		public bool IsModified
		{
			get
			{
				// If it has deleted items, return 'true'.
				if (m_deletedItems != null && m_deletedItems.Count != 0)
				{
					// Pending deletions count as a change even if every remaining entity is
					// unchanged.
					return true;
				}

				// ... otherwise we need to ask all our children
				foreach(Entity child in LoadedValues)
				{
					// A new child counts as a change even when it is not flagged as modified.
					if (child.IsModified || child.IsAdded)
					{
						return true;
					}
				}

				return false;
			}
		}
		ITracksChanges ITracksChanges.Parent
		{
			[DebuggerStepThrough]
			get
			{
				return this.Parent;
			}
		}

		string ITracksChanges.ParentPropertyName
		{
			[DebuggerStepThrough]
			get
			{
				return this.ParentPropertyName;
			}
		}

		public void ClearLocalTrackChangesSetting()
		{
		}

		public void ClearChangeList()
		{
			// Null children are skipped.
			foreach (ITracksChanges child in LoadedValues)
			{
				if (child != null)
				{
					child.ClearChangeList();
				}
			}
		}

		public void CopyChangeListFrom(ITracksChanges source)
		{
			if (TrackChanges)
			{
				// The source must be an EntityList. Each modified child is matched here by its DHO
				// key, and a child missing here is skipped.
				EntityList otherList = (EntityList)source;
				foreach (Entity child in otherList.LoadedValues)
				{
					if (child.IsModified)
					{
						Entity myChild = (Entity)this.KeyedDataListInterface[child.DHO.Key];
						if (myChild != null) // This guy's new, so he's already dirty
						{
							myChild.CopyChangeListFrom(child);
						}
					}
				}
			}
		}

		public bool HasPropertyChanged(string propertyName)
		{
			return false;
		}

		void ITracksChanges.MarkAsDirty()
		{
			// This method and the ones below forward to the parent, reporting this list as the
			// changed child under ParentPropertyName.
			if (this.Parent!=null)
			{
				this.Parent.MarkAsDirty();
			}
		}

		public virtual void ChildPropertyIsChanging(string propertyName, ITracksChanges child)
		{
			if (this.TrackChanges && this.Parent != null)
			{
				this.Parent.ChildPropertyIsChanging(this.ParentPropertyName, this);
			}
		}

		public void ChildPropertyChanged(string propertyName, ITracksChanges child)
		{
			if (Parent != null && TrackChanges)
			{
				Parent.ChildPropertyChanged(ParentPropertyName, this);
			}
		}

		void ITracksChanges.PostPropertySet(string propertyName, object changedValue)
		{
			if (Parent != null)
			{
				Parent.PostPropertySet(ParentPropertyName, this);
			}
		}

		void ITracksChanges.PrePropertySet(string propertyName, object currentValue, object value)
		{
			if (Parent != null)
			{
				Parent.PrePropertySet(ParentPropertyName, this, this);
			}
		}

		void ITracksChanges.ValidateForPropertySet(string propertyName, object value)
		{
		}

		void ITracksChanges.SetParentInfo(ITracksChanges parent, string parentPropertyName)
		{
			// A parent that is not an Entity fails at this cast; a null parent reaches the
			// explicit throw.
			Entity entityParent = (Entity)parent;
			if (entityParent == null)
			{
				throw new InvalidCastException("EntityList.SetParentInfo can only accept an Entity as the parent.");
			}
			
			SetParentInfo(entityParent, parentPropertyName);
		}

		#endregion		

		#region Event Handlers
		protected virtual void EntitySavedHandler(object sender, SavedEventArgs args)
		{
			// An insert checks the insert flag and anything else checks the update flag, because
			// each flag is set on its own.
			if (args.WasAdded)
			{
				if (this.ReloadKeysOnInsertedEvent)
				{
					// Refresh after save (which is important for autonumbered keys)
					Refresh();
				}
			}
			else
			{
				if (this.ReloadKeysOnUpdatedEvent)
				{
					// Refresh after save (which is important for autonumbered keys)
					Refresh();
				}
			}
		}

		protected virtual void EntityDeletedHandler(object sender, DeletedEventArgs args)
		{
			// Reloads only when the delete flag is set; the registration stays in place when the
			// flag is cleared.
			if (this.ReloadKeysOnDeletedEvent)
			{
				Refresh();
			}
		}
		#endregion
	}
}
