/*
 * Finds cheque headers that match a full set of header values: date, source, name, five address
 * lines, comment, ledger, currency, two amounts and bank account and department. The abstract base
 * looks up a template and fills it. Each subclass supplies only that template's key through
 * FilterString and takes all of its behaviour from the base.
 */
using System;

using System.Globalization;

namespace Sage.Simply.DataAccess.EntityFilters
{
    public abstract class SameChequeHeaderFilter : SimplyEntityFilter
    {
        DateTime? m_date;
        string m_source;
        string m_name;
        string m_address1;
        string m_address2;
        string m_address3;
        string m_address4;
        string m_address5;
        string m_comment;
        int m_ledgerID;
        int m_currID;
        double m_amount;
        double m_homeAmount;
        int m_bankAccount;
        int m_bankDeptId;

        /// <summary>
        /// The key is looked up in the NET_sbl_sql section; each subclass returns a fixed key.
        /// </summary>
        protected abstract string FilterString { get; }

        public SameChequeHeaderFilter(DateTime? date, string source, string name, string address1,
                                        string address2, string address3, string address4, string address5,
                                        string comment, int ledgerID, int currID, double amount, double homeAmount,
                                        int bankAccount, int bankDeptId)
        {
            m_date = date;
            m_source = source;
            m_name = name;
            m_address1 = address1;
            m_address2 = address2;
            m_address3 = address3;
            m_address4 = address4;
            m_address5 = address5;
            m_comment = comment;
            m_ledgerID = ledgerID;
            m_currID = currID;
            m_amount = amount;
            m_homeAmount = homeAmount;
            m_bankAccount = bankAccount;
            m_bankDeptId = bankDeptId;
        }

        /// <summary>
        /// The placeholder order differs from the constructor order: {0} is the ledger ID, {1} the
        /// date, {2} the source, {3} the name, {4} to {8} the five address lines, {9} the comment,
        /// {10} the currency ID, {11} the amount, {12} the home amount, {13} the bank account and
        /// {14} the bank department ID.
        /// </summary>
        internal override string GetSQLWhereClause(System.Data.IDbCommand command)
        {
            // Doubles are formatted with the invariant culture; using the thread's culture
            // results in SQL that does not work with MySQL or MS SQL Server because the
            // rendering was inconsistent.

            string filter = DALResourceManager.GetSQLString("NET_sbl_sql", FilterString);
            // A null date becomes an empty string, so the template then receives nothing in {1}.
            string formattedDateStr = SimplyDLOUtilities.ConvertDateToSQLStr(m_date);
            // escaping special characters that might come in our sql query
            m_source = SimplyDLOUtilities.EscapeStringForMySQL(m_source);
            // Escaping runs before formatting, so quotes and backslashes in every text field are
            // doubled by the time they reach the template, and the escaped text is stored back in
            // the fields. A null text field throws NullReferenceException here.
            m_name = SimplyDLOUtilities.EscapeStringForMySQL(m_name);
            m_address1 = SimplyDLOUtilities.EscapeStringForMySQL(m_address1);
            m_address2 = SimplyDLOUtilities.EscapeStringForMySQL(m_address2);
            m_address3 = SimplyDLOUtilities.EscapeStringForMySQL(m_address3);
            m_address4 = SimplyDLOUtilities.EscapeStringForMySQL(m_address4);
            m_address5 = SimplyDLOUtilities.EscapeStringForMySQL(m_address5);
            m_comment = SimplyDLOUtilities.EscapeStringForMySQL(m_comment);

            return string.Format(CultureInfo.InvariantCulture, filter, m_ledgerID, formattedDateStr, m_source, 
                                    m_name, m_address1, m_address2, m_address3, m_address4, m_address5, m_comment,
                                    m_currID, m_amount, m_homeAmount, m_bankAccount, m_bankDeptId);
        }
    }

    /// <summary>
    /// Uses the FILTER_SAMEAPARCHEQUEHEADER template; all of the formatting comes from the base
    /// class.
    /// </summary>
    public class SameAPARChequeHeaderFilter : SameChequeHeaderFilter
    {
        public SameAPARChequeHeaderFilter(DateTime? date, string source, string name, string address1,
                                            string address2, string address3, string address4, string address5,
                                            string comment, int ledgerID, int currID, double amount,
                                            double homeAmount, int bankAccount, int bankDeptId)
            : base(date, source, name, address1, address2, address3, address4, address5, comment,
                    ledgerID, currID, amount, homeAmount, bankAccount, bankDeptId)
        {
        }

        #region implement base class

        protected override string FilterString
        {
            get { return "FILTER_SAMEAPARCHEQUEHEADER"; }
        }

        #endregion
    }

    /// <summary>
    /// Same as SameAPARChequeHeaderFilter, but uses the FILTER_SAMEPAYROLLCHEQUEHEADER template.
    /// </summary>
    public class SamePayrollChequeHeaderFilter : SameChequeHeaderFilter
    {
        public SamePayrollChequeHeaderFilter(DateTime? date, string source, string name, string address1,
                                                string address2, string address3, string address4, string address5,
                                                string comment, int ledgerID, int currID, double amount,
                                                double homeAmount, int bankAccount, int bankDeptId)
            : base(date, source, name, address1, address2, address3, address4, address5, comment,
                    ledgerID, currID, amount, homeAmount, bankAccount, bankDeptId)
        {
        }

        #region implement base class

        protected override string FilterString
        {
            get { return "FILTER_SAMEPAYROLLCHEQUEHEADER"; }
        }

        #endregion
    }
}
