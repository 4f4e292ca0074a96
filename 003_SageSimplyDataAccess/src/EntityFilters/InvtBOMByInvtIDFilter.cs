/*
 * Five single-purpose filters. Each one fetches one template by section and key and formats its
 * stored IDs into that template with the invariant culture. They differ only in the key, the
 * section and how many IDs they fill in, and each template's placeholders must match that count.
 */
using System.Globalization;
using System.Data;

namespace Sage.Simply.DataAccess.EntityFilters
{
    public class InvtBOMByInvtIDFilter : SimplyEntityFilter
    {
        int m_inventID;
        public InvtBOMByInvtIDFilter(int inventID)
        {
            m_inventID = inventID;
        }

        internal override string GetSQLWhereClause(System.Data.IDbCommand command)
        {
            string filter = DALResourceManager.GetSQLString("NET_sbl_filter", "SBL_SQLFILTER_INVTBOMBYID");
            return string.Format(CultureInfo.InvariantCulture, filter, m_inventID);
        }
    }

    public class InvtByLocationByInvtIDFilter : SimplyEntityFilter
    {
        int m_ID;

        public InvtByLocationByInvtIDFilter(int inventID)
        {
            m_ID = inventID;
        }

        internal override string GetSQLWhereClause(System.Data.IDbCommand command)
        {
            // Reads from the sbl_sql section rather than the NET_ sections its neighbours use, so
            // a template moved between sections needs this name changed as well.
            string filter = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVBYLOC_BY_INVID");
            return string.Format(CultureInfo.InvariantCulture, filter, m_ID);
        }
    }

    public class InvtExtByInvtIDFilter : SimplyEntityFilter
    {
        int m_inventID;
        public InvtExtByInvtIDFilter(int inventID)
        {
            m_inventID = inventID;
        }

        internal override string GetSQLWhereClause(System.Data.IDbCommand command)
        {
            string filter = DALResourceManager.GetSQLString("NET_sbl_filter", "SBL_SQLSELECT_INVENTEXT_BY_INVID_FILTER");
            // Only {0} is filled, with the inventory ID.
            return string.Format(CultureInfo.InvariantCulture, filter, m_inventID);
        }
    }

    public class InvtExtByInvtAndLocationFilter : SimplyEntityFilter
    {
        int m_inventID;
        int m_locationID;
        public InvtExtByInvtAndLocationFilter(int inventID, int locationID)
        {
            m_inventID = inventID;
            m_locationID = locationID;
        }

        internal override string GetSQLWhereClause(System.Data.IDbCommand command)
        {
            string filter = DALResourceManager.GetSQLString("NET_sbl_filter", "SBL_SQLSELECT_INVENTEXT_BY_INVID_LOCID_FILTER");
            // The inventory ID goes into {0} and the location ID into {1}.
            return string.Format(CultureInfo.InvariantCulture, filter, m_inventID, m_locationID);
        }
    }

    public class InvtForeignPriceByInvtFilter : SimplyEntityFilter
    {
        int m_inventID;
        public InvtForeignPriceByInvtFilter(int inventID)
        {
            m_inventID = inventID;
        }

        internal override string GetSQLWhereClause(System.Data.IDbCommand command)
        {
            string filter = DALResourceManager.GetSQLString("NET_sbl_filter", "SBL_SQLSELECT_INVENTFPRICE_BY_INVID_FILTER");
            // Only {0} is filled, with the inventory ID.
            return string.Format(CultureInfo.InvariantCulture, filter, m_inventID);
        }
    }
}
