using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.DataAccess
{
    // ********************************************
    /// <summary>
    /// <para>
    /// Represents the data transfer class for DepartmentDataDHO
    /// object in Spiderman. 
    /// </para>
    /// </summary>
    // ********************************************
    public class DepartmentDataDHO : TransientDHO
    {
        /// <summary>
        /// The strings start empty, so a new object compares equal to one filled from null columns,
        /// which the reader also maps to empty.
        /// </summary>
        private int    m_DeptId;
        private string m_DeptCode = string.Empty;
        private string m_Name = string.Empty;
        private string m_ForeignName = string.Empty;
        private bool   m_IsActive;

        // ********************************************
        /// <summary>
        /// Gets or sets the DeptId.
        /// </summary>
        /// <value>The DeptId value.</value>
        // ********************************************
        public int DeptId
        {
            get { return m_DeptId; }
            set { m_DeptId = value; }
        }

        // ********************************************
        /// <summary>
        /// Gets or sets the DeptCode.
        /// </summary>
        /// <value>The DeptCode value.</value>
        // ********************************************
        public string DeptCode
        {
            get { return m_DeptCode; }
            set { m_DeptCode = value; }
        }

        // ********************************************
        /// <summary>
        /// Gets or sets the Name.
        /// </summary>
        /// <value>The Name value.</value>
        // ********************************************
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        // ********************************************
        /// <summary>
        /// Gets or sets the ForeignName.
        /// </summary>
        /// <value>The ForeignName value.</value>
        // ********************************************
        public string ForeignName
        {
            get { return m_ForeignName; }
            set { m_ForeignName = value; }
        }

        // ********************************************
        /// <summary>
        /// Gets or sets the IsActive.
        /// </summary>
        /// <value>The IsActive value.</value>
        // ********************************************
        public bool IsActive
        {
            get { return m_IsActive; }
            set { m_IsActive = value; }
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
            if (o == null)
            {
                return false;
            }

            if (object.ReferenceEquals(this, o))
            {
                return true;
            }

            if (GetType() != o.GetType())
            {
                return false;
            }

            DepartmentDataDHO itemToCompare = (DepartmentDataDHO)o;

            // Strings compare by ordinal value, so a code or name that differs only in letter case
            // is not equal.
            if (m_DeptId != itemToCompare.m_DeptId ||
                m_DeptCode != itemToCompare.m_DeptCode ||
                m_Name != itemToCompare.m_Name ||
                m_ForeignName != itemToCompare.m_ForeignName ||
                m_IsActive != itemToCompare.m_IsActive)
            {
                return false;
            }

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
            // The hash comes from the compared fields, so equal instances hash alike.
            unchecked
            {
                int hash = m_DeptId;
                hash = (hash * 31) + (m_DeptCode != null ? m_DeptCode.GetHashCode() : 0);
                hash = (hash * 31) + (m_Name != null ? m_Name.GetHashCode() : 0);
                hash = (hash * 31) + (m_ForeignName != null ? m_ForeignName.GetHashCode() : 0);
                hash = (hash * 31) + m_IsActive.GetHashCode();
                return hash;
            }
        }

    }//end of class

}//end of namespace
