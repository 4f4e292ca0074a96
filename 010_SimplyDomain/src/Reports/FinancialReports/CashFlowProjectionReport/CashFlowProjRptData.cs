using System;
using System.Collections.Generic;

using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.FinancialReports.CashFlowProjectionReport
{
    /// <summary>
    /// Kind of a cash-flow projection row. Rows of one date are ordered by it: the opening balance,
    /// receipts, payments, the recurring entries, the end balance, then the three closing rows.
    /// </summary>
    public enum RptJourType
    {
        OpenBalance = 0,
        OverdueAR = 1,
        Receipt = 2,
        OverdueAP = 3,
        Payment = 4,
        EndBalance = 50,
        NetChange = 51,
        LowestBalance = 52,
        HighestBalance = 53,
    }

    /// <summary>Kind of a recurring-entry row of the cash-flow projection, after the receipts and payments.</summary>
    public enum REPORT_JOURNAL_TYPES
    {
        REPORT_JOUR_GENERAL = 10,
        REPORT_JOUR_PURCHASE = 11,
        REPORT_JOUR_SALE = 12,
        REPORT_JOUR_PAYMENT = 13,
        REPORT_JOUR_PAYROLL = 14,
        REPORT_JOUR_INV_ADJ = 15,
    }

    /// <summary>
    /// One row of the cash-flow projection report: a receipt, a payment or a recurring entry on a
    /// date, with the running balance, or one of the balance rows.
    /// </summary>
    public class CashFlowProjRptData
    {
        public DateTime? Date { get; set; }
        public string Description { get; set; }
        public double Amount { get; set; }
        public double Balance { get; set; }
        /// <summary>The balance at the end of the row's date (used for the lowest and highest balance).</summary>
        public double BalanceSpecial { get; set; }
        /// <summary>The journal of the row (SIMPLY_BOOK_ID value).</summary>
        public int Journal { get; set; }
        public int RptJourType { get; set; }
        /// <summary>The recurring entry's header, 0 for other rows.</summary>
        public int RCHdrId { get; set; }
        /// <summary>The invoice (source) of a receipt or payment.</summary>
        public string Invoice { get; set; }
        public int VenCusId { get; set; }
        public int TrId { get; set; }
        public int TrDtId { get; set; }
        /// <summary>False while the row still holds a payment of the invoice rather than the invoice itself.</summary>
        public bool IsInvoiceReady { get; set; }
        public bool IsOpenBalanceRow { get; set; }
        public bool IsEndBalanceRow { get; set; }
        public bool IsLast3Rows { get; set; }

        /// <summary>The journal's name, shown in the detail report.</summary>
        public string JournalDescription
        {
            get
            {
                string key;
                switch ((SIMPLY_BOOK_ID)Journal)
                {
                    case SIMPLY_BOOK_ID.GENERAL_JOURNAL: key = "GENJOUR"; break;
                    case SIMPLY_BOOK_ID.PURCHASES_JOURNAL: key = "PURJOUR"; break;
                    case SIMPLY_BOOK_ID.PAYMENTS_JOURNAL: key = "PAYJOUR"; break;
                    case SIMPLY_BOOK_ID.SALES_JOURNAL: key = "SALEJOUR"; break;
                    case SIMPLY_BOOK_ID.RECEIPTS_JOURNAL: key = "RECJOUR"; break;
                    case SIMPLY_BOOK_ID.PAYROLL_JOURNAL: key = "EMPJOUR"; break;
                    case SIMPLY_BOOK_ID.ADJUSTMENTS_JOURNAL: key = "ADJJOUR"; break;
                    default: return "";
                }
                return SimplyLanguage.Instance.GetString("Bookrep", key);
            }
        }

        public CashFlowProjRptData Clone()
        {
            return (CashFlowProjRptData)MemberwiseClone();
        }

        /// <summary>The first row: the account's balance on the as-at date.</summary>
        public void FillOpenBalanceData(double openingBalance, DateTime? asAtDate)
        {
            IsOpenBalanceRow = true;
            Date = asAtDate;
            Amount = 0;
            Balance = openingBalance;
            BalanceSpecial = openingBalance;
            RptJourType = (int)CashFlowProjectionReport.RptJourType.OpenBalance;
            Description = SimplyLanguage.Instance.GetString("ScfRep", "SCF_CASHBEG");
        }

        /// <summary>The last row: the balance after the last row, on the end date.</summary>
        public void FillEndBalanceRow(double endBalance, DateTime? endDate)
        {
            IsEndBalanceRow = true;
            Date = endDate;
            Amount = 0;
            Balance = endBalance;
            BalanceSpecial = endBalance;
            RptJourType = (int)CashFlowProjectionReport.RptJourType.EndBalance;
            Description = SimplyLanguage.Instance.GetString("ScfRep", "SCF_CASHEND");
        }

        /// <summary>A receivable's row (a customer's invoice or payment), to be received.</summary>
        public void FillReceiptData(CashFlowProjRptNonRecurData rawData)
        {
            FillNonRecurData(rawData, SIMPLY_BOOK_ID.SALESJ, CashFlowProjectionReport.RptJourType.Receipt);
        }

        /// <summary>A payable's row (a vendor's invoice or payment), to be paid.</summary>
        public void FillPaymentData(CashFlowProjRptNonRecurData rawData)
        {
            FillNonRecurData(rawData, SIMPLY_BOOK_ID.PURJ, CashFlowProjectionReport.RptJourType.Payment);
        }

        /// <summary>"source, name" of the invoice's customer (receipts) or vendor (payments).</summary>
        public string GetPaymentDescription(int transType, string source, int venCusId)
        {
            ListRecMgr mgr = Journal == (int)SIMPLY_BOOK_ID.SALESJ
                ? CustomerListRecMgr.Instance
                : VendorListRecMgr.Instance;
            ListRec rec = mgr.GetRecById(venCusId);
            string name = rec == null ? "" : rec.DisplayString;
            return string.IsNullOrEmpty(source) ? name : source + ", " + name;
        }

        private void FillNonRecurData(CashFlowProjRptNonRecurData rawData, SIMPLY_BOOK_ID journal, RptJourType type)
        {
            Journal = (int)journal;
            RptJourType = (int)type;
            Date = rawData.Date;
            Amount = rawData.Amount;
            Invoice = rawData.Source;
            VenCusId = rawData.VenCusId;
            TrId = rawData.TrId;
            TrDtId = rawData.TrDtId;
            IsInvoiceReady = true;
            Description = GetPaymentDescription(rawData.TransType, rawData.Source, rawData.VenCusId);
        }
    }

    /// <summary>Orders cash-flow rows by date, then by row kind.</summary>
    public class CashFlowProjRptDateComparer<T> : IComparer<T> where T : CashFlowProjRptData
    {
        public int Compare(T x, T y)
        {
            int result = Nullable.Compare(x.Date, y.Date);
            if (result != 0)
            {
                return result;
            }
            return x.RptJourType.CompareTo(y.RptJourType);
        }
    }
}
