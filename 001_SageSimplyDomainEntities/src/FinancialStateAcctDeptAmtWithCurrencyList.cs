using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
  /// <summary>
  /// Collection of FinancialStateAcctDeptAmtWithCurrency
  /// </summary>
  public class FinancialStateAcctDeptAmtWithCurrencyList : TransientEntityList<FinancialStateAcctDeptAmtWithCurrency>
  {
    /// <summary>
    /// Queries db for a collection of FinancialStateAcctDeptAmtWithCurrency types
    /// </summary>
    public void LoadJournalEntryAmountsTY(int acctIntId, int deptId, DateTime? startDate, DateTime? endDate)
    {
      // Loads per-currency amounts for one account within one department in This Year; both ids
      // are forwarded without checks.
      this.TransformDHOList(
        new FinancialStateAcctDeptAmtWithCurrencyDLO().LoadJournalEntryAmountsTY(
        ConnectionManager.Instance.GlobalOperation, acctIntId, deptId, startDate, endDate));
    }

    /// <summary>
    /// Queries db for a collection of FinancialStateAcctDeptAmtWithCurrency types
    /// </summary>
    public void LoadJournalEntryAmountsLY(int acctIntId, int deptId, DateTime? startDate, DateTime? endDate)
    {
      // Last Year counterpart with identical parameters.
      this.TransformDHOList(
        new FinancialStateAcctDeptAmtWithCurrencyDLO().LoadJournalEntryAmountsLY(
        ConnectionManager.Instance.GlobalOperation, acctIntId, deptId, startDate, endDate));
    }
    
    /// <summary>
    /// Method that transforms the Data Object provided by DLO to appropriate DAO.
    /// </summary>
    /// <param name="dho">TransientDHO to be transformed into FinancialStateAcctDeptAmtWithCurrency</param>
    /// <returns>Returns FinancialStateAcctDeptAmtWithCurrency</returns>
		protected override FinancialStateAcctDeptAmtWithCurrency TransformDHO(TransientDHO dho)
		{
      // The cast requires the DLO to produce FinancialStateAcctDeptAmtWithCurrencyDHO objects
      // only.
      FinancialStateAcctDeptAmtWithCurrencyDHO coaDataDHO = (FinancialStateAcctDeptAmtWithCurrencyDHO)dho;
      return new FinancialStateAcctDeptAmtWithCurrency(coaDataDHO); 
		}
  }
}
