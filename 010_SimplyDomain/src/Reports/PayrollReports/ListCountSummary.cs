/*
 * Column summary that counts distinct integers across every row's list, instead of adding the
 * per-row counts. PreAccumulate must run first because it creates the collection. Accumulate then
 * merges each row's list, and PostAccumulate returns how many distinct values were seen.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;

namespace Simply.Domain.Reports.PayrollReports
{
    public class ListCountSummary : ColSummary
    {
        private List<IComparable> m_uniqueItems;
        private ICountValue m_countValue;

        #region Constructors

        public ListCountSummary(int colID, ICountValue countValue)
            : base(colID)
        {
            this.m_countValue = countValue;
        }

        public ListCountSummary(int colID, int colIDUnderline, ICountValue countValue)
            : base(colID, colIDUnderline)
        {
            this.m_countValue = countValue;
        }

        #endregion
        #region Methods

        public override void Accumulate(Object obj)
        {
            // The cast expects GetCompareValue to return a ColumnDataList<int>, which is what
            // ListCountDoubleColumn returns.
            ColumnDataList<int> theDataList = (ColumnDataList<int>)m_countValue.GetCompareValue(obj);

            foreach(int dataItem in theDataList.DataList)
            {
                // Values already seen are skipped, so rows {1, 2} and {2, 5} leave three distinct
                // items.
                if (!m_uniqueItems.Contains(dataItem))
                    m_uniqueItems.Add(dataItem);
            }
        }
        public override void PreAccumulate()
        {
            m_uniqueItems = new List<IComparable>();
        }

        public override double PostAccumulate(List<ColSummary> allSummaries)
        {
            // The distinct count becomes the summary value, which the column then rounds for
            // display.
            return m_uniqueItems.Count;
        }
        #endregion
    }
}
