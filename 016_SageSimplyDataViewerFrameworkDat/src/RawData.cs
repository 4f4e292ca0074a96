using System;
using System.Collections.Generic;

namespace Sage.Simply.DataViewerFramework.Data
{
	/// <summary>
	/// A sortable row source; Sort is created on first read, so it is never null unless set to
	/// null.
	/// </summary>
	public abstract class RawData : IDisposable
	{
		#region Private Members
		private List<DataSort> m_sort;
		#endregion
		#region Public Members
		public List<DataSort> Sort
		{
			get
			{
				if (m_sort == null)
				{
					m_sort = new List<DataSort>();
				}
				return m_sort;
			}
			set { m_sort = value; }
		}

		public RawData()
		{ }
		#endregion
		#region Abstract Members
		/// <summary>
		/// Returns the number of records of data
		/// </summary>
		/// <returns>The number of records of data</returns>
		public abstract int Count();
		/// <summary>
		/// Gets the object at index
		/// </summary>
		/// <param name="idx">the zero based index of the object</param>
		/// <returns>the object at index</returns>
		public abstract object GetData(int idx);
		/// <summary>
		/// Applys sorting and filtering
		/// </summary>
		public abstract void ApplySortFilter();
		/// <summary>
		/// Cache moves rows to disk on the calling thread; StartCache does the same on a new
		/// thread.
		/// </summary>
		public abstract void Cache();
		public abstract void StartCache();
		public abstract void Dispose();
		#endregion
	}
}
