/*
 * Three lot filters that fill sbl_sql templates with a location ID, plus an inventory ID for the
 * positive-quantity filter, all formatted with the invariant culture.
 */
using System.Globalization;
using System.Data;

namespace Sage.Simply.DataAccess.EntityFilters
{
    public class InvtLotByLocationForVarianceFilter : SimplyEntityFilter
    {
        int m_ID;

        public InvtLotByLocationForVarianceFilter(int locationID)
        {
            m_ID = locationID;
        }

        internal override string GetSQLWhereClause(System.Data.IDbCommand command)
        {
            string filter = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVLOTFORVARIANCE");
            return string.Format(CultureInfo.InvariantCulture, filter, m_ID);
        }
    }

    public class InvtLotByLocationForRoundingFilter : SimplyEntityFilter
    {
        int m_ID;

        public InvtLotByLocationForRoundingFilter(int locationID)
        {
            m_ID = locationID;
        }

        internal override string GetSQLWhereClause(System.Data.IDbCommand command)
        {
            string filter = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVLOTFORVARIANCE2");
            // The same location ID is passed three times as {0}, {1} and {2}, so the template may
            // use any of those positions; removing an argument would make string.Format throw for
            // any position the template still refers to.
            return string.Format(CultureInfo.InvariantCulture, filter, m_ID, m_ID, m_ID);
        }
    }

    public class InvtLotForPositiveQtyFilter : SimplyEntityFilter
    {
        int m_inventID;
        int m_locationID;

        public InvtLotForPositiveQtyFilter(int inventID, int locationID)
        {
            m_inventID = inventID;
            m_locationID = locationID;
        }

        internal override string GetSQLWhereClause(System.Data.IDbCommand command)
        {
            string filter = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVLOT_POSQTY");
            // The inventory ID is {0} and the location ID is {1}, the same order as the
            // constructor.
            return string.Format(CultureInfo.InvariantCulture, filter, m_inventID, m_locationID);
        }
    }
}
