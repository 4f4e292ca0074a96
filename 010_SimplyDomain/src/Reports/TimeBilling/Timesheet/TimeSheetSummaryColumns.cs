/*
 * Summary layout columns: a narrow, unlabelled column with ID 2000 placed ahead of the shared time
 * columns, which the builder maps to the record date and locks along with DateCol and above.
 */
using Simply.Domain.Utility;
using Simply.Domain.Data;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.TimeBilling.Timesheet
{
   public class TimeSheetSummaryColumns : TimeSheetColumns<TimeSheetSummaryColumns>
   {
      public override void InitDefault()
      {
         AllColumns.Add(new SimplyReportColumn(2000, -1, 50, "", "", HAlign.Left, HAlign.Left));
         base.InitDefault();
      }
   }
}
