/*
 * Walks a span of report years from a start index to an end index, one year at a time. Historical
 * indexes run from 1 to 98 and count down toward 1; after them come 1001 and then 1000, the
 * indexes tested as last year and this year. The constructor asserts both indexes and computes
 * NumYears once. CurrentYear starts at the start index, and each ProceedToNextYear call that
 * returns true moves it one step until it reaches EndYearIndex.
 */
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess.TransientObjects.Reports
{
    public class DALReportYearUtil
    {
        public DALReportYearUtil(int startYearIndex, int endYearIndex)
        {
            SimplyAssert.IsValidReportYearIndex(startYearIndex);
            SimplyAssert.IsValidReportYearIndex(endYearIndex);
            Init(startYearIndex, endYearIndex);
        }

        public int StartYearIndex
        {
            get { return m_startYrIndex; }
        }

        public int EndYearIndex
        {
            get { return m_endYrIndex; }
        }

        public int CurrentYear
        {
            get { return m_currYrToWork; }
        }

        public int NumYears
        {
            get { return m_numYrs; }
        }

        /// <summary>
        /// Returns false and leaves CurrentYear unchanged once it equals the end index, and also at
        /// 1000 when 1000 is not the end. For example, start 2 with end 1000 visits 2, 1, 1001,
        /// 1000.
        /// </summary>
        public bool ProceedToNextYear()
        {
            bool proceed = false;

            if (m_currYrToWork == m_endYrIndex)
                return (proceed);

            if (IsHistoricalYear(m_currYrToWork))
            {
                if (IsFirstHistoricalYear(m_currYrToWork))
                    m_currYrToWork = 1001;
                else
                    --m_currYrToWork;
                proceed = true;
            }
            else if (IsLastYear(m_currYrToWork))
            {
                m_currYrToWork = 1000;
                proceed = true;
            }
            return proceed;
        }

        private void Init(int startYearIndex, int endYearIndex)
        {
            m_startYrIndex = startYearIndex;
            m_endYrIndex = endYearIndex;
            m_currYrToWork = m_startYrIndex;

            if (IsHistoricalYear(m_startYrIndex) && IsHistoricalYear(m_endYrIndex))
            {
                // Historical indexes count down, so start 5 to end 2 gives 5 - 2 + 1 = 4 years.
                m_numYrs = (m_startYrIndex - m_endYrIndex + 1);
            }
            else if (IsHistoricalYear(m_startYrIndex) && !IsHistoricalYear(m_endYrIndex))
            {
                // Start 3 to end 1001 covers 3, 2, 1 and 1001, which is four years. Ending at 1000
                // adds one more, for five.
                if (IsLastYear(m_endYrIndex))
                    m_numYrs = (m_startYrIndex + 1);
                else
                    m_numYrs = (m_startYrIndex + 2);
            }
            else if (IsLastYear(m_startYrIndex) && IsThisYear(m_endYrIndex))
            {
                // Last year followed by this year.
                m_numYrs = 2;
            }
            else
            {
                // Covers a start equal to the end among 1000 and 1001, and any order not handled
                // above. For example, 1000 to a historical year counts as one year.
                m_numYrs = 1;
            }
        }

        private bool IsHistoricalYear(int yearIndex)
        {
            return (yearIndex >= 1 && yearIndex <= 98);
        }

        private bool IsFirstHistoricalYear(int yearIndex)
        {
            return (yearIndex == 1);
        }

        private bool IsThisYear(int yearIndex)
        {
            return (yearIndex == 1000);
        }

        private bool IsLastYear(int yearIndex)
        {
            return (yearIndex == 1001);
        }

        private int m_startYrIndex;
        private int m_endYrIndex;
        private int m_currYrToWork;
        private int m_numYrs;
    }
}
