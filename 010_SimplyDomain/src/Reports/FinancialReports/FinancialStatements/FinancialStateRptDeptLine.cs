using System;
using System.Collections.Generic;
using System.Text;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    /// <summary>
    /// This class holds data for each department report dept line
    /// </summary>
    [Serializable]
    public class FinancialStateRptDeptLine
    {
        #region Public Properties

        /// <summary>
        /// Department id for this row; Balances holds one value per report balance column.
        /// </summary>
        public int DeptID
        {
            get { return m_deptID; }
            set { m_deptID = value; }
        }

        public string DeptName
        {
            get { return m_deptName; }
            set { m_deptName = value; }
        }

        /// <summary>
        /// Same column layout as the Balances of the owning account line.
        /// </summary>
        public List<double> Balances
        {
            get { return m_balances; }
            set { m_balances = value; }
        }

        #region Overrides
        /// <summary>
        /// Only the department name is shown.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("DepartmentName: ");
            sb.Append(DeptName);

            return sb.ToString();
        }
        #endregion

        #endregion

        #region Private Fields
        /// <summary>
        /// backin for <see cref="DeptID"/>
        /// </summary>
        private int m_deptID;

        /// <summary>
        /// backing for <see cref="DeptName"/>
        /// </summary>
        private string m_deptName;

        /// <summary>
        /// backing for <see cref="Balances"/>
        /// </summary>
        private List<double> m_balances;

        #endregion
    }
}
