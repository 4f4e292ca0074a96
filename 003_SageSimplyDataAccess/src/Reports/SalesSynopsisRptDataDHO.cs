/*
 * Holds one line of the sales synopsis report: an inventory id, an item number and description, a
 * transaction count, a quantity and unit, and an amount. SalesSynopsisRptDataDLO fills all seven
 * fields by column position for every part of the report. Equals compares all seven fields by
 * value after an exact type check, and GetHashCode defers to the base type.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// Serializable, so all seven private fields are part of the serialized form.
    /// </summary>
    [System.Serializable]
    public class SalesSynopsisRptDataDHO : TransientDHO
    {
        #region Data Members

        private int m_lInventId;
        /// <summary>
        /// The strings here have no initializer and start as null. string's != accepts null on
        /// either side, so Equals still works when these are unset.
        /// </summary>
        private string m_sItemNo;
        private string m_sDesc;
        private int m_lNumTran;
        /// <summary>
        /// The quantity and amount are doubles that Equals compares exactly, so a rounding
        /// difference in either one makes two lines unequal.
        /// </summary>
        private double m_dQty;
        private string m_sUnit;
        private double m_dAmt;

        #endregion

        #region Public Properties

        public int lInventId
        {
            get
            { return m_lInventId; }
            set
            { m_lInventId = value; }
        }

        public string sItemNo
        {
            get
            { return m_sItemNo; }
            set
            { m_sItemNo = value; }
        }

        public string sDesc
        {
            get
            { return m_sDesc; }
            set
            { m_sDesc = value; }
        }

        public int lNumTran
        {
            get
            { return m_lNumTran; }
            set
            { m_lNumTran = value; }
        }

        public double dQty
        {
            get
            { return m_dQty; }
            set
            { m_dQty = value; }
        }

        public string sUnit
        {
            get
            { return m_sUnit; }
            set
            { m_sUnit = value; }
        }

        public double dAmt
        {
            get
            { return m_dAmt; }
            set
            { m_dAmt = value; }
        }
        #endregion

        #region Public Methods

        public override bool Equals(object o)
        {
            // check for null
            if (o == null)
            {
                return false;
            }

            // check for referential equality
            if (Object.ReferenceEquals(this, o))
            {
                return true;
            }

            // This is an exact type check, so a subclass instance never equals an instance of this
            // class.
            if (this.GetType() != o.GetType())
            {
                return false;
            }

            // cast to the known type
            SalesSynopsisRptDataDHO test = (SalesSynopsisRptDataDHO)o;

            // check for value mis-match
            if (
                m_lInventId != test.m_lInventId ||
                m_sItemNo != test.m_sItemNo ||
                m_sDesc != test.m_sDesc ||
                m_lNumTran != test.m_lNumTran ||
                m_dQty != test.m_dQty ||
                m_sUnit != test.m_sUnit ||
                m_dAmt != test.m_dAmt
                )
            { return false; }

            // Reached only when all seven fields match.
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion
    }
}
