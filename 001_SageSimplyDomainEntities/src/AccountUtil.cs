using Sage.Simply.Common;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// This utility class will have different implementations if the Business Unit is enabled or not.
	/// They are not shared because they reference the list of accessible Accounts from which we will get
	/// different values, depending if BU is enabled.
	/// </summary>
	public class AccountUtil
	{
		/// <summary>
		/// The base version returns the account's own balances, with no subaccount totals.
		/// </summary>
		public AccountUtil()
		{
		}

		/// <summary>
		/// Method to calculate the CurrentBalance
		/// </summary>
		/// <returns>Balance</returns>
		public virtual Money GetCurrentBalance(Account account)
		{
			// Each method can be overridden; AccountUtilConsd adds subaccount sums to them.
			return account.CurrentBalance;
		}

		/// <summary>
		/// Method to calculate the CurrentBalance for Last Year
		/// </summary>
		/// <returns>Balance</returns>
		public virtual Money GetCurrentBalanceLY(Account account)
		{
			return account.CurrentBalanceLY;
		}
		
		/// <summary>
		/// Method to calculate the StartBalance
		/// </summary>
		/// <returns>Balance</returns>
		public virtual Money GetStartBalance(Account account)
		{
			return account.StartBalance;
		}

		/// <summary>
		/// Method to calculate the StartBalance for Last Year
		/// </summary>
		/// <returns>Balance</returns>
		public virtual Money GetStartBalanceLY(Account account)
		{
			return account.StartBalanceLY;
		}

		/// <summary>
		/// Method to calculate the CurrentBalance in Foreign Currency
		/// </summary>
		/// <returns>Balance</returns>
		public virtual Money GetFrgnCurrentBalance(Account account)
		{
			return account.FrgnCurrentBalance;
		}

		/// <summary>
		/// Method to calculate the CurrentBalance for Last Year in Foreign Currency
		/// </summary>
		/// <returns>Balance</returns>
		public virtual Money GetFrgnCurrentBalanceLY(Account account)
		{
			return account.FrgnCurrentBalanceLY;
		}
		/// <summary>
		/// Method to calculate the StartBalance in Foreign Currency
		/// </summary>
		/// <returns>Balance</returns>
		public virtual Money GetFrgnStartBalance(Account account)
		{
			return account.FrgnStartBalance;
		}

		/// <summary>
		/// Method to calculate the StartBalance for Last Year in Foreign Currency
		/// </summary>
		/// <returns>Balance</returns>
		public virtual Money GetFrgnStartBalanceLY(Account account)
		{
			return account.FrgnStartBalanceLY;
		}
	}
}
