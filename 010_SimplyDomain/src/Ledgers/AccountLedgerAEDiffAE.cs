using System;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;

namespace Simply.Domain.Ledgers
{
	/// <external/>
	/// <summary>
	/// Accountant Edition diffs for <see cref="AccountLedgerModel"/> AE.
	/// <para>
	/// Replaces the <see cref="AccountLedgerAEDiffAE"/> diff client on AE account.
	/// </para>
	/// </summary>
	public class AccountLedgerAEDiffAE : IAccountLedgerAEDiff
	{
		#region IAccountLedgerAEDiff Members

		public bool ShowAccountNotes()
		{
			return true;
		}

		/// <summary>
		/// Saving is blocked while the ledger holds the mutex.
		/// </summary>
		public bool NoSave(AccountLedgerModel acct)
		{
            return acct.Mutex;
		}

		/// <summary>
		/// An exclusive full-access user with no ledger or journal open may always renumber;
		/// otherwise the Regular rules decide.
		/// </summary>
		public bool IsAcctNumEditable(Account acct)
		{
			//allow account number change 
            if (User.Instance.IsFullAccessAndExclusive() && !BooksManager.Instance.IsAnyLedgerOrJournalOpen())
			 	return true;

			return new AccountLedgerAEDiffRegular().IsAcctNumEditable(acct);

		}

		public bool IsAcctNumVisibleInLite()
		{
			return true;
		}

		public void ReplaceAccountNum(AcctNum oldNum, AcctNum newNum)
		{
			// Renumbering to the same number is skipped, so the service is never called for it.
			if (oldNum.Equals(newNum))
				return;

			// When last year's fiscal data is kept, the renumber reaches back to last year's
			// fiscal start, so history is renumbered too.
			DateTime? date =
                CompOther.Instance.HaveLYFiscal
					? Company.Instance.FiscalStartLY
                    : Company.Instance.FiscalStart;

            // Call sproc wrapper
		    RenumberAcctDataService service = new RenumberAcctDataService();
            service.UpdateAccountNumber(oldNum.AcctNumAsID, newNum.AcctNumAsID, date);
		}

		#endregion
	}
}
