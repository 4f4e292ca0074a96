/*
 * Loads report rows for one vendor or customer ID. Each public select method picks a SQL template
 * from the sbl_sql resource set by key. A protected helper then formats the ID, and for the aged
 * variants two date strings, into that template with string.Format, and the inherited LoadRange
 * runs it with the caller's operation context. VCTranRptDataDHO holds one row as 42 fields.
 * FillDHOFromReader fills them strictly by column position, so the SELECT behind every key used
 * here must return its columns in exactly that order. CreateDHO supplies the object type that
 * FillDHOFromReader casts to, so the two stay paired.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using System.Data;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using System.Data.Common;

namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// Value holder for one report row. Every property is a plain get/set with no checks, so a
    /// caller can store null in a string property even though the backing fields start as
    /// string.Empty.
    /// </summary>
    public class VCTranRptDataDHO : TransientDHO
    {
        /// <summary>
        /// Strings start as string.Empty rather than null. Equals compares them by value with ==,
        /// so an empty string and a null set through a property count as different.
        /// </summary>
        String m_tVenTr_sSource = string.Empty;
        String m_sRef = string.Empty;
        String m_sCreditNam = string.Empty;

        /// <summary>
        /// The tVenTr_ and tVenTrDt_ prefixes separate fields that share a base name (lId, dtDate,
        /// sSource, nTranType, dExchRate). FillDHOFromReader fills each one from its own column
        /// ordinal, so swapping the two would silently mix up the columns.
        /// </summary>
        int m_tVenTr_lId;
        int m_lVenId;
        /// <summary>
        /// Nullable so the date can be absent; in Equals, two nulls compare equal while null and
        /// any date compare unequal.
        /// </summary>
        DateTime? m_tVenTr_dtDate;
        short m_tVenTr_nTranType;
        double m_dPreTaxAmt;
        double m_dDiscPer;
        short m_nDiscDay;
        short m_nNetDay;
        bool m_bHasDetail;
        bool m_bNotRecd;
        bool m_bDiscBfrTx;
        bool m_bIsCash;
        bool m_bIsForCurr;
        int m_lCurrncyId;
        double m_tVenTr_dExchRate;
        int m_lJECashId;
        int m_lOrdId;
        short m_nPdType;
        bool m_bPPFilled;
                
        String m_sASUserId = string.Empty;
        String m_sASOrgId = string.Empty;
        
        int m_tVenTrDt_lId;
        DateTime? m_dtASDate;
        /// <summary>
        /// FillDHOFromReader never assigns this field because it skips the matching column. A
        /// loaded row therefore keeps null here unless a caller sets tmASTime.
        /// </summary>
        DateTime? m_tmASTime;
        int m_lVenTrId;
        DateTime? m_tVenTrDt_dtDate;
        double m_dAmount;
        double m_dAmtHm;
        String m_tVenTrDt_sSource = string.Empty;
        short m_tVenTrDt_nTranType;
        int m_lBnkAcctId;
        bool m_bHistTran;
        bool m_bCCard;      
        double m_tVenTrDt_dExchRate;
        int m_lChqId;
        int m_lBankDptId;
        int m_spare;
        double m_dAmtOwg;
        bool m_bReversed;   //check if the transaction has been reversed

        public int tVenTr_lId
        {
            get
            {
                return m_tVenTr_lId;
            }
            set
            {
                m_tVenTr_lId = value;
            }
        }

        public int lVenId
        {
            get
            {
                return m_lVenId;
            }
            set
            {
                m_lVenId = value;
            }
        }

        public DateTime? tVenTr_dtDate
        {
            get
            {
                return m_tVenTr_dtDate;
            }
            set
            {
                m_tVenTr_dtDate = value;
            }
        }

        public String tVenTr_sSource
        {
            get
            {
                return m_tVenTr_sSource;
            }
            set
            {
                m_tVenTr_sSource = value;
            }
        }

        public short tVenTr_nTranType
        {
            get
            {
                return m_tVenTr_nTranType;
            }
            set
            {
                m_tVenTr_nTranType = value;
            }
        }

        public double dPreTaxAmt
        {
            get
            {
                return m_dPreTaxAmt;
            }
            set
            {
                m_dPreTaxAmt = value;
            }
        }

        public double dDiscPer
        {
            get
            {
                return m_dDiscPer;
            }
            set
            {
                m_dDiscPer = value;
            }
        }

        public short nDiscDay
        {
            get
            {
                return m_nDiscDay;
            }
            set
            {
                m_nDiscDay = value;
            }
        }

        public short nNetDay
        {
            get
            {
                return m_nNetDay;
            }
            set
            {
                m_nNetDay = value;
            }
        }

        public bool bHasDetail
        {
            get
            {
                return m_bHasDetail;
            }
            set
            {
                m_bHasDetail = value;
            }
        }

        public bool bNotRecd
        {
            get
            {
                return m_bNotRecd;
            }
            set
            {
                m_bNotRecd = value;
            }
        }

        public bool bDiscBfrTx
        {
            get
            {
                return m_bDiscBfrTx;
            }
            set
            {
                m_bDiscBfrTx = value;
            }
        }

        public bool bIsCash
        {
            get
            {
                return m_bIsCash;
            }
            set
            {
                m_bIsCash = value;
            }
        }

        public bool bIsForCurr
        {
            get
            {
                return m_bIsForCurr;
            }
            set
            {
                m_bIsForCurr = value;
            }
        }

        public int lCurrncyId
        {
            get
            {
                return m_lCurrncyId;
            }
            set
            {
                m_lCurrncyId = value;
            }
        }

        public double tVenTr_dExchRate
        {
            get
            {
                return m_tVenTr_dExchRate;
            }
            set
            {
                m_tVenTr_dExchRate = value;
            }
        }

        public int lJECashId
        {
            get
            {
                return m_lJECashId;
            }
            set
            {
                m_lJECashId = value;
            }
        }

        public String sRef
        {
            get
            {
                return m_sRef;
            }
            set
            {
                m_sRef = value;
            }
        }

        public int lOrdId
        {
            get
            {
                return m_lOrdId;
            }
            set
            {
                m_lOrdId = value;
            }
        }

        public short nPdType
        {
            get
            {
                return m_nPdType;
            }
            set
            {
                m_nPdType = value;
            }
        }

        public String sCreditNam
        {
            get
            {
                return m_sCreditNam;
            }
            set
            {
                m_sCreditNam = value;
            }
        }

        public bool bPPFilled
        {
            get
            {
                return m_bPPFilled;
            }
            set
            {
                m_bPPFilled = value;
            }
        }

        public int tVenTrDt_lId
        {
            get
            {
                return m_tVenTrDt_lId;
            }
            set
            {
                m_tVenTrDt_lId = value;
            }
        }

        public DateTime? dtASDate
        {
            get
            {
                return m_dtASDate;
            }
            set
            {
                m_dtASDate = value;
            }
        }

        public DateTime? tmASTime
        {
            get
            {
                return m_tmASTime;
            }
            set
            {
                m_tmASTime = value;
            }
        }

        public String sASUserId
        {
            get
            {
                return m_sASUserId;
            }
            set
            {
                m_sASUserId = value;
            }
        }

        public String sASOrgId
        {
            get
            {
                return m_sASOrgId;
            }
            set
            {
                m_sASOrgId = value;
            }
        }

        public int lVenTrId
        {
            get
            {
                return m_lVenTrId;
            }
            set
            {
                m_lVenTrId = value;
            }
        }

        public DateTime? tVenTrDt_dtDate
        {
            get
            {
                return m_tVenTrDt_dtDate;
            }
            set
            {
                m_tVenTrDt_dtDate = value;
            }
        }

        public double dAmount
        {
            get
            {
                return m_dAmount;
            }
            set
            {
                m_dAmount = value;
            }
        }

        public double dAmtHm
        {
            get
            {
                return m_dAmtHm;
            }
            set
            {
                m_dAmtHm = value;
            }
        }

        public String tVenTrDt_sSource
        {
            get
            {
                return m_tVenTrDt_sSource;
            }
            set
            {
                m_tVenTrDt_sSource = value;
            }
        }

        public short tVenTrDt_nTranType
        {
            get
            {
                return m_tVenTrDt_nTranType;
            }
            set
            {
                m_tVenTrDt_nTranType = value;
            }
        }

        public int lBnkAcctId
        {
            get
            {
                return m_lBnkAcctId;
            }
            set
            {
                m_lBnkAcctId = value;
            }
        }

        public bool bHistTran
        {
            get
            {
                return m_bHistTran;
            }
            set
            {
                m_bHistTran = value;
            }
        }

        public bool bCCard
        {
            get
            {
                return m_bCCard;
            }
            set
            {
                m_bCCard = value;
            }
        }

        public double tVenTrDt_dExchRate
        {
            get
            {
                return m_tVenTrDt_dExchRate;
            }
            set
            {
                m_tVenTrDt_dExchRate = value;
            }
        }

        public int lChqId
        {
            get
            {
                return m_lChqId;
            }
            set
            {
                m_lChqId = value;
            }
        }

        public int lBankDptId
        {
            get
            {
                return m_lBankDptId;
            }
            set
            {
                m_lBankDptId = value;
            }
        }

        public int spare
        {
            get
            {
                return m_spare;
            }
            set
            {
                m_spare = value;
            }
        }

        public double dAmtOwg
        {
            get
            {
                return m_dAmtOwg;
            }
            set
            {
                m_dAmtOwg = value;
            }
        }

        public bool bReversed
        {
            get
            {
                return m_bReversed;
            }
            set
            {
                m_bReversed = value;
            }
        }

        /// <summary>
        /// Checks if the DHO's are equal
        /// </summary>
        public override bool Equals(object o)
        {
            if (o == null)
            {
                return false;
            }

            // Same-instance shortcut. It also makes an object equal to itself when a double field
            // holds NaN, which the field-by-field != checks below would otherwise reject.
            if (ReferenceEquals(this, o))
            {
                return true;
            }

            // finally check if the types are the same
            if (GetType() != o.GetType())
            {
                return false;
            }

            // Reaching this cast means both objects have the exact same runtime type, so it cannot
            // throw. A subclass instance is never equal to a base instance, which keeps the
            // comparison symmetric.
            VCTranRptDataDHO obj = (VCTranRptDataDHO)o;

            // check all the members

            if (m_tVenTr_lId != obj.m_tVenTr_lId)
            {
                return false;
            }

            if (m_lVenId != obj.m_lVenId)
            {
                return false;
            }

            // Nullable DateTime comparison: the result is equal when both values are null, or when
            // both hold the same date and time.
            if (m_tVenTr_dtDate != obj.m_tVenTr_dtDate)
            {
                return false;
            }

            if (m_tVenTr_sSource != obj.m_tVenTr_sSource)
            {
                return false;
            }

            if (m_tVenTr_nTranType != obj.m_tVenTr_nTranType)
            {
                return false;
            }

            // Doubles are compared exactly. Two amounts that differ only in their last binary
            // digits make the objects unequal, and a NaN field fails against any other object.
            if (m_dPreTaxAmt != obj.m_dPreTaxAmt)
            {
                return false;
            }

            if (m_dDiscPer != obj.m_dDiscPer)
            {
                return false;
            }

            if (m_nDiscDay != obj.m_nDiscDay)
            {
                return false;
            }

            if (m_nNetDay != obj.m_nNetDay)
            {
                return false;
            }

            if (m_bHasDetail != obj.m_bHasDetail)
            {
                return false;
            }

            if (m_bNotRecd != obj.m_bNotRecd)
            {
                return false;
            }

            if (m_bDiscBfrTx != obj.m_bDiscBfrTx)
            {
                return false;
            }

            if (m_bIsCash != obj.m_bIsCash)
            {
                return false;
            }

            if (m_bIsForCurr != obj.m_bIsForCurr)
            {
                return false;
            }

            if (m_lCurrncyId != obj.m_lCurrncyId)
            {
                return false;
            }

            if (m_tVenTr_dExchRate != obj.m_tVenTr_dExchRate)
            {
                return false;
            }

            if (m_lJECashId != obj.m_lJECashId)
            {
                return false;
            }

            if (m_sRef != obj.m_sRef)
            {
                return false;
            }

            if (m_lOrdId != obj.m_lOrdId)
            {
                return false;
            }

            if (m_nPdType != obj.m_nPdType)
            {
                return false;
            }

            if (m_sCreditNam != obj.m_sCreditNam)
            {
                return false;
            }

            if (m_bPPFilled != obj.m_bPPFilled)
            {
                return false;
            }

            if (m_tVenTrDt_lId != obj.m_tVenTrDt_lId)
            {
                return false;
            }

            if (m_dtASDate != obj.m_dtASDate)
            {
                return false;
            }

            // This field is compared too. Rows filled from a reader leave it null on both sides,
            // so it only decides the result when a caller has set tmASTime by hand.
            if (m_tmASTime != obj.m_tmASTime)
            {
                return false;
            }

            if (m_sASUserId != obj.m_sASUserId)
            {
                return false;
            }

            if (m_sASOrgId != obj.m_sASOrgId)
            {
                return false;
            }

            if (m_lVenTrId != obj.m_lVenTrId)
            {
                return false;
            }

            if (m_tVenTrDt_dtDate != obj.m_tVenTrDt_dtDate)
            {
                return false;
            }

            if (m_dAmount != obj.m_dAmount)
            {
                return false;
            }

            if (m_dAmtHm != obj.m_dAmtHm)
            {
                return false;
            }

            if (m_tVenTrDt_sSource != obj.m_tVenTrDt_sSource)
            {
                return false;
            }

            if (m_tVenTrDt_nTranType != obj.m_tVenTrDt_nTranType)
            {
                return false;
            }

            if (m_lBnkAcctId != obj.m_lBnkAcctId)
            {
                return false;
            }

            if (m_bHistTran != obj.m_bHistTran)
            {
                return false;
            }

            if (m_bCCard != obj.m_bCCard)
            {
                return false;
            }

            if (m_tVenTrDt_dExchRate != obj.m_tVenTrDt_dExchRate)
            {
                return false;
            }

            if (m_lChqId != obj.m_lChqId)
            {
                return false;
            }

            if (m_lBankDptId != obj.m_lBankDptId)
            {
                return false;
            }

            if (m_spare != obj.m_spare)
            {
                return false;
            }

            if (m_dAmtOwg != obj.m_dAmtOwg)
            {
                return false;
            }

            if (m_bReversed != obj.m_bReversed)
            {
                return false;
            }
            
            // All 42 fields matched, in the order they are declared.
            return true;
        }

        /// <summary>
        /// Delegates to the TransientDHO hash. None of the fields compared in Equals are used to
        /// build it here.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    /// <summary>
    /// Data loader for this report's rows. Each public method only chooses the SQL resource key and
    /// forwards to one of the two protected helpers, so the query shape lives entirely in the
    /// resource text.
    /// </summary>
    public class VCTranRptDataDLO : TransientDLO
    {
        public VCTranRptDataDLO()
        {
        }

        /// <summary>
        /// Loads overdue rows for a single vendor ID. The template comes from the sbl_sql resource
        /// set, and the ID is placed in its {0} placeholder.
        /// </summary>
        public List<TransientDHO> SelectVendorOverdueTrans(DbOperationContext operation, int ID)
        {
            return SelectVCOverdueTrans(operation, DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_VYDVENTRANSBYID"), ID);
        }


        /// <summary>
        /// Customer counterpart of SelectVendorOverdueTrans. It uses the same helper with a
        /// different resource key.
        /// </summary>
        public List<TransientDHO> SelectCustomerOverdueTrans(DbOperationContext operation, int ID)
        {
            return SelectVCOverdueTrans(operation, DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_VYDCENTRANSBYID"), ID);
        }

        /// <summary>
        /// Aged rows for one vendor. dateAsAt and dateInvoicePaid are both forwarded as nullable
        /// values and only converted to text inside the helper.
        /// </summary>
        public List<TransientDHO> SelectVendorAgedTrans(DbOperationContext operation, int ID, DateTime? dateAsAt, DateTime? dateInvoicePaid)
        {
            return SelectVCAgedTrans(operation, DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_VENAGEDTRANS"), ID, dateAsAt, dateInvoicePaid);
        }

        /// <summary>
        /// Customer counterpart of SelectVendorAgedTrans. The arguments flow through unchanged.
        /// </summary>
        public List<TransientDHO> SelectCustomerAgedTrans(DbOperationContext operation, int ID, DateTime? dateAsAt, DateTime? dateInvoicePaid)
        {
            return SelectVCAgedTrans(operation, DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_CENAGEDTRANS"), ID, dateAsAt, dateInvoicePaid);
        }

        /// <summary>
        /// Replaces {0} with the integer ID. Any literal braces in the template must be doubled, or
        /// string.Format throws FormatException before any SQL runs.
        /// </summary>
        protected List<TransientDHO> SelectVCOverdueTrans(DbOperationContext operation, string sql, int ID)
        {
            sql = string.Format(sql, ID);
            return LoadRange(sql, operation);
        }

        /// <summary>
        /// Placeholders {0} and {3} both receive the ID, and {1} and {4} both receive the as-at
        /// date string, so a template can use each of them twice; {2} is the invoice-paid date
        /// string. For example, ID 7 puts 7 at both {0} and {3}.
        /// </summary>
        protected List<TransientDHO> SelectVCAgedTrans(DbOperationContext operation, string sql, int ID, DateTime? dateAsAt, DateTime? dateInvoicePaid)
        {
            // Both dates go through the shared date-to-SQL-string converter, which takes the
            // nullable value directly. What it yields for a null date is decided there, not here.
            String datStr = SimplyDLOUtilities.ConvertDateToSQLStr(dateAsAt);
            String invDateStr = SimplyDLOUtilities.ConvertDateToSQLStr(dateInvoicePaid);
            sql = string.Format(sql,
                ID, datStr, invDateStr,
                ID, datStr);
            // Runs the finished SQL text on the caller's operation context and returns the rows
            // LoadRange builds.
            return LoadRange(sql, operation);
        }

        /// <summary>
        /// Fill a With data from the IDataRecord
        /// </summary>
        protected override void FillDHOFromReader(IDataRecord record, TransientDHO baseDHO)
        {
            // i is the running column ordinal. Each read uses the current value and then advances
            // it, so the order of the assignments below is the column order of the result.
            var i = 0;
            // The cast relies on CreateDHO returning VCTranRptDataDHO. Any other TransientDHO
            // passed in throws InvalidCastException.
            VCTranRptDataDHO dho = (VCTranRptDataDHO)baseDHO;

            // Ordinals 0 to 21 fill tVenTr_lId through bPPFilled. Each helper gets the ordinal
            // plus a fallback value of the field's type.
            dho.tVenTr_lId = GetInt32(record, i++, 0);
            dho.lVenId = GetInt32(record, i++, 0);
            dho.tVenTr_dtDate = GetNullableDateTime(record, i++);
            dho.tVenTr_sSource = GetString(record, i++, string.Empty);
            dho.tVenTr_nTranType = GetInt16(record, i++, 0);
            dho.dPreTaxAmt = GetDouble(record, i++, 0.0);
            dho.dDiscPer = GetDouble(record, i++, 0.0);
            dho.nDiscDay = GetInt16(record, i++, 0);
            dho.nNetDay = GetInt16(record, i++, 0);
            dho.bHasDetail = GetBooleanByte(record, i++, false);
            dho.bNotRecd = GetBooleanByte(record, i++, false);
            dho.bDiscBfrTx = GetBooleanByte(record, i++, false);
            dho.bIsCash = GetBooleanByte(record, i++, false);
            dho.bIsForCurr = GetBooleanByte(record, i++, false);
            dho.lCurrncyId = GetInt32(record, i++, 0);
            dho.tVenTr_dExchRate = GetDouble(record, i++, 0.0);
            dho.lJECashId = GetInt32(record, i++, 0);
            dho.sRef = GetString(record, i++, string.Empty);
            dho.lOrdId = GetInt32(record, i++, 0);
            dho.nPdType = GetInt16(record, i++, 0);
            dho.sCreditNam = GetString(record, i++, string.Empty);
            dho.bPPFilled = GetBooleanByte(record, i++, false);
            // Ordinal 22 starts the second group of columns with tVenTrDt_lId, and dtASDate
            // follows at 23.
            dho.tVenTrDt_lId = GetInt32(record, i++, 0);
            dho.dtASDate = GetNullableDateTime(record, i++);
            // Ordinal 24 is passed over without a read, which is why tmASTime stays unset.
            // Removing this increment would shift every later field one column left, so sASUserId
            // would read the time column.
            i++; //ignore Time...
            dho.sASUserId = GetString(record, i++, string.Empty);
            dho.sASOrgId = GetString(record, i++, string.Empty);
            // Ordinal 27. From here to the end, the fields follow the tVenTrDt_ group's column
            // order.
            dho.lVenTrId = GetInt32(record, i++, 0);
            dho.tVenTrDt_dtDate = GetNullableDateTime(record, i++);
            dho.dAmount = GetDouble(record, i++, 0.0);
            dho.dAmtHm = GetDouble(record, i++, 0.0);
            dho.tVenTrDt_sSource = GetString(record, i++, string.Empty);
            dho.tVenTrDt_nTranType = GetInt16(record, i++, 0);
            dho.lBnkAcctId = GetInt32(record, i++, 0);
            dho.bHistTran = GetBooleanByte(record, i++, false);
            dho.bCCard = GetBooleanByte(record, i++, false);
            dho.tVenTrDt_dExchRate = GetDouble(record, i++, 0.0);
            dho.lChqId = GetInt32(record, i++, 0);
            dho.lBankDptId = GetInt32(record, i++, 0);
            dho.spare = GetInt32(record, i++, 0);
            dho.dAmtOwg = GetDouble(record, i++, 0.0);
            // bReversed is read at ordinal 41, the last one, so the result needs at least 42
            // columns for this method to finish.
            dho.bReversed = GetBooleanByte(record, i++, false);
        }

        /// <summary>
        /// Supplies the concrete type that FillDHOFromReader casts back, so a change to one must be
        /// matched in the other.
        /// </summary>
        override protected TransientDHO CreateDHO()
        {
            return new VCTranRptDataDHO();
        }
    }
}
