/*
 * Totals recurring journal amounts for one account and header from scalar queries. The
 * general-journal total uses one query, except when multi-currency is on and the account is in the
 * home currency; then it adds a home-amount query and a foreign-amount query. A null scalar counts
 * as 0.
 */
using System.Globalization;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Custom
{
    public static class CashFlowProjRptDataService
    {
        #region Custom Service methods
        public static double GetRecurGeneralJourTotalAmountByAcctId(int acctId, int headerId, bool useMultiCurrency, int homeCurrId, int acctCurrId)
        {
            double amount = 0;
            string sql = string.Empty;
            object value = null;

            // Both sub-queries receive the same arguments: acctId, homeCurrId and headerId as {0},
            // {1} and {2}.
            if (useMultiCurrency && (homeCurrId == acctCurrId))
            {
                sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_RCAMTHOME");
                sql = string.Format(CultureInfo.InvariantCulture, sql, acctId, homeCurrId, headerId);
                value = GenericDLO.Instance.RunScalerQuery(sql, ConnectionManager.Instance.GlobalOperation);
                double homeAmount = 0;
                if (value != null)
                {
                    homeAmount = (double)value;
                }
                sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_RCAMTFRGN");
                sql = string.Format(CultureInfo.InvariantCulture, sql, acctId, homeCurrId, headerId);
                value = GenericDLO.Instance.RunScalerQuery(sql, ConnectionManager.Instance.GlobalOperation);
                double foreignAmount = 0;
                if (value != null)
                {
                    foreignAmount = (double)value;
                }
                // Example: a home part of 100 and a foreign part of 25 give 125; if one query
                // yields null, its part stays 0.
                amount = homeAmount + foreignAmount;
            }
            else
            {
                // Taken when multi-currency is off or the account currency differs from the home
                // currency; only acctId and headerId are passed.
                sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_RCAMTALL");
                sql = string.Format(CultureInfo.InvariantCulture, sql, acctId, headerId);
                value = GenericDLO.Instance.RunScalerQuery(sql, ConnectionManager.Instance.GlobalOperation);
                if (value != null)
                {
                    amount = (double)value;
                }
            }
            return amount;
        }

        public static double GetRecurInvAdjJourTotalAmountByAcctId(int acctId, int headerId)
        {
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_RCADJAMTALL");
            sql = string.Format(CultureInfo.InvariantCulture, sql, acctId, headerId);
            // Same null-to-zero rule as above, applied to the inventory adjustment total.
            object value = GenericDLO.Instance.RunScalerQuery(sql, ConnectionManager.Instance.GlobalOperation);
            double amount = 0;
            if (value != null)
            {
                amount = (double)value;
            }
            return amount;
        }

        #endregion
    }
}
