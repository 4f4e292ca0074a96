/*
 * Extends the product analysis summary builder into a detail report that lists customers under
 * each product. CreateGroups appends a product group, a rank group and a customer name group after
 * the base groups, and remembers where the product group sits. CombineDataWithGroup combines raw
 * records by location, product and customer. GetDrillDownInfoForArgs uses the remembered index to
 * open inventory sales detail for a clicked product. The column ID overrides tell the shared
 * builder where quantity, revenue, cost, profit, margin, inventory value and ROI sit in this
 * layout.
 */
using System.Collections.Generic;
using System.Text;
using Simply.Framework.Domain.Reports;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Utility;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataTypes;
using Simply.Domain.Reports.InventoryReports.Sales;
using System.Data;
using Simply.Domain.Reports;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports
{
   public class ProdAnalysisDetReportBuilder : ProdAnalysisSummReportBuilder
   {
      /// <summary>
      /// Position of the product group in the list CreateGroups returns; it stays -1 until
      /// CreateGroups has run.
      /// </summary>
      private int m_prodTitleGroupIndex = -1;

      /// <summary>
      /// These IDs match what AddNumTranToROIColumns assigns when it starts at ID 1: Qty 2, Revenue
      /// 4, COGS 5, Profit 6, margin 7, AvgInventValue 8, ROI 9.
      /// </summary>
      protected override int MarginColId
      {
         get { return 7; }
      }

      protected override int ROIColId
      {
         get { return 9; }
      }

      protected override int RevenueColId
      {
         get { return 4; }
      }

      protected override int ProfitColId
      {
         get { return 6; }
      }

      protected override int QuantityColId
      {
         get { return 2; }
      }

      protected override int AvgInventValueColId
      {
         get { return 8; }
      }

      protected override int COGSColId
      {
         get { return 5; }
      }

      protected override Sage.Simply.DataViewerFramework.Domain.DataViewers.ReportDataViewer CreateReportDataViewerInstance(Sage.Simply.DataViewerFramework.Data.RawData data, Sage.Simply.DataViewerFramework.Domain.DataViewers.TabularDescriptor descriptor)
      {
         CustProdAnalysisDetailReportViewer viewer = new CustProdAnalysisDetailReportViewer(data, descriptor);          
         return viewer;
      }

      protected override List<DataGrouping> CreateGroups()
      {
         List<DataGrouping> groups = base.CreateGroups();

         TabularReportGrouping productGroup = CreateRptBaseGroup();

         productGroup.Style = CustProdOptions.CreateTextualStyle(RowType.DetailRow);
         productGroup.Indent = GetCurrentGroupIndent();

         // The product summary is not suppressed, so it prints even when only one customer falls
         // under the product.
         ReportSummary productSummary = new ReportSummary(GetSummaryList());
         productSummary.SuppressForSingleItem = false;
                
         productGroup.AddSummary(productSummary);

         groups.Add(productGroup);
         // Saved so drill-down can tell a click on a product title row from a click on a detail
         // row.
         m_prodTitleGroupIndex = groups.Count - 1;
         

         TabularReportGrouping rankGroup = CreateDetailRankGroup();
         rankGroup.ReportSpacing = ReportSpacing.Group;
         groups.Add(rankGroup);      

         TabularReportGrouping custNameGroup = new TabularReportGrouping("CustName", "", 0);
         custNameGroup.ReportSpacing = ReportSpacing.Group;

         // Customer subtotals are suppressed when the customer has a single item, and a blank row
         // follows each subtotal that is printed.
         ReportSummary customersSummary = new ReportSummary(GetSummaryList());
         customersSummary.SuppressForSingleItem = true;
         customersSummary.BlankRowAfter = true;
         customersSummary.SummaryText = SimplyLanguage.Instance.GetString("TimeRep", "TBR_SUBTOT");
         
         custNameGroup.AddSummary(customersSummary);

         custNameGroup.ReportSpacing = ReportSpacing.Group;
                  
         groups.Add(custNameGroup);

         return groups;
      }

      /// <summary>
      /// Combines records that share location, product and customer. When location info is shown on
      /// the list but not used for grouping, LocId becomes one more key, so each location stays a
      /// separate row.
      /// </summary>
      protected override List<object> CombineDataWithGroup(List<object> rawData)
      {
         List<DataGrouping> groups = CreateLocationGroup();

         TabularReportGrouping productGroup = CreateRptBaseGroup();
         groups.Add(productGroup);

         TabularReportGrouping custNameGroup = new TabularReportGrouping("CustName", "", 0);
         groups.Add(custNameGroup);

         if (CustProdOptions.IncludeOnLedgerList && CustProdOptions.ShowLocationInfo && !CustProdOptions.GroupByLocation)
         {
            TabularReportGrouping locGroup = new TabularReportGrouping("LocId", "", 0); 
            groups.Add(locGroup);
         }
 
         return base.CombineData(rawData, groups, new CombineDataDelegate(CombineDataHelper), true);
      }

      protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
      {
         // Only detail rows (group -1) and product title rows drill down, and only for an actual
         // row with data; a record whose inventory ID is 0 returns null.
         if (e.Group == -1 || e.Group == m_prodTitleGroupIndex)
         {
            if (e.Row != -1 && e.Data != null)
            {
               int locationID;
               ProdAnalysisRptRecord rec = e.Data as ProdAnalysisRptRecord;
               if (rec.InventId == 0)
                  return null;
               // Location 0 is passed unless location info is shown and the click was on a detail
               // row, in which case the record supplies LocId.
               if (!CustProdOptions.IncludeOnLedgerList || !CustProdOptions.ShowLocationInfo || e.Group == m_prodTitleGroupIndex)
                  locationID = 0;
               else
                  locationID = rec.LocId;           
               // The report's date range is carried over so the detail report opens on the same
               // period.
               return new DrillDownToInvtSalesDetail(rec.InventId, locationID) { StartDate = CustProdOptions.DateRange.StartDate, EndDate = CustProdOptions.DateRange.EndDate };
            }
         }
         return null;
      }
   }
}
