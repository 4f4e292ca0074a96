/*
 * Carries one account row of a history set: number, name, cFunc, class, currency, internal id and
 * the tActHDat id. Strings start empty and numbers start at zero. Equality compares all seven
 * fields, while the hash uses only lActNum.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// One account of a history set (account list of a past year).
    /// </summary>
    public class AcctListRecHistoryDHO : TransientDHO
    {
        private int m_lActNum = 0;
        private string m_sActName = string.Empty;
        private string m_cFunc = string.Empty;
        private short m_nAcctClass = 0;
        private int m_lCurrncyId = 0;
        private int m_lActIntId = 0;
        private int m_lActHDatId = 0;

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

        public string cFunc
        {
            get { return m_cFunc; }
            set { m_cFunc = value; }
        }

        public short nAcctClass
        {
            get { return m_nAcctClass; }
            set { m_nAcctClass = value; }
        }

        public int lCurrncyId
        {
            get { return m_lCurrncyId; }
            set { m_lCurrncyId = value; }
        }

        public int lActIntId
        {
            get { return m_lActIntId; }
            set { m_lActIntId = value; }
        }

        public int lActHDatId
        {
            get { return m_lActHDatId; }
            set { m_lActHDatId = value; }
        }

        public override bool Equals(object o)
        {
            // Requiring the exact same runtime type keeps an instance of a subclass from equalling
            // an instance of this class.
            if (o == null || this.GetType() != o.GetType())
                return false;
            AcctListRecHistoryDHO other = (AcctListRecHistoryDHO)o;
            // The string fields compare by value with the string == operator, ordinally and
            // case-sensitively, so "Cash" and "CASH" differ.
            return m_lActNum == other.m_lActNum
                && m_sActName == other.m_sActName
                && m_cFunc == other.m_cFunc
                && m_nAcctClass == other.m_nAcctClass
                && m_lCurrncyId == other.m_lCurrncyId
                && m_lActIntId == other.m_lActIntId
                && m_lActHDatId == other.m_lActHDatId;
        }

        public override int GetHashCode()
        {
            // Equal objects always share lActNum, so hashing on it alone stays consistent with
            // Equals. Records that differ only in other fields, such as the name, share a hash.
            return m_lActNum.GetHashCode();
        }
    }
}
