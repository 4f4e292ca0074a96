/*
 * Downloads one set of balances per section of a departmental financial statement. Each Build
 * method advances the section counter, points the options' CurrentDeptId at the account total, one
 * department or all departments, and then calls the inherited BuildOneSetOfBalances. The "other"
 * and "no department" variants then rework the slot just filled using other balance slots, so
 * those slots must already hold their balances. The section counter and the section count drive
 * the progress arithmetic. UseCurrentBalance allows current balances only on the account-total
 * pass.
 */
using Simply.Domain.Data;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;

namespace Simply.Domain.Reports.FinancialReports.DepartmentalFinancialReport
{
  /// <summary>
  /// Helper class to build balances for Departmental Financial Statement
  /// </summary>
  public class DeptFinancialStmtDataBuilder : FinancialStateDataBuilder
  {
    #region Constructor
    /// <summary>
    /// Constructor
    /// </summary>
    public DeptFinancialStmtDataBuilder(FinancialStateDataBuilderUtil reportTypeUtil, int numOfBalances)
      :base(reportTypeUtil, numOfBalances)
    {
      m_sectionProgressIndex = 0;
      m_numOfSections = numOfBalances;
    }
    #endregion
 
    #region Download balance function
    virtual public void BuildAcctTotalBalances(DeptFinancialStmtDataBuilderOptions dataBuilderOptions)
    {
      m_sectionProgressIndex++;

      dataBuilderOptions.CurrentDeptId = DeptFinancialStmtDataBuilderOptions.AccountTotalID;
      BuildOneSetOfBalances(dataBuilderOptions);
    }

    virtual public void BuildDeptBalances(DeptFinancialStmtDataBuilderOptions dataBuilderOptions, int deptId)
    {
      m_sectionProgressIndex++;

      dataBuilderOptions.CurrentDeptId = deptId;
      BuildOneSetOfBalances(dataBuilderOptions);
    }

    virtual public void BuildOtherDeptBalances(DeptFinancialStmtDataBuilderOptions dataBuilderOptions,
                                               int startDeptIndex, int endDeptIndex)
    {
      m_sectionProgressIndex++;

      dataBuilderOptions.CurrentDeptId = DeptFinancialStmtDataBuilderOptions.AllDeptID;
      BuildOneSetOfBalances(dataBuilderOptions);

      foreach (FinancialStateRptLine rptLine in ReportDataLines)
      {
        for (int deptIndex = startDeptIndex; deptIndex <= endDeptIndex; deptIndex++)
        {
          // Turns the all-department total into the remainder not covered by slots
          // startDeptIndex..endDeptIndex; e.g. an all-department 100 with listed slots of 30 and
          // 20 leaves 50.
          rptLine.Balances[dataBuilderOptions.CurrentBalanceIndex] -= rptLine.Balances[deptIndex];
        }
      }
    }

    virtual public void BuildNoDeptBalances(DeptFinancialStmtDataBuilderOptions dataBuilderOptions)
    {
      m_sectionProgressIndex++;

      dataBuilderOptions.CurrentDeptId = DeptFinancialStmtDataBuilderOptions.AllDeptID;
      BuildOneSetOfBalances(dataBuilderOptions);

      foreach (FinancialStateRptLine rptLine in ReportDataLines)
      {
        // Slot 0 is read as the account total, so the result is what no department carries; e.g.
        // 500 in slot 0 minus 420 across departments gives 80.
        rptLine.Balances[dataBuilderOptions.CurrentBalanceIndex]
          = rptLine.Balances[0] - rptLine.Balances[dataBuilderOptions.CurrentBalanceIndex];
      }
    }
    #endregion

    #region Progress Bar
    protected int ProgressNumOfBalances
    {
      get { return m_numOfSections; }
      set { m_numOfSections = value; }
    }
    private int m_sectionProgressIndex;
    private int m_numOfSections;

    protected override void CalculateAndUpdateProgress(int progressIndex, int count)
    {
      if (StartProgress == EndProgress)
      {
        return;
      }

      // We construct the progress in one thousandth unit.
      // The maximum progress value for one section is one thousand
      int base1000Progress = 0;
      if (ProgressNumOfBalances > 1)
      {
        // Whole sections counted so far, in thousandths; e.g. section 2 of 4 gives 500. With a
        // single section this stays 0.
        base1000Progress = m_sectionProgressIndex * 1000 / ProgressNumOfBalances;
      }

      // Adds this section's share of the range. With Start 0, End 1000, item 50 of 100 and 4
      // sections: (0 + 50*1000/100)/4 = 125, so 500 + 125 = 625. Every step uses integer division.
      UpdateProgress(base1000Progress +
                     ((StartProgress + (progressIndex * (EndProgress - StartProgress)) / count) /
                     ProgressNumOfBalances));
    }
    #endregion

    #region Overrides for FinancialStateDataBuilder
    protected override bool UseCurrentBalance()
    {
      DeptFinancialStmtDataBuilderOptions ops = DataBuilderOptions as DeptFinancialStmtDataBuilderOptions;

      return ops.CurrentDeptId == DeptFinancialStmtDataBuilderOptions.AccountTotalID
          && base.UseCurrentBalance();
    }
    #endregion
  }
}
