using System.Data;
using System.Globalization;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess.EntityFilters
{
    ///<summary>
    /// Filters records in the JSSSOLine table by a given journal number
    ///</summary>
    public class SalesOrderQuoteLineFilter : SimplyEntityFilter
    {

        private int m_id;

        /// <summary>
        /// Initializes a new instance of the <see cref="SalesOrderQuoteLineFilter"/> class.
        /// </summary>
        /// <param name="orderId">The order id.</param>
        public SalesOrderQuoteLineFilter(int orderId)
        {
            m_id = orderId;
        }

        /// <summary>
        /// Gets the SQL where clause.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <returns></returns>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            string sql;
            // The template takes one placeholder, the order ID.
            sql = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_SOLINE_BYID");
            sql = string.Format(CultureInfo.InvariantCulture, sql, m_id);
            return sql;
        }


        }

    ///<summary>
    /// Filters records in the JSSPOLine table by a given journal number
    /// </summary>
    public class PurchaseOrderQuoteLineFilter : SimplyEntityFilter
    {
        private int m_id;

        /// <summary>
        /// Initializes a new instance of the <see cref="PurchaseOrderQuoteLineFilter"/> class.
        /// </summary>
        /// <param name="orderId">The order id.</param>
        public PurchaseOrderQuoteLineFilter(int orderId)
        {
            m_id = orderId;
        }

        /// <summary>
        /// Gets the SQL where clause.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <returns></returns>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            string sql;
            // The template takes one placeholder, the order ID.
            sql = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_POLINE_BYID");
            sql = string.Format(CultureInfo.InvariantCulture, sql, m_id);
            return sql;

        }
    }

    ///<summary>
    ///Filters records in the JSSSOLTax table by a given sales order ID and line num
    ///</summary>
    public class SalesOrderQuoteTaxLineFilter : SimplyEntityFilter
    {
        private int m_id;
        private short m_lineNum;

        /// <summary>
        /// Initializes a new instance of the <see cref="SalesOrderQuoteTaxLineFilter"/> class.
        /// </summary>
        /// <param name="orderId">The order id.</param>
        /// <param name="lineNum">The line num.</param>
        public SalesOrderQuoteTaxLineFilter(int orderId,short lineNum)
        {
            m_id = orderId;
            m_lineNum = lineNum;
        }

        /// <summary>
        /// Gets the SQL where clause.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <returns></returns>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            string sql;
            sql = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_SOLINETAX_BYID");
            // Placeholder 0 is the order ID and placeholder 1 the line number.
            sql = string.Format(CultureInfo.InvariantCulture, sql, m_id, m_lineNum);
            return sql;

        }

    }

    ///<summary>
    ///Filters records in the JSSPOLTax table by a given purchase order ID and line num
    ///</summary>
    public class PurchaseOrderQuoteTaxLineFilter : SimplyEntityFilter
    {
        private int m_id;
        private short m_lineNum;

        /// <summary>
        /// Initializes a new instance of the <see cref="PurchaseOrderQuoteTaxLineFilter"/> class.
        /// </summary>
        /// <param name="orderId">The order id.</param>
        /// <param name="lineNum">The line num.</param>
        public PurchaseOrderQuoteTaxLineFilter(int orderId,short lineNum)
        {
            m_id = orderId;
            m_lineNum = lineNum;
        }

        /// <summary>
        /// Gets the SQL where clause.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <returns></returns>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            string sql;
            sql = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_POLINETAX_BYID");
            // Placeholder 0 is the order ID and placeholder 1 the line number.
            sql = string.Format(CultureInfo.InvariantCulture, sql, m_id, m_lineNum);
            return sql;

        }

    }

    ///<summary>
    ///Filters records in the JSSSOTaxTotals table by a given sales order ID 
    ///</summary>
    public class SalesOrderQuoteTaxTotalFilter : SimplyEntityFilter
    {
        private int m_id;


        /// <summary>
        /// Initializes a new instance of the <see cref="SalesOrderQuoteTaxTotalFilter"/> class.
        /// </summary>
        /// <param name="orderId">The order id.</param>
        public SalesOrderQuoteTaxTotalFilter(int orderId)
        {
            m_id = orderId;

        }

        /// <summary>
        /// Gets the SQL where clause.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <returns></returns>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            string sql;
            sql = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_SOTOTALTAX_BYID");
            // Only the order ID is passed; the template applies to all tax totals of that order.
            sql = string.Format(CultureInfo.InvariantCulture, sql, m_id);
            return sql;

        }

    }

    ///<summary>
    ///Filters records in the JSSPOTaxTotals table by a given purchase order ID 
    ///</summary>
    public class PurchaseOrderQuoteTaxTotalFilter : SimplyEntityFilter
    {
        private int m_id;

        /// <summary>
        /// Initializes a new instance of the <see cref="PurchaseOrderQuoteTaxTotalFilter"/> class.
        /// </summary>
        /// <param name="orderId">The order id.</param>
        public PurchaseOrderQuoteTaxTotalFilter(int orderId)
        {
            m_id = orderId;
        }

        /// <summary>
        /// Gets the SQL where clause.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <returns></returns>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            string sql;
            sql = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_POTOTALTAX_BYID");
            // Only the order ID is passed; the template applies to all tax totals of that order.
            sql = string.Format(CultureInfo.InvariantCulture, sql, m_id);
            return sql;

        }


    }
}
