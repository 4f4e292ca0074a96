/*
 * Holds one employee's pay cheque count for a report. Each object pairs a 32-bit employee id with
 * a 64-bit count and compares by both values. No loader for it appears here, so whatever fills
 * these properties sets them directly.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply;

namespace Sage.Simply.DataAccess
{
    public class PIERChqCountsRptDataDHO : TransientDHO
    {
        #region Public Properties
        public Int32 lEmpId
        {
            get
            {
                return this.m_lEmpId;
            }
            set
            {
                this.m_lEmpId = value;
            }
        }

        /// <summary>
        /// Kept as a 64-bit integer, so a count produced by SQL COUNT-style 64-bit results can be
        /// stored without narrowing.
        /// </summary>
        public Int64 PayChqCount
        {
            get
            {
                return this.m_PayChqCount;
            }
            set
            {
                this.m_PayChqCount = value;
            }
        }

        #endregion
        #region Public methods
        /// <summary>
        /// Equal only when the runtime types match exactly and both the employee id and the count
        /// match.
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null) return false;

            if (Object.ReferenceEquals(this, o)) return true;

            if (this.GetType() != o.GetType()) return false;

            PIERChqCountsRptDataDHO other = o as PIERChqCountsRptDataDHO;

            if (this.m_lEmpId  != other.m_lEmpId ||
                this.m_PayChqCount != other.m_PayChqCount)
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
        #region Private Members
        /// <summary>
        /// Both fields start at 0 until they are set.
        /// </summary>
        private Int32 m_lEmpId = 0;

        private Int64 m_PayChqCount = 0;
        #endregion
    }
}
