using Sage.Simply.DataTypes;

namespace Simply.Domain.Reports.FinancialReports.CashFlowProjectionReport
{
	/// <summary>
	/// The module a default or foreign bank account is linked for, as tForBank and
	/// LinkedAccountsUtil.GetDefaultBankAccountId number it (1 payables, 2 receivables).
	/// </summary>
	public enum ModuleId : short
	{
		AP = MODULES.VEN,
		AR = MODULES.CEN
	}
}
