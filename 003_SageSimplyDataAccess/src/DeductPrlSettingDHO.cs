/*
 * Holds one payroll deduction setting as a serializable data object: flags for which payroll
 * amounts it is taken after (tax, EI, CPP/QPP, EHT, QHSF, vacation), whether it is taken by
 * amount, a balance-forward amount, date and used flag, and company and pay authority ids. Key
 * combines CompId with the inherited ID. Equals requires base equality first and then compares
 * every field declared here. GetHashCode and Clone defer wholly to the base class, and
 * CreateNewRevision supplies an audit-stamp revision.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.KeyInfoWrapper;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess
{
    [Serializable]
    public class DeductPrlSettingDHO : PayrollSettingDHO
    {
        private bool m_afterTax;
        private double m_balFwd;
        /// <summary>
        /// The only nullable field, so a balance-forward date can be absent while the amount and
        /// used flag still hold values.
        /// </summary>
        private DateTime? m_balFwd1;
        private bool m_balFwd12;
        private bool m_byAmt;
        private Int32 m_compId;
        private bool m_cppQ;
        private bool m_eht;
        private bool m_ei;
        private Int32 m_payAuthId;
        private bool m_qhsf;
        private bool m_qpip;
        private bool m_tax;
        private bool m_taxQ;
        private bool m_vac;
        public DeductPrlSettingDHO()
        {
        }

        public DeductPrlSettingDHO(int compId, int id)
        {
        }

        public bool AfterTax
        {
            get { return m_afterTax; }
            set { m_afterTax = value; }
        }

        public double BalFwdAmount
        {
            get { return m_balFwd; }
            set { m_balFwd = value; }
        }

        public DateTime? BalFwdDate
        {
            get { return m_balFwd1; }
            set { m_balFwd1 = value; }
        }

        public bool BalFwdIsUsed
        {
            get { return m_balFwd12; }
            set { m_balFwd12 = value; }
        }

        public bool DeductByAmt
        {
            get { return m_byAmt; }
            set { m_byAmt = value; }
        }

        public Int32 CompId
        {
            get { return m_compId; }
            set { m_compId = value; }
        }

        public bool AfterCppQpp
        {
            get { return m_cppQ; }
            set { m_cppQ = value; }
        }

        public bool AfterEht
        {
            get { return m_eht; }
            set { m_eht = value; }
        }

        public bool AfterEI
        {
            get { return m_ei; }
            set { m_ei = value; }
        }

        public Int32 PayAuthId
        {
            get { return m_payAuthId; }
            set { m_payAuthId = value; }
        }

        public bool AfterQhsf
        {
            get { return m_qhsf; }
            set { m_qhsf = value; }
        }

        public bool Qpip
        {
            get { return m_qpip; }
            set { m_qpip = value; }
        }

        public bool Tax
        {
            get { return m_tax; }
            set { m_tax = value; }
        }

        public bool AfterTaxQ
        {
            get { return m_taxQ; }
            set { m_taxQ = value; }
        }

        public bool AfterVac
        {
            get { return m_vac; }
            set { m_vac = value; }
        }

        public override KeyInfoBase Key
        {
            // Builds a new key on every read from the current CompId and inherited ID, so changing
            // either property changes the key returned afterward.
            get { return new KeyInfo<CompPy6Key>(new CompPy6Key(CompId, ID)); }
        }

        public override bool Equals(object o)
        {
            // Base equality must hold before the cast below, and only then are the fields declared
            // here compared.
            if (!base.Equals(o))
            {
                return false;
            }

            DeductPrlSettingDHO other = (DeductPrlSettingDHO)o;
            // Object.Equals boxes each value: two null balance-forward dates count as equal, and a
            // null date against a set one does not. For the double amount it uses Double.Equals,
            // so NaN matches NaN.
            if (!Object.Equals(m_afterTax, other.m_afterTax) ||
                !Object.Equals(m_balFwd, other.m_balFwd) ||
                !Object.Equals(m_balFwd1, other.m_balFwd1) ||
                !Object.Equals(m_balFwd12, other.m_balFwd12) ||
                !Object.Equals(m_byAmt, other.m_byAmt) ||
                !Object.Equals(m_compId, other.m_compId) ||
                !Object.Equals(m_cppQ, other.m_cppQ) ||
                !Object.Equals(m_eht, other.m_eht) ||
                !Object.Equals(m_ei, other.m_ei) ||
                !Object.Equals(m_payAuthId, other.m_payAuthId) ||
                !Object.Equals(m_qhsf, other.m_qhsf) ||
                !Object.Equals(m_qpip, other.m_qpip) ||
                !Object.Equals(m_tax, other.m_tax) ||
                !Object.Equals(m_taxQ, other.m_taxQ) ||
                !Object.Equals(m_vac, other.m_vac))
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            // Equals here returns true only when base.Equals does too, so reusing the base hash
            // keeps equal objects hashing alike.
            return base.GetHashCode();
        }

        public override object Clone()
        {
            // Copying the fields declared in this class is left entirely to base.Clone.
            DeductPrlSettingDHO clone = (DeductPrlSettingDHO) base.Clone();
            return clone;
        }

        public override Revision CreateNewRevision()
        {
            // Every call returns a new AuditStampRevision, so no revision object is shared between
            // calls.
            return new AuditStampRevision();
        }
    }
}
