/*
 * Extends the sales row with a location name, quantity and value at clear, and four line flags for
 * the inventory transaction report. InvtTransRawDataDLO fills the 32 inherited properties first,
 * then these seven from the record's last seven columns. With exactly 39 columns, Location lands
 * at index 32 and IsTrfLoc at 38. Equals requires the base comparison to pass before it checks
 * these seven.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data holder object to hold raw data for Inventory transaction report.
    /// Contains qty and value at clear fields
    /// </summary>
    public class InvtTransRawDataDHO : InvtSalesRawDataDHO
    {
        /// <summary>
        /// Starts as an empty string, while the numeric and flag fields below start at 0 and false.
        /// </summary>
        private string m_location = "";
        private double m_qtyAtClear;
        private double m_valAtClear;
        private bool m_varLine;
        private bool m_transferIn;
        private bool m_serviceLine;
        private bool m_isTrfLoc;

        public string Location
        {
            get { return m_location; }
            set { m_location = value; }
        }

        public double QtyAtClear
        {
            get { return m_qtyAtClear; }
            set { m_qtyAtClear = value; }
        }

        public double ValAtClear
        {
            get { return m_valAtClear; }
            set { m_valAtClear = value; }
        }

        public bool IsVarLine
        {
            get { return m_varLine; }
            set { m_varLine = value; }
        }

        public bool TransferIn
        {
            get { return m_transferIn; }
            set { m_transferIn = value; }
        }

        public bool IsServiceLine
        {
            get { return m_serviceLine; }
            set { m_serviceLine = value; }
        }

        public bool IsTrfLoc
        {
            get { return m_isTrfLoc; }
            set { m_isTrfLoc = value; }
        }


        public override bool Equals(object o)
        {
            if (o == null)
                return false;
            if (object.ReferenceEquals(this, o))
                return true;
            if (this.GetType() != o.GetType())
                return false;
            // The base Equals repeats the null, reference and exact-type checks, then compares all
            // 32 inherited fields.
            if (!base.Equals(o))
                return false;
            InvtTransRawDataDHO ohdo = (InvtTransRawDataDHO)o;

            //Check here any we didn't check in the super class
            if (this.m_location != ohdo.m_location 
                || this.m_qtyAtClear != ohdo.m_qtyAtClear
                || this.m_valAtClear != ohdo.m_valAtClear
                || this.m_transferIn != ohdo.m_transferIn
                || this.m_serviceLine != ohdo.m_serviceLine
                || this.m_isTrfLoc != ohdo.m_isTrfLoc
                || this.m_varLine != ohdo.m_varLine)
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

    }
}
