namespace Sage.Simply.DataTypes
{
	/// <summary>
	/// The report types whose rights are kept per user and role (tUsrRpt, tUsrRRpt lReportId): each
	/// is its report type number (ReportTypeIDs, and the ids RptAccessMapping lists).
	/// </summary>
	public enum ReportType
	{
		ChartOfAccounts = 221,
		Alljournal = 227,
		JournalEntry = 228,
		AccountsRecJournal = 229,
		BalanceSheet = 240,
		IncomeStatement = 241,
		TrialBalance = 242,
		CheckPrintRegister = 243,
		GeneralLedger = 244,
		AccountsRecTransDetail = 245,
		OnlineImportTransactions = 246,
		OnlineBankStats = 247,
		TaxReport = 257,
		ScheduleCF = 289,
		RegularLedger = 290,
		UserLedger = 291,
		MultiPeriodBalanceSheet = 297,
		MultiPeriodIncomeStatement = 298,
		MultiPeriodTrialBalance = 299,
		ListAccounts = 300,
		ChequeLog = 312,
		AccountReceivable = 318,
		GroupMasterIncomeStatement = 319,
		DirectDepositLog = 346,
		Forecast = 379,
		DataSetReport = 381,
		Budget = 383,
		DepartmentBalanceSheet = 391,
		DepartmentIncomeStmt = 392,
		DepartmentTrialBalance = 393,
		DSJournal = 407,
		BankAccountTransReg = 412,

		// The budget summaries have no right of their own in the mapping and no known number; they
		// are numbered in the order SecurityReportItem lists them, below every report type.
		BudgetSummaryBalanceSheet = 1,
		BudgetSummaryIncomeStmt = 2,
		BudgetSummaryTrialBalance = 3
	}
}
