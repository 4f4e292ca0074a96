using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

using Sage.Simply.DataAccess;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.Common;



namespace Sage.Simply.DataAccess.Custom
{
    /// <summary>
    /// Abstract class for PurchaseOrder/SalesOrder/Quote
    /// </summary>
    public abstract class OrderQuoteDataService
    {
        /// <summary>Sales order/quote find query resource key </summary>
        protected abstract string FindOrderQuoteQuery { get; }
        /// <summary>sales order/quote clear order/quote query resource key </summary>
        protected abstract string ClearOrderQuoteQuerry { get; }
        /// <summary>Sales order clear prepaid flag query resource key</summary>
        protected abstract string ClearPrepayOrderQuerry { get; }
        /// <summary>Query to get if order/quote was invoiced query resource key</summary>
        protected abstract string IsOrderInvoicedQuery { get; }


        /// <summary>
        /// Delete order lines by order id
        /// </summary>
        /// <param name="id"></param>
        public abstract void DeleteOrderLinesByID(int id);


        /// <summary>
        /// Find order/quote number
        /// </summary>
        /// <param name="orderNumber">Order number</param>
        /// <param name="id">Record ID of the order/quote</param>
        /// <returns>true if order/quote found.</returns>
        public bool FindOrderNumber(string orderNumber, ref int id)
        {
            // The out value is reset first, so a caller that gets false always sees id 0, never a
            // value left from an earlier call.
            id = 0;

            // Get sql query string
            String commandStr = DALResourceManager.GetSQLString("sbl_sql", this.FindOrderQuoteQuery); 

            // The number is escaped before being spliced into the SQL text, because the query is
            // built with string.Format rather than bound parameters.
            string order = SimplyDLOUtilities.EscapeStringForMySQL(orderNumber);

            // Fill parameter into the string
            commandStr = string.Format(CultureInfo.InvariantCulture, commandStr, order);

            // The select may match more rows than the exact number, so each row is checked again
            // below.
            DataSet dSet = Sage.Simply.DataAccess.GenericDLO.Instance
                                .RunSelectQuery(commandStr, ConnectionManager.Instance.GlobalOperation);

            // An empty result, meaning no table or no rows in the first table, goes straight to
            // returning false.
            if (dSet.Tables.Count > 0 && dSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataTable table in dSet.Tables)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        // Only an exact, case-sensitive, ordinal match on column 1 counts; rows
                        // the query returned that differ in case or in characters the database
                        // compares loosely are skipped.
                        if (String.Compare(orderNumber, (string)row[1]) == 0)
                        {
                            // Column 0 is taken as the record ID and column 1 as the order number,
                            // so the resource query must keep that column order.
                            id = (int)row[0];

                            // The first exact match wins; if duplicates exist, later rows are
                            // ignored (see CountOrderRecord to detect them).
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Count the number of records with this order number.
        /// </summary>
        /// <param name="orderNumber"></param>
        /// <returns></returns>
        public int CountOrderRecord(string orderNumber)
        {
            // Stays 0 when the query returns nothing.
            int count = 0;

            // Get sql query string
            String commandStr = DALResourceManager.GetSQLString("sbl_sql", this.FindOrderQuoteQuery);

            // Escaped for the same reason as in FindOrderNumber; this method runs the same query.
            string order = SimplyDLOUtilities.EscapeStringForMySQL(orderNumber);

            // Fill parameter into the string
            commandStr = string.Format(CultureInfo.InvariantCulture, commandStr, order);

            DataSet dSet = Sage.Simply.DataAccess.GenericDLO.Instance
                                .RunSelectQuery(commandStr, ConnectionManager.Instance.GlobalOperation);

            if (dSet.Tables.Count > 0 && dSet.Tables[0].Rows.Count > 0)
            {
                foreach (DataTable table in dSet.Tables)
                {
                    foreach (DataRow row in table.Rows)
                    {
                        // Same exact comparison as FindOrderNumber, so the count can be lower than
                        // the number of rows returned, for example 3 rows where 2 match exactly
                        // gives 2.
                        if (String.Compare(orderNumber, (string)row[1]) == 0)
                            count++;
                    }
                }
            }

            // A result above 1 means the order number is duplicated.
            return count;
        }

        /// <summary>
        /// Mark the order/quote as removed
        /// </summary>
        /// <param name="orderNumber">order number</param>
        public void MarkOrderQuoteRemoved(string orderNumber)
        {
            // Get sql query string
            String commandStr = DALResourceManager.GetSQLString("sbl_sql", this.ClearOrderQuoteQuerry);

            // The order number is escaped because it is formatted straight into the SQL text.
            string ordNum = SimplyDLOUtilities.EscapeStringForMySQL(orderNumber);

            // Fill parameter into the string
            commandStr = string.Format(CultureInfo.InvariantCulture, commandStr,  ordNum);

            GenericDLO.Instance.RunNonQuery(commandStr, ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Mark the order prepaid flag as 0
        /// </summary>
        /// <param name="orderID">order ID</param>
        public void MarkPrepayOrderFilled(int orderID)
        {
            // Get sql query string
            String commandStr = DALResourceManager.GetSQLString("sbl_sql", this.ClearPrepayOrderQuerry);

            // Fill parameter into the string
            commandStr = string.Format(CultureInfo.InvariantCulture, commandStr, orderID);

            GenericDLO.Instance.RunNonQuery(commandStr, ConnectionManager.Instance.GlobalOperation);
        }

        /// <summary>
        /// Tell if order is invoiced
        /// </summary>
        /// <param name="orderId">order id</param>
        /// <returns></returns>
        public bool IsOrderInvoiced(int orderId)
        {
            // Get sql query string
            String commandStr = DALResourceManager.GetSQLString("sbl_sql", this.IsOrderInvoicedQuery);

            // Fill parameter into the string
            commandStr = string.Format(CultureInfo.InvariantCulture, commandStr, orderId);

            // Only whether any row comes back matters; the row contents are never read.
            DataSet dSet = Sage.Simply.DataAccess.GenericDLO.Instance
                                .RunSelectQuery(commandStr, ConnectionManager.Instance.GlobalOperation);

            if (dSet.Tables.Count > 0 && dSet.Tables[0].Rows.Count > 0)
                return true;

            return false;
        }
    }

}
