/*
 * Sums a paid or owing amount for a transaction record through a SQL template whose key each
 * subclass supplies. The base class does the lookup, formatting and result handling, and the
 * customer and vendor subclasses differ only in the key they return.
 */
using System;
using System.Data;
using System.Globalization;

namespace Sage.Simply.DataAccess.Custom
{
    public abstract class TransactionDetailDataService
    {
        protected TransactionDetailDataService()
        {
        }

        protected abstract String SumPaidAmountSQLStringID { get; }

        /// <summary>
        /// Returns 0.0 when the result has no table or no row. It also returns 0.0 when the first
        /// cell cannot be unboxed as double, such as DBNull or another numeric type, because the
        /// catch turns any cast failure into zero.
        /// </summary>
        public double GetInvoicePaidAmount(int itRecID)
        {
            string strSQL = DALResourceManager.GetSQLString("sbl_sql", SumPaidAmountSQLStringID);
            double sumPaidAmount = 0.0;

            strSQL = string.Format(CultureInfo.InvariantCulture, strSQL, itRecID);
            
            DataSet ds = GenericDLO.Instance.RunSelectQuery(strSQL, ConnectionManager.Instance.GlobalOperation);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                try
                {
                    sumPaidAmount = (double)ds.Tables[0].Rows[0][0];
                }
                catch (System.Exception)
                {
                    sumPaidAmount = 0.0;
                }
            }
            return sumPaidAmount;
        }
    }

    public class CustomerTransDetailDataService : TransactionDetailDataService
    {
        protected override string SumPaidAmountSQLStringID
        {
            get { return "SBL_SQLSELECT_CENTRANS_AMTOWING"; }
        }
    }

    public class VendorTransDetailDataService : TransactionDetailDataService
    {
        protected override string SumPaidAmountSQLStringID
        {
            get { return "SBL_SQLSELECT_VENTRANS_AMTOWING"; }
        }
    }
}
