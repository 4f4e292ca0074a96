/*
 * Keeps entity data holders in a keyed list and serves them to an entity list through
 * ICollectionDataSource. Key loads sort and filter the list first and then read keys and revisions
 * from Data. Range reads fetch items by key, and async support and release pass through to the
 * underlying source when one exists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Sage.DALRONO.RALNONO.Framework.DataAccess.Collections
{
	/// <summary>
	/// The data holders of a list, by key, read lazily from a <see cref="DHODataSource"/>.
	/// It is itself the data source of the entity list built over it.
	/// </summary>
	[Serializable]
	public class EntityDHOList : KeyedDataList, ICollectionDataSource, ICloneable
	{
		public EntityDHOList(ICollectionDataSource ds)
			: base(ds)
		{
		}

		public int Add(EntityDHO dho)
		{
			return ListInterface.Add(dho);
		}

		public void Remove(EntityDHO dho)
		{
			// Tries the key lookup first. If the key is absent or its slot holds a different
			// object, it falls back to searching for the object itself, and it does nothing when
			// neither search finds it.
			int index = KeyedDataListInterface.IndexOfKey(dho.Key);
			if (index == -1 || !object.ReferenceEquals(Data[index].Value, dho))
			{
				index = ListInterface.IndexOf(dho);
			}
			if (index != -1)
			{
				RemoveAt(index);
			}
		}

		#region ICollectionDataSource

		bool ICollectionDataSource.SupportsAsyncFetch
		{
			// This is false when there is no underlying data source.
			get { return m_dataSource != null && m_dataSource.SupportsAsyncFetch; }
		}

		KeyValuePairList ICollectionDataSource.LoadKeysAndRevisions(EntityFilter filter)
		{
			SortAndFilter(filter);
			KeyValuePairList keys = new KeyValuePairList();
			foreach (KeyValuePair pair in Data)
			{
				EntityDHO dho = pair.Value as EntityDHO;
				// Entries whose value is not an EntityDHO are still listed, with a null revision.
				keys.Add(new KeyValuePair(pair.Key, dho == null ? null : dho.Revision));
			}
			return keys;
		}

		Revision ICollectionDataSource.GetRevision(object item)
		{
			return ((EntityDHO)item).Revision;
		}

		object ICollectionDataSource.GetKey(object item)
		{
			return ((EntityDHO)item).Key;
		}

		IEnumerable ICollectionDataSource.GetDataRange(ICollection keys)
		{
			List<EntityDHO> dhos = new List<EntityDHO>();
			foreach (object key in keys)
			{
				// Keys that read to null or to a non-EntityDHO are skipped, so the result can be
				// shorter than keys and does not line up with it by position.
				EntityDHO dho = KeyedDataListInterface.ReadItem(key) as EntityDHO;
				if (dho != null)
					dhos.Add(dho);
			}
			return dhos;
		}

		IEnumerable ICollectionDataSource.GetAllData(EntitySortOrder filter)
		{
			// A sort order that is not an EntityFilter reaches LoadAll as null.
			LoadAll(filter as EntityFilter);
			return LoadedValues;
		}

		void ICollectionDataSource.LoadKeys(IList keys, EntityFilter filter)
		{
			SortAndFilter(filter);
			foreach (KeyValuePair pair in Data)
			{
				keys.Add(pair.Key);
			}
		}

		void ICollectionDataSource.ReleaseOperation()
		{
			if (m_dataSource != null)
				m_dataSource.ReleaseOperation();
		}

		#endregion
	}
}
