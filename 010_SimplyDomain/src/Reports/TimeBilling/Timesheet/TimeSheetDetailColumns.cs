/*
 * Columns for the detailed layout: a left-aligned date column (ID 1000) and a time-slip column (ID
 * 1001), added ahead of the shared time columns. Both IDs are above every time column ID, which is
 * what AddColumnGroups uses to put them in the locked group.
 */
using System.Text;
using Simply.Domain.Utility;
using Simply.Domain.Data;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.TimeBilling.Timesheet
{
   public class TimeSheetDetailColumns : TimeSheetColumns<TimeSheetDetailColumns>
   {
      public const int DateCol = 1000;
      public const int SlipCol = 1001;

      public override void InitDefault()
      {
         string dateStr = SimplyLanguage.Instance.GetString(LangSimplyNW.FILE_TIMERPTS, LangSimplyNW.ID_TBR_DATE);
         AllColumns.Add(new SimplyReportColumn(DateCol, -2, 20, dateStr, dateStr, HAlign.Left, HAlign.Left));
         string timeslipStr = SimplyLanguage.Instance.GetString(LangSimplyNW.FILE_TIMERPTS, LangSimplyNW.ID_TRR_TIMESLIP);
         AllColumns.Add(new SimplyReportColumn(SlipCol, -1, 40, timeslipStr, timeslipStr, HAlign.Left, HAlign.Left));
         // The shared time columns are added after the date and slip columns.
         base.InitDefault();
      }
   }
}
