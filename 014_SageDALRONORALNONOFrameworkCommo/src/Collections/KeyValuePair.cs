/*
 * Holds key/value slots in a list that keeps insertion order and allows duplicate keys; lookups
 * are a linear scan with object.Equals. KeyValuePairList does the work on a private List.
 * SyncKeyValuePairList overrides every virtual member except ContainsKey to run the base code
 * under one private lock, and ContainsKey stays locked because it goes through the overridden
 * IndexOfKey. The lists hold references to the slots, not copies, so a slot's Value can be changed
 * through any holder without taking the list's lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Sage.DALRONO.RALNONO.Framework.Common.Collections
{
	/// <summary>
	/// One slot of a data list: the key and, once loaded, the value.
	/// </summary>
	[Serializable]
	public class KeyValuePair
	{
		/// <summary>
		/// Fixed at construction; only the value can be replaced later.
		/// </summary>
		private readonly object m_key;
		private object m_value;

		public KeyValuePair(object key, object value)
		{
			m_key = key;
			m_value = value;
		}

		public object Key
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_key; }
		}

		public object Value
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_value; }
			[System.Diagnostics.DebuggerStepThrough]
			set { m_value = value; }
		}

		public override string ToString()
		{
			return string.Format("{0} => {1}", m_key, m_value);
		}
	}

	/// <summary>
	/// An ordered list of key/value slots.
	/// </summary>
	[Serializable]
	public class KeyValuePairList : IEnumerable
	{
		private readonly List<KeyValuePair> m_list = new List<KeyValuePair>();

		public KeyValuePairList()
		{
		}

		public virtual int Count
		{
			get { return m_list.Count; }
		}

		public virtual KeyValuePair this[int index]
		{
			get { return m_list[index]; }
			set { m_list[index] = value; }
		}

		/// <summary>The keys, in list order.</summary>
		public virtual ICollection Keys
		{
			get
			{
				// A new ArrayList is built on every read, so changing it leaves the list alone,
				// and it does not follow later changes to the list.
				ArrayList keys = new ArrayList(m_list.Count);
				foreach (KeyValuePair pair in m_list)
				{
					keys.Add(pair.Key);
				}
				return keys;
			}
		}

		public virtual int Add(KeyValuePair pair)
		{
			m_list.Add(pair);
			// The new slot is always last, so its index is Count - 1 after the add; a list that
			// held 3 slots returns 3.
			return m_list.Count - 1;
		}

		public virtual void Insert(int index, KeyValuePair pair)
		{
			m_list.Insert(index, pair);
		}

		public virtual void RemoveAt(int index)
		{
			m_list.RemoveAt(index);
		}

		public virtual void RemoveRange(int index, int count)
		{
			m_list.RemoveRange(index, count);
		}

		public virtual void Clear()
		{
			m_list.Clear();
		}

		public virtual bool ContainsKey(object key)
		{
			return IndexOfKey(key) != -1;
		}

		/// <summary>Position of the first slot whose key equals <paramref name="key"/>, or -1.</summary>
		public virtual int IndexOfKey(object key)
		{
			for (int i = 0; i < m_list.Count; i++)
			{
				// object.Equals accepts null on either side, so a null key matches the first slot
				// whose key is null instead of throwing; with duplicate keys only the first index
				// is ever found.
				if (object.Equals(m_list[i].Key, key))
				{
					return i;
				}
			}
			return -1;
		}

		public virtual void Sort(IComparer<KeyValuePair> comparer)
		{
			// List.Sort is not stable; the slot position breaks ties so equal slots keep their order.
			List<KeyValuePair> copy = new List<KeyValuePair>(m_list);
			// Keyed by reference with the runtime's identity hash, so two slots with equal
			// contents still get separate positions; if one slot object sits in the list twice,
			// the later index overwrites the earlier.
			Dictionary<KeyValuePair, int> position = new Dictionary<KeyValuePair, int>(ReferenceComparer.Instance);
			for (int i = 0; i < copy.Count; i++)
				position[copy[i]] = i;
			m_list.Sort(delegate(KeyValuePair x, KeyValuePair y)
			{
				int result = comparer.Compare(x, y);
				// Positions were recorded before the sort began, so they stay the original order
				// while m_list is reordered: slots from positions 0 and 2 that the comparer calls
				// equal compare as 0 against 2, and the slot from position 0 stays first.
				return result != 0 ? result : position[x].CompareTo(position[y]);
			});
		}

		public virtual IEnumerator GetEnumerator()
		{
			// Enumerates the live list; adding or removing during a foreach makes the List
			// enumerator throw InvalidOperationException.
			return m_list.GetEnumerator();
		}

		private sealed class ReferenceComparer : IEqualityComparer<KeyValuePair>
		{
			public static readonly ReferenceComparer Instance = new ReferenceComparer();

			public bool Equals(KeyValuePair x, KeyValuePair y)
			{
				return object.ReferenceEquals(x, y);
			}

			public int GetHashCode(KeyValuePair obj)
			{
				return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
			}
		}
	}

	/// <summary>
	/// A key/value list that can be used from several threads at once.
	/// </summary>
	[Serializable]
	public class SyncKeyValuePairList : KeyValuePairList
	{
		/// <summary>
		/// One lock guards each call on its own; a sequence such as IndexOfKey followed by RemoveAt
		/// is not held under it as a whole.
		/// </summary>
		private readonly object m_lock = new object();

		public override int Count
		{
			get { lock (m_lock) return base.Count; }
		}

		public override KeyValuePair this[int index]
		{
			get { lock (m_lock) return base[index]; }
			set { lock (m_lock) base[index] = value; }
		}

		public override ICollection Keys
		{
			get { lock (m_lock) return base.Keys; }
		}

		public override int Add(KeyValuePair pair)
		{
			lock (m_lock) return base.Add(pair);
		}

		public override void Insert(int index, KeyValuePair pair)
		{
			lock (m_lock) base.Insert(index, pair);
		}

		public override void RemoveAt(int index)
		{
			lock (m_lock) base.RemoveAt(index);
		}

		public override void RemoveRange(int index, int count)
		{
			lock (m_lock) base.RemoveRange(index, count);
		}

		public override void Clear()
		{
			lock (m_lock) base.Clear();
		}

		public override int IndexOfKey(object key)
		{
			lock (m_lock) return base.IndexOfKey(key);
		}

		public override void Sort(IComparer<KeyValuePair> comparer)
		{
			lock (m_lock) base.Sort(comparer);
		}

		public override IEnumerator GetEnumerator()
		{
			// Enumerates a snapshot so another thread can change the list meanwhile.
			lock (m_lock)
			{
				ArrayList snapshot = new ArrayList();
				// GetBaseEnumerable is lazy, so it is drained here inside the lock; returning it
				// unread would walk the live list after the lock is released.
				foreach (object item in GetBaseEnumerable())
					snapshot.Add(item);
				return snapshot.GetEnumerator();
			}
		}

		private IEnumerable GetBaseEnumerable()
		{
			// Uses the base class's enumerator over the live list; calling this class's
			// GetEnumerator here would recurse into the snapshot code.
			IEnumerator e = base.GetEnumerator();
			while (e.MoveNext())
				yield return e.Current;
		}
	}
}
