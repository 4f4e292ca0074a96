using System;
using System.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
  /// Collection of FinancialStateDeptAmt
  /// </summary> 
  public class FinancialStateDeptAmtList : TransientEntityList<FinancialStateDeptAmt>
  {
    /// <summary>
    /// Queries db for a collection of FinancialStateDeptAmt types
    /// </summary>
    public void LoadComparativeStartBalancesHist(IList acctInternalIDs, int histSet)
    {
      // acctInternalIDs is an untyped IList handed to the DLO as it is; the element type is up to
      // that layer.
      this.TransformDHOList(
        new FinancialStateDeptAmtDLO().LoadComparativeStartBalancesHist(
        ConnectionManager.Instance.GlobalOperation, acctInternalIDs, histSet));
    }

    /// <summary>
    /// Queries db for a collection of FinancialStateDeptAmt types
    /// </summary>
    public void LoadJournalEntryTotalsTY(DateTime? startDate, DateTime? endDate)
    {
      this.TransformDHOList(
        new FinancialStateDeptAmtDLO().LoadJournalEntryTotalsTY(
        ConnectionManager.Instance.GlobalOperation, startDate, endDate));
    }
    /// <summary>
    /// Queries db for a collection of FinancialStateDeptAmt types
    /// </summary>
    public void LoadJournalEntryTotalsLY(DateTime? startDate, DateTime? endDate)
    {
      this.TransformDHOList(
        new FinancialStateDeptAmtDLO().LoadJournalEntryTotalsLY(
        ConnectionManager.Instance.GlobalOperation, startDate, endDate));
    }
    /// <summary>
    /// Queries db for a collection of FinancialStateDeptAmt types.
    /// </summary>
    public void LoadJournalEntryTotalsHist(DateTime? startDate, DateTime? endDate, int histSet)
    {
      // Historical journal totals by department for histSet between the nullable dates.
      TransformDHOList(new FinancialStateDeptAmtDLO().LoadJournalEntryTotalsHist(
        ConnectionManager.Instance.GlobalOperation, startDate, endDate, histSet));
    }

    /// <summary>
    /// Queries db for a collection of FinancialStateDeptAmt types.
    /// </summary>
    public void LoadComparativeJournalEntryTotalsHist(DateTime? startDate, DateTime? endDate, int histSet)
    {
      // Comparative variant of the historical department totals, taking the same arguments.
      TransformDHOList(new FinancialStateDeptAmtDLO().LoadComparativeJournalEntryTotalsHist(
        ConnectionManager.Instance.GlobalOperation, startDate, endDate, histSet));
    }
    
    /// <summary>
    /// Method that transforms the Data Object provided by DLO to appropriate DAO.
    /// </summary>
    /// <param name="dho">TransientDHO to be transformed into FinancialStateDeptAmt</param>
    /// <returns>Returns FinancialStateDeptAmt</returns>
		protected override FinancialStateDeptAmt TransformDHO(TransientDHO dho)
		{
      // The cast requires the DLO to produce FinancialStateDeptAmtDHO objects only.
      FinancialStateDeptAmtDHO coaDataDHO = (FinancialStateDeptAmtDHO)dho;
      return new FinancialStateDeptAmt(coaDataDHO); 
		}
  }

}
