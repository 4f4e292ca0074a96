/*
 * Converts QuickBooks budget rows into Simply account budgets. ImportRecords casts the incoming
 * data set and passes its Budget table to MapBudget. MapBudget keeps only rows for the company's
 * fiscal-start year, one per QuickBooks account, and saves each as a budget plus a last-year
 * budget. It collects each save result by account number for the conversion log, flags each
 * account for budgeting, and turns on the company budget settings if any row was saved.
 */
using System;
using System.Collections;
using Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using System.Collections.Generic;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;

namespace Simply.Domain.QBConversion
{
  public class BudgetAdapter : SimplyEntityAdapter
  {
    /// <summary>
    /// Current-year and last-year records for the row being saved; MapBudget replaces them for each
    /// row and SaveNewRecords writes them.
    /// </summary>
    private AccountBudget m_acctBudget;
    private AccountBudgetLY m_acctBudgetLY;
    private ArrayList m_qbBudgetList;
    /// <summary>
    /// Maps account number text to the result of saving that account's budget, for the conversion
    /// log; Dictionary.Add throws if the same key is added twice.
    /// </summary>
    private Dictionary<string, bool> m_logBudgetHash;

    public BudgetAdapter() 
      : base()
    {
      m_acctBudget = new AccountBudget();
      m_acctBudgetLY = new AccountBudgetLY();
      m_qbBudgetList = new ArrayList();
      m_logBudgetHash = new Dictionary<string, bool>();
      m_logBudgetHash.Clear();
    }

    public override string ProgressName
    {
      get
      {
        return SimplyLanguage.Instance.GetString("NET_ConvertQB", "NET_QBConv_Budget");
      }
    }

    public override List<QuickBooksEntities> Dependencies
    {
      get 
      {
        if (m_dependencies == null)
        {
          m_dependencies = new List<QuickBooksEntities>();
          m_dependencies.Add(QuickBooksEntities.Budget);
          m_dependencies.Add(QuickBooksEntities.ChartOfAccount);

        }

        return m_dependencies;
      }
    }

    private void SaveBudgetSettings()
    {
      CompOther.Instance.BudgetGL = true;
      // Twelve budget periods, matching the Period1 to Period12 values copied in MapBudget.
      CompOther.Instance.AcctBudgetPeriod = 12;
    }

    private void MapBudget(Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema.BudgetDataSet.BudgetDataTable budgetTable)
    {
      int totalRecords = budgetTable.Rows.Count;
      int currentRecord = 0;
      int currentYear = Company.Instance.FiscalStart.Value.Year;
      bool dup = false;

      StartProgress(totalRecords);

      foreach (Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema.BudgetDataSet.BudgetRow qbBudgetRow in budgetTable)
      {
        dup = false;
        // Only rows whose Year equals the fiscal start year are kept: with a fiscal start in 2024,
        // a 2023 row is skipped, and a second 2024 row for the same QuickBooks account is dropped
        // in favour of the first.
        if (qbBudgetRow.Year == currentYear)
        {
          foreach (Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema.BudgetDataSet.BudgetRow qbBRow in m_qbBudgetList)
          {
            if (qbBRow.Account == qbBudgetRow.Account)
            {
              dup = true;
              break;
            }
          }

          if (dup == false)
          {
            m_qbBudgetList.Add(qbBudgetRow);
          }
        }
      }

      foreach (Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema.BudgetDataSet.BudgetRow qbBudgetRow in m_qbBudgetList)
      {
        AccountBudget budget = new AccountBudget();
        AccountBudgetLY budgetLY = new AccountBudgetLY();
        m_acctBudget.ResetAsAdded();
        m_acctBudgetLY.ResetAsAdded();

        //Budget
        budget.AcctNum = GetAccountForKey(qbBudgetRow.Account).AcctNum;
        // negate the budget amount for revenues...
        if (AccountRanges.Instance.IsRevenueAcct(budget.AcctNum))
        {
          // A revenue account's QuickBooks period amount of 500 is stored as -500; other accounts
          // keep the sign as given.
          budget.Period1 = -1 * qbBudgetRow.Period1;
          budget.Period2 = -1 * qbBudgetRow.Period2;
          budget.Period3 = -1 * qbBudgetRow.Period3;
          budget.Period4 = -1 * qbBudgetRow.Period4;
          budget.Period5 = -1 * qbBudgetRow.Period5;
          budget.Period6 = -1 * qbBudgetRow.Period6;
          budget.Period7 = -1 * qbBudgetRow.Period7;
          budget.Period8 = -1 * qbBudgetRow.Period8;
          budget.Period9 = -1 * qbBudgetRow.Period9;
          budget.Period10 = -1 * qbBudgetRow.Period10;
          budget.Period11 = -1 * qbBudgetRow.Period11;
          budget.Period12 = -1 * qbBudgetRow.Period12;
        }
        else
        {
          budget.Period1 = qbBudgetRow.Period1;
          budget.Period2 = qbBudgetRow.Period2;
          budget.Period3 = qbBudgetRow.Period3;
          budget.Period4 = qbBudgetRow.Period4;
          budget.Period5 = qbBudgetRow.Period5;
          budget.Period6 = qbBudgetRow.Period6;
          budget.Period7 = qbBudgetRow.Period7;
          budget.Period8 = qbBudgetRow.Period8;
          budget.Period9 = qbBudgetRow.Period9;
          budget.Period10 = qbBudgetRow.Period10;
          budget.Period11 = qbBudgetRow.Period11;
          budget.Period12 = qbBudgetRow.Period12;
        }
        // The fields are replaced only after all periods are set, so the Save below writes this
        // row's values; the last-year record carries just the account number.
        m_acctBudget = budget;

        //Budget LY
        budgetLY.AcctNum = GetAccountForKey(qbBudgetRow.Account).AcctNum;
        m_acctBudgetLY = budgetLY;

        // Save is the base class save; its result is logged against the account number, giving one
        // entry per kept row.
        m_logBudgetHash.Add(budget.AcctNum.ToString(), this.Save());

        currentRecord++;
      
        //enable the flag for this account to have budgets saved to it
        Account acct = new Account();
        // The account is loaded, flagged and saved on its own, apart from the record save above.
        acct.Load(budget.AcctNum);
        acct.DoBudget = true;
        acct.Save();
      }

      InProgress();

      // currentRecord counts kept rows, so the settings change only when at least one budget was
      // processed; an exception from the transaction is caught, and the log and progress steps
      // still run.
      if (currentRecord > 0)
      {
        try
        {
          SimplySystem.Instance.TransactionManager.DoTransaction(new Sage.DALRONO.RALNONO.Framework.BusinessLogic.TransactionMethod(SaveBudgetSettings));
        }
        catch (Exception)
        {
        }
      }

      ConversionLog.Instance().WriteModuleRecords(m_logBudgetHash, ConversionDateType.Budgets);

      CompleteProgress();

    }

    protected override bool SaveNewRecords()
    {
      m_acctBudget.Save();
      m_acctBudgetLY.Save();
      return true;
    }

    protected override void LoadDefault()
    {
      //both of the classes this object writes to do not need to have the defaults loaded. Just save the entries as they are pulled from quickbooks.
    }

    #region ISimplyImportTemplate Members

    public override void ImportRecords(System.Data.DataSet budgetDataSet, params System.Data.DataTable[] associatedData)
    {
      Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema.BudgetDataSet budgetDS = (Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema.BudgetDataSet)budgetDataSet;
      Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks.Schema.BudgetDataSet.BudgetDataTable budgetTable = budgetDS.Budget;
      MapBudget(budgetTable);
      Save();

    }

    #endregion
  }
}
