/*
 * Holds one row of the history-link query: a link, its history set number and year description,
 * and the account's number and name in that set. This holder has no key, revision or base
 * equality. Equals checks the exact type and all seven fields itself, and the hash uses only the
 * history set number.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// One link of an account to its account in a history set, with that year's number, name and description.
    /// </summary>
    public class AccountHistoryDHO : TransientDHO
    {
        private short m_nHistSet = 0;
        private int m_lActIntId = 0;
        private int m_lId = 0;
        private int m_lActHIntId = 0;
        private int m_lActNum = 0;
        private string m_sActName = string.Empty;
        private string m_sYearDesc = string.Empty;

        public short nHistSet
        {
            get { return m_nHistSet; }
            set { m_nHistSet = value; }
        }

        public int lActIntId
        {
            get { return m_lActIntId; }
            set { m_lActIntId = value; }
        }

        public int lId
        {
            get { return m_lId; }
            set { m_lId = value; }
        }

        public int lActHIntId
        {
            get { return m_lActHIntId; }
            set { m_lActHIntId = value; }
        }

        public int lActNum
        {
            get { return m_lActNum; }
            set { m_lActNum = value; }
        }

        public string sActName
        {
            get { return m_sActName; }
            set { m_sActName = value; }
        }

        public string sYearDesc
        {
            get { return m_sYearDesc; }
            set { m_sYearDesc = value; }
        }

        public override bool Equals(object o)
        {
            // Comparing GetType() rejects subclasses as well as unrelated types, so a derived
            // instance is never equal to an AccountHistoryDHO.
            if (o == null || this.GetType() != o.GetType())
                return false;
            AccountHistoryDHO other = (AccountHistoryDHO)o;
            // The two strings compare by text with ==. The loader fills them with the empty string
            // for NULL columns, so a link without account info compares equal on those fields to
            // another such link.
            return m_nHistSet == other.m_nHistSet
                && m_lActIntId == other.m_lActIntId
                && m_lId == other.m_lId
                && m_lActHIntId == other.m_lActHIntId
                && m_lActNum == other.m_lActNum
                && m_sActName == other.m_sActName
                && m_sYearDesc == other.m_sYearDesc;
        }

        public override int GetHashCode()
        {
            // Equal objects always share a hash because Equals compares nHistSet. Every link in
            // the same history set, for example set 2, lands on the same hash.
            return m_nHistSet.GetHashCode();
        }
    }
}
