/*
 * Builds the custom rows and cells for the bank account reconciliation summary, detail and
 * outstanding reports. BankRecDatesHdrRowInfo draws a header row with a label and either a date or
 * a localized fallback text. The group balance row classes form a hierarchy under
 * GroupBalanceRowInfo. Each one adds the columns that a group row spans and sets optional double
 * underlining. The label for each group row is built from the section, account and entry type
 * codes of the report record at OrigRowIdx. TotalFormula turns a subtotal range into a spreadsheet
 * SUM formula for export.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Simply.Domain.Reports.Support;
using Simply.Domain.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Simply.Domain.Utility;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Simply.Domain.Reports.BankingReports.AcctRecReport
{
  /// <summary>
  /// Header row that shows a label and a reconciliation date, with a localized text in place of the
  /// date when there is none.
  /// </summary>
  public class BankRecDatesHdrRowInfo
    : AdditionalRowInfo
  {
    private DateTime? m_dtDate;

    public BankRecDatesHdrRowInfo(
      string label,
      DateTime? date,
      Sage.Simply.DataViewerFramework.Domain.TextualStyle style,
      int indent
    )
      : base(label, style, indent)
    {
      m_dtDate = date;
    }

    /// <summary>
    /// Splits the visible width into a fixed 150-wide label cell and a value cell that takes the
    /// rest. For example, a visible width of 600 gives a value cell at x 150 that is 450 wide. Both
    /// cells use the row height from the display info for this row's style.
    /// </summary>
    protected override RowComponent CreateRowComponents(
      DisplayComponent parent, RawData data, DisplayInfo displayInfo)
    {
      int widthLabel = 150;
      int widthDate = displayInfo.VisibleRect.Width - widthLabel;
      int height = displayInfo.GetHeight(Style);

      RowComponent row =
        new RowComponent(
          parent,
          new Bounds(0, 0, displayInfo.VisibleRect.Width, height),
          0);

      row.Style = Style;

      TextCell firstCell =
        new TextCell(
          row,
          Text,
          new Bounds(0, 0, widthLabel, height),
          0);
      row.Components.Add(firstCell);

      // A missing date and the SimplyBaseDate.BDATE sentinel are treated alike, so both show the
      // localized MISCNOLASTPAID text instead of a date.
      if ((!m_dtDate.HasValue) || (m_dtDate.Value == SimplyBaseDate.BDATE))
      {
        TextCell cell =
          new TextCell(
          row,
          SimplyLanguage.Instance.GetString("Misc", "MISCNOLASTPAID"),
          new Bounds(widthLabel, 0, widthDate, height),
            0);

        cell.Parent = row;
        // Both branches put the value cell in export column 1, so an export places the date or the
        // fallback text in the same column.
        cell.ExportColumn = 1;
        row.Components.Add(cell);
      }
      else
      {
        DateCell dateCell =
          new DateCell(
            (DateTime)m_dtDate);
        dateCell.Bounds = new Bounds(widthLabel, 0, widthDate, height);
        dateCell.Parent = row;
        dateCell.ExportColumn = 1;
        row.Components.Add(dateCell);
      }

      return row;
    }
  }

  /// <summary>
  /// Subtotal formula that always sums its whole range, taking the SUM function name from
  /// ExcelFormat. If RangeString were "B3:B10", the result would be that name followed by
  /// "(B3:B10)".
  /// </summary>
  public class TotalFormula : SubTotalFormula
  {
    public TotalFormula(
      FormulaCellMap cellMap, SubTotals type, int start, int end, int col)
      :
        base(
          cellMap, type, start, end, col
        )
    { }

    public override string CreateFormula()
    {
      ExcelFormat xlsFmt = ExcelFormat.CreateInstance();

      return xlsFmt.SUM + "(" + FormulaRange.RangeString + ")";
    }
  }

  /// <summary>
  /// Group balance row for the summary report that always spans the date column. With oldGL it also
  /// spans the reference number column and double-underlines the date column.
  /// </summary>
  public class SumRptGroupBalanceRowInfo : SumDtlRptGroupBalanceRowInfo
  {
    public SumRptGroupBalanceRowInfo(
      int origRowIdx,
      int grpIdx,
      short colIdx,
      TabularReportViewer viewer,
      double balance,
      bool oldGL)
       :
        base(origRowIdx, grpIdx, colIdx, viewer, balance)
    {
      ColumnsToInclude.Add(AcctRecSummaryReportColumns.COLIDX_DATE);

      if (oldGL)
      {
        ColumnsToInclude.Add(AcctRecSummaryReportColumns.COLIDX_REFNUMBER);

        List<int> colsToUnderline = new List<int>();
        colsToUnderline.Add(AcctRecSummaryReportColumns.COLIDX_DATE);

        // Assigns a fresh list, so any underline columns set earlier are replaced rather than
        // extended.
        ColsToUnderline = colsToUnderline;
        DoubleUnderline = true;
      }
    }
  }

  /// <summary>
  /// Same layout rules as SumRptGroupBalanceRowInfo, but it uses fixed column indices 10 and 11
  /// instead of the summary report's named column constants.
  /// </summary>
  public class DtlRptGroupBalanceRowInfo : SumDtlRptGroupBalanceRowInfo
  {
    public DtlRptGroupBalanceRowInfo(
      int origRowIdx,
      int grpIdx,
      short colIdx,
      TabularReportViewer viewer,
      double balance,
      bool oldGL)
    :
        base(origRowIdx, grpIdx, colIdx, viewer, balance)
    {
      ColumnsToInclude.Add(10);

      if (oldGL)
      {
        ColumnsToInclude.Add(11);

        List<int> colsToUnderline = new List<int>();
        colsToUnderline.Add(10);

        ColsToUnderline = colsToUnderline;
        DoubleUnderline = true;
      }
    }
  }


  /// <summary>
  /// Group balance row for the outstanding report. It spans the section column, and also the
  /// asterisk column when showAsterisk is set. m_isHdr picks between heading text and total text
  /// for the group label.
  /// </summary>
  public class OutStdRptGroupBalanceRowInfo
    : GroupBalanceRowInfo
  {
    private bool m_isHdr;
    public OutStdRptGroupBalanceRowInfo(
      int origRowIdx,
      int grpIdx,
      short colIdx,
      TabularReportViewer viewer,
      double balance,
      bool isHdr,
      bool showAsterisk)
    :
        base(origRowIdx, grpIdx, colIdx, viewer, balance)
    {
      ColumnsToInclude.Add(
        AcctRecSumOutStandReportColumns.COLIDX_SECTION);

      if (showAsterisk)
      {
        ColumnsToInclude.Add(
          AcctRecSumOutStandReportColumns.COLIDX_ASTERISK);
      }

      m_isHdr = isHdr;

    }
    /// <summary>
    /// Group 1 is labelled from the record's section type and any other group from its entry type.
    /// Header rows use the heading text and total rows use the total label. The one exception is
    /// the adjusted bank balance section, whose header formats the BRADJBANK_BAL text with the
    /// statement end date. The row data must be an AcctRecSumOutStandReportRecord, or the cast
    /// throws InvalidCastException.
    /// </summary>
    protected override CellComponent CreateCellForGroupTableColumn(
      RawData data, TableColumn col, int x, int y, DisplayInfo displayInfo)
    {
      AcctRecSumOutStandReportRecord record =
        (AcctRecSumOutStandReportRecord)
        data.GetData(OrigRowIdx);

      string strHeaderString = "";

      if (GroupIdx == 1)
      {
        if (record.SectionType ==
          (int)AcctRecTransTypes.BRTRANS_TYPE_ADJBANKBAL)
        {
          if (m_isHdr)
          {
            strHeaderString =
              String.Format(
                SimplyLanguage.Instance.GetString("Brec", "BRADJBANK_BAL"),
                ReportMiscUtil.GetReportDateFormat(record.StatEnd)
                );
          }
          else
          {
            strHeaderString = record.SectionTypeTotalLabel;
          }
        }
        else
        {
          if (m_isHdr)
          {                        
            strHeaderString = record.SectionTypeHeading;
          }
          else
          {
            strHeaderString = record.SectionTypeTotalLabel;
          }
        }
      }
      else
      {
        if (m_isHdr)
        {
          strHeaderString = record.EntryTypeHeading;
        }
        else
        {
          strHeaderString = record.EntryTypeTotalLabel;
        }
      }

      return new TextCell(strHeaderString);
    }
  }

  /// <summary>
  /// Base for all balance group rows. It stores the balance passed in alongside the group table row
  /// state.
  /// </summary>
  public class GroupBalanceRowInfo : GroupTableRowInfo
  {
    private double m_dBalance;

    public GroupBalanceRowInfo(
      int origRowIdx,
      int grpIdx,
      short colIdx,
      TabularReportViewer viewer,
      double balance)
    :
        base(origRowIdx, grpIdx, colIdx, viewer)
    {
      m_dBalance = balance;
    }
  }

  /// <summary>
  /// Shared label logic for the summary and detail balance rows. The label is chosen first by
  /// account type (statement or book) and then by section type.
  /// </summary>
  public class SumDtlRptGroupBalanceRowInfo : GroupBalanceRowInfo
  {
    public SumDtlRptGroupBalanceRowInfo(
      int origRowIdx,
      int grpIdx,
      short colIdx,
      TabularReportViewer viewer,
      double balance)
    :
        base(origRowIdx, grpIdx, colIdx, viewer, balance)
    {
    }

    /// <summary>
    /// Statement rows use StatStart for the balance forward and StatEnd for the ending and adjusted
    /// balances. Book rows choose their date by section and entry type. Any combination not listed
    /// here produces a text cell with an empty string.
    /// </summary>
    protected override CellComponent CreateCellForGroupTableColumn(
      RawData data, TableColumn col, int x, int y, DisplayInfo displayInfo)
    {
      AcctRecSummaryReportRecordBase record =
        (AcctRecSummaryReportRecordBase)
        data.GetData(OrigRowIdx);

      string strHeaderString = "";
      if (record.AcctType == (int)AcctRecAcctTypes.BRACCT_STAT)
      {
        if ( record.SectionType ==
          (int)AcctRecTransTypes.BRTRANS_TYPE_STMT_BEGINNING)
        {
          strHeaderString =
            String.Format(
              SimplyLanguage.Instance.GetString("Brec", "BRSTMT_BAL_FWD"),
              ReportMiscUtil.GetReportDateFormat(record.StatStart));
        }
        else if (record.SectionType ==
          (int)AcctRecTransTypes.BRTRANS_TYPE_STMT_ENDING)
        {
          strHeaderString =
            String.Format(
              SimplyLanguage.Instance.GetString("Brec", "BRENDBALANCE"),
              ReportMiscUtil.GetReportDateFormat(record.StatEnd));
        }
        else if (record.SectionType ==
          (int)AcctRecTransTypes.BRTRANS_TYPE_ADJUSTED_STMT_BAL)
        {
          strHeaderString =
            String.Format(
              SimplyLanguage.Instance.GetString("Brec", "BRADJUSTED_STMT_ENDBAL"),
              ReportMiscUtil.GetReportDateFormat(record.StatEnd));
        }
      } // BRACCT_STAT
      else if (record.AcctType == (int)AcctRecAcctTypes.BRACCT_BOOK)
      {
        if (record.SectionType ==
          (int)AcctRecTransTypes.BRTRANS_TYPE_BOOKBAL)
        {
          strHeaderString = String.Format(
              SimplyLanguage.Instance.GetString("Brec", "BRBOOK_BALANCE_ATDATE"),
              ReportMiscUtil.GetReportDateFormat(record.BookBal));
        }
        else if (record.SectionType ==
           (int)AcctRecTransTypes.BRTRANS_TYPE_BOOK_BEGINNING)
        {
          // For the book beginning section, credit transfer entries are dated at the statement
          // end, and all other entries at LastRC.
          if (record.EntryType == (int)AcctRecEntryType.BRENT_CR_TRANSFER)
          {
            strHeaderString = String.Format(
              SimplyLanguage.Instance.GetString("Brec", "BRBOOK_BALANCE_ATDATE"),
              ReportMiscUtil.GetReportDateFormat(record.StatEnd));
          }
          else
          {
            strHeaderString = String.Format(
              SimplyLanguage.Instance.GetString("Brec", "BRBOOK_BALANCE_ATDATE"),
              ReportMiscUtil.GetReportDateFormat(record.LastRC));
          }
        }
        else if (record.SectionType ==
          (int)AcctRecTransTypes.BRTRANS_TYPE_ADJUSTED_STMT_BAL)
        {
          // In the adjusted balance section, outstanding entries keep the plain book balance text
          // dated at DatePosted. Every other entry gets the adjusted book balance text dated at
          // the statement end.
          if (record.EntryType == (int)AcctRecEntryType.BRENT_OUTSTD)
          {
            strHeaderString = String.Format(
              SimplyLanguage.Instance.GetString("Brec", "BRBOOK_BALANCE_ATDATE"),
              ReportMiscUtil.GetReportDateFormat(record.DatePosted));
          }
          else
          {
            strHeaderString = String.Format(
              SimplyLanguage.Instance.GetString("Brec", "BRADJUSTED_BOOK_BALANCE_ATDATE"),
              ReportMiscUtil.GetReportDateFormat(record.StatEnd));
          }
        }
      }

      return new TextCell(strHeaderString);
    }
  }
}
