using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data holder class for an active Order or Quote.
    /// This object is not sufficient to save the Order/Quote back into the database.Use the DataTX for that
    /// </summary>
    public class ActiveOrderQuoteDHO : TransientDHO
    {
        #region Fields

        private int m_orderId;
        private int m_ledgerId;
        private String m_orderNum = string.Empty;
        private bool m_isQuote;

        private DateTime? m_orderDate;
        private DateTime? m_shipDate;

        private double m_total;

        // When was this item last modified/added
        private DateTime? m_dtASDate;
        private DateTime? m_tmASTime;
        private string m_sASUserId = String.Empty;
        private string m_sASOrgId = String.Empty;
        #endregion

        #region Properties

        public int OrderId
        {
            get { return m_orderId; }
            set { m_orderId = value; }
        }
        public int LedgerId
        {
            get { return m_ledgerId; }
            set { m_ledgerId = value; }
        }
        public String OrderNum
        {
            get { return m_orderNum; }
            set { m_orderNum = value; }
        }
        public bool IsQuote
        {
            get { return m_isQuote; }
            set { m_isQuote = value; }
        }
        public DateTime? OrderDate
        {
            get { return m_orderDate; }
            set { m_orderDate = value; }
        }
        public DateTime? ShipDate
        {
            get { return m_shipDate; }
            set { m_shipDate = value; }
        }
        public Double Total
        {
            get { return m_total; }
            set { m_total = value; }
        }
        public DateTime? ASDate
        {
            get { return m_dtASDate; }
            set { m_dtASDate = value; }
        }
        public DateTime? ASTime
        {
            get { return m_tmASTime; }
            set { m_tmASTime = value; }
        }
        public string ASUserId
        {
            get { return m_sASUserId; }
            set { m_sASUserId = value; }
        }
        public string ASOrgId
        {
            get { return m_sASOrgId; }
            set { m_sASOrgId = value; }
        }
        #endregion

        #region Interface functions
        /// <summary>
        /// overwrite the base Equals function
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null)
            {
                return false;
            }

            // is the reference same
            if (Object.ReferenceEquals(this, o))
            {
                return true;
            }

            // is the incoming object not of the same type
            if (GetType() != o.GetType())
            {
                return false;
            }

            //compare the relative fileds
            ActiveOrderQuoteDHO theOther = (ActiveOrderQuoteDHO)o;

            // Equality covers identity, dates, total and audit fields; Total is a double compared
            // exactly.
            if ((m_orderId != theOther.m_orderId) || (m_ledgerId != theOther.m_ledgerId) || (m_orderNum != theOther.m_orderNum) || (m_isQuote != theOther.m_isQuote) ||
                (m_orderDate != theOther.m_orderDate) || (m_shipDate != theOther.m_shipDate) || (m_total != theOther.m_total) ||
                (m_dtASDate != theOther.m_dtASDate) || (m_tmASTime != theOther.m_tmASTime) ||
                (m_sASUserId != theOther.m_sASUserId) || (m_sASOrgId != theOther.m_sASOrgId))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// overwrite the GetHashCode
        /// </summary>
        public override int GetHashCode()
        {
            // The base hash ignores the fields compared in Equals, so these objects are not
            // reliable as keys in hash-based collections.
            return base.GetHashCode();
        }
        #endregion
    }

    /// <summary>
    /// Summary description for ActiveOrderQuoteDLO.
    /// </summary>
    public class ActiveOrderQuoteDLO : TransientDLO
    {
        #region Constructors and Destructors
        public ActiveOrderQuoteDLO()
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Load all active purchase order and quotes
        /// </summary>
        /// <param name="operation">DB open type, readLocked maybe</param>
        /// <returns>list of purchase order and quote records</returns>
        public List<TransientDHO> LoadPurchaseOrderQuotes(DbOperationContext operation)
        {
            //get sql string
            string sqlQuery = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_POLISTREC_EXT");

            // This loader takes no parameters; the resource query alone decides which purchase
            // orders and quotes count as active.
            return LoadRange(sqlQuery, operation);
        }

        /// <summary>
        /// Load all active sales order and quotes
        /// </summary>
        /// <param name="operation">DB open type, readLocked maybe</param>
        /// <returns>list of sales order and quote records</returns>
        public List<TransientDHO> LoadSalesOrderQuotes(DbOperationContext operation)
        {
            //get sql string
            string sqlQuery = DALResourceManager.GetSQLString("NET_sbl_sql", "SBL_SQLSELECT_SOLISTREC_EXT");

            return LoadRange(sqlQuery, operation);
        }
        #endregion

        #region Overriden Methods

        /// <summary>
        /// overwrite the FillDHOFromReader to fetch all the fields of the order or quote from reader
        /// </summary>
        /// <param name="record">DB reader record</param>
        /// <param name="baseDHO"></param>
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // Column order must match the SELECT statement: id, ledger, number, quote flag, order
            // date, ship date, total, then the four audit columns.
            int i = 0;

            ActiveOrderQuoteDHO theDHO = (ActiveOrderQuoteDHO)baseDHO;

            theDHO.OrderId = EntityDLO.GetInt32(record, i++, 0);
            theDHO.LedgerId = EntityDLO.GetInt32(record, i++, 0);
            theDHO.OrderNum = EntityDLO.GetString(record, i++, String.Empty);
            // IsQuote comes from a byte column; a null value reads as false, so the record is
            // treated as an order.
            theDHO.IsQuote = EntityDLO.GetBooleanByte(record, i++, false);
            theDHO.OrderDate = EntityDLO.GetNullableDateTime(record, i++);
            theDHO.ShipDate = EntityDLO.GetNullableDateTime(record, i++);
            theDHO.Total= EntityDLO.GetDouble(record, i++, 0);
            theDHO.ASDate = EntityDLO.GetNullableDateTime(record, i++);
            theDHO.ASTime = EntityDLO.GetNullableDateTime(record, i++);
            theDHO.ASUserId = EntityDLO.GetString(record, i++, string.Empty);
            theDHO.ASOrgId = EntityDLO.GetString(record, i++, string.Empty);            
        }

        /// <summary>
        /// Create a new instance of the relative DHO
        /// </summary>
        protected override TransientDHO CreateDHO()
        {
            return new ActiveOrderQuoteDHO();
        }
        #endregion
    }
}
