using Sage.Simply.Domain.Entities;

namespace Simply.Domain.LedgersUtil
{
	/// <summary>
	/// Account group bits, as AccountGroup.GetAcctClassFlag gives them and as
	/// AccountRanges.GetRangeString and AcctEnterListFilter read them.
	/// </summary>
	public enum AcctGroupFlags
	{
		ACCOUNT_GROUP = AcctEnterListFilter.qPOSTABLE,
		ACG_ASSET = AcctEnterListFilter.qASSET,
		ACG_REV = AcctEnterListFilter.qREVENUE,
		ACG_EXP = AcctEnterListFilter.qEXPENSE,
		// a bit AcctEnterListFilter does not read: inactive accounts stay out through the filter's base
		INACTIVE_ACCT_FLAG = AcctEnterListFilter.qBANK << 1,
	}

	/// <summary>
	/// The group flag an account's range gives (AccountRanges.GetAcctClassFlag).
	/// </summary>
	public enum AcctTypeFlags
	{
		Revenue = AcctEnterListFilter.qREVENUE,
		CostOfGoodsSold = AcctEnterListFilter.qEXPENSE,
	}

	/// <summary>
	/// Account class numbers the inventory ledger gives its linked accounts (the group classes of
	/// AssetAcctGroup, RevenueAcctGroup(Pro) and ExpenseAcctGroup).
	/// </summary>
	public enum AcctClasses
	{
		// the first class of a group: plain revenue, plain expense (a service item's expense)
		ACRS = RevenueAcctGroup.CLREV,
		ACREV = RevenueAcctGroup.CLREV,
		ACSLS = RevenueAcctGroupPro.CLREVOPERATING,
		// an inventory item's expense and variance accounts are cost of goods sold
		ACEXP = ExpenseAcctGroup.CLCOSTGOOD,
		ACINV = AssetAcctGroup.CLINV,
	}

	/// <summary>
	/// Qualification values of the account pickers (SuggestedAcctEnterListFilter's 261 base mask,
	/// with the receivable or payable suggestion bit).
	/// </summary>
	public enum AcctQualValues
	{
		APSuggestEdit = AcctEnterListFilter.qPOSTABLE | AcctEnterListFilter.qNONINVENT | AcctEnterListFilter.qSUBSIDIARY,
		ARAcctEdit = APSuggestEdit | AcctEnterListFilter.qREVENUE,
		APAcctEdit = APSuggestEdit | AcctEnterListFilter.qEXPENSE,
	}

	/// <summary>
	/// Where an account is entered from; the value is the account picker's qualification.
	/// </summary>
	public enum EnterSources
	{
		Journal = AcctQualValues.APSuggestEdit,
	}
}
