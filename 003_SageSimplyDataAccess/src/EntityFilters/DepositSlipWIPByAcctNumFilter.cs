using System;
using System.Data;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess.EntityFilters
{
    /// <summary>
    /// This class is used when old filter style, SEQFILTER, is still referenced
    /// After an object is converted fully to new style, SQLFilters.DLL, this class should be removed.
    /// </summary>
    public class DepositSlipWIPByAcctNumFilter : SimplyEntityFilter
    {
        #region Data

        /// <summary>
        /// Only the numeric id is kept, not the account object, so later changes to that object do
        /// not affect this filter.
        /// </summary>
        private int m_acctNumAsID;

        #endregion

        #region Constructor
        /// <summary>
        /// Construct the object passing the Acct Num.
        /// </summary>
        public DepositSlipWIPByAcctNumFilter(Sage.Simply.DataTypes.IAcctNum acctNum)
        {
            // The account object is read once here and must not be null.
            m_acctNumAsID = acctNum.AcctNumAsID;
        }
        #endregion

        #region FIlter Retrieve
        /// <summary>
        /// Create the where clause fo the query
        /// </summary>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            // Format strings to get filtered results
            //Example:
            // (source.lAcctNumASID = {0})
            string filterStr = DALResourceManager.GetSQLString("SBL_SQL", "SBL_FILTER_DS_ACCTID");

            // Return the assembled format
            return String.Format(filterStr, m_acctNumAsID);
        }
        #endregion
    }
}
