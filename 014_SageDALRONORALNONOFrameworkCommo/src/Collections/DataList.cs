using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Sage.DALRONO.RALNONO.Framework.Common.Collections
{
	/// <summary>
	/// A list of key/value slots that fills itself from a data source on demand.
	/// 
	/// The keys are read first (all of them, under the list's filter) the first time the list is
	/// used; each value is read when it is first asked for, one page at a time when the list
	/// wants pages, or all the missing values at once otherwise. A list whose source is another
	/// DataList mirrors that list's keys and takes its values from it.
	/// </summary>
	[Serializable]
	public abstract class DataList : IBasicList, IBindingList, ITypedList, ICloneable
	{
		#region Fields

		private static int s_defaultPageSize = 100;

		/// <summary>
		/// Set while a list rebuilds its slots itself, so reading Data does not start a key load.
		/// </summary>
		protected static bool s_loadingDataDirectly;

		protected ICollectionDataSource m_dataSource;
		protected int m_pageSize;
		protected bool m_wantsPages;
		protected bool m_suspendNotification;

		private KeyValuePairList m_data;
		private bool m_keysLoaded;
		private EntityFilter m_filter;
		private bool m_allowEdit = true;
		private bool m_allowRemove = true;

		[NonSerialized]
		private ListChangedEventHandler m_listChanged;

		[NonSerialized]
		private static Logger S_Log;

		#endregion

		#region Construction

		protected DataList(ICollectionDataSource ds)
		{
			m_dataSource = ds;
			m_data = CreateDataStore();
			// Nothing to read without a source, so such a list counts as loaded (and empty).
			m_keysLoaded = (ds == null);
		}

		protected DataList()
		{
			m_data = new KeyValuePairList();
			m_keysLoaded = true;
		}

		private KeyValuePairList CreateDataStore()
		{
			return IsSynchronized ? new SyncKeyValuePairList() : new KeyValuePairList();
		}

		#endregion

		#region Properties

		protected virtual Logger Log
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return ClassLogger; }
		}

		protected static Logger ClassLogger
		{
			get
			{
				if (S_Log == null)
					S_Log = new Logger(typeof(DataList));
				return S_Log;
			}
		}

		/// <summary>
		/// The slots of the list. Reading it the first time reads the keys from the source.
		/// </summary>
		public KeyValuePairList Data
		{
			get
			{
				if (!m_keysLoaded && !s_loadingDataDirectly)
				{
					LoadKeysFromSource();
				}
				return m_data;
			}
		}

		/// <summary>
		/// Where the keys and values come from. Setting it drops the slots, which are read again
		/// from the new source when next needed.
		/// </summary>
		public ICollectionDataSource DataSource
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_dataSource; }
			set
			{
				m_dataSource = value;
				DetachFromData();
				m_keysLoaded = (value == null);
				OnDataSourceChanged();
			}
		}

		/// <summary>
		/// The filter the keys are read with. Setting it does not read anything.
		/// </summary>
		public EntityFilter Filter
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_filter; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_filter = value; }
		}

		public bool WantsPages
		{
			get { return m_wantsPages; }
			set
			{
				if (m_wantsPages != value)
				{
					m_wantsPages = value;
					OnWantsPagesChanged();
				}
			}
		}

		public int PageSize
		{
			get { return m_pageSize; }
			set
			{
				if (m_pageSize != value)
				{
					m_pageSize = value;
					OnPageSizeChanged();
				}
			}
		}

		/// <summary>
		/// The page size a paged list starts with.
		/// </summary>
		public static int StaticDefaultPageSize
		{
			get { return s_defaultPageSize; }
			set { s_defaultPageSize = value; }
		}

		/// <summary>
		/// The values read so far, in list order. Reads nothing.
		/// </summary>
		public ICollection LoadedValues
		{
			get
			{
				ArrayList values = new ArrayList();
				foreach (KeyValuePair pair in m_data)
				{
					if (pair.Value != null)
						values.Add(pair.Value);
				}
				return values;
			}
		}

		/// <summary>
		/// True once the keys were read (or the list was filled or cleared by hand).
		/// </summary>
		public bool HasAnyDataBeenLoaded
		{
			get { return m_keysLoaded; }
		}

		public IList ListInterface
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return this; }
		}

		public bool AllowEdit
		{
			get { return m_allowEdit; }
			set { m_allowEdit = value; }
		}

		public bool AllowRemove
		{
			get { return m_allowRemove; }
			set { m_allowRemove = value; }
		}

		public bool AllowNew
		{
			get { return false; }
		}

		public bool IsSynchronized
		{
			get { return m_dataSource != null && m_dataSource.SupportsAsyncFetch; }
		}

		public int Count
		{
			get { return Data.Count; }
		}

		public object SyncRoot
		{
			get { return this; }
		}

		public bool IsReadOnly
		{
			get { return false; }
		}

		public bool IsFixedSize
		{
			get { return false; }
		}

		#endregion

		#region Loading

		private void LoadKeysFromSource()
		{
			// Marked first: reading the source may come back to this list.
			m_keysLoaded = true;
			if (m_dataSource == null)
				return;
			try
			{
				DataList dsList = m_dataSource as DataList;
				if (dsList != null)
				{
					foreach (KeyValuePair pair in dsList.Data)
					{
						m_data.Add(new KeyValuePair(pair.Key, null));
					}
				}
				else
				{
					foreach (KeyValuePair pair in m_dataSource.LoadKeysAndRevisions(m_filter))
					{
						m_data.Add(new KeyValuePair(pair.Key, null));
					}
				}
				if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.Collections))
				{
					Log.DebugFormat(LogCategory.Collections, "{0} read {1} keys", GetType().Name, m_data.Count);
				}
			}
			catch
			{
				m_data.Clear();
				m_keysLoaded = false;
				throw;
			}
		}

		/// <summary>
		/// Reads every item, with its value (no filter: the lists' own default filter matches nothing).
		/// </summary>
		public void LoadAll()
		{
			LoadAll(null);
		}

		/// <summary>Reads the items the filter selects (as LoadAll).</summary>
		public void Load(EntityFilter filter)
		{
			LoadAll(filter);
		}

		/// <summary>
		/// Reads every item the filter selects, with its value, and keeps the filter.
		/// </summary>
		public void LoadAll(EntityFilter filter)
		{
			m_filter = filter;
			if (m_dataSource == null)
				return;

			DataList dsList = m_dataSource as DataList;
			KeyValuePairList oldData = m_data;
			m_suspendNotification = true;
			try
			{
				if (dsList != null)
				{
					dsList.LoadAll(filter);
					DetachFromData();
					// A value already built is kept when it still stands for the same source value.
					Hashtable oldValues = new Hashtable();
					foreach (KeyValuePair pair in oldData)
					{
						if (pair.Value != null && pair.Key != null)
							oldValues[pair.Key] = pair.Value;
					}
					foreach (KeyValuePair pair in dsList.Data)
					{
						object value = null;
						object old = oldValues[pair.Key];
						if (old != null && object.ReferenceEquals(TransformFromUserData(old), pair.Value))
							value = old;
						m_data.Add(new KeyValuePair(pair.Key, value));
					}
					m_keysLoaded = true;
					LoadValues(0, m_data.Count);
				}
				else
				{
					IEnumerable items = m_dataSource.GetAllData(filter);
					DetachFromData();
					if (items != null)
					{
						foreach (object item in items)
						{
							m_data.Add(new KeyValuePair(m_dataSource.GetKey(item), TransformToStoredData(item)));
						}
					}
					m_keysLoaded = true;
				}
			}
			finally
			{
				m_suspendNotification = false;
			}
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		/// <summary>
		/// The value at <paramref name="index"/>, reading its page first when it was not read yet.
		/// </summary>
		protected object GetValue(int index)
		{
			KeyValuePair pair = Data[index];
			if (pair.Value == null && m_dataSource != null)
			{
				int start = 0;
				int end = m_data.Count;
				if (m_wantsPages && m_pageSize > 0)
				{
					start = index - (index % m_pageSize);
					end = Math.Min(start + m_pageSize, m_data.Count);
				}
				LoadValues(start, end);
				pair = m_data[index];
			}
			return pair.Value;
		}

		/// <summary>
		/// Reads the missing values of the slots from <paramref name="start"/> up to (not including) <paramref name="end"/>.
		/// </summary>
		private void LoadValues(int start, int end)
		{
			ArrayList keys = new ArrayList();
			for (int i = start; i < end; i++)
			{
				KeyValuePair pair = m_data[i];
				if (pair.Value == null)
					keys.Add(pair.Key);
			}
			if (keys.Count == 0)
				return;

			Hashtable found = new Hashtable();
			IEnumerable items = m_dataSource.GetDataRange(keys);
			if (items != null)
			{
				foreach (object item in items)
				{
					if (item != null)
						found[m_dataSource.GetKey(item)] = item;
				}
			}

			for (int i = start; i < end && i < m_data.Count; i++)
			{
				KeyValuePair pair = m_data[i];
				if (pair.Value == null && pair.Key != null && found.ContainsKey(pair.Key))
				{
					pair.Value = TransformToStoredData(found[pair.Key]);
					OnWriteData(i, pair.Key, pair.Value);
				}
			}
			if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.Collections))
			{
				Log.DebugFormat(LogCategory.Collections, "{0} read {1} values of {2} asked", GetType().Name, found.Count, keys.Count);
			}
		}

		/// <summary>
		/// The key the source gives a value the user adds.
		/// </summary>
		private object KeyOf(object userValue)
		{
			object raw = TransformFromUserData(userValue);
			if (m_dataSource != null && raw != null)
				return m_dataSource.GetKey(raw);
			return userValue;
		}

		#endregion

		#region Overridables

		public virtual void CopyFrom(DataList oldList)
		{
			m_filter = oldList.m_filter;
			m_wantsPages = oldList.m_wantsPages;
			m_pageSize = oldList.m_pageSize;
			m_data = CreateDataStore();
			foreach (KeyValuePair pair in oldList.m_data)
			{
				m_data.Add(new KeyValuePair(pair.Key, pair.Value));
			}
			m_keysLoaded = oldList.m_keysLoaded;
		}

		/// <summary>
		/// Empties the list. With <paramref name="forceKeyReload"/> the keys are read again from
		/// the source on next use; otherwise the list stays empty until items are added.
		/// </summary>
		public virtual void Clear(bool forceKeyReload)
		{
			m_data.Clear();
			m_keysLoaded = true;
			OnClear();
			m_keysLoaded = !forceKeyReload || m_dataSource == null;
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		/// <summary>
		/// Reorders the slots. A comparer of slots is used as it is; any other comparer compares
		/// the values, which are read first.
		/// </summary>
		public virtual void Sort(IComparer comparer)
		{
			IComparer<KeyValuePair> pairComparer = comparer as IComparer<KeyValuePair>;
			if (pairComparer == null)
			{
				if (m_dataSource != null)
					LoadValues(0, Data.Count);
				pairComparer = new ValueComparer(comparer);
			}
			Data.Sort(pairComparer);
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		public virtual void RemoveRange(int index, int count)
		{
			for (int i = 0; i < count; i++)
			{
				RemoveAt(index);
			}
		}

		public virtual void AddRange(IEnumerable collection)
		{
			if (collection == null)
				return;
			foreach (object item in collection)
			{
				ListInterface.Add(item);
			}
		}

		protected virtual void OnAddData(int index, object key, object data)
		{
		}

		protected virtual void OnWriteData(int index, object key, object data)
		{
		}

		protected virtual void OnRemoveData(int index, object key, object data)
		{
		}

		protected virtual void OnClear()
		{
		}

		/// <summary>
		/// Called after an insert moved the slots that follow it one place down.
		/// </summary>
		protected virtual void OnPositionsChanged()
		{
		}

		/// <summary>
		/// Lets go of the current slots; the caller fills new ones.
		/// </summary>
		protected virtual void DetachFromData()
		{
			m_data = CreateDataStore();
			m_keysLoaded = true;
		}

		protected virtual void OnWantsPagesChanged()
		{
		}

		protected virtual void OnPageSizeChanged()
		{
		}

		protected virtual void OnDataSourceChanged()
		{
		}

		/// <summary>Turns a value from the source into the value the list holds.</summary>
		protected virtual object TransformToStoredData(object rawData)
		{
			return rawData;
		}

		/// <summary>Turns a value the user gives into the value the source holds.</summary>
		protected virtual object TransformFromUserData(object userData)
		{
			return userData;
		}

		protected virtual void OnListChanged(ListChangedEventArgs e)
		{
			if (!m_suspendNotification && m_listChanged != null)
			{
				m_listChanged(this, e);
			}
		}

		public virtual IEnumerator GetEnumerator()
		{
			return new DataListEnumerator(this, Count);
		}

		/// <summary>
		/// A copy holding copies of the values read so far; the rest is read from the same source.
		/// </summary>
		public virtual object Clone()
		{
			DataList clone = (DataList)MemberwiseClone();
			clone.m_listChanged = null;
			clone.DetachFromData();
			foreach (KeyValuePair pair in m_data)
			{
				object value = pair.Value;
				ICloneable cloneable = value as ICloneable;
				clone.m_data.Add(new KeyValuePair(pair.Key, cloneable != null ? cloneable.Clone() : value));
			}
			clone.m_keysLoaded = m_keysLoaded;
			return clone;
		}

		#endregion

		#region IList

		/// <summary>The item at a position, as the IList indexer gives it.</summary>
		public object this[int index]
		{
			get { return ((IList)this)[index]; }
			set { ((IList)this)[index] = value; }
		}

		object IList.this[int index]
		{
			get { return GetValue(index); }
			set
			{
				if (!m_allowEdit)
					throw new NotSupportedException("You may not alter the contents of this list");
				object key = KeyOf(value);
				Data[index] = new KeyValuePair(key, value);
				OnWriteData(index, key, value);
				OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, index));
			}
		}

		int IList.Add(object value)
		{
			KeyValuePair pair = value as KeyValuePair;
			if (pair == null)
				pair = new KeyValuePair(KeyOf(value), value);
			// A list filled by hand before it read its keys counts as loaded: it does not take in
			// the source's rows (a new record's list would take every row of its table).
			m_keysLoaded = true;
			int index = Data.Add(pair);
			OnAddData(index, pair.Key, pair.Value);
			OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
			return index;
		}

		void IList.Insert(int index, object value)
		{
			KeyValuePair pair = value as KeyValuePair;
			if (pair == null)
				pair = new KeyValuePair(KeyOf(value), value);
			Data.Insert(index, pair);
			OnAddData(index, pair.Key, pair.Value);
			OnPositionsChanged();
			OnListChanged(new ListChangedEventArgs(ListChangedType.ItemAdded, index));
		}

		void IList.Remove(object value)
		{
			int index = ((IList)this).IndexOf(value);
			if (index != -1)
				RemoveAt(index);
		}

		public void RemoveAt(int index)
		{
			if (!m_allowRemove)
				throw new NotSupportedException("This collection does not support removals");
			object value = GetValue(index);
			KeyValuePair pair = m_data[index];
			m_data.RemoveAt(index);
			OnRemoveData(index, pair.Key, value);
			OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
		}

		void IList.Clear()
		{
			Clear(false);
		}

		/// <summary>Empties the list; it stays empty until items are added.</summary>
		public void Clear()
		{
			Clear(false);
		}

		public int Add(object value)
		{
			return ((IList)this).Add(value);
		}

		bool IList.Contains(object value)
		{
			return ((IList)this).IndexOf(value) != -1;
		}

		int IList.IndexOf(object value)
		{
			if (value == null)
				return -1;
			// The key finds the slot directly; the value there must be the same (or not read yet).
			object key = KeyOf(value);
			int index = Data.IndexOfKey(key);
			if (index != -1)
			{
				object held = m_data[index].Value;
				if (held == null || object.ReferenceEquals(held, value) || held.Equals(value))
					return index;
			}
			for (int i = 0; i < m_data.Count; i++)
			{
				object held = m_data[i].Value;
				if (held != null && (object.ReferenceEquals(held, value) || held.Equals(value)))
					return i;
			}
			return -1;
		}

		public void CopyTo(Array array, int index)
		{
			int count = Count;
			for (int i = 0; i < count; i++)
			{
				array.SetValue(GetValue(i), index + i);
			}
		}

		#endregion

		#region IBindingList

		public event ListChangedEventHandler ListChanged
		{
			add { m_listChanged += value; }
			remove { m_listChanged -= value; }
		}

		object IBindingList.AddNew()
		{
			throw new NotSupportedException("New items are added with Add");
		}

		void IBindingList.AddIndex(PropertyDescriptor property)
		{
		}

		void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction)
		{
			throw new NotSupportedException("Sort the list with Sort or SortAndFilter");
		}

		int IBindingList.Find(PropertyDescriptor property, object key)
		{
			int count = Count;
			for (int i = 0; i < count; i++)
			{
				object item = GetValue(i);
				if (item != null && object.Equals(property.GetValue(item), key))
					return i;
			}
			return -1;
		}

		void IBindingList.RemoveIndex(PropertyDescriptor property)
		{
		}

		void IBindingList.RemoveSort()
		{
			throw new NotSupportedException("Sort the list with Sort or SortAndFilter");
		}

		bool IBindingList.AllowNew
		{
			get { return false; }
		}

		bool IBindingList.IsSorted
		{
			get { return false; }
		}

		ListSortDirection IBindingList.SortDirection
		{
			get { return ListSortDirection.Ascending; }
		}

		PropertyDescriptor IBindingList.SortProperty
		{
			get { return null; }
		}

		bool IBindingList.SupportsChangeNotification
		{
			get { return true; }
		}

		bool IBindingList.SupportsSearching
		{
			get { return true; }
		}

		bool IBindingList.SupportsSorting
		{
			get { return false; }
		}

		#endregion

		#region ITypedList

		/// <summary>
		/// The properties of the item type the list class names in its BindableEntityList
		/// attribute, or of its first item.
		/// </summary>
		public virtual PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			Type itemType = null;
			object[] attributes = GetType().GetCustomAttributes(typeof(BindableEntityListAttribute), true);
			if (attributes.Length > 0)
			{
				itemType = ((BindableEntityListAttribute)attributes[0]).ItemType;
			}
			else if (Count > 0)
			{
				object first = GetValue(0);
				if (first != null)
					itemType = first.GetType();
			}
			if (itemType == null)
				return new PropertyDescriptorCollection(null);
			return TypeDescriptor.GetProperties(itemType);
		}

		public virtual string GetListName(PropertyDescriptor[] listAccessors)
		{
			return GetType().Name;
		}

		#endregion

		#region Nested types

		/// <summary>
		/// Walks the first <c>count</c> values of the list, reading them as it goes.
		/// </summary>
		protected class DataListEnumerator : IEnumerator
		{
			private readonly DataList m_list;
			private readonly int m_count;
			private int m_index = -1;

			public DataListEnumerator(DataList list, int count)
			{
				m_list = list;
				m_count = count;
			}

			public object Current
			{
				get
				{
					if (m_index < 0 || m_index >= m_count)
						throw new InvalidOperationException("The enumerator is not on an item");
					return m_list.GetValue(m_index);
				}
			}

			public bool MoveNext()
			{
				m_index++;
				return m_index < m_count && m_index < m_list.Count;
			}

			public void Reset()
			{
				m_index = -1;
			}
		}

		/// <summary>Compares slots by their values.</summary>
		private sealed class ValueComparer : IComparer<KeyValuePair>
		{
			private readonly IComparer m_comparer;

			public ValueComparer(IComparer comparer)
			{
				m_comparer = comparer ?? Comparer.Default;
			}

			public int Compare(KeyValuePair x, KeyValuePair y)
			{
				return m_comparer.Compare(x.Value, y.Value);
			}
		}

		#endregion
	}
}
