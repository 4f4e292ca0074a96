using System.Data;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess.EntityFilters
{
    /// <summary>
    /// This class is used when old filter style, SEQFILTER, is still referenced
    /// After an object is converted fully to new style, SQLFilters.DLL, this class should be removed.
	/// 
    /// This filter class can be constructed
    /// to return the object results sorted by part code or description
    /// </summary>
    public class InventorySortingFilter : SimplyEntityFilter
    {
        /// <summary>
        /// true sorts by part code, false by description.
        /// </summary>
        private bool m_sortByPartcode;
        #region Constructor
        /// <summary>
        /// Creates the filter.
        /// </summary>
        /// <param name="sortByPartCode">Specifies whether sorting should be by partcode or description.</param>
        public InventorySortingFilter(bool sortByPartCode)
        {
            // Stored as passed; it picks one of two fixed resource sort clauses.
            m_sortByPartcode = sortByPartCode;
        }
        #endregion
        #region FIlter Retrieve
        /// <summary>
        /// Gets the order by clause for this filter.
        /// </summary>
        /// <param name="command">The database object for which this clause is being generated.</param>
        internal override string GetSQLOrderByClause(IDbCommand command)
        {
            // Only the ORDER BY is overridden; this filter adds no WHERE condition of its own.
            if (m_sortByPartcode)
            {
                // Returns the resource text as it stands, with no values formatted into it.
                return DALResourceManager.GetSQLString("sbl_filter", "SBL_RPTSORTDEF_INVPCODE_2");
            }
            else
            {
                return DALResourceManager.GetSQLString("sbl_filter", "SBL_RPTSORTDEF_INVDESC_2");
            }
        }
        #endregion
    }
}
