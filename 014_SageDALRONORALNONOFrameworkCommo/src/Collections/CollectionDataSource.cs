using System;
using System.Collections;

namespace Sage.DALRONO.RALNONO.Framework.Common.Collections
{
	/// <summary>
	/// Where a <see cref="DataList"/> gets its keys and values from.
	/// </summary>
	public interface ICollectionDataSource
	{
		/// <summary>True when the source can be read from another thread.</summary>
		bool SupportsAsyncFetch { get; }

		/// <summary>The keys of the items the filter selects, in its order, each with the revision of the stored item (or null).</summary>
		KeyValuePairList LoadKeysAndRevisions(EntityFilter filter);

		/// <summary>The revision of an item this source gave out.</summary>
		Revision GetRevision(object item);

		/// <summary>The key of an item this source gave out or will store.</summary>
		object GetKey(object item);

		/// <summary>The items for the given keys (in any order).</summary>
		IEnumerable GetDataRange(ICollection keys);

		/// <summary>Every item the filter selects, in its order.</summary>
		IEnumerable GetAllData(EntitySortOrder filter);

		/// <summary>Adds to <paramref name="keys"/> the keys of the items the filter selects.</summary>
		void LoadKeys(IList keys, EntityFilter filter);

		/// <summary>Gives back whatever the source holds open between calls.</summary>
		void ReleaseOperation();
	}

	/// <summary>
	/// Base of the sources that read their items from outside the list (the data holders' sources).
	/// </summary>
	[Serializable]
	public abstract class CollectionDataSource : ICollectionDataSource
	{
		protected CollectionDataSource()
		{
		}

		public abstract bool SupportsAsyncFetch { get; }
		public abstract KeyValuePairList LoadKeysAndRevisions(EntityFilter filter);
		public abstract Revision GetRevision(object item);
		public abstract object GetKey(object item);
		public abstract IEnumerable GetDataRange(ICollection keys);
		public abstract IEnumerable GetAllData(EntitySortOrder filter);

		public virtual void LoadKeys(IList keys, EntityFilter filter)
		{
			foreach (KeyValuePair pair in LoadKeysAndRevisions(filter))
			{
				keys.Add(pair.Key);
			}
		}

		public virtual void ReleaseOperation()
		{
		}
	}
}
