/*
 * Reports whether the "SBL_SQLSELECT_INVENTBUILD" query returns any row for an inventory id; the
 * if/else passes that result through unchanged.
 */
using System.Globalization;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Custom
{
    public class BOMDataService
    {
        #region Custom Services method


        public static bool InventoryUsedInBOM(int inventId)
        {
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVENTBUILD");
            // inventId fills placeholder {0}.
            sql = string.Format(CultureInfo.InvariantCulture, sql, inventId);
            if (GenericDLO.Instance.SelectQueryHasResults(sql, ConnectionManager.Instance.GlobalOperation))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion Custom Services method
    }
}
