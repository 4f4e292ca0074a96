/*
 * Reads bank reconciliation data: a transaction id for a journal entry, debit and credit totals
 * for a reconciliation summary over a date span, and from those a balance as of a date.
 * GetBalanceAtDateFromBR calls GetAccountRecTrAmts and backs the amounts dated after the given
 * date, through year end, out of the current balance. Each query is a resource SQL text formatted
 * with InvariantCulture and run on the global connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Custom
{
    public class BankReconDataService
    {
        #region Custom Services methods

        public static int GetBRTrIdByJourEntId(int jourEntId, bool lastYear)
        {
            // lastYear selects the "LY" query variant; jourEntId fills placeholder {0}.
            string sql = DALResourceManager.GetSQLString("sbl_sql", lastYear ? "SBL_SQLSELECT_BRTRIDBYJOURENTIDLY" : "SBL_SQLSELECT_BRTRIDBYJOURENTID");
            sql = string.Format(CultureInfo.InvariantCulture, sql, jourEntId);
            DataSet ds = GenericDLO.Instance.RunSelectQuery(sql, ConnectionManager.Instance.GlobalOperation);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return (int)ds.Tables[0].Rows[0][0];
            }
            // 0 is returned when the query yields no row.
            return 0;  
        }

        public static bool GetAccountRecTrAmts(ref double debits, ref double credits, int brSummId,  DateTime? startDate, DateTime? endDate, bool NoOnFly)
        {
            string sql = DALResourceManager.GetSQLString("sbl_sql", NoOnFly ? "SBL_SQLSELECT_BRACCTRECTRANSAMTS_GL" : "SBL_SQLSELECT_BRACCTRECTRANSAMTS");
            debits = 0.0;
            // Zeroed first so that a false return still leaves both totals at 0.
            credits = 0.0;

            sql = string.Format(CultureInfo.InvariantCulture, sql, brSummId, SimplyDLOUtilities.ConvertDateToSQLStr(startDate), SimplyDLOUtilities.ConvertDateToSQLStr(endDate));
            DataSet ds = GenericDLO.Instance.RunSelectQuery(sql, ConnectionManager.Instance.GlobalOperation);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                debits = (double)ds.Tables[0].Rows[0][0];
                credits = (double)ds.Tables[0].Rows[0][1];
                return true;
            }
            return false;
        }

        public static bool GetBalanceAtDateFromBR(bool isAcctBRSetOStd, double acctCurrBal, double acctCurrBalFor,  bool isAcctForeign, int currCalYr, 
                                       int brSummId, DateTime? date, bool isAcctDrType, ref double amount)
        {
            amount = 0.0;

            // Counting starts the day after date, so amounts on date itself stay in the balance;
            // date must have a value, since .Value throws otherwise.
            DateTime? dateToUse = date.Value.AddDays(1);
            double debit;
            double credit;
            if (isAcctBRSetOStd)
            {
                debit = 0.0;
                credit = 0.0;
                amount = isAcctForeign ? acctCurrBalFor : acctCurrBal;
               
                if (GetAccountRecTrAmts(ref debit, ref credit, brSummId, dateToUse, new DateTime(currCalYr, 12, 31), true))
                {
                    if (isAcctDrType)
                    {
                        // Example: a balance of 1000 with later debits of 300 and credits of 100
                        // on a debit-type account gives 1000 + (100 - 300) = 800.
                        amount = amount + (credit - debit);
                    }
                    else
                    {
                        amount = amount + (debit - credit);
                    }
                }
                // True even when no rows came back; amount is then the unadjusted current balance.
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion
    }
}
