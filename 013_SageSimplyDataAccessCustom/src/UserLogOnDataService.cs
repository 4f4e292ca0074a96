/*
 * Reads database session information. LOGININFO is a plain holder for one session's process id,
 * user name and host name. UserLogOnDataService runs a templated check for exclusive log-on
 * records, and it fills a list of LOGININFO from the MySQL process list.
 */
using System.Collections.Generic;

namespace Sage.Simply.DataAccess.Custom
{
    public class LOGININFO
    {
        private int m_ProcessId = 0;
        private string m_CompName = string.Empty;
        private string m_UserName = string.Empty;

        public int ProcessId
        {
            get { return m_ProcessId; }
            set { m_ProcessId = value; }
        }

        public string CompName
        {
            get { return m_CompName; }
            set { m_CompName = value; }
        }

        public string UserName
        {
            get { return m_UserName; }
            set { m_UserName = value; }
        }
    }

    public static class UserLogOnDataService
    {
        /// <summary>
        /// True when the templated query returns at least one row; the row contents are not read.
        /// </summary>
        public static bool AnyUserLogRecExclusive()
        {
            string strSql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_USERLOGBYEXCLU");
            System.Data.DataSet ds = GenericDLO.Instance.RunSelectQuery(strSql,
                                                       ConnectionManager.Instance.GlobalOperation);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Clears the caller's list first, so afterwards it holds only the current process-list
        /// rows. Returns false, leaving the list empty, when there are no rows.
        /// </summary>
        public static bool GetLoggedOnUsersFromProcessList(List<LOGININFO> logonList)
        {
            logonList.Clear();

            string strSql = "show processlist";
            System.Data.DataSet ds = GenericDLO.Instance.RunSelectQuery(strSql, ConnectionManager.Instance.GlobalOperation);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (System.Data.DataRow row in ds.Tables[0].Rows)
                {
                    // Login status of User
                    LOGININFO logInfo = new LOGININFO();

                    // Columns are read by position, matching the MySQL process-list order Id,
                    // User, Host. The Id arrives as long and is narrowed to int, and Host is
                    // stored in CompName.
                    long lValue = (long)row[0];
                    logInfo.ProcessId = (int) lValue;
                    logInfo.UserName = (string)row[1];
                    logInfo.CompName = (string)row[2];
                    logonList.Add(logInfo);
                }

                return true;
            }

            return false;
        }
    }
}
