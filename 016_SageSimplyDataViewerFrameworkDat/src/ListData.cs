using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Sage.Simply.DataViewerFramework.Data
{
	/// <summary>
	/// Rows live either in memory or in the file cache, never both; Count and GetData check which
	/// one holds them.
	/// </summary>
	public class ListData : RawData
	{
		#region Private Members

		private object m_actualDataLock = new object();
		private object m_cacheFileLock = new object();


		private List<object> m_actualData;
		private List<int> m_availableRows;

		private ObjectFileCache m_cacheFile;

		private int m_lastReadLine = -1;
		private object m_lastReadData;

		#endregion
		#region Internal Classes

		private class PropertyComparer : IComparer<object>
		{
			private List<DataSort> m_dataSorts;
			public PropertyComparer(List<DataSort> dataSorts)
			{
				m_dataSorts = dataSorts;
			}
			#region IComparer<object> Members

			/// <summary>
			/// Sort keys are tried in order, and the first one that differs decides. A null value
			/// sorts first when ascending and last when descending.
			/// </summary>
			public int Compare(object x, object y)
			{
				int ret = 0;

				if (x == y) return 0;
				if (x == null || y == null) throw new Exception("Must have data objects");


				for (int i = 0; i < m_dataSorts.Count; i++)
				{
					IComparable left;
					IComparable right;

					if (m_dataSorts[i].Direction == DataSort.SORT_DIRECTION.NONE)
						continue;

					left = m_dataSorts[i].GetCompareValue(x);
					right = m_dataSorts[i].GetCompareValue(y);


					if (left == null && right == null)
						continue;

					if (left == null)
					{
						if (m_dataSorts[i].Direction == DataSort.SORT_DIRECTION.ASCENDING)
						{
							return -1;
						}
						else
						{
							return 1;
						}
					}
					if (right == null)
					{
						if (m_dataSorts[i].Direction == DataSort.SORT_DIRECTION.ASCENDING)
						{
							return 1;
						}
						else
						{
							return -1;
						}
					}

					string rightStr = right as string;
					string leftStr = left as string;

					// Two strings are compared ignoring case, so "abc" and "ABC" tie and fall
					// through to the next key.
					if (rightStr != null && leftStr != null)
					{
						if (m_dataSorts[i].Direction == DataSort.SORT_DIRECTION.ASCENDING)
						{
							ret = string.Compare(leftStr, rightStr, StringComparison.InvariantCultureIgnoreCase);
						}
						else
						{
							ret = string.Compare(rightStr, leftStr, StringComparison.InvariantCultureIgnoreCase);
						}
					}
					else
					{
						if (m_dataSorts[i].Direction == DataSort.SORT_DIRECTION.ASCENDING)
						{
							ret = left.CompareTo(right);
						}
						else
						{
							ret = right.CompareTo(left);
						}
					}
					if (ret != 0)
					{
						return ret;
					}
				}

				//if we are still equal, try to group total lines together

				if (ret == 0)
				{
					// When all keys tie, a header-only row goes ahead of a non-header row, which
					// keeps totals beside their group.
					IReportRow rowX = x as IReportRow;
					IReportRow rowY = y as IReportRow;
					if (rowX != null && rowY != null)
					{
						if (rowX.IsGroupHeaderOnly && !rowY.IsGroupHeaderOnly)
						{
							return -1;
						}
						else if (!rowX.IsGroupHeaderOnly && rowY.IsGroupHeaderOnly)
						{
							return 1;
						}
					}
				}


				return ret;
			}

			#endregion
		}
		#endregion

		public ListData()
		{
			m_actualData = new List<object>();
		}

		public ListData(System.Collections.IList data)
		{
			m_actualData = new List<object>();
			foreach (object obj in data)
			{
				m_actualData.Add(obj);
			}
		}

		/// <summary>
		/// The given list is kept, not copied, so sorting reorders the caller's list.
		/// </summary>
		public ListData(List<object> data)
		{
			m_actualData = data;
		}

		public List<object> ActualData
		{
			get { return m_actualData; }
		}


		#region Abstract Implementations

		public override int Count()
		{
			lock (m_actualDataLock)
			{
				if (m_availableRows != null)
				{
					return m_availableRows.Count;
				}
				else if (m_actualData != null)
				{
					return m_actualData.Count;
				}
				else
				{
					// This branch is reached only once Cache has dropped the in-memory list.
					return m_cacheFile.CacheCount;
				}
			}
		}

		public override object GetData(int idx)
		{
			// The one-row cache is read without the lock, so a repeated index skips the disk read.
			if (idx == m_lastReadLine)
				return m_lastReadData;

			lock (m_actualDataLock)
			{
				int index = idx;
				if (m_availableRows != null)
				{
					// When m_availableRows is set, idx is a position in it and is mapped to a row
					// index.
					index = m_availableRows[idx];
				}

				if (m_actualData == null)
				{
                    m_lastReadData = m_cacheFile.UnCacheObject(index);
				}
				else
				{
					m_lastReadData = m_actualData[index];
				}
				m_lastReadLine = idx;
				return m_lastReadData;
			}
		}

		public override void ApplySortFilter()
		{
			// we are modifying the actual collection of objects, so just
			// beware you are modifying the data.  this can mean user sorts 
			// before and then after getting data is not the same
			lock (m_cacheFileLock)
			{
				// Locks are taken cache-file first, then data, as in Dispose, so the two cannot
				// deadlock.
				lock (m_actualDataLock)
				{
					// Cached rows are loaded back first because sorting needs the in-memory list.
					UnCache();
					// The read cache is cleared after UnCache, which reads through it, and before the
					// rows move, because an index can point to another row after the sort.
					m_lastReadLine = -1;
					m_lastReadData = null;
					if (Sort.Count > 0)
					{
						m_actualData.Sort(new PropertyComparer(this.Sort));
					}
					m_availableRows = null;
				}
			}
		}

		public override void Cache()
		{
			lock (m_cacheFileLock)
			{
				if (m_actualData == null) return;
				if (m_actualData.Count <= 0) return;

				//check to see if its serializable
				object[] customAttributes = this.m_actualData[0].GetType().GetCustomAttributes(true);

				bool isSerializable = false;
				foreach (Attribute customAtt in customAttributes)
				{
					if (customAtt is SerializableAttribute)
					{
						isSerializable = true;
						break;
					}
				}

				//its not serializable, so just bail, extra memory usage is the price
				if (!isSerializable) return;

				m_cacheFile = new ObjectFileCache();

				try
				{
					m_cacheFile.CacheList(m_actualData);
				}
				catch (Exception)
				{
					// A row that cannot be written keeps the rows in memory, as for a type that
					// is not serializable.
					m_cacheFile.Dispose();
					m_cacheFile = null;
					return;
				}
				lock (m_actualDataLock)
				{
					// The list is dropped only after every row is written, so readers see memory
					// or a complete file.
					m_actualData = null;
				}
			}
		}

		public override void StartCache()
		{
			System.Threading.ThreadStart threadStart = new System.Threading.ThreadStart(Cache);
			System.Threading.Thread cacheThread = new System.Threading.Thread(threadStart);
			cacheThread.Start();
		}

		public override void Dispose()
		{
			// we don't want to delete the file if someone is reading from it
			lock (m_cacheFileLock)
			{
				lock (m_actualDataLock)
				{
					if (m_cacheFile != null) m_cacheFile.Dispose();
					m_cacheFile = null;
					m_actualData = null;
				}
			}
		}

		#endregion

		#region Internal Helper Functions
		/// <summary>
		/// Called with both locks held; it reads through GetData, which reenters the data lock on
		/// the same thread.
		/// </summary>
		private void UnCache()
		{
			if (m_actualData != null) return;
			int count = this.Count();
			List<object> data = new List<object>(count);
			for (int i = 0; i < count; i++)
			{
				data.Add(this.GetData(i));
			}
			m_actualData = data;
			m_cacheFile.Dispose();
			m_cacheFile = null;
		}

		#endregion


	}

}
