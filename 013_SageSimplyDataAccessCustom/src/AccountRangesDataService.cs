/*
 * Answers yes-or-no checks on account numbers and names: each method loads a SQL text from the
 * "sbl_sql" resource set, fills its placeholders and asks the global connection whether the query
 * returns any row.
 */
using System.Globalization;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Custom
{
    public class AccountRangesDataService
    {
        #region Custom Service methods

        public static bool IsAnyAcctNameUsedTwice()
        {           
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_ACCOUNTNAMEUSEDTWICE");

            bool result = GenericDLO.Instance.SelectQueryHasResults(sql, ConnectionManager.Instance.GlobalOperation);
            
            return result;            
        }

        public static bool AreAccountsInRange(long start, long end)
        {
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_ACCOUNTSINRANGE");
            // start and end fill placeholders {0} and {1}; InvariantCulture keeps the SQL text
            // independent of the user's locale.
            sql = string.Format(CultureInfo.InvariantCulture, sql, start, end);
            bool result = GenericDLO.Instance.SelectQueryHasResults(sql, ConnectionManager.Instance.GlobalOperation);

            return result;
        }

        /// <summary>
        /// Returns true if any account number has a bad length for the given factor
        /// </summary>
        public static bool IsBadAcctLength(int factor)
        {
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_ACCTTRIMMED");
            // factor fills the only placeholder {0}; true means at least one row matched.
            sql = string.Format(CultureInfo.InvariantCulture, sql, factor);
            bool result = GenericDLO.Instance.SelectQueryHasResults(sql, ConnectionManager.Instance.GlobalOperation);

            return result;
        }
        #endregion
    }
}
