#region Using directives

using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

#endregion

namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// Data holder object of CashFlowProjRptNonRecurData.
    /// </summary>
    /// <seealso cref="Sage.DALRONO.ACS.Framework.DataAccess.TransientDHO">TransientDHO</seealso>
    [Serializable]
    public class CashFlowProjRptNonRecurDataDHO : TransientDHO
    {

        #region class properties

        ///	<summary>
        ///	Transaction Date 
        ///	</summary>
        ///	<value>DateTime</value>
        public DateTime? Date
        { 
            // Null when the transaction has no date.
            get { return m_dtDate; }
            set { m_dtDate = value; }
        }

        ///	<summary>
        ///	Psuedo column representing transaction type - Cheque, PO, etc. 
        ///	</summary>
        ///	<value>int</value>
        public int TransType
        { 
            // A computed column in the query that tells which kind of transaction the row came
            // from.
            get { return m_nTransType; }
            set { m_nTransType = value; }
        }

        ///	<summary>
        ///	Transaction Source 
        ///	</summary>
        ///	<value>string</value>
        public string Source
        {
            // Not initialised, so it stays null until set. Equality with another unset instance
            // still holds, because string comparison treats two nulls as equal.
            get { return m_sSource; }
            set { m_sSource = value; }
        }

        ///	<summary>
        ///	Transaction Amount 
        ///	</summary>
        ///	<value>double</value>
        public double Amount
        { 
            get { return m_dAmount; }
            set { m_dAmount = value; }
        }

        ///	<summary>
        ///	Discount Percent on the transaction 
        ///	</summary>
        ///	<value>double</value>
        public double DiscPer
        { 
            // Kept as a double percentage, as stored in the row.
            get { return m_dDiscPer; }
            set { m_dDiscPer = value; }
        }

        ///	<summary>
        ///	Discount Day on the transaction 
        ///	</summary>
        ///	<value>int</value>
        public int DiscDay
        { 
            // Discount and net terms are day counts held as ints, with 0 when unset.
            get { return m_nDiscDay; }
            set { m_nDiscDay = value; }
        }

        ///	<summary>
        ///	Net Day on the transaction 
        ///	</summary>
        ///	<value>int</value>
        public int NetDay
        { 
            get { return m_nNetDay; }
            set { m_nNetDay = value; }
        }

        ///	<summary>
        ///	Pre Taxed Amount 
        ///	</summary>
        ///	<value>double</value>
        public double PreTaxAmt
        { 
            get { return m_dPreTaxAmt; }
            set { m_dPreTaxAmt = value; }
        }

        ///	<summary>
        ///	Customer/Vendor ID 
        ///	</summary>
        ///	<value>int</value>
        public int VenCusId
        { 
            get { return m_nVenCusId; }
            set { m_nVenCusId = value; }
        }

        ///	<summary>
        ///	Multi-Currency Enabled Flag 
        ///	</summary>
        ///	<value>bool</value>
        public bool IsForCurr
        { 
            // When false, the currency id and exchange rate are defaults, since they start at 0.
            get { return m_bIsForCurr; }
            set { m_bIsForCurr = value; }
        }

        ///	<summary>
        ///	Currency ID. 
        ///	</summary>
        ///	<value>int</value>
        public int CurrId
        { 
            get { return m_nCurrId; }
            set { m_nCurrId = value; }
        }

        ///	<summary>
        ///	Exhange Rate  
        ///	</summary>
        ///	<value>double</value>
        public double ExchRate
        { 
            // Starts at 0 rather than 1, so an unset rate must not be used for conversion as is.
            get { return m_dExchRate; }
            set { m_dExchRate = value; }
        }

        ///	<summary> 
        ///	Indicates if its Cash Payment
        ///	</summary>
        ///	<value>bool</value>
        public bool IsCash
        {
            get { return m_bIsCash; }
            set { m_bIsCash = value; }
        }

        ///	<summary>
        ///	Cash Account Number 
        ///	</summary>
        ///	<value>int</value>
        public int JECashId
        { 
            // Holds a cash account number, which only makes sense together with IsCash.
            get { return m_nJECashId; }
            set { m_nJECashId = value; }
        }

        ///	<summary>
        ///	Indicates flag Discount Before Tax
        ///	</summary>
        ///	<value>bool</value>
        public bool DiscBeforeTax
        { 
            get { return m_bDiscBeforeTax; }
            set { m_bDiscBeforeTax = value; }
        }

        ///	<summary>
        ///	Used for sales or purchase order 
        ///	</summary>
        ///	<value>int</value>
        public int TrId
        { 
            // TrId and TrDtId take part in equality even though they are read through their
            // fields, not their properties.
            get { return m_nTrId; }
            set { m_nTrId = value; }
        }

        ///	<summary>
        ///	Used for tracking the currencies 
        ///	</summary>
        ///	<value>int</value>
        public int TrDtId
        { 
            get { return m_nTrDtId; }
            set { m_nTrDtId = value; }
        }

        #endregion

        #region member variables

        ///	<summary>
        ///	Transaction Date 
        ///	</summary>
        private DateTime? m_dtDate = null;

        ///	<summary>
        ///	Psuedo column representing transaction type - Cheque, PO, etc. 
        ///	</summary>
        private int m_nTransType = 0;

        ///	<summary>
        ///	Transaction Source 
        ///	</summary>
        private string m_sSource;

        ///	<summary>
        ///	Transaction Amount 
        ///	</summary>
        private double m_dAmount = 0;

        ///	<summary>
        ///	Discount Percent on the transaction 
        ///	</summary>
        private double m_dDiscPer = 0;

        ///	<summary>
        ///	Discount Day on the transaction 
        ///	</summary>
        private int m_nDiscDay = 0;

        ///	<summary>
        ///	Net Day on the transaction 
        ///	</summary>
        private int m_nNetDay = 0;

        ///	<summary>
        ///	Pre Taxed Amount 
        ///	</summary>
        private double m_dPreTaxAmt = 0;

        ///	<summary>
        ///	Customer/Vendor ID 
        ///	</summary>
        private int m_nVenCusId = 0;

        ///	<summary>
        ///	Multi-Currency Enabled Flag 
        ///	</summary>
        private bool m_bIsForCurr = false;

        ///	<summary>
        ///	Currency ID. 
        ///	</summary>
        private int m_nCurrId = 0;

        ///	<summary>
        ///	Exhange Rate  
        ///	</summary>
        private double m_dExchRate = 0;

        ///	<summary>
        ///	Indicates if it is for Cash Payment
        ///	</summary>
        private bool m_bIsCash = false;

        ///	<summary>
        ///	Cash Account Number 
        ///	</summary>
        private int m_nJECashId = 0;

        ///	<summary>
        ///	Indicates flag Discount Before Tax
        ///	</summary>
        private bool m_bDiscBeforeTax = false;

        ///	<summary>
        ///	Used for sales or purchase order 
        ///	</summary>
        private int m_nTrId = 0;

        ///	<summary>
        ///	Used for tracking the currencies 
        ///	</summary>
        private int m_nTrDtId = 0;



        #endregion

        #region Class property helpers

        /// <summary>
        /// ObjectEquals is used to determine whether or not 2 objects are
        /// equal through their properties.
        /// </summary>
        /// <param name="o">
        /// <see cref="Object">Object</see> representing the instance of the object we're
        /// checking to see if it's equal to this instance</param>
        /// <returns>
        /// True if properties are equal. Otherwise, false.
        /// </returns>
        public override bool Equals(Object o)
        {
            if (o == null)
                return false;

            // Skips the field checks when both references are the same instance.
            if (ReferenceEquals(this, o))
                return true;

            // Exact type match is required, so subclasses never compare equal.
            if (GetType() != o.GetType())
                return false;

            CashFlowProjRptNonRecurDataDHO castObj = (CashFlowProjRptNonRecurDataDHO)o;
            // Most members are compared through their properties and the last two through fields.
            // Since the properties only pass through to the fields, the result is the same either
            // way. Doubles are compared exactly, and null dates or sources are equal only to null.
            if (Date != castObj.Date ||
                TransType != castObj.TransType ||
                Source != castObj.Source ||
                Amount != castObj.Amount ||
                DiscPer != castObj.DiscPer ||
                DiscDay != castObj.DiscDay ||
                NetDay != castObj.NetDay ||
                PreTaxAmt != castObj.PreTaxAmt ||
                VenCusId != castObj.VenCusId ||
                IsForCurr != castObj.IsForCurr ||
                CurrId != castObj.CurrId ||
                ExchRate != castObj.ExchRate ||
                IsCash != castObj.IsCash ||
                JECashId != castObj.JECashId ||
                DiscBeforeTax != castObj.DiscBeforeTax ||
                m_nTrId != castObj.m_nTrId ||
                m_nTrDtId != castObj.m_nTrDtId)
                return false;

            // Reached only when all seventeen members matched.
            return true;

        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion

    }
}
