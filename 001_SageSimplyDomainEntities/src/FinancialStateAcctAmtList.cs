using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
  /// <summary>
  /// Collection of FinancialStateAcctAmt
  /// </summary> 
  public class FinancialStateAcctAmtList : TransientEntityList<FinancialStateAcctAmt>
  {
    /// <summary>
    /// Queries db for a collection of FinancialStateAcctAmt types
    /// </summary>
    public void LoadJournalEntryTotalsTY(DateTime? startDate, DateTime? endDate)
    {
      // This Year journal totals; startDate and endDate are nullable and go to the DLO unchanged,
      // so any meaning of a null bound is defined there.
      this.TransformDHOList(
        new FinancialStateAcctAmtDLO().LoadJournalEntryTotalsTY(ConnectionManager.Instance.GlobalOperation, startDate, endDate));
    }

    /// <summary>
    /// Queries db for a collection of FinancialStateAcctAmt types
    /// </summary>
    public void LoadConsdJournalEntryTotalsTY(DateTime? startDate, DateTime? endDate)
    {
      // Consolidated variant of the This Year totals, with the same pass-through of the date
      // bounds.
      this.TransformDHOList(
        new FinancialStateAcctAmtDLO().LoadConsdJournalEntryTotalsTY(ConnectionManager.Instance.GlobalOperation, startDate, endDate));
    }

    /// <summary>
    /// Queries db for a collection of FinancialStateAcctAmt types
    /// </summary>
    public void LoadJournalEntryTotalsLY(DateTime? startDate, DateTime? endDate)
    {
      // Last Year counterpart of LoadJournalEntryTotalsTY with the same arguments.
      this.TransformDHOList(
        new FinancialStateAcctAmtDLO().LoadJournalEntryTotalsLY(ConnectionManager.Instance.GlobalOperation, startDate, endDate));
    }

    /// <summary>
    /// Queries db for a collection of FinancialStateAcctAmt types
    /// </summary>
    public void LoadConsdJournalEntryTotalsLY(DateTime? startDate, DateTime? endDate)
    {
      this.TransformDHOList(
        new FinancialStateAcctAmtDLO().LoadConsdJournalEntryTotalsLY(ConnectionManager.Instance.GlobalOperation, startDate, endDate)
        );
    }

    /// <summary>
    /// Queries db for a collection of FinancialStateAcctAmt types.
    /// </summary>
    public void LoadJournalEntryTotalsHist(DateTime? startDate, DateTime? endDate, int histSet, int historicalDatesID)
    {
      // histSet and historicalDatesID are both forwarded unchecked; the DLO decides which
      // historical set and dates are read.
      TransformDHOList(new FinancialStateAcctAmtDLO().LoadJournalEntryTotalsHist(
        ConnectionManager.Instance.GlobalOperation, startDate, endDate, histSet, historicalDatesID));
    }

    /// <summary>
    /// Queries db for a collection of FinancialStateAcctAmt types
    /// </summary>
    public void LoadComparativeStartBalancesHist(int historicalDatesID)
    {
      // Start balances for comparative historical reports, selected only by historicalDatesID.
      TransformDHOList(new FinancialStateAcctAmtDLO().LoadComparativeStartBalancesHist(
        ConnectionManager.Instance.GlobalOperation, historicalDatesID));
    }

    /// <summary>
    /// Queries db for a collection of FinancialStateAcctAmt types.
    /// </summary>
    public void LoadComparativeJournalEntryTotalsHist(DateTime? startDate, DateTime? endDate, int histSet,
      int historicalDatesID)
    {
      TransformDHOList(new FinancialStateAcctAmtDLO().LoadComparativeJournalEntryTotalsHist(
        ConnectionManager.Instance.GlobalOperation, startDate, endDate, histSet, historicalDatesID));
    }

    /// <summary>
    /// Queries db for a collection of FinancialStateAcctAmt types
    /// </summary>
    public void LoadStartBalanceByDeptTY(int deptId)
    {
      TransformDHOList(
        new FinancialStateAcctAmtDLO().LoadStartBalanceByDeptTY(
        ConnectionManager.Instance.GlobalOperation, deptId));
    }

    /// <summary>
    /// Last Year start balances for the single department given by deptId.
    /// </summary>
    public void LoadStartBalanceByDeptLY(int deptId)
    {
      TransformDHOList(
        new FinancialStateAcctAmtDLO().LoadStartBalanceByDeptLY(
        ConnectionManager.Instance.GlobalOperation, deptId));
    }

		/// <summary>
		/// This Year start balances across all departments; takes no filter.
		/// </summary>
		public void LoadStartBalanceAllDeptTY()
		{
			TransformDHOList(
				new FinancialStateAcctAmtDLO().LoadStartBalanceAllDeptTY(
				ConnectionManager.Instance.GlobalOperation));
		}

		/// <summary>
		/// Last Year start balances across all departments; takes no filter.
		/// </summary>
		public void LoadStartBalanceAllDeptLY()
		{
			TransformDHOList(
				new FinancialStateAcctAmtDLO().LoadStartBalanceAllDeptLY(
				ConnectionManager.Instance.GlobalOperation));
		}

    /// <summary>
    /// This Year journal totals for one department between the given nullable dates.
    /// </summary>
    public void LoadJournalEntryTotalsByDeptTY(int deptId, DateTime? startDate, DateTime? endDate)
    {
      this.TransformDHOList(
        new FinancialStateAcctAmtDLO().LoadJournalEntryTotalsByDeptTY(
        ConnectionManager.Instance.GlobalOperation, deptId, startDate, endDate));
    }

    /// <summary>
    /// Last Year journal totals for one department between the given nullable dates.
    /// </summary>
    public void LoadJournalEntryTotalsByDeptLY(int deptId, DateTime? startDate, DateTime? endDate)
    {
      this.TransformDHOList(
        new FinancialStateAcctAmtDLO().LoadJournalEntryTotalsByDeptLY(
        ConnectionManager.Instance.GlobalOperation, deptId, startDate, endDate));
    }

    /// <summary>
    /// Queries db for a collection of FinancialStateAcctAmt types
    /// </summary>
    public void LoadJournalEntryTotalsAllDeptTY(DateTime? startDate, DateTime? endDate)
    {
      this.TransformDHOList(
        new FinancialStateAcctAmtDLO().LoadJournalEntryTotalsAllDeptTY(
        ConnectionManager.Instance.GlobalOperation, startDate, endDate));
    }

    /// <summary>
    /// Queries db for a collection of FinancialStateAcctAmt types
    /// </summary>
    public void LoadJournalEntryTotalsAllDeptLY(DateTime? startDate, DateTime? endDate)
    {
      this.TransformDHOList(
        new FinancialStateAcctAmtDLO().LoadJournalEntryTotalsAllDeptLY(
        ConnectionManager.Instance.GlobalOperation, startDate, endDate));
    }

    /// <summary>
    /// Queries db for a collection of FinancialStateAcctAmt types
    /// </summary>
    public void LoadStartBalanceAllSubTY()
    {
      // Start balances for all subsidiaries, used together with the consolidated loads.
      TransformDHOList(
        new FinancialStateAcctAmtDLO().LoadStartBalanceAllSubTY(
        ConnectionManager.Instance.GlobalOperation));
    }

    /// <summary>
    /// Queries db for a collection of FinancialStateAcctAmt types
    /// </summary>
    public void LoadStartBalanceParentTY(int compId)
    {
      // Start balances for the parent identified by compId.
      TransformDHOList(
        new FinancialStateAcctAmtDLO().LoadStartBalanceParentTY(
        ConnectionManager.Instance.GlobalOperation, compId));
    }

    /// <summary>
    /// Queries db for a collection of FinancialStateAcctAmt types
    /// </summary>
    public void LoadStartBalanceSubTY(int compID)
    {
      // Start balances for the single subsidiary identified by compID.
      TransformDHOList(
        new FinancialStateAcctAmtDLO().LoadStartBalanceSubTY(
        ConnectionManager.Instance.GlobalOperation, compID));
    }

    /// <summary>
    /// Queries db for a collection of FinancialStateAcctAmt types
    /// </summary>
    public void LoadJournalEntryTotalsAllSubTY(DateTime? startDate, DateTime? endDate)
    {
      this.TransformDHOList(
        new FinancialStateAcctAmtDLO().LoadJournalEntryTotalsAllSubTY(
        ConnectionManager.Instance.GlobalOperation, startDate, endDate));
    }

    /// <summary>
    /// Queries db for a collection of FinancialStateAcctAmt types
    /// </summary>
    public void LoadJournalEntryTotalsSubTY(int compId, DateTime? startDate, DateTime? endDate)
    {
      this.TransformDHOList(
        new FinancialStateAcctAmtDLO().LoadJournalEntryTotalsSubTY(
        ConnectionManager.Instance.GlobalOperation, compId, startDate, endDate));
    }

    /// <summary>
    /// Method that transforms the Data Object provided by DLO to appropriate DAO.
    /// </summary>
    /// <param name="dho">TransientDHO to be transformed into FinancialStateAcctAmt</param>
    /// <returns>Returns FinancialStateAcctAmt</returns>
		protected override FinancialStateAcctAmt TransformDHO(TransientDHO dho)
		{
      // Every DLO call in this class must return FinancialStateAcctAmtDHO rows, otherwise this
      // cast throws.
      FinancialStateAcctAmtDHO coaDataDHO = (FinancialStateAcctAmtDHO)dho;
      return new FinancialStateAcctAmt( coaDataDHO ); 
		}
  }
}
