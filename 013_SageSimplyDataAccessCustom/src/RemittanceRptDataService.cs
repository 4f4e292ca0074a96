using System;

using Sage.Simply.DataAccess;

namespace Sage.Simply.DataAccess.Custom
{
    /// <summary>
    /// Provides data access methods for the Remittance report
    /// </summary>
    public static class RemittanceRptDataService
    {
        /// <summary>
        /// Returns true if there are any payroll details that pertain to
        /// the specified period created before version 90.
        /// </summary>
        /// <param name="startDate">Starting date for the remittance report</param>
        /// <param name="endDate">Ending date for the remittance report</param>
        /// <returns>A value that indicates whether there are any payroll details created before version 90</returns>
        public static bool IsAnyPayrollDetailsBeforeVersion90(DateTime? startDate, DateTime? endDate)
        {
            // Get sql query string
            String commandStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_PAYDETPRE90");
            // Fill parameter into the string
            commandStr = String.Format(System.Globalization.CultureInfo.InvariantCulture, commandStr,
                SimplyDLOUtilities.ConvertDateToSQLStr(startDate), SimplyDLOUtilities.ConvertDateToSQLStr(endDate));
            // Only whether any row exists is returned; a null date is converted by
            // ConvertDateToSQLStr, whatever form that takes.
            return GenericDLO.Instance.SelectQueryHasResults(commandStr,
                ConnectionManager.Instance.GlobalOperation);
        }
    }
}
