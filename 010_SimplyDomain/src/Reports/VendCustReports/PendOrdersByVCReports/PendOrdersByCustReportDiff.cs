/*
 * Supplies the customer and sales-order specifics that the shared pending-orders reports need.
 * Labels are looked up through SimplyLanguage, and the filter keys are returned as raw resource
 * IDs. The report-info factories pass report IDs 255 for the summary and 343 for the detail. The
 * data loaders read customers, their pending orders and each order's back-ordered items. The
 * summary and detail report infos, the sort filter, the column sets and the detail builder all
 * reach these members through a PendOrdersByVCReportDiff reference. That lets the same code serve
 * this class and the vendor variant.
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.VendCustReports.PendOrdersByVCReports
{
    public class PendOrdersByCustReportDiff : PendOrdersByVCReportDiff
    {
        /// <summary>
        /// Every label getter runs its lookup again on each read, so the text reflects the language
        /// SimplyLanguage.Instance holds when the columns or options are built.
        /// </summary>
        public override string OrdNumColumnName
        {
            get { return Simply.Domain.Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_MERSODET_NUM"); }
        }

        public override string OrdDateColumnName
        {
            get { return Simply.Domain.Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTOPTN_MERSODET_DATE"); }
        }

        public override string OrigOrdAmtColumnName
        {
            get { return Simply.Domain.Utility.SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTCOL_PENDINGORDER_ORGAMT_CUST"); }
        }

        public override string OrigOrdAmtColumnHeader1
        {
            get { return Simply.Domain.Utility.SimplyLanguage.Instance.GetString("purorder", "SOREPAMT"); }
        }

        public override string OrdNumColumnHeader
        {
            get { return Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Salorder", "SORDER"); }
        }

        public override string OrdDateColumnHeader
        {
            get { return Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Salorder", "OEREPDATE"); }
        }

        public override string OrdQtyColumnName
        {
            get { return Simply.Domain.Utility.SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTCOL_PENDINGORDER_ORDQUANTITY_CUST"); }
        }

        public override string BackOrdQtyColumnName
        {
            // This uses the same key as the vendor variant. Only BackOrdQtyColumnHeader differs by
            // party.
            get { return Simply.Domain.Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_PENDINGORDER_BOQUANTITY"); }
        }

        public override string OrdQtyColumnHeader
        {
            get { return Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Salorder", "SORDER"); }
        }

        public override string BackOrdQtyColumnHeader
        {
            get { return Simply.Domain.Utility.SimplyLanguage.Instance.GetString("NET_Containr", "CNT_BACKORDER_CUST"); }
        }

        public override string ReportOptionsTitle
        {
            get { return Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Salorder", "OEORDERREP"); }
        }

        /// <summary>
        /// These four getters return resource keys, not looked-up text.
        /// PendOrdersByVCSortFilter.InitDefault passes them to AddField for the order number, order
        /// date, ship date and amount fields.
        /// </summary>
        public override string OrdNumFilterColResId
        {
            get { return "SBL_RPTFLTR_SO_ORDNUM"; }
        }

        public override string OrdDateFilterColResId
        {
            get { return "SBL_RPTFLTR_SO_ORDDATE"; }
        }

        public override string ShipDateFilterColResId
        {
            get { return "SBL_RPTFLTR_SO_SHIPDATE"; }
        }

        public override string AmountFilterColResId
        {
            get { return "SBL_RPTFLTR_SO_AMOUNT"; }
        }

        /// <summary>
        /// The detail builder's order drill-down builds DrillDownToOrderJournal with this book and
        /// the clicked record's SONum.
        /// </summary>
        public override SIMPLY_BOOK_ID DrillDownBookId
        {
            get { return SIMPLY_BOOK_ID.SALES_ORDER; }
        }

        /// <summary>
        /// A new object is returned on every read, so two callers never share one instance.
        /// </summary>
        public override Simply.Domain.Reports.Support.DrillDownVCAgedDetail VCDrillDownInfo
        {
            get { return new DrillDownCustomerAgedDetail(); }
        }

        public override string DrillDownStatStrResId
        {
            get { return "STAT_DD_AGED_CUST"; }
        }

        /// <summary>
        /// The summary and the detail share the export and title resource files and differ only in
        /// the title key and report ID. GetReportTypeID returns the same 255.
        /// PendOrdersByVCReportInfoSummary.BookID maps any ID other than 251 to SALES, so this
        /// summary resolves to SALES.
        /// </summary>
        public override Simply.Framework.Domain.Reports.ReportInfo CreateSummaryReportInfo(Simply.Domain.Reports.VendCustReports.PendOrdersByVCReports.PendOrdersByVCReportOptions options)
        {
            return new PendOrdersByVCReportInfoSummary(options,
                                                                                         "Expfiles",
                                                                                         "CUSTOE_FILE",
                                                                                         "Salorder",
                                                                                         "OEORDSUMREP",
                                                                                         255);
        }

        /// <summary>
        /// PendOrdersByVCReportInfoDetail.BookID gives PURCHASE only for 342. This detail uses 343,
        /// so it resolves to SALES.
        /// </summary>
        public override Simply.Framework.Domain.Reports.ReportInfo CreateDetailReportInfo(Simply.Domain.Reports.VendCustReports.PendOrdersByVCReports.PendOrdersByVCReportOptions options)
        {
            return new PendOrdersByVCReportInfoDetail(options,
                                                                                         "Expfiles",
                                                                                         "CUSTOE_FILE",
                                                                                         "Salorder",
                                                                                         "OEORDDETREP",
                                                                                         343);
        }

        public override int GetReportTypeID()
        {
            return 255;
        }

        public override APARLedgerSelectCategory CreateSelectCategory(ReportOptionsModel opt, int inactiveCheckBoxID)
        {
            return new CustomerCategory(opt, inactiveCheckBoxID);
        }

        /// <summary>
        /// The detail builder iterates this list. It sets its progress total from Count and passes
        /// each record's ID to GetPendingOrders.
        /// </summary>
        public override IBasicList GetRecordData()
        {
            VendCustRptDataList recordData = new VendCustRptDataList();
            recordData.SelectCustomer();
            return recordData;
        }

        /// <summary>
        /// Here id is a customer ID. The sort and filter lists come from the report's sort filter
        /// and go straight to LoadCust with that ID.
        /// </summary>
        public override IBasicList GetPendingOrders(int id, 
                                                                    IBasicList sortCriteria, 
                                                                    IBasicList filterCriteria)
        {
            PendOrdersByVCRptDataList list = new PendOrdersByVCRptDataList();
            list.LoadCust(id, sortCriteria, filterCriteria);
            return list;
        }

        /// <summary>
        /// The detail builder passes an order's ID here, not a customer's. Each item returned
        /// becomes one detail row for that order.
        /// </summary>
        public override IBasicList GetBackOrderedItems(int id)
        {
           BackOrderedRptDataList list = new BackOrderedRptDataList();
           list.LoadCust(id);
           return list;
        }
   }
}
