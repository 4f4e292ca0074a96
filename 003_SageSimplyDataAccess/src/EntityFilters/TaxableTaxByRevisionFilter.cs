using System;
using System.Data;
using System.Globalization;
using Sage.Simply.DataTypes;

// Filter is used to get Tax Detail Taxable Taxes based on lRevision
namespace Sage.Simply.DataAccess.EntityFilters
{
    /// <summary>
    /// This class is used when old filter style, SEQFILTER, is still referenced
    /// After an object is converted fully to new style, SQLFilters.DLL, this class should be removed.
	/// 
	/// Given a Revision, author will filter out Taxable Taxes
    /// </summary>
    public class TaxableTaxByRevisionFilter : SimplyEntityFilter
    {
        /// <summary>
        /// Revision number written into the FILTER_TAXDTAX_BYREV template.
        /// </summary>
        int m_revision;

        /// <summary>
        /// Initializes the filter with the specified revision.
        /// </summary>
        /// <param name="revision">The revision</param> 
        public TaxableTaxByRevisionFilter(int revision)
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
            // Uses the same resource key as TaxCodeDtlByRevisionFilter; changing that resource
            // changes both filters.
            return String.Format(CultureInfo.InvariantCulture, filterStr, m_revision);
        }
        #endregion
    }
}
