using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.Collections;
using Sage.Simply.DataAccess;

namespace Sage.Simply.Domain.Entities
{
  /// <summary>
  ///Collection of StatementCashFlowJEAcctAmt
  /// </summary>
  public class StatementCashFlowJEAcctAmtList : TransientEntityList<StatementCashFlowJEAcctAmt>
  {
    /// <summary>
    /// Queries db for a collection of StatementCashFlowJEAcctAmt types
    /// </summary>
    public void LoadJournalEntryDetailsTY(DateTime? startDate, DateTime? endDate)
    {
      // This Year journal entry details for the cash flow statement, returned per row rather than
      // as totals.
      this.TransformDHOList(
        new StatementCashFlowJEAcctAmtDLO().LoadJournalEntryDetailsTY(ConnectionManager.Instance.GlobalOperation, startDate, endDate));
    }

    /// <summary>
    /// Queries db for a collection of StatementCashFlowJEAcctAmt types
    /// </summary>
    public void LoadConsdJournalEntryDetailsTY(DateTime? startDate, DateTime? endDate)
    {
      // Consolidated variant of the This Year details.
      this.TransformDHOList(
        new StatementCashFlowJEAcctAmtDLO().LoadConsdJournalEntryDetailsTY(ConnectionManager.Instance.GlobalOperation, startDate, endDate));
    }

    /// <summary>
    /// Queries db for a collection of StatementCashFlowJEAcctAmt types
    /// </summary>
    public void LoadJournalEntryDetailsLY(DateTime? startDate, DateTime? endDate)
    {
      // Last Year journal entry details with the same date arguments.
      this.TransformDHOList(
        new StatementCashFlowJEAcctAmtDLO().LoadJournalEntryDetailsLY(ConnectionManager.Instance.GlobalOperation, startDate, endDate));
    }

    /// <summary>
    /// Queries db for a collection of StatementCashFlowJEAcctAmt types
    /// </summary>
    public void LoadConsdJournalEntryDetailsLY(DateTime? startDate, DateTime? endDate)
    {
      // Consolidated variant of the Last Year details.
      this.TransformDHOList(
        new StatementCashFlowJEAcctAmtDLO().LoadConsdJournalEntryDetailsLY(ConnectionManager.Instance.GlobalOperation, startDate, endDate));
    }
    /// <summary>
    /// Method that transforms the Data Object provided by DLO to appropriate DAO.
    /// </summary>
    /// <param name="dho">TransientDHO (actually a StatementCashFlowJEAcctAmtDHO) to be transformed into StatementCashFlowJEAcctAmt</param>
    /// <returns>Returns StatementCashFlowJEAcctAmt</returns>
		protected override StatementCashFlowJEAcctAmt TransformDHO(TransientDHO dho)
		{
      // The cast requires the DLO to produce StatementCashFlowJEAcctAmtDHO objects only.
      StatementCashFlowJEAcctAmtDHO jeAcctDHO = (StatementCashFlowJEAcctAmtDHO)dho;
      return new StatementCashFlowJEAcctAmt(jeAcctDHO); 
		}
  }
}
