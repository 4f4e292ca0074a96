#region Using directives

using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

#endregion

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data holder object of BudgetReportData.
    /// </summary>
    /// <seealso cref="Sage.DALRONO.ACS.Framework.DataAccess.TransientDHO">TransientDHO</seealso>
    [Serializable]
    public class BudgetReportDataDHO : TransientDHO
    {
            #region class properties

        ///	<summary>
        ///	The account number for the budget. Tax authority account number otherwise. 
        ///	</summary>
        ///	<value>int</value>
        public int AcctNum
        { 
            // Holds an account number, or a tax authority account number for tax rows.
            get { return m_AcctNum; }
            set { m_AcctNum = value; }
        }

        ///	<summary>
        ///	The description for this budget or the tax authority name otherwise. 
        ///	</summary>
        ///	<value>string</value>
        public string AcctName
        {
            get { return m_AcctName; }
            set { m_AcctName = value; }
        }

        ///	<summary>
        ///	The description for this budget or the tax authority name otherwise. 
        ///	</summary>
        ///	<value>string</value>
        public string AcctNameAlt
        {
            // Second name column, filled from its own column of the query.
            get { return m_AcctNameAlt; }
            set { m_AcctNameAlt = value; }
        }

        ///	<summary>
        ///	department ID 
        ///	</summary>
        ///	<value>long</value>
        public long deptID
        { 
            // Declared as long, but it is filled through the 32-bit integer reader.
            get { return m_deptID; }
            set { m_deptID = value; }
        }

        ///	<summary>
        ///	1 Dept 
        ///	</summary>
        ///	<value>string</value>
        public string DeptCode
        {
            // Both department text fields default to empty strings when the column is null.
            get { return m_DeptCode; }
            set { m_DeptCode = value; }
        }

        ///	<summary>
        ///	2 Dept description 
        ///	</summary>
        ///	<value>string</value>
        public string DeptDesc
        {
            get { return m_DeptDesc; }
            set { m_DeptDesc = value; }
        }

        ///	<summary>
        ///	2 Dept description 
        ///	</summary>
        ///	<value>string</value>
        public string DeptDescAlt
        {
            get { return m_DeptDescAlt; }
            set { m_DeptDescAlt = value; }
        }

        ///	<summary>
        ///	column 1. 
        ///	</summary>
        ///	<value>double</value>
        public double dPeriod1
        { 
            // dPeriod1 through dPeriod13 hold one value per period in query column order, thirteen
            // in all. An unset period reads as 0, not null.
            get { return m_dPeriod1; }
            set { m_dPeriod1 = value; }
        }

        ///	<summary>
        ///	column 2. 
        ///	</summary>
        ///	<value>double</value>
        public double dPeriod2
        { 
            get { return m_dPeriod2; }
            set { m_dPeriod2 = value; }
        }

        ///	<summary>
        ///	column 3. 
        ///	</summary>
        ///	<value>double</value>
        public double dPeriod3
        { 
            get { return m_dPeriod3; }
            set { m_dPeriod3 = value; }
        }

        ///	<summary>
        ///	column 4. 
        ///	</summary>
        ///	<value>double</value>
        public double dPeriod4
        { 
            get { return m_dPeriod4; }
            set { m_dPeriod4 = value; }
        }

        ///	<summary>
        ///	column 5. 
        ///	</summary>
        ///	<value>double</value>
        public double dPeriod5
        { 
            get { return m_dPeriod5; }
            set { m_dPeriod5 = value; }
        }

        ///	<summary>
        ///	column 6. 
        ///	</summary>
        ///	<value>double</value>
        public double dPeriod6
        { 
            get { return m_dPeriod6; }
            set { m_dPeriod6 = value; }
        }

        ///	<summary>
        ///	column 7. 
        ///	</summary>
        ///	<value>double</value>
        public double dPeriod7
        { 
            get { return m_dPeriod7; }
            set { m_dPeriod7 = value; }
        }

        ///	<summary>
        ///	column 8. 
        ///	</summary>
        ///	<value>double</value>
        public double dPeriod8
        { 
            get { return m_dPeriod8; }
            set { m_dPeriod8 = value; }
        }

        ///	<summary>
        ///	column 9. 
        ///	</summary>
        ///	<value>double</value>
        public double dPeriod9
        { 
            get { return m_dPeriod9; }
            set { m_dPeriod9 = value; }
        }

        ///	<summary>
        ///	column 10. 
        ///	</summary>
        ///	<value>double</value>
        public double dPeriod10
        { 
            get { return m_dPeriod10; }
            set { m_dPeriod10 = value; }
        }

        ///	<summary>
        ///	column 11. 
        ///	</summary>
        ///	<value>double</value>
        public double dPeriod11
        { 
            get { return m_dPeriod11; }
            set { m_dPeriod11 = value; }
        }

        ///	<summary>
        ///	column 12. 
        ///	</summary>
        ///	<value>double</value>
        public double dPeriod12
        { 
            get { return m_dPeriod12; }
            set { m_dPeriod12 = value; }
        }

        ///	<summary>
        ///	column 13. 
        ///	</summary>
        ///	<value>double</value>
        public double dPeriod13
        { 
            // Thirteenth period column, read last in the loader.
            get { return m_dPeriod13; }
            set { m_dPeriod13 = value; }
        }

        #endregion

        #region member variables

        ///	<summary>
        ///	The account number for the budget. Tax authority account number otherwise.  
        ///	</summary>
        private int m_AcctNum = 0;

        ///	<summary>
        ///	The description for this budget or the tax authority name otherwise. 
        ///	</summary>
        private string m_AcctName = string.Empty;

        ///	<summary>
        ///	The description for this budget or the tax authority name otherwise. 
        ///	</summary>
        private string m_AcctNameAlt = string.Empty;

        ///	<summary>
        ///	department ID 
        ///	</summary>
        private long m_deptID = 0;

        ///	<summary>
        ///	1 Dept 
        ///	</summary>
        private string m_DeptCode = string.Empty;

        ///	<summary>
        ///	2 Dept description 
        ///	</summary>
        private string m_DeptDesc = string.Empty;

        ///	<summary>
        ///	2 Dept description 
        ///	</summary>
        private string m_DeptDescAlt = string.Empty;

        ///	<summary>
        ///	column 1. 
        ///	</summary>
        private double m_dPeriod1 = 0;

        ///	<summary>
        ///	column 2. 
        ///	</summary>
        private double m_dPeriod2 = 0;

        ///	<summary>
        ///	column 3. 
        ///	</summary>
        private double m_dPeriod3 = 0;

        ///	<summary>
        ///	column 4. 
        ///	</summary>
        private double m_dPeriod4 = 0;

        ///	<summary>
        ///	column 5. 
        ///	</summary>
        private double m_dPeriod5 = 0;

        ///	<summary>
        ///	column 6. 
        ///	</summary>
        private double m_dPeriod6 = 0;

        ///	<summary>
        ///	column 7. 
        ///	</summary>
        private double m_dPeriod7 = 0;

        ///	<summary>
        ///	column 8. 
        ///	</summary>
        private double m_dPeriod8 = 0;

        ///	<summary>
        ///	column 9. 
        ///	</summary>
        private double m_dPeriod9 = 0;

        ///	<summary>
        ///	column 10. 
        ///	</summary>
        private double m_dPeriod10 = 0;

        ///	<summary>
        ///	column 11. 
        ///	</summary>
        private double m_dPeriod11 = 0;

        ///	<summary>
        ///	column 12. 
        ///	</summary>
        private double m_dPeriod12 = 0;

        ///	<summary>
        ///	column 13. 
        ///	</summary>
        private double m_dPeriod13 = 0;


        #endregion

        #region Class property helpers

        /// <summary>
        /// ObjectEquals is used to determine whether or not 2 objects are
        /// equal through their properties.
        /// </summary>
        /// <param name="o">
        /// <see cref="Object">Object</see> representing the instance of the object we're
        /// checking to see if it's equal to this instance</param>
        /// <returns>
        /// True if properties are equal. Otherwise, false.
        /// </returns>
        public override bool Equals(Object o)
        {
            if (o == null)
                return false;

            // Skips the field checks when both references are the same instance.
            if (ReferenceEquals(this, o))
                return true;

            // Exact type match is required, so subclasses never compare equal.
            if (GetType() != o.GetType())
                return false;

            BudgetReportDataDHO castObj = (BudgetReportDataDHO)o;
            // Returns false at the first differing field. All thirteen period amounts use exact
            // double comparison, so any rounding difference makes two rows unequal.
            if (m_AcctNum != castObj.m_AcctNum ||
                m_AcctName != castObj.m_AcctName ||
                m_AcctNameAlt != castObj.m_AcctNameAlt ||
                m_deptID != castObj.m_deptID ||
                m_DeptCode != castObj.m_DeptCode ||
                m_DeptDesc != castObj.m_DeptDesc ||
                m_DeptDescAlt != castObj.m_DeptDescAlt ||
                m_dPeriod1 != castObj.m_dPeriod1 ||
                m_dPeriod2 != castObj.m_dPeriod2 ||
                m_dPeriod3 != castObj.m_dPeriod3 ||
                m_dPeriod4 != castObj.m_dPeriod4 ||
                m_dPeriod5 != castObj.m_dPeriod5 ||
                m_dPeriod6 != castObj.m_dPeriod6 ||
                m_dPeriod7 != castObj.m_dPeriod7 ||
                m_dPeriod8 != castObj.m_dPeriod8 ||
                m_dPeriod9 != castObj.m_dPeriod9 ||
                m_dPeriod10 != castObj.m_dPeriod10 ||
                m_dPeriod11 != castObj.m_dPeriod11 ||
                m_dPeriod12 != castObj.m_dPeriod12 ||
                m_dPeriod13 != castObj.m_dPeriod13)
                return false;

            // Reached only when every field matched.
            return true;

        }

        /// <summary>
        /// Hash function
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            unchecked
            {
                int hash = 17;
                hash = hash * 31 + m_AcctNum;
                hash = hash * 31 + m_deptID.GetHashCode();
                hash = hash * 31 + (m_AcctName == null ? 0 : m_AcctName.GetHashCode());
                hash = hash * 31 + (m_DeptCode == null ? 0 : m_DeptCode.GetHashCode());
                return hash;
            }
        }

        #endregion

    }
}
