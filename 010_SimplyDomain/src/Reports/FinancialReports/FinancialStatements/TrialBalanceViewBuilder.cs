/*
 * Turns trial balance report columns into data-viewer table columns and summaries. Each balance
 * column becomes a debit or a credit column, and a right column is attached to the left one
 * converted just before it. Percent, percent-difference and difference columns look up both
 * debit/credit pairs of the two balances they compare. Column 3 yields no table column but stores
 * its character width, which later foreign balance columns adopt, so column 3 must be converted
 * first for that width to apply. The descriptor drops groupings, and only balance columns get
 * summaries.
 */
using System;
using System.Collections.Generic;

using Sage.Simply.WebService;
using Simply.Domain.Data;

using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Utility;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
  /// <summary>
  /// Handles building some of the data structures needed by the Trial Balance report
  /// </summary>
  public class TrialBalanceViewBuilder : FinancialStateViewBuilderBase
  {
    #region Fields

    /// <summary>
    /// Character width taken from column 3. It stays 0 until that column is seen, and while it is 0
    /// the foreign columns keep their own widths.
    /// </summary>
    private int m_foreignWidth;

    #endregion

    #region Overrides for ReportViewBuilder

    /// <summary>
    /// Creates a ReportDataViewer instance
    /// </summary>
    /// <param name="data">The RawData to use as the initial data source</param>
    /// <param name="descriptor">The TabularDescriptor to use when creating the ReportDataViewer</param>
    /// <returns>A TrialBalanceDataViewer instance</returns>
    public override ReportDataViewer CreateReportDataViewerInstance(
      Sage.Simply.DataViewerFramework.Data.RawData data,
      TabularDescriptor descriptor,
      bool useTwoColumnsForBalance)
    {
      return new TrialBalanceDataViewer(data, descriptor, useTwoColumnsForBalance);
    }

    /// <summary>
    /// Creates a DataViewerDescriptor instance
    /// </summary>
    /// <returns>The created instance</returns>
    public override DataViewerDescriptor CreateDescriptor()
    {
      DataViewerDescriptor descriptor = base.CreateDescriptor();
      // Clears whatever groupings the base descriptor set, so no grouping is applied to this
      // report.
      descriptor.Groupings = null;
      return descriptor;
    }

    protected override List<ColSummary> CreateColumnSummaries(TabularDescriptor descriptor)
    {
      // Capacity is the full column count, but only columns that are AccountBalanceColumn get a
      // FinancialColSummary. That includes the debit/credit columns made in
      // ConvertToAmountBalanceColumn; other columns get none.
      List<ColSummary> summaries = new List<ColSummary>(descriptor.Columns.Count);
      foreach (TableColumn col in descriptor.Columns)
      {
        AccountBalanceColumn amountCol = col as AccountBalanceColumn;
        if (amountCol != null)
        {
          summaries.Add(new FinancialColSummary(col.ID, amountCol));
        }
      }
      return summaries;
    }

    /// <summary>
    /// Creates a TableColumn instance from a SimplyReportColumn
    /// </summary>
    /// <param name="col">The SimplyReportColumn to convert</param>
    /// <returns>A TableColumn instance</returns>
    protected override TableColumn CreateColumnForID(SimplyReportColumn col)
    {
      // A null result means this method yields no table column for col. That is the case for
      // column 3, for a hidden column 4 and for every column not matched below.
      TableColumn tableColumn = null;

      if (col.ID == 3)
      {
        // Column 3 only supplies a width; e.g. a width of 12 here makes every later foreign
        // balance column 12 characters wide.
        ForeignWidth = col.ColCharWidth;
      }
      else if (col.ID == 4)
      {
        //if it's hidden, it doesn't need to show up in the DataViewer
        if (!col.Hidden)
        {
          // Account-number column bound to the AccountNumStr field, sized from the column's
          // character width.
          TextColumn tableAcctNumCol = new TextColumn(col.ID, col.Header, "AccountNumStr", ReportBuilder.CalcColWidthInPts(col));
          ReportBuilder.AddAdditionalHeaderInfo(col, tableAcctNumCol);
          tableColumn = tableAcctNumCol;
        }
      }
	  else if(col is TrialBalanceReportColumns.ForeignBalanceReportColumn)
	  {
      TrialBalanceReportColumns.ForeignBalanceReportColumn foreignCol = col as TrialBalanceReportColumns.ForeignBalanceReportColumn;
      if (foreignCol != null)
      {
        // Zero means column 3 has not been seen yet, so the column's own width stands.
        if (ForeignWidth != 0)
        {
          foreignCol.ColCharWidth = ForeignWidth;
        }
        tableColumn = ConvertToForeignBalanceColumn(foreignCol);
      }
	  }

      return tableColumn;
    }

    protected override AccountNameColumn ConvertToAmountNameColumn(SimplyReportColumn column, List<TableColumn> columns)
    {
        // The name column is an AccountForeignNameColumn bound to AccountName, with extra header
        // info copied from the report column.
        AccountNameColumn tableAcctNameCol = new AccountForeignNameColumn(column.ID, column.Header, "AccountName", ReportBuilder.CalcColWidthInPts(column));
        ReportBuilder.AddAdditionalHeaderInfo(column, tableAcctNameCol);
        return tableAcctNameCol;
    }

    protected override AccountBalanceColumn ConvertToAmountBalanceColumn(FinancialStateReportColumnsBase.FinancialBalanceReportColumn column, List<TableColumn> columns)
    {
      // The header is the localized debits or credits label, picked by side. The report column's
      // own header moves to AdditionalHeader instead.
      string header = column.IsLeftColumn ? SimplyLanguage.Instance.GetString("Misc", "MISCDEBITS") : SimplyLanguage.Instance.GetString("Misc", "MISCCREDITS");
      // Bound to the Balances field at the column's BalanceIndex, so a debit column and a credit
      // column share one balance slot and differ only by IsLeftColumn.
      AccountDebitCreditColumn acctCol = new AccountDebitCreditColumn(column.ID, header, "Balances", ReportBuilder.CalcColWidthInPts(column), column.BalanceIndex, column.IsLeftColumn);
      acctCol.AdditionalHeader = column.Header;
      ReportBuilder.AddAdditionalDoubleInfo(column, acctCol, null);
      // Totals use a home-currency format derived from the column's own format.
      acctCol.TotalDecFormat = ReportBuilder.CreateHomeCurrencyDecFormat(acctCol.DecFormat, null);
      //If it's a right column, the left column on which it's based was
      //the last one converted, so attach the last column in the list
      if (acctCol.IsRightColumn)
      {
        // Requires a non-empty list whose last entry is the matching left column. A right column
        // converted out of that order would be attached to whatever column came last.
        acctCol.AttachLeft = columns[columns.Count - 1];
      }

      return acctCol;
    }

    protected override AccountCalculatedColumn ConvertToAmountPercentColumn(FinancialStateReportColumnsBase.FinancialPercentReportColumn column, List<TableColumn> columns)
    {
      // Each compared balance is represented by a debit/credit pair. Each lookup yields null when
      // the column found is not an AccountDebitCreditColumn.
      AccountDebitCreditColumn leftCol1 = FindLeftBalanceColumnByIndex(column.ColumnIndex1, columns) as AccountDebitCreditColumn;      
      AccountDebitCreditColumn rightCol1 = FindRightBalanceColumnByIndex(column.ColumnIndex1, columns) as AccountDebitCreditColumn;
      
      AccountDebitCreditColumn leftCol2 = FindLeftBalanceColumnByIndex(column.ColumnIndex2, columns) as AccountDebitCreditColumn;
      AccountDebitCreditColumn rightCol2 = FindRightBalanceColumnByIndex(column.ColumnIndex2, columns) as AccountDebitCreditColumn;

      // The percent column receives all four side columns, rather than a single balance column per
      // operand.
      AccountCalculatedColumn calcCol = new TrialBalancePercentColumn(
          column.ID, column.Header, ReportBuilder.CalcColWidthInPts(column),
          leftCol1, rightCol1, leftCol2, rightCol2); 
        
      // Reformats the value in home currency while keeping the existing ZeroString.
      calcCol.DecFormat = ReportBuilder.CreateHomeCurrencyDecFormat(calcCol.DecFormat, calcCol.DecFormat.ZeroString);
      ReportBuilder.AddAdditionalHeaderInfo(column, calcCol);
      return calcCol;
    }

    /// <summary>
    /// Same pair lookup as the percent column, here feeding a TrialBalancePercentDiffColumn.
    /// </summary>
    protected override AccountCalculatedColumn ConvertToAmountPercentDiffColumn(FinancialStateReportColumnsBase.FinancialPercentDiffReportColumn column, List<TableColumn> columns)
    {
      AccountDebitCreditColumn leftCol1 = FindLeftBalanceColumnByIndex(column.ColumnIndex1, columns) as AccountDebitCreditColumn;
      AccountDebitCreditColumn rightCol1 = FindRightBalanceColumnByIndex(column.ColumnIndex1, columns) as AccountDebitCreditColumn;

      AccountDebitCreditColumn leftCol2 = FindLeftBalanceColumnByIndex(column.ColumnIndex2, columns) as AccountDebitCreditColumn;
      AccountDebitCreditColumn rightCol2 = FindRightBalanceColumnByIndex(column.ColumnIndex2, columns) as AccountDebitCreditColumn;
      
      AccountCalculatedColumn calcCol = new TrialBalancePercentDiffColumn(
          column.ID, column.Header, ReportBuilder.CalcColWidthInPts(column),
          leftCol1, rightCol1, leftCol2, rightCol2); 

      calcCol.DecFormat = ReportBuilder.CreateHomeCurrencyDecFormat(calcCol.DecFormat, calcCol.DecFormat.ZeroString);
      ReportBuilder.AddAdditionalHeaderInfo(column, calcCol);
      return calcCol;
    }

    /// <summary>
    /// Same pair lookup again, for the plain difference column.
    /// </summary>
    protected override AccountCalculatedColumn ConvertToAmountDiffColumn(FinancialStateReportColumnsBase.FinancialDifferenceReportColumn column, List<TableColumn> columns)
    {
      AccountDebitCreditColumn leftCol1 = FindLeftBalanceColumnByIndex(column.ColumnIndex1, columns) as AccountDebitCreditColumn;
      AccountDebitCreditColumn rightCol1 = FindRightBalanceColumnByIndex(column.ColumnIndex1, columns) as AccountDebitCreditColumn;

      AccountDebitCreditColumn leftCol2 = FindLeftBalanceColumnByIndex(column.ColumnIndex2, columns) as AccountDebitCreditColumn;
      AccountDebitCreditColumn rightCol2 = FindRightBalanceColumnByIndex(column.ColumnIndex2, columns) as AccountDebitCreditColumn;

      AccountCalculatedColumn calcCol = new TrialBalanceDiffColumn(
          column.ID, column.Header, ReportBuilder.CalcColWidthInPts(column),
          leftCol1, rightCol1, leftCol2, rightCol2); 

      calcCol.DecFormat = ReportBuilder.CreateHomeCurrencyDecFormat(calcCol.DecFormat, calcCol.DecFormat.ZeroString);
      ReportBuilder.AddAdditionalHeaderInfo(column, calcCol);
      return calcCol;
    }

    private AccountForeignColumn ConvertToForeignBalanceColumn(TrialBalanceReportColumns.ForeignBalanceReportColumn column)
    {
      // Bound to ForeignBalances at the column's BalanceIndex. Its width already reflects any
      // override taken from column 3.
      AccountForeignColumn foreignCol = new AccountForeignColumn(column.ID, column.Header, "ForeignBalances", ReportBuilder.CalcColWidthInPts(column), column.BalanceIndex);
      ReportBuilder.AddAdditionalDoubleInfo(column, foreignCol, null);

      return foreignCol;
    }

    /// <summary>
    /// Gets the indent for a detail line
    /// </summary>
    public override int DetailIndent
    {
      // Detail lines are not indented.
      get { return 0; }
    }

    protected override string GrandSummaryLabel
    {
      // The grand summary row carries an empty label.
      get { return ""; }
    }

    private int ForeignWidth
    {
      get { return m_foreignWidth; }
      set { m_foreignWidth = value; }
    }
    #endregion

  }
}
