/*
 * A serializable row holder derived from TransientDHO with thirteen fields: an int id, two
 * strings, two nullable dates, two flags, a short and five user-defined strings. Each field has a
 * plain get/set property, and Equals compares all thirteen by value. PrjGrpListRptDataDLO fills
 * these properties in the same order as they are declared here.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
    [Serializable]
    public class PrjGrpListRptDataDHO : TransientDHO
    {
        #region Fields
        
        private int m_lId;
        private string m_sName = string.Empty;
        private string m_sNameF = string.Empty;

        /// <summary>
        /// Nullable, so a missing date stays null instead of becoming DateTime.MinValue.
        /// </summary>
        private DateTime? m_dtStart;
        private bool m_bBudget;

        private bool m_bInactive;
        private DateTime? m_dtEnd;

        /// <summary>
        /// Stored as short, matching the GetInt16 read in the DLO; a wider value would not fit.
        /// </summary>
        private short m_nStatus;
        
        /// <summary>
        /// These start as string.Empty, so a new instance returns "" rather than null.
        /// </summary>
        private string m_sUsrDfnd1 = string.Empty;
        private string m_sUsrDfnd2 = string.Empty;
        private string m_sUsrDfnd3 = string.Empty;
        private string m_sUsrDfnd4 = string.Empty;
        private string m_sUsrDfnd5 = string.Empty;

        #endregion

        #region Properties

        public int lId
        {
            get { return m_lId; }
            set { m_lId = value; }
        }

        public string sName
        {
            get { return m_sName; }
            set { m_sName = value; }
        }

        public string sNameF
        {
            get { return m_sNameF; }
            set { m_sNameF = value; }
        }

        public DateTime? dtStart
        {
            get { return m_dtStart; }
            set { m_dtStart = value; }
        }

        public bool bBudget
        {
            get { return m_bBudget; }
            set { m_bBudget = value; }
        }

        public bool bInactive
        {
            get { return m_bInactive; }
            set { m_bInactive = value; }
        }

        public DateTime? dtEnd
        {
            get { return m_dtEnd; }
            set { m_dtEnd = value; }
        }

        public short nStatus
        {
            get { return m_nStatus; }
            set { m_nStatus = value; }
        }

        public string sUsrDfnd1
        {
            get { return m_sUsrDfnd1; }
            set { m_sUsrDfnd1 = value; }
        }

        public string sUsrDfnd2
        {
            get { return m_sUsrDfnd2; }
            set { m_sUsrDfnd2 = value; }
        }

        public string sUsrDfnd3
        {
            get { return m_sUsrDfnd3; }
            set { m_sUsrDfnd3 = value; }
        }

        public string sUsrDfnd4
        {
            get { return m_sUsrDfnd4; }
            set { m_sUsrDfnd4 = value; }
        }

        public string sUsrDfnd5
        {
            get { return m_sUsrDfnd5; }
            set { m_sUsrDfnd5 = value; }
        }

        #endregion

        #region Public methods

        public override bool Equals(object o)
        {
            // Null is rejected before GetType is called on o. The types must match exactly, so a
            // subclass with the same values is not equal.
            if ((o == null) || (!ReferenceEquals(this, o) && (GetType() != o.GetType())))
            {
                return false;
            }
            PrjGrpListRptDataDHO dho = (PrjGrpListRptDataDHO)o;

            // The nullable dates use lifted !=: two nulls are equal, and null against any date is
            // unequal. DateTime equality compares ticks only, so the same instant marked Local in
            // one instance and Unspecified in the other still counts as equal.
            if (m_lId != dho.m_lId ||
                m_sName != dho.m_sName || 
                m_sNameF != dho.m_sNameF ||

                m_dtStart != dho.m_dtStart ||
                m_bBudget != dho.m_bBudget ||

                m_bInactive != dho.m_bInactive ||
                m_dtEnd != dho.m_dtEnd ||
                m_nStatus != dho.m_nStatus ||
                
                m_sUsrDfnd1 != dho.m_sUsrDfnd1 ||
                m_sUsrDfnd2 != dho.m_sUsrDfnd2 ||
                m_sUsrDfnd3 != dho.m_sUsrDfnd3 ||
                m_sUsrDfnd4 != dho.m_sUsrDfnd4 ||
                m_sUsrDfnd5 != dho.m_sUsrDfnd5)
            {
                return false;
            }

            // Reached only when all thirteen fields matched.
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion
    }
}
