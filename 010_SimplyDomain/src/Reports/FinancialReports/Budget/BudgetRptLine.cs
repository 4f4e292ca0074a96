/*
 * One row of a budget report: an account number and name, a department ID and name, and a list of
 * balances. GetPropertyValue lets the data viewer read fields by name through a switch. Names it
 * does not list are passed to a reflection-based lookup that also asserts.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.FinancialReports.Budget
{
    [Serializable]
    public class BudgetRptLine : IPropValLookup
    {
        private int m_acctNum;
        private string m_acctName;
        private int m_deptID;
        private string m_deptName;
        /// <summary>
        /// Stays null until assigned; nothing here creates the list.
        /// </summary>
        private List<double> m_balances;

        public int AccountNum
        {
            get { return m_acctNum; }
            set { m_acctNum = value; }
        }

        public string AccountNumStr
        {
            // Formatted from the numeric account number on every read, so it always matches
            // AccountNum.
            get { return new AcctNum(AccountNum).GetNumberString(); }
        }

        public string AccountName
        {
            get { return m_acctName; }
            set { m_acctName = value; }
        }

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

        public List<double> Balances
        {
            get { return m_balances; }
            set { m_balances = value; }
        }

        /// <summary>
        /// The switch covers the six properties declared here; any other name, including properties
        /// that subclasses add, falls through to reflection.
        /// </summary>
        public virtual object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "AccountNum":
                    return AccountNum;
                case "AccountNumStr":
                    return AccountNumStr;
                case "AccountName":
                    return AccountName;
                case "DeptID":
                    return DeptID;
                case "DeptName":
                    return DeptName;
                case "Balances":
                    return Balances;
                default:
                    return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
            }
        }

        public override string ToString()
        {
            // Shows only the account number and name; the department and balances are left out.
            StringBuilder text = new StringBuilder();
            text.Append("AccountNumber: ");
            text.Append(AccountNum);
            text.Append(", AccountName: ");
            text.Append(AccountName);
            return text.ToString();
        }
    }
}
