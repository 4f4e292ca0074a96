/*
 * Declares the budget steps a ledger performs; every one except RemoveBudgetData reports success
 * as a bool.
 */
namespace Simply.Domain.Ledgers
{
    public interface ILedgerToBudget
    {
        bool CommitRecDoBudget();
        bool OrigRecDoBudget();
        bool CreateBudgetData();
        void RemoveBudgetData();
        bool MergeAndSaveBudgetInfo();
    }
}
