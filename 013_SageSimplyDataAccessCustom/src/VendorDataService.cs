/*
 * Vendor-side counterpart of the customer service. Its overrides give the inherited VCDataService
 * logic the vendor table key, the vendor SQL resource keys and the tVenItem/lVenId pair. The
 * payment-total methods call TotalPaymentsForVendor for one calendar year (the current year for
 * TY, the year before for LY) and trim the result to the relevant decimal count with
 * MiscDll.DiscardDecs. They then add the cleared and adjusted payment amounts the caller passes in
 * for that year. The other helpers check whether an account is in use and clear remittance rows,
 * each by formatting a resource SQL template under the invariant culture and running it through
 * GenericDLO.
 */
using System;
using System.Data;
using Sage.Simply.Common;


namespace Sage.Simply.DataAccess.Custom
{
    public class VendorDataService : VCDataService
    {
        #region Public Members
        public VendorDataService()
			: base()
		{
		}

        protected override string TransTotalStrId
        {
            get { return "SBL_SQLSELECT_VENTRANSTOTALBYID"; }
        }

        protected override string NumTransForOneStrId
        {
            get { return "SBL_SQLSELECT_VYDVENTRANSBYID"; }
        }

        protected override string NumInvoiceTransBySourceStrID
        {
            get { return "SBL_SQLSELECT_VENTRANSBYSRE"; }
        }

        protected override string NumInvoiceTransByReferenceStrID
        {
            get { return "SBL_SQLSELECT_VENTRANSBYREF"; }
        }

        protected override string NumInvoiceTransBySourceBankStrID
        {
            get { return "SBL_SQLSELECT_VENTRANSBYSREBANK"; }
        }

        protected override string NumOQForOneString
        {
            get { return "SBL_SQLSELECT_POHDRBYTYPE"; }
        }

        protected override string RemoveRecsByIdTbl
        {
            get { return "tVenItem"; }
        }

        protected override string RemoveRecsByIdType
        {
            get { return "lVenId"; }
        }

        protected override string TransHomeTotalStrId
        {
            get { return "SBL_SQLSELECT_VENTRANSHOMETOTALBYID"; }
        }

        protected override string TaxClearCustVenTaxDtlSel
        {
            get { return "SBL_SQLSELECT_VENTAXDTL"; }
        }

        protected override string TaxClearCustVenTaxDtlDel
        {
            get { return "SBL_SQLDELETE_VENTAXDTL"; }
        }

        public static bool IsAnyVendorUsingAcct(int acctNumAsID)
        {
            // The template takes only the account id, and the method returns true when it yields
            // any row.
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_VENUSINGACCT");
            sql = string.Format(System.Globalization.CultureInfo.InvariantCulture, sql, acctNumAsID);
            bool ans = GenericDLO.Instance.SelectQueryHasResults(sql, ConnectionManager.Instance.GlobalOperation);
            return ans;
        }

        public double GetTotalTransHomeById(int vendorId, bool inHomeCurr)
        {
            // true routes to the inherited one-argument GetTotalTransHomeById overload, and false
            // routes to GetTotalTransById.
            if (inHomeCurr)
            {
                return GetTotalTransHomeById(vendorId);
            }

            return this.GetTotalTransById(vendorId);
        }

        /// <summary>
        /// Returns this calendar year's payments to the vendor. It takes the queried total trimmed
        /// to nDecs places and adds the caller's cleared and adjusted amounts in the same currency;
        /// that sum is trimmed separately before it is added.
        /// </summary>
        public double TotalTransPayTY(int vendorID, bool inHomeCurr, short nDecs, short homeCurrDecs, int currCalYear,
										double dfCurrCalYrClrPymtHome, double dfCurrCalYrAdjPymtHome,
										double dfCurrCalYrClrPymt, double dfCurrCalYrAdjPymt, string overPayment)
        {
            double total = 0.0;
            // now do the correct entry
            if (inHomeCurr)
            {
                // Home-currency totals use the home currency's decimal count, which replaces nDecs
                // for the rest of the method.
                nDecs = homeCurrDecs;
            }

            total = VendorDataService.TotalPaymentsForVendor(vendorID, currCalYear, inHomeCurr, overPayment);
            total = MiscDll.DiscardDecs(total, nDecs);

            if (inHomeCurr)
            {
                total += MiscDll.DiscardDecs(dfCurrCalYrClrPymtHome + dfCurrCalYrAdjPymtHome, nDecs);
            }
            else
            {
                total += MiscDll.DiscardDecs(dfCurrCalYrClrPymt + dfCurrCalYrAdjPymt, nDecs);
            }

            return total;
        }

        /// <summary>
        /// Mirror of TotalTransPayTY for the previous calendar year. currCalYear is still the
        /// current year and is reduced by one only in the query, while the last-year amounts come
        /// from the caller.
        /// </summary>
        public double TotalTransPayLY(int vendorID, bool inHomeCurr, short nDecs, short homeCurrDecs, int currCalYear,
										double dfLastCalYrClrPymtHome, double dfLastCalYrAdjPymtHome,
										double dfLastCalYrClrPymt, double dfLastCalYrAdjPymt, string overPayment)
        {
            double total = 0.0;
            // now do the correct entry
            if (inHomeCurr)
            {
                nDecs = homeCurrDecs;
            }

            total = VendorDataService.TotalPaymentsForVendor(vendorID, currCalYear - 1, inHomeCurr, overPayment);
            total = MiscDll.DiscardDecs(total, nDecs);

            if (inHomeCurr)
            {
                total += MiscDll.DiscardDecs(dfLastCalYrClrPymtHome + dfLastCalYrAdjPymtHome, nDecs);
            }
            else
            {
                total += MiscDll.DiscardDecs(dfLastCalYrClrPymt + dfLastCalYrAdjPymt, nDecs);
            }

            return total;
        }

        public static double TotalPaymentsForVendor(int id, int nYear, bool getForTranInHome, string overPayment)
        {

            // The range covers the whole of nYear, from the first day of January through the last
            // day of December.
            DateTime startDate = new DateTime(nYear, 01, 01);
            DateTime endDate = new DateTime(nYear, 12, 31);

            string start = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string end = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);

            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_VENDORPYMTS");
            // {0} picks the amount column, dAmtHm for home-currency amounts and dAmount otherwise.
            // {1} is the id, {2} and {3} are the year bounds, and {4} is overPayment as given.
            if (getForTranInHome)
            {
                sql = string.Format(System.Globalization.CultureInfo.InvariantCulture, sql, "dAmtHm", id, start, end, overPayment);
            }
            else
            {
                sql = string.Format(System.Globalization.CultureInfo.InvariantCulture, sql, "dAmount", id, start, end, overPayment);
            }

            DataSet ds = GenericDLO.Instance.RunSelectQuery(sql, ConnectionManager.Instance.GlobalOperation);

            // Only the first row whose first column is non-null is used; when there is no such row
            // the method returns 0.
            foreach (DataTable t in ds.Tables)
            {
                foreach (DataRow dr in t.Rows)
                {
                    if (dr[0] != System.DBNull.Value)
                    {
                        // The null test reads column 0, while the value is read by name from
                        // dTotal, and the unboxing requires a double.
                        double amount = (double)dr["dTotal"];
                        return amount;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Counts the remittance rows that match the id and end date. The two clearing statements
        /// run only when at least one counted row has a non-null first column, and the line rows
        /// are cleared before the records.
        /// </summary>
        public bool ClearITByDatesForRemittance(int id, DateTime? fEndDate)
        {
            int count = 0;
            // The same operator fills {0} of all three templates, so the count and both clearing
            // statements select rows on the same terms.
            string operatorStr = "=";
            string end = SimplyDLOUtilities.ConvertDateToSQLStr(fEndDate);

            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_COUNTREMIT");
            sql = string.Format(System.Globalization.CultureInfo.InvariantCulture, sql, operatorStr, id, end);
            DataSet ds = GenericDLO.Instance.RunSelectQuery(sql, ConnectionManager.Instance.GlobalOperation);

            foreach (DataTable t in ds.Tables)
            {
                foreach (DataRow dr in t.Rows)
                {
                    if (dr[0] != System.DBNull.Value)
                    {
                        count++;
                    }
                }
            }

            if (count > 0)
            {
                sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_CLEARITLINEBYDATE4REMIT");
                sql = string.Format(System.Globalization.CultureInfo.InvariantCulture, sql, operatorStr, id, end);
                GenericDLO.Instance.RunNonQuery(sql, ConnectionManager.Instance.GlobalOperation);

                sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_CLEARITRECBYDATE4REMIT");
                sql = string.Format(System.Globalization.CultureInfo.InvariantCulture, sql, operatorStr, id, end);
                GenericDLO.Instance.RunNonQuery(sql, ConnectionManager.Instance.GlobalOperation);
                return true;
            }

            return true;
        }

        #endregion

        /// <summary>
        /// The inherited GetTableName resolves this key through the dbtable resources.
        /// </summary>
        protected override string GetLedgerTableStringKey()
        {
            return "SBL_TBL_VENDOR";
        }
    }
}
