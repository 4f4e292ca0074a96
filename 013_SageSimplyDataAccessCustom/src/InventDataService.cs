/*
 * Holds inventory queries and updates. Each method fetches a SQL template by key, formats it under
 * the invariant culture, and runs it on the global operation. Part-code lookups escape the code
 * before it goes into the SQL text but compare rows against the unescaped original.
 */
using System;
using System.Data;

namespace Sage.Simply.DataAccess.Custom
{
    public class InventDataService : LedgerDataService
    {

        /// <summary>
        /// Constructor
        /// </summary>
        public InventDataService()
        {
        }

        public static void UpdateLastPurPrice(int inventID, double lastPrice)
        {
            string queryString = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLUPDATE_LASTPURPRICE");
            // Placeholder {0} is the price and {1} is the item id. Under the invariant culture a
            // price of 12.5 is written as 12.5 even where the user's culture would write 12,5.
            queryString = string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                        queryString, lastPrice, inventID);
            GenericDLO.Instance.RunNonQuery(queryString, ConnectionManager.Instance.GlobalOperation);
        }
        public static double GetLastestInvLotCost(int inventID)
        {
            string queryString = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_LATESTINVLOT");
            queryString = String.Format(System.Globalization.CultureInfo.InvariantCulture, queryString, inventID);
            DataSet ds = GenericDLO.Instance.RunSelectQuery(queryString, ConnectionManager.Instance.GlobalOperation);
            // Walks every table and row and returns the cost from the first row whose column 0 is
            // not DBNull. It returns 0 when no such row exists.
            foreach (DataTable dt in ds.Tables)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr[0] != DBNull.Value)
                    {
                        // The cost is read by column name, not from column 0, and must be a boxed
                        // double.
                        double cost = (double)dr["dUnitCost"];
                        return cost;
                    }
                }
            }
            return 0;
        }

        public static bool InventPartCodeUsedTwice(string partcode)
        {
            int partcodeCount = 0;
            string partCodeBuf = (string)partcode.Clone();
            // Only the escaped copy goes into the SQL text. The comparison below uses the caller's
            // original string, because the rows hold stored, unescaped codes.
            partCodeBuf = Sage.Simply.DataAccess.SimplyDLOUtilities.EscapeStringForMySQL(partCodeBuf);

            string queryString = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVENTBYPARTCODE");
            queryString = String.Format(System.Globalization.CultureInfo.InvariantCulture, 
                                            queryString, partCodeBuf);
            DataSet ds = GenericDLO.Instance.RunSelectQuery(queryString, ConnectionManager.Instance.GlobalOperation);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    // Uses ordinal, case-sensitive == on column 1. For example, rows "ab", "AB",
                    // "ab" searched with "ab" count 1, 1, then 2, so the method returns true at
                    // the third row.
                    if (partcode == (string)ds.Tables[0].Rows[i][1])
                        partcodeCount++;
                    // Stops as soon as a second exact match is found. Zero or one match falls
                    // through to false.
                    if (partcodeCount >= 2)
                        return true;
                }
            }
            return false;
        }

       /// <summary>
        /// Finds an inventory record by part code and reports whether the stored part code matches it
        /// </summary>
        /// <param name="partcode"></param>
        /// <param name="recID"></param>
        /// <returns></returns>
        public bool FindPartCodeNoCase(string partcode, ref int recID)
        {
            bool retVal = false;
            string partCodeBuf = (string)partcode.Clone();
            partCodeBuf = Sage.Simply.DataAccess.SimplyDLOUtilities.EscapeStringForMySQL(partCodeBuf);

            string queryString = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVENTBYPARTCODE");
            queryString = String.Format(System.Globalization.CultureInfo.InvariantCulture,
                                            queryString, partCodeBuf);
            DataSet ds = GenericDLO.Instance.RunSelectQuery(queryString, ConnectionManager.Instance.GlobalOperation);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Only the first returned row is examined, even when several rows come back.
                DataRow row = ds.Tables[0].Rows[0];
                // recID is set before the comparison, so the caller gets the row's id even when
                // the method returns false. With no rows, recID is left as passed in.
                recID = (int)row["lId"];
                string checkPartCode = row["sPartCode"].ToString();
                // The method returns true only when CompareForSort reports the two codes as equal.
                retVal = Sage.Simply.Common.MiscDll.CompareForSort(partcode, checkPartCode) == 0;
            }
            return retVal;
        }

        #region Protected methods
        protected override string GetLedgerTableStringKey() { return "SBL_TBL_INVENT"; }
        #endregion
    }
}
