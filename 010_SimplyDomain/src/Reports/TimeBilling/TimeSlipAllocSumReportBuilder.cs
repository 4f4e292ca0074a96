/*
 * Builds the summary time slip allocation report by binding each summary column to a
 * TSAllocRptData member and turning clicks into drill-downs to the detail report. A first-group
 * click passes only that group's ID to DrillDownToTSAllocReport, which selects all second-category
 * items and then copies the source report's second-category selection. A row click passes both
 * IDs, so the detail report shows just that pair.
 */
using Sage.Simply.Common;
using Simply.Domain.Reports.TimeBilling.TBReports;
using Simply.Domain.Reports.TimeBilling.TimeSlipAlloc;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.Support;
using Simply.Domain.Data;

namespace Simply.Domain.Reports.TimeBilling
{
	public class TimeSlipAllocSumReportBuilder : TimeSlipAllocReportBuilder 
	{
        /// <summary>
        /// Group 0 is a first-category header and -1 is a row. Second-group headers, other levels
        /// and null data go to the base handling.
        /// </summary>
        protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
        {
            if (e.Data != null)
            {
                TSAllocRptData data = e.Data as TSAllocRptData;
                TimeSlipAllocOptions options = OptionsModel as TimeSlipAllocOptions;
                if (e.Group == 0)
                {
                    GroupedDataObjects gp = options.GetFirstGroupFromDataRow(data);
                    
                    Simply.Domain.Reports.TimeBilling.TBReports.DrillDownToTSAllocReport drilldown =
                    new Simply.Domain.Reports.TimeBilling.TBReports.DrillDownToTSAllocReport(gp.GroupingID);
                    return drilldown;
                }
                else if (e.Group == -1)
                {
                    GroupedDataObjects gp1 = options.GetFirstGroupFromDataRow(data);
                    
                    GroupedDataObjects gp2 = options.GetSecondGroupFromDataRow(data);
                    
                    Simply.Domain.Reports.TimeBilling.TBReports.DrillDownToTSAllocReport drilldown =
                    new Simply.Domain.Reports.TimeBilling.TBReports.DrillDownToTSAllocReport(gp1.GroupingID, gp2.GroupingID);
                    return drilldown;
                }
            }
            
            return base.GetDrillDownInfoForArgs(e);
        }

        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TimeSlipAllocOptions options = OptionsModel as TimeSlipAllocOptions;
            switch (col.ID)
            {
            case (int)TimeSlipAllocSumReportColumns.ColumnID.Name:
                // The name column shows the second category; with the employee first, it binds to
                // ProjectName.
                return ConvertToTextColumn(col, options.SecondGroupProperty);
            case (int)TimeSlipAllocSumReportColumns.ColumnID.ActualTime:
                return ConvertToTimeColumn(col, "ActTime");
            case (int)TimeSlipAllocSumReportColumns.ColumnID.BillableTime:
                return ConvertToTimeColumn(col, "BillTime");
            case (int)TimeSlipAllocSumReportColumns.ColumnID.BillableAmount:
                return ConvertToDoubleColumn(col, "BillAmt");
            case (int)TimeSlipAllocSumReportColumns.ColumnID.PayrollTime:
                return ConvertToTimeColumn(col, "PayTime");
            case (int)TimeSlipAllocSumReportColumns.ColumnID.PayrollAmount:
                return ConvertToDoubleColumn(col, "EstRate");
            default:
                return base.CreateColumnForID(col);
            }
        }
	}
}
