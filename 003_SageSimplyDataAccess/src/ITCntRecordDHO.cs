using System;

using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Summary description for ITCntRecordDHO.
    /// Get those id, date, source, journal and amount that are based on I&T records by given conditions
    /// </summary>
    public class ITCntRecordDHO: TransientDHO
    {
        //should keep same as database relative fields
        private int       m_lId;
        private DateTime? m_dtJournal;
        private string    m_sSource1 = string.Empty;
        private string    m_sSource2 = string.Empty;
        private string    m_sSource3 = string.Empty;
        private int       m_lJourId;
        private double    m_dInvAmt;
        private int       m_lCurIdUsed;
        private string    m_sName = string.Empty;
        
        /// <summary>
        /// Field SBS_OBJ_ITRECORDS.recid
        /// </summary>
        public int lId
        {
            get { return m_lId; }
            set { m_lId = value; }
        }

        /// <summary>
        /// Field SBS_OBJ_ITRECORDS.journaldate
        /// </summary>
        public DateTime? dtJournal
        {
            get { return m_dtJournal; }
            set { m_dtJournal = value; }
        }
        /// <summary>
        /// Field vTImpExpUDT.impsource1
        /// </summary>
        public String sSource1
        {
            get { return m_sSource1; }
            set { m_sSource1 = value; }
        }
        /// <summary>
        /// Field SBS_OBJ_ITRECORDS.Source
        /// </summary>
        public String sSource2
        {
            get { return m_sSource2; }
            set { m_sSource2 = value; }
        }
        /// <summary>
        /// Field SBS_OBJ_ITRECORDS.source2
        /// </summary>
        public String sSource3
        {
            get { return m_sSource3; }
            set { m_sSource3 = value; }
        }
        /// <summary>
        /// Field SBS_OBJ_ITRECORDS.journal
        /// </summary>
        public int lJourId
        {
            get { return m_lJourId; }
            set { m_lJourId = value; }
        }
        /// <summary>
        /// Field SBS_OBJ_ITRECORDS.currencyid (default currency) or 
        /// Field SBS_OBJ_ITRECORDS.foreigncurrencyid (non-default currenct)
        /// </summary>
        public double dInvAmt
        {
            // Which currency column fills this amount is decided by the query; the class only
            // holds the value.
            get { return m_dInvAmt; }
            set { m_dInvAmt = value; }
        }
        /// <summary>
        /// Field SBS_OBJ_ITRECORDS.curidused
        /// </summary>
        public int lCurIdUsed
        {
            get { return m_lCurIdUsed; }
            set { m_lCurIdUsed = value; }
        }

        public String sName
        {
            get { return m_sName; }
            set { m_sName = value; }
        }

        /// <summary>
        /// overwrite the base Equals function
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null)
            {
                return false;
            }

            // is the reference same
            if (Object.ReferenceEquals(this, o))
            {
                return true;
            }

            // is the incoming object not of the same type
            if (GetType() != o.GetType())
            {
                return false;
            }

            //compare self definition fileds
            ITCntRecordDHO theOther = (ITCntRecordDHO)o;
            // Every field takes part in equality, including the name and all three sources;
            // dInvAmt is compared exactly.
            if ((m_lId != theOther.m_lId) || (m_dtJournal != theOther.m_dtJournal) || 
                (m_sSource1 != theOther.m_sSource1) || 
                (m_sSource2 != theOther.m_sSource2) || 
                (m_sSource3 != theOther.m_sSource3) || 
                (m_lJourId != theOther.m_lJourId) || (m_dInvAmt != theOther.m_dInvAmt) || (m_lCurIdUsed != theOther.m_lCurIdUsed) ||
                (m_sName != theOther.m_sName))                
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// overwrite the GetHashCode
        /// </summary>
        public override int GetHashCode()
        {
            // The hash ignores the compared fields, so equal records may hash differently.
            return base.GetHashCode();
        }
    }
}
