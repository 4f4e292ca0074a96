/*
 * Carries one joined transaction row in two blocks of fields. The first block describes a header:
 * source, type, date, pre-tax amount, discount percent and day counts, flags, currency id,
 * exchange rate, reference and order id. The second block starts at lDetailId and describes one
 * detail line: an audit stamp, date, amounts, source, type, bank account, cheque and deposit ids,
 * and flags. TransactionDetailDLO fills every property from a single 42-column record, and Equals
 * compares all 42 values.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
namespace Sage.Simply.DataAccess
{
	public class TransactionDetailDHO : TransientDHO
	{
		/// <summary>
		/// Header fields run from here through m_bPPFilled; the loader reads them from columns 0 to
		/// 21.
		/// </summary>
		private int m_lHeaderId = 0;
		private string m_sHeaderSource = string.Empty;
		private int m_lVenCusId = 0;
		private DateTime? m_dtHeaderDate = null;
		private short m_nHeaderTranType = 0;
		private double m_dPreTaxAmt = 0.0;
		private double m_dDiscPer = 0.0;
		private short m_nDiscDay = 0;
		private short m_nNetDay = 0;
		private bool m_bHasDetail = false;
		private bool m_bNotRecd = false;
		private bool m_bDiscBfrTx = false;
		private bool m_bIsCash = false;
		private bool m_bIsForCurr = false;
		private int m_lCurrncyId = 0;
		/// <summary>
		/// This is the header's rate; the detail line keeps its own rate in m_dDetailExchRate. The
		/// two are read from different columns and compared separately.
		/// </summary>
		private double m_dHeaderExchRate = 0.0;
		private int m_lJECashId = 0;
		private string m_sRef = string.Empty;
		private int m_lOrdId = 0;
		private short m_nPdType = 0;
		private string m_sCreditNam = string.Empty;
		private bool m_bPPFilled = false;
		/// <summary>
		/// Detail fields begin here. m_lDetailId comes from column 22, and the block ends with
		/// m_bReversed at column 41.
		/// </summary>
		private int m_lDetailId = 0;
		/// <summary>
		/// The audit date and time are separate nullable values, so either can be null on its own.
		/// </summary>
		private DateTime? m_dtASDate = null;
		private DateTime? m_tmASTime = null;
		private string m_sASUserId = string.Empty;
		private string m_sASOrgId = string.Empty;
		private int m_lVenCusTrId = 0;
		private DateTime? m_dtDetailDate = null;
		private double m_dAmount = 0.0;
		private double m_dAmtHm = 0.0;
		private string m_sDetailSource = string.Empty;
		private short m_nDetailTranType = 0;
		private int m_lBnkAcctId = 0;
		private bool m_bHistTran = false;
		private bool m_bCCard = false;
		private double m_dDetailExchRate = 0.0;
		private int m_lChqId = 0;
		private int m_lBankDptId = 0;
		/// <summary>
		/// Declared as int despite its b prefix and read with GetInt32. It can therefore hold any
		/// integer, not only 0 or 1.
		/// </summary>
		private int m_bWebStore = 0;
		private double m_dAmtOwg = 0.0;
		private bool m_bReversed = false;

		/// <summary>
		/// Properties are listed in the reader's column order, with lVenCusId before dtHeaderDate
		/// and sHeaderSource. This differs from the field order above.
		/// </summary>
		public int lHeaderId
		{
			get { return m_lHeaderId; }
			set { m_lHeaderId = value; }
		}
		public int lVenCusId
		{
			get { return m_lVenCusId; }
			set { m_lVenCusId = value; }
		}
		public DateTime? dtHeaderDate
		{
			get { return m_dtHeaderDate; }
			set { m_dtHeaderDate = value; }
		}
		public string sHeaderSource
		{
			get { return m_sHeaderSource; }
			set { m_sHeaderSource = value; }
		}
		public short nHeaderTranType
		{
			get { return m_nHeaderTranType; }
			set { m_nHeaderTranType = value; }
		}
		public double dPreTaxAmt
		{
			get { return m_dPreTaxAmt; }
			set { m_dPreTaxAmt = value; }
		}
		public double dDiscPer
		{
			get { return m_dDiscPer; }
			set { m_dDiscPer = value; }
		}
		public short nDiscDay
		{
			get { return m_nDiscDay; }
			set { m_nDiscDay = value; }
		}
		public short nNetDay
		{
			get { return m_nNetDay; }
			set { m_nNetDay = value; }
		}
		public bool bHasDetail
		{
			get { return m_bHasDetail; }
			set { m_bHasDetail = value; }
		}
		public bool bNotRecd
		{
			get { return m_bNotRecd; }
			set { m_bNotRecd = value; }
		}
		public bool bDiscBfrTx
		{
			get { return m_bDiscBfrTx; }
			set { m_bDiscBfrTx = value; }
		}
		public bool bIsCash
		{
			get { return m_bIsCash; }
			set { m_bIsCash = value; }
		}
		public bool bIsForCurr
		{
			get { return m_bIsForCurr; }
			set { m_bIsForCurr = value; }
		}
		public int lCurrncyId
		{
			get { return m_lCurrncyId; }
			set { m_lCurrncyId = value; }
		}
		public double dHeaderExchRate
		{
			get { return m_dHeaderExchRate; }
			set { m_dHeaderExchRate = value; }
		}
		public int lJECashId
		{
			get { return m_lJECashId; }
			set { m_lJECashId = value; }
		}
		public string sRef
		{
			get { return m_sRef; }
			set { m_sRef = value; }
		}
		public int lOrdId
		{
			get { return m_lOrdId; }
			set { m_lOrdId = value; }
		}
		public short nPdType
		{
			get { return m_nPdType; }
			set { m_nPdType = value; }
		}
		public string sCreditNam
		{
			get { return m_sCreditNam; }
			set { m_sCreditNam = value; }
		}
		public bool bPPFilled
		{
			get { return m_bPPFilled; }
			set { m_bPPFilled = value; }
		}
		public int lDetailId
		{
			get { return m_lDetailId; }
			set { m_lDetailId = value; }
		}
		public DateTime? dtASDate
		{
			get { return m_dtASDate; }
			set { m_dtASDate = value; }
		}
		public DateTime? tmASTime
		{
			get { return m_tmASTime; }
			set { m_tmASTime = value; }
		}
		public string sASUserId
		{
			get { return m_sASUserId; }
			set { m_sASUserId = value; }
		}
		public string sASOrgId
		{
			get { return m_sASOrgId; }
			set { m_sASOrgId = value; }
		}
		public int lVenCusTrId
		{
			get { return m_lVenCusTrId; }
			set { m_lVenCusTrId = value; }
		}
		public DateTime? dtDetailDate
		{
			get { return m_dtDetailDate; }
			set { m_dtDetailDate = value; }
		}
		public double dAmount
		{
			get { return m_dAmount; }
			set { m_dAmount = value; }
		}
		public double dAmtHm
		{
			get { return m_dAmtHm; }
			set { m_dAmtHm = value; }
		}
		public string sDetailSource
		{
			get { return m_sDetailSource; }
			set { m_sDetailSource = value; }
		}
		public short nDetailTranType
		{
			get { return m_nDetailTranType; }
			set { m_nDetailTranType = value; }
		}
		public int lBnkAcctId
		{
			get { return m_lBnkAcctId; }
			set { m_lBnkAcctId = value; }
		}
		public bool bHistTran
		{
			get { return m_bHistTran; }
			set { m_bHistTran = value; }
		}
		public bool bCCard
		{
			get { return m_bCCard; }
			set { m_bCCard = value; }
		}
		public double dDetailExchRate
		{
			get { return m_dDetailExchRate; }
			set { m_dDetailExchRate = value; }
		}
		public int lChqId
		{
			get { return m_lChqId; }
			set { m_lChqId = value; }
		}
		public int lBankDptId
		{
			get { return m_lBankDptId; }
			set { m_lBankDptId = value; }
		}
		/// <summary>
		/// Exposed as an int. A caller wanting a yes/no answer has to test the number, for example
		/// bWebStore != 0.
		/// </summary>
		public int bWebStore
		{
			get { return m_bWebStore; }
			set { m_bWebStore = value; }
		}
		public double dAmtOwg
		{
			get { return m_dAmtOwg; }
			set { m_dAmtOwg = value; }
		}
		public bool bReversed
		{
			get { return m_bReversed; }
			set { m_bReversed = value; }
		}

		/// <summary>
		/// Returns false for null or a different runtime type and true for the same reference.
		/// Otherwise the result depends on comparing every field.
		/// </summary>
		public override bool Equals(object o)
		{
			if (o == null)
				return false;
			if (object.ReferenceEquals(this, o))
				return true;

			if (this.GetType() != o.GetType())
				return false;

			TransactionDetailDHO other = (TransactionDetailDHO)o;

			// All 42 fields must match. Doubles, including both exchange rates, use exact ==;
			// strings compare by ordinal value; nullable dates are equal only when both are null
			// or both hold the same value. A single difference, such as dAmtHm 10.0 against
			// 10.00000001, makes the result false.
			if ((this.m_lHeaderId == other.m_lHeaderId) && (this.m_lVenCusId == other.m_lVenCusId) && (this.m_dtHeaderDate == other.m_dtHeaderDate) && (this.m_sHeaderSource == other.m_sHeaderSource) && (this.m_nHeaderTranType == other.m_nHeaderTranType) && (this.m_dPreTaxAmt == other.m_dPreTaxAmt) && (this.m_dDiscPer == other.m_dDiscPer) && (this.m_nDiscDay == other.m_nDiscDay) && (this.m_nNetDay == other.m_nNetDay) && (this.m_bHasDetail == other.m_bHasDetail) && (this.m_bNotRecd == other.m_bNotRecd) && (this.m_bDiscBfrTx == other.m_bDiscBfrTx) && (this.m_bIsCash == other.m_bIsCash) && (this.m_bIsForCurr == other.m_bIsForCurr) && (this.m_lCurrncyId == other.m_lCurrncyId) && (this.m_dHeaderExchRate == other.m_dHeaderExchRate) && (this.m_lJECashId == other.m_lJECashId) && (this.m_sRef == other.m_sRef) && (this.m_lOrdId == other.m_lOrdId) && (this.m_nPdType == other.m_nPdType) && (this.m_sCreditNam == other.m_sCreditNam) && (this.m_bPPFilled == other.m_bPPFilled) && (this.m_lDetailId == other.m_lDetailId) && (this.m_dtASDate == other.m_dtASDate) && (this.m_tmASTime == other.m_tmASTime) && (this.m_sASUserId == other.m_sASUserId) && (this.m_sASOrgId == other.m_sASOrgId) && (this.m_lVenCusTrId == other.m_lVenCusTrId) && (this.m_dtDetailDate == other.m_dtDetailDate) && (this.m_dAmount == other.m_dAmount) && (this.m_dAmtHm == other.m_dAmtHm) && (this.m_sDetailSource == other.m_sDetailSource) && (this.m_nDetailTranType == other.m_nDetailTranType) && (this.m_lBnkAcctId == other.m_lBnkAcctId) && (this.m_bHistTran == other.m_bHistTran) && (this.m_bCCard == other.m_bCCard) && (this.m_dDetailExchRate == other.m_dDetailExchRate) && (this.m_lChqId == other.m_lChqId) && (this.m_lBankDptId == other.m_lBankDptId) && (this.m_bWebStore == other.m_bWebStore) && (this.m_dAmtOwg == other.m_dAmtOwg) && (this.m_bReversed == other.m_bReversed))
				return true;
			else
				return false;

		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

	}
}
