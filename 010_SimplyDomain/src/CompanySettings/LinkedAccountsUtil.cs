using System;

using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Collections;

namespace Simply.Domain.CompanySettings
{
	/// <summary>
	/// A utility class for linked accounts.
	/// </summary>
	public static class LinkedAccountsUtil
	{
		/// <summary>
		/// Get the default linked account in company setting
		/// </summary>
		/// <param name="module">1: AccntsPay, 2: AccntsRecv</param>
		/// <param name="currId">currency id of Ap or Ar</param>
		public static IAcctNum GetDefaultBankAccountId(short module, int currId)
		{
			IAcctNum result;
			// Any module other than 1 falls back to the receivable bank account.
			if (module == 1)
			{
				result = LinkedAccounts.Instance.BankLinkedPayable;
			}
			else
			{
				result = LinkedAccounts.Instance.BankLinkedReceivable;
			}

			// A foreign bank replaces the default only with multi-currency on, a non-home
			// currency, and a foreign bank recorded for this module and currency.
			if (CompOther.Instance.UseMultiCurr
				&& currId != CompOther.Instance.HomeCurrencyID
				&& BankDataService.AnyForeignBankByModCurrencyId(module, currId))
			{
				ForeignBank foreignBank = new ForeignBank(module, currId);
				foreignBank.Load();
				//foreign bank of Ap or Ar exists
				ForeignBankList foreignBankList = new ForeignBankList();
				foreignBankList.LoadAll();
				// The loaded bank must match an entry in the full list; if it does not, the
				// home-currency default stays.
				if (foreignBankList.Contains(foreignBank))
				{
                    result = VersionFactoryDomainData.Instance.CreateAccountNum(foreignBank.AcctId, foreignBank.AcctDptId);
				}
			}

			return result;
		}
	}
}
