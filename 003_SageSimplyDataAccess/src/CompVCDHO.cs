using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess
{
    /// <summary>
    /// Data holder for tCompVC: the company's vendor and customer settings, keyed by the company.
    /// </summary>
    [Serializable]
    public class CompVCDHO : SimplyDHO
    {
        public CompVCDHO()
        {
        }

        public short APAgePrd1
        {
            get { return m_aPAgePrd1; }
            set { m_aPAgePrd1 = value; }
        }

        public short APAgePrd2
        {
            get { return m_aPAgePrd2; }
            set { m_aPAgePrd2 = value; }
        }

        public short APAgePrd3
        {
            get { return m_aPAgePrd3; }
            set { m_aPAgePrd3 = value; }
        }

        public short ARAgePrd1
        {
            get { return m_aRAgePrd1; }
            set { m_aRAgePrd1 = value; }
        }

        public short ARAgePrd2
        {
            get { return m_aRAgePrd2; }
            set { m_aRAgePrd2 = value; }
        }

        public short ARAgePrd3
        {
            get { return m_aRAgePrd3; }
            set { m_aRAgePrd3 = value; }
        }

        public bool BatchCheques
        {
            get { return m_batchCheques; }
            set { m_batchCheques = value; }
        }

        public bool BatchDeposits
        {
            get { return m_batchDeposits; }
            set { m_batchDeposits = value; }
        }

        public bool BatchDepositSlip
        {
            get { return m_batchDepositSlip; }
            set { m_batchDepositSlip = value; }
        }

        public bool BatchSalesInvcs
        {
            get { return m_batchSalesInvcs; }
            set { m_batchSalesInvcs = value; }
        }

        public bool BatchPurOrders
        {
            get { return m_batchPurOrders; }
            set { m_batchPurOrders = value; }
        }

        public bool BatchPSlp
        {
            get { return m_batchPSlp; }
            set { m_batchPSlp = value; }
        }

        public bool BatchReceipts
        {
            get { return m_batchReceipts; }
            set { m_batchReceipts = value; }
        }

        public bool BatchSalesOrders
        {
            get { return m_batchSalesOrders; }
            set { m_batchSalesOrders = value; }
        }

        public bool BatchSalesQuotes
        {
            get { return m_batchSalesQuotes; }
            set { m_batchSalesQuotes = value; }
        }

        public bool BatchStatements
        {
            get { return m_batchStatements; }
            set { m_batchStatements = value; }
        }

        public bool BatchTimeSlips
        {
            get { return m_batchTimeSlips; }
            set { m_batchTimeSlips = value; }
        }

        public bool CustomerDiscountBeforeTax
        {
            get { return m_customerDiscountBeforeTax; }
            set { m_customerDiscountBeforeTax = value; }
        }

        public bool CDiscLine
        {
            get { return m_cDiscLine; }
            set { m_cDiscLine = value; }
        }

        public bool CenDSAdd
        {
            get { return m_cenDSAdd; }
            set { m_cenDSAdd = value; }
        }

        public bool CompAddrOnSalesInvc
        {
            get { return m_compAddrOnSalesInvc; }
            set { m_compAddrOnSalesInvc = value; }
        }

        public bool CompAddrOnStatement
        {
            get { return m_compAddrOnStatement; }
            set { m_compAddrOnStatement = value; }
        }

        public bool CnfmChqPrn
        {
            get { return m_cnfmChqPrn; }
            set { m_cnfmChqPrn = value; }
        }

        public bool CnfmDSlpPrn
        {
            get { return m_cnfmDSlpPrn; }
            set { m_cnfmDSlpPrn = value; }
        }

        public bool ChkDupInvoice
        {
            get { return m_chkDupInvoice; }
            set { m_chkDupInvoice = value; }
        }

        public bool ChkDupReceipt
        {
            get { return m_chkDupReceipt; }
            set { m_chkDupReceipt = value; }
        }

        public bool CnfmInvPrn
        {
            get { return m_cnfmInvPrn; }
            set { m_cnfmInvPrn = value; }
        }

        public bool ChkPSlp
        {
            get { return m_chkPSlp; }
            set { m_chkPSlp = value; }
        }

        public bool CnfmPOPrn
        {
            get { return m_cnfmPOPrn; }
            set { m_cnfmPOPrn = value; }
        }

        public bool CnfmQTPrn
        {
            get { return m_cnfmQTPrn; }
            set { m_cnfmQTPrn = value; }
        }

        public bool CnfmRcPrn
        {
            get { return m_cnfmRcPrn; }
            set { m_cnfmRcPrn = value; }
        }

        public bool CnfmSOPrn
        {
            get { return m_cnfmSOPrn; }
            set { m_cnfmSOPrn = value; }
        }

        public bool CnfmTSPrn
        {
            get { return m_cnfmTSPrn; }
            set { m_cnfmTSPrn = value; }
        }

        public int CompId
        {
            get { return m_compId; }
            set { m_compId = value; }
        }

        public short CusDscDay
        {
            get { return m_cusDscDay; }
            set { m_cusDscDay = value; }
        }

        public double CusDscPer
        {
            get { return m_cusDscPer; }
            set { m_cusDscPer = value; }
        }

        public short CusNetDay
        {
            get { return m_cusNetDay; }
            set { m_cusNetDay = value; }
        }

        public bool CustStat
        {
            get { return m_custStat; }
            set { m_custStat = value; }
        }

        public int DefETCust
        {
            get { return m_defETCust; }
            set { m_defETCust = value; }
        }

        public int DefTaxCode
        {
            get { return m_defTaxCode; }
            set { m_defTaxCode = value; }
        }

        public bool HideSalesOrder
        {
            get { return m_hideSalesOrder; }
            set { m_hideSalesOrder = value; }
        }

        public bool HidePurchaseOrder
        {
            get { return m_hidePurchaseOrder; }
            set { m_hidePurchaseOrder = value; }
        }

        public bool HidePSlpC
        {
            get { return m_hidePSlpC; }
            set { m_hidePSlpC = value; }
        }

        public bool HideSalesQuote
        {
            get { return m_hideSalesQuote; }
            set { m_hideSalesQuote = value; }
        }

        public bool HidePurchaseQuote
        {
            get { return m_hidePurchaseQuote; }
            set { m_hidePurchaseQuote = value; }
        }

        public short HowLate
        {
            get { return m_howLate; }
            set { m_howLate = value; }
        }

        public string InvCmt
        {
            get { return m_invCmt; }
            set { m_invCmt = value; }
        }

        public string InvCmtF
        {
            get { return m_invCmtF; }
            set { m_invCmtF = value; }
        }

        public double LateChrge
        {
            get { return m_lateChrge; }
            set { m_lateChrge = value; }
        }

        public string OrdCmt
        {
            get { return m_ordCmt; }
            set { m_ordCmt = value; }
        }

        public string OrdCmtF
        {
            get { return m_ordCmtF; }
            set { m_ordCmtF = value; }
        }

        public bool CompAddrOnSalesQuote
        {
            get { return m_compAddrOnSalesQuote; }
            set { m_compAddrOnSalesQuote = value; }
        }

        public bool PrintSalesPerson
        {
            get { return m_printSalesPerson; }
            set { m_printSalesPerson = value; }
        }

        public bool CompAddrOnPO
        {
            get { return m_compAddrOnPO; }
            set { m_compAddrOnPO = value; }
        }

        public bool CompAddrOnReceipt
        {
            get { return m_compAddrOnReceipt; }
            set { m_compAddrOnReceipt = value; }
        }

        public bool CompAddrOnSalesOrder
        {
            get { return m_compAddrOnSalesOrder; }
            set { m_compAddrOnSalesOrder = value; }
        }

        public bool PrntTaxId
        {
            get { return m_prntTaxId; }
            set { m_prntTaxId = value; }
        }

        public short ProvState
        {
            get { return m_provState; }
            set { m_provState = value; }
        }

        public bool PSlpAddr
        {
            get { return m_pSlpAddr; }
            set { m_pSlpAddr = value; }
        }

        public string QtCmt
        {
            get { return m_qtCmt; }
            set { m_qtCmt = value; }
        }

        public string QtCmtF
        {
            get { return m_qtCmtF; }
            set { m_qtCmtF = value; }
        }

        public int RQSupID
        {
            get { return m_rQSupID; }
            set { m_rQSupID = value; }
        }

        public short StmtDays
        {
            get { return m_stmtDays; }
            set { m_stmtDays = value; }
        }

        public int TaxAuthId
        {
            get { return m_taxAuthId; }
            set { m_taxAuthId = value; }
        }

        public bool VDiscBfTx
        {
            get { return m_vDiscBfTx; }
            set { m_vDiscBfTx = value; }
        }

        public bool VerifySeqCheque
        {
            get { return m_verifySeqCheque; }
            set { m_verifySeqCheque = value; }
        }

        public bool VerifySeqDeposit
        {
            get { return m_verifySeqDeposit; }
            set { m_verifySeqDeposit = value; }
        }

        public bool VerifySeqDepositSlip
        {
            get { return m_verifySeqDepositSlip; }
            set { m_verifySeqDepositSlip = value; }
        }

        public bool VerifySeqInvc
        {
            get { return m_verifySeqInvc; }
            set { m_verifySeqInvc = value; }
        }

        public bool VerifySeqPurOrder
        {
            get { return m_verifySeqPurOrder; }
            set { m_verifySeqPurOrder = value; }
        }

        public bool VerifySeqSalesQuote
        {
            get { return m_verifySeqSalesQuote; }
            set { m_verifySeqSalesQuote = value; }
        }

        public bool VerifySeqReceipt
        {
            get { return m_verifySeqReceipt; }
            set { m_verifySeqReceipt = value; }
        }

        public bool VerifySeqTimeSlip
        {
            get { return m_verifySeqTimeSlip; }
            set { m_verifySeqTimeSlip = value; }
        }

        public bool WantInt
        {
            get { return m_wantInt; }
            set { m_wantInt = value; }
        }

        public string DfVenCity
        {
            get { return m_dfVenCity; }
            set { m_dfVenCity = value; }
        }

        public string DfVenProv
        {
            get { return m_dfVenProv; }
            set { m_dfVenProv = value; }
        }

        public string DfVenCoun
        {
            get { return m_dfVenCoun; }
            set { m_dfVenCoun = value; }
        }

        public string DfCenCity
        {
            get { return m_dfCenCity; }
            set { m_dfCenCity = value; }
        }

        public string DfCenProv
        {
            get { return m_dfCenProv; }
            set { m_dfCenProv = value; }
        }

        public string DfCenCoun
        {
            get { return m_dfCenCoun; }
            set { m_dfCenCoun = value; }
        }

        public bool UseNextAvailNumInv
        {
            get { return m_useNextAvailNumInv; }
            set { m_useNextAvailNumInv = value; }
        }

        public bool UseNextAvailNumSalesQuote
        {
            get { return m_useNextAvailNumSalesQuote; }
            set { m_useNextAvailNumSalesQuote = value; }
        }

        public bool UseNextAvailNumReceipt
        {
            get { return m_useNextAvailNumReceipt; }
            set { m_useNextAvailNumReceipt = value; }
        }

        public bool UseNextAvailNumDeposit
        {
            get { return m_useNextAvailNumDeposit; }
            set { m_useNextAvailNumDeposit = value; }
        }

        public bool UseNextAvailNumPurOrder
        {
            get { return m_useNextAvailNumPurOrder; }
            set { m_useNextAvailNumPurOrder = value; }
        }

        public bool UseNextAvailNumCheque
        {
            get { return m_useNextAvailNumCheque; }
            set { m_useNextAvailNumCheque = value; }
        }

        public bool UseNextAvailNumTimeSlip
        {
            get { return m_useNextAvailNumTimeSlip; }
            set { m_useNextAvailNumTimeSlip = value; }
        }

        public bool UseNextAvailNumDepositSlip
        {
            get { return m_useNextAvailNumDepositSlip; }
            set { m_useNextAvailNumDepositSlip = value; }
        }

        public override KeyInfoBase Key
        {
            get { return new KeyInfo<int>(CompId); }
        }

        public override bool Equals(object o)
        {
            if (!base.Equals(o))
            {
                return false;
            }
            CompVCDHO other = (CompVCDHO)o;
            if (!Object.Equals(this.m_aPAgePrd1, other.m_aPAgePrd1)
                || !Object.Equals(this.m_aPAgePrd2, other.m_aPAgePrd2)
                || !Object.Equals(this.m_aPAgePrd3, other.m_aPAgePrd3)
                || !Object.Equals(this.m_aRAgePrd1, other.m_aRAgePrd1)
                || !Object.Equals(this.m_aRAgePrd2, other.m_aRAgePrd2)
                || !Object.Equals(this.m_aRAgePrd3, other.m_aRAgePrd3)
                || !Object.Equals(this.m_batchCheques, other.m_batchCheques)
                || !Object.Equals(this.m_batchDeposits, other.m_batchDeposits)
                || !Object.Equals(this.m_batchDepositSlip, other.m_batchDepositSlip)
                || !Object.Equals(this.m_batchSalesInvcs, other.m_batchSalesInvcs)
                || !Object.Equals(this.m_batchPurOrders, other.m_batchPurOrders)
                || !Object.Equals(this.m_batchPSlp, other.m_batchPSlp)
                || !Object.Equals(this.m_batchReceipts, other.m_batchReceipts)
                || !Object.Equals(this.m_batchSalesOrders, other.m_batchSalesOrders)
                || !Object.Equals(this.m_batchSalesQuotes, other.m_batchSalesQuotes)
                || !Object.Equals(this.m_batchStatements, other.m_batchStatements)
                || !Object.Equals(this.m_batchTimeSlips, other.m_batchTimeSlips)
                || !Object.Equals(this.m_customerDiscountBeforeTax, other.m_customerDiscountBeforeTax)
                || !Object.Equals(this.m_cDiscLine, other.m_cDiscLine)
                || !Object.Equals(this.m_cenDSAdd, other.m_cenDSAdd)
                || !Object.Equals(this.m_compAddrOnSalesInvc, other.m_compAddrOnSalesInvc)
                || !Object.Equals(this.m_compAddrOnStatement, other.m_compAddrOnStatement)
                || !Object.Equals(this.m_cnfmChqPrn, other.m_cnfmChqPrn)
                || !Object.Equals(this.m_cnfmDSlpPrn, other.m_cnfmDSlpPrn)
                || !Object.Equals(this.m_chkDupInvoice, other.m_chkDupInvoice)
                || !Object.Equals(this.m_chkDupReceipt, other.m_chkDupReceipt)
                || !Object.Equals(this.m_cnfmInvPrn, other.m_cnfmInvPrn)
                || !Object.Equals(this.m_chkPSlp, other.m_chkPSlp)
                || !Object.Equals(this.m_cnfmPOPrn, other.m_cnfmPOPrn)
                || !Object.Equals(this.m_cnfmQTPrn, other.m_cnfmQTPrn)
                || !Object.Equals(this.m_cnfmRcPrn, other.m_cnfmRcPrn)
                || !Object.Equals(this.m_cnfmSOPrn, other.m_cnfmSOPrn)
                || !Object.Equals(this.m_cnfmTSPrn, other.m_cnfmTSPrn)
                || !Object.Equals(this.m_compId, other.m_compId)
                || !Object.Equals(this.m_cusDscDay, other.m_cusDscDay)
                || !Object.Equals(this.m_cusDscPer, other.m_cusDscPer)
                || !Object.Equals(this.m_cusNetDay, other.m_cusNetDay)
                || !Object.Equals(this.m_custStat, other.m_custStat)
                || !Object.Equals(this.m_defETCust, other.m_defETCust)
                || !Object.Equals(this.m_defTaxCode, other.m_defTaxCode)
                || !Object.Equals(this.m_hideSalesOrder, other.m_hideSalesOrder)
                || !Object.Equals(this.m_hidePurchaseOrder, other.m_hidePurchaseOrder)
                || !Object.Equals(this.m_hidePSlpC, other.m_hidePSlpC)
                || !Object.Equals(this.m_hideSalesQuote, other.m_hideSalesQuote)
                || !Object.Equals(this.m_hidePurchaseQuote, other.m_hidePurchaseQuote)
                || !Object.Equals(this.m_howLate, other.m_howLate)
                || !Object.Equals(this.m_invCmt, other.m_invCmt)
                || !Object.Equals(this.m_invCmtF, other.m_invCmtF)
                || !Object.Equals(this.m_lateChrge, other.m_lateChrge)
                || !Object.Equals(this.m_ordCmt, other.m_ordCmt)
                || !Object.Equals(this.m_ordCmtF, other.m_ordCmtF)
                || !Object.Equals(this.m_compAddrOnSalesQuote, other.m_compAddrOnSalesQuote)
                || !Object.Equals(this.m_printSalesPerson, other.m_printSalesPerson)
                || !Object.Equals(this.m_compAddrOnPO, other.m_compAddrOnPO)
                || !Object.Equals(this.m_compAddrOnReceipt, other.m_compAddrOnReceipt)
                || !Object.Equals(this.m_compAddrOnSalesOrder, other.m_compAddrOnSalesOrder)
                || !Object.Equals(this.m_prntTaxId, other.m_prntTaxId)
                || !Object.Equals(this.m_provState, other.m_provState)
                || !Object.Equals(this.m_pSlpAddr, other.m_pSlpAddr)
                || !Object.Equals(this.m_qtCmt, other.m_qtCmt)
                || !Object.Equals(this.m_qtCmtF, other.m_qtCmtF)
                || !Object.Equals(this.m_rQSupID, other.m_rQSupID)
                || !Object.Equals(this.m_stmtDays, other.m_stmtDays)
                || !Object.Equals(this.m_taxAuthId, other.m_taxAuthId)
                || !Object.Equals(this.m_vDiscBfTx, other.m_vDiscBfTx)
                || !Object.Equals(this.m_verifySeqCheque, other.m_verifySeqCheque)
                || !Object.Equals(this.m_verifySeqDeposit, other.m_verifySeqDeposit)
                || !Object.Equals(this.m_verifySeqDepositSlip, other.m_verifySeqDepositSlip)
                || !Object.Equals(this.m_verifySeqInvc, other.m_verifySeqInvc)
                || !Object.Equals(this.m_verifySeqPurOrder, other.m_verifySeqPurOrder)
                || !Object.Equals(this.m_verifySeqSalesQuote, other.m_verifySeqSalesQuote)
                || !Object.Equals(this.m_verifySeqReceipt, other.m_verifySeqReceipt)
                || !Object.Equals(this.m_verifySeqTimeSlip, other.m_verifySeqTimeSlip)
                || !Object.Equals(this.m_wantInt, other.m_wantInt)
                || !Object.Equals(this.m_dfVenCity, other.m_dfVenCity)
                || !Object.Equals(this.m_dfVenProv, other.m_dfVenProv)
                || !Object.Equals(this.m_dfVenCoun, other.m_dfVenCoun)
                || !Object.Equals(this.m_dfCenCity, other.m_dfCenCity)
                || !Object.Equals(this.m_dfCenProv, other.m_dfCenProv)
                || !Object.Equals(this.m_dfCenCoun, other.m_dfCenCoun)
                || !Object.Equals(this.m_useNextAvailNumInv, other.m_useNextAvailNumInv)
                || !Object.Equals(this.m_useNextAvailNumSalesQuote, other.m_useNextAvailNumSalesQuote)
                || !Object.Equals(this.m_useNextAvailNumReceipt, other.m_useNextAvailNumReceipt)
                || !Object.Equals(this.m_useNextAvailNumDeposit, other.m_useNextAvailNumDeposit)
                || !Object.Equals(this.m_useNextAvailNumPurOrder, other.m_useNextAvailNumPurOrder)
                || !Object.Equals(this.m_useNextAvailNumCheque, other.m_useNextAvailNumCheque)
                || !Object.Equals(this.m_useNextAvailNumTimeSlip, other.m_useNextAvailNumTimeSlip)
                || !Object.Equals(this.m_useNextAvailNumDepositSlip, other.m_useNextAvailNumDepositSlip))
            {
                return false;
            }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override object Clone()
        {
            return (CompVCDHO)base.Clone();
        }

        public override Revision CreateNewRevision()
        {
            return new AuditStampRevision();
        }

        private short m_aPAgePrd1;
        private short m_aPAgePrd2;
        private short m_aPAgePrd3;
        private short m_aRAgePrd1;
        private short m_aRAgePrd2;
        private short m_aRAgePrd3;
        private bool m_batchCheques;
        private bool m_batchDeposits;
        private bool m_batchDepositSlip;
        private bool m_batchSalesInvcs;
        private bool m_batchPurOrders;
        private bool m_batchPSlp;
        private bool m_batchReceipts;
        private bool m_batchSalesOrders;
        private bool m_batchSalesQuotes;
        private bool m_batchStatements;
        private bool m_batchTimeSlips;
        private bool m_customerDiscountBeforeTax;
        private bool m_cDiscLine;
        private bool m_cenDSAdd;
        private bool m_compAddrOnSalesInvc;
        private bool m_compAddrOnStatement;
        private bool m_cnfmChqPrn;
        private bool m_cnfmDSlpPrn;
        private bool m_chkDupInvoice;
        private bool m_chkDupReceipt;
        private bool m_cnfmInvPrn;
        private bool m_chkPSlp;
        private bool m_cnfmPOPrn;
        private bool m_cnfmQTPrn;
        private bool m_cnfmRcPrn;
        private bool m_cnfmSOPrn;
        private bool m_cnfmTSPrn;
        private int m_compId;
        private short m_cusDscDay;
        private double m_cusDscPer;
        private short m_cusNetDay;
        private bool m_custStat;
        private int m_defETCust;
        private int m_defTaxCode;
        private bool m_hideSalesOrder;
        private bool m_hidePurchaseOrder;
        private bool m_hidePSlpC;
        private bool m_hideSalesQuote;
        private bool m_hidePurchaseQuote;
        private short m_howLate;
        private string m_invCmt = string.Empty;
        private string m_invCmtF = string.Empty;
        private double m_lateChrge;
        private string m_ordCmt = string.Empty;
        private string m_ordCmtF = string.Empty;
        private bool m_compAddrOnSalesQuote;
        private bool m_printSalesPerson;
        private bool m_compAddrOnPO;
        private bool m_compAddrOnReceipt;
        private bool m_compAddrOnSalesOrder;
        private bool m_prntTaxId;
        private short m_provState;
        private bool m_pSlpAddr;
        private string m_qtCmt = string.Empty;
        private string m_qtCmtF = string.Empty;
        private int m_rQSupID;
        private short m_stmtDays;
        private int m_taxAuthId;
        private bool m_vDiscBfTx;
        private bool m_verifySeqCheque;
        private bool m_verifySeqDeposit;
        private bool m_verifySeqDepositSlip;
        private bool m_verifySeqInvc;
        private bool m_verifySeqPurOrder;
        private bool m_verifySeqSalesQuote;
        private bool m_verifySeqReceipt;
        private bool m_verifySeqTimeSlip;
        private bool m_wantInt;
        private string m_dfVenCity = string.Empty;
        private string m_dfVenProv = string.Empty;
        private string m_dfVenCoun = string.Empty;
        private string m_dfCenCity = string.Empty;
        private string m_dfCenProv = string.Empty;
        private string m_dfCenCoun = string.Empty;
        private bool m_useNextAvailNumInv;
        private bool m_useNextAvailNumSalesQuote;
        private bool m_useNextAvailNumReceipt;
        private bool m_useNextAvailNumDeposit;
        private bool m_useNextAvailNumPurOrder;
        private bool m_useNextAvailNumCheque;
        private bool m_useNextAvailNumTimeSlip;
        private bool m_useNextAvailNumDepositSlip;
    }
}
