/*
 * Sets up a drill-down from a customer or product analysis summary into the detail report for a
 * single entry. The constructors store the target id and an optional location id.
 * CreateReportOptions builds a fresh options model around the variant object that the subclass
 * supplies. InitializeDrillToWithDrillFrom then forces that model into single-entry detail mode
 * and copies location, date and inclusion settings from the source report when the source is the
 * same options type.
 */
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;

using Simply.Domain.Utility;

namespace Simply.Domain.Reports.ForecastAnalysisReports.CustProdAnalysisReports
{
    public abstract class DrillDownToCustProdAnalysisDetReportBase : DrillDownToDetail
    {
        /// <summary>
        /// This stays 0 unless the two-argument constructor is used. It is read only when the
        /// source report shows location info.
        /// </summary>
        int m_locationId;

        public DrillDownToCustProdAnalysisDetReportBase(int custProdId)
            : base()
        {
            // DrillToID becomes the single entry placed in the target's selection list.
            DrillToID = custProdId;
        }

        public DrillDownToCustProdAnalysisDetReportBase(int custProdId, int locationId)
            : this(custProdId)
        {
            m_locationId = locationId;
        }

        public override void InitializeDrillToWithDrillFrom(ReportOptionsModel drillTo, ReportOptionsModel drillFrom)
        {
            CustProdAnalysisReportOptions optDrillTo = drillTo as CustProdAnalysisReportOptions;
            // The target is always a detail report for one entry, skips entries with no
            // transactions, and has ByPercent fixed at 100, whatever the source had.
            optDrillTo.IsSummary = false;
            // The list is cleared first so the drilled entry is the only selection.
            optDrillTo.SelectedCustList.Clear();
            optDrillTo.SelectedCustList.Add(DrillToID);
            optDrillTo.IncludeNoTrans = false;

            optDrillTo.ByPercent = 100;

            CustProdAnalysisReportOptions optDrillFrom = drillFrom as CustProdAnalysisReportOptions;
            // When the source is not a CustProdAnalysisReportOptions, the target keeps its own
            // location, date and inclusion settings.
            if (optDrillFrom != null)
            {
                optDrillTo.ShowLocationInfo = optDrillFrom.ShowLocationInfo;
                optDrillTo.GroupByLocation = optDrillFrom.GroupByLocation;
                optDrillTo.LocationSelect.SelectedItemIdList.Clear();
                // Example: source locations {3, 5}. With ShowLocationInfo false, the target gets
                // {3, 5}. With it true and m_locationId 5, the target gets {5}, the location of
                // the clicked row.
                if (optDrillFrom.ShowLocationInfo == false)
                {
                    foreach (int locId in optDrillFrom.LocationSelect.SelectedItemIdList)
                    {
                        optDrillTo.LocationSelect.SelectedItemIdList.Add(locId);
                    }
                }
                else
                {
                    optDrillTo.LocationSelect.SelectedItemIdList.Add(m_locationId);
                }

                optDrillTo.DateRange.StartDate = optDrillFrom.DateRange.StartDate;
                optDrillTo.DateRange.EndDate = optDrillFrom.DateRange.EndDate;
                optDrillTo.IncludeOnLedgerList = optDrillFrom.IncludeOnLedgerList;
                optDrillTo.IncludeOneTime = optDrillFrom.IncludeOneTime;
            }
        }

        protected override ReportOptionsModel CreateReportOptions(ReportOptionsModel drillFrom)
        {
            // The subclass chooses the variant object, which decides which kind of analysis the
            // new options describe.
            return new CustProdAnalysisReportOptions(CreateCustProdDiff());
        }

        protected abstract CustProdAnalysisDiff CreateCustProdDiff();
    }
}
