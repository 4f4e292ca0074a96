using System;
using System.Collections;

namespace Sage.DALRONO.RALNONO.Framework.Common.Collections
{
    /// <summary>
    /// Keyed list of data
    /// 
    /// This list is a list of data with keys.  The list
    /// is built by keeping place holders for the actual data elements, 
    /// assigning keys to the elements and then the data is loaded lazily.
    /// The elements are locked in sorted order ( sorted based on the key ).
    /// KeyedDataList implements IKeyedDataList, allowing the user to get items
    /// by using a key.  The list also implements IDataSource, allowing a
    /// derived class of KeyedDataList to attach itself to another keyedDataList,
    /// thereby syncronizing the contents between 2 keyedDataLists.
    /// </summary>
    [Serializable]
    public abstract class KeyedDataList : DataList, IKeyedDataList
    {
        /// <summary>
        /// Maps each key to its position in Data. It is null until first read through DataMap, and
        /// setting it back to null forces a rebuild from Data on the next access, so any operation
        /// that shifts positions in bulk only has to drop it.
        /// </summary>
        private IDictionary m_dataMap;

        #region Construction

        /// <summary>
        /// Constructs a new data list
        /// </summary>
        /// <param name="ds"></param>
        protected KeyedDataList(ICollectionDataSource ds)
            : base(ds)
        {
            m_dataSource = ds;
        }

        protected KeyedDataList()
        {

        }
        #endregion

        #region IKeyedDataList

        /// <summary>
        /// Retrieve an item by its key.
        /// </summary>
        /// <param name="key">Key of the item to retrieve.</param>
        /// <returns>object whos key matches the key passed in.</returns>
        object IKeyedDataList.ReadItem(object key)
        {
            // An absent key gives -1 and the method returns null, so a caller cannot tell a
            // missing key from a present key whose value is null.
            int index = this.KeyedDataListInterface.IndexOfKey(key);
            if (index != -1)
                return ((IList)this)[index];
            else
                return null;
        }

        /// <summary>
        /// Set the value for a specific key.
        /// </summary>
        /// <param name="key">Key of the item to set.</param>
        /// <param name="value">Object to set the key to</param>
        void IKeyedDataList.SetItem(object key, object value)
        {
            if (!this.AllowEdit)
                throw new NotSupportedException("You may not alter the contents of this list");
            // An existing key keeps its position and only has its value replaced. A new key is
            // appended through the list's Add path rather than written to Data directly.
            int index = this.KeyedDataListInterface.IndexOfKey(key);
            if (index != -1)
                this.Data[index].Value = value;
            else
                ListInterface.Add(new KeyValuePair(key, value));
        }

        /// <summary>
        /// Remove an item by their key value.
        /// </summary>
        /// <param name="key">Key of the item to remove.</param>
        void IKeyedDataList.RemoveByKey(object key)
        {
            if (!this.AllowRemove)
                throw new NotSupportedException("This collection does not support removals");
            // The raw map lookup returns null for an absent key, and that case is a silent no-op
            // rather than an error.
            object indexObject = DataMap[key];
            if (indexObject == null)
                return;
            int index = (int)indexObject;
            // RemoveAt reaches OnRemoveData, which drops the key and renumbers every later entry
            // in the map.
            this.RemoveAt(index);			// we use the collections own remove method here, because we want the notification and any business object processing to take place (as opposed to implementing a new 'dont notify' version of RemoveAt).

            if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.Collections))
            {
                Log.DebugFormat(LogCategory.Collections, "RemoveByKey, key: {0}, index: {1}", key, index.ToString());
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// List IKeyedDataList interface support
        /// </summary>
        protected IKeyedDataList KeyedDataListInterface
        {
            [System.Diagnostics.DebuggerStepThrough]
            get { return this; }
        }

        /// <summary>
        /// Table of Key to Index values
        /// 
        /// We lazily construct this data map for a speedup of our object
        /// instantation when a KeyedDataList is constructed.
        /// </summary>
        protected IDictionary DataMap
        {
            get
            {
                // The map is built on first use from the current order of Data. For keys (a, b, c)
                // this gives a→0, b→1, c→2. A duplicate key keeps only its last index.
                if (this.m_dataMap == null)
                {
                    this.CreateDataMap(this.Data.Count);
                    for (int i = 0; i < this.Data.Count; i++)
                    {
                        this.m_dataMap[this.Data[i].Key] = i;
                    }
                }
                return m_dataMap;
            }
        }

        #region IFilteredCollection Members

        /// <summary>
        /// Accessor for the dictionary
        /// </summary>
        object IKeyedDataList.this[object key]
        {
            get
            {
                return this.KeyedDataListInterface.ReadItem(key);
            }
            set
            {
                this.KeyedDataListInterface.SetItem(key, value);
            }
        }

        bool IKeyedDataList.ContainsKey(object key)
        {
            return this.DataMap.Contains(key);
        }
        #endregion
        #endregion
        #region Methods

        /// <summary>
        /// Copies the contents of one list into this one, converting it to the new list type.
        /// </summary>
        /// <param name="oldList"></param>
        /// <remarks>
        /// This method is used extensively in the Refresh and UnlockAll methods, for efficient
        /// copying of one list's contents into another.
        /// </remarks>
        public override void CopyFrom(DataList oldList)
        {
            // The cast throws InvalidCastException if oldList is not a KeyedDataList.
            KeyedDataList keyedDataList = (KeyedDataList)oldList;
            // The map is created before base.CopyFrom runs, because the copy may add entries
            // through OnAddData, which writes into DataMap.
            CreateDataMap(oldList.Count);
            base.CopyFrom(keyedDataList);

            // The old list's indexes are copied as they stand. This is only right while
            // base.CopyFrom keeps the same element order.
            if (keyedDataList.m_dataMap != null)
            {
                foreach (object key in keyedDataList.m_dataMap.Keys)
                {
                    object index = keyedDataList.m_dataMap[key];
                    this.m_dataMap[key] = index;
                }
            }
        }

        /// <summary>
        /// Creates the appropriate instance of the data map
        /// </summary>
        /// <param name="count">Approximate number of items the map will have</param>
        private void CreateDataMap(int count)
        {
            // When the source can fetch asynchronously, the map may be touched from more than one
            // thread, so it gets a synchronized Hashtable. Otherwise it gets a HybridDictionary,
            // which stays small for short lists. m_dataSource must be set before this runs.
            if (m_dataSource.SupportsAsyncFetch)
            {
                m_dataMap = Hashtable.Synchronized(new Hashtable(count));
            }
            else
            {
                this.m_dataMap = new System.Collections.Specialized.HybridDictionary(count);
            }
        }

        /// <summary>
        /// Retrieve the index of an item from the table of contents by its key.
        /// </summary>
        /// <param name="key">Key of the item whos index is sought.</param>
        /// <returns>The index value</returns>
        int IKeyedDataList.IndexOfKey(object key)
        {
            object index = DataMap[key];
            if (index != null)
                return (int)index;
            else
                return -1;
        }

        /// <summary>
        /// Does this list contain an element by the specified key?
        /// </summary>
        /// <param name="key">
        /// The key to search
        /// </param>
        /// <returns>
        /// <c>true</c> if the key exists within this list,
        /// <c>false</c> otherwise.
        /// </returns>
        public bool ContainsKey(object key)
        {
            return -1 != this.KeyedDataListInterface.IndexOfKey(key);
        }

        /// <summary>
        /// Suppliment adding elements to the array by maintaining
        /// our dictionary structure.
        /// </summary>
        /// <param name="index">
        /// Index of the new item being added
        /// </param>
        /// <param name="key">
        /// they key of the item being added
        /// </param>
        /// <param name="data">
        /// The item being added
        /// </param>
        protected override void OnAddData(int index, object key, object data)
        {
            base.OnAddData(index, key, data);

            if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.Collections))
            {
                Log.DebugFormat(LogCategory.Collections, "Keying key {0} to index {1}", key, index.ToString());
            }
            // Adding an existing key overwrites its index, leaving the old position unmapped.
            this.DataMap[key] = index;
        }

        /// <summary>
        /// Suppliment altering the contents of an element by
        /// maintaining our dictionary structure.
        /// </summary>
        /// <param name="index">
        /// Index of the item being altered
        /// </param>
        /// <param name="key">
        /// The key of the item being altered
        /// </param>
        /// <param name="data">
        /// The item being altered
        /// </param>
        protected override void OnWriteData(int index, object key, object data)
        {
            base.OnWriteData(index, key, data);

            if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.Collections))
            {
                Log.DebugFormat(LogCategory.Collections, "Keying key {0} to index {1}", key, index.ToString());
            }
            DataMap[key] = index;
        }

        /// <summary>
        /// Supplement the clear operation by clearing the table of contents.
        /// </summary>
        protected override void OnClear()
        {
            base.OnClear();
            // The DataMap getter rebuilds a null map from Data before clearing it. This relies on
            // base.OnClear having already emptied Data.
            this.DataMap.Clear();
        }

        /// <summary>
        /// Detach from the current datasource.
        /// </summary>
        protected override void DetachFromData()
        {
            base.DetachFromData();
            // After detaching, the map is left null so it can be rebuilt lazily from whatever data
            // is attached next.
            this.m_dataMap = null;
        }

        /// <summary>
        /// Suppliment the RemoveData routine by updating
        /// the map and removing our cross referenced node.
        /// </summary>
        /// <param name="index">
        /// The index of the item being removed
        /// </param>
        /// <param name="key">
        /// The key of the item being removed
        /// </param>
        /// <param name="data">
        /// The item being removed
        /// </param>
        protected override void OnRemoveData(int index, object key, object data)
        {
            base.OnRemoveData(index, key, data);

            if (Log.IsDebugEnabled && Logger.IsCategoryEnabled(LogCategory.Collections))
            {
                Log.DebugFormat(LogCategory.Collections, "Removing key {0}, index {1}", key, index.ToString());
            }
            // Every entry after the removed one moves down by one, so their indexes are rewritten.
            // Removing index 1 from (a, b, c) leaves a→0, c→1. This costs O(n) per removal.
            DataMap.Remove(key);
            for (int i = index; i < this.Data.Count; i++)
                this.DataMap[this.Data[i].Key] = i;
        }

        /// <summary>
        /// Sort and filter the list using the same filter that was used last time, and return the count.
        /// </summary>
        /// <returns>The number of elements in the list.</returns>
        public virtual int Refresh()
        {
            return SortAndFilter(Filter);
        }

        /// <summary>
        /// Sort and filter the list and retrieve the count.
        /// </summary>
        /// <returns>The number of elements in the list.</returns>
        public virtual int SortAndFilter(EntityFilter filter)
        {
            #region Trace
            if (Log.IsInfoEnabled && Logger.IsCategoryEnabled(LogCategory.Collections))
            {
                // filter.ToString() is called when logging is on, so a null filter throws
                // NullReferenceException here.
                Log.InfoFormat(LogCategory.Collections, "Sorting {0} collection using filter: {1}", this.GetType().Name, filter.ToString());
            }
            #endregion
            Filter = filter;
            // The old map and data are captured before the detach, so already loaded values can be
            // carried over to the rebuilt list. The map may still be null if it was never built.
            IDictionary oldKeyMap = m_dataMap;
            KeyValuePairList oldDataList = Data;

            // Setup to load data directly so we don't trigger excessive updates or access the 
            // dataMap (which can result in full key loading)
            m_suspendNotification = true;
            s_loadingDataDirectly = true;
            try
            {
                DetachFromData();
                KeyedDataList dsList = DataSource as KeyedDataList;
                if (null != dsList)
                {
                    //do the sort of our data source
                    dsList.SortAndFilter(filter);
                    // When attached to another KeyedDataList, this list mirrors that list's order
                    // after the sort. A value is reused only if the source entry is loaded and
                    // this list held the key before. Otherwise a null placeholder is created for
                    // lazy loading.
                    foreach (KeyValuePair myKVP in dsList.Data)
                    {
                        //create the places where the data will go.
                        KeyValuePair kvp = null;
                        if (null == myKVP.Value || null == oldKeyMap || !oldKeyMap.Contains(myKVP.Key))
                            kvp = new KeyValuePair(myKVP.Key, null);
                        else
                        {
                            int index = (int)oldKeyMap[myKVP.Key];
                            // This shares the old KeyValuePair instance instead of copying it, so
                            // the loaded value is kept without touching the source.
                            kvp = oldDataList[index];
                        }
                        int newIndex = this.Data.Add(kvp);
                        this.DataMap[kvp.Key] = newIndex;
                    }
                }
                else
                {
                    //Get the keys
                    KeyValuePairList keyAndRevisions = DataSource.LoadKeysAndRevisions(filter);

                    //For each key, put in place holders where the data will go. 
                    foreach (KeyValuePair pair in keyAndRevisions)
                    {
                        KeyValuePair kvp = new KeyValuePair(pair.Key, null);
                        int oldKeyIndex = -1;
                        if (null != oldKeyMap && oldKeyMap.Contains(kvp.Key))
                            oldKeyIndex = (int) oldKeyMap[kvp.Key];
                    
                        if (-1 != oldKeyIndex)
                        {
                            //Use old data if possible
                            KeyValuePair oldPair = oldDataList[oldKeyIndex];
                            if (null != oldPair.Value)
                            {
                                // A null revision from the source keeps the old value unchecked.
                                // If both revisions are present, the old value is kept only when
                                // they are equal. If they differ, it stays null so it is reloaded.
                                if (null == pair.Value)
                                {
                                    kvp.Value = oldPair.Value;
                                }
                                else
                                {
                                    // GetRevision returns a Revision, and calling Equals on it
                                    // assumes the value is non-null.
                                    Revision oldRevision = this.DataSource.GetRevision(oldPair.Value);
                                    Revision newRevision = (Revision)pair.Value;
                                    if (oldRevision.Equals(newRevision))
                                    {
                                        kvp.Value = oldPair.Value;
                                    }
                                }
                            }
                        }
                        int index;
                        index = this.Data.Add(kvp);
                        this.DataMap[kvp.Key] = index;

                    } //end foreach
                } //end else
            }
            finally
            {
                s_loadingDataDirectly = false;
                m_suspendNotification = false;
            }

            // The old structures are cleared only after the rebuild. Entries that were reused are
            // shared objects, and they stay referenced by the new Data.
            if (null != oldKeyMap)
                oldKeyMap.Clear();
            oldDataList.Clear();
            // A single Reset event replaces the per-item notifications that were suppressed above.
            OnListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.Reset, -1));
            return this.Count;
        }

        /// <summary>
        /// Clears the collection.
        /// </summary>
        /// <param name="forceKeyReload">
        /// True if even the key will be forced to be loaded for the list.
        /// </param>
        public override void Clear(bool forceKeyReload)
        {
            base.Clear(forceKeyReload);
            this.m_dataMap = null;
        }

        /// <summary>
        /// Permanently reorder the elements in the collection
        /// according to the specified IComparer.  Upon subsequent access
        /// elements in the collection will be taken from their new 
        /// locations and the user will see them in the new sort order.
        /// </summary>
        /// <param name="comparer">
        /// An implementation of IComparer that can be used to
        /// compare the values of two elements in this collection.
        /// </param>
        public override void Sort(IComparer comparer)
        {
            base.Sort(comparer);
            // An attached source list is reordered to match this list's new key order, so the two
            // stay aligned by index.
            KeyedDataList dsList = this.DataSource as KeyedDataList;
            if (null != dsList)
                dsList.Sort(new SortByLocalKeyOrder(this.Data));
            // Positions have changed, so the map is dropped and rebuilt lazily.
            this.m_dataMap = null;
        }

        /// <summary>
        /// Removes <paramref name="count"/> number of items starting at <paramref name="index"/>.
        /// </summary>
        /// <param name="index">The index of the first item to remove.</param>
        /// <param name="count">The number elements to remove.</param>
        public override void RemoveRange(int index, int count)
        {
            base.RemoveRange(index, count);
            this.m_dataMap = null;
        }

        /// <summary>
        /// Adds the the elements from <paramref name="collection"/> to the end of
        /// the list.
        /// </summary>
        /// <param name="collection">The list to add to the end of this one.</param>
        public override void AddRange(IEnumerable collection)
        {
            base.AddRange(collection);
            this.m_dataMap = null;
        }

        /// <summary>
        /// An insert moved the later keys down one place, so the map is rebuilt lazily.
        /// </summary>
        protected override void OnPositionsChanged()
        {
            base.OnPositionsChanged();
            this.m_dataMap = null;
        }

        /// <summary>
        /// This function allows the business object to the change the key
        /// of an entity without unloading the entity itself.  
        /// </summary>
        /// <param name="index">
        /// The index of the key being changed.
        /// </param>
        /// <param name="newKey">
        /// The value the key is being changed to.
        /// </param>
        protected virtual void RefreshKeyInData(int index, object newKey)
        {
            //if this list is attached to another keyedDataList
            KeyedDataList dsList = this.DataSource as KeyedDataList;
            // The source list is updated first, at the same index. This assumes both lists hold
            // the same number of elements in the same order.
            if (null != dsList)
            {
                //call refresh on that data source list
                dsList.RefreshKeyInData(index, newKey);
            }
            if (index >= this.Data.Count)
                throw new System.InvalidOperationException("The number of elements in EntityList is not the same as the number of items in EntityDHOList.");

            KeyValuePair pair = this.Data[index];
            // Only a loaded entry can be rekeyed. A placeholder has no value to carry under the
            // new key.
            if (pair.Value == null)
            {
                throw new System.InvalidOperationException("RefreshKeyInData method shouldn't be called when list is not fully loaded");
            }
            if (!newKey.Equals(pair.Key))
            {
                if (this.DataMap.Contains(pair.Key))
                {
                    this.DataMap.Remove(pair.Key);
                }
                // Add throws if newKey is already mapped to another element.
                this.DataMap.Add(newKey, index);
                this.Data[index] = new KeyValuePair(newKey, pair.Value);
            }
        }

        #endregion
        #region Sorting functor

        /// <summary>
        /// This comparer orders elements by their key's position in m_sortedKeys. Null elements
        /// sort after non-null ones.
        /// </summary>
        internal class SortByLocalKeyOrder : System.Collections.Generic.Comparer<KeyValuePair>
        {
            KeyValuePairList m_sortedKeys;

            public SortByLocalKeyOrder(KeyValuePairList sortedKeys)
            {
                m_sortedKeys = sortedKeys;
            }

            public override int Compare(KeyValuePair x, KeyValuePair y)
            {
                // Keys are compared with == on object, which is reference equality. Boxed value
                // keys with equal values therefore fall through to the index comparison, which
                // gives 0 for them anyway.
                if (object.ReferenceEquals(x, y) || (x.Key == y.Key))
                    return 0;
                else
                    if (null == x && null != y)
                        return 1;
                    else if (null != x && null == y)
                        return -1;
                    else
                        return m_sortedKeys.IndexOfKey(x.Key) - m_sortedKeys.IndexOfKey(y.Key);
            }
        }

        #endregion
    }
}
