/*
 * Holds one inventory item's data for the customer and product analysis reports. This covers ids,
 * name, part code, unit names in the current language, amounts and counts, unit relationships,
 * stock flags, five user-defined fields and whether the item appears in a transaction. Clone
 * builds a new record and CopyTo copies every field into it one by one.
 */
using System;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports
{
    public class CustProdAnalRptInventRecord : IInventUnitData, ICloneable
    {
        /// <summary>
        /// Both ids start at -1 rather than 0 until a value is assigned.
        /// </summary>
        private int m_inventId = -1;
        private int m_inventLocId = -1;
        private string m_name = "";
        private string m_sellUnitInCurrentLang = "";
        private string m_buyUnitInCurrentLang = "";
        private string m_stockUnitInCurrentLang = "";
        private string m_partCode = "";

        /// <summary>
        /// The start and finish amounts are doubles, while the sales amount, quantity and COGS are
        /// ints. Assigning ProdAnalysisRptRecord's double Qty or COGS to these needs an explicit
        /// conversion.
        /// </summary>
        private double m_startAmt = 0;
        private double m_finishAmt = 0;
        private int m_numTrans = 0;
        private int m_salesAmt = 0;
        private int m_qty = 0;
        private int m_COGS = 0;
        private bool m_service = false;
        private double m_sellRel = 0;
        private double m_buyRel = 0;
        private bool m_sellAsStk = false;
        private bool m_sellToStk = false;
        private bool m_buyAsStk = false;
        private bool m_buyToStk = false;

        /// <summary>
        /// The UDFs start as empty strings, not null, so they can be read without a null check.
        /// </summary>
        private string m_UDF1 = "";
        private string m_UDF2 = "";
        private string m_UDF3 = "";
        private string m_UDF4 = "";
        private string m_UDF5 = "";

        /// <summary>
        /// Starts as false until the item is marked as used in a transaction.
        /// </summary>
        private bool m_inTransaction;

        public int InventId
        {
            get { return m_inventId; }
            set { m_inventId = value; }
        }

        public int InventLocId
        {
            get { return m_inventLocId; }
            set { m_inventLocId = value; }
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public string SellUnitInCurrentLang
        {
            get { return m_sellUnitInCurrentLang; }
            set { m_sellUnitInCurrentLang = value; }
        }

        public string BuyUnitInCurrentLang
        {
            get { return m_buyUnitInCurrentLang; }
            set { m_buyUnitInCurrentLang = value; }
        }

        public string StockUnitInCurrentLang
        {
            get { return m_stockUnitInCurrentLang; }
            set { m_stockUnitInCurrentLang = value; }
        }

        public string PartCode
        {
            get { return m_partCode; }
            set { m_partCode = value; }
        }

        public double StartAmt
        {
            get { return m_startAmt; }
            set { m_startAmt = value; }
        }
        public double FinishAmt
        {
            get { return m_finishAmt; }
            set { m_finishAmt = value; }
        }
        public int NumTrans
        {
            get { return m_numTrans; }
            set { m_numTrans = value; }
        }
        public int SalesAmt
        {
            get { return m_salesAmt; }
            set { m_salesAmt = value; }
        }
        public int Qty
        {
            get { return m_qty; }
            set { m_qty = value; }
        }
        public int COGS
        {
            get { return m_COGS; }
            set { m_COGS = value; }
        }
        public bool Service
        {
            get { return m_service; }
            set { m_service = value; }
        }
        public double SellRel
        {
            get { return m_sellRel; }
            set { m_sellRel = value; }
        }
        public double BuyRel
        {
            get { return m_buyRel; }
            set { m_buyRel = value; }
        }
        public bool SellToStk
        {
            get { return m_sellToStk; }
            set { m_sellToStk = value; }
        }
        public bool SellAsStk
        {
            get { return m_sellAsStk; }
            set { m_sellAsStk = value; }
        }
        public bool BuyAsStk
        {
            get { return m_buyAsStk; }
            set { m_buyAsStk = value; }
        }
        public bool BuyToStk
        {
            get { return m_buyToStk; }
            set { m_buyToStk = value; }
        }

        public string UDF1
        {
            get { return m_UDF1; }
            set { m_UDF1 = value; }
        }

        public string UDF2
        {
            get { return m_UDF2; }
            set { m_UDF2 = value; }
        }

        public string UDF3
        {
            get { return m_UDF3; }
            set { m_UDF3 = value; }
        }

        public string UDF4
        {
            get { return m_UDF4; }
            set { m_UDF4 = value; }
        }

        public string UDF5
        {
            get { return m_UDF5; }
            set { m_UDF5 = value; }
        }

        #region ICloneable Members

        /// <summary>
        /// Always creates a plain CustProdAnalRptInventRecord and fills it through CopyTo. Strings
        /// cannot change, so sharing them between the copies keeps each copy independent.
        /// </summary>
        public object Clone()
        {
            CustProdAnalRptInventRecord obj = new CustProdAnalRptInventRecord();
            CopyTo(obj);
            return obj;
        }
        protected virtual void CopyTo(object obj)
        {
            // A direct cast, so an argument of another type throws InvalidCastException.
            CustProdAnalRptInventRecord rec = (CustProdAnalRptInventRecord)obj;

            rec.m_inventId = m_inventId;
            rec.m_inventLocId = m_inventLocId;
            rec.m_name = m_name;
            rec.m_sellUnitInCurrentLang = m_sellUnitInCurrentLang;
            rec.m_buyUnitInCurrentLang = m_buyUnitInCurrentLang;
            rec.m_stockUnitInCurrentLang = m_stockUnitInCurrentLang;
            rec.m_partCode = m_partCode;
            rec.m_startAmt = m_startAmt;
            rec.m_finishAmt = m_finishAmt;
            rec.m_numTrans = m_numTrans;
            rec.m_salesAmt = m_salesAmt;
            rec.m_qty = m_qty;
            rec.m_COGS = m_COGS;
            rec.m_service = m_service;
            rec.m_sellRel = m_sellRel;
            rec.m_buyRel = m_buyRel;
            rec.m_sellAsStk = m_sellAsStk;
            rec.m_sellToStk = m_sellToStk;
            // BuyAsStk and BuyToStk are copied through their properties rather than the fields,
            // with the same effect, since those properties only read and write the fields.
            rec.BuyAsStk = BuyAsStk;
            rec.BuyToStk = BuyToStk;

            rec.m_UDF1 = m_UDF1;
            rec.m_UDF2 = m_UDF2;
            rec.m_UDF3 = m_UDF3;
            rec.m_UDF4 = m_UDF4;
            rec.m_UDF5 = m_UDF5;

            // InTransaction is copied as well, so a clone keeps the original's transaction state.
            rec.m_inTransaction = m_inTransaction;
        }

        #endregion

        public bool InTransaction
        {
            get { return m_inTransaction; }
            set { m_inTransaction = value; }
        }
    }
}
