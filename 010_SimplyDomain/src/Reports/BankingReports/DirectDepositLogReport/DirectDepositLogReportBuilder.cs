/*
 * Builds the direct deposit log report and serves as the base for the cheque log builder.
 * CreateRawData loads rows through the virtual GetReportData, copies them into a list while
 * reporting progress, and attaches the default sort from the virtual CreateNonColumnSort.
 * CreateColumnForID maps the payment type, payee, amount and date columns itself and sends every
 * other column ID to the virtual CreateColumnForIDHelper. A subclass can therefore change its
 * data, sort and extra columns without repeating the shared columns.
 */
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Data;
using Simply.Domain.Reports;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;

using System.Collections;
using System.Collections.Generic;
namespace Simply.Domain.Reports.BankingReports.DirectDepositLogReport
{
  public class DirectDepositLogReportBuilder : ReportBuilder
  {
    /// <summary>
    /// Null when the options model is of another type.
    /// </summary>
    private DirectDepositLogOptionsModel Options
    {
      get => this.OptionsModel as DirectDepositLogOptionsModel;
    }

    protected override RawData CreateRawData()
    {
      IBasicList reportData = this.GetReportData();
      List<object> data = new List<object>();
      int rowIndex = 0;
      // The foreach casts each row to ILogRptData, so a row of another type throws.
      foreach (ILogRptData ilogRptData in reportData)
      {
        // Progress uses a 0 to 1000 scale and the index before it is incremented: with 4 rows the
        // values are 0, 250, 500 and 750. The division runs only inside the loop, so an empty list
        // never divides by zero.
        this.UpdateProgress(rowIndex++ * 1000 / reportData.Count);
        data.Add(ilogRptData);
      }
      // The sort uses ID -1 ascending, which is the default order of whichever override runs.
      return new ListData(data)
      {
        Sort = this.CreateNonColumnSort(-1, false)
      };
    }

    protected override List<DataSort> CreateNonColumnSort(short sortID, bool descending)
    {
      List<DataSort> nonColumnSort = new List<DataSort>(2);
      DataSort.SORT_DIRECTION direction = descending ? DataSort.SORT_DIRECTION.DESCENDING : DataSort.SORT_DIRECTION.ASCENDING;
      // An ID of -1 asks for the default sort, SourceComparable then JournalNum, both in the given
      // direction; any other ID returns an empty list.
      if (sortID == -1)
      {
        nonColumnSort.Add(new DataSort(new PropertySort("SourceComparable"), direction));
        nonColumnSort.Add(new DataSort(new PropertySort("JournalNum"), direction));
      }
      return nonColumnSort;
    }

    protected virtual IBasicList GetReportData()
    {
      DirectDepositLogRptDataList depositLogRptDataList = new DirectDepositLogRptDataList();
      // Load receives only the date range and the sort and filter criteria here, with no account
      // or permission flags.
      depositLogRptDataList.Load(this.Options.DateRange.StartDate, this.Options.DateRange.EndDate, this.Options.ReportSortFilter.GetSortCriteria(), this.Options.ReportSortFilter.GetFilterCriteria());
      return depositLogRptDataList;
    }

    protected override TableColumn CreateColumnForID(SimplyReportColumn col)
    {
      TableColumn tableColumn;
      switch (col.ID)
      {
        case DirectDepositLogReportColumns.ChequeType:
          tableColumn = this.ConvertToTextColumn(col, "PmtTypeString");
          break;
        case DirectDepositLogReportColumns.Payee:
          tableColumn = this.ConvertToTextColumn(col, "Name");
          break;
        case DirectDepositLogReportColumns.Amount:
          // The money column shows the currency symbol, and ShowOnlyForeign is turned off.
          tableColumn = this.ConvertToMoneyColumn(col, "MoneyAmount", null);
          (tableColumn as MoneyColumn).ShowOnlyForeign = false;
          (tableColumn as MoneyColumn).ShowSymbol = true;
          break;
        case DirectDepositLogReportColumns.ChequeDate:
          tableColumn = this.ConvertToDateColumn(col, "Date");
          break;
        default:
          // Any ID not handled above goes to the helper, which a subclass may override.
          tableColumn = this.CreateColumnForIDHelper(col);
          break;
      }
      return tableColumn;
    }

    protected virtual TableColumn CreateColumnForIDHelper(SimplyReportColumn col)
    {
      TableColumn tableColumn = null;
      switch (col.ID)
      {
        case DirectDepositLogReportColumns.ChequeNum:
          tableColumn = this.ConvertToTextColumn(col, "Source");
          (tableColumn as TextColumn).DataValue = new ColumnPropertyValue("Source", "SourceComparable");
          break;
        case DirectDepositLogReportColumns.DirectDepositDate:
          tableColumn = this.ConvertToDateColumn(col, "Deposited");
          break;
        case DirectDepositLogReportColumns.User:
          tableColumn = this.ConvertToTextColumn(col, "User");
          break;
        case DirectDepositLogReportColumns.TimesPrinted:
          tableColumn = this.ConvertToDoubleColumn(col, "TimesPrinted", null);
          (tableColumn as DoubleColumn).DecFormat.NumDecs = 0;
          break;
        case DirectDepositLogReportColumns.Entered:
          tableColumn = this.ConvertToTextColumn(col, "EnteredString");
          break;
        case DirectDepositLogReportColumns.JournalNumber:
          tableColumn = this.ConvertToTextColumn(col, "JournalNumString");
          (tableColumn as TextColumn).DataValue = new ColumnPropertyValue("JournalNumString", "JournalNum");
          break;
        case DirectDepositLogReportColumns.JournalDate:
          tableColumn = this.ConvertToDateColumn(col, "JournalDate");
          break;
      }
      // Null when no case matches the column ID.
      return tableColumn;
    }
  }
}
