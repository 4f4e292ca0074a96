namespace Sage.Simply.Domain.DataTypes
{
	/// <summary>
	/// Account class codes (nAcctClass) by the list an account of the class goes into; the values
	/// are the class codes of the account groups (AssetAcctGroup.CLASSETCASH, ...). A code is only
	/// meaningful within its group, so values repeat across groups.
	/// </summary>
	public enum AccountClass : short
	{
		// any group: the group's first class (asset, liability, equity, revenue, expense)
		NONE = 0,

		// assets
		CASH = 1,
		BANK = 2,
		RECEIVABLE = 4,
		ASSETS_INVENTORY = 6,
		OTHER_CURRENT_ASSETS = 7,
		FIXED_ASSETS = 8,
		OTHER_ASSETS = 9,
		OTHER_ASSETS_27 = 27,

		// liabilities
		CREDIT_CARD = 3,
		ACCOUNTS_PAYABLE = 4,
		NON_CURRENT_LIABILITIES = 7,
		OTHER_LIABILITY = 8,
		NON_CURRENT_LIAB_22 = 22,
		NON_CURRENT_LIAB_23 = 23,
		NON_CURRENT_LIAB_24 = 24,
		NON_CURRENT_LIAB_25 = 25,

		// equity
		EQUITY_NEW = 7,

		// revenue
		OTHER_EXPENSE = 1,

		// expenses
		COGS = 1,
		EXPENSE = 2,
		DEPRECIATION_EXPENSE = 3,
		NON_OPERATING_EXPENSE = 26,

		// The names the opening-balance setup (010 SecSetupAccountModel) uses. Assets, Equity,
		// Revenues and CostSales are account group numbers (AccountGroup.SimplyAcctGroup: asset 1,
		// equity 3, revenue 4, expense 5, the group cost of sales is in); Cost is the expense
		// group's cost-of-goods class; RE and PL are the equity group's retained and current
		// earnings classes. BS has no known class, so no account has it.
		Assets = 1,
		Equity = 3,
		Revenues = 4,
		CostSales = 5,
		Cost = 1,
		RE = 7,
		PL = 8,
		BS = -1
	}

	/// <summary>
	/// The class codes the chart-of-accounts conversion gives each kind of account (the same codes
	/// as AccountClass, named by kind); headings and totals carry no class.
	/// </summary>
	public enum AcctClass : short
	{
		Header = 0,
		Total = 0,

		// assets
		UndepositedFunds = 1,
		Cash = 2,
		AcctsReceivable = 4,
		InventoryAssets = 6,
		CurrentAsset = 7,
		CapitalAssets = 8,
		OtherAssets = 9,

		// liabilities
		CreditCard = 3,
		AcctsPayable = 4,
		CurrentPayrollLiab = 5,
		CurrentTaxLiab = 5,
		CurrentLiabilities = 7,
		LongTermLiab = 8,

		// equity
		Equity = 0,
		RetainedEarning = 7,

		// revenue
		Income = 0,
		OtherIncome = 1,

		// expenses
		OtherExp = 0,
		COGS = 1,
		PayrollExp = 2,
		GenAdminExpense = 3
	}
}
