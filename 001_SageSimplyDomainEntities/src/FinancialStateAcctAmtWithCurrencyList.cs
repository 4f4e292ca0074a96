using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
  /// <summary>
  ///Collection of FinancialStateAcctAmtWithCurrency
  /// </summary>
  public class FinancialStateAcctAmtWithCurrencyList : TransientEntityList<FinancialStateAcctAmtWithCurrency>
  {
    /// <summary>
    /// Queries db for a collection of FinancialStateAcctAmtWithCurrency types
    /// </summary>
    public void LoadJournalEntryAmountsTY(int acctIntId, DateTime? startDate, DateTime? endDate)
    {
      // Loads amounts per currency for a single account, acctIntId, in This Year between the
      // nullable dates.
      this.TransformDHOList(
        new FinancialStateAcctAmtWithCurrencyDLO().LoadJournalEntryAmountsTY(
        ConnectionManager.Instance.GlobalOperation, acctIntId, startDate, endDate));
    }

    /// <summary>
    /// Queries db for a collection of FinancialStateAcctAmtWithCurrency types
    /// </summary>
    public void LoadJournalEntryAmountsLY(int acctIntId, DateTime? startDate, DateTime? endDate)
    {
      // Last Year counterpart, taking the same account and date arguments.
      this.TransformDHOList(
        new FinancialStateAcctAmtWithCurrencyDLO().LoadJournalEntryAmountsLY(
        ConnectionManager.Instance.GlobalOperation, acctIntId, startDate, endDate));
    }
    
    /// <summary>
    /// Method that transforms the Data Object provided by DLO to appropriate DAO.
    /// </summary>
    /// <param name="dho">TransientDHO to be transformed into FinancialStateAcctAmtWithCurrency</param>
    /// <returns>Returns FinancialStateAcctAmtWithCurrency</returns>
		protected override FinancialStateAcctAmtWithCurrency TransformDHO(TransientDHO dho)
		{
      // The cast requires the DLO to produce FinancialStateAcctAmtWithCurrencyDHO objects only.
      FinancialStateAcctAmtWithCurrencyDHO coaDataDHO = (FinancialStateAcctAmtWithCurrencyDHO)dho;
      return new FinancialStateAcctAmtWithCurrency(coaDataDHO); 
		}
  }
}
