using System;
using System.Data;
using System.Globalization;
using Sage.Simply.DataTypes;

// Filter to get Customer Tax Exemptions by lEntId and lEntType

namespace Sage.Simply.DataAccess.EntityFilters
{
    /// <summary>
    /// This class is used when old filter style, SEQFILTER, is still referenced
    /// After an object is converted fully to new style, SQLFilters.DLL, this class should be removed.
	/// 
	/// Given a Customer ID, author will filter out customer exemptions
    /// </summary>
    public class CustTaxExemptionFilter : SimplyEntityFilter
    {
        /// <summary>
        /// Customer id for the template's {0} slot; the entity type is fixed inside the resource
        /// string.
        /// </summary>
        int m_custID;

        /// <summary>
        /// Used to filter out Customer Tax Exemptions
        /// </summary>
        /// <param name="custID">The ID of the Customer</param> 
        public CustTaxExemptionFilter(int custID)
        {
            // Stored as passed; zero or negative ids are not rejected.
            m_custID = custID;
        }
        #region FIlter Retrieve
        /// <summary>
        /// Gets the where clause for this filter.
        /// </summary>
        /// <param name="command">The database object for which this clause is being generated.</param>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            // Format strings to get filtered results
            //Example:
            // where tTaxInfo.lEntId = 1 AND tTaxInfo.lEntType = 0
            String filterStr = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_TAXINFO_CUSTEXEMPT");

            // Only the id is supplied, so the customer entity type must stay hard-coded in
            // FILTER_TAXINFO_CUSTEXEMPT.
            return String.Format(CultureInfo.InvariantCulture, filterStr, m_custID);
        }
        #endregion

    }
}
