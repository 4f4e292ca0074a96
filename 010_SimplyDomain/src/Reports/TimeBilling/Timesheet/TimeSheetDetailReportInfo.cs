/*
 * Report info for the detailed timesheet; it pairs the detail builder with the detail columns and
 * passes the export name, title IDs, report type and book ID to the generic base.
 */
using Sage.Simply.Common;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.TimeBilling.Timesheet
{
   public class TimeSheetDetailReportInfo : TimeSheetReportInfo<TimeSheetDetailReportBuilder, TimeSheetDetailColumns>
   {
      public TimeSheetDetailReportInfo(ReportOptionsModel option) : base(option, "Expfiles", "TIMESHTDET_FILE", LangSimplyNW.FILE_TIMERPTS, LangSimplyNW.ID_TBR_TIMESHTDET, RptBuilderInfo.TimesheetDetailedRptBuilderInfo.ReportTypeID, SIMPLY_BOOK_ID.ID_ETBASE) { }
   }
}
