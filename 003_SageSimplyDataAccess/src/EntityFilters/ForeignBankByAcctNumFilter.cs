using System;
using System.Data;
using System.Globalization;

namespace Sage.Simply.DataAccess.EntityFilters
{
    /// <summary>
    /// This class is used when old filter style, SEQFILTER, is still referenced
    /// After an object is converted fully to new style, SQLFilters.DLL, this class should be removed.
    /// This class is used when filtering foreign banks based on AcctNumAsID
    /// </summary>
    public class ForeignBankByAcctNumFilter : SimplyEntityFilter
    {
        /// <summary>
        /// Account number id matched against lAcctNumASID.
        /// </summary>
        private int m_ID;
        
        /// <summary>
        /// Create the filter object
        /// </summary>
        /// <param name="acctNumASID">ID to filter on.</param>
        public ForeignBankByAcctNumFilter(int acctNumASID)
        {
            // Stored as passed; no range check is made here.
            m_ID = acctNumASID;
        }

        #region FIlter Retrieve
        /// <summary>
        /// Returns the template from the sbl_sql resource set with the id filled in, under
        /// invariant culture.
        /// </summary>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            // Format strings to get filtered results
            //Example:
            //"WHERE (lAcctNumASID = {0})";
            string filterStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_ACCTINFRGNBNK");

            // Invariant culture keeps the id a plain digit string.
            return String.Format(CultureInfo.InvariantCulture, filterStr, m_ID);
        }
        #endregion
    }
}
