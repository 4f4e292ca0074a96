/*
 * Builds the time columns shared by both timesheet layouts: column 0 for non-payroll time, then
 * one column per system income setting, numbered 1, 2 and so on, each headed with the setting's
 * editable name. These IDs double as indexes into each TimeSheetRecord's Totals and match the IDs
 * TimeSheetReportInfo shows or hides.
 */
using System.Text;
using Simply.Domain.Data;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.TimeBilling.Timesheet
{
   public abstract class TimeSheetColumns<NEWCOLS> : ReportColumnsGeneric<NEWCOLS> where NEWCOLS : ReportColumns, new()
   {
      public override void InitDefault()
      {
         string nonPayrollStr = SimplyLanguage.Instance.GetString(LangSimplyNW.FILE_MISC, LangSimplyNW.ID_TBNONPAYROLL);
         // count serves as both the column ID and the second constructor argument, and it starts
         // at 0 for the non-payroll column.
         int count = 0;         
         AllColumns.Add(new SimplyReportColumn(count, count, ReportColumns.TimeWidth, nonPayrollStr, nonPayrollStr, HAlign.Right, HAlign.Right));
         IBasicList incomePrlSettings = IncomePrlSettings.Instance.GetSystemTypeSettings();
         foreach (IncomePrlSetting setting in incomePrlSettings)
         {
            ++count;
            AllColumns.Add(new SimplyReportColumn(count, count, ReportColumns.TimeWidth, setting.EditableNameToUse, setting.EditableNameToUse, HAlign.Right, HAlign.Right));
         }
      }
   }
}
