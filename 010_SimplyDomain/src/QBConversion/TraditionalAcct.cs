using Sage.Simply.DataTypes;
using Sage.Simply.Domain.DataTypes;

namespace Simply.Domain.QBConversion
{
	/// <summary>
	/// The account groups the company settings conversion (CompanyAdapter) asks GetAccountByClassAndName
	/// and CreateAccount for, by the kind of account: the values are the group numbers (AcctGroup).
	/// </summary>
	public enum TraditionalAcctClass : short
	{
		Assets = AcctGroup.ASSETS,
		Liability = AcctGroup.LIAB,
		Equity = AcctGroup.EQTY,
		// payroll expenses (wages, company contributions)
		Salaries = AcctGroup.EXPENSES,
		// sales taxes collected are owed: a liability
		TaxCollect = AcctGroup.LIAB
	}

	/// <summary>
	/// The account class codes (nAcctClass) the company settings conversion gives the accounts it
	/// makes or looks for: the codes of AccountClass/AcctClass, named by kind of account.
	/// </summary>
	public enum TraditionalAcctType : short
	{
		Bank = AccountClass.BANK,
		MainAccRec = AccountClass.RECEIVABLE,
		MainAccPay = AccountClass.ACCOUNTS_PAYABLE,
		// payroll advances (an asset) and vacation owed (a liability): current in both groups
		Loan = AcctClass.CurrentAsset,
		GovtPayableOther = AcctClass.CurrentPayrollLiab,
		TaxesReceived = AcctClass.CurrentTaxLiab,
		OtherCurrentLiabilities = AcctClass.CurrentLiabilities,
		WagesExpense = AcctClass.PayrollExp,
		OtherExpenses = AcctClass.OtherExp,
		RetainedEarns = AcctClass.RetainedEarning
	}

	/// <summary>
	/// The kinds of company the conversion sets (Company.CompType, the industry type): a converted
	/// company gets the general one.
	/// </summary>
	public enum CompanyType : short
	{
		Commercial = IndustryType.COMP_OTHER
	}

	/// <summary>
	/// The report a sales tax authority's taxes go on (TaxAuth.TaxRpt). The values are not known from
	/// the code: numbered in the order the conversion names them, with None as 0.
	/// </summary>
	public enum TaxAuthRptType : short
	{
		None = 0,
		QST = 1,
		GST_HST = 2
	}

	/// <summary>
	/// Where a tax code is applied (TaxCode.LineNum). The values are not known from the code:
	/// numbered in the order the conversion names them.
	/// </summary>
	public enum TaxCodeLines : short
	{
		Both = 0,
		Invoice = 1,
		Line = 2
	}

	/// <summary>
	/// Which ledger a foreign bank link belongs to (tFrgnBnk.nModule): the module numbers of payables
	/// and receivables.
	/// </summary>
	public enum VendorCustomerType : short
	{
		Payable = MODULES.VEN,
		Receivable = MODULES.CEN
	}

	/// <summary>
	/// The rows of the company's names by language (CompNames.CompNameList, ordered by language) the
	/// payroll conversion writes the same names to. Not known from the code which is which: numbered
	/// in the order the conversion names them.
	/// </summary>
	public enum AdjustClass
	{
		Aclass = 0,
		Eclass = 1
	}
}
