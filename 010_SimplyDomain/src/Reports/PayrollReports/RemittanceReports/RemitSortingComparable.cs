/*
 * Sort key for remittance rows built from a liability type tag. Tags compare numerically, except
 * that the EI tag always sorts before the Pension tag. Equals and GetHashCode both use only the
 * tag, so equal keys hash alike.
 */
using System;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.PayrollReports.RemittanceReports
{
    public class RemitSortingComparable : IComparable
    {
        private int m_remitTypeFlag;
        public RemitSortingComparable(int remitTypeFlag)
        {
            m_remitTypeFlag = remitTypeFlag;
        }

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // Null or any other type raises ArgumentException instead of ordering.
            RemitSortingComparable remitComparable = obj as RemitSortingComparable;
            if (remitComparable == null)
                throw new ArgumentException("Type is not a RemitSortingComparable");

            int eiRemitTypeFlag = PayrollRemittanceUtil.GetPayLiabTypeTag((short)PayLiability.Ei);
            int pensionRemitTypeFlag = PayrollRemittanceUtil.GetPayLiabTypeTag((short)PayLiability.Pension);

            // The two special cases put EI ahead of Pension whatever their numeric tags are. Every
            // other pair, including equal tags, uses plain int comparison.
            if ((m_remitTypeFlag == eiRemitTypeFlag) && (remitComparable.m_remitTypeFlag == pensionRemitTypeFlag))
                return -1;
            else if ((m_remitTypeFlag == pensionRemitTypeFlag) && (remitComparable.m_remitTypeFlag == eiRemitTypeFlag))
                return 1;
            else
                return m_remitTypeFlag.CompareTo(remitComparable.m_remitTypeFlag);
        }

        /// <summary>
        /// Returns false, not an exception, for null or other types.
        /// </summary>
        public override bool Equals(object obj)
        {
            RemitSortingComparable remitComparable = obj as RemitSortingComparable;
            if (remitComparable == null)
                return false;
            return (m_remitTypeFlag.Equals(remitComparable.m_remitTypeFlag));
        }

        public override int GetHashCode()
        {
            return m_remitTypeFlag.GetHashCode();
        }

        #endregion
    }
}
