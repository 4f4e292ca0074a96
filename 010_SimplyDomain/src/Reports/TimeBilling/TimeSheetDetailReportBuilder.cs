/*
 * Builds the detailed timesheet report on the shared timesheet builder. It does two things: it
 * swaps in a tabular viewer that drops the group index 2 header and summary rows of placeholder
 * records, and it maps clicks on report rows to drill-downs. The placeholder records are the ones
 * the base builder marks IsGroupHeaderOnly for weeks in which an employee has no time slips, so at
 * that level they produce no rows of their own.
 */
using Simply.Domain.Reports;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Data;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Simply.Domain.Reports.Support;
using System.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataTypes;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.DataViewers;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Reports.TimeBilling.TBReports;
namespace Simply.Domain.Reports.TimeBilling
{
   public class TimeSheetDetailReportBuilder : TimeSheetReportBuilder
   {
      protected class TimeSheetDetailViewer : SimplyTabularReportViewer
      {
         public TimeSheetDetailViewer(RawData rawData, DataViewerDescriptor descriptor) : base(rawData, descriptor)
         {
            // 20 equals INDENT * 2, the same detail indent the base builder reports through
            // DetailIndent.
            DetailIndent = 20;
         }

         /// <summary>
         /// For group index 2 only, a header-only placeholder record adds no header row. Other
         /// group indexes, and ordinary records at index 2, go to the base as usual.
         /// </summary>
         protected override void AddGroupHeaderRowInfo(int rawDataIdx, int groupIdx)
         {
            if (groupIdx == 2)
            {
               TimeSheetRecord record = RawData.GetData(rawDataIdx) as TimeSheetRecord;
               if (record != null && record.IsGroupHeaderOnly)
                  return;
            }
            base.AddGroupHeaderRowInfo(rawDataIdx, groupIdx);
         }

         /// <summary>
         /// Same rule for summary rows: when the record at startDataId is a header-only
         /// placeholder, no summary is added at group index 2.
         /// </summary>
         protected override void AddSummaryRowInfo(int groupIdx, int startDataId, int count, int groupStartRowID, int subItems)
         {
            if (groupIdx == 2)
            {
               TimeSheetRecord record = RawData.GetData(startDataId) as TimeSheetRecord;
               if (record != null && record.IsGroupHeaderOnly)
                  return;
            }
            base.AddSummaryRowInfo(groupIdx, startDataId, count, groupStartRowID, subItems);
         }

      }

      /// <summary>
      /// The base builder calls this to get its viewer, and returning the nested viewer is what
      /// makes the two overrides above take effect.
      /// </summary>
      protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
      {
         return new TimeSheetDetailViewer(data, descriptor);
      }

      //return null -> nothing to drilldown to
      protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
      {
         //do not drill-down if -1
         if (e.Row != ReportItemEventArgs.NoColumn && e.Data != null)
         {
            // A click on the first group summary after the detail opens the employee, and a click
            // on a detail line opens that line's time slip together with its employee.
            TimeSheetRecord record = e.Data as TimeSheetRecord;

            //show the TS associated with the record if it is the summary clicked
            if(e.Group == RawReportData.GroupFirstAfterDetail)
               return new DrillDownToEmployee(record.EmpID);
            else if (e.Group == RawReportData.GroupDetailLine)
               return new DrillDownToTimeSlip(SIMPLY_BOOK_ID.ID_TIMESLIP, record.TimeSlipID, record.EmpID);
         }

         // Clicks with no row or no data, and clicks on any other group, come here, and null means
         // there is nothing to drill down to.
         return null;
      }
   }
}
