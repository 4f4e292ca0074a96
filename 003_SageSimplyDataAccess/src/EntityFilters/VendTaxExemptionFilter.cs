using System;
using System.Data;
using System.Globalization;
using Sage.Simply.DataTypes;

// Filter to get Vendor Tax Exemptions by lEntId and lEntType
namespace Sage.Simply.DataAccess.EntityFilters
{
    /// <summary>
    /// This class is used when old filter style, SEQFILTER, is still referenced
    /// After an object is converted fully to new style, SQLFilters.DLL, this class should be removed.
	/// 
	/// Given a Vendor ID, author will filter out vendor exemptions
    /// </summary>
    public class VendTaxExemptionFilter : SimplyEntityFilter
    {
        /// <summary>
        /// Vendor id for the template's {0} slot; the entity type is fixed inside the resource
        /// string.
        /// </summary>
        int m_vendID;

        /// <summary>
        /// Used to filter out Vendor Tax Exemptions
        /// </summary>
        /// <param name="vendID">The ID of the Vendor</param> 
        public VendTaxExemptionFilter(int vendID)
        {
            // Stored as passed; zero or negative ids are not rejected.
            m_vendID = vendID;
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
            // where tTaxInfo.lEntId = 1 AND tTaxInfo.lEntType = 1
            String filterStr = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_TAXINFO_VENDEXEMPT");

            // Only the id is supplied, so the vendor entity type must stay hard-coded in
            // FILTER_TAXINFO_VENDEXEMPT.
            return String.Format(CultureInfo.InvariantCulture, filterStr, m_vendID);
        }
        #endregion
    }
}
