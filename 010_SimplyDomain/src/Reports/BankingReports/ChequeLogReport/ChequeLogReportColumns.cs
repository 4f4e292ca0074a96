/*
 * Defines the cheque log column set: the five shared log columns from LogReportColumns with IDs 0
 * to 4, followed by five cheque-only columns with IDs 5 to 9. Clone and Equals keep copies and
 * comparisons tied to this exact class.
 */
using Simply.Domain.Data;
using Simply.Domain.Reports;
using Simply.Domain.Reports.BankingReports.DirectDepositLogReport;
using Simply.Framework.Domain.Reports;

using System;

namespace Simply.Domain.Reports.BankingReports.ChequeLogReport
{
  public class ChequeLogReportColumns : LogReportColumns
  {
    public const int User = 5;
    public const int TimesPrinted = 6;
    public const int Entered = 7;
    public const int JournalNumber = 8;
    public const int JournalDate = 9;

    public override void InitDefault()
    {
      // The base adds IDs 0 to 4 first, so AllColumns stays in ID order once 5 to 9 are appended.
      base.InitDefault();
      this.AllColumns.Add(new SimplyReportColumn(User, User, this.UserWidth, this.User_Name, this.User_Header));
      this.AllColumns.Add(new SimplyReportColumn(TimesPrinted, TimesPrinted, this.TimesPrintedWidth, this.TimesPrinted_Name, this.TimesPrinted_Header));
      this.AllColumns.Add(new SimplyReportColumn(Entered, Entered, this.EnteredWidth, this.Entered_Name, this.Entered_Header));
      this.AllColumns.Add(new SimplyReportColumn(JournalNumber, JournalNumber, this.ChqLogJourNumWidth, this.JournalNumber_Name, this.JournalNumber_Header));
      // Journal date takes the shared ReportColumns date width, not a width from LogReportColumns.
      this.AllColumns.Add(new SimplyReportColumn(JournalDate, JournalDate, ReportColumns.DateWidth, this.JournalDate_Name, this.JournalDate_Header));
    }

    public override object Clone()
    {
      ChequeLogReportColumns logReportColumns = new ChequeLogReportColumns();
      // CopyTo fills the new instance from this one, so the clone keeps this set's state.
      this.CopyTo(logReportColumns);
      return logReportColumns;
    }

    public override bool Equals(object o)
    {
      // An exact type match is required, so a different LogReportColumns subclass is never equal
      // even when its columns are the same.
      if (o == null || this.GetType() != o.GetType())
        return false;
      ChequeLogReportColumns logReportColumns = (ChequeLogReportColumns) o;
      return base.Equals(o);
    }

    public override int GetHashCode() => base.GetHashCode();
  }
}
