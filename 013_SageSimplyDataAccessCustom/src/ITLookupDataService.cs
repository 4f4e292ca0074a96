/*
 * Looks up records through SQL text built from named resource templates and runs each query on
 * ConnectionManager.Instance.GlobalOperation. NumOfMatchedITLookup and FindITRecordByInvoice hand
 * query building to ITJourUtil.BuildSelectITRecordSQL. They differ in which template key they pass
 * and in whether they count the rows or read the first one. FindInvoiceCashId and
 * InventoryUsedInIT fill their templates with string.Format themselves. No state is kept between
 * calls, and each method issues a single select.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using System.Globalization;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.Support;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess.Custom
{
    public class ITLookupDataService
    {
        /// <summary>
        /// Counts matching rows instead of fetching them. Both branches pass the same arguments and
        /// differ only in the template key. The remit journal type uses the REMIT variant, and
        /// every other type uses the general one. The eighth argument is fixed at true, which is
        /// the slot FindITRecordByInvoice labels ordered.
        /// </summary>
        public static int NumOfMatchedITLookup(int recordID, 
                                        MODULES module, 
                                        DateTime? start, DateTime? end,                                                                        
                                        string source, 
                                        IT_JOURTYPES jourType, 
                                        bool withLookupOnly, 
                                        int jourNum, 
                                        bool isAmountBlank, double amount,
                                        bool bySource1)
        {
            string sqlstr = "";
            
            if ( jourType == IT_JOURTYPES.IT_JOUR_REMIT )
            {
                sqlstr = ITJourUtil.BuildSelectITRecordSQL(recordID, module, start, end, source,
                                                            jourType, withLookupOnly, true, 
                                                            jourNum, amount, isAmountBlank,
                                                            bySource1,
                                                            "SBL_SQLSELECT_ITCNTRECBYDATEREMIT");
            }
            else
            {
                sqlstr = ITJourUtil.BuildSelectITRecordSQL(recordID, module, start, end, source,
                                                            jourType, withLookupOnly, true,
                                                            jourNum, amount, isAmountBlank,
                                                            bySource1, 
                                                            "SBL_SQLSELECT_ITCNTRECBYDATE");    
            }

            return GenericDLO.Instance.NumberResultsOfSelectQuery(sqlstr, ConnectionManager.Instance.GlobalOperation);
        }
        
        /// <summary>
        /// Returns true, with itRecID set to the first column of the first row, when the query
        /// finds any record. Otherwise it returns false and itRecID stays at 0.
        /// </summary>
        public static bool FindITRecordByInvoice(DateTime? start, DateTime? end,
                                                 MODULES module,
                                                 string source,
                                                 int jourNum,
                                                 IT_JOURTYPES jourType,
                                                 bool bySource1, bool isAmountBlank, double amount, ref int itRecID)
        {
            bool arRetVal = false;
            string sqlstr = "";
            // Reset before querying so that a miss never leaves the caller's previous value in
            // itRecID.
            itRecID = 0;

            // recordID -1 widens the search past a single vendor, as the inline note says, and
            // withLookupOnly is forced to true.
            sqlstr = ITJourUtil.BuildSelectITRecordSQL(-1 /*any vend*/, module,
                                                        start, end, source, jourType, 
                                                        true /*literal*/, true/*ordered*/,
                                                        jourNum, amount, isAmountBlank,
                                                        bySource1,
                                                        "SBL_SQLSELECT_ITRECBYDATE");
                
            DataSet retSet = GenericDLO.Instance.RunSelectQuery(sqlstr, ConnectionManager.Instance.GlobalOperation);
            if ( retSet.Tables.Count > 0 && retSet.Tables[0].Rows.Count > 0 )
            {
                // Only the first row is read, so when several records match, the row order the
                // query returns decides which id comes back.
                itRecID = (int)retSet.Tables[0].Rows[0][0];
                arRetVal = true;
            }
            return arRetVal;
        }

        /// <summary>
        /// Uses the purchase template for MODULE_PURCHASE and the sale template for any other
        /// module. It fills {0} with the escaped source and {1} with vendCustID, then scans for a
        /// row whose sSource equals the unescaped source. Returns 0 when no row matches.
        /// </summary>
        public static int FindInvoiceCashId(MODULES module, int vendCustID, string source)
        {
            int CashId = 0;
            string querySource = SimplyDLOUtilities.EscapeStringForMySQL(source);
            string sqlstr = "";
            if ( module == MODULES.MODULE_PURCHASE )
            {
                sqlstr = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_PURINVOICECASHID");
            }
            else
            {
                sqlstr = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_SALEINVOICECASHID");
            }
            sqlstr = string.Format(CultureInfo.InvariantCulture, sqlstr, querySource, vendCustID);
            DataSet retSet = GenericDLO.Instance.RunSelectQuery(sqlstr, ConnectionManager.Instance.GlobalOperation);
            foreach (DataTable tbl in retSet.Tables)
            {
                foreach (DataRow row in tbl.Rows)
                {
                    // String.Compare here is culture-sensitive and case-sensitive, so an sSource
                    // that differs from source only in letter case does not match.
                    if (String.Compare(source, (string)row["sSource"]) == 0)
                    {
                        CashId = (int)row["lJECashId"];
                        // break leaves only the inner row loop, so the outer loop still visits any
                        // remaining tables.
                        break;
                    }
                }
            }
            return CashId;
        }
    } // ITLookupDataService

	public class ITRecDataService
	{

        /// <summary>
        /// Equivalent to returning SelectQueryHasResults directly. inventId is formatted into {0}
        /// with the invariant culture.
        /// </summary>
        public static bool InventoryUsedInIT(int inventId)
        {
            string sqlStr;
            sqlStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_ITLINEBYITEM");
            sqlStr = string.Format(CultureInfo.InvariantCulture, sqlStr, inventId);

            // see if there are any results, if so the item is in use
            if (GenericDLO.Instance.SelectQueryHasResults(sqlStr,
                                                           ConnectionManager.Instance.GlobalOperation))
            {
                return true;
            }

            return false;
        }
	}
} // Sage.Simply.DataAccess.Custom
