using System;

namespace Sage.Simply.DataViewerFramework.Data
{
	/// <summary>
	/// Pairs a compare-value source with a direction; the one-argument constructor leaves the
	/// direction at its default, ASCENDING.
	/// </summary>
	public class DataSort
	{
		public enum SORT_DIRECTION
		{
			ASCENDING, 
			DESCENDING,
			/// <summary>
			/// The key does not order the rows (a grouping whose order the data already has).
			/// </summary>
			NONE
		}

		private SORT_DIRECTION m_ascDsc;
		private ISortable m_sortable;

		public DataSort(ISortable sortable)
		{
			m_sortable = sortable;
		}

		public DataSort(ISortable sortable, SORT_DIRECTION dir)
		{
			m_sortable = sortable;
			m_ascDsc = dir;
		}

		public ISortable Sortable
		{
			get { return m_sortable; }
		}

		public SORT_DIRECTION Direction
		{ 
			get { return m_ascDsc; }
		}


		public IComparable GetCompareValue(object obj)
		{
			return m_sortable.GetCompareValue(obj);
		}

	}

}
