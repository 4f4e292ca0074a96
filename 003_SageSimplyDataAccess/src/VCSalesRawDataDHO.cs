/*
 * Extends the sales row with freight and a source string for the customer sales and vendor
 * purchase reports. VCSalesRawDataDLO reads Freight at FieldCount - 3 and Source at FieldCount -
 * 2, after the inherited columns. Equals adds the freight comparison to the base one.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data holder object to hold raw data for sales report.
    /// Contains vencusid and sales freight fields
    /// </summary>
    public class VCSalesRawDataDHO : InvtSalesRawDataDHO
    {
        private double m_freight = 0;
        /// <summary>
        /// Has no initializer, so Source is null until the reader sets it.
        /// </summary>
        private string m_source;

        public double Freight
        {
            get { return m_freight; }
            set { m_freight = value; }
        }

        public string Source
        {
            get { return m_source; }
            set { m_source = value; }
        }


        public override bool Equals(object o)
        {
            if (o == null)
                return false;
            if (object.ReferenceEquals(this, o))
                return true;
            if (this.GetType() != o.GetType())
                return false;
            if (!base.Equals(o))
                return false;
            VCSalesRawDataDHO ohdo = (VCSalesRawDataDHO)o;

            if (this.m_freight != ohdo.m_freight)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

    }
}
