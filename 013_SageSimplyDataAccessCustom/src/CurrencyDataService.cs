/*
 * Removes or rewrites data tied to a currency id. Rows keyed on lCurrncyId are deleted from the
 * exchange, foreign balance, inventory price, foreign price and foreign bank tables.
 * ChangeCurrencyInfo moves vendor, customer and account rows from one currency id to another.
 * Table names come from the "dbtable" resources, and statements run on the global connection.
 */
using System.Globalization;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Custom
{
    public class CurrencyDataService
    {
        #region Custom Service methods

        public static void RemoveExchRatesByCurrId(int currID)
        {
            // DeleteByID receives a table resource key and the column to match, here lCurrncyId,
            // and removes every row holding currID.
            GenericDLO.Instance.DeleteByID("SBL_TBL_CURRENCYEXCH", "lCurrncyId", currID, ConnectionManager.Instance.GlobalOperation);
        }

        public static void ChangeCurrencyInfo(int currIDFrom, int currIDTo)
        {
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLUPDATE_VENCURRID");
            string tableName = DALResourceManager.GetSQLString("dbtable", "SBL_TBL_VENDOR");
            // Each update gets the table name as {0}, the new id as {1} and the old id as {2}; the
            // three updates run one after another and their row counts are ignored.
            sql = string.Format(CultureInfo.InvariantCulture, sql, tableName, currIDTo, currIDFrom);
            GenericDLO.Instance.RunNonQuery(sql, ConnectionManager.Instance.GlobalOperation);

            sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLUPDATE_CENCURRID");
            tableName = DALResourceManager.GetSQLString("dbtable", "SBL_TBL_CUSTOMER");
            sql = string.Format(CultureInfo.InvariantCulture, sql, tableName, currIDTo, currIDFrom);
            GenericDLO.Instance.RunNonQuery(sql, ConnectionManager.Instance.GlobalOperation);

            sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLUPDATE_GENCURRID");
            tableName = DALResourceManager.GetSQLString("dbtable", "SBL_TBL_ACCOUNT");
            sql = string.Format(CultureInfo.InvariantCulture, sql, tableName, currIDTo, currIDFrom);
            GenericDLO.Instance.RunNonQuery(sql, ConnectionManager.Instance.GlobalOperation);
        }

        public static void DeleteAcctForeignBalanceByCurrID(int currID)
        {
            GenericDLO.Instance.DeleteByID("SBL_TBL_ACCOUNTFRGNBAL", "lCurrncyId", currID, ConnectionManager.Instance.GlobalOperation);
        }

        public static void DeleteInvtPricesByCurrID(int currID)
        {
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLDELETE_INVPRICES_PART");
            // The resource holds only the start of the statement and the condition is appended as
            // text, so currID 3 gives "... lCurrncyId = 3".
            sql = sql + " lCurrncyId = " + currID;
            GenericDLO.Instance.RunNonQuery(sql, ConnectionManager.Instance.GlobalOperation); 
        }

        public static void DeleteAllInvtFPriceByCurrID(int currID)
        {
            GenericDLO.Instance.DeleteByID("SBL_TBL_INVENFRGNPRC", "lCurrncyId", currID, ConnectionManager.Instance.GlobalOperation);
        }

        public static void DeleteAllForeignBankAcctsByCurrID(int currID)
        {
            GenericDLO.Instance.DeleteByID("SBL_TBL_COMPFRGNBNK", "lCurrncyId", currID, ConnectionManager.Instance.GlobalOperation);
        }
                
        #endregion
    }
}
