/*
 * Serializable holders for foreign-currency trial balance lines. A TrialBalanceForeignLine carries
 * a currency ID, a description, balances as doubles, foreign balances as Money and a list of
 * department lines. Each TrialBalanceForeignDeptLine carries a department ID and name with its own
 * two balance lists. They only store what they are given; no list is created here, so each stays
 * null until it is set.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities;
using Sage.Simply.InteropToLegacy;
using Sage.Simply.WebService;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Reports.FinancialReports.GeneralLedgerReport;
using Sage.DALRONO.RALNONO.AllaZo;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    [Serializable]
    public class TrialBalanceForeignLine
    {
        private int m_currencyID;
        private string m_description;
        /// <summary>
        /// Plain double amounts, kept apart from the Money values in m_foreignBalances.
        /// </summary>
        private List<double> m_balances;
        private List<Sage.Simply.Domain.Entities.Money> m_foreignBalances;
        /// <summary>
        /// Breakdown of this currency line by department.
        /// </summary>
        private List<TrialBalanceForeignDeptLine> m_departments;

        public int CurrencyID
        {
            get { return m_currencyID; }
            set { m_currencyID = value; }
        }

        public string Description
        {
            get { return m_description; }
            set { m_description = value; }
        }

        public List<double> Balances
        {
            get { return m_balances; }
            set { m_balances = value; }
        }

        public List<Money> ForeignBalances
        {
            get { return m_foreignBalances; }
            set { m_foreignBalances = value; }
        }

        public List<TrialBalanceForeignDeptLine> Departments
        {
            get { return m_departments; }
            set { m_departments = value; }
        }
    }



    [Serializable]
    public class TrialBalanceForeignDeptLine
    {
        private int m_deptID;
        private string m_deptName;
        /// <summary>
        /// Same split as the parent line: doubles here, Money in m_foreignBalances.
        /// </summary>
        private List<double> m_balances;
        private List<Sage.Simply.Domain.Entities.Money> m_foreignBalances;

        public int DeptID
        {
            get { return m_deptID; }
            set { m_deptID= value; }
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

        public List<Money> ForeignBalances
        {
            get { return m_foreignBalances; }
            set { m_foreignBalances = value; }
        }
    }
}
