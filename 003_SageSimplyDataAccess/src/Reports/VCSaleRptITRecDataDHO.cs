/*
 * Holds one inventory transaction row for the vendor/customer sales report as plain get/set
 * properties, combining tITRec columns with the columns of one of its tITRLine lines. The fields
 * from lId to bPSRmBPLst hold the header part. The fields from lITRecId to bDefBsPric hold the
 * line part, in the same order and under the same names as the columns ITRecLineRptDataDLO selects
 * from tITRLine. Where both parts have a column of the same name (bReversal and lInvLocId), the
 * property is prefixed tITRec_ or tITRLine_ so both values are kept. The class adds no checks,
 * sums or lookups.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Reports
{
    /// <summary>
    /// One inventory transaction line (tITRec with its tITRLine) of the vendor/customer sales report.
    /// </summary>
    public class VCSaleRptITRecDataDHO : TransientDHO
    {
        /// <summary>
        /// lId belongs to the header part. lITRecId further down belongs to the line part and is
        /// the column ITRecLineRptDataDLO filters lines by. Nothing here keeps the two in step.
        /// </summary>
        private int m_lId;
        public int lId { get { return m_lId; } set { m_lId = value; } }

        /// <summary>
        /// Nullable, so a missing date stays null instead of becoming DateTime.MinValue; dtJournal
        /// and dtUsing follow the same rule.
        /// </summary>
        private DateTime? m_dtASDate;
        public DateTime? dtASDate { get { return m_dtASDate; } set { m_dtASDate = value; } }

        /// <summary>
        /// Every string field here starts as string.Empty, so an unfilled row reads as blanks
        /// rather than null, though the setters still accept null.
        /// </summary>
        private string m_sASUserId = string.Empty;
        public string sASUserId { get { return m_sASUserId; } set { m_sASUserId = value; } }

        private string m_sASOrgId = string.Empty;
        public string sASOrgId { get { return m_sASOrgId; } set { m_sASOrgId = value; } }

        private int m_lVenCusId;
        public int lVenCusId { get { return m_lVenCusId; } set { m_lVenCusId = value; } }

        private int m_lJourId;
        public int lJourId { get { return m_lJourId; } set { m_lJourId = value; } }

        /// <summary>
        /// nTsfIn is a short on the header side, while bTsfIn on the line side is a bool. They are
        /// separate values, and neither is derived from the other.
        /// </summary>
        private short m_nTsfIn;
        public short nTsfIn { get { return m_nTsfIn; } set { m_nTsfIn = value; } }

        private short m_nJournal;
        public short nJournal { get { return m_nJournal; } set { m_nJournal = value; } }

        private DateTime? m_dtJournal;
        public DateTime? dtJournal { get { return m_dtJournal; } set { m_dtJournal = value; } }

        private DateTime? m_dtUsing;
        public DateTime? dtUsing { get { return m_dtUsing; } set { m_dtUsing = value; } }

        private string m_sComment = string.Empty;
        public string sComment { get { return m_sComment; } set { m_sComment = value; } }

        /// <summary>
        /// sSource1, sSource2 and sSource3 belong to the header part and are unrelated to the line
        /// part's sSource field.
        /// </summary>
        private string m_sSource1 = string.Empty;
        public string sSource1 { get { return m_sSource1; } set { m_sSource1 = value; } }

        private string m_sSource2 = string.Empty;
        public string sSource2 { get { return m_sSource2; } set { m_sSource2 = value; } }

        private string m_sRef = string.Empty;
        public string sRef { get { return m_sRef; } set { m_sRef = value; } }

        /// <summary>
        /// Amounts are stored as given; for example, dInvAmt is never recomputed from dFreight,
        /// dDiscAmt or the line amounts.
        /// </summary>
        private double m_dFreight;
        public double dFreight { get { return m_dFreight; } set { m_dFreight = value; } }

        private double m_dInvAmt;
        public double dInvAmt { get { return m_dInvAmt; } set { m_dInvAmt = value; } }

        /// <summary>
        /// Typed double despite the f prefix, so assigned values keep full double precision.
        /// </summary>
        private double m_fDiscPer;
        public double fDiscPer { get { return m_fDiscPer; } set { m_fDiscPer = value; } }

        /// <summary>
        /// nDiscDay and nNetDay are shorts, so they hold values from -32768 to 32767, and both
        /// start at 0.
        /// </summary>
        private short m_nDiscDay;
        public short nDiscDay { get { return m_nDiscDay; } set { m_nDiscDay = value; } }

        private short m_nNetDay;
        public short nNetDay { get { return m_nNetDay; } set { m_nNetDay = value; } }

        private double m_dDiscAmt;
        public double dDiscAmt { get { return m_dDiscAmt; } set { m_dDiscAmt = value; } }

        private bool m_bCashTrans;
        public bool bCashTrans { get { return m_bCashTrans; } set { m_bCashTrans = value; } }

        private bool m_bCashAccnt;
        public bool bCashAccnt { get { return m_bCashAccnt; } set { m_bCashAccnt = value; } }

        private bool m_b40Data;
        public bool b40Data { get { return m_b40Data; } set { m_b40Data = value; } }

        /// <summary>
        /// Header copy of bReversal. The line's own value is tITRLine_bReversal, and the two are
        /// set separately, so they can differ for the same row.
        /// </summary>
        private bool m_tITRec_bReversal;
        public bool tITRec_bReversal { get { return m_tITRec_bReversal; } set { m_tITRec_bReversal = value; } }

        private bool m_bReversed;
        public bool bReversed { get { return m_bReversed; } set { m_bReversed = value; } }

        private bool m_bFromPO;
        public bool bFromPO { get { return m_bFromPO; } set { m_bFromPO = value; } }

        private bool m_bPdByCash;
        public bool bPdByCash { get { return m_bPdByCash; } set { m_bPdByCash = value; } }

        private bool m_bPdbyCC;
        public bool bPdbyCC { get { return m_bPdbyCC; } set { m_bPdbyCC = value; } }

        private bool m_bDiscBfTax;
        public bool bDiscBfTax { get { return m_bDiscBfTax; } set { m_bDiscBfTax = value; } }

        private bool m_bFromImp;
        public bool bFromImp { get { return m_bFromImp; } set { m_bFromImp = value; } }

        private bool m_bUseMCurr;
        public bool bUseMCurr { get { return m_bUseMCurr; } set { m_bUseMCurr = value; } }

        private bool m_bLUCleared;
        public bool bLUCleared { get { return m_bLUCleared; } set { m_bLUCleared = value; } }

        private bool m_bStoreDuty;
        public bool bStoreDuty { get { return m_bStoreDuty; } set { m_bStoreDuty = value; } }

        private int m_lCurIdUsed;
        public int lCurIdUsed { get { return m_lCurIdUsed; } set { m_lCurIdUsed = value; } }

        private double m_dExchRate;
        public double dExchRate { get { return m_dExchRate; } set { m_dExchRate = value; } }

        private string m_sSource3 = string.Empty;
        public string sSource3 { get { return m_sSource3; } set { m_sSource3 = value; } }

        private bool m_bPrinted;
        public bool bPrinted { get { return m_bPrinted; } set { m_bPrinted = value; } }

        private bool m_bEmailed;
        public bool bEmailed { get { return m_bEmailed; } set { m_bEmailed = value; } }

        private int m_lChqId;
        public int lChqId { get { return m_lChqId; } set { m_lChqId = value; } }

        private string m_sUser = string.Empty;
        public string sUser { get { return m_sUser; } set { m_sUser = value; } }

        private bool m_bChallan;
        public bool bChallan { get { return m_bChallan; } set { m_bChallan = value; } }

        private bool m_bPaidByWeb;
        public bool bPaidByWeb { get { return m_bPaidByWeb; } set { m_bPaidByWeb = value; } }

        private short m_nOrdType;
        public short nOrdType { get { return m_nOrdType; } set { m_nOrdType = value; } }

        private bool m_bPrePaid;
        public bool bPrePaid { get { return m_bPrePaid; } set { m_bPrePaid = value; } }

        private int m_lOrigPPId;
        public int lOrigPPId { get { return m_lOrigPPId; } set { m_lOrigPPId = value; } }

        private int m_lPPId;
        public int lPPId { get { return m_lPPId; } set { m_lPPId = value; } }

        private double m_dPrePAmt;
        public double dPrePAmt { get { return m_dPrePAmt; } set { m_dPrePAmt = value; } }

        /// <summary>
        /// lSoldBy holds an int id and szSoldBy a separate string, and setting one does not update
        /// the other.
        /// </summary>
        private int m_lSoldBy;
        public int lSoldBy { get { return m_lSoldBy; } set { m_lSoldBy = value; } }

        private string m_szSoldBy = string.Empty;
        public string szSoldBy { get { return m_szSoldBy; } set { m_szSoldBy = value; } }

        private bool m_bDSProc;
        public bool bDSProc { get { return m_bDSProc; } set { m_bDSProc = value; } }

        /// <summary>
        /// Header copy of lInvLocId, kept apart from the line's tITRLine_lInvLocId.
        /// </summary>
        private int m_tITRec_lInvLocId;
        public int tITRec_lInvLocId { get { return m_tITRec_lInvLocId; } set { m_tITRec_lInvLocId = value; } }

        private bool m_bTrfLoc;
        public bool bTrfLoc { get { return m_bTrfLoc; } set { m_bTrfLoc = value; } }

        private bool m_bRmBPLst;
        public bool bRmBPLst { get { return m_bRmBPLst; } set { m_bRmBPLst = value; } }

        private bool m_bPSPrintd;
        public bool bPSPrintd { get { return m_bPSPrintd; } set { m_bPSPrintd = value; } }

        private bool m_bPSRmBPLst;
        public bool bPSRmBPLst { get { return m_bPSRmBPLst; } set { m_bPSRmBPLst = value; } }

        /// <summary>
        /// Start of the line part, which mirrors the order of the tITRLine select list in
        /// ITRecLineRptDataDLO.
        /// </summary>
        private int m_lITRecId;
        public int lITRecId { get { return m_lITRecId; } set { m_lITRecId = value; } }

        /// <summary>
        /// A short, in line with ITRecLineRptDataDLO reading nLineNum with GetInt16.
        /// </summary>
        private short m_nLineNum;
        public short nLineNum { get { return m_nLineNum; } set { m_nLineNum = value; } }

        private string m_sSource = string.Empty;
        public string sSource { get { return m_sSource; } set { m_sSource = value; } }

        private int m_lInventId;
        public int lInventId { get { return m_lInventId; } set { m_lInventId = value; } }

        private int m_lAcctId;
        public int lAcctId { get { return m_lAcctId; } set { m_lAcctId = value; } }

        private double m_dQty;
        public double dQty { get { return m_dQty; } set { m_dQty = value; } }

        private double m_dPrice;
        public double dPrice { get { return m_dPrice; } set { m_dPrice = value; } }

        /// <summary>
        /// dQty, dPrice and dAmt are independent, and no product of quantity and price is computed
        /// here. dBasePrice and dLineDisc below are likewise stored as given.
        /// </summary>
        private double m_dAmt;
        public double dAmt { get { return m_dAmt; } set { m_dAmt = value; } }

        private double m_dCost;
        public double dCost { get { return m_dCost; } set { m_dCost = value; } }

        private double m_dRev;
        public double dRev { get { return m_dRev; } set { m_dRev = value; } }

        private bool m_bTsfIn;
        public bool bTsfIn { get { return m_bTsfIn; } set { m_bTsfIn = value; } }

        private bool m_bVarLine;
        public bool bVarLine { get { return m_bVarLine; } set { m_bVarLine = value; } }

        /// <summary>
        /// Line copy of bReversal, kept apart from tITRec_bReversal.
        /// </summary>
        private bool m_tITRLine_bReversal;
        public bool tITRLine_bReversal { get { return m_tITRLine_bReversal; } set { m_tITRLine_bReversal = value; } }

        private bool m_bService;
        public bool bService { get { return m_bService; } set { m_bService = value; } }

        private int m_lAcctDptId;
        public int lAcctDptId { get { return m_lAcctDptId; } set { m_lAcctDptId = value; } }

        private int m_tITRLine_lInvLocId;
        public int tITRLine_lInvLocId { get { return m_tITRLine_lInvLocId; } set { m_tITRLine_lInvLocId = value; } }

        private bool m_bDefPrc;
        public bool bDefPrc { get { return m_bDefPrc; } set { m_bDefPrc = value; } }

        private int m_lPrcListId;
        public int lPrcListId { get { return m_lPrcListId; } set { m_lPrcListId = value; } }

        private double m_dBasePrice;
        public double dBasePrice { get { return m_dBasePrice; } set { m_dBasePrice = value; } }

        private double m_dLineDisc;
        public double dLineDisc { get { return m_dLineDisc; } set { m_dLineDisc = value; } }

        private bool m_bDefBsPric;
        public bool bDefBsPric { get { return m_bDefBsPric; } set { m_bDefBsPric = value; } }
    }
}
