/*
 * Builds the cheque log report by reusing the direct deposit log builder and replacing the parts
 * that differ: the title, the default sort, the data source and the cheque-only columns. The base
 * CreateRawData calls the overridden GetReportData and CreateNonColumnSort. Cheque rows are
 * therefore loaded with the account, date range, permission flags and sort and filter criteria
 * from ChequeLogOptionsModel. Column IDs that the base switch does not handle reach
 * CreateColumnForIDHelper here. AddPermissionNotes appends a footnote when the user may see only
 * one of payment or payroll cheques.
 */
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Support;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Data;
using Simply.Domain.Reports;
using Simply.Domain.Reports.BankingReports.DirectDepositLogReport;
using Simply.Domain.Utility;
using System;
using System.Collections.Generic;

namespace Simply.Domain.Reports.BankingReports.ChequeLogReport
{
  public class ChequeLogReportBuilder : DirectDepositLogReportBuilder
  {
    /// <summary>
    /// Null when the options model is of another type; AddPermissionNotes returns early in that
    /// case.
    /// </summary>
    private ChequeLogOptionsModel Opts => this.OptionsModel as ChequeLogOptionsModel;

    protected override string BuildReportTitle()
    {
      string reportTitle = this.OptionsModel.ReportTitle;
      string toText = SimplyLanguage.Instance.GetString("Misc", "MISCTO");
      string format = SimplyLanguage.Instance.GetString("Chqlog", "CHQLOGHEADER");
      string accountHeader = string.Format(format, this.Opts.Account.GetDisplayString());
      DateFormatReport dateFormatReport = new DateFormatReport();
      DateTime? date = this.Opts.DateRange.StartDate;
      string startText = dateFormatReport.FormatDate(date);
      date = this.Opts.DateRange.EndDate;
      string endText = dateFormatReport.FormatDate(date);
      // Joins the report title, the formatted account header, the start date, the MISCTO text and
      // the end date with single spaces, in that order.
      return reportTitle + " " + accountHeader + " " + startText + " " + toText + " " + endText;
    }

    protected override List<DataSort> CreateNonColumnSort(short sortID, bool descending)
    {
      List<DataSort> nonColumnSort = new List<DataSort>(2);
      DataSort.SORT_DIRECTION direction = descending ? DataSort.SORT_DIRECTION.DESCENDING : DataSort.SORT_DIRECTION.ASCENDING;
      // An ID of -1 asks for the default sort, journal number then journal date, both in the given
      // direction; any other ID yields an empty list.
      if (sortID == -1)
      {
        nonColumnSort.Add(new DataSort(new PropertySort("JournalNum"), direction));
        nonColumnSort.Add(new DataSort(new PropertySort("JournalDate"), direction));
      }
      return nonColumnSort;
    }

    protected override IBasicList GetReportData()
    {
      ChequeLogRptDataList chequeLogRptDataList = new ChequeLogRptDataList();
      // Passes both permission flags first, then the account ID, the date range and the sort and
      // filter criteria taken from the options.
      chequeLogRptDataList.Load(this.Opts.IncludePayments, this.Opts.IncludePayroll, this.Opts.Account.AcctNumAsID, this.Opts.DateRange.StartDate, this.Opts.DateRange.EndDate, this.Opts.ReportSortFilter.GetSortCriteria(), this.Opts.ReportSortFilter.GetFilterCriteria());
      return chequeLogRptDataList;
    }

    protected override TableColumn CreateColumnForIDHelper(SimplyReportColumn col)
    {
      TableColumn tableColumn = null;
      switch (col.ID)
      {
        case ChequeLogReportColumns.ChequeNum:
          tableColumn = this.ConvertToTextColumn(col, "ChequeNum");
          (tableColumn as TextColumn).DataValue = new ColumnPropertyValue("ChequeNum", "ChequeNumComparable");
          break;
        case ChequeLogReportColumns.User:
          tableColumn = this.ConvertToTextColumn(col, "User");
          break;
        case ChequeLogReportColumns.TimesPrinted:
          tableColumn = this.ConvertToDoubleColumn(col, "TimesPrinted", null);
          (tableColumn as DoubleColumn).DecFormat.NumDecs = 0;
          break;
        case ChequeLogReportColumns.Entered:
          tableColumn = this.ConvertToTextColumn(col, "EnteredString");
          break;
        case ChequeLogReportColumns.JournalNumber:
          tableColumn = this.ConvertToTextColumn(col, "JournalNumString");
          (tableColumn as TextColumn).DataValue = new ColumnPropertyValue("JournalNumString", "JournalNum");
          break;
        case ChequeLogReportColumns.JournalDate:
          tableColumn = this.ConvertToDateColumn(col, "JournalDate");
          break;
      }
      // Null when no case matches the column ID.
      return tableColumn;
    }

    protected void AddPermissionNotes(ReportDataViewer viewer)
    {
      if (this.Opts == null)
        return;
      // Payments off with payroll on adds the no-payment note, and payments on with payroll off
      // adds the no-payroll note; both on or both off add nothing.
      if (!this.Opts.IncludePayments && this.Opts.IncludePayroll)
        this.BuildNoPaymentChqNote(viewer);
      else
      {
        if (!this.Opts.IncludePayments || this.Opts.IncludePayroll)
          return;
        this.BuildNoPayrollChqNote(viewer);
      }
    }

    private void BuildNoPaymentChqNote(ReportDataViewer viewer)
    {
      // A blank row separates the note from the rows above it.
      viewer.AddReportRow("");
      viewer.AddReportRow(SimplyLanguage.Instance.GetString("Chqlog", "CHQLOGNOPMTCHQ"));
    }

    private void BuildNoPayrollChqNote(ReportDataViewer viewer)
    {
      viewer.AddReportRow("");
      viewer.AddReportRow(SimplyLanguage.Instance.GetString("Chqlog", "CHQLOGNOPRLCHQ"));
    }
  }
}
