/*
 * Resets time-slip lines tied to a given record id by running one templated SQL update from the
 * sbl_sql resource.
 */
using System.Globalization;

namespace Sage.Simply.DataAccess.Custom
{
    public class TimeSlipDataService
    {
        public TimeSlipDataService()
        {
        }

        /// <summary>
        /// Formats the record id with the invariant culture into the template and runs it once as a
        /// non-query.
        /// </summary>
        public static void ResetUninvoicedTSLines(int itRecordID)
        {
            string strSQL = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLUPDATE_TS_ACTIVITY_IT");
            strSQL = string.Format(CultureInfo.InvariantCulture, strSQL, itRecordID);

            GenericDLO.Instance.RunNonQuery(strSQL, ConnectionManager.Instance.GlobalOperation);
        }
    }
}
