using System;
using System.Data;
using System.Globalization;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess.EntityFilters
{
    /// <summary>
    /// This class is used when old filter style, SEQFILTER, is still referenced
    /// After an object is converted fully to new style, SQLFilters.DLL, this class should be removed.
	/// 
    /// This class takes a revision
    /// and filters the Tax Authorities for that revision
    /// </summary>
    public class TaxAuthByRevisionFilter : SimplyEntityFilter
    {
        /// <summary>
        /// Revision number written into the FILTER_TAXAUTH_BYREV template.
        /// </summary>
        int m_revision;

        /// <summary>
        /// Initializes the filter with the specified revision.
        /// </summary>
        /// <param name="revision">The revision</param> 
        public TaxAuthByRevisionFilter(int revision)
        {
            // Stored as passed; no range check is made here.
            m_revision = revision;
        }
        #region FIlter Retrieve
        /// <summary>
        /// Gets the where clause for this filter.
        /// </summary>
        /// <param name="command">The database object for which this clause is being generated.</param>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            // Format strings to get filtered results
            String filterStr = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_TAXAUTH_BYREV");

            // Invariant culture keeps the revision a plain digit string inside the SQL.
            return String.Format(CultureInfo.InvariantCulture, filterStr, m_revision);
        }
        #endregion
    }
}
