using Sage.Simply.DataAccess.Custom;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Ledgers
{
	/// <external/>
	/// <summary>
	/// Accountant Edition diffs for <see cref="AccountLedgerModel"/> Regular.
	/// <para>
	/// Replaces the <see cref="AccountLedgerAEDiffRegular"/> diff client on Regular account.
	/// </para>
	/// </summary>
	public class AccountLedgerAEDiffRegular : IAccountLedgerAEDiff
	{
		#region IAccountLedgerAEDiff Members

		/// <summary>
		/// Account notes are hidden in the Regular edition.
		/// </summary>
		public bool ShowAccountNotes()
		{
			return false;
		}

		public bool NoSave(AccountLedgerModel acct)
		{
			// can always save
			return false;
		}

		/// <summary>
		/// A new record can always be edited. After that, shared mode, an account in use that is
		/// not a group header, or an inventory, wage-expense or bank-reconciliation account each
		/// lock the number.
		/// </summary>
		public bool IsAcctNumEditable(Account acct)
		{
			//must be new record, i.e. account number blank
			if (acct.IsNewRecord())
				return true;

			//shared mode	
			if(Simply.Domain.Utility.SimplySystem.Instance.SharedMode)
			return false;	

			//ensure account is not used
			if(acct.IsAccountUsed() && !acct.AccountType.IsGroupHeader())
				return false;

			if (acct.IsInventAccount() || acct.WageExp || acct.DoBRec)
				return false;

			return true;
		}

		public bool IsAcctNumVisibleInLite()
		{
			return false;
		}

	   
		/// <summary>
		/// Left empty because the Regular edition does not renumber accounts.
		/// </summary>
		public void ReplaceAccountNum(AcctNum oldNum, AcctNum newNum)
		{
		}

		#endregion
	}
}
