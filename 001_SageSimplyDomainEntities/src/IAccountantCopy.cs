/*
 * Answers two yes-or-no questions about a journal number: accountant-copy posting and
 * adjustability.
 */
namespace Sage.Simply.Domain.Entities {
  public interface IAccountantCopy {
    bool IsPostedInAcctantCopy(int jourNum, bool lastYear);
    bool IsJournalAdjustable(int jourNum);
  }
}
