/*
 * Acts as a sort key for customer or product names that places all one-time entries after regular
 * ones and orders names by string comparison within each group. Equals treats two keys as equal
 * only when both the one-time flag and the name match.
 */
using System;

namespace Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports
{
    public class CustProdNameComparable : IComparable
    {
        string m_stringValue;
        bool m_isOneTime;

        public CustProdNameComparable(string value, bool isOneTime)
        {
            m_stringValue = value;
            m_isOneTime = isOneTime;
        }

        public int CompareTo(object obj)
        {
            CustProdNameComparable other = obj as CustProdNameComparable;
            if (other == null)
            {
                throw new ArgumentException("Type is not a CustProdNameComparable");
            }
            int result = 0;
            // Example: a one-time "Adams" compared with a regular "Zed" gives 1, so Adams sorts
            // after Zed despite the alphabet.
            if (m_isOneTime && !other.m_isOneTime)
            {
                result = 1;
            }
            if (!m_isOneTime && other.m_isOneTime)
            {
                return -1;
            }
            // The string comparison is reached only when both flags match. It uses
            // String.CompareTo, which is culture-sensitive.
            if (result == 0)
                result = m_stringValue.CompareTo(other.m_stringValue);
            return result;
        }

        public override bool Equals(object obj)
        {
            CustProdNameComparable other = obj as CustProdNameComparable;
            if (other == null)
            {
                return false;
            }
            if (m_isOneTime != other.m_isOneTime)
            {
                return false;
            }
            return m_stringValue.Equals(other.m_stringValue);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
