/*
 * Takes every menu flag from the premium tier and adds nothing of its own.
 */
namespace Simply.Domain.Journals
{
	public class EnterpriseJournalMenuVersionDiff:PremiumJournalMenuVersionDiff
	{
	}
}
