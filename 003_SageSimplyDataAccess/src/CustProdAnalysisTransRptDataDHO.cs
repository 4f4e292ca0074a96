/*
 * Holds one inventory transaction line of the customer/product analysis report as a flat set of
 * get/set properties, each with its own private backing field. Journal-level values such as the
 * journal id, date, freight, discount terms and currency sit next to line-level values such as the
 * line number, item, quantity, price, cost and revenue. Every row carries both, and nothing here
 * checks that they agree. Strings start empty, numbers at 0, flags at false, and the journal date
 * at null.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// One inventory transaction line of the customer/product analysis report.
    /// </summary>
    public class CustProdAnalysisTransRptDataDHO : TransientDHO
    {
        /// <summary>
        /// lId, lVenCusId and lJourId are independent int ids that default to 0.
        /// </summary>
        private int m_lId;
        public int lId { get { return m_lId; } set { m_lId = value; } }

        private int m_lVenCusId;
        public int lVenCusId { get { return m_lVenCusId; } set { m_lVenCusId = value; } }

        private int m_lJourId;
        public int lJourId { get { return m_lJourId; } set { m_lJourId = value; } }

        /// <summary>
        /// nJournal is a short. Any value that fits in a short can be stored, and nothing maps or
        /// checks it.
        /// </summary>
        private short m_nJournal;
        public short nJournal { get { return m_nJournal; } set { m_nJournal = value; } }

        /// <summary>
        /// Nullable, so a line with no journal date keeps null instead of a default date.
        /// </summary>
        private DateTime? m_dtJournal;
        public DateTime? dtJournal { get { return m_dtJournal; } set { m_dtJournal = value; } }

        /// <summary>
        /// dFreight, dInvAmt and dDiscAmt are stored as given; none is computed from the others.
        /// </summary>
        private double m_dFreight;
        public double dFreight { get { return m_dFreight; } set { m_dFreight = value; } }

        private double m_dInvAmt;
        public double dInvAmt { get { return m_dInvAmt; } set { m_dInvAmt = value; } }

        /// <summary>
        /// Despite its f prefix, fDiscPer is a double like the other amounts.
        /// </summary>
        private double m_fDiscPer;
        public double fDiscPer { get { return m_fDiscPer; } set { m_fDiscPer = value; } }

        /// <summary>
        /// nDiscDay and nNetDay are shorts that default to 0.
        /// </summary>
        private short m_nDiscDay;
        public short nDiscDay { get { return m_nDiscDay; } set { m_nDiscDay = value; } }

        private short m_nNetDay;
        public short nNetDay { get { return m_nNetDay; } set { m_nNetDay = value; } }

        private double m_dDiscAmt;
        public double dDiscAmt { get { return m_dDiscAmt; } set { m_dDiscAmt = value; } }

        /// <summary>
        /// bUseMCurr, lcurIdUsed and dExchRate are separate fields; the class never applies the
        /// rate to any amount.
        /// </summary>
        private bool m_bUseMCurr;
        public bool bUseMCurr { get { return m_bUseMCurr; } set { m_bUseMCurr = value; } }

        private int m_lcurIdUsed;
        public int lcurIdUsed { get { return m_lcurIdUsed; } set { m_lcurIdUsed = value; } }

        private double m_dExchRate;
        public double dExchRate { get { return m_dExchRate; } set { m_dExchRate = value; } }

        /// <summary>
        /// lInvLocId and lInvLocId1 are two distinct location ids, and either one can be set
        /// without the other.
        /// </summary>
        private int m_lInvLocId;
        public int lInvLocId { get { return m_lInvLocId; } set { m_lInvLocId = value; } }

        private int m_lITRecId;
        public int lITRecId { get { return m_lITRecId; } set { m_lITRecId = value; } }

        /// <summary>
        /// nLineNum is a short, so line numbers are limited to the short range.
        /// </summary>
        private short m_nLineNum;
        public short nLineNum { get { return m_nLineNum; } set { m_nLineNum = value; } }

        /// <summary>
        /// sSource starts empty rather than null.
        /// </summary>
        private string m_sSource = string.Empty;
        public string sSource { get { return m_sSource; } set { m_sSource = value; } }

        private int m_lInventId;
        public int lInventId { get { return m_lInventId; } set { m_lInventId = value; } }

        private int m_lAcctId;
        public int lAcctId { get { return m_lAcctId; } set { m_lAcctId = value; } }

        /// <summary>
        /// dQty, dPrice, dAmt, dCost and dRev are stored independently; dAmt is not derived from
        /// dQty times dPrice here.
        /// </summary>
        private double m_dQty;
        public double dQty { get { return m_dQty; } set { m_dQty = value; } }

        private double m_dPrice;
        public double dPrice { get { return m_dPrice; } set { m_dPrice = value; } }

        private double m_dAmt;
        public double dAmt { get { return m_dAmt; } set { m_dAmt = value; } }

        private double m_dCost;
        public double dCost { get { return m_dCost; } set { m_dCost = value; } }

        private double m_dRev;
        public double dRev { get { return m_dRev; } set { m_dRev = value; } }

        /// <summary>
        /// bTsfIn, bVarLine and bService default to false.
        /// </summary>
        private bool m_bTsfIn;
        public bool bTsfIn { get { return m_bTsfIn; } set { m_bTsfIn = value; } }

        private bool m_bVarLine;
        public bool bVarLine { get { return m_bVarLine; } set { m_bVarLine = value; } }

        private bool m_bService;
        public bool bService { get { return m_bService; } set { m_bService = value; } }

        private int m_lInvLocId1;
        public int lInvLocId1 { get { return m_lInvLocId1; } set { m_lInvLocId1 = value; } }

        private int m_lPrcListId;
        public int lPrcListId { get { return m_lPrcListId; } set { m_lPrcListId = value; } }

        /// <summary>
        /// dBasePrice, dLineDisc and bDefBsPric are stored next to dPrice; no price is worked out
        /// from them.
        /// </summary>
        private double m_dBasePrice;
        public double dBasePrice { get { return m_dBasePrice; } set { m_dBasePrice = value; } }

        private double m_dLineDisc;
        public double dLineDisc { get { return m_dLineDisc; } set { m_dLineDisc = value; } }

        private bool m_bDefBsPric;
        public bool bDefBsPric { get { return m_bDefBsPric; } set { m_bDefBsPric = value; } }

    }
}
