/*
 * Fallback reporting nothing posted in an accountant copy and every journal adjustable.
 */
namespace Sage.Simply.Domain.Entities
{
public class NotAccounantCopy: IAccountantCopy
{
	public bool IsPostedInAcctantCopy(int jourNum, bool lastYear)
	{
		return false;
	}

	public bool IsJournalAdjustable(int jourNum)
	{
		return true;
	}
}
}
