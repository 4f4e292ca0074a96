namespace Sage.Simply.DataTypes
{
	/// <summary>
	/// The accounts a journal may post to, as the account-list filter's qualification flags
	/// (AcctEnterListFilter): a deposit goes to a bank account (qBANK).
	/// </summary>
	public static class EnterJournalType
	{
		public const int JE_DEPOSIT = 131072;
	}
}
