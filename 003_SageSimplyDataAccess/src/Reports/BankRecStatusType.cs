namespace Sage.Simply.DataAccess.Reports
{
	/// <summary>
	/// Session status of a bank reconciliation transaction (the SessStat column), as the
	/// reconciliation transaction report filters on it.
	/// </summary>
	public enum BankRecStatusType : short
	{
		bsCleared = 0,
		bsNSF = 1,
		bsDepositError = 2,
		bsPaymentError = 3,
		bsVoided = 4,
		bsAdjustment = 5,
		bsReversed = 6,
		bsUnresolved = 7,
		bsPrevCleared = 8
	}
}
