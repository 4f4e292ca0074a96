using System;
using System.Data;
using System.Globalization;
using Sage.Simply.DataTypes;

// Filter to get Inventory Tax Exemptions by lEntId and lEntType

namespace Sage.Simply.DataAccess.EntityFilters
{
    /// <summary>
    /// This class is used when old filter style, SEQFILTER, is still referenced
    /// After an object is converted fully to new style, SQLFilters.DLL, this class should be removed.
	/// 
	/// Given an Inventory ID, author will filter out inventory exemptions
    /// </summary>
    public class InvtTaxExemptionFilter : SimplyEntityFilter
    {
        /// <summary>
        /// Inventory item id for the template's {0} slot; the entity type is fixed inside the
        /// resource string.
        /// </summary>
        int m_invtID;

        /// <summary>
        /// Used to filter out Inventory Tax Exemptions
        /// </summary>
        /// <param name="invtID">The ID of the Inventory Item</param> 
        public InvtTaxExemptionFilter(int invtID)
        {
            // Stored as passed; zero or negative ids are not rejected.
            m_invtID = invtID;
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
            // where tTaxInfo.lEntId = 1 AND tTaxInfo.lEntType = 2
            String filterStr = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_TAXINFO_INVTEXEMPT");

            // Only the id is supplied, so the inventory entity type must stay hard-coded in
            // FILTER_TAXINFO_INVTEXEMPT.
            return String.Format(CultureInfo.InvariantCulture, filterStr, m_invtID);
        }
        #endregion

    }
}
