/*
 * Holds one row of a financial statement report: the account's identity, grouping and display
 * fields, a list of balances indexed by column, and optional department sub-lines. It implements
 * IPropValLookup, so a data viewer can read values by property name. A switch answers the listed
 * names directly, and any other name goes to the framework's PropertyValueExceptionHandler. The
 * class is marked Serializable, so every field type it holds must be serializable as well,
 * including the department lines.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    /// <summary>
    /// This class holds data for each row in the report.
    /// </summary>
    [ Serializable ]
    public class FinancialStateRptLine : Sage.Simply.DataViewerFramework.Data.IPropValLookup
    {
        #region Public Properties

        public int AccountID
        {
            get { return m_acctId; }
            set { m_acctId = value; }
        }

        public int AccountNum
        {
            get { return m_acctNum; }
            set { m_acctNum = value; }
        }

        /// <summary>
        /// used in refinancial data report only
        /// </summary>
        public string AccountNumStr
        {
            // Computed on every read from AccountNum through AcctNum, with no backing field or
            // setter. Changing AccountNum changes this string.
            get { 
                return new Sage.Simply.Domain.Entities.AcctNum(AccountNum).GetNumberString(); }
        }

        public int AccountGroup
        {
            get { return m_accountGroup; }
            set { m_accountGroup = value; }
        }

        public string AccountGroupName
        {
            get { return m_accountGroupName; }                
            set { m_accountGroupName = value; }
        }

        public string AccountType
        {
            get { return m_accountType; }
            set { m_accountType = value; }
        }

        public string AccountName
        {
            get { return m_accountName; }
            set { m_accountName = value; }
        }

        public short AcctClass
        {
            get { return m_acctClass; }
            set { m_acctClass = value; }
        }

        public int CurrencyID
        {
            get { return m_currencyID; }
            set { m_currencyID = value; }
        }

        public bool Suppress
        {
            get { return m_suppress; }
            set { m_suppress = value; }
        }

        /// <summary>
        /// Values are addressed by column index and changed in place. For example, the consolidated
        /// builder's BuildOtherCompBalances subtracts columns start to end from the current column:
        /// 900 minus 300 and 200 in columns 1 and 2 leaves 400. The list must already hold every
        /// index that is used.
        /// </summary>
        public List<double> Balances
        {
            get { return m_balances; }
            set { m_balances = value; }
        }

        /// <summary>
        /// One entry per department shown under this account. This may be null when no departments
        /// were set.
        /// </summary>
        public List<FinancialStateRptDeptLine> Departments
        {
            get { return m_departments; }
            set { m_departments = value; }
        }

        public bool IsSubTotalGroupAcct
        {
            get { return m_isSubTotalGroupAcct; }
            set { m_isSubTotalGroupAcct = value; }
        }

        public int AccountNotesIndex
        {
            get { return m_acctNotesIndex; }
            set { m_acctNotesIndex = value; }
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Prints the group name under the label AccountGroup, not the group number. Null strings
        /// append as nothing, so missing names leave an empty value.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("AccountID: ");
            sb.Append(AccountID);

            sb.Append(", AccountName: ");
            sb.Append(AccountName);

            sb.Append(", AccountGroup: ");
            sb.Append(AccountGroupName);

            sb.Append(", AccountType: ");
            sb.Append(AccountType);

            return sb.ToString();
        }

       #region IPropValLookup Members

        /// <summary>
        /// Matching is exact and case-sensitive, and value types are returned boxed. AccountID has
        /// no case here, so it and every other unlisted name reach the default branch.
        /// </summary>
        public virtual object GetPropertyValue(string property)
        {
            switch (property)
            {
                case "AccountNum":
                    return AccountNum;
                case "AccountNumStr":
                    return AccountNumStr;
                case "AccountGroup":
                    return AccountGroup;
                case "AccountGroupName":
                    return AccountGroupName;
                case "AccountType":
                    return AccountType;
                case "AccountName":
                    return AccountName;
                case "AcctClass":
                    return AcctClass;
                case "CurrencyID":
                    return CurrencyID;
                case "Suppress":
                    return Suppress;
                case "Balances":
                    return Balances;
                case "Departments":
                    return Departments;
                case "IsSubTotalGroupAcct":
                    return IsSubTotalGroupAcct;
                case "AccountNotesIndex":
                    return AccountNotesIndex;       
                default:
                    // The object itself and the requested name are passed on to
                    // PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert.
                    return Sage.Simply.DataViewerFramework.Data.PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
            }
        }

        #endregion
        #endregion

        #region Private Fields
        /// <summary>
        /// backing for <see cref="AccountID"/>
        /// </summary>
        private int m_acctId;

        /// <summary>
        /// backing for <see cref="AccountNum"/>
        /// </summary>
        private int m_acctNum;
        
        /// <summary>
        /// backing for <see cref="AccountGroup"/>
        /// </summary>
        private int m_accountGroup;

        /// <summary>
        /// backing for <see cref="AccountGroupName"/>
        /// </summary>
        private string m_accountGroupName;

        /// <summary>
        /// backing for <see cref="AccountType"/>
        /// </summary>
        private string m_accountType;

        /// <summary>
        /// backing for <see cref="AccountName"/>
        /// </summary>
        private string m_accountName;

        /// <summary>
        /// backing for <see cref="CurrencyID"/>
        /// </summary>
        private int m_currencyID;

        /// <summary>
        /// backing for <see cref="AcctClass"/>
        /// </summary>
        private short m_acctClass;

        /// <summary>
        /// backing for <see cref="Suppress"/>
        /// </summary>
        private bool m_suppress;

        /// <summary>
        /// backing for <see cref="Balances"/>
        /// </summary>
        private List<double> m_balances;
        
       /// <summary>
       /// backing for <see cref="Departments"/>
       /// </summary>
        private List<FinancialStateRptDeptLine> m_departments;

        /// <summary>
        /// Is a sub-total group account.
        /// </summary>
        private bool m_isSubTotalGroupAcct;

        /// <summary>
        /// Account notes index
        /// </summary>
        private int m_acctNotesIndex;

        #endregion
    }
}
