/*
 * Payroll summary record that extends PayrollSumBaseDHO with PenAdj, RPPRegNo and EmpCode values
 * and is keyed by EmpId alone. Equality adds these three fields on top of the base comparison.
 * Hashing and cloning defer wholly to the base class, and each new revision is an
 * AuditStampRevision.
 */
using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.DataAccess.Collections;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess
{
    [Serializable()]
    public class PayrollSumLYDHO : PayrollSumBaseDHO
    {
        #region Member Variables

        double m_penAdj = 0;
        string m_rPPRegNo = string.Empty;
        string m_empCode = string.Empty;
        #endregion
        #region Constructors

        public PayrollSumLYDHO()
            : base()
        {
        }

        /// <summary>
        /// Sets EmpId after the base constructor runs, so Key reflects the given employee id from
        /// the start.
        /// </summary>
        public PayrollSumLYDHO(int empId)
            : base()
        {
            this.EmpId = empId;
        }

        #endregion
        #region Public Properties and Member Functions

        public double PenAdj
        {
            [DebuggerStepThrough()]
            get
            {
                return m_penAdj;
            }
            [DebuggerStepThrough()]
            set
            {
                m_penAdj = value;
            }
        }

        public string RPPRegNo
        {
            [DebuggerStepThrough()]
            get
            {
                return m_rPPRegNo;
            }
            [DebuggerStepThrough()]
            set
            {
                m_rPPRegNo = value;
            }
        }

        public string EmpCode
        {
            [DebuggerStepThrough()]
            get
            {
                return m_empCode;
            }
            [DebuggerStepThrough()]
            set
            {
                m_empCode = value;
            }
        }

        /// <summary>
        /// The key is built from EmpId only, so two records with the same EmpId share a key even
        /// when their other fields differ.
        /// </summary>
        public override KeyInfoBase Key
        {
            get
            {
				return new KeyInfo<int>(this.EmpId);
            }
        }

        public override bool Equals(Object o)
        {
            // Returns false as soon as the base comparison fails; only after it passes are the
            // three fields of this class compared.
            if (!base.Equals(o))
            {
                return false;
            }
            PayrollSumLYDHO other = (PayrollSumLYDHO)o;
            // PenAdj uses double.Equals, which treats NaN as equal to NaN. The strings use
            // Object.Equals, so two nulls count as equal.
            if (!this.m_penAdj.Equals(other.m_penAdj) ||
                !Object.Equals(this.m_rPPRegNo, other.m_rPPRegNo) ||
                !Object.Equals(this.m_empCode, other.m_empCode))
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            // Objects equal here are also equal under base.Equals, so reusing the base hash keeps
            // equal objects hashing alike, provided the base hash matches base equality.
            return base.GetHashCode();
        }

        public override Object Clone()
        {
            // No fields are copied here; whatever the base clone produces is returned as is.
            PayrollSumLYDHO newObject = (PayrollSumLYDHO)base.Clone();
            return newObject;
        }
        public override Revision CreateNewRevision()
        {
            return new AuditStampRevision();
        }
        #endregion
    }
}
