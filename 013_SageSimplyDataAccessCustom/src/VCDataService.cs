/*
 * Gives ledger data services a shared set of per-entity queries. Subclasses supply resource keys
 * through the abstract properties. Each method loads its template from the sbl_sql resource set,
 * fills it with string.Format under the invariant culture, and runs it on
 * ConnectionManager.Instance.GlobalOperation. Read methods either count rows or take a value from
 * the first qualifying row, and write methods run non-queries. ClearMarkITByDates and
 * SelectTSRecLineByCust instead use fixed keys and assemble filter clauses from several templates.
 * RemoveRecsById uses a fixed key filled with text the subclass supplies.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using System.Globalization;

using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.DataAccess.Support;

namespace Sage.Simply.DataAccess.Custom
{
    public abstract class VCDataService : LedgerDataService
    {
        /// <summary>
        /// Key of the template GetTotalTransById runs. Its {0} receives the id, and the result is
        /// read through a dTotal column cast to double.
        /// </summary>
        protected abstract string TransTotalStrId
        {
            get;
        }

        /// <summary>
        /// Key of the template GetTotalTransHomeById runs. It has the same {0} id slot and the same
        /// dTotal column read.
        /// </summary>
        protected abstract string TransHomeTotalStrId
        {
            get;
        }

        /// <summary>
        /// Key for NumTransForOne, whose {0} receives the id.
        /// </summary>
        protected abstract string NumTransForOneStrId
        {
            get;
        }
        /// <summary>
        /// Key for NumOfInvoiceTransBySource, formatted with the id at {0}, the type at {1} and the
        /// escaped source at {2}.
        /// </summary>
        protected abstract string NumInvoiceTransBySourceStrID
        {
            get;
        }
        /// <summary>
        /// Key for NumOfInvoiceTransByReference, formatted with the id at {0}, the type at {1} and
        /// the escaped reference at {2}.
        /// </summary>
        protected abstract string NumInvoiceTransByReferenceStrID
        {
            get;
        }
        /// <summary>
        /// Key for NumOfInvoiceTransBySourceBank, formatted with the id at {0}, the type at {1},
        /// the bank account number at {2} and the escaped source at {3}.
        /// </summary>
        protected abstract string NumInvoiceTransBySourceBankStrID
        {
            get;
        }

        /// <summary>
        /// Key for NumOrderQuoteForOne, whose {0} receives the id and {1} the literal text true or
        /// false.
        /// </summary>
        protected abstract string NumOQForOneString
        {
            get;
        }
        /// <summary>
        /// Not a resource key: this text is placed unescaped at {0} of the SBL_SQLDELETE_WITHID
        /// template in RemoveRecsById.
        /// </summary>
        protected abstract string RemoveRecsByIdTbl
        {
            get;
        }
        /// <summary>
        /// Text placed at {1} of that same delete template, ahead of the id at {2}.
        /// </summary>
        protected abstract string RemoveRecsByIdType
        {
            get;
        }

        /// <summary>
        /// Key of the select TaxClearCustVenTaxDtl uses to count detail rows for an id.
        /// </summary>
        protected abstract string TaxClearCustVenTaxDtlSel
        {
            get;
        }
        /// <summary>
        /// Key of the delete TaxClearCustVenTaxDtl runs only when that count is above zero.
        /// </summary>
        protected abstract string TaxClearCustVenTaxDtlDel
        {
            get;
        }

        ////////////////////////////////////////////////////////////////////////////////
        public double GetTotalTransHomeById(int id)
        {
            // Returns dTotal from the first row, across all tables, whose first column is not
            // DBNull, and 0.0 when no such row exists. The null check looks at column 0 by
            // position, while the value is read from dTotal by name.
            double retVal = 0.0;
            string sqlStr = DALResourceManager.GetSQLString("sbl_sql", TransHomeTotalStrId);
            sqlStr = string.Format(CultureInfo.InvariantCulture, sqlStr, id);
            DataSet retSet = GenericDLO.Instance.RunSelectQuery(sqlStr, ConnectionManager.Instance.GlobalOperation);
            foreach (DataTable tbl in retSet.Tables)
            {
                foreach (DataRow row in tbl.Rows)
                {
                    if (row[0] != System.DBNull.Value)
                    {
                        return (double)row["dTotal"];
                    }
                }
            }
            return retVal;
        }

        ////////////////////////////////////////////////////////////////////////////////
        public double GetTotalTransById(int id)
        {
            // Uses the same first-qualifying-row scan as GetTotalTransHomeById, driven by
            // TransTotalStrId instead.
            double retVal = 0.0;
            string sqlStr = DALResourceManager.GetSQLString("sbl_sql", TransTotalStrId);
            sqlStr = string.Format(CultureInfo.InvariantCulture, sqlStr, id);
            DataSet retSet = GenericDLO.Instance.RunSelectQuery(sqlStr, ConnectionManager.Instance.GlobalOperation);
            foreach (DataTable tbl in retSet.Tables)
            {
                foreach (DataRow row in tbl.Rows)
                {
                    if (row[0] != System.DBNull.Value)
                    {
                        return (double)row["dTotal"];
                    }
                }
            }

            return retVal;
        }

        ////////////////////////////////////////////////////////////////////////////////
        public bool TaxClearCustVenTaxDtl(int id)
        {
            // Counts the detail rows that have a non-null first column and runs the delete only
            // when at least one exists; with zero rows, no delete is issued. The method returns
            // true in every case, so its result carries no outcome information.
            int nItems = 0;

            // check for detail records for this entry
            // if found, must delete them
            string sqlStr = DALResourceManager.GetSQLString("sbl_sql", TaxClearCustVenTaxDtlSel);
            sqlStr = string.Format(CultureInfo.InvariantCulture, sqlStr, id);
            DataSet retSet = GenericDLO.Instance.RunSelectQuery(sqlStr, ConnectionManager.Instance.GlobalOperation);
            foreach (DataTable tbl in retSet.Tables)
            {
                foreach (DataRow row in tbl.Rows)
                {
                    if (row[0] != System.DBNull.Value)
                    {
                        nItems++;
                    }
                }
            }

            if (nItems > 0)
            {
                sqlStr = DALResourceManager.GetSQLString("sbl_sql", TaxClearCustVenTaxDtlDel);
                sqlStr = string.Format(CultureInfo.InvariantCulture, sqlStr, id);
                GenericDLO.Instance.RunNonQuery(sqlStr, ConnectionManager.Instance.GlobalOperation);
            }

            return true;
        }


        ////////////////////////////////////////////////////////////////////////////////
        public int NumTransForOne(int id)
        {
            // Returns the number of rows the NumTransForOneStrId template selects for the id.
            string sqlStr = DALResourceManager.GetSQLString("sbl_sql", NumTransForOneStrId);
            sqlStr = string.Format(CultureInfo.InvariantCulture, sqlStr, id);
            return GenericDLO.Instance.NumberResultsOfSelectQuery(sqlStr,
                                                                  ConnectionManager.Instance.GlobalOperation);
        }

        ////////////////////////////////////////////////////////////////////////////////
        public int NumOfInvoiceTransBySource(int ID, string source, /*for UI this is JOURNAL_TYPE_ENUM*/ short type)
        {            
            // Only source is escaped. ID and type are numbers formatted with the invariant
            // culture, so the SQL text does not change with the machine's locale.
            string sqlStr = DALResourceManager.GetSQLString("sbl_sql", NumInvoiceTransBySourceStrID);
            sqlStr = string.Format(CultureInfo.InvariantCulture, sqlStr, ID, type, 
                                   SimplyDLOUtilities.EscapeStringForMySQL(source));

            return GenericDLO.Instance.NumberResultsOfSelectQuery(sqlStr,
                                                                  ConnectionManager.Instance.GlobalOperation);
        }

        ////////////////////////////////////////////////////////////////////////////////
        public int NumOfInvoiceTransByReference(int id, string reference, /*for UI this is JOURNAL_TYPE_ENUM*/ short type)
        {
            // Same shape as NumOfInvoiceTransBySource, with the escaped reference at {2}.
            string sqlStr = DALResourceManager.GetSQLString("sbl_sql", NumInvoiceTransByReferenceStrID);
            sqlStr = string.Format(CultureInfo.InvariantCulture, sqlStr, id, type,
                                   SimplyDLOUtilities.EscapeStringForMySQL(reference));

            return GenericDLO.Instance.NumberResultsOfSelectQuery(sqlStr,
                                                                  ConnectionManager.Instance.GlobalOperation);
        }

        ////////////////////////////////////////////////////////////////////////////////
        public int NumOfInvoiceTransBySourceBank(int ID, string source, /*for UI this is JOURNAL_TYPE_ENUM*/ short type, int bankAcctNum)
        {
            // The argument order differs from the other invoice counts: bankAcctNum sits at {2},
            // and the escaped source moves to {3}.
            string sqlStr = DALResourceManager.GetSQLString("sbl_sql", NumInvoiceTransBySourceBankStrID);
            sqlStr = string.Format(CultureInfo.InvariantCulture, sqlStr, ID, type, bankAcctNum,
                                   SimplyDLOUtilities.EscapeStringForMySQL(source));

            return GenericDLO.Instance.NumberResultsOfSelectQuery(sqlStr,
                                                                  ConnectionManager.Instance.GlobalOperation);
        }

        ////////////////////////////////////////////////////////////////////////////////
        public bool ClearMarkITByDates(int id, MODULES mod, DateTime? stDate, DateTime eDate, int jType)
        {
            String sqlStr;

            String custvenStr;
            String jourTypeStr;
            String includeLuInTbl;

            bool retVal = false;
            // Truncates eDate to midnight of its own day so that the end bound carries no time.
            // For example, an end time of 17:45 becomes 00:00 of the same day. stDate is passed
            // through unchanged.
            DateTime date = new DateTime(eDate.Year, eDate.Month, eDate.Day); // clear time option for date only output

            string strStartDate = SimplyDLOUtilities.ConvertDateToSQLStr(stDate);
            string strEndDate = SimplyDLOUtilities.ConvertDateToSQLStr(date);

            // The lookup-only option and the two filters are built once and reused by all six
            // statements. jourTypeStr carries jType, and custvenStr carries id.
            includeLuInTbl = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLOPTION_ITRECLUONLY");
            jourTypeStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLOPTION_ITRECJOUR1");
            jourTypeStr = string.Format(CultureInfo.InvariantCulture, jourTypeStr, jType);
            custvenStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLOPTION_ITRECVENCUS");
            custvenStr = string.Format(CultureInfo.InvariantCulture, custvenStr, id);

            // now clear it
            sqlStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_CLEARITLUBYDATE");
            // The CLEARITLUBYDATE template takes the table name at {0}, the vendor/customer filter
            // at {1}, the journal filter at {2}, the lookup-only option at {3}, and the start and
            // end dates at {4} and {5}. It runs once for each of five tables: tITLU, tITLULi,
            // tITLULiP, tITLULiT and tITLUToT.
            sqlStr = string.Format(CultureInfo.InvariantCulture, sqlStr,
                                                                 "tITLU",      // table        
                                                                 custvenStr,   // ven/cus filter         
                                                                 jourTypeStr,  // journal type filter 
                                                                 includeLuInTbl,
                                                                 strStartDate, strEndDate);
            // retVal is ORed, so it ends true if any one of the six statements returns a nonzero
            // result and false only if all of them return zero. A zero result does not stop the
            // statements that follow.
            retVal |= (0 != GenericDLO.Instance.RunNonQuery(sqlStr, ConnectionManager.Instance.GlobalOperation));
            sqlStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_CLEARITLUBYDATE");
            sqlStr = string.Format(CultureInfo.InvariantCulture, sqlStr,
                                                                    "tITLULi",
                                                                    custvenStr,
                                                                    jourTypeStr,  // journal type filter
                                                                    includeLuInTbl,
                                                                    strStartDate, strEndDate);
            retVal |= (0 != GenericDLO.Instance.RunNonQuery(sqlStr, ConnectionManager.Instance.GlobalOperation));

            sqlStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_CLEARITLUBYDATE");
            sqlStr = string.Format(CultureInfo.InvariantCulture, sqlStr,
                                                                    "tITLULiP",
                                                                    custvenStr,
                                                                    jourTypeStr,  // journal type filter
                                                                    includeLuInTbl,
                                                                    strStartDate, strEndDate);
            retVal |= (0 != GenericDLO.Instance.RunNonQuery(sqlStr, ConnectionManager.Instance.GlobalOperation));

            sqlStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_CLEARITLUBYDATE");
            sqlStr = string.Format(CultureInfo.InvariantCulture, sqlStr,
                                                                    "tITLULiT",
                                                                    custvenStr,
                                                                    jourTypeStr,  // journal type filter
                                                                    includeLuInTbl,
                                                                    strStartDate, strEndDate);
            retVal |= (0 != GenericDLO.Instance.RunNonQuery(sqlStr, ConnectionManager.Instance.GlobalOperation));

            sqlStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_CLEARITLUBYDATE");
            sqlStr = string.Format(CultureInfo.InvariantCulture, sqlStr,
                                                                    "tITLUToT",
                                                                    custvenStr,
                                                                    jourTypeStr,  // journal type filter
                                                                    includeLuInTbl,
                                                                    strStartDate, strEndDate);
            retVal |= (0 != GenericDLO.Instance.RunNonQuery(sqlStr, ConnectionManager.Instance.GlobalOperation));

            // luIdMarked cleared successfully, remove all luQty=luRem recs too
            sqlStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_MARKITRECBYDATE");
            // The MARKITRECBYDATE template has no table slot, so its placeholders shift down by
            // one: the filter at {0}, the journal filter at {1}, the option at {2} and the dates
            // at {3} and {4}. It runs only after all five clears have been issued.
            sqlStr = string.Format(CultureInfo.InvariantCulture, sqlStr,
                                                                 custvenStr,
                                                                 jourTypeStr, includeLuInTbl,
                                                                 strStartDate, strEndDate);
            retVal |= (0 != GenericDLO.Instance.RunNonQuery(sqlStr, ConnectionManager.Instance.GlobalOperation));
            return retVal;
        } //ClearMarkITByDates

        /// <summary>
        /// Counts rows with a non-null first column rather than asking the database for a count, so
        /// rows whose first column is DBNull are left out. isQuote is written into the SQL as the
        /// word true or false.
        /// </summary>
        public int NumOrderQuoteForOne(int id, bool isQuote)
        {
            int retCount = 0;

            // bool to filter sod repository
            string sqlStr = DALResourceManager.GetSQLString("sbl_sql", NumOQForOneString);
            sqlStr = string.Format(CultureInfo.InvariantCulture, sqlStr, id, isQuote ? "true" : "false");

            DataSet retSet = GenericDLO.Instance.RunSelectQuery(sqlStr, ConnectionManager.Instance.GlobalOperation);
            foreach (DataTable tbl in retSet.Tables)
            {
                foreach (DataRow row in tbl.Rows)
                {
                    if (row[0] != System.DBNull.Value)
                    {
                        retCount++;
                    }
                }
            }

            return retCount;
        }

        ////////////////////////////////////////////////////////////////////////////////
        public int SelectTSRecLineByCust(MODULES mod, int id, bool billable, bool nonBillable, bool noCharge)
        {
            // Builds an OR list of time slip status tests from the three flags and then counts the
            // rows that have a non-null first column. billable maps to status 0, nonBillable to
            // status 1 and noCharge to status 2.
            int retCount = 0;

            string sqlStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TSRECLINEBYCUST");

            // specifying none is same as specifying all
            if (!billable && !nonBillable && !noCharge)
            {
                // Example: when all three flags are false they all become true, so the clause
                // reads status 0 OR status 1 OR status 2 and matches every status.
                billable = nonBillable = noCharge = true;
            }

            string billableClause = null, extraClauses;
            string orClause = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_OR");
            if (billable)
            {
                billableClause = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TIMESLIP_STATUS");
                billableClause = string.Format(CultureInfo.InvariantCulture, billableClause, "0");
            }
            if (nonBillable)
            {
                // The separator is added only after an earlier clause. With billable false and the
                // other two true, the result is status 1 OR status 2, with no leading OR.
                if (!string.IsNullOrEmpty(billableClause))
                    billableClause += orClause;
                extraClauses = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TIMESLIP_STATUS");
                extraClauses = string.Format(CultureInfo.InvariantCulture, extraClauses, "1");
                billableClause += extraClauses;
            }
            if (noCharge)
            {
                if (!string.IsNullOrEmpty(billableClause))
                    billableClause += orClause;
                extraClauses = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TIMESLIP_STATUS");
                extraClauses = string.Format(CultureInfo.InvariantCulture, extraClauses, "2");
                billableClause += extraClauses;
            }

            // and get the SQL
            sqlStr = string.Format(CultureInfo.InvariantCulture, sqlStr, id, billableClause);
            // At this point the template holds the id at {0} and the assembled status clause at
            // {1}. The loop below counts only rows whose first column is not DBNull.
            DataSet retSet = GenericDLO.Instance.RunSelectQuery(sqlStr, ConnectionManager.Instance.GlobalOperation);
            foreach (DataTable tbl in retSet.Tables)
            {
                foreach (DataRow row in tbl.Rows)
                {
                    if (row[0] != System.DBNull.Value)
                    {
                        retCount++;
                    }
                }
            }

            return retCount;
        }

        ////////////////////////////////////////////////////////////////////////////////
        public bool RemoveRecsById(int id)
        {
            // Deletes by id using the subclass's table and type text. The RunNonQuery result is
            // ignored, so the method returns true even when no row matched.
            string sqlStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLDELETE_WITHID");
            sqlStr = string.Format(CultureInfo.InvariantCulture, sqlStr, RemoveRecsByIdTbl, RemoveRecsByIdType,id);

            GenericDLO.Instance.RunNonQuery(sqlStr, ConnectionManager.Instance.GlobalOperation);
            return true;
        }
    }
}
