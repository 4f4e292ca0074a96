/*
 * Builds the summary timesheet report by reusing the shared timesheet builder and changing only
 * the drill-down targets. A click on the first group summary after the detail opens the timesheet
 * report for that employee. A click on a detail line opens the same report for the employee and
 * the row's date. Any other click, or one without a row or data, gets null, which means no
 * drill-down.
 */
using Simply.Domain.Reports;
using Sage.Simply.Common;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Utility;
using Simply.Domain.Data;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Simply.Domain.Reports.TimeBilling.TBReports;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.DataViewers;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.TimeBilling
{
   public class TimeSheetSummaryReportBuilder : TimeSheetReportBuilder
   {
      //return null -> nothing to drilldown to
      protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
      {
         //do not drill-down if -1
         if (e.Row != ReportItemEventArgs.NoColumn && e.Data != null)
         {
            // Detail rows here are the combined per-date records, so the record's Date narrows the
            // opened report to that day.
            TimeSheetRecord record = e.Data as TimeSheetRecord;

            //show the TS associated with the record if it is the summary clicked
            if (e.Group == RawReportData.GroupFirstAfterDetail)
               return new DrillDownToTSReport(record.EmpID);
            else if (e.Group == RawReportData.GroupDetailLine)
               return new DrillDownToTSReport(record.EmpID, record.Date);
         }

         return null;
      }
   }
}
