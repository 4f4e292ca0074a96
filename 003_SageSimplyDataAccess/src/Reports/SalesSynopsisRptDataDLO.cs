/*
 * Builds and runs the SQL for each part of the sales synopsis report: inventory items,
 * non-inventory items, freight, discounts, taxes, and receipts or deposits. Each Load method turns
 * the optional dates into SQL text and computes a bias margin from homeDecs. It then fills a
 * resource SQL template with String.Format and runs it through the base LoadRange. Every part is
 * read into the same seven-column SalesSynopsisRptDataDHO shape. The methods share no state and
 * can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using MySql.Data.MySqlClient;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess.Reports
{
    public class SalesSynopsisRptDataDLO : TransientDLO
    {
        public SalesSynopsisRptDataDLO(): base()
        { }

        #region Load methods

        public List<TransientDHO> LoadItems(
                DbOperationContext operation,
                int homeDecs,
                DateTime? startDate,
                DateTime? endDate,
                bool english
            )
        {
            // first, convert the parameters to something useful
            string sqlStartDate = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string sqlEndDate = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);
            // The margin is 10 to the power -(homeDecs + 2), so homeDecs = 2 gives 0.0001.
            string sBiasMargin = SalesSynopsisRptDataDLO.GetBiasMargin(homeDecs);

            string sqlSUM = string.Empty;

            // get the inventory items
            if (english) { sqlSUM = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYITEM"); }
            else { sqlSUM = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYITEM_FR"); }

            // Placeholders {0} and {1} both get the margin, {2} gets homeDecs, and {3} and {4} get
            // the start and end dates. A template that uses index 5 or higher makes String.Format
            // throw FormatException.
            sqlSUM = String.Format(sqlSUM, sBiasMargin, sBiasMargin, homeDecs, sqlStartDate, sqlEndDate);

            List<TransientDHO> result = base.LoadRange(
                sqlSUM,
                operation
                );

            return result;
        }

        public List<TransientDHO> LoadNonInventItems(
                DbOperationContext operation,
                int homeDecs,
                DateTime? startDate,
                DateTime? endDate
            )
        {
            // first, convert the parameters to something useful
            string sqlStartDate = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string sqlEndDate = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);
            string sBiasMargin = SalesSynopsisRptDataDLO.GetBiasMargin(homeDecs);

            string sqlSUM = string.Empty;

            // get the non-inventory items
            sqlSUM = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYITEM_NONINVENT");

            // The non-inventory template comes from the NET_sbl_sql resource set instead of
            // sbl_sql. It takes the same five arguments in the same order.
            sqlSUM = String.Format(sqlSUM, sBiasMargin, sBiasMargin, homeDecs, sqlStartDate, sqlEndDate);

            List<TransientDHO> result = base.LoadRange(
                sqlSUM,
                operation
                );

            return result;
        }

        public List<TransientDHO> LoadFreight(
                DbOperationContext operation,
                int homeDecs,
                DateTime? startDate,
                DateTime? endDate
            )
        {
            // first, convert the parameters to something useful
            string sqlStartDate = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string sqlEndDate = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);
            string sBiasMargin = SalesSynopsisRptDataDLO.GetBiasMargin(homeDecs);

            string sqlSUM = string.Empty;

            // get the freight
            sqlSUM = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYITEM_FREIGHT");

            // Freight uses the same five-argument layout as the inventory and non-inventory parts.
            sqlSUM = String.Format(sqlSUM, sBiasMargin, sBiasMargin, homeDecs, sqlStartDate, sqlEndDate);

            List<TransientDHO> result = base.LoadRange(
                sqlSUM,
                operation
                );

            return result;
        }

        public List<TransientDHO> LoadDiscounts(
                DbOperationContext operation,
                int homeDecs,
                DateTime? startDate,
                DateTime? endDate
            )
        {
            // Discounts are built in two layers. Two inner statements are formatted with only the
            // dates as {0} and {1}, and then each is passed whole into an outer UNION template.
            string sql1, sqlMultipleDiscounts, sqlSingleDiscount;

            // first, convert the parameters to something useful
            string sqlStartDate = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string sqlEndDate = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);
            string sBiasMargin = SalesSynopsisRptDataDLO.GetBiasMargin(homeDecs);

            string sqlSUM3 = string.Empty;

            sql1 = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYITEM_DISCOUNT");
            sqlMultipleDiscounts = String.Format(sql1, sqlStartDate, sqlEndDate);

            sql1 = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYITEM_DISCOUNT_1TIME");
            sqlSingleDiscount = String.Format(sql1, sqlStartDate, sqlEndDate);

            // combine the two discount statements using UNION
            sqlSUM3 = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYITEM_DISCOUNT_UNION");

            // The outer template gets the margin twice and homeDecs as {0} to {2}, and the two
            // complete inner statements as {3} and {4}. These statements are passed as arguments
            // rather than format text, so any braces inside them are not parsed a second time.
            sqlSUM3 = String.Format(sqlSUM3, sBiasMargin, sBiasMargin, homeDecs, sqlMultipleDiscounts, sqlSingleDiscount);

            List<TransientDHO> result = base.LoadRange(
                sqlSUM3,
                operation
                );

            return result;
        }

        public List<TransientDHO> LoadTaxes(
                DbOperationContext operation,
                int homeDecs,
                DateTime? startDate,
                DateTime? endDate,
                bool english
            )
        {
            // Taxes follow the same two-layer pattern as discounts. The english flag selects the
            // English or _FR variant at all three levels, so the inner and outer templates come
            // from the same language.
            string sql1, sqlTax1, sqlTax2;

            // first, convert the parameters to something useful
            string sqlStartDate = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string sqlEndDate = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);
            string sBiasMargin = SalesSynopsisRptDataDLO.GetBiasMargin(homeDecs);

            string sqlSUM3 = string.Empty;

            if (english)
            { sql1 = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYITEM_TAX1"); }
            else
            { sql1 = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYITEM_TAX1_FR"); }

            // Each inner tax statement receives only the start and end dates, as {0} and {1}.
            sqlTax1 = String.Format(sql1, sqlStartDate, sqlEndDate);

            if (english)
            { sql1 = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYITEM_TAX2"); }
            else
            { sql1 = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYITEM_TAX2_FR"); }

            sqlTax2 = String.Format(sql1, sqlStartDate, sqlEndDate);

            if (english)
            { sql1 = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYITEM_TAXUNION"); }
            else
            { sql1 = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYITEM_TAXUNION_FR"); }

            // Here {3} and {4} are the two finished inner tax statements, not dates.
            sqlSUM3 = String.Format(sql1, sBiasMargin, sBiasMargin, homeDecs, sqlTax1, sqlTax2);

            List<TransientDHO> result = base.LoadRange(
                sqlSUM3,
                operation
                );

            return result;
        }

        public List<TransientDHO> LoadReceivables(
                DbOperationContext operation,
                int homeDecs,
                DateTime? startDate,
                DateTime? endDate,
                bool forReceipts
            )
        {
            // first, convert the parameters to something useful
            string sqlStartDate = SimplyDLOUtilities.ConvertDateToSQLStr(startDate);
            string sqlEndDate = SimplyDLOUtilities.ConvertDateToSQLStr(endDate);
            string sBiasMargin = SalesSynopsisRptDataDLO.GetBiasMargin(homeDecs);

            string sqlSUM = string.Empty;

            // get the receipts or the deposits
            if (forReceipts)
            {
                // forReceipts chooses between two NET_sbl_sql templates. Whichever is chosen is
                // then formatted with the same five arguments.
                sqlSUM = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYITEM_RECEIPTS");
            }
            else
            {
                sqlSUM = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_INVFORSALESSYNRPT_SUMBYITEM_DEPOSITS");
            }

            sqlSUM = String.Format(sqlSUM, sBiasMargin, sBiasMargin, homeDecs, sqlStartDate, sqlEndDate);

            List<TransientDHO> result = base.LoadRange(
                sqlSUM,
                operation
                );

            return result;
        }

        #endregion

        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Seven columns are read by position: 0 lInventId, 1 sItemNo, 2 sDesc, 3 lNumTran, 4
            // dQty, 5 sUnit, 6 dAmt. Every template used by the Load methods must return them in
            // this order.
            int i = 0;
            // The cast throws InvalidCastException for any other DHO type; CreateDHO below returns
            // the matching type.
            SalesSynopsisRptDataDHO DHO = (SalesSynopsisRptDataDHO)baseDHO;

            DHO.lInventId = EntityDLO.GetInt32(record, i++, 0);
            DHO.sItemNo = EntityDLO.GetString(record, i++, string.Empty);
            DHO.sDesc = EntityDLO.GetString(record, i++, string.Empty);
            DHO.lNumTran = EntityDLO.GetInt32(record, i++, 0);
            DHO.dQty = EntityDLO.GetDouble(record, i++, 0);
            DHO.sUnit = EntityDLO.GetString(record, i++, string.Empty);
            DHO.dAmt = EntityDLO.GetDouble(record, i++, 0.0);
        }

        protected override TransientDHO CreateDHO()
        {
            // Returns a blank DHO whose strings are null and whose numbers are zero.
            return new SalesSynopsisRptDataDHO();
        }

        /// <summary>
        /// Returns 10^-(NumDecs + 2) as text, so NumDecs = 0 gives 0.01 and NumDecs = 2 gives
        /// 0.0001. The invariant number format keeps the decimal separator a period under every
        /// culture, which matters because the text is inserted directly into SQL.
        /// </summary>
        public static string GetBiasMargin(int NumDecs)
        {
            //Round Issue: BiasMargin: if the number of decimals is 0, then BiasMargin will be 0.01
            return (Math.Pow(10, -(NumDecs + 2))).ToString(System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
        }
    }
}
