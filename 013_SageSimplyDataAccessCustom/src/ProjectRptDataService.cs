using System;

using Sage.Simply.DataAccess;

namespace Sage.Simply.DataAccess.Custom
{
    /// <summary>
    /// Provides data access methods for the project reports
    /// </summary>
    public class ProjectRptDataService
    {
        /// <summary>
        /// Get earlist project date.
        /// </summary>
        /// <returns></returns>
        public static DateTime? GetEarliestProjDate()
        {
            // Get the string from table/entry database
            string commandStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_EARLIESTPROJDATE");

            // Run the query and return the date
            DateTime? date = (Nullable<DateTime>)GenericDLO.Instance.RunScalerQuery(commandStr, ConnectionManager.Instance.GlobalOperation);

            // A cast from a boxed value gives null only when the scalar comes back as null; a
            // database null object would make the cast throw.
            return date;
        }
    }
}
