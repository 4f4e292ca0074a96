/*
 * Supplies the customer-side and vendor-side answers that the aged and overdue reports ask for.
 * VCOverDueReportInfo reads the difference object from its options each time and chooses the
 * ledger from its module. The two abstract difference classes mirror each other member for member:
 * aging periods, resource IDs, labels, readiness, history, order book, selection category,
 * drill-down, and lookups of cheque sources and order status. Each side draws these from its own
 * company settings and records, so a new member must be added to both.
 */
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.MiscFeatures;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.VendCustReports.VCOverdueReports
{
    /// <summary>
    /// Report info shared by the aged and overdue reports: the difference object comes from the
    /// options, and the book is the receivables or payables ledger.
    /// </summary>
    public abstract class VCOverDueReportInfo : ReportInfo
    {
        public VCOverDueReportInfo(VCOverdueReportOptions option)
            : base(option)
        {
        }

        protected VCAgedOverdueReportDiff VCDiff
        {
            // This re-reads the options on every access rather than caching, and it requires
            // OptionsModel to be a VCOverdueReportOptions.
            get { return ((VCOverdueReportOptions)OptionsModel).VCDiff; }
        }

        public override SIMPLY_BOOK_ID BookID
        {
            // Only module CEN maps to receivables; any other module maps to the payables ledger.
            get { return VCDiff.GetModuleID == MODULES.CEN ? SIMPLY_BOOK_ID.ACCOUNTS_RECEIVABLE_LEDGER : SIMPLY_BOOK_ID.ACCOUNTS_PAYABLE_LEDGER; }
        }
    }

    /// <summary>
    /// What the customer aged and overdue reports share: the receivables aging periods, the
    /// customer list, customer history, sales orders and receipts.
    /// </summary>
    public abstract class VCAgedOverdueReportDiffCust : VCAgedOverdueReportDiff
    {
        /// <summary>
        /// Periods are read from CompVC on every access, so a change to the company's receivables
        /// aging settings shows up on the next read.
        /// </summary>
        public override int AgePeriod1 { get { return CompVC.Instance.ARAgePrd1; } }

        public override int AgePeriod2 { get { return CompVC.Instance.ARAgePrd2; } }

        public override int AgePeriod3 { get { return CompVC.Instance.ARAgePrd3; } }

        /// <summary>
        /// Both sort resource IDs are identical on the customer and vendor sides.
        /// </summary>
        public override string VCAgeDetSortString1ResId { get { return "SBL_RPTFLTR_VCAGE_NAME"; } }

        public override string VCAgeDetSortString2ResId { get { return "SBL_RPTFLTR_VCAGE_BALOWE"; } }

        /// <summary>
        /// Customers report deposits and vendors report prepayments; PrepaymentDeposit passes this
        /// resource ID to CacheAndGetPrepayment.
        /// </summary>
        public override string VCAgedOverduePrepaidResId { get { return "VENCENDEPOSIT"; } }

        public override string TotalUnpaidInvoicesLabel { get { return SimplyLanguage.Instance.GetString("Vencenag", "VENCENTOTAL"); } }

        public override string TotalDepositsLabel { get { return SimplyLanguage.Instance.GetString("Vencenag", "VENCENDEPTOTAL"); } }

        public override string InvoiceNotIncludedLabel { get { return SimplyLanguage.Instance.GetString("Vencenag", "VENCENNOTINCL"); } }

        /// <summary>
        /// Both unpaid-invoice members return TotalUnpaidInvoicesLabel and both deposit members
        /// return TotalDepositsLabel. Changing those two labels therefore changes all four.
        /// </summary>
        public override string UnpaidInvoiceTotal { get { return TotalUnpaidInvoicesLabel; } }

        public override string DepositTotal { get { return TotalDepositsLabel; } }

        public override string UnpaidInvoiceSummary { get { return TotalUnpaidInvoicesLabel; } }

        public override string DepositSummary { get { return TotalDepositsLabel; } }

        public override string InvoiceType { get { return CacheAndGetInvoice("CUSTOMINVOICE"); } }

        public override string PrepaymentDeposit { get { return CacheAndGetPrepayment(VCAgedOverduePrepaidResId); } }

        public override bool IsReady { get { return Company.Instance.ReadyCEN; } }

        /// <summary>
        /// A new CustHistory is created on each get, so a caller that needs one object across calls
        /// must keep its own reference.
        /// </summary>
        public override VendCustHistory History { get { return new CustHistory(); } }

        public override MODULES GetModuleID { get { return MODULES.CEN; } }

        public override SIMPLY_BOOK_ID OrderBookId { get { return SIMPLY_BOOK_ID.SALES_ORDER; } }

        public override APARLedgerSelectCategory CreateSelectCategory(ReportOptionsModel opt, int inactiveCheckBoxID)
        {
            // The customer category takes two flags (true, false), while the vendor category takes
            // one.
            return new CustomerCategory(opt, inactiveCheckBoxID, true, false);
        }

        public override DrillDownVCAgedDetail CreateDrillDownToAgedDetailInfo()
        {
            return new DrillDownCustomerAgedDetail();
        }

        /// <summary>The source (cheque number) of the receipt that holds the deposit.</summary>
        public override string GetChequeSource(int chqId)
        {
            // Returns "" when the receipt fails to load, so a missing receipt and a receipt with a
            // blank source look the same to callers.
            ReceiptHeader receipt = new ReceiptHeader(chqId);
            return receipt.Load() ? receipt.Source : "";
        }

        /// <summary>True when the sales order is filled or gone; otherwise gives its number.</summary>
        public override bool isOrderCleared(int orderId, ref string PONum)
        {
            // An order that fails to load counts as cleared and leaves PONum as the caller passed
            // it. Once the order loads, PONum is overwritten with its number whether or not it is
            // cleared.
            SalesOrder order = new SalesOrder(orderId);
            if (!order.Load())
                return true;

            PONum = order.OrderNumber;
            return order.Cleared;
        }
    }

    /// <summary>
    /// What the vendor aged and overdue reports share: the payables aging periods, the vendor
    /// list, vendor history, purchase orders and payments.
    /// </summary>
    public abstract class VCAgedOverdueReportDiffVend : VCAgedOverdueReportDiff
    {
        /// <summary>
        /// These are read from the payables aging settings on every access, mirroring the customer
        /// side.
        /// </summary>
        public override int AgePeriod1 { get { return CompVC.Instance.APAgePrd1; } }

        public override int AgePeriod2 { get { return CompVC.Instance.APAgePrd2; } }

        public override int AgePeriod3 { get { return CompVC.Instance.APAgePrd3; } }

        public override string VCAgeDetSortString1ResId { get { return "SBL_RPTFLTR_VCAGE_NAME"; } }

        public override string VCAgeDetSortString2ResId { get { return "SBL_RPTFLTR_VCAGE_BALOWE"; } }

        public override string VCAgedOverduePrepaidResId { get { return "VENCENPREPAY"; } }

        public override string TotalUnpaidInvoicesLabel { get { return SimplyLanguage.Instance.GetString("Vencenag", "VENCENTOTAL"); } }

        public override string TotalDepositsLabel { get { return SimplyLanguage.Instance.GetString("Vencenag", "VENCENDEPTOTAL"); } }

        public override string InvoiceNotIncludedLabel { get { return SimplyLanguage.Instance.GetString("Vencenag", "VENCENNOTINCL"); } }

        public override string UnpaidInvoiceTotal { get { return TotalUnpaidInvoicesLabel; } }

        public override string DepositTotal { get { return TotalDepositsLabel; } }

        public override string UnpaidInvoiceSummary { get { return TotalUnpaidInvoicesLabel; } }

        public override string DepositSummary { get { return TotalDepositsLabel; } }

        public override string InvoiceType { get { return CacheAndGetInvoice("VENDORINVOICE"); } }

        public override string PrepaymentDeposit { get { return CacheAndGetPrepayment(VCAgedOverduePrepaidResId); } }

        /// <summary>
        /// Readiness follows the company's vendor module flag rather than the customer one.
        /// </summary>
        public override bool IsReady { get { return Company.Instance.ReadyVEN; } }

        public override VendCustHistory History { get { return new VendHistory(); } }

        public override MODULES GetModuleID { get { return MODULES.VEN; } }

        public override SIMPLY_BOOK_ID OrderBookId { get { return SIMPLY_BOOK_ID.PURCHASE_ORDER; } }

        public override APARLedgerSelectCategory CreateSelectCategory(ReportOptionsModel opt, int inactiveCheckBoxID)
        {
            return new VendorCategory(opt, inactiveCheckBoxID, true);
        }

        public override DrillDownVCAgedDetail CreateDrillDownToAgedDetailInfo()
        {
            return new DrillDownVendorAgedDetail();
        }

        /// <summary>The source (cheque number) of the payment that holds the prepayment.</summary>
        public override string GetChequeSource(int chqId)
        {
            // As on the customer side, "" covers both a payment that fails to load and a blank
            // source.
            PaymentHeader payment = new PaymentHeader(chqId);
            return payment.Load() ? payment.Source : "";
        }

        /// <summary>True when the purchase order is filled or gone; otherwise gives its number.</summary>
        public override bool isOrderCleared(int orderId, ref string PONum)
        {
            PurchaseOrder order = new PurchaseOrder(orderId);
            // A purchase order that fails to load counts as cleared and leaves PONum untouched. A
            // loaded order always writes its number.
            if (!order.Load())
                return true;

            PONum = order.OrderNumber;
            return order.Cleared;
        }
    }
}
