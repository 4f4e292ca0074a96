/*
 * Supplies the sales-order side of the pending-orders-by-inventory-item report. Column captions
 * and headers are looked up in the language resources each time a property is read. The filter
 * properties hand back resource key strings without resolving them. Order data loads through
 * LoadSal, taxes go through a sales tax calculator, and drill-down targets the sales order book.
 * PendOrdersByInvItemReportOptions calls the report-info and type-id methods here, passing itself
 * in.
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
    public class PendOrdersByInvItemCustReportDiff : PendOrdersByInvItemReportVCDiff
    {
        public override string ReportOptionsTitle
        {
            get
            {
                // The title is fetched from the resources on every read rather than cached.
                return SimplyLanguage.Instance.GetString(SLBConst.Bookrep, "SALPO_INVENT");
            }
        }

        public override string VCNameColumnName
        {
            get { return SimplyLanguage.Instance.GetString(SLBConst.Misc, "MISC_MERCHAN_CEN"); }
        }

        public override string BOOrdUnitColumnName
        {
            get { return SimplyLanguage.Instance.GetString(SLBConst.Misc, "MISC_MERCHAN_QTYSO"); }
        }

        public override string BOOrdUnitHeader2
        {
            get { return SimplyLanguage.Instance.GetString(SLBConst.Misc, "MISC_MERCHAN_SOPAR"); }
        }

        public override string OrdUnitColumnName
        {
            get { return SimplyLanguage.Instance.GetString(SLBConst.Misc, "MISC_MERCHAN_SOUNIT"); }
        }

        public override string BOBuySellUnitColumnName
        {
            get { return SimplyLanguage.Instance.GetString(SLBConst.Misc, "MISC_MERCHAN_QTYSELL"); }
        }

        public override string BOBuySellUnitHeader2
        {
            get { return SimplyLanguage.Instance.GetString(SLBConst.Misc, "MISC_MERCHAN_SELLPAR"); }
        }

        public override string BuySellUnitColumnName
        {
            get { return SimplyLanguage.Instance.GetString(SLBConst.Misc, "MISC_MERCHAN_SELL"); }
        }

        public override string OrderNumberColumnName
        {
            get { return SimplyLanguage.Instance.GetString(SLBConst.Misc, "MISC_MERCHAN_SONUMDET");}
        }

        public override string OrderNumberHeader
        {
            // This header comes from the SalOrder section, not the Misc section used by the other
            // captions here.
            get { return SimplyLanguage.Instance.GetString(SLBConst.SalOrder, "SORDER"); }
        }

        public override string DateColumnName
        {
            get { return SimplyLanguage.Instance.GetString(SLBConst.Misc, "MISC_MERCHAN_SODATEDET");}
        }

        public override string DateHeader
        {
            get { return SimplyLanguage.Instance.GetString(SLBConst.Misc, "MISC_MERCHAN_SODATE"); }
        }

        public override string NameFilterColDispStrResId
        {
            // This returns the key itself; unlike the captions above, nothing is looked up here.
            get { return "RPTOPTN_MERSOSUM_NAME"; }
        }

        public override string NameFilterColSQLResId
        {
            // The SQL key is kept apart from the display key above, and each filter column has
            // such a pair.
            get { return "SBL_RPTFLTR_SOSUM_NAME"; }
        }

        public override string OrdNumFilterColDispStrResId
        {
            get { return "RPTOPTN_MERSODET_NUM"; }
        }

        public override string OrdNumFilterColSQLResId
        {
            get { return "SBL_RPTFLTR_SODET_NUM"; }
        }

        public override string OrdDateFilterColDispStrResId
        {
            get { return "RPTOPTN_MERSODET_DATE"; }
        }

        public override string OrdDateFilterColSQLResId
        {
            get { return "SBL_RPTFLTR_SODET_DATE"; }
        }

        public override short BuySellUnit
        {
            // Sales orders use the selling unit here, where the vendor diff uses the buying unit.
            get { return QtyRow.SELLUNIT; }
        }

        public override SIMPLY_BOOK_ID DrillDownBookId
        {
            // Drill-down from this side targets the sales order book.
            get { return SIMPLY_BOOK_ID.SIMPLY_BOOK_ID_SALESORDER; }
        }

        public override ReportInfo CreateSummaryReportInfo(PendOrdersByInvItemReportOptions options)
        {
            // Summary and detail share the export file key and the resource sections. Only the
            // title key and the report id differ, and the summary id is also the value
            // GetReportTypeID returns.
            return new PendPurOrdersByInvItemReportInfoSummary(options, 
                "Expfiles", "SALPO_FILE",
                "Bookrep", "SALPO_INVENT_SUM",
                (int)Common.ReportId.PendSoByItm);
        }

        public override ReportInfo CreateDetailReportInfo(PendOrdersByInvItemReportOptions options)
        {
            return new PendSalOrdersByInvItemReportInfoDetail(options,
                "Expfiles", "SALPO_FILE", 
                "Bookrep", "SALPO_INVENT_DET",
                (int)Common.ReportId.PendSoByItmDetail);
        }

        public override int GetReportTypeID()
        {
            return ((int)ReportId.PendSoByItm);
        }

        public override TaxCalculator GetTaxCalculator(int id)
        {
            // The id passes straight into a sales calculator, while the vendor diff builds a
            // purchase calculator instead.
            return new SalesTaxCalculator(id);
        }

        public override IBasicList GetPendingOrders(IBasicList inventoryIds, IBasicList locationIds
            , DateTime? date
            , IBasicList sortCriteria, IBasicList filterCriteria)
        {
            // A fresh list is made on each call. All five arguments go unchanged to LoadSal, and
            // the loaded list is returned.
            PendOrdersByInvItemRptDataList data = new PendOrdersByInvItemRptDataList();
            data.LoadSal(inventoryIds, locationIds, date, sortCriteria, filterCriteria);
            return data;
        }
    }
}
