/*
 * Carries the common fields of one project income report line: project, account, department and
 * balance-forward index. It also answers string-keyed property lookups for the data viewer.
 * GetPropertyValue returns the base fields through a switch and resolves any other name by
 * reflection. Being virtual, it lets subclasses answer their own names before deferring here.
 */
namespace Simply.Domain.Reports.ProjectReports
{
    using System;
    using Sage.Simply.DataViewerFramework.Data;
    using Sage.Simply.Common;
    using Sage.Simply.DataAccess;
    using Sage.Simply.Domain.Entities;

    [Serializable]
    public abstract class ProjectIncomeRptLineBase : IPropValLookup
    {
        private int m_projectID;
        private string m_projectName;
        private int m_acctID;
        private int m_acctNum;
        private string m_acctName;
        private int m_deptID;
        private string m_deptName;
        private int m_balanceForwardIndex;

        public int ProjectID
        {
            get { return m_projectID; }
            set { m_projectID = value; }
        }

        public string ProjectName
        {
            get { return m_projectName; }
            set { m_projectName = value; }
        }

        public int AccountID
        {
            get { return m_acctID; }
            set { m_acctID = value; }
        }

        public int AccountNum
        {
            get { return m_acctNum; }
            set { m_acctNum = value; }
        }

        public string AccountNumStr
        {
            get
            {
                // AccountNum values 0 and int.MaxValue both give an empty string; every other
                // value is formatted by AcctNum.
                if (AccountNum == 0 || AccountNum == int.MaxValue)
                    return string.Empty;
                return (new AcctNum(AccountNum)).GetNumberString();
            }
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

        public int BalanceForwardIndex
        {
            get { return m_balanceForwardIndex; }
            set { m_balanceForwardIndex = value; }
        }

        #region IPropValLookup

        public virtual System.Object GetPropertyValue(System.String property)
        {
            String sProperty = property;

			// Matching is exact and case-sensitive, so "accountnum" falls through to reflection.
			switch (sProperty)
			{
                case "ProjectID":
                    return ProjectID;
                case "ProjectName":
                    return ProjectName;
                case "AccountID":
                    return AccountID;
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
                case "BalanceForwardIndex":
                    return BalanceForwardIndex;
			}

			// Names not in the switch, including subclass properties that are not overridden, are
			// resolved by reflection through PropertyValueExceptionHandler.
			return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
        }

        #endregion
    }
}
