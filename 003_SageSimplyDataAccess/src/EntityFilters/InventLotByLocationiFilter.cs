/*
 * Fills the SBL_SQLSELECT_INVLOT_FILTER template with the inventory ID as {0}, the location ID as
 * {1} and the include-empty flag as {2}.
 */
using System.Globalization;
using System.Data;

namespace Sage.Simply.DataAccess.EntityFilters
{
    public class InventLotByLocationiFilter : SimplyEntityFilter
    {
        int m_inventID;
        int m_locationID;
        bool m_includeEmptyLots;

        public InventLotByLocationiFilter(int inventID, int locationID, bool includeEmptyLots)
        {
            m_inventID = inventID;
            m_locationID = locationID;
            m_includeEmptyLots = includeEmptyLots;
        }

        internal override string GetSQLWhereClause(System.Data.IDbCommand command)
        {
            string filter = DALResourceManager.GetSQLString("NET_sbl_filter", "SBL_SQLSELECT_INVLOT_FILTER");
            // The flag is written as 1 or 0, because a bool passed straight to string.Format would
            // come out as True or False.
            return string.Format(CultureInfo.InvariantCulture, filter, m_inventID, m_locationID, m_includeEmptyLots ? 1 : 0);
        }
    }
}
