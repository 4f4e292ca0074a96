/*
 * Totals vendor or customer history transactions by running one select and reading a single number
 * from it. The abstract base handles execution and result reading. Each subclass picks its vendor
 * or customer template and fills its one placeholder with a filter on the transaction type column
 * of its own table. forPrepayment chooses between rows whose nTranType equals 4 and rows whose
 * nTranType differs from 4. The public methods call the protected template builder and then the
 * private overload that runs the query.
 */
using System;
using System.Data;
using System.Resources;
using System.Globalization;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess.Support;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess.Custom
{
    public abstract class VendCustHistoryDataService
    {
        protected abstract string GetHistoryTotalTransSQL(bool forPrepayment);
        protected abstract string GetHistoryTotalTransHomeSQL(bool forPrepayment);

        ////////////////////////////////////////////////////////////////////////////////
        public double GetTotalTrans(bool forPrepayment)
        {
            String sqlStr = GetHistoryTotalTransSQL(forPrepayment);

            return GetTotalTrans(sqlStr);
        }

        ////////////////////////////////////////////////////////////////////////////////
        public double GetTotalTransHome(bool forPrepayment)
        {
            String sqlStr = GetHistoryTotalTransHomeSQL(forPrepayment);

            return GetTotalTrans(sqlStr);
        }

        ////////////////////////////////////////////////////////////////////////////////
        private double GetTotalTrans(string sqlStr)
        {
            // Reads only the first column of the first row of the first table. An empty result and
            // a DBNull value both yield 0.0, so a zero return does not distinguish a missing total
            // from a real zero.
            double retVal = 0.0;
            DataSet results = GenericDLO.Instance.RunSelectQuery(sqlStr, ConnectionManager.Instance.GlobalOperation);
            if (results.Tables.Count > 0 && results.Tables[0].Rows.Count > 0)
            {
                DataRow row = results.Tables[0].Rows[0];
                //The first column is the value we want
                if (row[0] != System.DBNull.Value)
                {
                    // The direct cast requires the column to come back as a double; any other
                    // numeric type throws InvalidCastException.
                    retVal = (double)row[0];
                }
            }

            return retVal;
        }
    }

    public class VendHistoryDataService : VendCustHistoryDataService
    {
        protected override string GetHistoryTotalTransSQL(bool forPrepayment)
        {
            // The template's {0} receives the transaction type clause text, including its leading
            // AND.
            string sqlstr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_HISTTOTVENTRANAMT");
            sqlstr = AppendTransType(sqlstr, forPrepayment);

            return sqlstr;
        }

        protected override string GetHistoryTotalTransHomeSQL(bool forPrepayment)
        {
            string sqlstr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_HISTTOTVENTRANAMTHOME");
            sqlstr = AppendTransType(sqlstr, forPrepayment);

            return sqlstr;
        }

        ////////////////////////////////////////////////////////////////////////////////
        private string AppendTransType(string sqlStr, bool forPrepayment)
        {
            // Both branches format the same template, so exactly one filter is inserted: = 4 for
            // prepayments and <> 4 otherwise. Under SQL comparison rules, rows whose nTranType is
            // NULL pass neither filter.
            if (forPrepayment)
            {
                sqlStr = string.Format(CultureInfo.InvariantCulture, sqlStr, "AND tVenTr.nTranType = 4");
            }
            else
            {
                sqlStr = string.Format(CultureInfo.InvariantCulture, sqlStr, "AND tVenTr.nTranType <> 4");
            }
            return sqlStr;
        }
    }

    public class CustHistoryDataService : VendCustHistoryDataService
    {
        protected override string GetHistoryTotalTransSQL(bool forPrepayment)
        {
            // Built the same way as the vendor service, but over the customer templates.
            string sqlstr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_HISTTOTCENTRANAMT");
            sqlstr = AppendTransType(sqlstr, forPrepayment);

            return sqlstr;
        }

        protected override string GetHistoryTotalTransHomeSQL(bool forPrepayment)
        {
            string sqlstr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_HISTTOTCENTRANAMTHOME");
            sqlstr = AppendTransType(sqlstr, forPrepayment);
            return sqlstr;
        }

        ////////////////////////////////////////////////////////////////////////////////
        private string AppendTransType(string sqlStr, bool forPrepayment)
        {
            // Mirrors the vendor version, but the clause filters tCusTr instead of tVenTr.
            if (forPrepayment)
            {
                sqlStr = string.Format(CultureInfo.InvariantCulture, sqlStr, "AND tCusTr.nTranType = 4");
            }
            else
            {
                sqlStr = string.Format(CultureInfo.InvariantCulture, sqlStr, "AND tCusTr.nTranType <> 4");
            }
            return sqlStr;
        }
    }
}
