/*
 * Adapts an account, optionally paired with one of its departments, to the list and tree item
 * interfaces. A row without a department is the parent row and mostly defers to the account
 * record. A row with a department shows the account and department together, and its IAcctNum
 * carries the department ID instead of 0.
 */
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.Domain.Entities
{
    public class ListItemAcctDept : IListItem, IListItemTreeNode, IAcctForTreeView, ISearchListItem, IAcctListItem
    {
        #region constructors
        public ListItemAcctDept(AccountListRec account, AccountDept dept) : this(account)
        {
            m_dept = dept;
        }
        public ListItemAcctDept(AccountListRec account)
        {
            m_acct = account;
        }
        #endregion

        #region private fields
        private AccountListRec m_acct;
        private AccountDept m_dept;
        #endregion

        #region properties
        /// <summary>
        /// Empty for department rows. Only a row without a department returns the account's class
        /// string.
        /// </summary>
        public string AcctClassString
        {
            get { return m_dept == null ? m_acct.AcctClassString : ""; }
        }

        public AccountListRec AccountListRec
        {
            get { return m_acct; }
        }

        public AccountDept Department
        {
            get { return m_dept; }
        }

        /// <summary>
        /// Example for a department row with CompOther.Instance.AcctInTrn true: account 1200,
        /// department code E, account name Cash and department description East give "1200 - E Cash
        /// - East". With the flag false the result is "Cash - East".
        /// </summary>
        public string DisplayString
        {
            get
            {
                if (m_dept != null)
                {
                    if (CompOther.Instance.AcctInTrn)
                    {
                        return this.m_acct.AcctNum + " - " + this.m_dept.DeptCode + " " + this.DescriptionString;
                    }
                    else
                    {
                        return DescriptionString;
                    }
                }
                else
                {
                    return m_acct.DisplayString;
                }
            }
        }

        public int ID
        {
            get { return AccountListRec.ID; }
        }

        public bool IsParent
        {
            get { return (null == this.m_dept); }
        }

        public string NumberString
        {
            get { return m_acct.AcctNum.ToString(); }
        }
        #endregion

        /// <summary>
        /// Uses the account name in the current language, then appends " - " and the department
        /// description only when a department is set.
        /// </summary>
        public string DescriptionString
        {
            get
            {
                string acctName = this.m_acct.NameInCurrentLanguage;
                if (this.m_dept != null)
                {
                    acctName += " - " + this.m_dept.DeptDescInCurrentLang;
                }
                return acctName;
            }
        }

        [StatusField(false)]
        public AccountListRec ListRecord
        {
            get { return this.m_acct; }
        }
        /// <summary>
        /// Each read builds a new AcctNumDeptID. The department ID is 0 for a row without a
        /// department.
        /// </summary>
        public IAcctNum IAcctNum
        {
            get { return new AcctNumDeptID(m_acct.AcctNum, (m_dept == null ? 0 : m_dept.ID)); }
        }
    }
}
