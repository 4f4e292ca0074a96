using System;
using System.Data;
using System.Globalization;
using Sage.Simply.DataTypes;

// Filter can be used for Tax Code & Tax Detail

namespace Sage.Simply.DataAccess.EntityFilters
{
    /// <summary>
    /// This class is used when old filter style, SEQFILTER, is still referenced
    /// After an object is converted fully to new style, SQLFilters.DLL, this class should be removed.
	/// 
    /// This class takes a revision
    /// and filters the Tax Codes for that revision
    /// </summary>
    public class TaxCodeByRevisionFilter : SimplyEntityFilter
    {
        /// <summary>
        /// Revision number written into the FILTER_TAXCODE_BYREV template.
        /// </summary>
        int m_revision;

        /// <summary>
        /// Initializes the filter with the specified revision.
        /// </summary>
        /// <param name="revision">The revision</param> 
        public TaxCodeByRevisionFilter(int revision)
        {
            // A revision of zero or below is stored unchanged; whether any rows match depends on
            // the data.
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
            String filterStr = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_TAXCODE_BYREV");
            // The revision is formatted with invariant culture so the SQL literal never carries
            // locale digit grouping.
            return String.Format(CultureInfo.InvariantCulture, filterStr, m_revision);
        }
        #endregion
    }
}
