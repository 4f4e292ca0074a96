using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Custom
{
    public class TaxDataService
    {
        #region Custom Service methods

        /// <summary>
        /// reads the latest tax revision value and returns it
        /// </summary>
        /// <returns>the last tax revision</returns>
        public static int ReadLastestTaxRevision()
        {
            int result = 0;

            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TAXLATESTREV");
            // The result is cast straight to int, so the scalar query must return an integer
            // column; null means no revision row and yields 0.
            object count = GenericDLO.Instance.RunScalerQuery(sql, ConnectionManager.Instance.GlobalOperation);//do not change this connection 
            if (count != null)
            {
                result = (int) count;
            }

            return result;
        }

        #endregion

    }
}
