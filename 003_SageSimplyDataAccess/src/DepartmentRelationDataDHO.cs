using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.DataAccess
{
    // ********************************************
    /// <summary>
    /// <para>
    /// Represents the data transfer class for DepartmentRelationDataDHO
    /// object in Spiderman. 
    /// </para>
    /// </summary>
    // ********************************************
    public class DepartmentRelationDataDHO : TransientDHO
    {
        #region " PRIVATE STORAGE MEMBERS "
        /// <summary>
        /// TY fields hold this-year figures and LY fields hold last-year figures. The For fields
        /// hold foreign-currency amounts next to the home amounts.
        /// </summary>
        private int      m_lAcctIntId;
        private int      m_lDeptIntId;
        private double   m_dYts;
        private double   m_dYtc;
        private double   m_dForYts;
        private double   m_dForYtc;
        private bool     m_bUsedTY;
        private double   m_dYtsLY;
        private double   m_dYtcLY;
        private double   m_dForYtsLY;
        private double   m_dForYtcLY;
        private bool     m_bUsedLY;
        #endregion

        // ********************************************
        /// <summary>
        /// Gets or sets the AcctIntIdField.
        /// </summary>
        /// <value>The AcctIntIdField value.</value>
        // ********************************************
        public int lAcctIntId
        {
            get { return m_lAcctIntId; }
            set { m_lAcctIntId = value; }
        }

        // ********************************************
        /// <summary>
        /// Gets or sets the DeptIntIdField.
        /// </summary>
        /// <value>The DeptIntIdField value.</value>
        // ********************************************
        public int lDeptIntId
        {
            get { return m_lDeptIntId; }
            set { m_lDeptIntId = value; }
        }

        // ********************************************
        /// <summary>
        /// Gets or sets the YTSField.
        /// </summary>
        /// <value>The YTSField value.</value>
        // ********************************************
        public double dYts
        {
            get { return m_dYts; }
            set { m_dYts = value; }
        }

        // ********************************************
        /// <summary>
        /// Gets or sets the YTCField.
        /// </summary>
        /// <value>The YTCField value.</value>
        // ********************************************
        public double dYtc
        {
            get { return m_dYtc; }
            set { m_dYtc = value; }
        }

        // ********************************************
        /// <summary>
        /// Gets or sets the ForYTSField.
        /// </summary>
        /// <value>The ForYTSField value.</value>
        // ********************************************
        public double dForYts
        {
            get { return m_dForYts; }
            set { m_dForYts = value; }
        }

        // ********************************************
        /// <summary>
        /// Gets or sets the ForYTCField.
        /// </summary>
        /// <value>The ForYTCField value.</value>
        // ********************************************
        public double dForYtc
        {
            get { return m_dForYtc; }
            set { m_dForYtc = value; }
        }

        // ********************************************
        /// <summary>
        /// Gets or sets the UsedField.
        /// </summary>
        /// <value>The UsedField value.</value>
        // ********************************************
        public bool bUsedTY
        {
            get{ return m_bUsedTY;} 
            set{m_bUsedTY = value;}
        }

        // ********************************************
        /// <summary>
        /// Gets or sets the YTSLYField.
        /// </summary>
        /// <value>The YTSLYField value.</value>
        // ********************************************
        public double dYtsLY
        {
            get { return m_dYtsLY; }
            set { m_dYtsLY = value; }
        }

        // ********************************************
        /// <summary>
        /// Gets or sets the YTCLYField.
        /// </summary>
        /// <value>The YTCLYField value.</value>
        // ********************************************
        public double dYtcLY
        {
            get { return m_dYtcLY; }
            set { m_dYtcLY = value; }
        }

        // ********************************************
        /// <summary>
        /// Gets or sets the ForYTSLYField.
        /// </summary>
        /// <value>The ForYTSLYField value.</value>
        // ********************************************
        public double dForYtsLY
        {
            get { return m_dForYtsLY; }
            set { m_dForYtsLY = value; }
        }

        // ********************************************
        /// <summary>
        /// Gets or sets the ForYTCLYField.
        /// </summary>
        /// <value>The ForYTCLYField value.</value>
        // ********************************************
        public double dForYtcLY
        {
            get { return m_dForYtcLY; }
            set { m_dForYtcLY = value; }
        }

        // ********************************************
        /// <summary>
        /// Gets or sets the UsedLYField.
        /// </summary>
        /// <value>The UsedLYField value.</value>
        // ********************************************
        public bool bUsedLY
        {
            get { return m_bUsedLY; }
            set { m_bUsedLY = value; }
        }

        // ********************************************
        /// <summary>
        /// This method is used to test for equality of fields of interest in the
        /// two objects, and return true if all of them are equal.
        /// </summary>
        /// <returns>Returns <c>true</c> if the two objects are equal; otherwise, <c>false</c>.</returns>
        // ********************************************
        public override bool Equals(object o)
        {
            if(o == null)
            {
                return false;
            }

            if(object.ReferenceEquals(this, o))            
            {
                return true;
            }
            if(GetType() != o.GetType())
            {
                return false;
            }

            DepartmentRelationDataDHO itemToCompare = (DepartmentRelationDataDHO)o;

           // Doubles are compared exactly, so amounts that differ only by rounding make the
           // objects unequal.
           if (m_lAcctIntId != itemToCompare.m_lAcctIntId ||
                m_lDeptIntId != itemToCompare.m_lDeptIntId ||
                m_dYts != itemToCompare.m_dYts ||
                m_dYtc != itemToCompare.m_dYtc ||
                m_dForYts != itemToCompare.m_dForYts ||
                m_dForYtc != itemToCompare.m_dForYtc ||
                m_bUsedTY != itemToCompare.m_bUsedTY ||
                m_dYtsLY != itemToCompare.m_dYtsLY ||
                m_dYtcLY != itemToCompare.m_dYtcLY ||
                m_dForYtsLY != itemToCompare.m_dForYtsLY ||
                m_dForYtcLY != itemToCompare.m_dForYtcLY ||
                m_bUsedLY != itemToCompare.m_bUsedLY)
                return false;

            return true;
        }

        // ********************************************
        /// <summary>
        /// This is for Code compliance.
        /// </summary>
        /// <returns>Hashcode of the given values.</returns>
        // ********************************************
        public override int GetHashCode()
        {
            // The hash comes from the base class, not the compared fields, so do not use these as
            // dictionary keys expecting value equality.
            return base.GetHashCode();
        }
    }//end of class
}//end of namespace
