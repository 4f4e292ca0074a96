/*
 * Writes the clause directly instead of using a template: it matches one inventory item and one
 * currency, and sorts by lPrcListId.
 */
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess.EntityFilters
{
    public class InvtPriceByInvtAndCurrencyFilter : SimplyEntityFilter
    {
        int m_invtID;
        int m_currencyID;

        public InvtPriceByInvtAndCurrencyFilter(int inventID, int currencyID)
        {
            m_invtID = inventID;
            m_currencyID = currencyID;
        }

        internal override string GetSQLWhereClause(System.Data.IDbCommand command)
        {
            string andString = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_AND");
            string orderByString = " " + DALResourceManager.GetSQLString("sbl_filter", "SBL_RPTSORTDEF_ORDERBY");

            // Example: item 12 and currency 2 give "lInventId=12", the AND text, "lCurrncyId=2", a
            // space, the ORDER BY text and "lPrcListId".
            return "lInventId=" + m_invtID + andString + "lCurrncyId=" + m_currencyID + orderByString + "lPrcListId";
        }
    }
}
