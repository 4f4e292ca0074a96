/*
 * Builds a WHERE clause that matches any of a list of integer IDs and sorts by that same column.
 * The clause code asks the overridable GetIDFieldName for the column, so a subclass changes only
 * the name and both the match and the sort follow it.
 */
using System.Collections;

using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.EntityFilters
{
    public class ByIDListFilter : SimplyEntityFilter
    {
        /// <summary>
        /// Refers to the caller's list itself, so IDs added to it before the clause is built are
        /// included.
        /// </summary>
        IList m_ids;

        public ByIDListFilter(IList ids)
        {
            m_ids = ids;
        }

        #region implement base class

        internal override string GetSQLWhereClause(System.Data.IDbCommand command)
        {
            // Make sure we have ids in the list
            SimplyAssert.IsTrue(m_ids.Count > 0, "There has to be at least one ID in the ID list");

            // Make the where clause with the id list
            string whereClause = SimplyDLOUtilities.CreateWhereClauseByIDList(GetIDFieldName(), m_ids);

            // Now add the OrderBy statement
            string orderByString = DALResourceManager.GetSQLString("NET_sbl_filter", "ORDERBY");
            // Example: IDs 3 and 7 give "(lId=3", the OR text, "lId=7)", then a space, the
            // looked-up ORDERBY text, a space and "lId".
            whereClause = whereClause + " " + orderByString + " " + GetIDFieldName();

            // return the where clause
            return whereClause;
        }

        #endregion
        #region Overridable

        protected virtual string GetIDFieldName()
        {
            return "lId";
        }

        #endregion
    }
}
