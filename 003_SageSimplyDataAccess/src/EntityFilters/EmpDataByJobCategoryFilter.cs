/*
 * Selects rows whose tEmp.lJobCatId is one of a list of IDs. It puts an OR-joined ID match into
 * the {0} slot of a looked-up template, then appends the ORDERBY text and lEmpId.
 */
using System.Collections;

using Sage.Simply.Common;

namespace Sage.Simply.DataAccess.EntityFilters
{
    public class EmpDataByJobCategoryFilter : SimplyEntityFilter
    {
        IList m_ids;

        public EmpDataByJobCategoryFilter(IList ids)
        {
            m_ids = ids;
        }

        /// <summary>
        /// There is no separate count check here, so an empty list reaches the assertion inside
        /// CreateWhereClauseByIDList.
        /// </summary>
        internal override string GetSQLWhereClause(System.Data.IDbCommand command)
        {
            // Make the where clause with the id list
            string whereClause = SimplyDLOUtilities.CreateWhereClauseByIDList("tEmp.lJobCatId", m_ids);

            // Get the resource file value for the employee detail file based report
            string roRpt = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_PRLSUM_BYJOBCATEGORIES");

            // Format the resource file value as to fill in the part that has to be filled in
            roRpt = string.Format(roRpt, new object[] { whereClause });

            // Now add the OrderBy statement
            string orderByString = DALResourceManager.GetSQLString("NET_sbl_filter", "ORDERBY");
            
            string strSortByEmp = "lEmpId";
            // The three parts are joined with no spaces added, so any separation has to come from
            // the resource strings.
            return roRpt + orderByString + strSortByEmp;

        }
    }
}
