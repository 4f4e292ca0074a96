using System;

namespace Simply.Domain.Reports.TimeBilling.TBReports
{
  [Serializable]
  public class DrillDownToTSReport : Support.DrillDownToDetail
  {
    int m_empID = -1;
    DateTime? m_date = null;
    /// <summary>
    /// Drilldown to report with no date range
    /// </summary>
    public DrillDownToTSReport(int empID)
    {
      m_empID = empID;
    }
    /// <summary>
    /// Drilldown to a report with a date range.
    /// </summary>
    public DrillDownToTSReport(int empID, DateTime? date)
    {
      m_empID = empID;
      m_date = date;
    }

    /// <summary>
    /// Function used to combine values from the current report into the drillto report.
    /// </summary>
    /// <param name="drillTo">Report to drill to</param>
    /// <param name="drillFrom">Report the drilldown is originating from</param>
    public override void InitializeDrillToWithDrillFrom(Framework.Domain.Reports.ReportOptionsModel drillTo, Framework.Domain.Reports.ReportOptionsModel drillFrom)
    {
      Timesheet.TimeSheetOptions tsOptions = drillTo as Timesheet.TimeSheetOptions;

      tsOptions.IsSummary = false;
      tsOptions.EmployeeCategory.IncludeInactive = true;
      tsOptions.EmployeeCategory.ClearAndAddSelectedID(m_empID);

      // A given date narrows the report to that single day. Otherwise the source report's range is
      // copied, which requires drillFrom to be TimeSheetOptions.
      if (m_date != null)
      {
        tsOptions.DateRange.StartDate = m_date;
        tsOptions.DateRange.EndDate = m_date;
      }
      else
      {
        tsOptions.DateRange.StartDate = (drillFrom as Timesheet.TimeSheetOptions).DateRange.StartDate;
        tsOptions.DateRange.EndDate = (drillFrom as Timesheet.TimeSheetOptions).DateRange.EndDate;
      }
    }
  }
}
