using System.Globalization;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Custom
{
    /// <summary>
    /// BankDataService
    /// </summary>
    /// <remarks>
    /// The BankDataService contains static methods that support the processing of financial institution data.
    /// </remarks>
    public static class BankDataService
    {

        #region Custom Service methods

        /// <summary>
        /// Retrieves the financial institution data based on currency id.
        /// </summary>
        /// <returns>true if the query has results, otherwise false.</returns>
        public static bool AnyForeignBankByModCurrencyId(int module, int currencyId)
        {
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_CURRHASFRGNACCT");
            sql = string.Format(CultureInfo.InvariantCulture, sql, module, currencyId);
            return GenericDLO.Instance.SelectQueryHasResults(sql, ConnectionManager.Instance.GlobalOperation);
        }
        
        #endregion
    }
}
