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
    private DirectDepositLogOptionsModel Options
    {
      get => this.OptionsModel as DirectDepositLogOptionsModel;
    }

    /// <summary>
    /// Progress is reported in thousandths. For example, with 200 rows, row 50 reports 250. An
    /// empty list never enters the loop, so the division by Count never runs with zero.
    /// </summary>
    protected override RawData CreateRawData()
    {
      IBasicList reportData = this.GetReportData();
      List<object> data = new List<object>();
      int rowIndex = 0;
      foreach (ILogRptData ilogRptData in reportData)
      {
        this.UpdateProgress(rowIndex++ * 1000 / reportData.Count);
        data.Add(ilogRptData);
      }
      // The default sort uses id -1, ascending.
      return new ListData(data)
      {
        Sort = this.CreateNonColumnSort(-1, false)
      };
    }

    protected override List<DataSort> CreateNonColumnSort(short sortID, bool descending)
    {
      List<DataSort> nonColumnSort = new List<DataSort>(2);
      DataSort.SORT_DIRECTION direction = descending ? DataSort.SORT_DIRECTION.DESCENDING : DataSort.SORT_DIRECTION.ASCENDING;
      if (sortID == -1)
      {
        // By default rows are sorted by source and then by journal number. SourceComparable is
        // used so that sources do not sort as plain text.
        nonColumnSort.Add(new DataSort(new PropertySort("SourceComparable"), direction));
        nonColumnSort.Add(new DataSort(new PropertySort("JournalNum"), direction));
      }
      return nonColumnSort;
    }

    protected virtual IBasicList GetReportData()
    {
      DirectDepositLogRptDataList depositLogRptDataList = new DirectDepositLogRptDataList();
      depositLogRptDataList.Load(this.Options.DateRange.StartDate, this.Options.DateRange.EndDate, this.Options.ReportSortFilter.GetSortCriteria(), this.Options.ReportSortFilter.GetFilterCriteria());
      return depositLogRptDataList;
    }

    /// <summary>
    /// Columns 1 to 4 are the same in both reports. All other ids are passed to the overridable
    /// helper, where a subclass can renumber them.
    /// </summary>
    protected override TableColumn CreateColumnForID(SimplyReportColumn col)
    {
      TableColumn forID;
      switch (col.ID)
      {
        case DirectDepositLogReportColumns.ChequeType:
          forID = this.ConvertToTextColumn(col, "PmtTypeString");
          break;
        case DirectDepositLogReportColumns.Payee:
          forID = this.ConvertToTextColumn(col, "Name");
          break;
        case DirectDepositLogReportColumns.Amount:
          forID = this.ConvertToMoneyColumn(col, "MoneyAmount", null);
          (forID as MoneyColumn).ShowOnlyForeign = false;
          (forID as MoneyColumn).ShowSymbol = true;
          break;
        case DirectDepositLogReportColumns.ChequeDate:
          forID = this.ConvertToDateColumn(col, "Date");
          break;
        default:
          forID = this.CreateColumnForIDHelper(col);
          break;
      }
      return forID;
    }

    /// <summary>
    /// The ids here belong to the direct deposit layout, where 5 is Deposited. Any id not handled
    /// returns null.
    /// </summary>
    protected virtual TableColumn CreateColumnForIDHelper(SimplyReportColumn col)
    {
      TableColumn columnForIdHelper = null;
      switch (col.ID)
      {
        case DirectDepositLogReportColumns.ChequeNum:
          columnForIdHelper = this.ConvertToTextColumn(col, "Source");
          (columnForIdHelper as TextColumn).DataValue = new ColumnPropertyValue("Source", "SourceComparable");
          break;
        case DirectDepositLogReportColumns.DirectDepositDate:
          columnForIdHelper = this.ConvertToDateColumn(col, "Deposited");
          break;
        case DirectDepositLogReportColumns.User:
          columnForIdHelper = this.ConvertToTextColumn(col, "User");
          break;
        case DirectDepositLogReportColumns.TimesPrinted:
          columnForIdHelper = this.ConvertToDoubleColumn(col, "TimesPrinted", null);
          (columnForIdHelper as DoubleColumn).DecFormat.NumDecs = 0;
          break;
        case DirectDepositLogReportColumns.Entered:
          columnForIdHelper = this.ConvertToTextColumn(col, "EnteredString");
          break;
        case DirectDepositLogReportColumns.JournalNumber:
          columnForIdHelper = this.ConvertToTextColumn(col, "JournalNumString");
          (columnForIdHelper as TextColumn).DataValue = new ColumnPropertyValue("JournalNumString", "JournalNum");
          break;
        case DirectDepositLogReportColumns.JournalDate:
          columnForIdHelper = this.ConvertToDateColumn(col, "JournalDate");
          break;
      }
      return columnForIdHelper;
    }
  }
}
