/*
 * Wraps a list of values that callers can read or replace; its comparison treats every instance as
 * equal to any object.
 */
using System;
using System.Collections.Generic;

namespace Simply.Domain.Reports.PayrollReports
{
    public class ColumnDataList<T> : IComparable
    {
        private List<T> m_list;
        public ColumnDataList()
        {
            m_list = new List<T>();
        }

        public List<T> DataList
        {
            get { return m_list; }
            set { m_list = value; }
        }

        #region IComparable Members

        /// <summary>
        /// Returns 0 for any argument, null included, so any sort on this type sees all instances
        /// as equal.
        /// </summary>
        public int CompareTo(object obj)
        {
            return 0;
        }

        #endregion
    }
}
