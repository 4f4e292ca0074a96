/*
 * Generic report info shared by both timesheet layouts. After setup it leaves visible only those
 * income columns whose setting is an hourly pay type with a valid rate.
 */
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.TimeBilling.Timesheet
{
   public class TimeSheetReportInfo<BUILDER, COLS> : ReportInfoConcreteGeneric<BUILDER, COLS>
      where BUILDER : ReportBuilder, new()
      where COLS : ReportColumns, new()
   {
      public TimeSheetReportInfo(ReportOptionsModel option, string exportNameFile, string exportNameID, string reportTitleFile, string reportTitleID, int reportID, SIMPLY_BOOK_ID bookid)
         : base(option, exportNameFile, exportNameID, reportTitleFile, reportTitleID, reportID, bookid) { }

      //Only hourly pay types with a valid rate are shown
      public override void ShowHideColumns()
      {
         // Only the first column collection is adjusted.
         ReportColumns columns = ReportColumnsColl[0] as ReportColumns;
         IBasicList incomePrlSettings = IncomePrlSettings.Instance.GetSystemTypeSettings();
         // Starts at 1 because column 0 is the non-payroll column, which is never hidden here. The
         // n-th setting maps to column n, the order in which TimeSheetColumns created them.
         int columnID = 1;
         foreach (IncomePrlSetting setting in incomePrlSettings)
         {
            if (setting.ValidPayRate() && setting.IsHourRate())
               columns.HideColumn(columnID, false);
            else
               columns.HideColumn(columnID, true);
            columnID++;
         }
      }
   }
}
