using Sage.Simply.DataTypes;

namespace Sage.Simply.Domain.Entities
{
	/// <summary>
	/// AcctNum's allocation checks called on the account number itself.
	/// </summary>
	public static class AcctNumExtensions
	{
		/// <summary>AcctNum.CanAllocAcct: the account (from the cached list) takes project allocations.</summary>
		public static bool CanAllocAcct(this IAcctNum acctNum)
		{
			return AcctNum.CanAllocAcct(acctNum);
		}

		/// <summary>AcctNum.CanAllocAcctForSure: as CanAllocAcct, read from the database when the list may be stale.</summary>
		public static bool CanAllocAcctForSure(this IAcctNum acctNum)
		{
			return AcctNum.CanAllocAcctForSure(acctNum);
		}
	}
}
