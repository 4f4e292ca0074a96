using Sage.Simply.Common;
using Sage.Simply.DataAccess.Custom;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// This is specific to the multiple company data access of previous values of Accounts
	/// </summary>
	public class AccountUtilConsd : AccountUtil
	{
		/// <summary>
		/// Default Constructor
		/// </summary>
		public AccountUtilConsd()
		{
		}
		/// <summary>
		/// Method to calculate the CurrentBalance
		/// </summary>
		/// <returns>Balance</returns>
		public override Money GetCurrentBalance(Account account)
		{
			// Adds the subaccount sum to the account's own balance. Money addition may need both
			// values in the same currency.
			return account.CurrentBalance + 
				GetAccountListRec(account.AcctNum).CurrentBalanceAllSubs;
		}

		/// <summary>
		/// Method to calculate the CurrentBalance for Last Year
		/// </summary>
		/// <returns>Balance</returns>
		public override Money GetCurrentBalanceLY(Account account)
		{
			return account.CurrentBalanceLY + 
				GetAccountListRec(account.AcctNum).CurrentBalanceAllSubsLY;
		}

		/// <summary>
		/// Method to calculate the StartBalance
		/// </summary>
		/// <returns>Balance</returns>
		public override Money GetStartBalance(Account account)
		{
			return account.StartBalance + 
				GetAccountListRec(account.AcctNum).StartBalanceAllSubs;
		}

		/// <summary>
		/// Method to calculate the StartBalance for Last Year
		/// </summary>
		/// <returns>Balance</returns>
		public override Money GetStartBalanceLY(Account account)
		{
			return account.StartBalanceLY + 
				GetAccountListRec(account.AcctNum).StartBalanceAllSubsLY;
		}

		/// <summary>
		/// Method to calculate the CurrentBalance in Foreign Currency
		/// </summary>
		/// <returns>Balance</returns>
		public override Money GetFrgnCurrentBalance(Account account)
		{
			// The foreign sums use the record's Currency, not the home currency.
			return account.FrgnCurrentBalance + 
				GetAccountListRec(account.AcctNum).FrgnCurrentBalanceAllSubs;
		}

		/// <summary>
		/// Method to calculate the CurrentBalance for LastYear in Foreign Currency
		/// </summary>
		/// <returns>Balance</returns>
		public override Money GetFrgnCurrentBalanceLY(Account account)
		{
			return account.FrgnCurrentBalanceLY + 
				GetAccountListRec(account.AcctNum).FrgnCurrentBalanceAllSubsLY;
		}
		/// <summary>
		/// Method to calculate the StartBalance in Foreign Currency
		/// </summary>
		/// <returns>Balance</returns>
		public override Money GetFrgnStartBalance(Account account)
		{
			return account.FrgnStartBalance + 
				GetAccountListRec(account.AcctNum).FrgnStartBalanceAllSubs;
		}

		/// <summary>
		/// Method to calculate the StartBalance for Last Year in Foreign Currency
		/// </summary>
		/// <returns>Balance</returns>
		public override Money GetFrgnStartBalanceLY(Account account)
		{
			return account.FrgnStartBalanceLY + 
				GetAccountListRec(account.AcctNum).FrgnStartBalanceAllSubsLY;
		}

		/// <summary>
		/// Looks up the account in the AccountListRecMgr and returns a consolidated ListRec
		/// </summary>
		private AcctListRecConsd GetAccountListRec(AcctNum acctNum)
		{
			// Returns the found record; a newly created record is used when none is found.
			AcctListRecConsd listRec = AccountListRecMgr.Instance.FindListRecByAcctNum(acctNum) as AcctListRecConsd;
			return listRec ?? new AcctListRecConsd();
		}
	}
}
