/*
 * Holds one employee's year-to-date record: an integer employee id that serves as the key, plus
 * twenty double amounts, each exposed as a plain get/set property with no validation or rounding.
 * The Key property wraps the current EmpId in a KeyInfo<int>. Equals first lets the base class
 * decide, then compares all twenty-one fields exactly. GetHashCode and Clone defer to the base
 * class. CreateNewRevision supplies an AuditStampRevision. PyYTDHDHODataSource names this type as
 * its item type.
 */
using System;
using System.Diagnostics;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Marks the type for runtime serialization, which captures the private fields below, so
    /// renaming or retyping a field changes what is written and read back.
    /// </summary>
    [Serializable]
    public class PyYTDHDHO : SimplyDHO
    {
        /// <summary>
        /// The key value that Key wraps. It is 0 when the parameterless constructor is used and
        /// nothing sets EmpId afterwards.
        /// </summary>
        private int m_empId;

        /// <summary>
        /// Like every amount field here, this starts at 0.0 and accepts any double, including
        /// negatives and NaN, because the setter does not check it.
        /// </summary>
        private double m_eIEarn;

        private double m_qTSales;

        private double m_qTFrSales;

        private double m_qTOther;

        private double m_qTAlloc;

        private double m_qTFTaxTip;

        private double m_qTTaxTip;

        /// <summary>
        /// AcrDayA to AcrDayE are five separate fields rather than an array, so each one needs its
        /// own property and its own clause in Equals. Adding a sixth means adding all three pieces.
        /// </summary>
        private double m_acrDayA;

        private double m_acrDayB;

        private double m_acrDayC;

        private double m_acrDayD;

        private double m_acrDayE;

        /// <summary>
        /// UDExpA to UDExpE follow the same five-field pattern as the AcrDay group, and each one is
        /// compared on its own in Equals.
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
        /// Leaves EmpId at 0 and every amount at 0.0. A record built this way reports a key of 0
        /// until EmpId is set.
        /// </summary>
        public PyYTDHDHO() : base()
        {
        }

        /// <summary>
        /// The empId argument is stored as EmpId.
        /// </summary>
        public PyYTDHDHO(int empId) : base()
        {
            // Only the key is filled in here. All twenty amounts stay at 0.0 until their setters
            // are called.
            m_empId = empId;
        }

        //-----------------------------------------------------------------------------
        /// <doc>
        /// <desc summary="Field EmpId of table PyYTDHD"/>
        /// </doc>
        public int EmpId
        {
            // DebuggerStepThrough makes the debugger step over these trivial accessors instead of
            // stopping inside them. The same attribute appears on every property accessor in this
            // class.
            [DebuggerStepThrough()]
            get
            {
                return m_empId;
            }
            [DebuggerStepThrough()]
            set
            {
                // Key is rebuilt from this field on every read, so after EmpId changes from 42 to
                // 43, the next Key read reports 43.
                m_empId = value;
            }
        }

        //-----------------------------------------------------------------------------
        /// <doc>
        /// <desc summary="Field EIEarn of table PyYTDHD"/>
        /// </doc>
        public double EIEarn
        {
            [DebuggerStepThrough()]
            get
            {
                return m_eIEarn;
            }
            [DebuggerStepThrough()]
            set
            {
                // The value is stored as given, with no rounding. A later Equals check therefore
                // compares the exact bits that were set here.
                m_eIEarn = value;
            }
        }

        //-----------------------------------------------------------------------------
        /// <doc>
        /// <desc summary="Field QTSales of table PyYTDHD"/>
        /// </doc>
        public double QTSales
        {
            [DebuggerStepThrough()]
            get
            {
                return m_qTSales;
            }
            [DebuggerStepThrough()]
            set
            {
                m_qTSales = value;
            }
        }

        //-----------------------------------------------------------------------------
        /// <doc>
        /// <desc summary="Field QTFrSales of table PyYTDHD"/>
        /// </doc>
        public double QTFrSales
        {
            [DebuggerStepThrough()]
            get
            {
                return m_qTFrSales;
            }
            [DebuggerStepThrough()]
            set
            {
                m_qTFrSales = value;
            }
        }

        //-----------------------------------------------------------------------------
        /// <doc>
        /// <desc summary="Field QTOther of table PyYTDHD"/>
        /// </doc>
        public double QTOther
        {
            [DebuggerStepThrough()]
            get
            {
                return m_qTOther;
            }
            [DebuggerStepThrough()]
            set
            {
                m_qTOther = value;
            }
        }

        //-----------------------------------------------------------------------------
        /// <doc>
        /// <desc summary="Field QTAlloc of table PyYTDHD"/>
        /// </doc>
        public double QTAlloc
        {
            [DebuggerStepThrough()]
            get
            {
                return m_qTAlloc;
            }
            [DebuggerStepThrough()]
            set
            {
                m_qTAlloc = value;
            }
        }

        //-----------------------------------------------------------------------------
        /// <doc>
        /// <desc summary="Field QTFTaxTip of table PyYTDHD"/>
        /// </doc>
        public double QTFTaxTip
        {
            [DebuggerStepThrough()]
            get
            {
                return m_qTFTaxTip;
            }
            [DebuggerStepThrough()]
            set
            {
                m_qTFTaxTip = value;
            }
        }

        //-----------------------------------------------------------------------------
        /// <doc>
        /// <desc summary="Field QTTaxTip of table PyYTDHD"/>
        /// </doc>
        public double QTTaxTip
        {
            [DebuggerStepThrough()]
            get
            {
                return m_qTTaxTip;
            }
            [DebuggerStepThrough()]
            set
            {
                m_qTTaxTip = value;
            }
        }

        //-----------------------------------------------------------------------------
        /// <doc>
        /// <desc summary="Field AcrDayA of table PyYTDHD"/>
        /// </doc>
        public double AcrDayA
        {
            [DebuggerStepThrough()]
            get
            {
                return m_acrDayA;
            }
            [DebuggerStepThrough()]
            set
            {
                m_acrDayA = value;
            }
        }

        //-----------------------------------------------------------------------------
        /// <doc>
        /// <desc summary="Field AcrDayB of table PyYTDHD"/>
        /// </doc>
        public double AcrDayB
        {
            [DebuggerStepThrough()]
            get
            {
                return m_acrDayB;
            }
            [DebuggerStepThrough()]
            set
            {
                m_acrDayB = value;
            }
        }

        //-----------------------------------------------------------------------------
        /// <doc>
        /// <desc summary="Field AcrDayC of table PyYTDHD"/>
        /// </doc>
        public double AcrDayC
        {
            [DebuggerStepThrough()]
            get
            {
                return m_acrDayC;
            }
            [DebuggerStepThrough()]
            set
            {
                m_acrDayC = value;
            }
        }

        //-----------------------------------------------------------------------------
        /// <doc>
        /// <desc summary="Field AcrDayD of table PyYTDHD"/>
        /// </doc>
        public double AcrDayD
        {
            [DebuggerStepThrough()]
            get
            {
                return m_acrDayD;
            }
            [DebuggerStepThrough()]
            set
            {
                m_acrDayD = value;
            }
        }

        //-----------------------------------------------------------------------------
        /// <doc>
        /// <desc summary="Field AcrDayE of table PyYTDHD"/>
        /// </doc>
        public double AcrDayE
        {
            [DebuggerStepThrough()]
            get
            {
                return m_acrDayE;
            }
            [DebuggerStepThrough()]
            set
            {
                m_acrDayE = value;
            }
        }

        //-----------------------------------------------------------------------------
        /// <doc>
        /// <desc summary="Field UDExpA of table PyYTDHD"/>
        /// </doc>
        public double UDExpA
        {
            [DebuggerStepThrough()]
            get
            {
                return m_uDExpA;
            }
            [DebuggerStepThrough()]
            set
            {
                m_uDExpA = value;
            }
        }

        //-----------------------------------------------------------------------------
        /// <doc>
        /// <desc summary="Field UDExpB of table PyYTDHD"/>
        /// </doc>
        public double UDExpB
        {
            [DebuggerStepThrough()]
            get
            {
                return m_uDExpB;
            }
            [DebuggerStepThrough()]
            set
            {
                m_uDExpB = value;
            }
        }

        //-----------------------------------------------------------------------------
        /// <doc>
        /// <desc summary="Field UDExpC of table PyYTDHD"/>
        /// </doc>
        public double UDExpC
        {
            [DebuggerStepThrough()]
            get
            {
                return m_uDExpC;
            }
            [DebuggerStepThrough()]
            set
            {
                m_uDExpC = value;
            }
        }

        //-----------------------------------------------------------------------------
        /// <doc>
        /// <desc summary="Field UDExpD of table PyYTDHD"/>
        /// </doc>
        public double UDExpD
        {
            [DebuggerStepThrough()]
            get
            {
                return m_uDExpD;
            }
            [DebuggerStepThrough()]
            set
            {
                m_uDExpD = value;
            }
        }

        //-----------------------------------------------------------------------------
        /// <doc>
        /// <desc summary="Field UDExpE of table PyYTDHD"/>
        /// </doc>
        public double UDExpE
        {
            [DebuggerStepThrough()]
            get
            {
                return m_uDExpE;
            }
            [DebuggerStepThrough()]
            set
            {
                m_uDExpE = value;
            }
        }

        //-----------------------------------------------------------------------------
        /// <doc>
        /// <desc summary="Field ExtTax of table PyYTDHD"/>
        /// </doc>
        public double ExtTax
        {
            [DebuggerStepThrough()]
            get
            {
                return m_extTax;
            }
            [DebuggerStepThrough()]
            set
            {
                m_extTax = value;
            }
        }

        //-----------------------------------------------------------------------------
        /// <doc>
        /// <desc summary="Field PenEarn of table PyYTDHD"/>
        /// </doc>
        public double PenEarn
        {
            [DebuggerStepThrough()]
            get
            {
                return m_penEarn;
            }
            [DebuggerStepThrough()]
            set
            {
                m_penEarn = value;
            }
        }

        //-----------------------------------------------------------------------------
        /// <doc>
        /// <desc summary="Field QpipEarn of table PyYTDHD"/>
        /// </doc>
        public double QpipEarn
        {
            [DebuggerStepThrough()]
            get
            {
                return m_qpipEarn;
            }
            [DebuggerStepThrough()]
            set
            {
                m_qpipEarn = value;
            }
        }



        //-----------------------------------------------------------------------------
        /// <doc>
        /// <desc summary="Returns the key for the internal instance of key info"/>
        /// </doc>
        public override KeyInfoBase Key
        {
            // Builds nothing in advance. Each read creates a new key object from the current
            // EmpId.
            get
            {
                // For example, EmpId 42 yields new KeyInfo<int>(42). Two reads return two separate
                // instances that carry the same value.
                return new KeyInfo<int>(this.EmpId);
            }
        }

        //-----------------------------------------------------------------------------
        /// <doc>
        /// <desc summary="Method to check if the DHO Equals the input object"/>
        /// <param name="o">The input object</param>
        /// </doc>
        public override bool Equals(object o)
        {
            // The base comparison runs first, and its false result ends the check at once. The
            // field comparisons below run only when the base class accepts o.
            if (!base.Equals(o))
                return false;

            // This cast throws InvalidCastException if o is not a PyYTDHDHO. The code depends on
            // the base.Equals call above having already returned false for such objects.
            PyYTDHDHO dho = (PyYTDHDHO)o;
            // Each field is boxed and compared through object.Equals, which uses Int32.Equals or
            // Double.Equals. The doubles must match exactly: 0.1 + 0.2 stored in one record and
            // 0.3 in the other counts as unequal. Two NaN values count as equal, and so do 0.0 and
            // -0.0. The || chain stops at the first mismatch. Any new field must get its own
            // clause here, or it will be ignored when comparing.
            if (!(object.Equals(this.m_empId, dho.m_empId)) || !(object.Equals(this.m_eIEarn, dho.m_eIEarn)) || !(object.Equals(this.m_qTSales, dho.m_qTSales)) || !(object.Equals(this.m_qTFrSales, dho.m_qTFrSales)) || !(object.Equals(this.m_qTOther, dho.m_qTOther)) || !(object.Equals(this.m_qTAlloc, dho.m_qTAlloc)) || !(object.Equals(this.m_qTFTaxTip, dho.m_qTFTaxTip)) || !(object.Equals(this.m_qTTaxTip, dho.m_qTTaxTip)) || !(object.Equals(this.m_acrDayA, dho.m_acrDayA)) || !(object.Equals(this.m_acrDayB, dho.m_acrDayB)) || !(object.Equals(this.m_acrDayC, dho.m_acrDayC)) || !(object.Equals(this.m_acrDayD, dho.m_acrDayD)) || !(object.Equals(this.m_acrDayE, dho.m_acrDayE)) || !(object.Equals(this.m_uDExpA, dho.m_uDExpA)) || !(object.Equals(this.m_uDExpB, dho.m_uDExpB)) || !(object.Equals(this.m_uDExpC, dho.m_uDExpC)) || !(object.Equals(this.m_uDExpD, dho.m_uDExpD)) || !(object.Equals(this.m_uDExpE, dho.m_uDExpE)) || !(object.Equals(this.m_extTax, dho.m_extTax)) || !(object.Equals(this.m_penEarn, dho.m_penEarn)) || !(object.Equals(this.m_qpipEarn, dho.m_qpipEarn)))
                return false;

            // Reached only when the base check passed and all twenty-one fields matched.
            return true;
        }
        //-----------------------------------------------------------------------------
        /// <doc>
        /// <desc summary="Method to return hash code for the DHO"/>
        /// </doc>
        public override int GetHashCode()
        {
            // The hash comes entirely from the base class and ignores the fields of this class.
            // Two records that differ only in their amounts can therefore share a hash code.
            return base.GetHashCode();
        }
        //-----------------------------------------------------------------------------
        /// <doc>
        /// <desc summary="Method to make a clone of the DHO"/>
        /// </doc>
        public override object Clone()
        {
            // The cast expects base.Clone to return an object whose runtime type is PyYTDHDHO. No
            // extra copying is done here, because every field in this class is an int or a double
            // and holds no reference that would need its own clone.
            PyYTDHDHO dho = (PyYTDHDHO)base.Clone();

            // Returns the clone as object, so callers cast it back to PyYTDHDHO themselves.
            return dho;
        }
        //-----------------------------------------------------------------------------
        /// <doc>
        /// <desc summary="Method to create a new revision stamp"/>
        /// </doc>
        public override Revision CreateNewRevision()
        {
            // Each call returns a new AuditStampRevision instance. Nothing is reused from an
            // earlier revision of this record.
            return new AuditStampRevision();
        }
    }
}
