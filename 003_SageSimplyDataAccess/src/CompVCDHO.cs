namespace Sage.Simply.DataAccess
{
    using System;
    using Sage.DALRONO.RALNONO.Framework.Common;
    using Sage.DALRONO.RALNONO.Framework.DataAccess;
    using Sage.Simply.DataAccess.KeyInfoWrapper;

    /// <summary>
    /// This class represents a data holding object (DHO) for the company vendor/customer settings table.
    /// </summary>
    [Serializable()]
    public class CompVCDHO : CompanySettingDHO
    {
        #region Class Level Member Variables
        /// <summary>Internal Storage for the APAgePrd1 property.</summary>
        private short m_aPAgePrd1;

        /// <summary>Internal Storage for the APAgePrd2 property.</summary>
        private short m_aPAgePrd2;

        /// <summary>Internal Storage for the APAgePrd3 property.</summary>
        private short m_aPAgePrd3;

        /// <summary>Internal Storage for the ARAgePrd1 property.</summary>
        private short m_aRAgePrd1;

        /// <summary>Internal Storage for the ARAgePrd2 property.</summary>
        private short m_aRAgePrd2;

        /// <summary>Internal Storage for the ARAgePrd3 property.</summary>
        private short m_aRAgePrd3;

        /// <summary>Internal Storage for the BatchCheques property.</summary>
        private bool m_batchCheques;

        /// <summary>Internal Storage for the BatchDeposits property.</summary>
        private bool m_batchDeposits;

        /// <summary>Internal Storage for the BatchDepositSlip property.</summary>
        private bool m_batchDepositSlip;

        /// <summary>Internal Storage for the BatchSalesInvcs property.</summary>
        private bool m_batchSalesInvcs;

        /// <summary>Internal Storage for the BatchPurOrders property.</summary>
        private bool m_batchPurOrders;

        /// <summary>Internal Storage for the BatchPSlp property.</summary>
        private bool m_batchPSlp;

        /// <summary>Internal Storage for the BatchReceipts property.</summary>
        private bool m_batchReceipts;

        /// <summary>Internal Storage for the BatchSalesOrders property.</summary>
        private bool m_batchSalesOrders;

        /// <summary>Internal Storage for the BatchSalesQuotes property.</summary>
        private bool m_batchSalesQuotes;

        /// <summary>Internal Storage for the BatchStatements property.</summary>
        private bool m_batchStatements;

        /// <summary>Internal Storage for the BatchTimeSlips property.</summary>
        private bool m_batchTimeSlips;

        /// <summary>Internal Storage for the CustomerDiscountBeforeTax property.</summary>
        private bool m_customerDiscountBeforeTax;

        /// <summary>Internal Storage for the CDiscLine property.</summary>
        private bool m_cDiscLine;

        /// <summary>Internal Storage for the CenDSAdd property.</summary>
        private bool m_cenDSAdd;

        /// <summary>Internal Storage for the CompAddrOnSalesInvc property.</summary>
        private bool m_compAddrOnSalesInvc;

        /// <summary>Internal Storage for the CompAddrOnStatement property.</summary>
        private bool m_compAddrOnStatement;

        /// <summary>Internal Storage for the CnfmChqPrn property.</summary>
        private bool m_cnfmChqPrn;

        /// <summary>Internal Storage for the CnfmDSlpPrn property.</summary>
        private bool m_cnfmDSlpPrn;

        /// <summary>Internal Storage for the ChkDupInvoice property.</summary>
        private bool m_chkDupInvoice;

        /// <summary>Internal Storage for the ChkDupReceipt property.</summary>
        private bool m_chkDupReceipt;

        /// <summary>Internal Storage for the CnfmInvPrn property.</summary>
        private bool m_cnfmInvPrn;

        /// <summary>Internal Storage for the ChkPSlp property.</summary>
        private bool m_chkPSlp;

        /// <summary>Internal Storage for the CnfmPOPrn property.</summary>
        private bool m_cnfmPOPrn;

        /// <summary>Internal Storage for the CnfmQTPrn property.</summary>
        private bool m_cnfmQTPrn;

        /// <summary>Internal Storage for the CnfmRcPrn property.</summary>
        private bool m_cnfmRcPrn;

        /// <summary>Internal Storage for the CnfmSOPrn property.</summary>
        private bool m_cnfmSOPrn;

        /// <summary>Internal Storage for the CnfmTSPrn property.</summary>
        private bool m_cnfmTSPrn;

        /// <summary>Internal Storage for the CompId property.</summary>
        private int m_compId;

        /// <summary>Internal Storage for the CusDscDay property.</summary>
        private short m_cusDscDay;

        /// <summary>Internal Storage for the CusDscPer property.</summary>
        private double m_cusDscPer;

        /// <summary>Internal Storage for the CusNetDay property.</summary>
        private short m_cusNetDay;

        /// <summary>Internal Storage for the CustStat property.</summary>
        private bool m_custStat;

        /// <summary>Internal Storage for the DefETCust property.</summary>
        private int m_defETCust;

        /// <summary>Internal Storage for the DefTaxCode property.</summary>
        private int m_defTaxCode;

        /// <summary>Internal Storage for the HideSalesOrder property.</summary>
        private bool m_hideSalesOrder;

        /// <summary>Internal Storage for the HidePurchaseOrder property.</summary>
        private bool m_hidePurchaseOrder;

        /// <summary>Internal Storage for the HidePSlpC property.</summary>
        private bool m_hidePSlpC;

        /// <summary>Internal Storage for the HideSalesQuote property.</summary>
        private bool m_hideSalesQuote;

        /// <summary>Internal Storage for the HidePurchaseQuote property.</summary>
        private bool m_hidePurchaseQuote;

        /// <summary>Internal Storage for the HowLate property.</summary>
        private short m_howLate;

        /// <summary>Internal Storage for the InvCmt property.</summary>
        private string m_invCmt = string.Empty;

        /// <summary>Internal Storage for the InvCmtF property.</summary>
        private string m_invCmtF = string.Empty;

        /// <summary>Internal Storage for the LateChrge property.</summary>
        private double m_lateChrge;

        /// <summary>Internal Storage for the OrdCmt property.</summary>
        private string m_ordCmt = string.Empty;

        /// <summary>Internal Storage for the OrdCmtF property.</summary>
        private string m_ordCmtF = string.Empty;

        /// <summary>Internal Storage for the CompAddrOnSalesQuote property.</summary>
        private bool m_compAddrOnSalesQuote;

        /// <summary>Internal Storage for the PrintSalesPerson property.</summary>
        private bool m_printSalesPerson;

        /// <summary>Internal Storage for the CompAddrOnPO property.</summary>
        private bool m_compAddrOnPO;

        /// <summary>Internal Storage for the CompAddrOnReceipt property.</summary>
        private bool m_compAddrOnReceipt;

        /// <summary>Internal Storage for the CompAddrOnSalesOrder property.</summary>
        private bool m_compAddrOnSalesOrder;

        /// <summary>Internal Storage for the PrntTaxId property.</summary>
        private bool m_prntTaxId;

        /// <summary>Internal Storage for the ProvState property.</summary>
        private short m_provState;

        /// <summary>Internal Storage for the PSlpAddr property.</summary>
        private bool m_pSlpAddr;

        /// <summary>Internal Storage for the QtCmt property.</summary>
        private string m_qtCmt = string.Empty;

        /// <summary>Internal Storage for the QtCmtF property.</summary>
        private string m_qtCmtF = string.Empty;

        /// <summary>Internal Storage for the RQSupID property.</summary>
        private int m_rQSupID;

        /// <summary>Internal Storage for the StmtDays property.</summary>
        private short m_stmtDays;

        /// <summary>Internal Storage for the TaxAuthId property.</summary>
        private int m_taxAuthId;

        /// <summary>Internal Storage for the VDiscBfTx property.</summary>
        private bool m_vDiscBfTx;

        /// <summary>Internal Storage for the VerifySeqCheque property.</summary>
        private bool m_verifySeqCheque;

        /// <summary>Internal Storage for the VerifySeqDeposit property.</summary>
        private bool m_verifySeqDeposit;

        /// <summary>Internal Storage for the VerifySeqDepositSlip property.</summary>
        private bool m_verifySeqDepositSlip;

        /// <summary>Internal Storage for the VerifySeqInvc property.</summary>
        private bool m_verifySeqInvc;

        /// <summary>Internal Storage for the VerifySeqPurOrder property.</summary>
        private bool m_verifySeqPurOrder;

        /// <summary>Internal Storage for the VerifySeqSalesQuote property.</summary>
        private bool m_verifySeqSalesQuote;

        /// <summary>Internal Storage for the VerifySeqReceipt property.</summary>
        private bool m_verifySeqReceipt;

        /// <summary>Internal Storage for the VerifySeqTimeSlip property.</summary>
        private bool m_verifySeqTimeSlip;

        /// <summary>Internal Storage for the WantInt property.</summary>
        private bool m_wantInt;

        /// <summary>Internal Storage for the DfVenCity property.</summary>
        private string m_dfVenCity = string.Empty;

        /// <summary>Internal Storage for the DfVenProv property.</summary>
        private string m_dfVenProv = string.Empty;

        /// <summary>Internal Storage for the DfVenCoun property.</summary>
        private string m_dfVenCoun = string.Empty;

        /// <summary>Internal Storage for the DfCenCity property.</summary>
        private string m_dfCenCity = string.Empty;

        /// <summary>Internal Storage for the DfCenProv property.</summary>
        private string m_dfCenProv = string.Empty;

        /// <summary>Internal Storage for the DfCenCoun property.</summary>
        private string m_dfCenCoun = string.Empty;

        /// <summary>Internal Storage for the UseNextAvailNumInv property.</summary>
        private bool m_useNextAvailNumInv;

        /// <summary>Internal Storage for the UseNextAvailNumSalesQuote property.</summary>
        private bool m_useNextAvailNumSalesQuote;

        /// <summary>Internal Storage for the UseNextAvailNumReceipt property.</summary>
        private bool m_useNextAvailNumReceipt;

        /// <summary>Internal Storage for the UseNextAvailNumDeposit property.</summary>
        private bool m_useNextAvailNumDeposit;

        /// <summary>Internal Storage for the UseNextAvailNumPurOrder property.</summary>
        private bool m_useNextAvailNumPurOrder;

        /// <summary>Internal Storage for the UseNextAvailNumCheque property.</summary>
        private bool m_useNextAvailNumCheque;

        /// <summary>Internal Storage for the UseNextAvailNumTimeSlip property.</summary>
        private bool m_useNextAvailNumTimeSlip;

        /// <summary>Internal Storage for the UseNextAvailNumDepositSlip property.</summary>
        private bool m_useNextAvailNumDepositSlip;

        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public CompVCDHO()
        {
        }
        #endregion

        #region Properties
        /// <summary>Gets/sets the value of APAgePrd1.</summary>
        public short APAgePrd1
        {
            get { return m_aPAgePrd1; }
            set { m_aPAgePrd1 = value; }
        }

        /// <summary>Gets/sets the value of APAgePrd2.</summary>
        public short APAgePrd2
        {
            get { return m_aPAgePrd2; }
            set { m_aPAgePrd2 = value; }
        }

        /// <summary>Gets/sets the value of APAgePrd3.</summary>
        public short APAgePrd3
        {
            get { return m_aPAgePrd3; }
            set { m_aPAgePrd3 = value; }
        }

        /// <summary>Gets/sets the value of ARAgePrd1.</summary>
        public short ARAgePrd1
        {
            get { return m_aRAgePrd1; }
            set { m_aRAgePrd1 = value; }
        }

        /// <summary>Gets/sets the value of ARAgePrd2.</summary>
        public short ARAgePrd2
        {
            get { return m_aRAgePrd2; }
            set { m_aRAgePrd2 = value; }
        }

        /// <summary>Gets/sets the value of ARAgePrd3.</summary>
        public short ARAgePrd3
        {
            get { return m_aRAgePrd3; }
            set { m_aRAgePrd3 = value; }
        }

        /// <summary>Gets/sets the value of BatchCheques.</summary>
        public bool BatchCheques
        {
            get { return m_batchCheques; }
            set { m_batchCheques = value; }
        }

        /// <summary>Gets/sets the value of BatchDeposits.</summary>
        public bool BatchDeposits
        {
            get { return m_batchDeposits; }
            set { m_batchDeposits = value; }
        }

        /// <summary>Gets/sets the value of BatchDepositSlip.</summary>
        public bool BatchDepositSlip
        {
            get { return m_batchDepositSlip; }
            set { m_batchDepositSlip = value; }
        }

        /// <summary>Gets/sets the value of BatchSalesInvcs.</summary>
        public bool BatchSalesInvcs
        {
            get { return m_batchSalesInvcs; }
            set { m_batchSalesInvcs = value; }
        }

        /// <summary>Gets/sets the value of BatchPurOrders.</summary>
        public bool BatchPurOrders
        {
            get { return m_batchPurOrders; }
            set { m_batchPurOrders = value; }
        }

        /// <summary>Gets/sets the value of BatchPSlp.</summary>
        public bool BatchPSlp
        {
            get { return m_batchPSlp; }
            set { m_batchPSlp = value; }
        }

        /// <summary>Gets/sets the value of BatchReceipts.</summary>
        public bool BatchReceipts
        {
            get { return m_batchReceipts; }
            set { m_batchReceipts = value; }
        }

        /// <summary>Gets/sets the value of BatchSalesOrders.</summary>
        public bool BatchSalesOrders
        {
            get { return m_batchSalesOrders; }
            set { m_batchSalesOrders = value; }
        }

        /// <summary>Gets/sets the value of BatchSalesQuotes.</summary>
        public bool BatchSalesQuotes
        {
            get { return m_batchSalesQuotes; }
            set { m_batchSalesQuotes = value; }
        }

        /// <summary>Gets/sets the value of BatchStatements.</summary>
        public bool BatchStatements
        {
            get { return m_batchStatements; }
            set { m_batchStatements = value; }
        }

        /// <summary>Gets/sets the value of BatchTimeSlips.</summary>
        public bool BatchTimeSlips
        {
            get { return m_batchTimeSlips; }
            set { m_batchTimeSlips = value; }
        }

        /// <summary>Gets/sets the value of CustomerDiscountBeforeTax.</summary>
        public bool CustomerDiscountBeforeTax
        {
            get { return m_customerDiscountBeforeTax; }
            set { m_customerDiscountBeforeTax = value; }
        }

        /// <summary>Gets/sets the value of CDiscLine.</summary>
        public bool CDiscLine
        {
            get { return m_cDiscLine; }
            set { m_cDiscLine = value; }
        }

        /// <summary>Gets/sets the value of CenDSAdd.</summary>
        public bool CenDSAdd
        {
            get { return m_cenDSAdd; }
            set { m_cenDSAdd = value; }
        }

        /// <summary>Gets/sets the value of CompAddrOnSalesInvc.</summary>
        public bool CompAddrOnSalesInvc
        {
            get { return m_compAddrOnSalesInvc; }
            set { m_compAddrOnSalesInvc = value; }
        }

        /// <summary>Gets/sets the value of CompAddrOnStatement.</summary>
        public bool CompAddrOnStatement
        {
            get { return m_compAddrOnStatement; }
            set { m_compAddrOnStatement = value; }
        }

        /// <summary>Gets/sets the value of CnfmChqPrn.</summary>
        public bool CnfmChqPrn
        {
            get { return m_cnfmChqPrn; }
            set { m_cnfmChqPrn = value; }
        }

        /// <summary>Gets/sets the value of CnfmDSlpPrn.</summary>
        public bool CnfmDSlpPrn
        {
            get { return m_cnfmDSlpPrn; }
            set { m_cnfmDSlpPrn = value; }
        }

        /// <summary>Gets/sets the value of ChkDupInvoice.</summary>
        public bool ChkDupInvoice
        {
            get { return m_chkDupInvoice; }
            set { m_chkDupInvoice = value; }
        }

        /// <summary>Gets/sets the value of ChkDupReceipt.</summary>
        public bool ChkDupReceipt
        {
            get { return m_chkDupReceipt; }
            set { m_chkDupReceipt = value; }
        }

        /// <summary>Gets/sets the value of CnfmInvPrn.</summary>
        public bool CnfmInvPrn
        {
            get { return m_cnfmInvPrn; }
            set { m_cnfmInvPrn = value; }
        }

        /// <summary>Gets/sets the value of ChkPSlp.</summary>
        public bool ChkPSlp
        {
            get { return m_chkPSlp; }
            set { m_chkPSlp = value; }
        }

        /// <summary>Gets/sets the value of CnfmPOPrn.</summary>
        public bool CnfmPOPrn
        {
            get { return m_cnfmPOPrn; }
            set { m_cnfmPOPrn = value; }
        }

        /// <summary>Gets/sets the value of CnfmQTPrn.</summary>
        public bool CnfmQTPrn
        {
            get { return m_cnfmQTPrn; }
            set { m_cnfmQTPrn = value; }
        }

        /// <summary>Gets/sets the value of CnfmRcPrn.</summary>
        public bool CnfmRcPrn
        {
            get { return m_cnfmRcPrn; }
            set { m_cnfmRcPrn = value; }
        }

        /// <summary>Gets/sets the value of CnfmSOPrn.</summary>
        public bool CnfmSOPrn
        {
            get { return m_cnfmSOPrn; }
            set { m_cnfmSOPrn = value; }
        }

        /// <summary>Gets/sets the value of CnfmTSPrn.</summary>
        public bool CnfmTSPrn
        {
            get { return m_cnfmTSPrn; }
            set { m_cnfmTSPrn = value; }
        }

        /// <summary>Gets/sets the value of CompId.</summary>
        public int CompId
        {
            get { return m_compId; }
            set { m_compId = value; }
        }

        /// <summary>Gets/sets the value of CusDscDay.</summary>
        public short CusDscDay
        {
            get { return m_cusDscDay; }
            set { m_cusDscDay = value; }
        }

        /// <summary>Gets/sets the value of CusDscPer.</summary>
        public double CusDscPer
        {
            get { return m_cusDscPer; }
            set { m_cusDscPer = value; }
        }

        /// <summary>Gets/sets the value of CusNetDay.</summary>
        public short CusNetDay
        {
            get { return m_cusNetDay; }
            set { m_cusNetDay = value; }
        }

        /// <summary>Gets/sets the value of CustStat.</summary>
        public bool CustStat
        {
            get { return m_custStat; }
            set { m_custStat = value; }
        }

        /// <summary>Gets/sets the value of DefETCust.</summary>
        public int DefETCust
        {
            get { return m_defETCust; }
            set { m_defETCust = value; }
        }

        /// <summary>Gets/sets the value of DefTaxCode.</summary>
        public int DefTaxCode
        {
            get { return m_defTaxCode; }
            set { m_defTaxCode = value; }
        }

        /// <summary>Gets/sets the value of HideSalesOrder.</summary>
        public bool HideSalesOrder
        {
            get { return m_hideSalesOrder; }
            set { m_hideSalesOrder = value; }
        }

        /// <summary>Gets/sets the value of HidePurchaseOrder.</summary>
        public bool HidePurchaseOrder
        {
            get { return m_hidePurchaseOrder; }
            set { m_hidePurchaseOrder = value; }
        }

        /// <summary>Gets/sets the value of HidePSlpC.</summary>
        public bool HidePSlpC
        {
            get { return m_hidePSlpC; }
            set { m_hidePSlpC = value; }
        }

        /// <summary>Gets/sets the value of HideSalesQuote.</summary>
        public bool HideSalesQuote
        {
            get { return m_hideSalesQuote; }
            set { m_hideSalesQuote = value; }
        }

        /// <summary>Gets/sets the value of HidePurchaseQuote.</summary>
        public bool HidePurchaseQuote
        {
            get { return m_hidePurchaseQuote; }
            set { m_hidePurchaseQuote = value; }
        }

        /// <summary>Gets/sets the value of HowLate.</summary>
        public short HowLate
        {
            get { return m_howLate; }
            set { m_howLate = value; }
        }

        /// <summary>Gets/sets the value of InvCmt.</summary>
        public string InvCmt
        {
            get { return m_invCmt; }
            set { m_invCmt = value; }
        }

        /// <summary>Gets/sets the value of InvCmtF.</summary>
        public string InvCmtF
        {
            get { return m_invCmtF; }
            set { m_invCmtF = value; }
        }

        /// <summary>Gets/sets the value of LateChrge.</summary>
        public double LateChrge
        {
            get { return m_lateChrge; }
            set { m_lateChrge = value; }
        }

        /// <summary>Gets/sets the value of OrdCmt.</summary>
        public string OrdCmt
        {
            get { return m_ordCmt; }
            set { m_ordCmt = value; }
        }

        /// <summary>Gets/sets the value of OrdCmtF.</summary>
        public string OrdCmtF
        {
            get { return m_ordCmtF; }
            set { m_ordCmtF = value; }
        }

        /// <summary>Gets/sets the value of CompAddrOnSalesQuote.</summary>
        public bool CompAddrOnSalesQuote
        {
            get { return m_compAddrOnSalesQuote; }
            set { m_compAddrOnSalesQuote = value; }
        }

        /// <summary>Gets/sets the value of PrintSalesPerson.</summary>
        public bool PrintSalesPerson
        {
            get { return m_printSalesPerson; }
            set { m_printSalesPerson = value; }
        }

        /// <summary>Gets/sets the value of CompAddrOnPO.</summary>
        public bool CompAddrOnPO
        {
            get { return m_compAddrOnPO; }
            set { m_compAddrOnPO = value; }
        }

        /// <summary>Gets/sets the value of CompAddrOnReceipt.</summary>
        public bool CompAddrOnReceipt
        {
            get { return m_compAddrOnReceipt; }
            set { m_compAddrOnReceipt = value; }
        }

        /// <summary>Gets/sets the value of CompAddrOnSalesOrder.</summary>
        public bool CompAddrOnSalesOrder
        {
            get { return m_compAddrOnSalesOrder; }
            set { m_compAddrOnSalesOrder = value; }
        }

        /// <summary>Gets/sets the value of PrntTaxId.</summary>
        public bool PrntTaxId
        {
            get { return m_prntTaxId; }
            set { m_prntTaxId = value; }
        }

        /// <summary>Gets/sets the value of ProvState.</summary>
        public short ProvState
        {
            get { return m_provState; }
            set { m_provState = value; }
        }

        /// <summary>Gets/sets the value of PSlpAddr.</summary>
        public bool PSlpAddr
        {
            get { return m_pSlpAddr; }
            set { m_pSlpAddr = value; }
        }

        /// <summary>Gets/sets the value of QtCmt.</summary>
        public string QtCmt
        {
            get { return m_qtCmt; }
            set { m_qtCmt = value; }
        }

        /// <summary>Gets/sets the value of QtCmtF.</summary>
        public string QtCmtF
        {
            get { return m_qtCmtF; }
            set { m_qtCmtF = value; }
        }

        /// <summary>Gets/sets the value of RQSupID.</summary>
        public int RQSupID
        {
            get { return m_rQSupID; }
            set { m_rQSupID = value; }
        }

        /// <summary>Gets/sets the value of StmtDays.</summary>
        public short StmtDays
        {
            get { return m_stmtDays; }
            set { m_stmtDays = value; }
        }

        /// <summary>Gets/sets the value of TaxAuthId.</summary>
        public int TaxAuthId
        {
            get { return m_taxAuthId; }
            set { m_taxAuthId = value; }
        }

        /// <summary>Gets/sets the value of VDiscBfTx.</summary>
        public bool VDiscBfTx
        {
            get { return m_vDiscBfTx; }
            set { m_vDiscBfTx = value; }
        }

        /// <summary>Gets/sets the value of VerifySeqCheque.</summary>
        public bool VerifySeqCheque
        {
            get { return m_verifySeqCheque; }
            set { m_verifySeqCheque = value; }
        }

        /// <summary>Gets/sets the value of VerifySeqDeposit.</summary>
        public bool VerifySeqDeposit
        {
            get { return m_verifySeqDeposit; }
            set { m_verifySeqDeposit = value; }
        }

        /// <summary>Gets/sets the value of VerifySeqDepositSlip.</summary>
        public bool VerifySeqDepositSlip
        {
            get { return m_verifySeqDepositSlip; }
            set { m_verifySeqDepositSlip = value; }
        }

        /// <summary>Gets/sets the value of VerifySeqInvc.</summary>
        public bool VerifySeqInvc
        {
            get { return m_verifySeqInvc; }
            set { m_verifySeqInvc = value; }
        }

        /// <summary>Gets/sets the value of VerifySeqPurOrder.</summary>
        public bool VerifySeqPurOrder
        {
            get { return m_verifySeqPurOrder; }
            set { m_verifySeqPurOrder = value; }
        }

        /// <summary>Gets/sets the value of VerifySeqSalesQuote.</summary>
        public bool VerifySeqSalesQuote
        {
            get { return m_verifySeqSalesQuote; }
            set { m_verifySeqSalesQuote = value; }
        }

        /// <summary>Gets/sets the value of VerifySeqReceipt.</summary>
        public bool VerifySeqReceipt
        {
            get { return m_verifySeqReceipt; }
            set { m_verifySeqReceipt = value; }
        }

        /// <summary>Gets/sets the value of VerifySeqTimeSlip.</summary>
        public bool VerifySeqTimeSlip
        {
            get { return m_verifySeqTimeSlip; }
            set { m_verifySeqTimeSlip = value; }
        }

        /// <summary>Gets/sets the value of WantInt.</summary>
        public bool WantInt
        {
            get { return m_wantInt; }
            set { m_wantInt = value; }
        }

        /// <summary>Gets/sets the value of DfVenCity.</summary>
        public string DfVenCity
        {
            get { return m_dfVenCity; }
            set { m_dfVenCity = value; }
        }

        /// <summary>Gets/sets the value of DfVenProv.</summary>
        public string DfVenProv
        {
            get { return m_dfVenProv; }
            set { m_dfVenProv = value; }
        }

        /// <summary>Gets/sets the value of DfVenCoun.</summary>
        public string DfVenCoun
        {
            get { return m_dfVenCoun; }
            set { m_dfVenCoun = value; }
        }

        /// <summary>Gets/sets the value of DfCenCity.</summary>
        public string DfCenCity
        {
            get { return m_dfCenCity; }
            set { m_dfCenCity = value; }
        }

        /// <summary>Gets/sets the value of DfCenProv.</summary>
        public string DfCenProv
        {
            get { return m_dfCenProv; }
            set { m_dfCenProv = value; }
        }

        /// <summary>Gets/sets the value of DfCenCoun.</summary>
        public string DfCenCoun
        {
            get { return m_dfCenCoun; }
            set { m_dfCenCoun = value; }
        }

        /// <summary>Gets/sets the value of UseNextAvailNumInv.</summary>
        public bool UseNextAvailNumInv
        {
            get { return m_useNextAvailNumInv; }
            set { m_useNextAvailNumInv = value; }
        }

        /// <summary>Gets/sets the value of UseNextAvailNumSalesQuote.</summary>
        public bool UseNextAvailNumSalesQuote
        {
            get { return m_useNextAvailNumSalesQuote; }
            set { m_useNextAvailNumSalesQuote = value; }
        }

        /// <summary>Gets/sets the value of UseNextAvailNumReceipt.</summary>
        public bool UseNextAvailNumReceipt
        {
            get { return m_useNextAvailNumReceipt; }
            set { m_useNextAvailNumReceipt = value; }
        }

        /// <summary>Gets/sets the value of UseNextAvailNumDeposit.</summary>
        public bool UseNextAvailNumDeposit
        {
            get { return m_useNextAvailNumDeposit; }
            set { m_useNextAvailNumDeposit = value; }
        }

        /// <summary>Gets/sets the value of UseNextAvailNumPurOrder.</summary>
        public bool UseNextAvailNumPurOrder
        {
            get { return m_useNextAvailNumPurOrder; }
            set { m_useNextAvailNumPurOrder = value; }
        }

        /// <summary>Gets/sets the value of UseNextAvailNumCheque.</summary>
        public bool UseNextAvailNumCheque
        {
            get { return m_useNextAvailNumCheque; }
            set { m_useNextAvailNumCheque = value; }
        }

        /// <summary>Gets/sets the value of UseNextAvailNumTimeSlip.</summary>
        public bool UseNextAvailNumTimeSlip
        {
            get { return m_useNextAvailNumTimeSlip; }
            set { m_useNextAvailNumTimeSlip = value; }
        }

        /// <summary>Gets/sets the value of UseNextAvailNumDepositSlip.</summary>
        public bool UseNextAvailNumDepositSlip
        {
            get { return m_useNextAvailNumDepositSlip; }
            set { m_useNextAvailNumDepositSlip = value; }
        }

        #endregion

        #region Key Property
        /// <summary>
        /// This property returns the values of the key columns in a KeyInfo
        /// object that can be used as a key into a KeyedCollection class.
        /// </summary>
        public override KeyInfoBase Key
        {
            get { return new KeyInfo<int>(CompId); }
        }
        #endregion

        #region Helper Functions
        /// <summary>
        /// Returns true if the specified object holds the same values as this one.
        /// </summary>
        public override bool Equals(object o)
        {
            if (!base.Equals(o))
            {
                return false;
            }

            CompVCDHO c = (CompVCDHO)o;
            if (!object.Equals(m_aPAgePrd1, c.m_aPAgePrd1))
                return false;
            if (!object.Equals(m_aPAgePrd2, c.m_aPAgePrd2))
                return false;
            if (!object.Equals(m_aPAgePrd3, c.m_aPAgePrd3))
                return false;
            if (!object.Equals(m_aRAgePrd1, c.m_aRAgePrd1))
                return false;
            if (!object.Equals(m_aRAgePrd2, c.m_aRAgePrd2))
                return false;
            if (!object.Equals(m_aRAgePrd3, c.m_aRAgePrd3))
                return false;
            if (!object.Equals(m_batchCheques, c.m_batchCheques))
                return false;
            if (!object.Equals(m_batchDeposits, c.m_batchDeposits))
                return false;
            if (!object.Equals(m_batchDepositSlip, c.m_batchDepositSlip))
                return false;
            if (!object.Equals(m_batchSalesInvcs, c.m_batchSalesInvcs))
                return false;
            if (!object.Equals(m_batchPurOrders, c.m_batchPurOrders))
                return false;
            if (!object.Equals(m_batchPSlp, c.m_batchPSlp))
                return false;
            if (!object.Equals(m_batchReceipts, c.m_batchReceipts))
                return false;
            if (!object.Equals(m_batchSalesOrders, c.m_batchSalesOrders))
                return false;
            if (!object.Equals(m_batchSalesQuotes, c.m_batchSalesQuotes))
                return false;
            if (!object.Equals(m_batchStatements, c.m_batchStatements))
                return false;
            if (!object.Equals(m_batchTimeSlips, c.m_batchTimeSlips))
                return false;
            if (!object.Equals(m_customerDiscountBeforeTax, c.m_customerDiscountBeforeTax))
                return false;
            if (!object.Equals(m_cDiscLine, c.m_cDiscLine))
                return false;
            if (!object.Equals(m_cenDSAdd, c.m_cenDSAdd))
                return false;
            if (!object.Equals(m_compAddrOnSalesInvc, c.m_compAddrOnSalesInvc))
                return false;
            if (!object.Equals(m_compAddrOnStatement, c.m_compAddrOnStatement))
                return false;
            if (!object.Equals(m_cnfmChqPrn, c.m_cnfmChqPrn))
                return false;
            if (!object.Equals(m_cnfmDSlpPrn, c.m_cnfmDSlpPrn))
                return false;
            if (!object.Equals(m_chkDupInvoice, c.m_chkDupInvoice))
                return false;
            if (!object.Equals(m_chkDupReceipt, c.m_chkDupReceipt))
                return false;
            if (!object.Equals(m_cnfmInvPrn, c.m_cnfmInvPrn))
                return false;
            if (!object.Equals(m_chkPSlp, c.m_chkPSlp))
                return false;
            if (!object.Equals(m_cnfmPOPrn, c.m_cnfmPOPrn))
                return false;
            if (!object.Equals(m_cnfmQTPrn, c.m_cnfmQTPrn))
                return false;
            if (!object.Equals(m_cnfmRcPrn, c.m_cnfmRcPrn))
                return false;
            if (!object.Equals(m_cnfmSOPrn, c.m_cnfmSOPrn))
                return false;
            if (!object.Equals(m_cnfmTSPrn, c.m_cnfmTSPrn))
                return false;
            if (!object.Equals(m_compId, c.m_compId))
                return false;
            if (!object.Equals(m_cusDscDay, c.m_cusDscDay))
                return false;
            if (!object.Equals(m_cusDscPer, c.m_cusDscPer))
                return false;
            if (!object.Equals(m_cusNetDay, c.m_cusNetDay))
                return false;
            if (!object.Equals(m_custStat, c.m_custStat))
                return false;
            if (!object.Equals(m_defETCust, c.m_defETCust))
                return false;
            if (!object.Equals(m_defTaxCode, c.m_defTaxCode))
                return false;
            if (!object.Equals(m_hideSalesOrder, c.m_hideSalesOrder))
                return false;
            if (!object.Equals(m_hidePurchaseOrder, c.m_hidePurchaseOrder))
                return false;
            if (!object.Equals(m_hidePSlpC, c.m_hidePSlpC))
                return false;
            if (!object.Equals(m_hideSalesQuote, c.m_hideSalesQuote))
                return false;
            if (!object.Equals(m_hidePurchaseQuote, c.m_hidePurchaseQuote))
                return false;
            if (!object.Equals(m_howLate, c.m_howLate))
                return false;
            if (!object.Equals(m_invCmt, c.m_invCmt))
                return false;
            if (!object.Equals(m_invCmtF, c.m_invCmtF))
                return false;
            if (!object.Equals(m_lateChrge, c.m_lateChrge))
                return false;
            if (!object.Equals(m_ordCmt, c.m_ordCmt))
                return false;
            if (!object.Equals(m_ordCmtF, c.m_ordCmtF))
                return false;
            if (!object.Equals(m_compAddrOnSalesQuote, c.m_compAddrOnSalesQuote))
                return false;
            if (!object.Equals(m_printSalesPerson, c.m_printSalesPerson))
                return false;
            if (!object.Equals(m_compAddrOnPO, c.m_compAddrOnPO))
                return false;
            if (!object.Equals(m_compAddrOnReceipt, c.m_compAddrOnReceipt))
                return false;
            if (!object.Equals(m_compAddrOnSalesOrder, c.m_compAddrOnSalesOrder))
                return false;
            if (!object.Equals(m_prntTaxId, c.m_prntTaxId))
                return false;
            if (!object.Equals(m_provState, c.m_provState))
                return false;
            if (!object.Equals(m_pSlpAddr, c.m_pSlpAddr))
                return false;
            if (!object.Equals(m_qtCmt, c.m_qtCmt))
                return false;
            if (!object.Equals(m_qtCmtF, c.m_qtCmtF))
                return false;
            if (!object.Equals(m_rQSupID, c.m_rQSupID))
                return false;
            if (!object.Equals(m_stmtDays, c.m_stmtDays))
                return false;
            if (!object.Equals(m_taxAuthId, c.m_taxAuthId))
                return false;
            if (!object.Equals(m_vDiscBfTx, c.m_vDiscBfTx))
                return false;
            if (!object.Equals(m_verifySeqCheque, c.m_verifySeqCheque))
                return false;
            if (!object.Equals(m_verifySeqDeposit, c.m_verifySeqDeposit))
                return false;
            if (!object.Equals(m_verifySeqDepositSlip, c.m_verifySeqDepositSlip))
                return false;
            if (!object.Equals(m_verifySeqInvc, c.m_verifySeqInvc))
                return false;
            if (!object.Equals(m_verifySeqPurOrder, c.m_verifySeqPurOrder))
                return false;
            if (!object.Equals(m_verifySeqSalesQuote, c.m_verifySeqSalesQuote))
                return false;
            if (!object.Equals(m_verifySeqReceipt, c.m_verifySeqReceipt))
                return false;
            if (!object.Equals(m_verifySeqTimeSlip, c.m_verifySeqTimeSlip))
                return false;
            if (!object.Equals(m_wantInt, c.m_wantInt))
                return false;
            if (!object.Equals(m_dfVenCity, c.m_dfVenCity))
                return false;
            if (!object.Equals(m_dfVenProv, c.m_dfVenProv))
                return false;
            if (!object.Equals(m_dfVenCoun, c.m_dfVenCoun))
                return false;
            if (!object.Equals(m_dfCenCity, c.m_dfCenCity))
                return false;
            if (!object.Equals(m_dfCenProv, c.m_dfCenProv))
                return false;
            if (!object.Equals(m_dfCenCoun, c.m_dfCenCoun))
                return false;
            if (!object.Equals(m_useNextAvailNumInv, c.m_useNextAvailNumInv))
                return false;
            if (!object.Equals(m_useNextAvailNumSalesQuote, c.m_useNextAvailNumSalesQuote))
                return false;
            if (!object.Equals(m_useNextAvailNumReceipt, c.m_useNextAvailNumReceipt))
                return false;
            if (!object.Equals(m_useNextAvailNumDeposit, c.m_useNextAvailNumDeposit))
                return false;
            if (!object.Equals(m_useNextAvailNumPurOrder, c.m_useNextAvailNumPurOrder))
                return false;
            if (!object.Equals(m_useNextAvailNumCheque, c.m_useNextAvailNumCheque))
                return false;
            if (!object.Equals(m_useNextAvailNumTimeSlip, c.m_useNextAvailNumTimeSlip))
                return false;
            if (!object.Equals(m_useNextAvailNumDepositSlip, c.m_useNextAvailNumDepositSlip))
                return false;

            return true;
        }

        /// <summary>
        /// Returns a hash code appropriate for the current instance.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Creates a shallow copy of the current object.
        /// </summary>
        public override object Clone()
        {
            return (CompVCDHO)base.Clone();
        }

        /// <summary>
        /// Returns an audit stamp revision, which the table's audit columns hold.
        /// </summary>
        public override Revision CreateNewRevision()
        {
            return new AuditStampRevision();
        }
        #endregion
    }
}
