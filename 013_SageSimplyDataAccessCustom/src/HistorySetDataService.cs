/*
 * Finds the highest-numbered existing history table by probing suffixes "05" down to "01" on the
 * SBL_TBL_ACCOUNTBUDGETHIST table name; if only "01" and "02" exist, it returns 2.
 */
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Custom
{
    public class HistorySetDataService
    {
        #region Service methods

        public static int GetLatestOtherHistSet()
        {
            const int MaxHistSet = 5;
            int result = MaxHistSet;

            string sql = DALResourceManager.GetSQLString("dbtable", "SBL_TBL_ACCOUNTBUDGETHIST");

            for (; result > 0; result--)
            {
                string histTable = sql + result.ToString("00");
                if (GenericDLO.Instance.TableExist(histTable, ConnectionManager.Instance.GlobalOperation))
                {
                    return result;
                }
            }

            // Reached only when no table exists, after the loop has counted result down to 0.
            return result;
        }

        #endregion
    }
}
