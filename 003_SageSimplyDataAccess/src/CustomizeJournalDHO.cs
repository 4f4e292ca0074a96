namespace Sage.Simply.DataAccess
{
    using System;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.Simply.DataAccess.KeyInfoWrapper;

    /// <summary>
    /// This class represents a data holding object (DHO) for the customized journal settings table.
    /// </summary>
    [Serializable()]
    public class CustomizeJournalDHO : CompanySettingDHO
    {
        #region Class Level Member Variables
        /// <summary>Internal Storage for the CompId property.</summary>
        private int m_compId;

        /// <summary>Internal Storage for the HideGenAlloc property.</summary>
        private bool m_hideGenAlloc;

        /// <summary>Internal Storage for the HBRDepNo property.</summary>
        private bool m_hBRDepNo;

        /// <summary>Internal Storage for the HBRComm property.</summary>
        private bool m_hBRComm;

        /// <summary>Internal Storage for the HPayDisAv property.</summary>
        private bool m_hPayDisAv;

        /// <summary>Internal Storage for the HPayDisTk property.</summary>
        private bool m_hPayDisTk;

        /// <summary>Internal Storage for the HPayMDesc property.</summary>
        private bool m_hPayMDesc;

        /// <summary>Internal Storage for the HPayMTaxA property.</summary>
        private bool m_hPayMTaxA;

        /// <summary>Internal Storage for the HPayMTaxC property.</summary>
        private bool m_hPayMTaxC;

        /// <summary>Internal Storage for the HPayMAllo property.</summary>
        private bool m_hPayMAllo;

        /// <summary>Internal Storage for the HRctDisAv property.</summary>
        private bool m_hRctDisAv;

        /// <summary>Internal Storage for the HRctDisTk property.</summary>
        private bool m_hRctDisTk;

        /// <summary>Internal Storage for the HMenPrint property.</summary>
        private bool m_hMenPrint;

        /// <summary>Internal Storage for the HMenAlloc property.</summary>
        private bool m_hMenAlloc;

        /// <summary>Internal Storage for the HMenTips property.</summary>
        private bool m_hMenTips;

        /// <summary>Internal Storage for the HMenBen property.</summary>
        private bool m_hMenBen;

        /// <summary>Internal Storage for the HAdjUnit property.</summary>
        private bool m_hAdjUnit;

        /// <summary>Internal Storage for the HAdjDesc property.</summary>
        private bool m_hAdjDesc;

        /// <summary>Internal Storage for the HAdjCost property.</summary>
        private bool m_hAdjCost;

        /// <summary>Internal Storage for the HAdjAcct property.</summary>
        private bool m_hAdjAcct;

        /// <summary>Internal Storage for the HAdjAlloc property.</summary>
        private bool m_hAdjAlloc;

        /// <summary>Internal Storage for the HAssUnit property.</summary>
        private bool m_hAssUnit;

        /// <summary>Internal Storage for the HAssDesc property.</summary>
        private bool m_hAssDesc;

        /// <summary>Internal Storage for the HAssCost property.</summary>
        private bool m_hAssCost;

        /// <summary>Internal Storage for the HGenComm property.</summary>
        private bool m_hGenComm;

        /// <summary>Internal Storage for the HTimeDesc property.</summary>
        private bool m_hTimeDesc;

        /// <summary>Internal Storage for the HTimeAmt property.</summary>
        private bool m_hTimeAmt;

        /// <summary>Internal Storage for the HPayTime property.</summary>
        private bool m_hPayTime;

        /// <summary>Internal Storage for the HPayRate property.</summary>
        private bool m_hPayRate;

        /// <summary>Internal Storage for the HPayStat property.</summary>
        private bool m_hPayStat;

        /// <summary>Internal Storage for the HTSAlloc property.</summary>
        private bool m_hTSAlloc;

        /// <summary>Internal Storage for the HTrfUnit property.</summary>
        private bool m_hTrfUnit;

        /// <summary>Internal Storage for the HTrfDesc property.</summary>
        private bool m_hTrfDesc;

        /// <summary>Internal Storage for the HTrfCost property.</summary>
        private bool m_hTrfCost;

        /// <summary>Internal Storage for the DefJrTab property.</summary>
        private string m_defJrTab = string.Empty;

        /// <summary>Internal Storage for the HPayDueDt property.</summary>
        private bool m_hPayDueDt;

        /// <summary>Internal Storage for the HRctInvDt property.</summary>
        private bool m_hRctInvDt;

        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public CustomizeJournalDHO()
        {
        }
        #endregion

        #region Properties
        /// <summary>Gets/sets the value of CompId.</summary>
        public int CompId
        {
            get { return m_compId; }
            set { m_compId = value; }
        }

        /// <summary>Gets/sets the value of HideGenAlloc.</summary>
        public bool HideGenAlloc
        {
            get { return m_hideGenAlloc; }
            set { m_hideGenAlloc = value; }
        }

        /// <summary>Gets/sets the value of HBRDepNo.</summary>
        public bool HBRDepNo
        {
            get { return m_hBRDepNo; }
            set { m_hBRDepNo = value; }
        }

        /// <summary>Gets/sets the value of HBRComm.</summary>
        public bool HBRComm
        {
            get { return m_hBRComm; }
            set { m_hBRComm = value; }
        }

        /// <summary>Gets/sets the value of HPayDisAv.</summary>
        public bool HPayDisAv
        {
            get { return m_hPayDisAv; }
            set { m_hPayDisAv = value; }
        }

        /// <summary>Gets/sets the value of HPayDisTk.</summary>
        public bool HPayDisTk
        {
            get { return m_hPayDisTk; }
            set { m_hPayDisTk = value; }
        }

        /// <summary>Gets/sets the value of HPayMDesc.</summary>
        public bool HPayMDesc
        {
            get { return m_hPayMDesc; }
            set { m_hPayMDesc = value; }
        }

        /// <summary>Gets/sets the value of HPayMTaxA.</summary>
        public bool HPayMTaxA
        {
            get { return m_hPayMTaxA; }
            set { m_hPayMTaxA = value; }
        }

        /// <summary>Gets/sets the value of HPayMTaxC.</summary>
        public bool HPayMTaxC
        {
            get { return m_hPayMTaxC; }
            set { m_hPayMTaxC = value; }
        }

        /// <summary>Gets/sets the value of HPayMAllo.</summary>
        public bool HPayMAllo
        {
            get { return m_hPayMAllo; }
            set { m_hPayMAllo = value; }
        }

        /// <summary>Gets/sets the value of HRctDisAv.</summary>
        public bool HRctDisAv
        {
            get { return m_hRctDisAv; }
            set { m_hRctDisAv = value; }
        }

        /// <summary>Gets/sets the value of HRctDisTk.</summary>
        public bool HRctDisTk
        {
            get { return m_hRctDisTk; }
            set { m_hRctDisTk = value; }
        }

        /// <summary>Gets/sets the value of HMenPrint.</summary>
        public bool HMenPrint
        {
            get { return m_hMenPrint; }
            set { m_hMenPrint = value; }
        }

        /// <summary>Gets/sets the value of HMenAlloc.</summary>
        public bool HMenAlloc
        {
            get { return m_hMenAlloc; }
            set { m_hMenAlloc = value; }
        }

        /// <summary>Gets/sets the value of HMenTips.</summary>
        public bool HMenTips
        {
            get { return m_hMenTips; }
            set { m_hMenTips = value; }
        }

        /// <summary>Gets/sets the value of HMenBen.</summary>
        public bool HMenBen
        {
            get { return m_hMenBen; }
            set { m_hMenBen = value; }
        }

        /// <summary>Gets/sets the value of HAdjUnit.</summary>
        public bool HAdjUnit
        {
            get { return m_hAdjUnit; }
            set { m_hAdjUnit = value; }
        }

        /// <summary>Gets/sets the value of HAdjDesc.</summary>
        public bool HAdjDesc
        {
            get { return m_hAdjDesc; }
            set { m_hAdjDesc = value; }
        }

        /// <summary>Gets/sets the value of HAdjCost.</summary>
        public bool HAdjCost
        {
            get { return m_hAdjCost; }
            set { m_hAdjCost = value; }
        }

        /// <summary>Gets/sets the value of HAdjAcct.</summary>
        public bool HAdjAcct
        {
            get { return m_hAdjAcct; }
            set { m_hAdjAcct = value; }
        }

        /// <summary>Gets/sets the value of HAdjAlloc.</summary>
        public bool HAdjAlloc
        {
            get { return m_hAdjAlloc; }
            set { m_hAdjAlloc = value; }
        }

        /// <summary>Gets/sets the value of HAssUnit.</summary>
        public bool HAssUnit
        {
            get { return m_hAssUnit; }
            set { m_hAssUnit = value; }
        }

        /// <summary>Gets/sets the value of HAssDesc.</summary>
        public bool HAssDesc
        {
            get { return m_hAssDesc; }
            set { m_hAssDesc = value; }
        }

        /// <summary>Gets/sets the value of HAssCost.</summary>
        public bool HAssCost
        {
            get { return m_hAssCost; }
            set { m_hAssCost = value; }
        }

        /// <summary>Gets/sets the value of HGenComm.</summary>
        public bool HGenComm
        {
            get { return m_hGenComm; }
            set { m_hGenComm = value; }
        }

        /// <summary>Gets/sets the value of HTimeDesc.</summary>
        public bool HTimeDesc
        {
            get { return m_hTimeDesc; }
            set { m_hTimeDesc = value; }
        }

        /// <summary>Gets/sets the value of HTimeAmt.</summary>
        public bool HTimeAmt
        {
            get { return m_hTimeAmt; }
            set { m_hTimeAmt = value; }
        }

        /// <summary>Gets/sets the value of HPayTime.</summary>
        public bool HPayTime
        {
            get { return m_hPayTime; }
            set { m_hPayTime = value; }
        }

        /// <summary>Gets/sets the value of HPayRate.</summary>
        public bool HPayRate
        {
            get { return m_hPayRate; }
            set { m_hPayRate = value; }
        }

        /// <summary>Gets/sets the value of HPayStat.</summary>
        public bool HPayStat
        {
            get { return m_hPayStat; }
            set { m_hPayStat = value; }
        }

        /// <summary>Gets/sets the value of HTSAlloc.</summary>
        public bool HTSAlloc
        {
            get { return m_hTSAlloc; }
            set { m_hTSAlloc = value; }
        }

        /// <summary>Gets/sets the value of HTrfUnit.</summary>
        public bool HTrfUnit
        {
            get { return m_hTrfUnit; }
            set { m_hTrfUnit = value; }
        }

        /// <summary>Gets/sets the value of HTrfDesc.</summary>
        public bool HTrfDesc
        {
            get { return m_hTrfDesc; }
            set { m_hTrfDesc = value; }
        }

        /// <summary>Gets/sets the value of HTrfCost.</summary>
        public bool HTrfCost
        {
            get { return m_hTrfCost; }
            set { m_hTrfCost = value; }
        }

        /// <summary>Gets/sets the value of DefJrTab.</summary>
        public string DefJrTab
        {
            get { return m_defJrTab; }
            set { m_defJrTab = value; }
        }

        /// <summary>Gets/sets the value of HPayDueDt.</summary>
        public bool HPayDueDt
        {
            get { return m_hPayDueDt; }
            set { m_hPayDueDt = value; }
        }

        /// <summary>Gets/sets the value of HRctInvDt.</summary>
        public bool HRctInvDt
        {
            get { return m_hRctInvDt; }
            set { m_hRctInvDt = value; }
        }

        #endregion

        #region Key Property
        /// <summary>
        /// This property returns the values of the key columns in a KeyInfo
        /// object that can be used as a key into a KeyedCollection class.
        /// </summary>
        public override KeyInfoBase Key
        {
            get { return new KeyInfo<int>(CompId); }
        }
        #endregion

        #region Helper Functions
        /// <summary>
        /// Returns true if the specified object holds the same values as this one.
        /// </summary>
        public override bool Equals(object o)
        {
            if (!base.Equals(o))
            {
                return false;
            }

            CustomizeJournalDHO c = (CustomizeJournalDHO)o;
            if (!object.Equals(m_compId, c.m_compId))
                return false;
            if (!object.Equals(m_hideGenAlloc, c.m_hideGenAlloc))
                return false;
            if (!object.Equals(m_hBRDepNo, c.m_hBRDepNo))
                return false;
            if (!object.Equals(m_hBRComm, c.m_hBRComm))
                return false;
            if (!object.Equals(m_hPayDisAv, c.m_hPayDisAv))
                return false;
            if (!object.Equals(m_hPayDisTk, c.m_hPayDisTk))
                return false;
            if (!object.Equals(m_hPayMDesc, c.m_hPayMDesc))
                return false;
            if (!object.Equals(m_hPayMTaxA, c.m_hPayMTaxA))
                return false;
            if (!object.Equals(m_hPayMTaxC, c.m_hPayMTaxC))
                return false;
            if (!object.Equals(m_hPayMAllo, c.m_hPayMAllo))
                return false;
            if (!object.Equals(m_hRctDisAv, c.m_hRctDisAv))
                return false;
            if (!object.Equals(m_hRctDisTk, c.m_hRctDisTk))
                return false;
            if (!object.Equals(m_hMenPrint, c.m_hMenPrint))
                return false;
            if (!object.Equals(m_hMenAlloc, c.m_hMenAlloc))
                return false;
            if (!object.Equals(m_hMenTips, c.m_hMenTips))
                return false;
            if (!object.Equals(m_hMenBen, c.m_hMenBen))
                return false;
            if (!object.Equals(m_hAdjUnit, c.m_hAdjUnit))
                return false;
            if (!object.Equals(m_hAdjDesc, c.m_hAdjDesc))
                return false;
            if (!object.Equals(m_hAdjCost, c.m_hAdjCost))
                return false;
            if (!object.Equals(m_hAdjAcct, c.m_hAdjAcct))
                return false;
            if (!object.Equals(m_hAdjAlloc, c.m_hAdjAlloc))
                return false;
            if (!object.Equals(m_hAssUnit, c.m_hAssUnit))
                return false;
            if (!object.Equals(m_hAssDesc, c.m_hAssDesc))
                return false;
            if (!object.Equals(m_hAssCost, c.m_hAssCost))
                return false;
            if (!object.Equals(m_hGenComm, c.m_hGenComm))
                return false;
            if (!object.Equals(m_hTimeDesc, c.m_hTimeDesc))
                return false;
            if (!object.Equals(m_hTimeAmt, c.m_hTimeAmt))
                return false;
            if (!object.Equals(m_hPayTime, c.m_hPayTime))
                return false;
            if (!object.Equals(m_hPayRate, c.m_hPayRate))
                return false;
            if (!object.Equals(m_hPayStat, c.m_hPayStat))
                return false;
            if (!object.Equals(m_hTSAlloc, c.m_hTSAlloc))
                return false;
            if (!object.Equals(m_hTrfUnit, c.m_hTrfUnit))
                return false;
            if (!object.Equals(m_hTrfDesc, c.m_hTrfDesc))
                return false;
            if (!object.Equals(m_hTrfCost, c.m_hTrfCost))
                return false;
            if (!object.Equals(m_defJrTab, c.m_defJrTab))
                return false;
            if (!object.Equals(m_hPayDueDt, c.m_hPayDueDt))
                return false;
            if (!object.Equals(m_hRctInvDt, c.m_hRctInvDt))
                return false;

            return true;
        }

        /// <summary>
        /// Returns a hash code appropriate for the current instance.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Creates a shallow copy of the current object.
        /// </summary>
        public override object Clone()
        {
            return (CustomizeJournalDHO)base.Clone();
        }

        /// <summary>
        /// Returns an audit stamp revision, which the table's audit columns hold.
        /// </summary>
        public override Revision CreateNewRevision()
        {
            return new AuditStampRevision();
        }
        #endregion
    }
}
