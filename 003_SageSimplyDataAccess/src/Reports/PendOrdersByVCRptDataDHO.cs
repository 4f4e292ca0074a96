/*
 * Holds one row of the pending-orders report: ids for the order and the inventory location, the
 * order number, optional order and ship dates, a total, and a currency id with its exchange rate.
 * The properties are simple get/set wrappers. The two dates are nullable, so a missing date stays
 * null rather than taking a default. Equals compares all eight fields by value, while GetHashCode
 * uses none of them.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.DataAccess.Reports
{
    public class PendOrdersByVCRptDataDHO : TransientDHO
    {
        public PendOrdersByVCRptDataDHO() { }

        #region Properties

        private int m_lId = 0;
        public int lId
        {
            get { return m_lId; }
            set { m_lId = value; }
        }

        private int m_lInvLocId = 0;
        public int lInvLocId
        {
            get { return m_lInvLocId; }
            set { m_lInvLocId = value; }
        }


        private string m_sSONum = string.Empty;
        public string sSONum
        {
            get { return m_sSONum; }
            set { m_sSONum = value; }
        }

        /// <summary>
        /// This field has no initialiser, so both dates start as null until the loader sets them.
        /// </summary>
        private DateTime? m_dtSODate;
        public DateTime? dtSODate
        {
            get { return m_dtSODate; }
            set { m_dtSODate = value; }
        }

        private DateTime? m_dtShipDate;
        public DateTime? dtShipDate
        {
            get { return m_dtShipDate; }
            set { m_dtShipDate = value; }
        }

        private double m_dTotal = 0;
        public double dTotal
        {
            get { return m_dTotal; }
            set { m_dTotal = value; }
        }

        private int m_lCurrncyId = 0;
        public int lCurrncyId
        {
            get { return m_lCurrncyId; }
            set { m_lCurrncyId = value; }
        }

        private double m_dExchRate = 0.0;
        public double dExchRate
        {
            get { return m_dExchRate; }
            set { m_dExchRate = value; }
        }

        #endregion

        #region Equality Members

        /// <summary>
        /// Returns true if the DHOs are equal.
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public override bool Equals(Object o)
        {
            if (o == null)
            {
                return false;
            }

            if (Object.ReferenceEquals(this, o))
            {
                return true;
            }

            if (this.GetType() != o.GetType())
            {
                return false;
            }

            PendOrdersByVCRptDataDHO other = (PendOrdersByVCRptDataDHO)o;

            // The lifted != on DateTime? treats two nulls as equal and a null against any date as
            // unequal. Doubles compare exactly.
            if (m_lId != other.m_lId
                || m_lInvLocId != other.m_lInvLocId
                || m_sSONum != other.m_sSONum
                || m_dtSODate != other.m_dtSODate
                || m_dtShipDate != other.m_dtShipDate
                || m_dTotal != other.m_dTotal
                || m_lCurrncyId != other.m_lCurrncyId
                || m_dExchRate != other.m_dExchRate
                )
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            // This delegates to the base class instead of mixing the fields compared in Equals, so
            // the hash comes from TransientDHO rather than from the row's values.
            return base.GetHashCode();
        }
        #endregion
    }
}
