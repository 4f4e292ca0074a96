/*
 * Supplies the vendor and purchase-order specifics to the shared pending-orders reports. Labels
 * are looked up through SimplyLanguage, and the filter keys are returned as raw resource IDs. The
 * report-info factories use IDs 251 for the summary and 342 for the detail, which are the values
 * the report infos' BookID getters test for PURCHASE. Loaders read vendors, their pending orders
 * and each order's back-ordered items. The shared builders, column sets and sort filter call these
 * members through PendOrdersByVCReportDiff, so the same report code serves both vendors and
 * customers.
 */
using Simply.Framework.Domain.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.VendCustReports.PendOrdersByVCReports
{
    public class PendOrdersByVendReportDiff : PendOrdersByVCReportDiff
    {
        /// <summary>
        /// Each label getter runs its lookup again on every read, so the text follows the language
        /// active when the columns or options are built.
        /// </summary>
        public override string OrdNumColumnName
        {
            get{ return Simply.Domain.Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_PENDINGORDER_ORDNUM");}
        }

        public override string OrdDateColumnName
        {
            get { return Simply.Domain.Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_PENDINGORDER_ORDDATE"); }
        }

        public override string OrigOrdAmtColumnName
        {
            get { return Simply.Domain.Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_PENDINGORDER_ORGAMT"); }
        }

        public override string OrigOrdAmtColumnHeader1
        {
            get { return Simply.Domain.Utility.SimplyLanguage.Instance.GetString("purorder", "POREPAMT"); }
        }

        public override string OrdNumColumnHeader
        {
            get { return Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Purorder", "PORDER"); }
        }

        public override string OrdDateColumnHeader
        {
            get { return Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Purorder", "POREPDATE"); }
        }

        public override string ReportOptionsTitle
        {
            get { return Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Purorder", "PORDERREP"); }
        }

        public override string OrdQtyColumnName
        {
            get { return Simply.Domain.Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_PENDINGORDER_ORDQUANTITY"); }
        }

        public override string BackOrdQtyColumnName
        {
            // This uses the same key as the customer variant. BackOrdQtyColumnHeader below is
            // where the two parties differ.
            get { return Simply.Domain.Utility.SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_PENDINGORDER_BOQUANTITY"); }
        }

        public override string OrdQtyColumnHeader
        {
            get { return Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Purorder", "PORDER"); }
        }

        public override string BackOrdQtyColumnHeader
        {
            get { return Simply.Domain.Utility.SimplyLanguage.Instance.GetString("NET_Containr", "CNT_BACKORDER_VEND"); }
        }

        /// <summary>
        /// These four getters return raw resource keys. PendOrdersByVCSortFilter.InitDefault hands
        /// them to AddField for the order number, order date, ship date and amount.
        /// </summary>
        public override string OrdNumFilterColResId
        {
            get { return "SBL_RPTFLTR_PO_ORDNUM"; }
        }

        public override string OrdDateFilterColResId
        {
            get { return "SBL_RPTFLTR_PO_ORDDATE"; }
        }

        public override string ShipDateFilterColResId
        {
            get { return "SBL_RPTFLTR_PO_SHIPDATE"; }
        }

        public override string AmountFilterColResId
        {
            get { return "SBL_RPTFLTR_PO_AMOUNT"; }
        }

        /// <summary>
        /// The detail builder opens the order journal on this book, using the clicked record's
        /// SONum.
        /// </summary>
        public override SIMPLY_BOOK_ID DrillDownBookId
        {
            get { return SIMPLY_BOOK_ID.PURCHASE_ORDER; }
        }

        /// <summary>
        /// A new object is returned on every read, so callers never share one instance.
        /// </summary>
        public override Simply.Domain.Reports.Support.DrillDownVCAgedDetail VCDrillDownInfo
        {
            get { return new DrillDownVendorAgedDetail(); }
        }

        public override string DrillDownStatStrResId
        {
            get { return "STAT_DD_AGED_VEN"; }
        }

        /// <summary>
        /// 251 is the ID that PendOrdersByVCReportInfoSummary.BookID maps to PURCHASE, and it
        /// matches GetReportTypeID below.
        /// </summary>
        public override Simply.Framework.Domain.Reports.ReportInfo CreateSummaryReportInfo(Simply.Domain.Reports.VendCustReports.PendOrdersByVCReports.PendOrdersByVCReportOptions options)
        {
            return new PendOrdersByVCReportInfoSummary(options,
                                                                                    "Expfiles",
                                                                                    "VENDPO_FILE",
                                                                                    "Purorder",
                                                                                    "PORDSUMREP",
                                                                                    251);
        }

        /// <summary>
        /// 342 is the ID that PendOrdersByVCReportInfoDetail.BookID maps to PURCHASE.
        /// </summary>
        public override Simply.Framework.Domain.Reports.ReportInfo CreateDetailReportInfo(Simply.Domain.Reports.VendCustReports.PendOrdersByVCReports.PendOrdersByVCReportOptions options)
        {
            return new PendOrdersByVCReportInfoDetail(options,
                                                                                    "Expfiles",
                                                                                    "VENDPO_FILE",
                                                                                    "Purorder",
                                                                                    "PORDDETREP",
                                                                                    342);
        }

        public override int GetReportTypeID()
        {
            return 251;
        }

        public override APARLedgerSelectCategory CreateSelectCategory(ReportOptionsModel opt, int inactiveCheckBoxID)
        {
            return new VendorCategory(opt, inactiveCheckBoxID);
        }

        /// <summary>
        /// The detail builder iterates this list of vendors. It uses Count as its progress total
        /// and passes each record's ID to GetPendingOrders.
        /// </summary>
        public override IBasicList GetRecordData()
        {
            VendCustRptDataList recordData = new VendCustRptDataList();
            recordData.SelectVendor();

            return recordData;
        }

        /// <summary>
        /// Here id is a vendor ID. The sort and filter lists from the report's sort filter are
        /// passed to LoadVend together with it.
        /// </summary>
        public override IBasicList GetPendingOrders(int id, 
                                                            IBasicList sortCriteria, 
                                                            IBasicList filterCriteria)
        {
            PendOrdersByVCRptDataList list = new PendOrdersByVCRptDataList();
            list.LoadVend(id,sortCriteria,filterCriteria);
            return list;
        }

        /// <summary>
        /// The detail builder calls this with an order's ID. Each item returned becomes one detail
        /// row, and an empty list means the order contributes no rows.
        /// </summary>
        public override IBasicList GetBackOrderedItems(int id)
        {
           BackOrderedRptDataList list = new BackOrderedRptDataList();
           list.LoadVend(id);
           return list;
        }
   }
}
