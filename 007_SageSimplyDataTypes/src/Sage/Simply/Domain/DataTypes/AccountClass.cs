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
		BS = -1,
		// the revenue and expense classes under the names the forecast report groups them by: the
		// class codes of the revenue and expense account groups (RevenueAcctGroup(Pro): 0 revenue,
		// 1 other revenue, 20 operating, 21 non-operating, 22 farming, 23 gain, 24 extraordinary
		// gain; ExpenseAcctGroup(Pro): 0 expense, 1 cost of goods sold, 2 payroll, 3 general and
		// administrative, 20 operating, 21 amortization, 22 bad debt, 23 employee benefits,
		// 24 interest, 25 income tax, 26 non-operating, 27 loss, 28 extraordinary loss). The
		// *_Invisible names are the classes the professional chart adds that have no name of their
		// own here; each takes the class of the same kind the report files it with.
		AccountClassOperatingRevenue = 20,
		AccountClassOperatingRevenue_Invisible = 0,
		AccountClassFarmRevenue = 22,
		AccountClassOtherRevenue = 21,
		AccountClassOtherRevenue_Invisible = 1,
		AccountClassGain = 23,
		AccountClassGain_Invisible = 24,
		AccountClassCostOfGoodsSold = 1,
		AccountClassOperatingExpense = 20,
		AccountClassOperatingExpense_Invisible = 0,
		AccountClassGeneralAndAdminExpense = 3,
		AccountClassGeneralAndAdminExpense_Invisible = 21,
		AccountClassFarmExpense_Invisible = 22,
		AccountClassPayroll = 2,
		AccountClassPayroll_Invisible = 23,
		AccountClassOtherExpense = 26,
		AccountClassOtherExpense_Invisible = 24,
		AccountClassIncomeTax_Invisible = 25,
		AccountClassLoss = 27,
		AccountClassLoss_Invisible = 28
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
