/*
 * Supplies the purchase-order side of the pending-orders-by-inventory-item report, matching the
 * sales-side diff member for member. Captions come from the language resources on each read.
 * Several of them come from the RptOptions section where the sales side uses Misc. The filter
 * properties return key strings without resolving them. Orders load through LoadPur, taxes use a
 * purchase tax calculator, and drill-down targets the purchase order book.
 */
using System;
using System.Data;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Data;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.ResourcePool;
using Simply.Domain.Reports;
using Simply.Domain.SalesTax;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.InventoryReports;


namespace Simply.Domain.Reports.VendCustReports.PendOrdersByInvItemReports
{
    public class PendOrdersByInvItemVendReportDiff : PendOrdersByInvItemReportVCDiff
    {
        public override string ReportOptionsTitle
        {
            get
            {
                // The title is read from the resources each time rather than cached.
                return SimplyLanguage.Instance.GetString(SLBConst.Bookrep, "PURPO_INVENT");
            }
        }

        public override string VCNameColumnName
        {
            // This name comes from the RptOptions section, as do the unit, order number and date
            // column names below.
            get { return SimplyLanguage.Instance.GetString(SLBConst.RptOptions, "RPTCOL_MERCHANDET_NAME"); }
        }

        public override string BOOrdUnitColumnName
        {
            get { return SimplyLanguage.Instance.GetString(SLBConst.Misc, "MISC_MERCHAN_QTYPO"); }
        }

        public override string BOOrdUnitHeader2
        {
            get { return SimplyLanguage.Instance.GetString(SLBConst.Misc, "MISC_MERCHAN_POPAR"); }
        }

        public override string OrdUnitColumnName
        {
            get { return SimplyLanguage.Instance.GetString(SLBConst.RptOptions, "RPTCOL_MERCHANDET_UNIT1"); }
        }

        public override string BOBuySellUnitColumnName
        {
            get{ return SimplyLanguage.Instance.GetString(SLBConst.Misc, "MISC_MERCHAN_QTYBUY");}
        }

        public override string BOBuySellUnitHeader2
        {
            get{ return SimplyLanguage.Instance.GetString(SLBConst.Misc, "MISC_MERCHAN_BUYPAR"); }
        }

        public override string BuySellUnitColumnName
        {
            get { return SimplyLanguage.Instance.GetString(SLBConst.RptOptions, "RPTCOL_MERCHANDET_UNIT2"); }
        }

        public override string OrderNumberColumnName
        {
            get { return SimplyLanguage.Instance.GetString(SLBConst.RptOptions, "RPTCOL_MERCHANDET_NUM"); }
        }

        public override string OrderNumberHeader
        {
            // This header comes from the PurOrder section.
            get { return SimplyLanguage.Instance.GetString(SLBConst.PurOrder, "PORDER"); }
        }

        public override string DateColumnName
        {
            get { return SimplyLanguage.Instance.GetString(SLBConst.RptOptions, "RPTCOL_MERCHANDET_DATE"); }
        }

        public override string DateHeader
        {
            get { return SimplyLanguage.Instance.GetString(SLBConst.Misc, "MISC_MERCHAN_PODATE"); }
        }

        public override string NameFilterColDispStrResId
        {
            // This returns the key itself; nothing is looked up here.
            get { return "RPTOPTN_MERPOSUM_NAME"; }
        }

        public override string NameFilterColSQLResId
        {
            // The SQL key is kept apart from the display key above, and each filter column has
            // such a pair.
            get { return "SBL_RPTFLTR_POSUM_NAME"; }
        }

        public override string OrdNumFilterColDispStrResId
        {
            get { return "RPTOPTN_MERPODET_NUM"; }
        }

        public override string OrdNumFilterColSQLResId
        {
            get { return "SBL_RPTFLTR_PODET_NUM"; }
        }
       
        public override string OrdDateFilterColDispStrResId
        {
            get { return "RPTOPTN_MERPODET_DATE"; }
        }

        public override string OrdDateFilterColSQLResId
        {
            get { return "SBL_RPTFLTR_PODET_DATE"; }
        }

        public override short BuySellUnit
        {
            // Purchase orders use the buying unit here, where the sales side uses the selling
            // unit.
            get { return QtyRow.BUYUNIT; }
        }

        public override SIMPLY_BOOK_ID DrillDownBookId
        {
            // Drill-down from this side targets the purchase order book.
            get { return SIMPLY_BOOK_ID.SIMPLY_BOOK_ID_PURCHASEORDER; }
        }

        public override ReportInfo CreateSummaryReportInfo(PendOrdersByInvItemReportOptions options)
        {
            // Summary and detail share the export file key and the resource sections and differ
            // only in title key and report id. The summary id is also the value GetReportTypeID
            // returns.
            return new PendPurOrdersByInvItemReportInfoSummary(options, 
                "Expfiles", "PURPO_FILE", 
                "Bookrep", "PURPO_INVENT_SUM",
                (int)Common.ReportId.PendPoByItm);
        }

        public override ReportInfo CreateDetailReportInfo(PendOrdersByInvItemReportOptions options)
        {
            return new PendSalOrdersByInvItemReportInfoDetail(options, 
                "Expfiles", "PURPO_FILE",
                "Bookrep", "PURPO_INVENT_DET",
                (int)Common.ReportId.PendPoByItmDetail);
        }

        public override int GetReportTypeID()
        {
            return ((int)ReportId.PendPoByItm);
        }

        public override TaxCalculator GetTaxCalculator(int id)
        {
            // The id goes straight into a purchase tax calculator.
            return new PurchaseTaxCalculator(id);
        }

        public override IBasicList GetPendingOrders(IBasicList inventoryIds, IBasicList locationIds
            , DateTime? date
            , IBasicList sortCriteria, IBasicList filterCriteria)
        {
            // A fresh list is made on each call. The five arguments pass unchanged to LoadPur, and
            // the loaded list is returned.
            PendOrdersByInvItemRptDataList data = new PendOrdersByInvItemRptDataList();
            data.LoadPur(inventoryIds, locationIds, date, sortCriteria, filterCriteria);
            return data;
        }
    }
}
