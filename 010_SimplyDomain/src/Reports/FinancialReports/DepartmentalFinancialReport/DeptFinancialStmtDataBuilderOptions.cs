using System;

using Simply.Domain.Data;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;

namespace Simply.Domain.Reports.FinancialReports.DepartmentalFinancialReport
{
  /// <summary>
  /// The class provides options to the DeptFinancialStmtDataBuilder class
  /// on how and what balances to download
  /// </summary>
  public class DeptFinancialStmtDataBuilderOptions : FinancialStateDataBuilderOptions
  {
    /// <summary>
    /// Initializes a new instance of the DeptFinancialStmtDataBuilderOptions class.
    /// </summary>
    public DeptFinancialStmtDataBuilderOptions(int balanceIndex,
                                               int fiscalYear,
                                               DateTime? startDate, DateTime? endDate)
      : base(balanceIndex, fiscalYear, startDate, endDate)
    {
      // Options start out on the account total until a department is set.
      m_currentDeptId = AccountTotalID;
    }

    public const int AccountTotalID = 0; //refers to department '0'
    /// <summary>
    /// -1 selects all departments, from which single departments are subtracted.
    /// </summary>
    public const int AllDeptID = -1;

    public int CurrentDeptId
    {
      get { return m_currentDeptId; }
      set { m_currentDeptId = value; }
    }
    private int m_currentDeptId;
  }
}
