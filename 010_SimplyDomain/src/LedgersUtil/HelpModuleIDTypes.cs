namespace Simply.Domain.LedgersUtil
{
	/// <summary>
	/// The module a ledger list belongs to (LedgerListModel.ModuleID), numbered as MODULES
	/// (the account list gives 0, the inventory list 4).
	/// </summary>
	public enum HelpModuleIDTypes
	{
		Vendor = 1
	}
}
