/*
 * Holds the page number, page count, horizontal page index and display column list for pagination;
 * AdditionalRowInfo reads HorzPageIdx, and RowInfo clears and restores the whole object while it
 * measures rows.
 */
using System.Collections.Generic;

namespace Sage.Simply.DataViewerFramework.Domain.DisplayInfos
{
	public class PaginateInfo
	{
		private int m_pageNum;
		private int m_pages;
		private int m_horzPageIdx;
		private List<int> m_displayCols;

		public int PageNum
		{
			get { return m_pageNum; }
			set { m_pageNum = value; }
		}

		public int Pages
		{
			get { return m_pages; }
			set { m_pages = value; }
		}

		public int HorzPageIdx
		{
			get { return m_horzPageIdx; }
			set { m_horzPageIdx = value; }
		}

		public List<int> DisplayCols
		{
			get { return m_displayCols; }
			set { m_displayCols = value; }
		}
	}
}
