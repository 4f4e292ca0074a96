/*
 * Holds one journal entry header row for a report: id, the dtASDate, tmASTime, sASUserId and
 * sASOrgId values, journal date, module, type, source, comments, currency, exchange rate and
 * flags. It has no account-line or project-line fields. Every property is a plain get/set over its
 * backing field. Equals treats two instances as equal when they have the exact same runtime type
 * and all twenty fields match, and GetHashCode returns the TransientDHO base value.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
    public class JourEntRptDataDHO : TransientDHO
    {

        #region Properties
        /** @cond ACS_INTERNAL */
        private int m_lId;
        /// <summary>
        /// lId is the first field tested in Equals, so entries with different ids fail on that
        /// first comparison.
        /// </summary>
        public int lId
        {
            get { return m_lId; }
            set { m_lId = value; }
        }

        /// <summary>
        /// The date and the time are kept in two separate nullable DateTime fields. Equals compares
        /// each one as a whole DateTime, so the date part of tmASTime and the time part of dtASDate
        /// also count.
        /// </summary>
        private DateTime? m_dtASDate;
        public DateTime? dtASDate
        {
            get { return m_dtASDate; }
            set { m_dtASDate = value; }
        }

        private DateTime? m_tmASTime;
        public  DateTime? tmASTime
        {
            get { return m_tmASTime; }
            set { m_tmASTime = value; }
        }

        /// <summary>
        /// String fields default to String.Empty, so a new instance has no null strings until one
        /// is assigned.
        /// </summary>
        private String m_sASUserId = String.Empty;
        public String sASUserId
        {
            get { return m_sASUserId; }
            set { m_sASUserId = value; }
        }

        private String m_sASOrgId = String.Empty;
        public String sASOrgId
        {
            get { return m_sASOrgId; }
            set { m_sASOrgId = value; }
        }

        private DateTime? m_dtJourDate;
        public DateTime? dtJourDate
        {
            get { return m_dtJourDate; }
            set { m_dtJourDate = value; }
        }

        private short m_nModule;
        public short nModule
        {
            get { return m_nModule; }
            set { m_nModule = value; }
        }

        private short m_nType;
        public short nType
        {
            get { return m_nType; }
            set { m_nType = value; }
        }

        private String m_sSource = String.Empty;
        public String sSource
        {
            get { return m_sSource; }
            set { m_sSource = value; }
        }

        private String m_sComment = String.Empty;
        public String sComment
        {
            get { return m_sComment; }
            set { m_sComment = value; }
        }

        private int m_lCurrncyId;
        public int lCurrncyId
        {
            get { return m_lCurrncyId; }
            set { m_lCurrncyId = value; }
        }

        /// <summary>
        /// Equals compares this double exactly, so NaN here makes two otherwise identical instances
        /// unequal.
        /// </summary>
        private double m_dExchRate;
        public double dExchRate
        {
            get { return m_dExchRate; }
            set { m_dExchRate = value; }
        }

        private int m_lRecId;
        public int lRecId
        {
            get { return m_lRecId; }
            set { m_lRecId = value; }
        }

        private short m_nPymtClass;
        public short nPymtClass
        {
            get { return m_nPymtClass; }
            set { m_nPymtClass = value; }
        }

        private String m_sComment2 = String.Empty;
        public String sComment2
        {
            get { return m_sComment2; }
            set { m_sComment2 = value; }
        }

        private DateTime? m_dtCmt2Date;
        public DateTime? dtCmt2Date
        {
            get { return m_dtCmt2Date; }
            set { m_dtCmt2Date = value; }
        }

        private bool m_bExported;
        public bool bExported
        {
            get { return m_bExported; }
            set { m_bExported = value; }
        }

        private int m_lCompId;
        public int lCompId
        {
            get { return m_lCompId; }
            set { m_lCompId = value; }
        }

        private bool m_bAcctEntry;
        public bool bAcctEntry
        {
            get { return m_bAcctEntry; }
            set { m_bAcctEntry = value; }
        }

        private bool m_bAEImport;
        public bool bAEImport
        {
            get { return m_bAEImport; }
            set { m_bAEImport = value; }
        }
        #endregion



        #region GetHashcode and Equals methods
        /// <summary>
        /// The checks run in this order: null, same reference, exact type, then field by field.
        /// </summary>
        public override bool Equals(Object o)
        {
            if (o == null)
            {
                return false;
            }
            else if (Object.ReferenceEquals(this, o))
            {
                return true;
            }
            else if (this.GetType() != o.GetType())
            {
                // An instance of a subclass returns false here even when all of its fields match.
                return false;
            }

            JourEntRptDataDHO dho = (JourEntRptDataDHO)o;
            // Nullable dates use the lifted != operator: two nulls are equal, and null against any
            // date is unequal. Strings compare by content, so null and String.Empty differ.
            if ((m_lId != dho.m_lId
                  || m_dtASDate != dho.m_dtASDate
                  || m_tmASTime != dho.m_tmASTime
                  || m_sASUserId != dho.m_sASUserId
                  || m_sASOrgId != dho.m_sASOrgId
                  || m_dtJourDate != dho.m_dtJourDate
                  || m_nModule != dho.m_nModule
                  || m_nType != dho.m_nType
                  || m_sSource != dho.m_sSource
                  || m_sComment != dho.m_sComment
                  || m_lCurrncyId != dho.m_lCurrncyId
                  || m_dExchRate != dho.m_dExchRate
                  || m_lRecId != dho.m_lRecId
                  || m_nPymtClass != dho.m_nPymtClass
                  || m_sComment2 != dho.m_sComment2
                  || m_dtCmt2Date != dho.m_dtCmt2Date
                  || m_bExported != dho.m_bExported
                  || m_lCompId != dho.m_lCompId
                  || m_bAcctEntry != dho.m_bAcctEntry
                  || m_bAEImport != dho.m_bAEImport)) 
                  return false;

            // Reached only when all twenty fields matched.
            return true;

        }
        /// <summary>
        /// Returns the TransientDHO base hash; none of the twenty fields compared in Equals are
        /// passed to it.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion GetHashcode and Equals methods
    }
}
