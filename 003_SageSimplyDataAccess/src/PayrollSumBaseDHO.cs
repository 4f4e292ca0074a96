/*
 * Holds an employee payroll summary as twenty double figures and one int employee id on top of
 * SimplyDHO, each behind a property that stores the value without checks. Equals first defers to
 * base.Equals, then compares all twenty-one fields in declaration order and exits at the first
 * difference. Key is a constant, and GetHashCode and Clone come from the base class. The id is the
 * only non-double field and is both declared and compared last.
 */
using System;
using System.Diagnostics;

using Simply.ConnectionManagerService;

using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Contains attributes and methods that identify <see cref="Employee"/> payroll summary<br/>
    /// <b><u>FOR BACKWARD COMPATIBILITY ONLY</u></b>
    /// </summary>
    [Serializable]
    public abstract class PayrollSumBaseDHO : SimplyDHO
    {
        #region Attributes

        /// <summary>
        /// Backs EIEarn; every figure here is a double that starts at 0.0 and accepts negatives,
        /// NaN and infinities without complaint.
        /// </summary>
        private double m_eIEarn;
        /// <summary>
        /// The seven QTip fields are independent stores; no field here is computed from another.
        /// </summary>
        private double m_qTSales;
        private double m_qTFrSales;
        private double m_qTOther;
        private double m_qTAlloc;
        private double m_qTFTaxTip;
        private double m_qTTaxTip;
        /// <summary>
        /// Field letters A to E map by letter to EmpEntDayAYtd through EmpEntDayEYtd; the field and
        /// property names differ.
        /// </summary>
        private double m_acrDayA;
        private double m_acrDayB;
        private double m_acrDayC;
        private double m_acrDayD;
        private double m_acrDayE;
        /// <summary>
        /// These map by letter to UserDefinedExpAYtd through UserDefinedExpEYtd; a sixth slot would
        /// need a field, a property and an Equals line.
        /// </summary>
        private double m_uDExpA;
        private double m_uDExpB;
        private double m_uDExpC;
        private double m_uDExpD;
        private double m_uDExpE;
        private double m_extTax;
        private double m_penEarn;
        private double m_qpipEarn;
        /// <summary>
        /// Declared last and so compared last in Equals; it is the only field here that is not a
        /// double.
        /// </summary>
        private int m_empId;

        #endregion // Attributes

        #region Constructor

        public PayrollSumBaseDHO()
        {
        }

        #endregion // Constructor

        #region Properties

        public double EIEarn
        {
            // DebuggerStepThrough on each accessor makes the debugger step over these plain reads
            // and writes.
            [DebuggerStepThrough]
            get
            {
                return m_eIEarn;
            }

            [DebuggerStepThrough]
            set
            {
                m_eIEarn = value;
            }
        }

        public double QTipSales
        {
            [DebuggerStepThrough]
            get
            {
                return m_qTSales;
            }

            [DebuggerStepThrough]
            set
            {
                m_qTSales = value;
            }
        }

        public double QTipFromSales
        {
            [DebuggerStepThrough]
            get
            {
                return m_qTFrSales;
            }

            [DebuggerStepThrough]
            set
            {
                m_qTFrSales = value;
            }
        }

        public double QTipOther
        {
            [DebuggerStepThrough]
            get
            {
                return m_qTOther;
            }

            [DebuggerStepThrough]
            set
            {
                m_qTOther = value;
            }
        }

        public double QTipAlloc
        {
            [DebuggerStepThrough]
            get
            {
                return m_qTAlloc;
            }

            [DebuggerStepThrough]
            set
            {
                m_qTAlloc = value;
            }
        }

        public double QTipFederalTaxTip
        {
            [DebuggerStepThrough]
            get
            {
                return m_qTFTaxTip;
            }

            [DebuggerStepThrough]
            set
            {
                m_qTFTaxTip = value;
            }
        }

        public double QTipTaxTip
        {
            [DebuggerStepThrough]
            get
            {
                return m_qTTaxTip;
            }

            [DebuggerStepThrough]
            set
            {
                m_qTTaxTip = value;
            }
        }

        /// <summary>
        /// No rounding is done on set, so a value such as 7.333333 is kept at full double
        /// precision.
        /// </summary>
        public double EmpEntDayAYtd
        {
            [DebuggerStepThrough]
            get
            {
                return m_acrDayA;
            }

            [DebuggerStepThrough]
            set
            {
                m_acrDayA = value;
            }
        }

        public double EmpEntDayBYtd
        {
            [DebuggerStepThrough]
            get
            {
                return m_acrDayB;
            }

            [DebuggerStepThrough]
            set
            {
                m_acrDayB = value;
            }
        }

        public double EmpEntDayCYtd
        {
            [DebuggerStepThrough]
            get
            {
                return m_acrDayC;
            }

            [DebuggerStepThrough]
            set
            {
                m_acrDayC = value;
            }
        }

        public double EmpEntDayDYtd
        {
            [DebuggerStepThrough]
            get
            {
                return m_acrDayD;
            }

            [DebuggerStepThrough]
            set
            {
                m_acrDayD = value;
            }
        }

        public double EmpEntDayEYtd
        {
            [DebuggerStepThrough]
            get
            {
                return m_acrDayE;
            }

            [DebuggerStepThrough]
            set
            {
                m_acrDayE = value;
            }
        }

        /// <summary>
        /// Stores whatever the caller passes; a negative amount is kept rather than rejected.
        /// </summary>
        public double UserDefinedExpAYtd
        {
            [DebuggerStepThrough]
            get
            {
                return m_uDExpA;
            }

            [DebuggerStepThrough]
            set
            {
                m_uDExpA = value;
            }
        }

        public double UserDefinedExpBYtd
        {
            [DebuggerStepThrough]
            get
            {
                return m_uDExpB;
            }

            [DebuggerStepThrough]
            set
            {
                m_uDExpB = value;
            }
        }

        public double UserDefinedExpCYtd
        {
            [DebuggerStepThrough]
            get
            {
                return m_uDExpC;
            }

            [DebuggerStepThrough]
            set
            {
                m_uDExpC = value;
            }
        }

        public double UserDefinedExpDYtd
        {
            [DebuggerStepThrough]
            get
            {
                return m_uDExpD;
            }

            [DebuggerStepThrough]
            set
            {
                m_uDExpD = value;
            }
        }

        public double UserDefinedExpEYtd
        {
            [DebuggerStepThrough]
            get
            {
                return m_uDExpE;
            }

            [DebuggerStepThrough]
            set
            {
                m_uDExpE = value;
            }
        }

        /// <summary>
        /// The property spells YTD in capitals, unlike the other Ytd properties, so code that finds
        /// properties by name must match it exactly.
        /// </summary>
        public double ExtraTaxYTD
        {
            [DebuggerStepThrough]
            get
            {
                return m_extTax;
            }

            [DebuggerStepThrough]
            set
            {
                m_extTax = value;
            }
        }

        /// <summary>
        /// Independent of EIEarn and QPipEarn; setting one leaves the others as they were.
        /// </summary>
        public double PensionEarn
        {
            [DebuggerStepThrough]
            get
            {
                return m_penEarn;
            }

            [DebuggerStepThrough]
            set
            {
                m_penEarn = value;
            }
        }

        public double QPipEarn
        {
            [DebuggerStepThrough]
            get
            {
                return m_qpipEarn;
            }

            [DebuggerStepThrough]
            set
            {
                m_qpipEarn = value;
            }
        }

        /// <summary>
        /// Not checked to be positive or to refer to any record; it is 0 until set.
        /// </summary>
        public int EmpId
        {
            [DebuggerStepThrough]
            get
            {
                return m_empId;
            }

            [DebuggerStepThrough]
            set
            {
                m_empId = value;
            }
        }

        #endregion // Properties

        #region Implements Sage.DALRONO.RALNONO.Framework.DataAccess.PersistentDomainObjectBase

        public override KeyInfoBase Key
        {
            get
            {
                // A new KeyInfo<uint> of 0 is built on every read, so EmpId and the figures never
                // reach the key.
                return new KeyInfo<uint>(0);
            }
        }

        #endregion // Implements Sage.DALRONO.RALNONO.Framework.DataAccess.PersistentDomainObjectBase

        #region Overriden System.Object methods

        public override bool Equals(object o)
        {
            // When base.Equals rejects o, none of the twenty-one field checks run.
            if (!base.Equals(o))
                return false;

            // Reached only after base.Equals returned true; a non-null object of another type
            // would make this cast throw InvalidCastException.
            PayrollSumBaseDHO that = (PayrollSumBaseDHO)o;
            // Each double is boxed and compared exactly through Double.Equals, so 0.1 + 0.2 does
            // not match 0.3, while NaN does match NaN.
            if (!object.Equals(this.m_eIEarn, that.m_eIEarn))
                return false;
            if (!object.Equals(this.m_qTSales, that.m_qTSales))
                return false;
            if (!object.Equals(this.m_qTFrSales, that.m_qTFrSales))
                return false;
            if (!object.Equals(this.m_qTOther, that.m_qTOther))
                return false;
            if (!object.Equals(this.m_qTAlloc, that.m_qTAlloc))
                return false;
            if (!object.Equals(this.m_qTFTaxTip, that.m_qTFTaxTip))
                return false;
            if (!object.Equals(this.m_qTTaxTip, that.m_qTTaxTip))
                return false;
            if (!object.Equals(this.m_acrDayA, that.m_acrDayA))
                return false;
            if (!object.Equals(this.m_acrDayB, that.m_acrDayB))
                return false;
            if (!object.Equals(this.m_acrDayC, that.m_acrDayC))
                return false;
            if (!object.Equals(this.m_acrDayD, that.m_acrDayD))
                return false;
            if (!object.Equals(this.m_acrDayE, that.m_acrDayE))
                return false;
            if (!object.Equals(this.m_uDExpA, that.m_uDExpA))
                return false;
            if (!object.Equals(this.m_uDExpB, that.m_uDExpB))
                return false;
            if (!object.Equals(this.m_uDExpC, that.m_uDExpC))
                return false;
            if (!object.Equals(this.m_uDExpD, that.m_uDExpD))
                return false;
            if (!object.Equals(this.m_uDExpE, that.m_uDExpE))
                return false;
            if (!object.Equals(this.m_extTax, that.m_extTax))
                return false;
            if (!object.Equals(this.m_penEarn, that.m_penEarn))
                return false;
            if (!object.Equals(this.m_qpipEarn, that.m_qpipEarn))
                return false;
            // Because this check comes last, two summaries for different employees are told apart
            // only after all twenty figures have matched.
            if (!object.Equals(this.m_empId, that.m_empId))
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            // No field declared here feeds the hash, so changing any payroll figure or EmpId
            // leaves the hash unchanged.
            return base.GetHashCode();
        }

        public override object Clone()
        {
            // Nothing is copied here; the cast throws InvalidCastException if base.Clone returns
            // another type.
            PayrollSumBaseDHO clone = (PayrollSumBaseDHO)(base.Clone());
            return clone;
        }

        #endregion // Overriden System.Object methods
    }
}
