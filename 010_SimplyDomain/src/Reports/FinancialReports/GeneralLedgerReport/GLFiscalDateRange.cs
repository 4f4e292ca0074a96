/*
 * Holds the fiscal year chosen for the general ledger report in ComboBox2 of the option data. It
 * keeps one ReportHistoryUtil per fiscal year that has been asked for. When the year really
 * changes, it resets the account list of the GL options.
 */
using System.Collections.Generic;

using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.Support;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Reports.FinancialReports.GeneralLedgerReport
{
  public class GLFiscalDateRange : FiscalDateRange
  {
    public GLFiscalDateRange(ReportOptionsModel option) : base(option)
    {
      this.m_reportHistUtilDict = new Dictionary<int, ReportHistoryUtil>(1);
    }

    public override int FiscalYear
    {
      get
      {
        return base.FiscalYear;
      }
      set
      {
        // Read the old year before the base setter runs, so the comparison after it sees both
        // values.
        int prevFiscalYear = this.FiscalYear;
        base.FiscalYear = value;

        this.ResetAccountsList(prevFiscalYear, this.FiscalYear);
      }
    }

    public ReportHistoryUtil HistUtil
    {
      get
      {
        // The helper for a year is built on first access and reused after that, so the dictionary
        // gains one entry for each distinct year read.
        if (!this.m_reportHistUtilDict.ContainsKey(FiscalYear))
          this.m_reportHistUtilDict.Add(FiscalYear, ReportHistoryUtil.CreateInstance(FiscalYear));
        return this.m_reportHistUtilDict[FiscalYear];
      }
    }

    protected override int FiscalYearInReportData
    {
      get
      {
        return OptionData.ComboBox2;
      }

      set
      {
        OptionData.ComboBox2 = value;
      }
    }

    public void InitDates()
    {
      this.InitDatesForFiscalYear();
    }

    private void ResetAccountsList(int prevFiscalYear, int fiscalYear)
    {
      // 1001 is folded into 1000 on both sides, so a move between them counts as no change. For
      // example, previous 1001 and new 1000 both become 1000, and the list is not reset.
      if (fiscalYear == 1001)
        fiscalYear = 1000;
      if (prevFiscalYear == 1001)
        prevFiscalYear = 1000;

      if (prevFiscalYear != fiscalYear)
      {
        // If the options model is not a GeneralLedgerOptionsModel, a year change resets nothing.
        GeneralLedgerOptionsModel glOptsModel = OptionsModel as GeneralLedgerOptionsModel;
        if (glOptsModel != null)
          glOptsModel.ResetAccountsList();
      }
    }
    #region Private fields 
    private Dictionary<int, ReportHistoryUtil> m_reportHistUtilDict;
    #endregion
  }
}
