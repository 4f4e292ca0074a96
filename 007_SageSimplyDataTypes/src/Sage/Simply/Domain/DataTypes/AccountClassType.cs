namespace Sage.Simply.Domain.DataTypes
{
	/// <summary>
	/// Kind of an account's class code (nAcctClass): a normal account carries its group's first
	/// class (AccountClass.NONE), as the report lines built without an account do.
	/// </summary>
	public enum AccountClassType : short
	{
		ACCT_CLASS_NORMAL = AccountClass.NONE
	}
}
