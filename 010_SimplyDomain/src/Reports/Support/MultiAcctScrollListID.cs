using Simply.Domain.LedgersUtil;

namespace Simply.Domain.Reports.Support
{
	/// <summary>
	/// Qualifications (AcctEnterListFilter) of the multi-account selection lists.
	/// </summary>
	public static class MultiAcctScrollListID
	{
		/// <summary>Postable revenue and expense accounts, one line each.</summary>
		public const int AcctScroll1Line = AcctEnterListFilter.qPOSTABLE | AcctEnterListFilter.qREVENUE | AcctEnterListFilter.qEXPENSE;
	}
}
