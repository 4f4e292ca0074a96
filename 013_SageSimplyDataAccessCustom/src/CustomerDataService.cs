/*
 * Customer-side ledger data service. Its overrides give the inherited VCDataService logic the
 * customer table key, the customer transaction SQL resource keys and the tCusItem/lCusId pair,
 * while static helpers answer customer questions directly. Each helper gets a SQL template from
 * DALResourceManager by key, fills its placeholders with string.Format under the invariant
 * culture, and runs it through GenericDLO on ConnectionManager's GlobalOperation.
 * CustomerHasTSActivities and CustomerHasTSRecLines rely on BuildTSStatusString to build the time
 * slip status condition that is spliced into their template.
 */
using System;
using System.Data;
using Sage.Simply.Common;


namespace Sage.Simply.DataAccess.Custom
{
    public class CustomerDataService : VCDataService
    {
        #region Public Members
        public CustomerDataService()
			: base()
		{ }

		/// <summary>
		/// LedgerDataService.GetTableName resolves this key through the dbtable resource set, so
		/// the inherited name lookup, existence check and index statements all target the customer
		/// table.
		/// </summary>
		protected override string GetLedgerTableStringKey()
		{
			return "SBL_TBL_CUSTOMER";
		}

        protected override string TransTotalStrId
        {
            get { return "SBL_SQLSELECT_CENTRANSTOTALBYID"; }
        }

        protected override string NumTransForOneStrId
        {
            get { return "SBL_SQLSELECT_VYDCENTRANSBYID"; }
        }

        protected override string NumInvoiceTransBySourceStrID
        {
            get { return "SBL_SQLSELECT_CENTRANSBYSRE"; }
        }

        protected override string NumInvoiceTransByReferenceStrID
        {
            get { return "SBL_SQLSELECT_CENTRANSBYREF"; }
        }

        protected override string NumInvoiceTransBySourceBankStrID
        {
            get {  return "SBL_SQLSELECT_CENTRANSBYSREBANK"; }
        }

        protected override string NumOQForOneString
        {
            get { return "SBL_SQLSELECT_SOHDRBYTYPE"; }
        }

        /// <summary>
        /// Paired with RemoveRecsByIdType as a table and id column; the vendor service fills the
        /// same slots with tVenItem and lVenId.
        /// </summary>
        protected override string RemoveRecsByIdTbl
        {
            get { return "tCusItem"; }
        }

        protected override string RemoveRecsByIdType
        {
            get { return "lCusId"; }
        }

        protected override string TransHomeTotalStrId
        {
            get { return "SBL_SQLSELECT_CENTRANSHOMETOTALBYID"; }
        }

        protected override string TaxClearCustVenTaxDtlSel
        {
            get { return "SBL_SQLSELECT_CUSTAXDTL"; }
        }

        protected override string TaxClearCustVenTaxDtlDel
        {
            get { return "SBL_SQLDELETE_CUSTAXDTL"; }
        }

        public static int NumOfInvoiceTransBySource(string source, short type)
        {
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_CHKDUPINVRCPT");
            // A null source skips escaping, and string.Format renders a null argument as empty
            // text; any other value is escaped for MySQL before it is spliced in.
            string safeSource = source == null ? source : SimplyDLOUtilities.EscapeStringForMySQL(source);
            // Placeholder {0} receives the type and {1} the source; the method returns the number
            // of rows the query yields.
            sql = string.Format(System.Globalization.CultureInfo.InvariantCulture, sql, type, safeSource);
            return GenericDLO.Instance.NumberResultsOfSelectQuery(sql, ConnectionManager.Instance.GlobalOperation);
        }

        public static bool PriceListUsedByCustomer(int priceListID)
        {
            // The template takes only the price list id; SelectQueryHasResults reports whether any
            // row exists without counting the rows.
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQL_FINDPRCLIST_CUST");        
            sql = string.Format(System.Globalization.CultureInfo.InvariantCulture, sql, priceListID);
            return GenericDLO.Instance.SelectQueryHasResults(sql, ConnectionManager.Instance.GlobalOperation);
        }

        public static bool CustomerHasTSActivities(int customerID)
        {
            // Passing all three flags as true gives the same status filter as passing all as
            // false, because BuildTSStatusString widens an all-false request to every status.
            return CustomerHasTSRecLines(customerID, true, true, true);
        }

        /// <summary>
        /// True when the late-payment query returns at least one row.
        /// </summary>
        public static bool CustomerPaysLater(int customerID, DateTime? latestDate)
        {
            // latestDate is converted to SQL date text before formatting; {0} gets the customer id
            // and {1} that date.
            string curDate = SimplyDLOUtilities.ConvertDateToSQLStr(latestDate);
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_LATEPAYCUST");            
            sql = string.Format(System.Globalization.CultureInfo.InvariantCulture, sql, customerID, curDate);
            int count = GenericDLO.Instance.NumberResultsOfSelectQuery(sql, ConnectionManager.Instance.GlobalOperation);
            return count > 0;
        }

        // Returns whether the customer has time slip lines matching the given status filter
        public static bool CustomerHasTSRecLines(long customerID, bool billable, bool nonBillable, bool noCharge)
        {
            // create status where part in another function call
            string where = CustomerDataService.BuildTSStatusString(billable, nonBillable, noCharge);
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TSRECLINEBYCUST");            
            // {0} is the customer id and {1} the status fragment. The fragment goes in as it is
            // and is built only from resource strings and integer status values.
            sql = string.Format(System.Globalization.CultureInfo.InvariantCulture, sql, customerID, where);            

            bool exists = GenericDLO.Instance.SelectQueryHasResults(sql, ConnectionManager.Instance.GlobalOperation);
            return exists;
        }

        // Builds the where condition for the time slip status
        private static string BuildTSStatusString(bool includeBillable, bool includeNonBillable, bool includeNoCharge)
        {
            // An all-false request would give an empty condition, so it is treated as including
            // every status. Example: (false, false, false) becomes three status fragments joined
            // by two OR connectors.
            if (!includeBillable && !includeNonBillable && !includeNoCharge)
            {
                includeBillable = includeNonBillable = includeNoCharge = true;
            }         

            // The OR connector goes only between fragments and never before the first one, which
            // the retVal != "" checks ensure.
            string filter = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_OR");

            string retVal = "";
            // The same status template is formatted once for each included status, with the enum
            // cast to int. Example: (true, false, true) gives the billable fragment, the OR
            // connector, then the no-charge fragment.
            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TIMESLIP_STATUS");
            if (includeBillable)
            {
                retVal += string.Format(System.Globalization.CultureInfo.InvariantCulture, sql, (int)TimeSlipStatus.BILLABLE);
            }

            if (includeNonBillable)
            {
                if (retVal != "")
                {
                    retVal = retVal + filter;
                }

                retVal = retVal + string.Format(System.Globalization.CultureInfo.InvariantCulture, sql, (int)TimeSlipStatus.NONBILLABLE);
            }

            if (includeNoCharge)
            {
                if (retVal != "")
                {
                    retVal = retVal + filter;
                }

                retVal = retVal + string.Format(System.Globalization.CultureInfo.InvariantCulture, sql, (int)TimeSlipStatus.NOCHARGE);
            }

            return retVal;
        }

        /// <summary>
        /// Computes what the customer owes minus the adjustments recorded against adjOrgSource,
        /// applied only when that source is not blank. Example: the owing query returns 500 and the
        /// source query returns 120, giving 380; with a blank source the result is 500.
        /// </summary>
        public static double TotalCusOwingAdj(int customerID, string adjOrgSource)
        {
            double tranTotal = 0.0;
            double adjAmt = 0.0;

            string sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_CENBALOWING");
            sql = string.Format(System.Globalization.CultureInfo.InvariantCulture, sql, customerID);
            DataSet ds = GenericDLO.Instance.RunSelectQuery(sql, ConnectionManager.Instance.GlobalOperation);

            // break leaves only the row loop, so with several tables the first non-null value of
            // the last such table wins. With no rows, or only nulls, tranTotal stays 0.
            foreach (DataTable t in ds.Tables)
            {
                foreach (DataRow dr in t.Rows)
                {
                    if (dr[0] != System.DBNull.Value)
                    {
                        // The unboxing cast requires the column to come back as a double.
                        tranTotal = (double)dr[0];
                        break;
                    }
                }
            }

            // consider adjustments TO bal
            if (!MiscDll.IsStringAllBlanks(adjOrgSource))
            {
                sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_CENTRAMTBYSOURCE");
                // The source is escaped for MySQL; {0} is the customer id and {1} the source.
                sql = string.Format(System.Globalization.CultureInfo.InvariantCulture, sql, customerID, SimplyDLOUtilities.EscapeStringForMySQL(adjOrgSource));
                ds = GenericDLO.Instance.RunSelectQuery(sql, ConnectionManager.Instance.GlobalOperation);

                foreach (DataTable t in ds.Tables)
                {
                    foreach (DataRow dr in t.Rows)
                    {
                        if (dr[0] != System.DBNull.Value)
                        {
                            // As with the owing total, a missing or null amount leaves adjAmt at
                            // 0, so the balance is returned unreduced.
                            adjAmt = (double)dr[0];
                            break;
                        }
                    }
                }
            }

            return tranTotal - adjAmt;
        }

        #endregion
    }
}
