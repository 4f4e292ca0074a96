/*
 * Holds one non-recurring transaction row for the cash flow projection report: date, type, source,
 * amount, discount terms, pre-tax amount, vendor or customer ID, currency and exchange rate, cash
 * flags and transaction IDs. All values live in a CashFlowProjRptNonRecurDataDHO held as
 * TransientDHO. Unlike the other entities here, MyTransientDHO also has a setter, so a caller can
 * swap the whole holder at once. Rows are usually produced by CashFlowProjRptNonRecurDataList.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataAccess.Reports;
using Sage.Simply.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.Domain.Entities.Reports
{
    /// <summary>
    /// Marked Serializable so instances can be serialized along with their data.
    /// </summary>
    [Serializable]
    public class CashFlowProjRptNonRecurData : TransientEntity
    {
        #region Constructor
        /// <summary>
        /// Starts with a fresh, empty holder so properties can be set before any load.
        /// </summary>
        public CashFlowProjRptNonRecurData() : base()
        {
            CashFlowProjRptNonRecurDataDHO dho = new CashFlowProjRptNonRecurDataDHO();
            TransientDHO = dho;
        }


        /// <summary>
        /// Wraps a holder returned by the DLO; the base constructor receives it and no further
        /// setup is done here.
        /// </summary>
        public CashFlowProjRptNonRecurData(CashFlowProjRptNonRecurDataDHO dho) : base(dho)
        {
        }
        #endregion

        #region Method
        /// <summary>
        /// Nullable, so a row may have no date; code that reads it must handle null before doing
        /// date arithmetic.
        /// </summary>
        public DateTime? Date
        {
            get { return MyTransientDHO.Date; }
            set { MyTransientDHO.Date = value; }
        }
        public Int32 TransType
        {
            get { return MyTransientDHO.TransType; }
            set { MyTransientDHO.TransType = value; }
        }
        public String Source
        {
            get { return MyTransientDHO.Source; }
            set { MyTransientDHO.Source = value; }
        }        
        public Double Amount
        {
            get { return MyTransientDHO.Amount; }
            set { MyTransientDHO.Amount = value; }
        }
        public Double DiscPer
        {
            get { return MyTransientDHO.DiscPer; }
            set { MyTransientDHO.DiscPer = value; }
        }
        public Int32 DiscDay
        {
            get { return MyTransientDHO.DiscDay; }
            set { MyTransientDHO.DiscDay = value; }
        }
        public Int32 NetDay
        {
            get { return MyTransientDHO.NetDay; }
            set { MyTransientDHO.NetDay = value; }
        }
        public Double PreTaxAmt
        {
            get { return MyTransientDHO.PreTaxAmt; }
            set { MyTransientDHO.PreTaxAmt = value; }
        }
        public Int32 VenCusId
        {
            get { return MyTransientDHO.VenCusId; }
            set { MyTransientDHO.VenCusId = value; }
        }
        public Boolean IsForCurr
        {
            get { return MyTransientDHO.IsForCurr; }
            set { MyTransientDHO.IsForCurr = value; }
        }
       /// <summary>
       /// CurrId and ExchRate are stored side by side with IsForCurr; this class applies no
       /// conversion, so Amount is returned exactly as held.
       /// </summary>
       public Int32 CurrId
        {
            get { return MyTransientDHO.CurrId; }
           set { MyTransientDHO.CurrId = value; }
        }
        public Double ExchRate
        {
            get { return MyTransientDHO.ExchRate; }
            set { MyTransientDHO.ExchRate = value; }
        }
        public Boolean IsCash
        {
            get { return MyTransientDHO.IsCash; }
            set { MyTransientDHO.IsCash = value; }
        }
        public Int32 JECashId
        {
            get { return MyTransientDHO.JECashId; }
            set { MyTransientDHO.JECashId = value; }
        }
        public Boolean DiscBeforeTax
        {
            get { return MyTransientDHO.DiscBeforeTax; }
            set { MyTransientDHO.DiscBeforeTax = value; }
        }
        public Int32 TrId    
        {
            get { return MyTransientDHO.TrId; }
            set { MyTransientDHO.TrId = value; }
        }
        public Int32 TrDtId
        {
            get { return MyTransientDHO.TrDtId; }
            set { MyTransientDHO.TrDtId = value; }    
        }

        /// <summary>
        /// Gets or sets the DHO.
        /// </summary>
        public new CashFlowProjRptNonRecurDataDHO MyTransientDHO
        {
            // Reads through an `as` cast, so a holder of another type gives null.
            get { return TransientDHO as CashFlowProjRptNonRecurDataDHO; }
            // Replacing the holder changes what every property above returns, because none of them
            // caches a value.
            set { TransientDHO = value; }
        }
        #endregion     
    }
}
