/*
 * Deletes deposit slips and their cash and cheque lines, each from a plain and an S-prefixed (WIP)
 * table, and reads the highest and lowest deposit slip source. Slip tables are matched on lId and
 * line tables on lDepositId, and each call clears one table only. The source lookups read every
 * returned row, sort the values as strings and take one end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Custom
{
    public class DepositSlipDataService
    {
        #region Custom Service methods

        public static void RemoveDepositSlipByID(int ID)
        {
            GenericDLO.Instance.DeleteByID("SBL_TBL_DEPOSIT", "lId", ID, ConnectionManager.Instance.GlobalOperation);
        }

        public static void RemoveDepositSlipWIPByID(int ID)
        {
            GenericDLO.Instance.DeleteByID("SBL_TBL_SDEPOSIT", "lId", ID, ConnectionManager.Instance.GlobalOperation);
        }

        public static void RemoveDepositSlipCashByID(int ID)
        {
            GenericDLO.Instance.DeleteByID("SBL_TBL_DSCASH", "lDepositId", ID, ConnectionManager.Instance.GlobalOperation);
        }

        public static void RemoveDepositSlipCashWIPByID(int ID)
        {
            GenericDLO.Instance.DeleteByID("SBL_TBL_SDSCASH", "lDepositId", ID, ConnectionManager.Instance.GlobalOperation);
        }

        public static void RemoveDepositSlipChequeByID(int ID)
        {
            GenericDLO.Instance.DeleteByID("SBL_TBL_DSCHEQUE", "lDepositId", ID, ConnectionManager.Instance.GlobalOperation);
        }

        public static void RemoveDepositSlipChequeWIPByID(int ID)
        {
            GenericDLO.Instance.DeleteByID("SBL_TBL_SDSCHEQUE", "lDepositId", ID, ConnectionManager.Instance.GlobalOperation);
        }

        public static string GetMaxDSSource()
        {
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_MAXDSSOURCE");
            DataSet ds = GenericDLO.Instance.RunSelectQuery(sql, ConnectionManager.Instance.GlobalOperation);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    List<string> source = new List<string>();
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        source.Add(((string)row[0]));
                    }
                    // List.Sort uses the default culture-aware string comparison, not numeric
                    // order: sources "9" and "10" sort as "10", "9", so "9" is returned as the
                    // maximum.
                    source.Sort();
                    return (source[source.Count - 1]);
                }
                return (string)ds.Tables[0].Rows[0][0];
            }
            // An empty string signals that the query returned no row.
            return "";
        }

        public static string GetMinDSSource()
        {
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_MINDSSOURCE");
            DataSet ds = GenericDLO.Instance.RunSelectQuery(sql, ConnectionManager.Instance.GlobalOperation);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    List<string> source = new List<string>();
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        source.Add(((string)row[0]));
                    }
                    source.Sort();
                    // After the same string sort the first element is the minimum; with "9" and
                    // "10" that is "10".
                    return (source[0]);
                }
                return (string)ds.Tables[0].Rows[0][0];
            }
            return "";
        }

        #endregion Custom Service methods
    }
}
