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
    /// and filters the Tax Details for that revision
    /// </summary>
    public class TaxCodeDtlByRevisionFilter : SimplyEntityFilter
    {
        /// <summary>
        /// Revision number written into the FILTER_TAXDTAX_BYREV template.
        /// </summary>
        int m_revision;

        /// <summary>
        /// Initializes the filter with the specified revision.
        /// </summary>
        /// <param name="revision">The revision</param> 
        public TaxCodeDtlByRevisionFilter(int revision)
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
            String filterStr = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_TAXDTAX_BYREV");
            // Same resource key as TaxableTaxByRevisionFilter, so both filters produce the same
            // clause for the same revision.
            return String.Format(CultureInfo.InvariantCulture, filterStr, m_revision);
        }
        #endregion
    }
}
